/*
 * Shows price rows from a view model in a Telerik grid and lets the user drag the quote behind a
 * selected cell out of it. The host calls setViewModel to bind the grid and refresh the data. The
 * Loaded handler then registers the price source for feeding, so setViewModel must run before the
 * control loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;

namespace BrareFen
{
    public partial class BithumbPriceView : UserControl, ISetViewModel<BithumbPriceViewModel>
    {
        public static readonly string ThisViewName_ = "BithumbPriceView";
        public BithumbPriceViewModel ViewModel_ { get; set; }

        public BithumbPriceView()
        {
            this.InitializeComponent();
        }

        public void setViewModel(BithumbPriceViewModel vm)
        {
            ViewModel_ = vm;

            // The grid shows the view model's list directly, so rows follow changes made to that
            // list.
            dataGrid_.ItemsSource = vm.ThisDataList_;
            ViewModel_.BithumbPrice_.data_refresh(true);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Feeding is registered when the control enters the visual tree, not when it is
            // constructed.
            ViewModel_.regist_feeding(ViewModel_.BithumbPrice_);
        }

        private void dataGrid__MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // A drag starts only when the left button is held while the pointer is over cell
                // text.
                if (e.OriginalSource is TextBlock)
                {
                    // An empty selection or an unexpected row type throws here; the catch swallows
                    // it and no drag starts.
                    try
                    { 
                        var selected_cells = dataGrid_.SelectedCells;
                        var cell_data = selected_cells[0].Item as BithumbPriceViewModel.ThisData;
                        // The column's Tag names the row property that holds the quote; only the
                        // first selected cell is used.
                        var quote_data = cell_data.GetQuoteUsingPropertyName((string)selected_cells[0].Column.Tag);
                        if (quote_data != null)
                        {
                            // The payload uses the Quote type as its format, so drop targets must
                            // ask for that format to read it.
                            DataObject dataObj = new DataObject(typeof(Quote), quote_data);
                            DragDrop.DoDragDrop(selected_cells[0].Column, dataObj, DragDropEffects.Move);
                        }
                    }
                    catch(System.Exception)
                    { }
                }
            }
        }
    }
}
