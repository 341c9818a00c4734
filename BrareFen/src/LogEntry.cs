/*
 * A single log line with a time, an index and a message, for the log list to bind to.
 */
using System;

using System.Windows;

namespace BrareFen
{
    public class LogEntry : System.ComponentModel.INotifyPropertyChanged
    {
        #region PropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Posts the event to the application dispatcher, so handlers run on the UI thread whatever
        /// thread calls this. The null check happens when the posted action runs.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }));
        }
        #endregion

        public DateTime DateTime { get; set; }
        public int Index { get; set; }
        public string Message { get; set; }
    }
}
