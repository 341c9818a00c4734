using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public partial class BinancePriceView : UserControl, ISetViewModel<BinancePriceViewModel>
    {
        public static readonly string ThisViewName_ = "BinancePriceView";

        public BinancePriceViewModel ViewModel_ { get; set; }

        public BinancePriceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the view loads, because UserControl_Loaded reads ViewModel_ to register
        /// feeding.
        /// </summary>
        public void setViewModel(BinancePriceViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
            btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_.Values;
            ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            bnbDataGrid_.ItemsSource = vm.BNB_ThisDataDic_.Values;
            usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_.Values;
            ViewModel_.BinancePrice_.data_refresh(true);
        }

        /// <summary>
        /// Shared by the four grids; sender says which grid the drag comes from.
        /// </summary>
        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.LeftButton == MouseButtonState.Pressed) && (e.OriginalSource is TextBlock))
            {
                try
                {
                    RadGridView grid = sender as RadGridView;
                    if (grid != null)
                    {
                        IList<GridViewCellInfo> cells = grid.SelectedCells;
                        // With no selected cell, indexing throws and the catch ends the attempt.
                        var row = cells[0].Item as BinancePriceViewModel.ThisData;
                        if (row != null)
                        {
                            // Column.Tag must hold the property name of the quote to drag.
                            Quote quote = row.GetQuoteUsingPropertyName((string)cells[0].Column.Tag);
                            if (quote != null)
                            {
                                DataObject dataObj = new DataObject(typeof(Quote), quote);
                                DragDrop.DoDragDrop(cells[0].Column, dataObj, DragDropEffects.Move);
                            }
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
            ViewModel_.regist_feeding(ViewModel_.BinancePrice_);
        }
    }
}
