/*
 * A WPF user control that shows two Telerik grids of price data from a view model and lets the
 * user drag a single quote out of a grid cell. setViewModel must be called before the control
 * loads. It binds the main grid to the view model, fills both price grids and asks the price
 * source to refresh. The Loaded handler then registers the feed with that same view model. Moving
 * the mouse with the left button pressed turns the first selected cell into a Quote drag payload.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using DataFeeder;
using MxWebHelper;
using static BrareFen.BitforexPriceViewModel;

namespace BrareFen
{
    /// <summary>
    /// Interaction logic for BitforexPriceView.xaml
    /// </summary>
    public partial class BitforexPriceView : UserControl, ISetViewModel<BitforexPriceViewModel>
    {
        /// <summary>
        /// Public name string for this view; nothing in this class reads it.
        /// </summary>
        public static readonly string ThisViewName_ = "BitforexPriceView";

        //-----------------------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------------------
        public BitforexPriceViewModel ViewModel_ { get; set; }

        //-----------------------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------------------
        public BitforexPriceView()
        {

            InitializeComponent();
        }

        //-----------------------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------------------
        public void setViewModel(BitforexPriceViewModel vm)
        {
            this.ViewModel_ = vm;

            // Bindings declared on the main grid and its children resolve against the view model
            // from here on.
            this.mainGrid_.DataContext = ViewModel_;

            // The USDT grid is bound to the dictionary itself, so its rows are
            // KeyValuePair<string, ThisData> items, while the ETH grid gets only the values, so
            // its rows are plain ThisData; the mouse-move handler checks for both shapes because
            // of this.
            this.usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_;
            this.ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;


            //------------------------------------------
            //------------------------------------------
            this.ViewModel_.BitforexPrice_.data_refresh(true);
        }

        //-----------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------
        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only while the left button is held, and only when the pointer is over
            // cell text (a TextBlock).
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (e.OriginalSource is TextBlock)
                {                    
                    try
                    {
                        RadGridView grid = sender as RadGridView;
                        if (grid != null)
                        {
                            IList<GridViewCellInfo> selectedCells = grid.SelectedCells;
                            Quote q = null;

                            // Only the first selected cell is used. If the selection is empty,
                            // indexing it throws, and the empty catch below ends the handler with
                            // no drag.
                            if (selectedCells[0].Item is ThisData)
                            {
                                ThisData data = selectedCells[0].Item as ThisData;
                                // The column's Tag holds the property name that picks which quote
                                // of the row to drag.
                                q = data.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                            }
                            else if (selectedCells[0].Item is KeyValuePair<string, ThisData>)
                            {
                                KeyValuePair<string, ThisData> data = ((KeyValuePair<string, ThisData>)selectedCells[0].Item);
                                q = data.Value.GetQuoteUsingPropertyName((string)selectedCells[0].Column.Tag);
                            }

                            // A null quote, or a row of neither type, simply means no drag.
                            if(q != null)
                            {
                                // The payload is stored under the Quote type as its format, so a
                                // drop target can query for that type; the drag is offered as a
                                // Move.
                                DataObject dragData = new DataObject(typeof(Quote), q);
                                DragDrop.DoDragDrop(selectedCells[0].Column, dragData, DragDropEffects.Move);
                            }                            
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        //-----------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // ViewModel_ is only assigned in setViewModel, so that call has to happen before
            // Loaded fires, or this line dereferences null.
            ViewModel_.regist_feeding(ViewModel_.BitforexPrice_);
        }
    }
}
