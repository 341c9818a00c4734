/*
 * Shows HitBTC prices in four grids (BTC, EUR, USD, GBP) bound to collections on the view model.
 * Pressing the left button and moving over a cell's text starts a drag that carries that cell's
 * Quote. Once the control is loaded, it registers the view model's HitBTCPrice_ for feeding, so
 * setViewModel has to be called first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;


namespace BrareFen
{
    public partial class HitBTCPriceView : UserControl, ISetViewModel<HitBTCPriceViewModel>
    {
        public static readonly string ThisViewName_ = "HitBTCPriceView";

        public HitBTCPriceViewModel ViewModel_ { get; set; }

        public HitBTCPriceView()
        {
            this.InitializeComponent();
        }

        // ビューモデルをセットする
        public void setViewModel(HitBTCPriceViewModel vm)
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_;
            // The BTC grid is bound to the dictionary itself, so its rows are KeyValuePair items,
            // while the other grids are bound to Values and get ThisData rows directly; the two
            // type checks in the mouse-move handler cover both cases.
            this.btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            this.eurDataGrid_.ItemsSource = vm.EUR_ThisDataDic_.Values;
            this.usdDataGrid_.ItemsSource = vm.USD_ThisDataDic_.Values;
            this.gbpDataGrid_.ItemsSource = vm.GBP_ThisDataDic_.Values;
            // The data is refreshed only after all grids are bound.
            ViewModel_.HitBTCPrice_.data_refresh(true);
        }

        //ドロップイベント
        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            //ドラッグ&ドロップでデータソースの置き換えを行うイベントハンドラ
            if ((e.LeftButton == MouseButtonState.Pressed) && (e.OriginalSource is TextBlock))
            {
                // Any exception while starting the drag, such as an empty selection, is caught and
                // dropped, and no drag starts.
                try
                {
                    RadGridView gridView = sender as RadGridView;
                    if (gridView != null)
                    {
                        // Only the first selected cell is used; its column's Tag is the property
                        // name that GetQuoteUsingPropertyName resolves to a Quote.
                        IList<GridViewCellInfo> selectedCells = gridView.SelectedCells;
                        Quote nowQuote = null;
                        // リストのデータにQuoteが含まれていない場合は何もしない

                        if (selectedCells[0].Item is HitBTCPriceViewModel.ThisData)
                        {
                            var thisData = (HitBTCPriceViewModel.ThisData)selectedCells[0].Item;
                            nowQuote = thisData.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                        }
                        else if (selectedCells[0].Item is KeyValuePair<string, HitBTCPriceViewModel.ThisData>)
                        {
                            nowQuote = ((KeyValuePair<string, HitBTCPriceViewModel.ThisData>)selectedCells[0].Item).Value.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                        }
                        // A null Quote means the cell holds no quote, so nothing is dragged.
                        if (nowQuote != null)
                        {
                            // データオブジェクトをつくって
                            DataObject obj = new DataObject(typeof(Quote), nowQuote);

                            // ドラッグ実行
                            DragDrop.DoDragDrop(selectedCells[0].Column, obj, DragDropEffects.Move);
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
            // This runs on Loaded rather than in the constructor because ViewModel_ is only set
            // later by setViewModel.
            ViewModel_.regist_feeding(this.ViewModel_.HitBTCPrice_);
        }
    }
}
