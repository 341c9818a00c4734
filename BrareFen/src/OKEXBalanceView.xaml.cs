/*
 * Builds a user control from its XAML layout only; the code adds no behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen {
    /// <summary>
    /// OKEXBalanceView.xaml の相互作用ロジック
    /// </summary>
    public partial class OKEXBalanceView : UserControl {
        public OKEXBalanceView () {
            InitializeComponent();
        }
    }
}
