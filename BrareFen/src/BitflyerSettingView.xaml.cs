/*
 * A settings dialog body, hosted in a Telerik RadWindow, that binds a supplied view model to its
 * grid; OK saves the setting and closes with a true result, while Cancel closes with false without
 * saving.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// BitflyerSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class BitflyerSettingView : UserControl, ISetViewModel<BitflyerSettingViewModel>
    {
        public BitflyerSettingViewModel ViewModel_ { get; set; }
        public BitflyerSettingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before OK is clicked, since the OK handler reads ViewModel_.
        /// </summary>
        public void setViewModel( BitflyerSettingViewModel vm )
        {
            ViewModel_ = vm;
            mainGrid_.DataContext = ViewModel_;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Saving runs before closing, so if save throws, the window stays open; the casts
            // below need the control's direct parent to be a RadWindow.
            ViewModel_.Setting_.save();
            ((Telerik.Windows.Controls.RadWindow)Parent).DialogResult = true;
            ((Telerik.Windows.Controls.RadWindow)Parent).Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            ((Telerik.Windows.Controls.RadWindow)Parent).DialogResult = false;
            ((Telerik.Windows.Controls.RadWindow)Parent).Close();
        }

    }
}
