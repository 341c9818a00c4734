/*
 * Fetches a miner's dashboard JSON over HTTP, stores the deserialized result per address, and then
 * notifies listeners. data_refresh does nothing unless the pool is consuming or force is set.
 * Otherwise it creates an ApiData entry for Address_ on first use, requests the dashboard, passes
 * the JSON to ApiData and raises DataRefreshed. All instances share one static HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.IO;
using Newtonsoft.Json;
using System.Net.Http;

namespace BrareFen
{
    public class Ethermine : MiningPool
    {
        /// <summary>
        /// The request URL is this prefix, then Address_, then "/dashboard".
        /// </summary>
        public string api_url = @"https://api.ethermine.org/miner/";
        public Ethermine()
        {
            Address_ = @"0x1111111111111111111111111111111111111111";

            ApiDataDic_ = new Dictionary<string, Ethermine.ApiData>();
        }
        protected static readonly HttpClient client = new HttpClient();

        public class ApiData
        {
            public Ethermine_Json.getminerdashboard_API getminerdashboard_ { get; set; }

            /// <summary>
            /// Only "getdashboarddata" is accepted; any other name throws, and data_refresh's catch
            /// swallows that.
            /// </summary>
            public void deserialize_json(string api_name, string json)
            {
                if (api_name == "getdashboarddata")
                {
                    getminerdashboard_ = Newtonsoft.Json.JsonConvert.DeserializeObject<Ethermine_Json.getminerdashboard_API>(json);
                }
                else
                {
                    throw new System.Exception("unknown api");
                }
            }
        }

        public string Address_ { get; set; }
        public Dictionary<string, ApiData> ApiDataDic_ { get; set; }
        /// <summary>
        /// Because this is async void, callers cannot await completion; any exception inside the
        /// try is caught here.
        /// </summary>
        public override async void data_refresh(bool force)
		{
            if (!isNowConsuming_ && !force) return;

            try
            {
                if (!ApiDataDic_.ContainsKey(Address_))
                {
                    ApiDataDic_[Address_] = new ApiData();
                }

                var url = api_url + Address_ + @"/dashboard";
                var response = await client.GetAsync(url);
                var stream = await response.Content.ReadAsStreamAsync();
                if (stream != null)
                {
                    var reader = new StreamReader(stream);
                    var json = reader.ReadToEnd();

                    ApiDataDic_[Address_].deserialize_json(@"getdashboarddata", json);

                    // This is raised only after a non-null stream was read and deserialized, so
                    // subscribers see the new getminerdashboard_.
                    RaiseDataRefreshed();
                }
            }
            catch (Exception e)
            { 
            
            }
		}
    }
}
