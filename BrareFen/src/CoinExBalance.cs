/*
 * Holds the CoinExSetting passed to its constructor for the CoinEx balance, alongside an
 * HttpClient shared by every instance and a URL string.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.WebSockets;
using System.Security.Cryptography;

namespace BrareFen
{
    public class CoinExBalance : CryptoBalance
    {
        protected static readonly HttpClient client = new HttpClient();
        public string api_url = "https://api.bithumb.com/info/balance";

        public CoinExBalance(CoinExSetting setting)
        {
            Setting_ = setting;
        }
        public CoinExSetting Setting_ { get; set; }
        public override void data_refresh(bool force = false)
        {
        }
    }
}
