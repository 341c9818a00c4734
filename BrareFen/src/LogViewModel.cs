/*
 * Keeps a list of timestamped log lines for a WPF view. addOutput queues each message on the
 * thread that created this object, initialize adds a startup line directly, and view builds a
 * LogView tied to this object.
 */
using Akavache;
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace BrareFen
{
    public class LogViewModel : DispatcherObject, System.ComponentModel.INotifyPropertyChanged, IView
    {
        #region PropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers, raising a change does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        public LogViewModel()
        {
            LogEntries_ = new System.Collections.ObjectModel.ObservableCollection<LogEntry>();
        }

        public System.Collections.ObjectModel.ObservableCollection<LogEntry> LogEntries_ { get; set; }

        /// <summary>
        /// Can be called from any thread, because the clear and the add are posted to the
        /// dispatcher that created this object. Past 10,000 entries the whole log is cleared, not
        /// trimmed.
        /// </summary>
        public void addOutput(string str)
        {
            Dispatcher.BeginInvoke((Action)(() =>
            {
                // At 10,001 entries, the next message clears the list and then adds itself,
                // leaving one entry.
                if(LogEntries_.Count > 10000)
                {
                    LogEntries_.Clear();
                }

                // The stamp uses local time.
                LogEntries_.Add(new LogEntry() { Message = DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + " > " + str });
            }));
        }

        public System.Windows.Controls.Control view()
        {
            LogView log_view = new LogView();

            // Each call builds a new view over the same shared collection.
            log_view.setViewModel(this);
            return log_view;
        }

        public void initialize()
        {
            // This adds without the dispatcher, so call it on the thread that created this object.
            LogEntries_.Add(new LogEntry() { Message = DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + " - application initialized" });
        }
    }

}
