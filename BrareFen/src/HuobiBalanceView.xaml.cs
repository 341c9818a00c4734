/*
 * Displays a HuobiBalanceViewModel's balance rows and keeps the view model subscribed to balance
 * refreshes only while the control is loaded.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public partial class HuobiBalanceView : UserControl, ISetViewModel<HuobiBalanceViewModel>
    {
        public HuobiBalanceViewModel ViewModel_
        {
            get;
            set;
        }

        /// <summary>
        /// True after construction and after each Unloaded, so repeated Loaded events add the
        /// handler only once per load.
        /// </summary>
        private bool firstLoad_ = true;

        public HuobiBalanceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the control loads, since the Loaded handler uses ViewModel_; it
        /// also forces one balance refresh.
        /// </summary>
        public void setViewModel(HuobiBalanceViewModel vm)
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_;
            dataGrid_.ItemsSource = ViewModel_.BalanceDataDic_;
            ViewModel_.Balance_.data_refresh(true);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.Balance_.DataRefreshed -= ViewModel_.HuobiBalance__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;
                ViewModel_.Balance_.DataRefreshed += ViewModel_.HuobiBalance__DataRefreshed;
            }
        }
    }
}
