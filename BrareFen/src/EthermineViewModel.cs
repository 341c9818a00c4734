using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// One row per address the pool has answered for, each with its workers and its past
    /// statistics for the chart.
    /// </summary>
    public class EthermineViewModel : IView, IDataRefresh
    {
        /// <summary>
        /// Supplies ApiDataDic_, keyed by address, with each address's last pool replies.
        /// </summary>
        public Ethermine Ethermine_ { get; set; }

        public EthermineViewModel(Ethermine ethermine)
        {
            Ethermine_ = ethermine;
            // Created once. data_refresh adds rows to this instance and never replaces it, so
            // views bound to it keep seeing new rows.
            AddressDataList_ = new ObservableCollection<AddressData>();
        }

        public ObservableCollection<AddressData> AddressDataList_ { get; set; }

        public class AddressData : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            public AddressData(string address)
            {
                Address_ = address;
                WorkerDataList_ = new ObservableCollection<Ethermine_Json.Worker_Json>();
                StatisticsHistory_ = new ObservableCollection<Ethermine_Json.Statistics_Json>();
            }

            public string Address_ { get; private set; }

            private double currentHashrate_, reportedHashrate_, activeWorkers_, unpaid_;

            public double CurrentHashrate_
            {
                get { return currentHashrate_; }
                set
                {
                    // Assigning an equal value raises no PropertyChanged, so a refresh with
                    // unchanged numbers causes no redraw.
                    if (currentHashrate_ != value)
                    {
                        currentHashrate_ = value;
                        RaisePropertyChanged("CurrentHashrate_");
                    }
                }
            }
            public double ReportedHashrate_
            {
                get { return reportedHashrate_; }
                set
                {
                    if (reportedHashrate_ != value)
                    {
                        reportedHashrate_ = value;
                        RaisePropertyChanged("ReportedHashrate_");
                    }
                }
            }
            public double ActiveWorkers_
            {
                get { return activeWorkers_; }
                set
                {
                    if (activeWorkers_ != value)
                    {
                        activeWorkers_ = value;
                        RaisePropertyChanged("ActiveWorkers_");
                    }
                }
            }
            /// <summary>
            /// In ether; the pool reports it in wei.
            /// </summary>
            public double Unpaid_
            {
                get { return unpaid_; }
                set
                {
                    if (unpaid_ != value)
                    {
                        unpaid_ = value;
                        RaisePropertyChanged("Unpaid_");
                    }
                }
            }

            public ObservableCollection<Ethermine_Json.Worker_Json> WorkerDataList_ { get; set; }
            public ObservableCollection<Ethermine_Json.Statistics_Json> StatisticsHistory_ { get; set; }
        }

        /// <summary>
        /// Handler for the source's refresh event; it never forces.
        /// </summary>
        public void Ethermine__DataRefreshed(object sender, EventArgs e)
        {
            data_refresh(false);
        }

        /// <summary>
        /// Rows are kept per address and updated in place, so the worker grid and the chart bound
        /// to a selected row follow its new data.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            // The first exception ends the loop. Rows updated before it keep their new values, and
            // later rows keep their old ones.
            try
            {
                foreach (var kv in Ethermine_.ApiDataDic_)
                {
                    var dashboard = kv.Value.getminerdashboard_;
                    // An address with no usable dashboard is skipped, and its existing row keeps
                    // its last values.
                    if (dashboard == null || dashboard.data == null)
                        continue;

                    // Rows are matched by exact address string and never removed, so an address
                    // that leaves ApiDataDic_ keeps its last row.
                    var row = AddressDataList_.FirstOrDefault(x => x.Address_ == kv.Key);
                    if (row == null)
                    {
                        row = new AddressData(kv.Key);
                        AddressDataList_.Add(row);
                    }

                    var current = dashboard.data.currentStatistics;
                    // With no current statistics the four totals keep their previous values, while
                    // workers and history below are still replaced.
                    if (current != null)
                    {
                        row.CurrentHashrate_ = current.currentHashrate;
                        row.ReportedHashrate_ = current.reportedHashrate;
                        row.ActiveWorkers_ = current.activeWorkers;
                        row.Unpaid_ = current.unpaid / SystemVariables.Eth_Wei;
                    }

                    // Cleared and refilled rather than replaced, so bindings to this collection
                    // stay attached. A null worker list leaves it empty.
                    row.WorkerDataList_.Clear();
                    foreach (var worker in dashboard.data.workers ?? Enumerable.Empty<Ethermine_Json.Worker_Json>())
                    {
                        row.WorkerDataList_.Add(worker);
                    }

                    // Copied in reply order; a null list leaves the chart empty.
                    row.StatisticsHistory_.Clear();
                    foreach (var statistics in dashboard.data.statistics ?? Enumerable.Empty<Ethermine_Json.Statistics_Json>())
                    {
                        row.StatisticsHistory_.Add(statistics);
                    }
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("Ethermine Dashboard : " + e.Message);
            }
        }

        /// <summary>
        /// Each call builds a new view bound to this same view model.
        /// </summary>
        public Control view()
        {
            var view = new EthermineView();
            view.setViewModel(this);
            return view;
        }
    }
}
