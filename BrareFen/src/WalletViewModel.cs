/*
 * Base view model for a wallet pane: it supplies the row types for wallets and transactions, a
 * command that opens the new-wallet popup, and abstract hooks that each coin fills in for building
 * the view, saving and loading rows, revaluing them, and choosing the price quote. WalletData and
 * TransactionData raise PropertyChanged from a setter only when the value changes, so bound grids
 * update per edited field. regist_feeding starts the feed of the cached Upbit price view model
 * that wallet values read.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;

namespace BrareFen
{
    public abstract class WalletViewModel : IView, IDataRefresh, INotifyPropertyChanged, IQuoteValueChanged
    {
        #region "Property"        
        /// <summary>
        /// Each call in the BTC subclass builds a new control bound to this same view model.
        /// </summary>
        public abstract Control view();
        #endregion

        #region "INotifyPropertyChanged"        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion                

        #region "Command"        
        /// <summary>
        /// Created on the first read of NewWalletCommand and then reused.
        /// </summary>
        public RelayCommand _newWalletCommand;
        public NewItemPopupWindowCommand<WalletData> NewWalletCommand_ { get; set; }
        public System.Windows.Input.ICommand NewWalletCommand
        {
            get
            {
                if (this._newWalletCommand == null)
                {
                    // The lambdas read NewWalletCommand_ each time they run, so it must be set
                    // before the command is executed or queried, as the BTC subclass does in its
                    // constructor, and a later replacement takes effect.
                    this._newWalletCommand = new RelayCommand((object param) => { this.NewWalletCommand_.Execute(param); }, (object param) => { return this.NewWalletCommand_.CanExecute(param); });
                }
                return this._newWalletCommand;
            }
        }
        #endregion

        #region "Constructor"
        /// <summary>
        /// This base constructor runs before a subclass constructor body, so a subclass can swap
        /// WalletDataList_ for a shared list afterwards, as the BTC view model does with its
        /// wallet's list.
        /// </summary>
        public WalletViewModel()
        {
            this.WalletDataList_ = new ObservableCollection<WalletData>();
            this.TransactionDataList_ = new ObservableCollection<TransactionData>();
        }
        #endregion
        
        #region "Wallet Data"
        public ObservableCollection<WalletData> WalletDataList_ { get; set; }

        public ObservableCollection<TransactionData> TransactionDataList_ { get; set; }

        /// <summary>
        /// A row in the wallet grid; the wallet refresh writes Balance_, and the view model then
        /// writes BalanceEvaluation_.
        /// </summary>
        public class WalletData : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public WalletData() { }

            #region "Models"            
            public string Coin_
            {
                get
                {
                    return this.coin_;
                }
                set
                {
                    // String inequality compares contents, so assigning equal text raises nothing.
                    if (this.coin_ != value)
                    {
                        this.coin_ = value;
                        this.RaisePropertyChanged("Coin_");
                    }
                }
            }
            private string coin_;

            public string Name_
            {
                get
                {
                    return this.name_;
                }
                set
                {
                    if (this.name_ != value)
                    {
                        this.name_ = value;
                        this.RaisePropertyChanged("Name_");
                    }
                }
            }
            private string name_;

            public string Address_
            {
                get
                {
                    return this.address_;
                }
                set
                {
                    if (this.address_ != value)
                    {
                        this.address_ = value;
                        this.RaisePropertyChanged("Address_");
                    }
                }
            }
            private string address_;

            /// <summary>
            /// Held in whole coins; the BTC and ETH wallets convert from their smallest units
            /// before assigning.
            /// </summary>
            public double Balance_
            {
                get
                {
                    return this.balance_;
                }
                set
                {
                    // Exact double comparison: assigning 0.5 over 0.5 raises nothing, while NaN
                    // never equals itself and raises on every assignment.
                    if (this.balance_ != value)
                    {
                        this.balance_ = value;
                        this.RaisePropertyChanged("Balance_");
                    }
                }
            }
            private double balance_;
            /// <summary>
            /// The balance valued in the base currency, as quote price times Balance_.
            /// </summary>
            public double BalanceEvaluation_
            {
                get
                {
                    return this.balanceEvaluation_;
                }
                set
                {
                    if (this.balanceEvaluation_ != value)
                    {
                        this.balanceEvaluation_ = value;
                        this.RaisePropertyChanged("BalanceEvaluation_");
                    }
                }
            }
            private double balanceEvaluation_;
            #endregion
        }

        /// <summary>
        /// A transaction row; every field, including RefDate_ and Amount_, is kept as text.
        /// </summary>
        public class TransactionData : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public TransactionData() { }

            #region "Models"            
            public string RefDate_
            {
                get
                {
                    return this.refDate_;
                }
                set
                {
                    if (this.refDate_ != value)
                    {
                        this.refDate_ = value;
                        this.RaisePropertyChanged("RefDate_");
                    }
                }
            }
            private string refDate_;

            public string Address_
            {
                get
                {
                    return this.address_;
                }
                set
                {
                    if (this.address_ != value)
                    {
                        this.address_ = value;
                        this.RaisePropertyChanged("Address_");
                    }
                }
            }
            private string address_;

            public string FromAddress_
            {
                get
                {
                    return this.fromAddress_;
                }
                set
                {
                    if (this.fromAddress_ != value)
                    {
                        this.fromAddress_ = value;
                        this.RaisePropertyChanged("FromAddress_");
                    }
                }
            }
            private string fromAddress_;

            public string ToAddress_
            {
                get
                {
                    return this.toAddress_;
                }
                set
                {
                    if (this.toAddress_ != value)
                    {
                        this.toAddress_ = value;
                        this.RaisePropertyChanged("ToAddress_");
                    }
                }
            }
            private string toAddress_;
            /// <summary>
            /// Amount_ is a string, so no numeric parsing or formatting happens at this level.
            /// </summary>
            public string Amount_
            {
                get
                {
                    return this.amount_;
                }
                set
                {
                    if (this.amount_ != value)
                    {
                        this.amount_ = value;
                        this.RaisePropertyChanged("Amount_");
                    }
                }
            }
            private string amount_;
            #endregion
        }
        #endregion

        /// <summary>
        /// The BTC view calls save_wallets on unload and load_wallets on its first load after each
        /// unload.
        /// </summary>
        public abstract void save_wallets();

        public abstract void load_wallets();

        /// <summary>
        /// force is passed through from callers; the BTC view model's version ignores it.
        /// </summary>
        public abstract void data_refresh(bool force);

        /// <summary>
        /// Must run after the base currency is known, since the BTC version builds its quote key
        /// from it.
        /// </summary>
        public abstract void set_quote();

        /// <summary>
        /// The won values read the Upbit last quote, which is written only while the Upbit Price
        /// view model is fed. Registering twice is harmless.
        /// </summary>
        public void regist_feeding()
        {
            // The factory cache returns the same UpbitPriceViewModel on each call, creating it on
            // the first.
            UpbitPriceViewModel upbit_view = ViewModelFactory.GetViewModel("Upbit Price") as UpbitPriceViewModel;
            upbit_view.regist_feeding(upbit_view.UpbitPrice_);
        }

    }
}
