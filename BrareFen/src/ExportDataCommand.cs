/*
 * Writes a JSON snapshot of every registered exchange and FX rate provider to a timestamped file
 * under the user's application data folder. It then reports the outcome in a dialog and the log.
 * CanExecute always returns true, and the requery event is forwarded to WPF's CommandManager.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public class ExportDataCommand
    {
        public ExportDataCommand()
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
                // The folder is created first because File.WriteAllText does not create missing
                // directories. Create does nothing if the folder already exists.
                var info = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    App.AppName_+"\\"+ SystemVariables.ExportDataDir));
                if (info.Exists == false)
                {
                    info.Create();
                }

                // Format: four-digit year, month, day, hour on a 12-hour clock, minutes, seconds
                // and hundredths of a second. The same string names the file and fills the
                // timestamp field.
                var timestamp = DateTime.Now.ToString("yyyyMMddhhmmssff");

                // Resolves to the folder created above, but built from separate Path.Combine
                // segments instead of a backslash join.
                var filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), App.AppName_, SystemVariables.ExportDataDir,
                    SystemVariables.SnapshotFileName + "_" + timestamp + ".json");

                var snapshot = new JObject();

                snapshot["timestamp"] = timestamp;

                var exchangesJson = new JObject();

                foreach (var it in MainViewModel.DataFeedingManager_.CryptoExchanges_)
                {
                    var key = it.Key;
                    // Each exchange's own exportdata_json output is nested under its registry key.
                    exchangesJson[key] = it.Value.exportdata_json();
                }

                snapshot["exchanges"] = exchangesJson;

                var fxrateJson = new JObject();
                foreach (var it in MainViewModel.DataFeedingManager_.FxRateProviders_)
                {
                    // FX provider keys are enum values, so ToString turns them into member names
                    // such as Yahoo.
                    var key = it.Key.ToString();
                    fxrateJson[key] = it.Value.exportdata_json();
                }
                snapshot["fxrate"] = fxrateJson;

                // Overwrites any file of the same name. With hundredths in the name, a clash needs
                // two exports within the same hundredth of a second.
                File.WriteAllText(filename, snapshot.ToString());

                MainViewModel.LogViewModel_.addOutput("Export Done : "+filename);

                RadWindow.Alert(new DialogParameters {Content = "Export Done.", Header = "Export"});
            }
            catch (Exception e)
            {
                // Any failure in folder creation, serialisation or writing ends here, and only the
                // exception message is logged.
                RadWindow.Alert(new DialogParameters { Content = "Export Fail.", Header = "Export" });
                MainViewModel.LogViewModel_.addOutput("Export Fail : " + e.Message); 
            }
        }
    }
}
