namespace QiToolkit.Classes
{
    /// <summary>
    /// Builds paths and the setup command for the Windows 10 upgrade; every member derives from
    /// Win10Version, so changing it moves them together.
    /// </summary>
    public static class Windows
    {
        public static string Win10Version => "2004";
        public static string Software => "Win10 " + Win10Version;
        /// <summary>
        /// Archive name must match the one Destination saves locally.
        /// </summary>
        public static string Source => GlobalVar.QiBitly +
            "AutoMate/Microsoft/Windows/" +
            Win10Version + "_Upgrade/Win10_" +
            Win10Version + "_" +
            GlobalVar.OSBitVersion + ".zip";

        public static string Destination => GlobalVar.ScriptPath +
            "Windows 10 " +
            Win10Version + "\\Win10 " +
            Win10Version + " " +
            GlobalVar.OSBitVersion + ".zip";

        /// <summary>
        /// Quotes wrap only the setup.exe path, since the script folder may contain spaces.
        /// </summary>
        public static string Argument => "\"" + GlobalVar.ScriptPath +
            "Windows 10 " + Win10Version +
            "\\setup.exe\" /auto upgrade /Compat IgnoreWarning /migratedrivers all";
    }
}
