/*
 * Shows exchange balances by making its view model the data context of the main grid, so the
 * grid's bindings resolve only after setViewModel runs.
 */
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace BrareFen
{
    public partial class ExchangeBalanceCommonView : System.Windows.Controls.UserControl, ISetViewModel<ExchangeBalanceCommonViewModel>
    {
        public ExchangeBalanceCommonViewModel ViewModel_ { get; set; }

        public ExchangeBalanceCommonView()
        {
            this.InitializeComponent();
        }

        public void setViewModel(ExchangeBalanceCommonViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
        }
    }
}
