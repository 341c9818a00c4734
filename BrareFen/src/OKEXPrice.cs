/*
 * Fetches spot tickers, futures contract tickers and index values from an exchange's public web
 * API, and exposes each entry through the shared CryptoPrice and CommonCoin_Json accessors.
 * data_refresh downloads the three feeds one after another with one shared HttpClient. It turns
 * each feed into its nested response class, stores it in one of the three data properties, and
 * then raises the refreshed event. The nested coin classes turn the raw fields into doubles: spot
 * and index values arrive as strings, futures values as numbers, and percentages become fractions.
 * exportdata_json and importdata_json round-trip the three stored responses under the keys spot,
 * futures and index.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.IO;


namespace BrareFen
{
	public class OKEXPrice : CryptoPrice
	{
		// Get Public Data
		public string api_url_spot = "https://www.okex.com/v2/spot/markets/tickers";
		public string api_url_futures = "https://www.okex.com/v2/futures/pc/market/marketOverview.do?symbol=f_usd_all";
		public string api_url_index = "https://www.okex.com/v2/market/OK/index/getAllIndex";

		// Response Structure
		#region Public_Structure
		public class PriceDataSpot_Json
		{
			public class Name
			{

			}

			public class Coin_Json : CommonCoin_Json
			{
				public string buy { get; set; }
				public string change { get; set; }
				public string changePercentage { get; set; }
				//The ticker of Market close (UTC+8)
				public string close { get; set; }
				//Market creation date 
				public object createdDate { get; set; }
				//Currency ID
				public int currencyId { get; set; }
				//24H high 
				public string dayHigh { get; set; }
				//24H low
				public string dayLow { get; set; }
				//highest price
				public string high { get; set; }
				//Inflows
				public string inflows { get; set; }
				public string last { get; set; }
				//lowest price
				public string low { get; set; }
				//Market type:OKEX
				public int marketFrom { get; set; }
				public Name name { get; set; }
				//The ticker of Market open (UTC+8)
				public string open { get; set; }
				//Outflows
				public string outflows { get; set; }
				//Product ID
				public int productId { get; set; }
				//Selling price
				public string sell { get; set; }
				//Instrument ID
				public string symbol { get; set; }
				//Quantity(Cast amount)
				public string volume { get; set; }
				public override double Last()
				{
					return Convert.ToDouble(last);
				}
				public override double Change()
				{
					// The feed gives a percent string, so the sign is stripped and the number
					// scaled to a fraction: "2.5%" becomes 2.5 / 100 = 0.025. A null
					// changePercentage throws here.
					return Convert.ToDouble(changePercentage.Replace("%", "")) / 100;
				}
				public override double ChangePrice()
				{
					return Convert.ToDouble(change);
				}
				public override double TradeAmount()
				{
					return Convert.ToDouble(volume);
				}
				public override double TradeAmountPrice()
				{
					// The traded value is volume times last price, e.g. volume "2" and last "100"
					// give 200.
					return Convert.ToDouble(volume) * Convert.ToDouble(last);
				}
			}

			public int code { get; set; }
			//Instrument specific data
			public List<Coin_Json> data { get; set; }
			public string detailMsg { get; set; }
			public string msg { get; set; }
		}

		public class PriceDataFutures_Json
		{
			public class Type
			{

			}

			public class Ticker : CommonCoin_Json
			{
				//Buy1 price
				public double buy { get; set; }
				//Recent transaction change
				public double changePercent { get; set; }
				//Amount(USD)
				public int coinVolume { get; set; }
				//Contract ID
				public long contractId { get; set; }
				//Contract type
				public int contractType { get; set; }
				//24H high
				public double high { get; set; }
				//Amount
				public double holdAmount { get; set; }
				//Recent transaction price
				public double last { get; set; }
				//24H low
				public double low { get; set; }
				//Sell1 price
				public double sell { get; set; }
				//Contract status（0 = inactive，1 = active，2 = settled）
				public int status { get; set; }
				public int symbol { get; set; }
				public string symbolName { get; set; }
				public Type type { get; set; }
				//Amount of one Preferential deal
				public int unitAmount { get; set; }
				//The dollar ratio
				public double usdCnyRate { get; set; }
				//Quantity(Amount of coin)
				public double volume { get; set; }
				public override string Maturity()
				{
					// Reads the first eight digits of the contract ID as a yyyyMMdd date. An ID
					// shorter than eight digits makes Substring throw, and digits that are not a
					// valid date make ParseExact throw.
					string dd = contractId.ToString().Substring(0, 8);
					DateTime date = DateTime.ParseExact(dd, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
					return date.ToString("yyyy-MM-dd");
				}
				public override double Last()
				{
					return last;
				}
				public override double Change()
				{
					return changePercent / 100;
				}
				public override double ChangePrice()
				{
					// Works back to the absolute change from the current price and the percent
					// change. With last 110 and changePercent 10, the previous price is 110 / 1.1
					// = 100, so the result is 10.
					return last - last / (1.0 + changePercent / 100);
				}
				public override double TradeAmount()
				{
					return volume;
				}
				public override double TradeAmountPrice()
				{
					return volume * last;
				}
			}

			public List<Ticker> ticker { get; set; }
		}

		public class PriceDataIndex_Json
		{
			public class Coin_Json : CommonCoin_Json
			{
				//Maximum
				public double high { get; set; }
				//The dollar ratio
				public double usdCnyRate { get; set; }
				//0-future index,1- Spot index
				public int indexType { get; set; }
				//Last transaction price
				public string last { get; set; }
				//Minimum 
				public double low { get; set; }
				//Index English name
				public string indexName { get; set; }
				//Recent transaction change
				public double changePercent { get; set; }
				//Index code	
				public string indexCode { get; set; }
				//Opening price
				public double open { get; set; }
				public override double Last()
				{
					return Convert.ToDouble(last);
				}
				public override double Change()
				{
					return changePercent / 100;
				}
				public override double ChangePrice()
				{
					// The local last holds the parsed double and shadows the string property. This
					// lets the same formula as the futures ticker be used.
					double last = Last();
					return last - last / (1.0 + changePercent / 100);
				}
				public override double TradeAmount()
				{
					// The index feed has no volume fields, so both trade amounts are reported as
					// zero.
					return 0;
				}
				public override double TradeAmountPrice()
				{
					return 0;
				}
			}
			public int code { get; set; }
			public List<Coin_Json> data { get; set; }
			public string detailMsg { get; set; }
			public string msg { get; set; }
		}
		#endregion


		public OKEXPrice()
		{

		}

		/// <summary>
		/// Static, so every OKEXPrice instance shares one client for all three requests.
		/// </summary>
		protected static readonly HttpClient client = new HttpClient();


		public PriceDataSpot_Json PriceSpotData_ { get; set; }
		public PriceDataFutures_Json PriceFuturesData_ { get; set; }
		public PriceDataIndex_Json PriceIndexData_ { get; set; }


		/// <summary>
		/// Marks a deserialization error as handled only when it occurs on a member named "date".
		/// Any other error propagates and ends the refresh in the catch block below.
		/// </summary>
		public void parsing_error(Object currentObject, Newtonsoft.Json.Serialization.ErrorEventArgs arg)
		{
			if ((string)arg.ErrorContext.Member == "date")
				arg.ErrorContext.Handled = true;
		}

		public async override void data_refresh(bool force = false)
		{
			// Refreshes only while the price source is marked as being consumed, unless the caller
			// forces it.
			if (isNowConsuming_ == true || force == true)
			{
				try
				{
					JsonSerializerSettings settings = new JsonSerializerSettings();
					settings.Error += parsing_error;

					// The requests run in sequence, so a failure in a later feed leaves the
					// earlier feeds already replaced. In that case the refreshed event is not
					// raised.
					HttpResponseMessage responseSpot = await client.GetAsync(api_url_spot);
					var streamSpot = await responseSpot.Content.ReadAsStreamAsync();
					if (streamSpot != null)
					{
						StreamReader readerSpot = new StreamReader(streamSpot);
						// Each successful parse replaces the whole stored response object rather
						// than merging into it.
						PriceSpotData_ = JsonConvert.DeserializeObject<PriceDataSpot_Json>(readerSpot.ReadToEnd(), settings);
					}

					HttpResponseMessage responseFutures = await client.GetAsync(api_url_futures);
					var streamFutures = await responseFutures.Content.ReadAsStreamAsync();
					if (streamFutures != null)
					{
						StreamReader readerFutures = new StreamReader(streamFutures);
						PriceFuturesData_ = JsonConvert.DeserializeObject<PriceDataFutures_Json>(readerFutures.ReadToEnd(), settings);
					}

					HttpResponseMessage responseIndex = await client.GetAsync(api_url_index);
					var streamIndex = await responseIndex.Content.ReadAsStreamAsync();
					if (streamIndex != null)
					{
						StreamReader readerIndex = new StreamReader(streamIndex);
						PriceIndexData_ = JsonConvert.DeserializeObject<PriceDataIndex_Json>(readerIndex.ReadToEnd(), settings);
					}
					
					// Raised only after all three feeds have been read, so listeners see a
					// complete set.
					RaiseDataRefreshed();
				}
				catch (Exception e)
				{
					// Async void cannot pass exceptions to the caller, so failures from the
					// network or JSON are only logged here.
					MainViewModel.LogViewModel_.addOutput("OKEXprice : " + e.Message);
				}
			}
		}



		public string data_dump()
		{
			StringBuilder sb = new StringBuilder();

			return sb.ToString();
		}





		public override JObject exportdata_json()
		{
			try
			{
				JObject jobj = new JObject();
				// A dataset that is still null, e.g. before the first refresh, makes the
				// conversion throw. The method then returns an object holding only an error
				// message instead of partial data.
				jobj["spot"] = JObject.FromObject(PriceSpotData_);
				jobj["futures"] = JObject.FromObject(PriceFuturesData_);
				jobj["index"] = JObject.FromObject(PriceIndexData_);
				return jobj;
			}
			catch (Exception e)
			{
				JObject jerr = new JObject();
				jerr["error"] = e.Message;
				return jerr;
			}
		}


		public override void importdata_json(JObject jobj)
		{
			// To obejct
			PriceSpotData_ = jobj["spot"]?.ToObject<PriceDataSpot_Json>();
			PriceFuturesData_ = jobj["futures"]?.ToObject<PriceDataFutures_Json>();
			PriceIndexData_ = jobj["index"]?.ToObject<PriceDataIndex_Json>();
		}
	}
}
