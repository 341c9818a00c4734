// Plain stand-in for Telerik UI for WPF (no registry serves it), holding only what BrareFen uses:
// the ribbon that MainView.xaml fills with its own tabs, shown one at a time with their headers
// on top.
using System.Windows.Controls;

namespace Telerik.Windows.Controls.RichTextBoxUI
{
    public class RadRichTextBoxRibbonUI : TabControl
    {
    }
}
