/*
 * Hosts a chart whose data lives in a CustomGraphViewModel; setViewModel must run first because
 * every handler goes through ViewModel_. Loading starts the model's sampling timer, unloading
 * stops it, and dropping a Quote on the grid adds a series.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Interaction logic for CustomGraphView.xaml
    /// </summary>
    public partial class CustomGraphView : UserControl, ISetViewModel<CustomGraphViewModel>
    {
        public CustomGraphViewModel ViewModel_ { get; set; }

        /// <summary>
        /// Stays false while the timer runs for the current load; Unloaded sets it back so the next
        /// Loaded starts the timer again.
        /// </summary>
        bool firstLoad_ = true;

        public CustomGraphView()
        {
            InitializeComponent();
        }

        public void setViewModel(CustomGraphViewModel vm)
        {
            this.ViewModel_ = vm;
            mainGrid_.DataContext = this.ViewModel_;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.Timer_.Stop();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;
                ViewModel_.Timer_.Start();
            }
        }

        private void mainGrid__PreviewDrop(object sender, DragEventArgs e)
        {
            // A drag that carries no Quote yields null here and is ignored.
            Quote quote = e.Data.GetData(typeof(Quote)) as Quote;

            if (quote == null)
                return;

            ViewModel_.add_quote(quote);
        }
    }
}
