/*
 * Shows a view model's view in a modal Telerik window and, if the user confirms, adds the new item
 * and saves the wallets. NewItemViewModel supplies the view, the add step and the WalletViewModel
 * used for saving.
 */
using Telerik.Windows.Controls;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows;

namespace BrareFen
{ 
    public class NewItemPopupWindowCommand<T>
    {
        public NewItemViewModel<T> ViewModel_ { get; set; }

        public NewItemPopupWindowCommand(NewItemViewModel<T> vm)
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
            // The cast throws InvalidCastException for a non-string parameter; null passes
            // through.
            w.Header = (string)parameter;
            w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            w.Content = ViewModel_.view();
            w.Owner = System.Windows.Application.Current.MainWindow;
            // ShowDialog blocks until the window closes, so DialogResult is final when it is read
            // below.
            w.ShowDialog();

            // A null DialogResult, as when the window is closed without a choice, counts as
            // cancel.
            if (w.DialogResult ?? false)
            {
                ViewModel_.add_new_item();
                // Saving runs after add_new_item so the added item is included. WalletViewModel_
                // must be set, or this throws NullReferenceException.
                ViewModel_.WalletViewModel_.save_wallets();
            }
        }
    }

    public abstract class NewItemViewModel<T> : IView
    {
        public WalletViewModel WalletViewModel_ { get; set; }
        /// <summary>
        /// Nothing in this file reads or fills this list.
        /// </summary>
        public ObservableCollection<T> ExistList_ { get; set; }

        protected NewItemViewModel()
        {
        }

        public abstract void add_new_item();
        public abstract System.Windows.Controls.Control view();
    }


}
