using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public partial class DonationView : UserControl
    {
        public DonationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The popup command shows this control directly inside a RadWindow.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            ((RadWindow)this.Parent).Close();
        }
    }
}
