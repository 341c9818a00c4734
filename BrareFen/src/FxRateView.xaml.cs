using System.Windows.Controls;

namespace BrareFen
{
    public partial class FxRateView : UserControl, ISetViewModel<FxRateViewModel>
    {
        public FxRateViewModel ViewModel_ { get; set; }

        public FxRateView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The providers poll without a consumer gate, so the rows only need filling once here;
        /// later refreshes reach the view model through its own subscription.
        /// </summary>
        public void setViewModel(FxRateViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
            dataGrid_.ItemsSource = ViewModel_.ThisDataList_;
            ViewModel_.data_refresh();
        }
    }
}
