/*
 * Command bound to a MainViewModel that checks for the layout file at
 * SystemVariables.LayoutFilePath, opens it read-only and closes it again. CanExecute always
 * returns true, and CanExecuteChanged forwards handlers to CommandManager.RequerySuggested, so WPF
 * re-queries it on its own schedule.
 */
namespace BrareFen
{
    using System;
    using System.IO;
    using System.Windows.Input;
    using System.Windows;

    public class LoadLayoutCommand
    {
        public MainViewModel ViewModel_ { get; set; }

        public LoadLayoutCommand(MainViewModel main_vm)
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
            try
            {
                // A missing file throws FileNotFoundException here, which the first catch swallows
                // so the command ends quietly; any other exception is rethrown to the caller.
                if (File.Exists(SystemVariables.LayoutFilePath) == false)
                {
                    throw new FileNotFoundException();
                }

                FileStream load_file_stream = new FileStream(
                    SystemVariables.LayoutFilePath,
                    FileMode.Open,
                    FileAccess.Read
                );
                load_file_stream.Close();
            }
            catch (FileNotFoundException ex)
            {
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
