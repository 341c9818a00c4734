/*
 * Code-behind for the log view; setViewModel makes the model the main grid's DataContext, and
 * until then the grid's bindings have no source.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Interaction logic for LogView.xaml
    /// </summary>
    public partial class LogView : UserControl, ISetViewModel<LogViewModel>
    {
        public LogViewModel ViewModel_ { get; set; }

        public LogView()
        {
            InitializeComponent();
        }

        public void setViewModel(LogViewModel vm)
        {
            this.ViewModel_ = vm;
            mainGrid_.DataContext = this.ViewModel_;
        }
    }
}
