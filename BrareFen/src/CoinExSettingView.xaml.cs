/*
 * A settings panel hosted in a Telerik RadWindow dialog. Call setViewModel first to bind the view
 * model; OK then saves its settings and closes with a true DialogResult, and Cancel closes with
 * false without saving.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// CoinExSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class CoinExSettingView : UserControl , ISetViewModel<CoinExSettingViewModel>
    {
        public CoinExSettingViewModel ViewModel_ { get ; set ; }

        public CoinExSettingView()
        {
            InitializeComponent();
        }

        public void setViewModel(CoinExSettingViewModel vm)
        {
            ViewModel_ = vm;
            // Only mainGrid_ gets the view model as its DataContext, so bindings inside that grid
            // resolve against it.
            mainGrid_.DataContext = ViewModel_;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Saving runs before the dialog closes, so a true result means the save has already
            // run.
            ViewModel_.Setting_.save();

            // ダイアログを閉じる
            ((Telerik.Windows.Controls.RadWindow)this.Parent).DialogResult = true;
            ((Telerik.Windows.Controls.RadWindow)this.Parent).Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // ダイアログを閉じる
            ((Telerik.Windows.Controls.RadWindow)this.Parent).DialogResult = false;
            ((Telerik.Windows.Controls.RadWindow)this.Parent).Close();
        }
    }
}
