using System.IO;
using System.Windows;
using DatabaseLayer;

namespace BrareFen
{
    /// <summary>
    /// The program's start: opens the history database, then StartupUri shows MainWindow
    /// (/src/MainWindow.xaml: the build stores the window as src/mainwindow.baml).
    /// </summary>
    public partial class App : Application
    {
        public static string AppName_ = "BrareFen";

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            open_database();
        }

        /// <summary>
        /// Opens the SQLite history file on the shared connection; a new file gets its tables.
        /// </summary>
        private void open_database()
        {
            Directory.CreateDirectory(SystemVariables.ProgramDir);
            bool is_new = !File.Exists(SystemVariables.DataBaseFilePath);

            ConnectionManager.set_dbms_info_sqlite(SystemVariables.DataBaseFilePath);
            ConnectionManager.Connection_.Open();
            if (is_new)
            {
                new TableCreateManager().build_all_tables();
            }
        }
    }
}
