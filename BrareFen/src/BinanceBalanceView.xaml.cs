/*
 * WPF control showing a balance grid. setViewModel binds the grid and its rows to the view model
 * and forces one refresh. Loaded and Unloaded then attach and detach the view model's handler on
 * the balance's DataRefreshed event.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// BinanceBalanceView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BinanceBalanceView : UserControl, ISetViewModel<BinanceBalanceViewModel>
    {
        public BinanceBalanceViewModel ViewModel_ { get; set; }
        
        public BinanceBalanceView()
        {
            InitializeComponent();
        }

        public void setViewModel(BinanceBalanceViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;

            dataGrid_.ItemsSource = ViewModel_.BalanceDataDic_;
            ViewModel_.Balance_.data_refresh(true);
        }

        /// <summary>
        /// True after construction and after every Unloaded, so repeated Loaded events without an
        /// Unloaded in between don't subscribe the handler twice.
        /// </summary>
        private bool firstLoad_ = true;
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.Balance_.DataRefreshed -= ViewModel_.BinanceBalance__DataRefreshed;
        }

        /// <summary>
        /// Dereferences ViewModel_, so setViewModel must run before the control is loaded or this
        /// throws.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_ == true)
            {
                firstLoad_ = false;
                ViewModel_.Balance_.DataRefreshed += ViewModel_.BinanceBalance__DataRefreshed;
            }
        }
    }
}
