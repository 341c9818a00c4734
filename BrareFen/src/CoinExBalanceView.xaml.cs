/*
 * Code-behind for the CoinEx balance grid. setViewModel binds the grid to the balance table and
 * forces one balance refresh at once. Loaded and Unloaded attach and detach the view model's
 * DataRefreshed handler. setViewModel must run before the control loads, because both handlers
 * dereference ViewModel_.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// CoinExBalanceView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class CoinExBalanceView : UserControl, ISetViewModel<CoinExBalanceViewModel>
    {
        public CoinExBalanceViewModel ViewModel_ { get; set; }
        /// <summary>
        /// Stops a second subscription when Loaded fires repeatedly; Unloaded resets it so the next
        /// load subscribes again.
        /// </summary>
        private bool firstLoad_ = true;

        public CoinExBalanceView()
        {
            InitializeComponent();
        }
        public void setViewModel(CoinExBalanceViewModel vm)
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_;
            dataGrid_.ItemsSource = ViewModel_.BalanceDataDic_;
            ViewModel_.Balance_.data_refresh(true);
        }
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.Balance_.DataRefreshed -= ViewModel_.CoinExBalance__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;
                ViewModel_.Balance_.DataRefreshed += ViewModel_.CoinExBalance__DataRefreshed;
            }
        }
    }
}
