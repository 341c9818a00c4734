// Plain stand-in for Telerik UI for WPF (no registry serves it), holding only what BrareFen uses:
// a dialog whose content is shown in a WPF Window, and an alert shown as a message box.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadWindow : HeaderedContentControl
    {
        Window host_;

        public Window Owner { get; set; }
        public WindowStartupLocation WindowStartupLocation { get; set; }
        public bool? DialogResult { get; set; }

        /// <summary>
        /// Shows this window's content in a modal WPF Window titled with the header, and returns
        /// when Close is called or the user closes it.
        /// </summary>
        public void ShowDialog()
        {
            host_ = new Window
            {
                Title = Convert.ToString(Header),
                Content = this,
                Owner = Owner,
                WindowStartupLocation = WindowStartupLocation,
                SizeToContent = SizeToContent.WidthAndHeight
            };
            host_.ShowDialog();
            host_.Content = null;
            host_ = null;
        }

        public void Close()
        {
            host_?.Close();
        }

        public static void Alert(DialogParameters dialogParameters)
        {
            MessageBox.Show(Convert.ToString(dialogParameters.Content), Convert.ToString(dialogParameters.Header));
        }
    }

    public class DialogParameters
    {
        public object Content { get; set; }
        public object Header { get; set; }
    }
}
