using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public partial class NewCryptoWalletView : UserControl, ISetViewModel<NewCryptoWalletViewModel>
    {
        public NewCryptoWalletViewModel ViewModel_ { get; set; }

        public NewCryptoWalletView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text boxes edit the new row itself.
        /// </summary>
        public void setViewModel(NewCryptoWalletViewModel vm)
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_.NewItem_;
        }

        /// <summary>
        /// The command reads DialogResult and adds the row only when it is true.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            ((RadWindow)this.Parent).DialogResult = true;
            ((RadWindow)this.Parent).Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            ((RadWindow)this.Parent).DialogResult = false;
            ((RadWindow)this.Parent).Close();
        }
    }
}
