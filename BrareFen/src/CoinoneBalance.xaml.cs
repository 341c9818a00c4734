/*
 * Shows the Coinone balances in a grid bound to the view model's dictionary. setViewModel wires
 * the bindings and forces one balance fetch. Loaded subscribes the view model to DataRefreshed,
 * and Unloaded removes that subscription. firstLoad_ keeps repeated Loaded events from adding the
 * handler twice.
 */
using System.Windows;
using System.Windows.Controls;

using BrareFen;

namespace BrareFen
{
    /// <summary>
    /// CoinoneBalanceView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class CoinoneBalanceView : UserControl, ISetViewModel<CoinoneBalanceViewModel>
    {
        public CoinoneBalanceViewModel ViewModel_ { get; set; }

        /// <summary>
        /// True until the first Loaded after construction or after an Unloaded, so the handler is
        /// attached exactly once per load.
        /// </summary>
        private bool firstLoad_ = true;

        public CoinoneBalanceView()
        {
            InitializeComponent();
        }
        public void setViewModel(CoinoneBalanceViewModel vm)
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_;

            dataGrid_.ItemsSource = ViewModel_.BalanceDataDic_;
            // Forced so the fetch runs even when nothing is consuming yet. The grid only fills if
            // Loaded has subscribed the handler before the reply arrives.
            ViewModel_.Balance_.data_refresh(true);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.Balance_.DataRefreshed -= ViewModel_.CoinoneBalance__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_ == true)
            {
                firstLoad_ = false;
                ViewModel_.Balance_.DataRefreshed += ViewModel_.CoinoneBalance__DataRefreshed;
            }
        }
    }
}
