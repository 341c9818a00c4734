/*
 * Opens a docking pane by title. Execute looks for an existing RadPane whose header matches the
 * title and brings it forward. If none matches, it adds a new pane group holding a new pane to the
 * main split container, filled with the view supplied at construction. The command also carries a
 * checked flag that notifies bound UI through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public class SingleWindowTypePaneCommand : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for PropertyChanged, read and swapped atomically by the accessors
        /// below.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedEventHandler;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = PropertyChangedEventHandler;
                PropertyChangedEventHandler assumed;

                // Compare-and-swap loop: if another thread replaced the handler between the read
                // and the exchange, CompareExchange returns that newer value and the combine is
                // retried on it, so no subscription is lost.
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEventHandler, combined, assumed);
                } while (handler != assumed);
            }
            remove
            {
                PropertyChangedEventHandler handler = PropertyChangedEventHandler;
                PropertyChangedEventHandler assumed;
                // Same retry loop as add, so concurrent unsubscribes don't overwrite each other's
                // changes.
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler removed = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEventHandler, removed, assumed);
                } while (handler != assumed);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copied to a local so the null check and the invocation use the same delegate even if
            // a subscriber is removed in between.
            PropertyChangedEventHandler handler = PropertyChangedEventHandler;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public MainViewModel ViewModel_ { get; set; }
        public IView ContentsViewModel_ { get; set; }

        bool isChecked_ = false;
        public bool IsChecked_
        {
            get { return isChecked_; }
            set
            {
                // Notifies only on a real change, so assigning the current value raises nothing.
                if (isChecked_ != value)
                {
                    isChecked_ = value;

                    RaisePropertyChanged("IsChecked_");
                }
            }
        }

        public SingleWindowTypePaneCommand(MainViewModel main_vm, IView contents_vm)
        {
            ViewModel_ = main_vm;
            ContentsViewModel_ = contents_vm;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event System.EventHandler CanExecuteChanged
        {
            // Forwarding to RequerySuggested lets WPF re-query CanExecute, which here always
            // returns true.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {

            var title = parameter as string;

            var panes = MainView.MainDocking_;

            // A header equal to the title plus one trailing space also matches, so parameter "Log"
            // finds a pane headed "Log ".
            var pane = panes.Panes.FirstOrDefault(x => (x.Header.ToString() == title) || (x.Header.ToString() == title + " "));

            if (pane != null)
            {
                pane.IsHidden = false;
                pane.IsActive = true;
                pane.Focus();
                return;
            }

            // Reached only when no pane matched, so each such call adds a separate new group to
            // this container rather than reusing an existing one.
            var container = panes.FindName("mainContainer_") as RadSplitContainer;

            var newGroup = new RadPaneGroup();

            container.Items.Add(newGroup);

            var newPane = new RadPane();
            newPane.Header = title;
            newPane.Content = ContentsViewModel_.view();

            newGroup.Items.Add(newPane);
        }

    }

}
