/*
 * Fills four Telerik grids from a view model and lets the user drag a selected cell out as a
 * Quote. setViewModel binds the view model and grid sources, then calls data_refresh(true) on
 * CEXIOPrice_. The Loaded handler passes CEXIOPrice_ to regist_feeding, so setViewModel must run
 * before the control loads. The mouse-move handler turns the first selected cell's row and column
 * tag into a Quote and starts a drag with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;


namespace BrareFen {
    /// <summary>
    /// CEXIOPriceView.xaml の相互作用ロジック
    /// </summary>
    public partial class CEXIOPriceView : UserControl, ISetViewModel<CEXIOPriceViewModel> {
        static public readonly string ThisViewName_ = "CEXIOPriceView";

        //============================

        public CEXIOPriceViewModel ViewModel_ { get; set; }

        //============================

        public CEXIOPriceView () {
            InitializeComponent();
        }

        //========================

        public void setViewModel (CEXIOPriceViewModel vm) {
            ViewModel_ = vm;

            this.mainGrid_.DataContext = this.ViewModel_;

            // The BTC grid is bound to the dictionary itself, so its rows are key/value pairs,
            // while the other three grids get only the values; the drag handler accepts both row
            // shapes.
            this.btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_;
            this.eurDataGrid_.ItemsSource = vm.EUR_ThisDataDic_.Values;
            this.usdDataGrid_.ItemsSource = vm.USD_ThisDataDic_.Values;
            this.gbpDataGrid_.ItemsSource = vm.GBP_ThisDataDic_.Values;

            this.ViewModel_.CEXIOPrice_.data_refresh(true);
        }

        //------------------

        private void dataGrid__MouseMove (object sender, MouseEventArgs e) {
            if ((e.LeftButton == MouseButtonState.Pressed) && (e.OriginalSource is TextBlock)) {
                try {
                    var dataGrid = sender as Telerik.Windows.Controls.RadGridView;
                    if (dataGrid != null) {
                        var selectedCells = dataGrid.SelectedCells;
                        Quote q = null;

                        // With an empty selection, indexing the first cell throws and the empty
                        // catch ends the handler without a drag; each column's Tag must be a
                        // string naming the property to read.
                        if (selectedCells[0].Item is CEXIOPriceViewModel.ThisData) {
                            var thisData = (CEXIOPriceViewModel.ThisData)selectedCells[0].Item;
                            q = thisData.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                        } else if (selectedCells[0].Item is KeyValuePair<string, CEXIOPriceViewModel.ThisData>) {
                            q = ((KeyValuePair<string, CEXIOPriceViewModel.ThisData>)selectedCells[0].Item).Value.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                        }

                        if (q != null) {
                            var info_ = new DataObject(typeof(Quote), q);
                            // The data is keyed by the Quote type, so a drop target reads it back
                            // with that type.
                            DragDrop.DoDragDrop(selectedCells[0].Column, info_, DragDropEffects.Move);
                        }
                    }
                } catch (Exception) {
                }
            }
        }

        private void UserControl_Loaded (object sender, RoutedEventArgs e) {
            this.ViewModel_.regist_feeding(this.ViewModel_.CEXIOPrice_);
        }

    }
}
