/*
 * A WPF user control that shows Upbit prices in four Telerik grids for KRW, BTC, ETH and USDT.
 * setViewModel binds the grids and refreshes the price source. The Loaded handler and each timer
 * tick use ViewModel_, so setViewModel must run before them. Dragging a pressed text cell starts a
 * drag that carries a Quote.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace BrareFen
{
	/// <summary>
	/// UpbitPriceView
	/// </summary>
	public partial class UpbitPriceView : UserControl, ISetViewModel<UpbitPriceViewModel>
	{
		#region Properties
		public UpbitPriceViewModel ViewModel_ { get; set; }

		#endregion Properties

		public UpbitPriceView()
		{
			this.InitializeComponent();
		}

		public void setViewModel(UpbitPriceViewModel vm)
		{
			ViewModel_ = vm;
			// The KRW grid gets the whole dictionary, so its rows are KeyValuePair items, while
			// the other grids get only the values; the mouse handler checks for both forms.
			krwDataGrid_.ItemsSource = vm.KRW_ThisDataDic_;
			btcDataGrid_.ItemsSource = vm.BTC_ThisDataDic_.Values;
			ethDataGrid_.ItemsSource = vm.ETH_ThisDataDic_.Values;
			usdtDataGrid_.ItemsSource = vm.USDT_ThisDataDic_.Values;

			ViewModel_.UpbitPrice_.data_refresh(true);
			ViewModel_.UpbitPrice_.data_refresh(true);
		}

		#region Mouse Event

		private void dataGrid__MouseMove(object sender, MouseEventArgs e)
		{
			if( e.LeftButton == MouseButtonState.Pressed )
			{
				if( e.OriginalSource is System.Windows.Controls.TextBlock )
				{
					try
					{
						RadGridView dataGrid = sender as RadGridView;
						if (dataGrid != null)
						{
							// If no cell is selected, data[0] throws and the empty catch ends the
							// drag attempt.
							IList<GridViewCellInfo> data = dataGrid.SelectedCells;
							Quote quote = null;
							if (data[0].Item is UpbitPriceViewModel.ThisData)
							{
								var thisPair = (UpbitPriceViewModel.ThisData)data[0].Item;
								// The column Tag holds the property name that picks the Quote.
								quote = thisPair.GetQuoteUsingPropertyName((string)data[0].Column.Tag);
							}
							else if (data[0].Item is KeyValuePair<string, UpbitPriceViewModel.ThisData>)
							{
								quote = ((KeyValuePair<string, UpbitPriceViewModel.ThisData>)data[0].Item).Value.GetQuoteUsingPropertyName((string)data[0].Column.Tag);
							}

							if (quote != null)
							{
								DataObject dragData = new DataObject(typeof(Quote), quote);

								DragDrop.DoDragDrop(data[0].Column, dragData, DragDropEffects.Move);
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
		}
		#endregion

		private void MainDispatcherTimer__Tick(object sender, EventArgs e)
		{
			ViewModel_.data_refresh(false);
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			ViewModel_.regist_feeding(ViewModel_.UpbitPrice_);
		}
	}
}
