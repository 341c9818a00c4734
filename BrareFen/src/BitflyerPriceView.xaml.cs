/*
 * Shows one price table in a grid and lets the user drag a price cell out as a Quote. setViewModel
 * must run before the Loaded event, because the Loaded handler reads ViewModel_ to register the
 * price source for feeding. setViewModel binds the grid to the row list and refreshes the data to
 * its initial values. The mouse-move handler turns the first selected cell into a Quote for drag
 * and drop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Telerik.Windows.Controls;

namespace BrareFen
{
    public partial class BitflyerPriceView : UserControl, ISetViewModel<BitflyerPriceViewModel>
    {
        public static readonly string ThisViewName_ = "BitflyerPriceView";
        #region public
        public BitflyerPriceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 依存するモデル
        /// </summary>
        public BitflyerPriceViewModel ViewModel_ { get; set; }

        public void setViewModel(BitflyerPriceViewModel vm)
        {
            // 依存するモデルをセット
            ViewModel_ = vm;

            //データグリッドセット
            dataGrid_.ItemsSource = vm.ThisDataList_;

            //データを初期値へリフレッシュ
            ViewModel_.BitflyerPrice_.data_refresh(true);
        }
        #endregion

        #region イベント関係
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //テーブル登録
            ViewModel_.regist_feeding(ViewModel_.BitflyerPrice_);

        }

        //この処理をすると、セルの編集すら効かなくなるため、保留。必要になれば有効に
        private void dataGrid__PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // A drag starts only when the press began over cell text; any other original
                // source is ignored.
                if (!(e.OriginalSource is TextBlock))
                {
                    return;
                }
                try
                {
                    var selectedCells = dataGrid_.SelectedCells;
                    var thisData = (BitflyerPriceViewModel.ThisData)selectedCells[0].Item;

                    // The column's Tag holds the property name used to pick the Quote from the
                    // row; a null result means that column yields no quote, so no drag starts.
                    Quote q = thisData.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                    if (q != null)
                    {
                        DataObject data = new DataObject(typeof(Quote), q);
                        DragDrop.DoDragDrop(selectedCells[0].Column, data, DragDropEffects.Move);
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        #endregion
    }
}
