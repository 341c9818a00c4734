using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Interaction logic for CustumQuoteView.xaml
    /// </summary>
    public partial class CustumQuoteView : UserControl
    {
        /// <summary>
        /// The view is an empty grid and takes no view model.
        /// </summary>
        public CustumQuoteView()
        {
            InitializeComponent();
        }
    }
}
