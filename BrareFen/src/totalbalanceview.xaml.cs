/*
 * A WPF user control that keeps the view model passed to setViewModel; the constructor only loads
 * the XAML layout.
 */
namespace BrareFen
{
	/// <summary>
	/// TotalBalanceView
	/// </summary>
	public partial class TotalBalanceView : System.Windows.Controls.UserControl, ISetViewModel<TotalBalanceViewModel>
	{
		#region Properties
		public TotalBalanceViewModel ViewModel_ { get; set; }

		#endregion Properties

		public TotalBalanceView()
		{
			this.InitializeComponent();
		}

		public void setViewModel(TotalBalanceViewModel vm)
		{
			ViewModel_ = vm;
		}
	}
}
