/*
 * Shows an ETH wallet list in a grid bound to its view model and lets the user remove the selected
 * row, saving the list right away. setViewModel must run before the control loads, because the
 * Loaded and Unloaded handlers use ViewModel_. The wallet's DataRefreshed event stays subscribed
 * only while the control is loaded.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace BrareFen
{
    /// <summary>
    /// ETHWalletView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ETHWalletView : UserControl, ISetViewModel<ETHWalletViewModel>
    {


        public ETHWalletViewModel ViewModel_ { get; set; }

        /// <summary>
        /// Starts true so the first Loaded subscribes. Unloaded sets it back to true, so a control
        /// shown again subscribes once more and repeated Loaded events do not add the handler
        /// twice.
        /// </summary>
        bool firstLoad_ = true;

        public ETHWalletView()
        {
            InitializeComponent();
        }

        public void setViewModel(ETHWalletViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
            // The grid shows the view model's own list, so the Remove in the click handler acts on
            // the rows the grid displays.
            dataGrid_.ItemsSource = vm.WalletDataList_;

            ViewModel_.load_wallets();
        }

        private void WalletRemoveRadButton_Click(object sender, RoutedEventArgs e)
        {
            var cells = dataGrid_.SelectedCells;
            if (cells == null || cells.Count == 0)
                return;

            // Only the row of the first selected cell is removed. If that cell's item is not a
            // ThisWalletData, row is null and nothing happens.
            var row = cells[0].Item as TotalWalletViewModel.ThisWalletData;

            if (row != null)
            {
                ViewModel_.WalletDataList_.Remove(row);
                ViewModel_.save_wallets();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;

            // Unsubscribing here pairs with the += in Loaded, so a hidden view stops recomputing
            // valuations.
            ViewModel_.Wallet_.DataRefreshed -= ViewModel_.Wallet__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;

                ViewModel_.Wallet_.DataRefreshed += ViewModel_.Wallet__DataRefreshed;
                ViewModel_.regist_feeding();
            }
        }
    }
}
