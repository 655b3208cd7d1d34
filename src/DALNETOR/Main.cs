using System.Globalization;

namespace DALNETOR
{
    /// <summary>
    /// What every window shares: the title, the main window and the culture of the engine's sizes.
    /// </summary>
    public static class Main
    {
        public static string porjTitle = "";
        public static LoadMain mainUI;
        /// <summary>The engine writes sizes with "." as the decimal separator.</summary>
        public static CultureInfo culture = CultureInfo.InvariantCulture;
    }
}
