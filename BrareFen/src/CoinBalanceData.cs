using System.ComponentModel;

namespace BrareFen
{
    /// <summary>
    /// One row of an exchange balance grid: a coin's total, in-use and available amounts and its
    /// last price. Changes notify the grid.
    /// </summary>
    public class CoinBalanceData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string symbol_;
        public string Symbol_
        {
            get { return symbol_; }
            // Raised even when the value is unchanged. The string must equal the property name or
            // bound cells won't update, so rename both together.
            set { symbol_ = value; RaisePropertyChanged("Symbol_"); }
        }

        private double balance_;
        public double Balance_
        {
            get { return balance_; }
            set { balance_ = value; RaisePropertyChanged("Balance_"); }
        }

        private double inUse_;
        public double InUse_
        {
            get { return inUse_; }
            set { inUse_ = value; RaisePropertyChanged("InUse_"); }
        }

        private double available_;
        public double Available_
        {
            get { return available_; }
            // Stored as given, not computed from Balance_ and InUse_, so callers must keep the
            // three consistent.
            set { available_ = value; RaisePropertyChanged("Available_"); }
        }

        private double lastPrice_;
        public double LastPrice_
        {
            get { return lastPrice_; }
            set { lastPrice_ = value; RaisePropertyChanged("LastPrice_"); }
        }
    }
}
