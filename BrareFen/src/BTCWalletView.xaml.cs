/*
 * Shows the BTC wallet grid and ties the wallet's refresh cycle to the control's lifetime.
 * setViewModel must run before the control loads, because the Loaded and Unloaded handlers use
 * ViewModel_ and its wallet. Loading attaches the view model's handler to the wallet's
 * DataRefreshed event, which lets timer-driven refreshes run, then loads saved wallets and starts
 * the price feed; unloading detaches the handler and saves.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public partial class BTCWalletView : UserControl, ISetViewModel<BTCWalletViewModel>
    {
        public BTCWalletViewModel ViewModel_ { get; set; }
        /// <summary>
        /// Reset to true on unload, so each load after an unload subscribes once, even if Loaded
        /// fires repeatedly.
        /// </summary>
        private bool firstLoad_ = true;

        public BTCWalletView()
        {
            this.InitializeComponent();
        }

        public void setViewModel(BTCWalletViewModel vm)
        {
            this.ViewModel_ = vm;
            this.mainGrid_.DataContext = this.ViewModel_;
            this.dataGrid_.ItemsSource = vm.Wallet_.ThisWalletDataList_;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.firstLoad_ = true;
            this.ViewModel_.Wallet_.DataRefreshed -= new System.EventHandler(this.ViewModel_.DataRefreshed);
            ViewModel_.save_wallets();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                this.firstLoad_ = false;
                this.ViewModel_.Wallet_.DataRefreshed += new System.EventHandler(this.ViewModel_.DataRefreshed);
                ViewModel_.load_wallets();
                ViewModel_.regist_feeding();
            }
        }
    }
}
