/*
 * Opens the view of an IView view model in a modal Telerik window centred on the main window,
 * using the command parameter as the header. Nothing is done with the dialog result.
 */
using Telerik.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Input;

namespace BrareFen
{
    public class SinglePopupWindowTypePaneCommand
    {
        public IView ViewModel_ { get; set; }

        public SinglePopupWindowTypePaneCommand(IView vm)
        {
            this.ViewModel_ = vm;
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
            RadWindow w = new RadWindow();
            // Header takes the parameter as an object, so any value is accepted, not only a
            // string.
            w.Header = parameter;
            w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            w.Content = ViewModel_.view();
            w.Owner = System.Windows.Application.Current.MainWindow;
            w.ShowDialog();
        }
    }

}
