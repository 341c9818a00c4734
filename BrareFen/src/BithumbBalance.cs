/*
 * Fetches the account balances through the signed XCoinAPI client and keeps the deserialized
 * response in Balance_. The keys are copied from Setting_ on every refresh, so changed keys take
 * effect without a rebuild. Status "0000" raises DataRefreshed and "5300" is logged. Any other
 * status is silent, although Balance_ is still replaced.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
namespace BrareFen
{
    public class BithumbBalance : CryptoBalance
    {
        protected static readonly HttpClient client = new HttpClient();
        public BithumbBalance(BithumbSetting setting) {
            Setting_ = setting;
            xCoinAPI_ = new XCoinAPI(setting.PubKey_, setting.PrivKey_);
        }
        public BithumbSetting Setting_ { get; set; }
        public XCoinAPI xCoinAPI_ { get; set; }
        public string api_url = "https://api.bithumb.com/info/balance";
        public Bithumb_Json.balance_API Balance_ { get; set; }
        public override async void data_refresh(bool force = false)
        {
            if(isNowConsuming_ || force) {
                try
                {

                    xCoinAPI_.m_sAPI_Key = Setting_.PubKey_;
                    xCoinAPI_.m_sAPI_Secret = Setting_.PrivKey_;
                    // The call is skipped when either key is null; empty strings still go through.
                    if (Setting_.PubKey_ != null && Setting_.PrivKey_ != null)
                    {
                        string sParams = "currency=ALL";
                        string sRespBodyData = string.Empty;
                        // Wrapped in Task.Run so the synchronous signed call does not block the
                        // calling thread.
                        string resp = await Task.Run(() => xCoinAPI_.xcoinApiCall("/info/balance", sParams, ref sRespBodyData));
                        string ret = resp;
                        Balance_ = JsonConvert.DeserializeObject<Bithumb_Json.balance_API>(ret);
                        if (this.Balance_.status == "0000") {
                            this.RaiseDataRefreshed();
                        } else if(this.Balance_.status == "5300")
                        {
                            MainViewModel.LogViewModel_.addOutput("Bithumb Balance - Invalid ApiKey");
                        }
                    }
                  

                } catch (Exception ex) {
                    MainViewModel.LogViewModel_.addOutput("Bithumb Balance - " + ex.Message);
                }
            }
         

        }
        
        
    }
}
