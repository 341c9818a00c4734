/*
 * Binds six Bitfinex price grids to collections held by a view model that is supplied after
 * construction, then lets the user drag a price cell out as a Quote. setViewModel has to run
 * before the control loads, because the Loaded handler uses ViewModel_ without a null check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// BitfinexPriceView.xaml の相互作用ロジック
    /// </summary>
    public partial class BitfinexPriceView : UserControl , ISetViewModel<BitfinexPriceViewModel>
    {
        public BitfinexPriceViewModel ViewModel_ { get; set; }
    
		public BitfinexPriceView()
        {
            InitializeComponent();
        }

        public void setViewModel(BitfinexPriceViewModel vm)
        {
            ViewModel_ = vm;
            // The BTC grid gets the dictionary itself, so its rows are KeyValuePair items, while
            // the other five grids get Values and show ThisData rows directly; the mouse-move
            // handler checks for both kinds.
            this.btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            this.ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            this.usdDataGrid_.ItemsSource = vm.USD_ThisDataDic_.Values;
            this.eurDataGrid_.ItemsSource = vm.EUR_ThisDataDic_.Values;
            this.gbpDataGrid_.ItemsSource = vm.GBP_ThisDataDic_.Values;
            this.jpyDataGrid_.ItemsSource = vm.JPY_ThisDataDic_.Values;

            ViewModel_.BitfinexPrice_.data_refresh(true);
        }

        private void dataGrid__MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // A drag starts only while the left button is held and the pointer is over cell text.
            if (e.LeftButton == MouseButtonState.Pressed
            && (e.OriginalSource is TextBlock))
            {
                try
                {
                    RadGridView grid = sender as RadGridView;
                    if (grid != null)
                    {
                        // Only the first selected cell counts, and its column Tag supplies the
                        // property name that picks the quote; with no selection the index throws
                        // and the empty catch ends the drag attempt.
                        IList<GridViewCellInfo> cellInfos = grid.SelectedCells;
                        Quote q = null;
                        if (cellInfos[0].Item is BitfinexPriceViewModel.ThisData)
                        {
                            BitfinexPriceViewModel.ThisData data =
                                (BitfinexPriceViewModel.ThisData) cellInfos[0].Item;
                            q = data.GetQuoteUsingPropertyName((string) cellInfos[0].Column.Tag);
                        }
                        else if (cellInfos[0].Item is KeyValuePair<string, BitfinexPriceViewModel.ThisData>)
                        {
                            q = ( (KeyValuePair<string, BitfinexPriceViewModel.ThisData> ) cellInfos[0].Item ).Value.GetQuoteUsingPropertyName((string)cellInfos[0].Column.Tag);
                        }

                        if (q != null)
                        {
                            // Keying the payload by the Quote type lets a drop target fetch it
                            // with typeof(Quote).
                            DataObject dragData = new DataObject(typeof(Quote), q);
                            DragDrop.DoDragDrop(cellInfos[0].Column, dragData, DragDropEffects.Move);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Feeding for BitfinexPrice_ is registered only once the control has loaded.
            ViewModel_.regist_feeding(ViewModel_.BitfinexPrice_);
        }
    }
}
