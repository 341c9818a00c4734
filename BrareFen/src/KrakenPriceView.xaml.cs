/*
 * A WPF user control that shows Kraken prices in seven grids, one each for BTC, ETH, USD, EUR,
 * CAD, JPY and GBP, bound to dictionaries on a KrakenPriceViewModel. setViewModel must run before
 * the control's Loaded event, because setViewModel stores the view model and binds the grids, and
 * the Loaded handler then uses that stored view model to register a feed. Dragging over a grid
 * cell packages that cell's Quote as drag-and-drop data.
 */
namespace BrareFen
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Telerik.Windows.Controls;

    /// <summary>
    /// Interaction logic for KrakenPriceView.xaml
    /// </summary>
    public partial class KrakenPriceView : System.Windows.Controls.UserControl, ISetViewModel<KrakenPriceViewModel>
    {
        public static readonly string ThisViewName_ = "KrakenPriceView";

        /// <summary>
        /// Assigned by setViewModel and read later by the Loaded handler; it stays null until
        /// setViewModel runs.
        /// </summary>
        public KrakenPriceViewModel ViewModel_ { get; set; }

        public KrakenPriceView()
        {
            InitializeComponent();
        }

        public void setViewModel(KrakenPriceViewModel vm)
        {
            this.ViewModel_ = vm;
            // Gives the XAML bindings inside mainGrid_ the view model as their source.
            this.mainGrid_.DataContext = this.ViewModel_;
            // The BTC grid is bound to the dictionary itself, so its rows are KeyValuePair items,
            // while the other grids bind to Values and their rows are ThisData; the drag handler
            // accepts both shapes.
            this.btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            this.ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            this.usdDataGrid_.ItemsSource = vm.USD_ThisDataDic_.Values;
            this.eurDataGrid_.ItemsSource = vm.EUR_ThisDataDic_.Values;
            this.cadDataGrid_.ItemsSource = vm.CAD_ThisDataDic_.Values;
            this.jpyDataGrid_.ItemsSource = vm.JPY_ThisDataDic_.Values;
            this.gbpDataGrid_.ItemsSource = vm.GBP_ThisDataDic_.Values;

            // Refreshes the price data only after every grid has its source.
            this.ViewModel_.KrakenPrice_.data_refresh(true);
        }

        private void dataGrid__MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // A drag starts only while the left button is held and the pointer is over cell text.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed && (e.OriginalSource is System.Windows.Controls.TextBlock))
            {
                // If no cell is selected, cells[0] throws and the empty catch ends the handler
                // silently.
                try
                {
                    RadGridView dataGrid = sender as RadGridView;
                    if (dataGrid != null)
                    {
                        System.Collections.Generic.IList<Telerik.Windows.Controls.GridViewCellInfo> cells =
                            dataGrid.SelectedCells;
                        Quote quoteToDrag = null;

                        if (cells[0].Item is KrakenPriceViewModel.ThisData)
                        {
                            KrakenPriceViewModel.ThisData thisData = cells[0].Item as KrakenPriceViewModel.ThisData;
                            // The column's Tag string names the property that picks which Quote to
                            // drag.
                            quoteToDrag = thisData.GetQuoteUsingPropertyName(cells[0].Column.Tag as string);
                        }
                        else if (cells[0].Item is System.Collections.Generic.KeyValuePair<string, KrakenPriceViewModel.ThisData>)
                        {
                            System.Collections.Generic.KeyValuePair<string, KrakenPriceViewModel.ThisData> thisDataPairAsset =
                                (System.Collections.Generic.KeyValuePair<string, KrakenPriceViewModel.ThisData>)cells[0].Item;
                            quoteToDrag = thisDataPairAsset.Value.GetQuoteUsingPropertyName(cells[0].Column.Tag as string);
                        }

                        if (quoteToDrag != null)
                        {
                            System.Windows.DataObject data = new System.Windows.DataObject(typeof(Quote), quoteToDrag);
                            // The Quote is stored under its own type as the data format and
                            // offered as a Move.
                            System.Windows.DragDrop.DoDragDrop(cells[0].Column, data, System.Windows.DragDropEffects.Move);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Depends on setViewModel having set ViewModel_ before the control loads.
            this.ViewModel_.regist_feeding(this.ViewModel_.KrakenPrice_);
        }
    }
}
