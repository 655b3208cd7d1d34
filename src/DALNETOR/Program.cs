/*
 * Starts the Windows Forms application and provides static helpers that the rest of the program
 * shares. When the type first loads, it reads product settings from Config\Setting.ini into
 * registerInfo. Main then uses the language value to build the EasyError.ini path, makes sure
 * Config\Config.ini exists, and either opens LoadMain or brings an already running copy of the
 * same executable to the front. The INI readers all share the m_profileInfo buffer, and the
 * writers and the log create their folder and file on demand. Native calls into kernel32, User32
 * and the DLLs under reg are declared here for the other files to use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace DALNETOR
{
    internal static class Program
    {
        /// <summary>
        /// WriteLog's levels.
        /// </summary>
        public enum LogType { warning = 1, error = 2 }

        /// <summary>
        /// QueryRegisterEx's answer for a product that is not registered.
        /// </summary>
        public enum productState { Instant }

        /// <summary>
        /// Profile, language and working-set functions from kernel32. The GetPrivateProfileString
        /// and WritePrivateProfileSection overloads use the default ANSI marshalling, while
        /// WritePrivateProfileString is bound explicitly to the Unicode "W" entry point.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern uint OutputDebugString(string debugMsg);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, byte[] Buffer, int size, string filePath);
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringW", CharSet = CharSet.Unicode)]
        public static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileSection(string section, string keyAndValue, string filePath);
        [DllImport("kernel32")]
        public static extern int GetUserDefaultLangID();
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);



        /// <summary>
        /// Each fixed ushort buffer holds 128 UTF-16 units, or 256 bytes, inline in the struct, so
        /// the struct can only be declared in an unsafe context.
        /// </summary>
        public unsafe struct RegisterInfo
        {
            public uint productLanguage;
            public uint productID;
            public uint productType;
            public uint productVersion;
            public fixed ushort productName[128];	//MAXPRODUCTNUMBER + 1
            public fixed ushort productGuid[128];	//GUID_LEN + 1
        };

        /// <summary>
        /// The explicit offsets with Pack = 1 leave no padding between fields. The two uints fill
        /// bytes 0–7, then 8+40=48, 48+128=176, 176+80=256 and 256+50=306, so userCount sits at 306
        /// and the struct is 310 bytes. Changing any SizeConst means moving every later offset.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct RegisterInfoSn
        {
            [FieldOffset(0)]
            public uint productReg;
            [FieldOffset(4)]
            public uint productVersion;
            //GUID_LEN + 1=40
            [FieldOffset(8),MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public byte[] productGuid;
            //MAXPRODUCTNUMBER + 1 = 128
            [FieldOffset(48),MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] 
            public byte[] productSN;
            //MAXCOMPANYNAME + 1 = 80
            [FieldOffset(176),MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public byte[] CompanyName;
            //MAXUSERNAME + 1 = 50
            [FieldOffset(256),MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public byte[] UserName;
            [FieldOffset(306)]
            public uint userCount;
        }

        /// <summary>
        /// Native registration functions, loaded by the relative path reg\RegKern.dll. The integer
        /// product, type and version arguments are the kind of values getRegisterInfo reads as text
        /// from Setting.ini.
        /// </summary>
        [DllImport("reg\\RegKern.dll")]
        public static extern int QueryRegisterEx(out int Day, int nProductID, int nType, int nVersion);

        [DllImport("reg\\RegKern.dll")]
        public static extern bool RegisterProductEx(
                int productID,
                int productType,
                int nVersion,
                string GUID,
                string userName,
                string companyName,
                string serialNumber,
                bool checkSN
                );

        /// <summary>
        /// Both strings are marshalled as wide (UTF-16) pointers, unlike the ANSI default used by
        /// the RegKern imports.
        /// </summary>
        [DllImport("reg\\VFsCheck.dll")]
        public static extern int VFsActivateEx(
                [MarshalAs(UnmanagedType.LPWStr)] string productName,
                int productType,
                int nVersion,
                int language,
                [MarshalAs(UnmanagedType.LPWStr)]string serialNumber,
                bool checkSN
                );

        /// <summary>
        /// Bound to the native export VFsUnActivationEx under a different managed name. It passes a
        /// LoadMain.UnRegisterInfo value to it.
        /// </summary>
        [DllImport("reg\\VFsCheck.dll", EntryPoint = "VFsUnActivationEx")]
        public static extern int VFsUnActivationExW(LoadMain.UnRegisterInfo unRegisterInfoMsg);

        [DllImport("reg\\VFsCheck.dll")]
        public static extern int VFsQueryEx(
               int productID,
               int productType,
               int nVersion
               );
        /// <summary>
        /// The native side fills registerInfoMsg through the out parameter, using the
        /// RegisterInfoSn layout above.
        /// </summary>
        [DllImport("reg\\VFsCheck.dll")]
        public static extern int GetLisenceInfo(int productID, int productType, int nVersion, out RegisterInfoSn registerInfoMsg);

        [DllImport("reg\\RegKern.dll", EntryPoint = "DelRegisterInfoEx")]
        public static extern bool DelRegisterInfoExW(StringBuilder DelReg, int productID, int productType, int nVersion);

        /// <summary>
        /// The application folder, which always ends in a separator. Every path in this class is
        /// built by appending a relative path to it.
        /// </summary>
        public static string m_DMexePath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// One buffer shared by every INI reader here. Each reader clears it first and copies it
        /// out with ToString before returning, so calls must not overlap across threads.
        /// </summary>
        public static StringBuilder m_profileInfo = new StringBuilder(2058);
        public static string m_iniFilePath = "";
        public static string m_ErrFile = "";

        /// <summary>
        /// Output buffers filled by getRegisterInfo. They have a capacity of 100, but reads pass a
        /// size of 10, so at most 9 characters of each value are kept.
        /// </summary>
        public static StringBuilder ProductID = new StringBuilder(100);
        public static StringBuilder ProductLanguage = new StringBuilder(100);
        public static StringBuilder ProductType = new StringBuilder(100);
        public static StringBuilder ProductVersion = new StringBuilder(100);
        public static StringBuilder ProductReg = new StringBuilder(100);

        /// <summary>
        /// Static field initializers run in textual order, so m_DMexePath and the Product* builders
        /// already exist when getRegisterInfo runs. Keep this declaration below them.
        /// </summary>
        public static registerInfo registerInfo = getRegisterInfo();

        public static RegisterInfoSn reg;

        [STAThread]
        private static void Main(string[] args)
        {
            DebugMsg("1", "", 0);
            if (args.Length != 0)
            {
                // The trimmed first command-line argument is kept in clickImagePath for other code
                // to read. Any further arguments are ignored.
                clickImagePath = args[0].Trim();
            }
            
            // These two calls must come before any form or control is created, or WinForms throws.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            DebugMsg("1", "", 0);

            // Uses the hex language string from registerInfo. With the default "409", the path
            // becomes resource\199\EasyError.ini.
            m_ErrFile = m_DMexePath + "resource\\" + registerInfo.ProductLanguage + "\\EasyError.ini";
            DebugMsg("2", "", 0);

            CreateConfigFile();

            DebugMsg("3", "", 0);
            
            // Only one copy per executable path: if another is found, its window is restored and
            // focused, and this process ends without running LoadMain.
            if (null == RunningInstance())
            {
                System.Windows.Forms.Application.Run(new LoadMain());
            }
            else
            {
                HandRunningInstance(RunningInstance(), 1);
            }
        }

        /// <summary>
        /// Reads from m_iniFilePath, which must be assigned before this is called. When the API
        /// writes nothing, def is returned.
        /// </summary>
        public static string ReadINIFile(string section, string key, string def)
        {
            m_profileInfo.Remove(0, m_profileInfo.Length);
            GetPrivateProfileString(section, key, def, m_profileInfo, 2048, m_iniFilePath);
            if (m_profileInfo.Length != 0)
            {
                return m_profileInfo.ToString();
            }
            else
                return def;
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public static string ReadConfigFile(string section, string key, string def)
        {
            // Same pattern as ReadINIFile, but it always reads Config\Config.ini under the
            // application folder.
            m_profileInfo.Remove(0, m_profileInfo.Length);
            GetPrivateProfileString(section, key, def, m_profileInfo, 2048, m_DMexePath + "Config\\Config.ini");
            if (m_profileInfo.Length != 0)
            {
                return m_profileInfo.ToString();
            }
            else
                return def;
        }
        //读取Config/Config.ini
        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public static ArrayList ReadKeys(string section)
        {
            // Returns all Keys in a section in an arraylist
            byte[] buffer = new byte[65533];
            // Get Writings From Profile into the Buffer Array of size BufferSize
            // 1st String specifies the Sub Section any we want to retrieve from
            // The 3rd String is the Default String which is returned if the Section
            // is not found 
            int buffLength = GetPrivateProfileString(section, null, "", buffer, buffer.GetUpperBound(0), m_DMexePath + "Config\\Config.ini");
            // Passing a null key makes the API fill the buffer with every key name in the section.
            // Each name ends in a zero byte, and the return value counts the characters before the
            // final terminator.
            ArrayList alKeys = new ArrayList();
            int lastFound = 0;
            if (buffLength > 0)
            {
                for (int i = 0; i < buffLength; i++)
                {
                    // Cuts the buffer at each zero byte and decodes the name with the system ANSI
                    // code page, matching the ANSI import. Example: for "a\0bb\0\0" the length is
                    // 5, so the names "a" and "bb" are added.
                    if (buffer[i] == 0)
                    {
                        string key = Encoding.GetEncoding(0).GetString(buffer, lastFound, i - lastFound).Trim();
                        lastFound = i + 1;
                        // Names that are blank after trimming are skipped. If the section is
                        // missing, the result is an empty list.
                        if (key != string.Empty)
                        {
                            alKeys.Add(key);
                        }
                    }
                }
            }
            return alKeys;
        }

        public static string ReadSource(string section, string key, string def, string filePath)
        {
            m_profileInfo.Remove(0, m_profileInfo.Length);
            // filePath is taken as relative to the application folder, not as an absolute path.
            GetPrivateProfileString(section, key, def, m_profileInfo, 2048, m_DMexePath + filePath);
            if (m_profileInfo.Length != 0)
            {
                return m_profileInfo.ToString();
            }
            else
                return def;
        }

        public static string ReadINIFileErr(string section, string key, string def)
        {
            m_profileInfo.Remove(0, m_profileInfo.Length);
            // m_ErrFile is only set in Main, so calls made before Main builds it look up an empty
            // path.
            GetPrivateProfileString(section, key, def, m_profileInfo, 2048, m_ErrFile);
            if (m_profileInfo.Length != 0)
            {
                return m_profileInfo.ToString();
            }
            else
                return def;
        }

        public static void DebugMsg(string msg, string file, int line)
        {
        }

        /// <summary>
        /// 写配置文件
        /// </summary>
        /// <param name="section"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool WriteConfigFile(string section, Hashtable table)
        {
            // 写INI配置文件
            string value = "";
            // Config.ini is created even when nothing is written afterwards.
            bool flag = false;
            if (!File.Exists(m_DMexePath + "Config\\Config.ini"))
            {
                Directory.CreateDirectory(m_DMexePath + "Config");
                File.Create(m_DMexePath + "Config\\Config.ini").Dispose();
            }
            // A blank section name or an empty table returns false without any write.
            if (section.Trim().Length > 0 && table.Count > 0)
            {
                // Hashtable enumeration order is not defined, so keys may be written in any order.
                foreach (DictionaryEntry de in table)
                {
                    value = (value + de.Key + "=" + de.Value);
                    value += "\r\n";
                }
                // WritePrivateProfileSection replaces every key already in the section with the
                // given set.
                if (WritePrivateProfileSection(section, value, m_DMexePath + "Config\\Config.ini"))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }


        public static bool WriteConfigIni(string section, string key, string value)
        {
            // 写INI配置文件
            bool flag = false;
            if (!File.Exists(m_DMexePath + "Config\\Config.ini"))
            {
                Directory.CreateDirectory(m_DMexePath + "Config");
                File.Create(m_DMexePath + "Config\\Config.ini").Dispose();

            }
            if (section.Trim().Length < 0 || key.Trim().Length < 0 || value.Trim().Length < 0)
            {
                flag = false;
            }
            else
            {
                // A nonzero return from the Unicode write means success. Only then does the method
                // return true.
                long i = WritePrivateProfileString(section, key, value, m_DMexePath + "Config\\Config.ini");
                if (i != 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        #region Logging
        /// <summary>
        /// Types 1 and 2 match LogType. Type 3 is NOTICE, type 4 is DEBUG, and any other value is
        /// logged as INFO. The timestamp uses the current culture's date format.
        /// </summary>
        public static void WriteLog(int type, string msg)
        {
            string strMsg = "";
            StreamWriter sw;

            if (type == 1)
            {
                DateTime dt = DateTime.Now;
                strMsg = dt.ToString() + ",WARNNING   " + msg;
            }
            else if (type == 2)
            {
                DateTime dt = DateTime.Now;
                strMsg = dt.ToString() + ",ERROR   " + msg;
            }
            else if (type == 3)
            {
                DateTime dt = DateTime.Now;
                strMsg = dt.ToString() + ",NOTICE   " + msg;
            }
            else if (type == 4)
            {
                DateTime dt = DateTime.Now;
                strMsg = dt.ToString() + ",DEBUG   " + msg;
            }
            else
            {
                strMsg = DateTime.Now.ToString() + ",INFO   " + msg;
            }

            try
            {

                // The Log folder and file are created on first use, or again after
                // DeleteFileBySize removes the file.
                if (!File.Exists(m_DMexePath + "Log\\dalnetor.log"))
                {
                    Directory.CreateDirectory(m_DMexePath + "Log");
                    File.Create(m_DMexePath + "Log\\dalnetor.log").Dispose();
                }


                // The second argument, true, opens the file in append mode. The file is opened and
                // closed on every call.
                sw = new StreamWriter(m_DMexePath + "Log\\dalnetor.log", true);
                sw.WriteLine(strMsg);
                sw.Flush();
                sw.Dispose();
            }
            catch (Exception e)
            {
                // Any I/O failure goes to DebugMsg, so a logging failure never reaches the caller.
                DebugMsg("WriteLog:" + e.Message, "", 320);
            }
        }
        #endregion

        public static string GetCurrentCodeFileName()
        {
            // Skipping one frame drops this method's own frame, so frame 0 is its caller. Without
            // debug symbols the file name comes back as null.
            StackTrace st = new StackTrace(1, true);
            return st.GetFrame(0).GetFileName();
        }

        public static int GetCurrentCodeLineNumber()
        {
            // Without debug symbols, GetFileLineNumber returns 0.
            StackTrace st = new StackTrace(1, true);
            return st.GetFrame(0).GetFileLineNumber();
        }

        private static void CreateConfigFile()
        {
            try
            {
                // Runs before LoadMain opens, so forms can read Config.ini even on a fresh
                // install.
                if (!File.Exists(m_DMexePath + "Config\\Config.ini"))
                {
                    Directory.CreateDirectory(m_DMexePath + "Config");
                    File.Create(m_DMexePath + "Config\\Config.ini").Dispose();
                }
            }
            catch (Exception e)
            {
                DebugMsg("CreateConfigFile Exception with--->" + e.Message, GetCurrentCodeFileName(), GetCurrentCodeLineNumber());
            }
        }

        public static void DeleteFileBySize()
        {
            try
            {
                if (File.Exists(m_DMexePath + "Log\\dalnetor.log"))
                {
                    FileInfo fInfo = new FileInfo(m_DMexePath + "Log\\dalnetor.log");
                    // The limit is 2 × 1024 × 1024 bytes. When the log is larger, the whole file
                    // is deleted rather than trimmed, and the next WriteLog starts a new one.
                    if (fInfo.Length > 2097152) //最大2M
                    {
                        fInfo.Delete();
                    }
                }
            }
            catch (Exception)
            { }
        }

        public static void FlushMemory()
        {
            // Collects garbage and waits for finalizers first, so freed memory can be released
            // before the working set is trimmed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to remove as many pages as it can from
                // the process working set.
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }

        }

        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // A match needs the same process name, a different Id, and the same executable path.
            // Forward slashes in Location are changed to backslashes so the comparison works. The
            // first match is returned, or null if there is none.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    if (Assembly.GetExecutingAssembly().Location.Replace(
                    "/", "\\") == process.MainModule.FileName)
                    {
                        return process;
                    }
                }
            }
            return null;
        }

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        public static void HandRunningInstance(Process instance, int nCmdShow)
        {
            // Main passes 1 (SW_SHOWNORMAL), which restores a minimized window before it is
            // brought to the foreground.
            ShowWindowAsync(instance.MainWindowHandle, nCmdShow);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        public static string clickImagePath = "";

        /// <summary>
        /// 获取注册信息
        /// </summary>
        /// <returns></returns>
        public static registerInfo getRegisterInfo()
        {
            // Missing keys get the defaults given here. Each value is capped at 9 characters by
            // the size of 10.
            registerInfo registerMsg = new registerInfo();

            GetPrivateProfileString("ProdType", "ProductID", "1", ProductID, 10, m_DMexePath + "Config\\Setting.ini");
            GetPrivateProfileString("ProdType", "ProductLanguage", "409", ProductLanguage, 10, m_DMexePath + "Config\\Setting.ini");
            GetPrivateProfileString("ProdType", "ProductType", "0", ProductType, 10, m_DMexePath + "Config\\Setting.ini");
            GetPrivateProfileString("ProdType", "ProductVersion", "9", ProductVersion, 10, m_DMexePath + "Config\\Setting.ini");
            GetPrivateProfileString("ProdType", "ProductReg", "0", ProductReg, 10, m_DMexePath + "Config\\Setting.ini");

            registerMsg.ProductID = ProductID.ToString();
            // The value is parsed as decimal and stored as lowercase hex. For example, "409"
            // becomes 409, which is "199", and "1033" becomes "409". A non-numeric value makes
            // int.Parse throw, and because this runs during type initialization the whole class
            // then fails to load.
            registerMsg.ProductLanguage = Convert.ToString(int.Parse(ProductLanguage.ToString()), 16);
           
            registerMsg.ProductType = ProductType.ToString();
            registerMsg.ProductVersion = ProductVersion.ToString();
            // ProductGuid is filled from the ProductReg key, not from a GUID key.
            registerMsg.ProductGuid = ProductReg.ToString();

            return registerMsg;
        }
    }



}
