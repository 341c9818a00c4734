/*
 * Code-behind for a grid view. setViewModel stores the view model, binds mainGrid_ to it and fills
 * dataGrid_ from DataList_. The Loaded handler then starts feeding, so setViewModel has to run
 * before the control loads.
 */
#region

#region

using Telerik.Windows.Controls;

#endregion

#endregion

namespace BrareFen
{
    public partial class ExchangeSpreadView : ISetViewModel<ExchangeSpreadViewModel>
    {
        #region setViewModel

        public void setViewModel(ExchangeSpreadViewModel vm)
        {
            ViewModel_ = vm;
            this.mainGrid_.DataContext = ViewModel_;
            this.dataGrid_.ItemsSource = ViewModel_.DataList_;
        }
        #endregion

        #region interaction
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // ViewModel_ is only set in setViewModel, so this throws if the control loads before a
            // view model has been attached.
            ViewModel_.regist_feeding();
        }
        #endregion

        public ExchangeSpreadViewModel ViewModel_ { get; set; }
        
        public ExchangeSpreadView()
        {
            InitializeComponent();
        }
    }
}
