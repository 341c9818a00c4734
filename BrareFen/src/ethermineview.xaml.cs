/*
 * Binds the wallet grid to the view model's address list, and selecting a wallet cell switches the
 * worker grid and chart series to that address's data. setViewModel must run before Loaded or
 * Unloaded fire, because both dereference ViewModel_; it also forces an immediate refresh. Loaded
 * subscribes the view model's handler to DataRefreshed, and Unloaded unsubscribes it and resets
 * firstLoad_ so the next load subscribes again.
 */
using Telerik.Windows.Controls.ChartView;
using Telerik.Windows.Controls.GridView;
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Interaction logic for ethermineview.xaml
    /// </summary>
    public partial class EthermineView : UserControl, ISetViewModel<EthermineViewModel>
    {
        public EthermineViewModel ViewModel_ { get; set; }
        /// <summary>
        /// Keeps a repeated Loaded event without a matching Unloaded from subscribing the handler
        /// twice.
        /// </summary>
        bool firstLoad_ = true;
        public EthermineView()
        {
            InitializeComponent();
        }
        public void setViewModel(EthermineViewModel vm)
        {
            ViewModel_ = vm;
            walletDataGrid_.ItemsSource = ViewModel_.AddressDataList_;
            ViewModel_.Ethermine_.data_refresh(true);
        }

        private void walletDataGrid__SelectedCellsChanged(object sender, GridViewSelectedCellsChangedEventArgs e)
        {
            var result = walletDataGrid_.SelectedCells;
            if (result == null || result.Count == 0) return;
            // Only the row of the first selected cell is used; items that are not AddressData are
            // ignored.
            var sd = result[0].Item as EthermineViewModel.AddressData;
            if (sd != null)
            {
                workerDataGrid_.ItemsSource = sd.WorkerDataList_;
                valueseries_.ItemsSource = sd.StatisticsHistory_;
            }
        }

        
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.Ethermine_.DataRefreshed -= ViewModel_.Ethermine__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;
                ViewModel_.Ethermine_.DataRefreshed += ViewModel_.Ethermine__DataRefreshed;
            }
        }
    }
}
