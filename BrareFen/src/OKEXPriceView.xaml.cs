/*
 * A WPF control that binds six price grids to an OKEXPriceViewModel and lets the user drag a price
 * cell out as a Quote object. setViewModel must run before the control's Loaded event, because the
 * Loaded handler reads ViewModel_ to register the feed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using System.Collections;
using System.ComponentModel;
using Telerik.Windows.Controls.GridView;
using System.Windows.Threading;

namespace BrareFen
{
    public partial class OKEXPriceView : UserControl, ISetViewModel<OKEXPriceViewModel>
    {
        public static readonly string ThisViewName_ = "OKEXPriceView";

        public OKEXPriceViewModel ViewModel_
        {
            set;
            get;
        }

        public OKEXPriceView()
        {
            InitializeComponent();
        }

        public void setViewModel(OKEXPriceViewModel vm)
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_;

            // The BTC grid binds to the dictionary itself, so its rows are KeyValuePair entries.
            // The other grids bind to Values, so their rows are ThisData objects. The drag handler
            // accepts both row shapes.
            btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_.Values;
            okbDataGrid_.ItemsSource = vm.OKB_ThisDataDic_.Values;
            futuresDataGrid_.ItemsSource = vm.Futures_ThisDataDic_.Values;
            indexDataGrid_.ItemsSource = vm.Index_ThisDataDic_.Values;

            // Runs after every grid has its source, so the first refresh fills grids that are
            // already bound.
            ViewModel_.OKEXPrice_.data_refresh(true);
        }

        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            // Starts a drag only when the left button is held and the pointer is over a cell's
            // text.
            if (e.LeftButton == MouseButtonState.Pressed&& e.OriginalSource is TextBlock)
            {
                try
                {
                    RadGridView grid = sender as RadGridView;
                    if (grid != null)
                    {
                        // If no cell is selected, cellinfo[0] throws and the empty catch below
                        // absorbs it, so no drag starts.
                        IList<GridViewCellInfo> cellinfo = grid.SelectedCells;
                        Quote quote = null;
                        if(cellinfo[0].Item is OKEXPriceViewModel.ThisData)
                        {
                            OKEXPriceViewModel.ThisData thisdata = (OKEXPriceViewModel.ThisData)cellinfo[0].Item;
                            // The column's Tag holds the property name used to pick which quote
                            // the cell shows.
                            quote = thisdata.GetQuoteUsingPropertyName((string)(cellinfo[0].Column.Tag));
                        }
                        else if (cellinfo[0].Item is KeyValuePair<string, OKEXPriceViewModel.ThisData>)
                        {
                            quote = ((KeyValuePair<string, OKEXPriceViewModel.ThisData>)(cellinfo[0].Item)).Value.GetQuoteUsingPropertyName((string)(cellinfo[0].Column.Tag));
                        }
                        if (quote != null)
                        {
                            DataObject dataObject = new DataObject(typeof(Quote), quote);
                            // DoDragDrop blocks until the drop completes or is cancelled.
                            DragDrop.DoDragDrop(cellinfo[0].Column, dataObject, DragDropEffects.Move);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Dereferences ViewModel_, so setViewModel must already have been called.
            ViewModel_.regist_feeding(ViewModel_.OKEXPrice_);
        }
    }
}
