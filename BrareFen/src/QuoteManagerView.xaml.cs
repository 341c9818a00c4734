/*
 * Shows all quotes by binding dataGrid_ directly to MainViewModel.DataFeedingManager_.QuoteDic_
 * during construction, with no view model of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Interaction logic for QuoteManagerView.xaml
    /// </summary>
    public partial class QuoteManagerView : UserControl
    {
        public QuoteManagerView()
        {
            InitializeComponent();
            initialize();
        }

        private void initialize()
        {
            dataGrid_.ItemsSource = MainViewModel.DataFeedingManager_.QuoteDic_;
        }
    }
}
