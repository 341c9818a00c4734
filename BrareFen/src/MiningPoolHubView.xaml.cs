using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public partial class MiningPoolHubView : UserControl, ISetViewModel<MiningPoolHubViewModel>
    {
        public MiningPoolHubViewModel ViewModel_ { get; set; }

        /// <summary>
        /// Keeps Loaded from subscribing twice; Unloaded resets it.
        /// </summary>
        private bool firstLoad_ = true;

        public MiningPoolHubView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the control loads. The forced refresh fetches even when nothing
        /// consumes the pool yet.
        /// </summary>
        public void setViewModel(MiningPoolHubViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
            dataGrid_.ItemsSource = ViewModel_.CoinDataList_;
            ViewModel_.MiningPoolHub_.data_refresh(true);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.MiningPoolHub_.DataRefreshed -= ViewModel_.MiningPoolHub__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;
                ViewModel_.MiningPoolHub_.DataRefreshed += ViewModel_.MiningPoolHub__DataRefreshed;
            }
        }
    }
}
