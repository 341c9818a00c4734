using System.Windows.Controls;

namespace BrareFen
{
    public partial class IndexHistoryDataView : UserControl, ISetViewModel<IndexHistoryDataViewModel>
    {
        public IndexHistoryDataViewModel ViewModel_ { get; set; }

        public IndexHistoryDataView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the index codes from the database once the lists are bound.
        /// </summary>
        public void setViewModel(IndexHistoryDataViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
            indexListBox_.ItemsSource = ViewModel_.IndexList_;
            dataGrid_.ItemsSource = ViewModel_.HistoryDataList_;
            // The forced refresh fills the bound collection in place, so the list shows the codes
            // without being bound again.
            ViewModel_.data_refresh(true);
        }

        private void indexListBox__SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var index_cd = indexListBox_.SelectedItem as string;
            // A cleared selection gives null and is ignored, so the grid keeps the last index's
            // days.
            if (index_cd != null)
            {
                ViewModel_.select_index(index_cd);
            }
        }
    }
}
