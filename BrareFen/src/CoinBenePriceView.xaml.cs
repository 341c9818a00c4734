/*
 * Code-behind for a WPF user control that shows CoinBene prices in three grids fed by one view
 * model. setViewModel binds the main grid and the BTC, ETH and USDT grids to the view model, then
 * asks the price source to refresh. The Loaded handler registers that same source for feeding
 * through ViewModel_, so setViewModel must run before the control loads. Dragging over a text cell
 * with the left button pressed starts a drag of the Quote behind the first selected cell.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BrareFen
{
    /// <summary>
    /// CoinBenePriceView.xaml 的交互逻辑
    /// </summary>
    public partial class CoinBenePriceView : UserControl,
                                              ISetViewModel<CoinBenePriceViewModel>
    {

        public CoinBenePriceViewModel ViewModel_ { get; set; } = null;
        public CoinBenePriceView()
        {
            InitializeComponent();

        }
        public static readonly string ThisViewName_ = "CoinBenePriceView";

        public void setViewModel(CoinBenePriceViewModel vm)
        {

            ViewModel_ = vm;

            this.mainGrid_.DataContext = ViewModel_;

            // The BTC grid is bound to the dictionary itself, so its rows are KeyValuePair
            // entries, while the ETH and USDT grids get only the Values, whose rows are ThisData;
            // the mouse-move handler handles both shapes.
            this.btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            this.ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            this.usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_.Values;


            ViewModel_.CoinBenePrice_.data_refresh(true);

        }
        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed
                && e.OriginalSource is TextBlock)
            {
                try
                {
                    var gr = sender as Telerik.Windows.Controls.RadGridView;
                    if (gr != null)
                    {
                        var cells = gr.SelectedCells;
                        Quote quote = null;
                        // Only the first selected cell is used; its column Tag must hold the
                        // property name that GetQuoteUsingPropertyName resolves. With no
                        // selection, indexing throws and the empty catch ends the handler without
                        // a drag.
                        if (cells[0].Item is CoinBenePriceViewModel.ThisData)
                        {
                            var da = (CoinBenePriceViewModel.ThisData)cells[0].Item;
                            quote = da.GetQuoteUsingPropertyName((string)cells[0].Column.Tag);
                        }
                        else if (cells[0].Item is KeyValuePair<string, CoinBenePriceViewModel.ThisData>)
                        {
                            quote = ((KeyValuePair<string, CoinBenePriceViewModel.ThisData>)cells[0].Item).Value.GetQuoteUsingPropertyName((string)cells[0].Column.Tag);

                        }


                        if (quote != null)
                        {
                            var data = new DataObject(typeof(Quote), quote);
                            DragDrop.DoDragDrop(cells[0].Column, data, DragDropEffects.Move);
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
            // Dereferences ViewModel_, which is still null unless setViewModel ran first.
            ViewModel_.regist_feeding(ViewModel_.CoinBenePrice_);
        }
    }
}
