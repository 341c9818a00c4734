using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Shown for a pane header that no view model answers to.
    /// </summary>
    public partial class ErrorView : UserControl
    {
        public ErrorView()
        {
            InitializeComponent();
        }
    }
}
