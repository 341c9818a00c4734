using System.Windows.Controls;

namespace BrareFen
{
    public partial class TableView : UserControl, ISetViewModel<TableViewModel>
    {
        public TableViewModel ViewModel_ { get; set; }

        public TableView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the quotes already registered; later ones arrive through the view model.
        /// </summary>
        public void setViewModel(TableViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
            dataGrid_.ItemsSource = ViewModel_.QuoteList_;
            ViewModel_.data_refresh(true);
        }
    }
}
