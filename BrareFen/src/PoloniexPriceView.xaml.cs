/*
 * Code-behind for a price view with four grids, one per market in the view model, plus drag
 * support for single quotes. setViewModel binds the grids and asks PoloniexPrice_ for a refresh.
 * When the control loads, it registers feeding for that same price source. While the left button
 * is held over a cell's text, the mouse-move handler finds the Quote behind the selected cell and
 * starts a drag that carries it. ViewModel_ must be set through setViewModel before the control
 * loads or is dragged from.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

#endregion

namespace BrareFen
{
    public partial class PoloniexPriceView : ISetViewModel<PoloniexPriceViewModel>
    {
        #region setViewModel

        public void setViewModel(PoloniexPriceViewModel vm)
        {
            this.ViewModel_ = vm;
            this.mainGrid_.DataContext = this.ViewModel_;
            // The BTC grid is bound to the dictionary itself, so its rows are key/value pairs,
            // while the other three grids get only the Values. This is why the drag handler tests
            // for both item types.
            this.btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            this.ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            this.usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_.Values;
            this.xmrDataGrid_.ItemsSource = vm.XMR_ThisDataDic_.Values;

            var vm1 = vm.PoloniexPrice_;
            vm1.data_refresh(true);
        }
        #endregion

        #region interaction
        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && e.OriginalSource is System.Windows.Controls.TextBlock)
            {
                try
                {
                    var dg = sender as RadGridView;
                    if (dg != null)
                    {
                        var cis = dg.SelectedCells;
                        Quote quote = null;
                        if (cis[0].Item is PoloniexPriceViewModel.ThisData)
                        {
                            var tv = (PoloniexPriceViewModel.ThisData) cis[0].Item;
                            // The column's Tag holds the property name used to pick which quote of
                            // the row is dragged.
                            quote = tv.GetQuoteUsingPropertyName((string) cis[0].Column.Tag);
                        }
                        else if (cis[0].Item is KeyValuePair<string, PoloniexPriceViewModel.ThisData>)
                        {
                            var kv = ((KeyValuePair<string, PoloniexPriceViewModel.ThisData>) cis[0].Item);
                            quote = kv.Value.GetQuoteUsingPropertyName((string) cis[0].Column.Tag);
                        }

                        if (quote != null)
                        {
                            var dataObject = new DataObject(typeof (Quote), quote);
                            // The drag source is the selected cell's column, and the effect is
                            // Move.
                            DragDrop.DoDragDrop(cis[0].Column, dataObject, DragDropEffects.Move);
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
            this.ViewModel_.regist_feeding(this.ViewModel_.PoloniexPrice_);
        }
        #endregion

        public static readonly string ThisViewName_ = "PoloniexPriceView";
        public PoloniexPriceViewModel ViewModel_ { get; set; }

        public PoloniexPriceView()
        {
            InitializeComponent();
        }
    }
}
