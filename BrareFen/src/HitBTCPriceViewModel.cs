/*
 * Turns the feed's flat pair dictionary into four observable tables, one per quote currency, for
 * the price view. On each refresh it splits every pair symbol into a coin code and a market. It
 * then picks a KRW conversion rate for that market from the BTC/USD, EUR/USD, GBP/USD and USD/KRW
 * quotes obtained once in the constructor, and updates or creates that coin's row. Rows stay
 * between refreshes and only their values are overwritten, so bound views see changes on existing
 * entries.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json.Converters;
using System.Windows.Controls;

namespace BrareFen
{
	public class HitBTCPriceViewModel : CryptoPriceViewModel
	{
		public HitBTCPrice HitBTCPrice_
		{ get; set; }
		public HitBTCPriceViewModel(HitBTCPrice bithumbprice)
		{
			this.HitBTCPrice_ = bithumbprice;
			this.BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
			this.USD_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
			this.EUR_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
			this.GBP_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

			// Construction throws if any of these four codes is missing from CurrencyDic_.
			BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
			EURBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["EUR"];
			GBPBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["GBP"];
			USDBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];

			// These quote objects are fetched once here, and their current Value_ is read on every
			// refresh.
			ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");
			ThisBTCUSD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
			QuoteKey.Price.GetKey("HitBTCprice", "BTC", QuoteKey.Price.Field.Last, USDBaseCurrency_.Type_), USDBaseCurrency_);
			ThisEURUSD_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("EUR", "USD");
			ThisGBPUSD_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("GBP", "USD");
		}
		public ObservableDictionary<string, ThisData> BTC_ThisDataDic_
		{ get; set; }
		public Currency BTCBaseCurrency_
		{ get; set; }

		public Quote ThisBTCUSD_
		{ get; set; }

		public ObservableDictionary<string, ThisData> EUR_ThisDataDic_
		{ get; set; }
		public Currency EURBaseCurrency_
		{ get; set; }

		public Quote ThisEURUSD_
		{ get; set; }

		public ObservableDictionary<string, ThisData> GBP_ThisDataDic_
		{ get; set; }
		public Currency GBPBaseCurrency_
		{ get; set; }

		public Quote ThisGBPUSD_
		{ get; set; }

		public ObservableDictionary<string, ThisData> USD_ThisDataDic_
		{ get; set; }
		public Currency USDBaseCurrency_
		{ get; set; }

		public Quote ConversionFxRateQuote_
		{ get; set; }

		public override void data_refresh(bool force = false)
		{
			try
			{
				var btcCount = 0;
				var eurCount = 0;
				var usdCount = 0;
				var gbpCount = 0;
				var conversionRate = 1.0;
				foreach (var item in HitBTCPrice_.PriceDataDic_)
				{
					// Each key is taken to end in a three-letter market, so "ETHBTC" gives coin
					// "ETH" and market "BTC". A key shorter than three characters makes Substring
					// throw; the catch logs it and the rest of that refresh is skipped.
					int strlen = item.Key.Length;
					var symbol = item.Key.Substring(strlen - 3, 3);
					var coinCode = item.Key.Substring(0, strlen - 3);
					if (symbol == "BTC")
					{
						// Example: a BTC/USD of 10,000 and a USD/KRW of 1,100 give 11,000,000 KRW
						// per BTC, so a coin at 0.05 BTC converts to 550,000.
						conversionRate = this.ThisBTCUSD_.Value_ * ConversionFxRateQuote_.Value_;
						this.data_refresh_each(BTC_ThisDataDic_, item.Value, coinCode, BTCBaseCurrency_, conversionRate, ref btcCount);
					}

					else if (symbol == "EUR")
					{
						conversionRate = this.ThisEURUSD_.Value_ * ConversionFxRateQuote_.Value_;
						this.data_refresh_each(EUR_ThisDataDic_, item.Value, coinCode, EURBaseCurrency_, conversionRate, ref eurCount);
					}

					else if (symbol == "USD")
					{
						// USD pairs need only the USD/KRW rate.
						conversionRate = this.ConversionFxRateQuote_.Value_;
						this.data_refresh_each(USD_ThisDataDic_, item.Value, coinCode, USDBaseCurrency_, conversionRate, ref usdCount);
					}

					else if (symbol == "GBP")
					{
						conversionRate = this.ThisGBPUSD_.Value_ * ConversionFxRateQuote_.Value_;
						this.data_refresh_each(GBP_ThisDataDic_, item.Value, coinCode, GBPBaseCurrency_, conversionRate, ref gbpCount);
					}

					else
					{
						// Any market other than the four named ones has no table or rate here and
						// is not shown.
						continue;
					}
				}
			}
			catch (Exception ex)
			{
				MainViewModel.LogViewModel_.addOutput("HitBTCPriceView :l " + ex.Message);
			}
		}

		/// <summary>
		/// Rows are keyed by the coin code passed in as symbol, not by the full pair. A row is
		/// created the first time a coin is seen, then its last price, KRW price, volume and volume
		/// value are overwritten.
		/// </summary>
		void data_refresh_each(ObservableDictionary<string, HitBTCPriceViewModel.ThisData> data, HitBTCPrice.PriceData_Json.Coin_Json item, string symbol, Currency base_currency, double conversion_rate, ref int i)
		{
			if (data.ContainsKey(symbol) == false)
			{
				data[symbol] = new HitBTCPriceViewModel.ThisData(symbol, base_currency);
			}
			var thisData = data[symbol];

			thisData.Last_.Value_ = Convert.ToDouble(item.last);
			thisData.Conversion_.Value_ = Convert.ToDouble(thisData.Last_.Value_) * conversion_rate;
			thisData.TradeAmount_.Value_ = Convert.ToDouble(item.volume);
			// Example: a volume of 2 at a converted price of 550,000 gives 1,100,000.
			thisData.TradeAmountPrice_.Value_ = thisData.TradeAmount_.Value_ * thisData.Conversion_.Value_;
			// Counts the rows touched for this market through the caller's counter.
			i = i + 1;
		}
		public override Control view()
		{
			var view = new HitBTCPriceView();
			view.setViewModel(this);
			return view;
		}

		public class ThisData : CryptoExchangePriceData
		{
			/// <summary>
			/// Registers each row under the "HitBTCprice" source with its coin and base currency.
			/// </summary>
			public ThisData(string coinName, Currency base_currency) : base("HitBTCprice", coinName, base_currency)
			{
			}

			/// <summary>
			/// Builds the page address from the coin name and the base currency's symbol.
			/// </summary>
			public override string homepageLink()
			{
				return @"https://cex.io/" + CoinName_ + "-" + BaseCurrency_.Symbol_;
			}
		}
	}
}
