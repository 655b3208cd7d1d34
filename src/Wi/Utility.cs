using Microsoft.Win32;

namespace Wi
{
    public class Utility
    {
        /// <summary>
        /// Reads a value in the 64-bit view of the registry; hive is a name such as
        /// "HKEY_LOCAL_MACHINE". Returns null when the key or value is missing.
        /// </summary>
        public static object Get64BitRegistryKey(string hive, string path, string name)
        {
            RegistryHive root = hive == "HKEY_CURRENT_USER" ? RegistryHive.CurrentUser : RegistryHive.LocalMachine;
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(root, RegistryView.Registry64))
            using (RegistryKey key = baseKey.OpenSubKey(path))
            {
                return key == null ? null : key.GetValue(name);
            }
        }
    }
}
