// Plain stand-in for Telerik UI for WPF (no registry serves it), holding only what BrareFen uses:
// the ribbon that MainView.xaml fills with its own tabs.
using System.Windows.Controls;

namespace Telerik.Windows.Controls.RichTextBoxUI
{
    public class RadRichTextBoxRibbonUI : ItemsControl
    {
    }
}
