/*
 * Shows a view model's price list in a data grid: setViewModel binds the grid and refreshes the
 * data, and loading the control then registers that price source for feeding.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public partial class CoinonePriceView : UserControl, ISetViewModel<CoinonePriceViewModel>
    {
        public static readonly string ThisViewName_ = "CoinonePriceView";

        public CoinonePriceView()
        {
            InitializeComponent();
        }

        public void setViewModel(CoinonePriceViewModel vm)
        {
            ViewModel_ = vm;
            dataGrid_.ItemsSource = vm.ThisDataList_;
            ViewModel_.CoinonePrice_.data_refresh(true);
        }

        public CoinonePriceViewModel ViewModel_  { get; set; }



        /// <summary>
        /// Relies on setViewModel having run before the control loads, since ViewModel_ is null
        /// until then.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel_.regist_feeding(ViewModel_.CoinonePrice_);
        }
    }
}
