/*
 * Code-behind for a settings dialog hosted in a RadWindow. setViewModel binds the grid to the view
 * model, OK saves the settings and closes with a true result, and Cancel closes with false without
 * saving.
 */
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// BithumbSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class BithumbSettingView : UserControl, ISetViewModel<BithumbSettingViewModel>
    {
        public BithumbSettingViewModel ViewModel_ { get; set; }

        public BithumbSettingView()
        {
            InitializeComponent();
        }

        public void setViewModel(BithumbSettingViewModel vm)
        {
            ViewModel_ = vm;
            // Bindings inside mainGrid_ resolve against this view model, and the OK handler reads
            // ViewModel_, so setViewModel must run before the buttons are used.
            mainGrid_.DataContext = ViewModel_;
        }

        // OKを選択する
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Saving comes before setting DialogResult, so the caller sees true only after save()
            // has returned.
            ViewModel_.Setting_.save();

            (Parent as RadWindow).DialogResult = true;
            (Parent as RadWindow).Close();
        }


        // キャンセルを選択する
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            (Parent as RadWindow).DialogResult = false;
            (Parent as RadWindow).Close();
        }
    }
}
