/*
 * Fetches the public ticker over HTTP and keeps the parsed result as a dictionary from pair symbol
 * to Coin_Json. Each refresh replaces the whole dictionary and then raises the refreshed event.
 * Export and import turn that dictionary into and out of a JObject. Consumers such as the price
 * view model read PriceDataDic_ after a refresh.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace BrareFen
{
	public class HitBTCPrice : CryptoPrice
	{
		public string api_url = @"http://api.hitbtc.com/api/1/public/ticker";
		/// <summary>
		/// A single static client is shared by every instance, so repeated refreshes reuse it
		/// instead of creating a new one each time.
		/// </summary>
		protected static readonly HttpClient client = new HttpClient();
		public HitBTCPrice() : base()
		{
			DefinedCoinCodes_.Add("BTC");
			DefinedCoinCodes_.Add("ETH");
			DefinedCoinCodes_.Add("LTC");

			// These are the quote currencies a pair symbol can end in. The view model splits keys
			// on their last three characters.
			DefinedMarkets_ = new List<string> { "USD", "BTC", "EUR", "GBP" };
			PriceDataDic_ = new Dictionary<string, PriceData_Json.Coin_Json>();
		}
		public List<string> DefinedMarkets_
		{
			get; set;
		}

		public Dictionary<string, PriceData_Json.Coin_Json> PriceDataDic_
		{
			get; set;
		}


		public class PriceData_Json
		{
			public class Coin_Json : CommonCoin_Json
			{
				/* {"ask":"16527.64000","bid":"16521.24000","last":1.34322538,"low":"16043.25000","high":"16835.00000","open":null,"volume":"307.81279162","volume_quote":"5104172.9179311000","timestamp":1513223273}
				 */
				public string ask { get; set; }
				public string bid { get; set; }
				public object last { get; set; }
				public string low { get; set; }
				public string high { get; set; }
				public object open { get; set; }
				public string volume { get; set; }
				public string volume_quote { get; set; }
				public object timestamp { get; set; }

				public override double Last()
				{
					return Convert.ToDouble(this.last);
				}
				/// <summary>
				/// Always reports no change.
				/// </summary>
				public override double Change()
				{
					return 0;
				}

				public override double ChangePrice()
				{
					throw new NotImplementedException();
				}

				public override double TradeAmount()
				{
					throw new NotImplementedException();
				}

				public override double TradeAmountPrice()
				{
					throw new NotImplementedException();
				}
			}
		}

		/// <summary>
		/// Does nothing unless the feed is being consumed or force is true. As async void it cannot
		/// be awaited, so every exception is caught and logged here.
		/// </summary>
		public async override void data_refresh(bool force = false)
		{
			if (this.isNowConsuming_ == false && force == false)
			{
				return;
			}

			try
			{
				var url = api_url;
				var rsp = await client.GetAsync(url);
				var content = rsp.Content;
				var resultStream = await content.ReadAsStreamAsync();
				if (resultStream != null)
				{
					var Sreader = new StreamReader(resultStream);
					// Reads the whole body and swaps in a new dictionary. Code holding the old
					// reference keeps the previous snapshot.
					this.PriceDataDic_ = JsonConvert.DeserializeObject<Dictionary<string, PriceData_Json.Coin_Json>>(Sreader.ReadToEnd());
				}

				// Raised even when the stream was null, in which case listeners see the data
				// unchanged.
				RaiseDataRefreshed();

			}
			catch (Exception ex)
			{
				MainViewModel.LogViewModel_.addOutput("HitBTCprice : " + ex.Message);
			}
		}

		public string data_dump()
		{
			StringBuilder builder = new StringBuilder();


			return builder.ToString();
		}

		public override JObject exportdata_json()
		{
			try
			{
				// A serialization failure returns an object with an "error" member instead of
				// throwing.
				return JObject.FromObject(this.PriceDataDic_);
			}
			catch (Exception ex)
			{
				var jobj = new JObject();
				jobj["error"] = ex.Message;
				return jobj;
			}
		}

		public override void importdata_json(JObject jobj)
		{
			// Replaces the dictionary wholesale. The JObject must map symbols to ticker-shaped
			// objects.
			this.PriceDataDic_ = jobj.ToObject<Dictionary<string, PriceData_Json.Coin_Json>>();
		}
	}
}
