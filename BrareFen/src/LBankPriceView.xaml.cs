/*
 * A WPF control that shows LBank prices in five Telerik grids, each bound to one currency
 * collection of the view model. Dragging a selected price cell with the left button starts a drag
 * that carries a Quote. setViewModel must run before the control's Loaded event, because the
 * Loaded handler uses ViewModel_.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;


namespace BrareFen
{
    /// <summary>
    /// Interaction logic for LBankPriceView.xaml
    /// </summary>
    public partial class LBankPriceView : UserControl, ISetViewModel<LBankPriceViewModel>
    {
        public static readonly string ThisViewName_ = "LBankPriceView";

        public LBankPriceViewModel ViewModel_ { get; set; }

        public LBankPriceView()
        {
            InitializeComponent();
        }

        public void setViewModel(LBankPriceViewModel vm)
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_;

            // The BTC grid binds the dictionary itself, so its rows are KeyValuePair entries,
            // while the other grids bind Values and their rows are ThisData, which is why the
            // mouse handler tests for both item types.
            btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_.Values;
            qtumDataGrid_.ItemsSource = vm.QTUM_ThisDataDic_.Values;
            btsDataGrid_.ItemsSource = vm.BTS_ThisDataDic_.Values;

            ViewModel_.LBankPrice_.data_refresh(true);
        }

        private void dataGrid__MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // A drag starts only while the left button is held over a TextBlock inside a cell.
            if (e.LeftButton == MouseButtonState.Pressed && e.OriginalSource is TextBlock)
            {
                try
                {
                    RadGridView gridView = sender as RadGridView;

                    if (gridView != null)
                    {
                        IList<GridViewCellInfo> cells = gridView.SelectedCells;
                        
                        Quote quote = null;
                        // With no selected cell, cells[0] throws and the empty catch below ends
                        // the handler without a drag.
                        if (cells[0].Item is LBankPriceViewModel.ThisData)
                        {
                            LBankPriceViewModel.ThisData data = (LBankPriceViewModel.ThisData)(cells[0].Item);
                            // The column's Tag holds the property name used to pick the Quote out
                            // of the row.
                            quote = data.GetQuoteUsingPropertyName((string)(cells[0].Column.Tag));
                        }
                        else if (cells[0].Item is KeyValuePair<string, LBankPriceViewModel.ThisData>)
                        {
                            quote = ((KeyValuePair<string, LBankPriceViewModel.ThisData>)(cells[0].Item)).Value.GetQuoteUsingPropertyName((string)(cells[0].Column.Tag));
                        }

                        if (quote != null)
                        {
                            // The Quote is stored under its own type, so a drop target reads it
                            // back with typeof(Quote).
                            DataObject data = new DataObject(typeof(Quote), quote);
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
            // ViewModel_ is set only by setViewModel.
            ViewModel_.regist_feeding(ViewModel_.LBankPrice_);
        }
    }
}
