/*
 * WPF control for one coin. setViewModel forces a quote refresh, binds the grid to the view model
 * and feeds the price history to two chart series. Loaded and Unloaded attach and detach two view
 * model handlers: one on the quote provider's DataRefreshed, one on LastPrice_ property changes.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// CoinMasterView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class CoinMasterView : UserControl, ISetViewModel<CoinMasterViewModel>
    {
        public CoinMasterViewModel ViewModel_ { get; set; }
        
        public CoinMasterView()
        {
            InitializeComponent();
        }

        public void setViewModel(CoinMasterViewModel vm)
        {
            ViewModel_ = vm;
            ViewModel_.QuoteProvider_.data_refresh(true);

            mainGrid_.DataContext = ViewModel_;
            // Both series read the same PriceHistory_ collection, so a change to it appears in
            // both.
            valueseries_.ItemsSource = ViewModel_.PriceHistory_;
            barseries_.ItemsSource = ViewModel_.PriceHistory_;
        }

        /// <summary>
        /// True after construction and after every Unloaded; it keeps repeated Loaded events from
        /// adding the two handlers again.
        /// </summary>
        private bool firstLoad_ = true;
        /// <summary>
        /// Removes exactly the pair added in Loaded, so the next load starts with one subscription
        /// of each.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.QuoteProvider_.DataRefreshed -= ViewModel_.Quote__DataRefreshed;
            ViewModel_.LastPrice_.PropertyChanged -= ViewModel_.LastPrice__PropertyChanged;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(firstLoad_ == true)
            {
                firstLoad_ = false;
                ViewModel_.QuoteProvider_.DataRefreshed += ViewModel_.Quote__DataRefreshed;
                ViewModel_.LastPrice_.PropertyChanged += ViewModel_.LastPrice__PropertyChanged;
            }
        }
    }
}
