/*
 * Binds the view to its view model and forces an immediate balance fetch. It subscribes to
 * DataRefreshed on the first Loaded and unsubscribes on Unloaded, which keeps the subscription at
 * one per load cycle.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace BrareFen
{
    public partial class BithumbBalanceView : UserControl, ISetViewModel<BithumbBalanceViewModel>
    {
        public BithumbBalanceViewModel ViewModel_ { get; set; }
        public BithumbBalanceView()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Loaded can fire more than once. This flag stops a second subscription and is reset on
        /// Unloaded so a reload subscribes again.
        /// </summary>
        private bool firstLoad_ = true;
        

        public void setViewModel(BithumbBalanceViewModel vm)
        {
            ViewModel_ = vm;

            this.mainGrid_.DataContext = ViewModel_;
            this.dataGrid_.ItemsSource = ViewModel_.BalanceDataDic_;
            // force bypasses the consumption check.
            ViewModel_.Balance_.data_refresh(true);

        }
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.Balance_.DataRefreshed -= ViewModel_.BithumbBalance__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;
                ViewModel_.Balance_.DataRefreshed += ViewModel_.BithumbBalance__DataRefreshed;
            }
        }
    }
}
