/*
 * Code-behind for the Binance key settings dialog: setViewModel binds the grid to the view model.
 * OK saves the setting and closes the hosting RadWindow with a true result, and Cancel closes it
 * with false and saves nothing.
 */
using System.Windows;
using Telerik.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// BinanceSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class BinanceSettingView : System.Windows.Controls.UserControl, ISetViewModel<BinanceSettingViewModel>
    {
        public BinanceSettingViewModel ViewModel_ { get; set; }
        public BinanceSettingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the dialog is shown, since mainGrid_ gets its DataContext only here.
        /// </summary>
        public void setViewModel(BinanceSettingViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;

        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Saving comes before closing so the keys are stored before the caller sees
            // DialogResult true; both handlers expect the direct parent to be a RadWindow.
            ViewModel_.Setting_.save();
            // Hide the OKCancelWindow by setting its DialogResult property
            (this.Parent as RadWindow).DialogResult = true;
            (this.Parent as RadWindow).Close();
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Hide the OKCancelWindow by setting its DialogResult property
            (this.Parent as RadWindow).DialogResult = false;
            (this.Parent as RadWindow).Close();
        }
    }
}
