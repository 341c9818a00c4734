/*
 * Shows Kobit prices in a grid. setViewModel binds the grid to the view model's list and asks the
 * price object to refresh, and the Loaded handler then registers that same price object for
 * feeding.
 */
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json; // JsonProperty
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using Telerik.Windows.Data;

using BrareFen;
using Akavache;
using System.Net.Http;

namespace BrareFen
{
    /// <summary>
    /// KobitPriceView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class KobitPriceView : UserControl, ISetViewModel<KobitPriceViewModel>  
    {
        public KobitPriceViewModel ViewModel_ { get; set; }        
                  
        public KobitPriceView()
        {
            InitializeComponent();
        }

        public void setViewModel(KobitPriceViewModel vm)
        {
            // 0. Init data & bind data
            this.ViewModel_ = vm;
            dataGrid_.ItemsSource = vm.ThisDataList_;

            // 1. Receive feeding from server
            ViewModel_.KobitPrice_.data_refresh(true);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // ViewModel_ is only assigned in setViewModel, so setViewModel must run before the
            // control loads or this line throws a NullReferenceException.
            ViewModel_.regist_feeding(ViewModel_.KobitPrice_);
        }
    }
}
