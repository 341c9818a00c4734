using System;
using System.IO;

namespace BrareFen
{
    /// <summary>
    /// Paths and constants of the program. Files sit in the user's application-data folder under
    /// the program's name; ExportDataDir and SnapshotFileName are names joined to such a folder.
    /// </summary>
    public static class SystemVariables
    {
        public static string ProgramDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), App.AppName_); }
        }

        public static string LayoutFilePath
        {
            get { return Path.Combine(ProgramDir, "layout.xml"); }
        }

        /// <summary>
        /// SQLite file of the history data (DatabaseLayer tables), opened at start.
        /// </summary>
        public static string DataBaseFilePath
        {
            get { return Path.Combine(ProgramDir, "history.db"); }
        }

        public static string ExportDataDir
        {
            get { return "export"; }
        }

        public static string SnapshotFileName
        {
            get { return "snapshot"; }
        }

        /// <summary>
        /// Answers the update check's POST with {"version":"x.y.z"}.
        /// </summary>
        public static string LastVersionURL_
        {
            get { return "http://www.vendor.example/product/lastversion"; }
        }

        /// <summary>
        /// Wei per ether.
        /// </summary>
        public static double Eth_Wei
        {
            get { return 1e18; }
        }
    }
}
