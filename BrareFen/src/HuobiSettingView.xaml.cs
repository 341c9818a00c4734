/*
 * Settings dialog content hosted in a RadWindow: setViewModel makes the view model the data
 * context, OK saves the settings and closes with a true result, and Cancel closes with a false
 * result without saving.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

// データ取得
using DataFeeder;

namespace BrareFen
{
    public partial class HuobiSettingView : UserControl, ISetViewModel<HuobiSettingViewModel>
    {

        #region public

        public HuobiSettingView()
        {

            InitializeComponent();
        }
        public HuobiSettingViewModel ViewModel_ { get; set; }

        public void setViewModel(HuobiSettingViewModel vm)
        {

            this.ViewModel_ = vm;
            this.mainGrid_.DataContext = ViewModel_;
        }
        #endregion

        #region イベント
        /// <summary>
        /// Saves before closing, so the caller gets a true DialogResult only after save() returns;
        /// Parent must be a RadWindow or the cast throws.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel_.Setting_.save();
            // ダイアログへコールバック
            ((RadWindow)this.Parent).DialogResult = true;
            ((RadWindow)this.Parent).Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // ダイアログへコールバック
            ((RadWindow)this.Parent).DialogResult = false;
            ((RadWindow)this.Parent).Close();
        }
        #endregion

    }
}
