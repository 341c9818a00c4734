/*
 * Shows prices in five grids and lets the user drag a price cell out as a Quote. setViewModel sets
 * the data context, binds each grid to a view-model dictionary and refreshes the data to initial
 * values. It must run before the Loaded event, whose handler reads ViewModel_ to register the
 * price source for feeding. One mouse-move handler serves the grids and turns the first selected
 * cell into a Quote for drag and drop.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using DataFeeder;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public partial class HuobiPriceView : UserControl, ISetViewModel<HuobiPriceViewModel>
    {
        public static readonly string ThisViewName_ = "HuobiPriceView";
        #region public

        public HuobiPriceView()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 依存するモデル

        /// </summary>
        public HuobiPriceViewModel ViewModel_ { get; set; }

        /// <summary>
        /// モデルからViewを操作するためのインタフェース
        /// </summary>
        /// <param name="vm"></param>
        public void setViewModel(HuobiPriceViewModel vm)
        {
            // 依存するモデルをセット
            ViewModel_ = vm;
            this.mainGrid_.DataContext = ViewModel_;

            //データグリッドセット
            this.btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            // The grid above is bound to the whole dictionary, so its rows are KeyValuePair items,
            // while these grids take only the Values and get ThisData rows; the mouse-move handler
            // checks for both row shapes.
            this.ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
            this.usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_.Values;
            this.htDataGrid_.ItemsSource = vm.HT_ThisDataDic_.Values;
            this.indexDataGrid_.ItemsSource = vm.Index_ThisDataDic_.Values;


            //データを初期値へリフレッシュ
            ViewModel_.HuobiPrice_.data_refresh(true);
        }
        #endregion

        #region イベント関係
        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (!(e.OriginalSource is TextBlock))
                {
                    return;
                }
                try
                {
                    // The handler is shared by the grids, so the grid comes from sender rather
                    // than a named field; a sender that is not a RadGridView is ignored.
                    RadGridView datagrid = sender as RadGridView;
                    if (datagrid != null)
                    {
                        var selectedCells = datagrid.SelectedCells;
                        Quote q = null;
                        if (selectedCells[0].Item is HuobiPriceViewModel.ThisData)
                        {
                            var thisData = (HuobiPriceViewModel.ThisData)selectedCells[0].Item;
                            q = thisData.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                        }
                        else if(selectedCells[0].Item is KeyValuePair<string, HuobiPriceViewModel.ThisData>)
                        {
                            // Rows from the dictionary-bound grid arrive as key/value pairs, so
                            // the Quote is looked up on the pair's Value, with the column's Tag as
                            // the property name.
                            q = ((KeyValuePair<string, HuobiPriceViewModel.ThisData>)selectedCells[0].Item).Value.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                        }
                        if (q != null)
                        {
                            DataObject data = new DataObject(typeof(Quote), q);
                            DragDrop.DoDragDrop(selectedCells[0].Column, data, DragDropEffects.Move);
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //テーブル登録
            ViewModel_.regist_feeding(ViewModel_.HuobiPrice_);
        }
    }
}
