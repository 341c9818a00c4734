/*
 * Body of a settings dialog hosted in a RadWindow. setViewModel makes the view model the grid's
 * data context. OK saves the settings and closes the window with a true result, and Cancel closes
 * it with false without saving.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Newtonsoft.Json; // JsonProperty

namespace BrareFen
{
    /// <summary>
    /// KobitSettingView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class KobitSettingView : UserControl, ISetViewModel<KobitSettingViewModel>
    {
        public KobitSettingViewModel ViewModel_ { get; set; }

        public KobitSettingView()
        {
            InitializeComponent();            
        }  
        
        public void setViewModel(KobitSettingViewModel vm)
        {            
            this.ViewModel_ = vm;                   
            mainGrid_.DataContext = ViewModel_;            
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Saving comes first, so if save throws, the dialog result is never set and the window
            // stays open.
            ViewModel_.Setting_.save();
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
