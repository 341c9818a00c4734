using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public partial class KobitBalanceView : UserControl, ISetViewModel<KobitBalanceViewModel>
    {
        public KobitBalanceViewModel ViewModel_ { get; set; }
        public KobitBalanceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loaded can fire more than once, and this flag prevents subscribing twice.
        /// </summary>
        private bool firstLoad_ = true;

        /// <summary>
        /// Loaded and Unloaded dereference ViewModel_, so this must run before the control loads.
        /// The forced refresh fetches even when consumption is off.
        /// </summary>
        public void setViewModel(KobitBalanceViewModel vm)
        {
            ViewModel_ = vm;

            this.mainGrid_.DataContext = ViewModel_;
            this.dataGrid_.ItemsSource = ViewModel_.BalanceDataDic_.Values;
            ViewModel_.Balance_.data_refresh(true);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Resetting the flag lets the next Loaded subscribe again. The view model stops
            // updating while the control is unloaded.
            firstLoad_ = true;
            ViewModel_.Balance_.DataRefreshed -= ViewModel_.KobitBalance__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;
                ViewModel_.Balance_.DataRefreshed += ViewModel_.KobitBalance__DataRefreshed;
            }
        }
    }
}
