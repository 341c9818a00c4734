/*
 * Command that writes the current RadDocking layout to SystemVariables.LayoutFilePath, first
 * creating SystemVariables.ProgramDir if it does not exist. Pane headers are replaced by their
 * trimmed string form before saving, and a Telerik alert tells the user whether the save succeeded
 * or failed.
 */
namespace BrareFen
{
    using System;
    using System.IO;
    using System.Windows.Input;
    using System.Windows;
    using Telerik.Windows.Controls;

    public class SaveLayoutCommand
    {
        public MainViewModel ViewModel_ { get; set; }

        public SaveLayoutCommand(MainViewModel main_vm)
        {
            this.ViewModel_ = main_vm;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // A parameter that is not a RadDocking gives null here; the pane loop below then
            // throws, and the catch turns that into the "Save fail." alert.
            RadDocking radDocking = parameter as RadDocking;
            try
            {

                #region Create Layout directory.
                DirectoryInfo save_dir_info = new DirectoryInfo(SystemVariables.ProgramDir);
                if (save_dir_info.Exists == false)
                    save_dir_info.Create();
                #endregion Create Layout directory.

                // FileMode.Create truncates an existing layout file, so each save replaces the
                // previous one.
                FileStream save_file_stream = new FileStream(
                    SystemVariables.LayoutFilePath,
                    FileMode.Create,
                    FileAccess.Write
                );

                foreach (RadPane radPane in radDocking.Panes)
                {
                    // Header.ToString() turns any header object into text; a null Header throws
                    // here, which ends the save with the failure alert.
                    string header_string = radPane.Header.ToString().Trim();
                    RadPane pane = radPane;
                    pane.Header = header_string;
                }
                
                radDocking.SaveLayout(save_file_stream);
                save_file_stream.Close();
                RadWindow.Alert(new DialogParameters { Content = "Save done.", Header = "Save" });
            }
            catch (Exception ex)
            {
                RadWindow.Alert(new DialogParameters { Content = "Save fail.", Header = "Save" });
            }
        }
    }
}
