/*
 * Fetches one ticker per coin code over HTTP and keeps the parsed results in PriceData_.data,
 * keyed by coin code. data_refresh walks DefinedCoinCodes_ in order, awaiting each request before
 * the next, and raises the refreshed event only after every coin has been stored. The view model
 * reads PriceData_.data to fill its rows. exportdata_json and importdata_json turn PriceData_ into
 * a JObject and back. All instances share one static HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.IO;

namespace BrareFen
{
    public class KobitPrice : CryptoPrice
    {
        /// <summary>
        /// data_refresh appends a query to this base, built from the lowercased code, so "BTC"
        /// requests "detailed?currency_pair=btc_krw".
        /// </summary>
        public string api_url = "https://api.korbit.co.kr/v1/ticker/";

        public KobitPrice()
            : base()
        {
            this.DefinedCoinCodes_.Add("BTC");
            this.DefinedCoinCodes_.Add("ETH");
            this.DefinedCoinCodes_.Add("ETC");
            this.DefinedCoinCodes_.Add("LTC");
            this.DefinedCoinCodes_.Add("BCH");
            this.DefinedCoinCodes_.Add("LTC");
            // Starts with an empty data dictionary so export and the view model can read it before
            // the first refresh.
            this.PriceData_ = new PriceData_Json();
        }

        public PriceData_Json PriceData_ { get; set; }

        protected static readonly HttpClient client = new HttpClient();
        /// <summary>
        /// data_refresh fills only data; status keeps whatever construction or import gave it.
        /// </summary>
        public class PriceData_Json
        {
            public PriceData_Json()
            {
                this.data = new Dictionary<string, Coin_Json>(); 
            }

            public string status { get; set; }
            /// <summary>
            /// Keys are the codes exactly as listed in DefinedCoinCodes_, e.g. "BTC" rather than
            /// "btc".
            /// </summary>
            public Dictionary<string, Coin_Json> data { get; set; }

            public class Coin_Json
            {
                /*
                "timestamp": "1399967573001", // 타임스탬프 (Millisecond)
                "last": "257000.0", // 최근 거래 체결 가격
                "bid": "256800.0", // 최우선 매수 호가
                "ask": "257000.0", //최우선 매도 호가
                "low": "251800.0", // 최근 24시간 최저 거래 체결 가격
                "high": "258900.0",  //최근 24시간 최고 거래 체결 가격
                "volume": "905.2769", // 최근 24시간 거래량
                "change": "300.0", // 최근 24시간 가격 변화
                "changePercent": "0.12" // 최근 24시간 퍼센트 가격 변화
                 */
                public string timestamp { get; set; }
                public string last { get; set; }
                public string bid { get; set; }
                public string ask { get; set; }
                public string low { get; set; }
                public string high { get; set; }
                public string volume { get; set; }
                public string change { get; set; }
                public string changePercent { get; set; }
            }
        }

        /// <summary>
        /// Being async void, callers cannot await this, and it returns to them at the first await.
        /// It fetches only while isNowConsuming_ is true, unless force is true.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (this.isNowConsuming_ == false)
            {
                if (force == false)
                {
                    return;
                }
            }

            try
            {
                // Assigning through the indexer adds or replaces the entry for a code, so a
                // refresh never fails on a key that already exists.
                foreach (var code in this.DefinedCoinCodes_)
                {

                    var responseMessage = await client.GetAsync(api_url + "detailed?currency_pair=" + code.ToLower() + "_krw");
                    // A non-success status throws into the catch, so later coins are skipped and
                    // no event is raised. Coins already stored keep their new values.
                    responseMessage.EnsureSuccessStatusCode();
                    Stream stm = (await responseMessage.Content.ReadAsStreamAsync());

                    var jsonSerializerSetting = new JsonSerializerSettings();

                    if (stm != null)
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(stm);

                        this.PriceData_.data[code] = JsonConvert.DeserializeObject<PriceData_Json.Coin_Json>(sr.ReadToEnd(), jsonSerializerSetting);
                    }
                }
                // Reached only when every coin's request and parse succeeded.
                this.RaiseDataRefreshed();

            }
            catch (Exception ex)
            {
                var msg = ex.Message;
            }

        }

        public string data_dump()
        {
            StringBuilder builder = new StringBuilder();


            return builder.ToString();
        }


        /// <summary>
        /// On a serialization failure, this returns an object with one "error" property holding the
        /// message instead of throwing.
        /// </summary>
        public override JObject exportdata_json()
        {
            try
            {
                JObject jobj = JObject.FromObject(this.PriceData_);

                return jobj;
            }
            catch (Exception ex)
            {
                JObject empty_json = new JObject();
                empty_json["error"] = ex.Message;
                
                return empty_json; 
            }

        }

        /// <summary>
        /// Replaces PriceData_ as a whole, so the JObject must have the shape that exportdata_json
        /// produces.
        /// </summary>
        public override void importdata_json(JObject jobj)
        {
            this.PriceData_ = jobj.ToObject<PriceData_Json>();

        }

    }


}
