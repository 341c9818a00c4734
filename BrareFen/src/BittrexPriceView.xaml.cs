/*
 * Displays Bittrex price tables in four grids and lets a user drag a single price cell out as a
 * Quote. setViewModel binds the grids to the view model's collections and refreshes its data. The
 * Loaded handler then registers feeding on the same object, so setViewModel must have run before
 * the control loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using System.Collections.Generic;
using System;

namespace BrareFen
{
    public partial class BittrexPriceView : UserControl, ISetViewModel<BittrexPriceViewModel>
    {
        public static readonly string ThisViewName_ = "BittrexPriceView";

        public BittrexPriceViewModel ViewModel_ { get; set; }

        public BittrexPriceView()
        {
            InitializeComponent();
        }

        public void setViewModel(BittrexPriceViewModel vm)
        //  Signature matches the 'ISetViewModel<BittrexPriceViewModel>'
        //
        //      "VM will call the 'setViewModel()' whenever is created."
        //
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
            // The BTC grid gets the dictionary itself, so its rows are KeyValuePair items; the
            // other grids get bare ThisData values, which is why the drag handler checks for both
            // types.
            btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_.Values;
            usdDataGrid_.ItemsSource = vm.USD_ThisDataDic_.Values;
            // Passes true to data_refresh once the bindings exist.
            ViewModel_.BittrexPrice_.data_refresh(true);
        }

        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            // 드래그 중인지 먼저 체크
            if ((e.LeftButton == MouseButtonState.Pressed) && (e.OriginalSource is TextBlock))
            {
                try
                {
                    // Casting with 'as' gives null if the event came from anything other than a
                    // RadGridView, and the null check skips it.
                    RadGridView grid = sender as RadGridView;
                    if (grid != null)
                    {
                        // With no cell selected, cells[0] throws, and the empty catch below
                        // absorbs it, so nothing is dragged.
                        IList<GridViewCellInfo> cells = grid.SelectedCells;
                        Quote quote = null;
                        if (cells[0].Item is BittrexPriceViewModel.ThisData)
                        {
                            BittrexPriceViewModel.ThisData row = (BittrexPriceViewModel.ThisData)cells[0].Item;
                            // Each column's Tag must hold a property name string that
                            // GetQuoteUsingPropertyName resolves, or the cast fails.
                            quote = row.GetQuoteUsingPropertyName((string)cells[0].Column.Tag);
                        }
                        else if (cells[0].Item is KeyValuePair<string, BittrexPriceViewModel.ThisData>)
                        {
                            quote = ((KeyValuePair<string, BittrexPriceViewModel.ThisData>)cells[0].Item).Value.GetQuoteUsingPropertyName((string)cells[0].Column.Tag);
                        }
                        if (quote != null)
                        {
                            DataObject dataObj = new DataObject(typeof(Quote), quote);
                            if (dataObj != null)
                            {
                                // DoDragDrop is given the column as drag source and the Quote
                                // under its type key.
                                DragDrop.DoDragDrop(cells[0].Column, dataObj, DragDropEffects.Move);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Reads ViewModel_ here, so it depends on setViewModel having assigned it first.
            ViewModel_.regist_feeding(ViewModel_.BittrexPrice_);
        }
    }
}
