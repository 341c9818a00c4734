using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public partial class TradeVolumnView : UserControl, ISetViewModel<TradeVolumnViewModel>
    {
        public TradeVolumnViewModel ViewModel_ { get; set; }

        public TradeVolumnView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call before the control loads, since UserControl_Loaded uses ViewModel_.
        /// </summary>
        public void setViewModel(TradeVolumnViewModel vm)
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_;
            dataGrid_.ItemsSource = ViewModel_.DataList_;
        }

        /// <summary>
        /// Starts the exchange feeds the volumes come from, as the spread view does.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel_.regist_feeding();
        }
    }
}
