/*
 * Exchange entry that lists three coins and owns one HitBTCPrice feed; it forwards every refresh
 * to that feed, both on demand and on each timer tick. Its default last-price quotes are put
 * together from feed-manager quotes filed under the "HitBTCprice" source. BTC is priced in USD and
 * combined with the USD/KRW rate, while other coins are priced in BTC and also pass through the
 * BTC/USD quote. Export wraps the feed's data under a "price" member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Http;
using System.Windows.Controls;

namespace BrareFen
{
	public class HitBTC : CryptoExchange
	{
		public static readonly string Name = "HitBTC";

		public HitBTC() : base()
		{
			DefinedCoinCodes_.Add("BTC");
			DefinedCoinCodes_.Add("ETH");
			DefinedCoinCodes_.Add("LTC");

			this.HitBTCPrice_ = new HitBTCPrice();
		}

		public HitBTCPrice HitBTCPrice_ { get; set; }
		public override void data_refresh(bool force = false)
		{
			this.HitBTCPrice_.data_refresh(force);
		}

		public override void timer_tick(object sender, EventArgs e)
		{
			this.data_refresh(false);
		}

		/// <summary>
		/// The baseCurrency argument is not used, because the quote currencies are fixed as USD and
		/// BTC. If either code is missing from CurrencyDic_, the lookup throws.
		/// </summary>
		public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
		{
			var coinBase = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
			var coinCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

			var BTCquote = MainViewModel.DataFeedingManager_.GetSimpleQuote(
			QuoteKey.Price.GetKey("HitBTCprice", "BTC", QuoteKey.Price.Field.Last, coinBase.Type_), coinBase);

			var fxquote = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");
			// BTC needs only two parts. Any other coin gets the extra BTC/USD part because its own
			// quote is kept in BTC.
			if(coin == "BTC")
			{
				return new CompositeQuote(BTCquote, fxquote);
			}

			var coinPrice = MainViewModel.DataFeedingManager_.GetSimpleQuote(
			QuoteKey.Price.HitBTCPrice.GetKey(coin, QuoteKey.Price.Field.Last, coinCurrency.Type_), coinCurrency);

			var quote = new CompositeQuote(coinPrice, fxquote, BTCquote);

			return quote;
		}

		/// <summary>
		/// Trade amount is read straight from the feed with no KRW conversion: in USD for BTC and
		/// in BTC for other coins.
		/// </summary>
		public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
		{
			var coinBase = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
			var coinCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
			if (coin == "BTC")
			{

				return MainViewModel.DataFeedingManager_.GetSimpleQuote(
			QuoteKey.Price.HitBTCPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, coinBase.Type_), coinBase);
			}
			var volumeprice = MainViewModel.DataFeedingManager_.GetSimpleQuote(
			QuoteKey.Price.HitBTCPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, coinCurrency.Type_), coinCurrency);
			return volumeprice;
		}


		public override JObject exportdata_json()
		{
			var allInOne_jobj = new JObject();
			allInOne_jobj["price"] = this.HitBTCPrice_.exportdata_json();

			return allInOne_jobj;
		}

		public override void importdata_json(JObject jobj)
		{
			throw new System.NotImplementedException();
		}
	}
}
