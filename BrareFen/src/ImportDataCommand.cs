/*
 * Writes every registered exchange's exportdata_json output into one timestamped JSON file and
 * reports the result in a dialog. It reads no file.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public class ImportDataCommand
    {
        public ImportDataCommand()
        {
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public void Execute(object parameter)
        {
            try
            {
                // ExportDataDir is used as given, not under application data, so a relative value
                // resolves against the process's current directory.
                var info = new DirectoryInfo(SystemVariables.ExportDataDir);
                if (info.Exists == false)
                {
                    info.Create();
                }

                var filename = SystemVariables.ExportDataDir + "\\" + SystemVariables.SnapshotFileName + "_" + DateTime.Now.ToString("yyyyMMddhhmmssff") +
                               ".json";

                // Exchanges sit at the top level under their registry keys. Unlike
                // ExportDataCommand's snapshot, there is no timestamp field and no fxrate section.
                var obj = new JObject();

                foreach (var it in MainViewModel.DataFeedingManager_.CryptoExchanges_)
                {
                    obj[it.Key] = it.Value.exportdata_json();
                }

                File.WriteAllText(filename, obj.ToString());

                RadWindow.Alert(new DialogParameters {Content = "Export done.", Header = "Export"});
            }
            catch (Exception e)
            {
                // The exception is discarded; only the dialog reports the failure, and nothing is
                // logged.
                RadWindow.Alert(new DialogParameters {Content = "Export Fail.", Header = "Export"});
            }
        }
    }
}
