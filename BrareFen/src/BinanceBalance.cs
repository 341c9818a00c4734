/*
 * Holds a BinanceSetting and a parsed balance object behind the CryptoBalance refresh contract,
 * which lets views subscribe to DataRefreshed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace BrareFen
{
    public class BinanceBalance : CryptoBalance
    {
        public string api_url = "https://api.bithumb.com/info/balance";
        public BinanceBalance(BinanceSetting setting)
        {
            Setting_ = setting;
        }
        public BinanceSetting Setting_ { get; set; }

        /// <summary>
        /// Static, so every instance shares one client and reuses its connections instead of
        /// opening new ones per balance object.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();

        public Binance_Json.balance_API Balance_ { get; set; }

        public override void data_refresh(bool force = false)
        {            
        }
    }
}
