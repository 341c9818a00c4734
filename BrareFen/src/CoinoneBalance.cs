using System;
using System.Windows;
using System.Windows.Controls;

using MxWebHelper;
using BrareFen;

using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Security.Cryptography;
using System.Text;


using System.Resources;

namespace BrareFen
{
    /// <summary>
    /// Balance model for Coinone, using the keys held in CoinoneSetting.
    /// </summary>
    public class CoinoneBalance : CryptoBalance
    {
        public string api_url = "https://api.coinone.co.kr/v2.1/account/balance/all";
        public CoinoneBalance(CoinoneSetting setting) : base()
        {
            Setting_ = setting;
        }

        // api result
        public Coinone_Json.balance_API Balance_ { get; set; }

        // setting
        public CoinoneSetting Setting_ { get; set; }

        public override async void data_refresh(bool force = false)
        {
            // Runs while a view consumes the data, or when a refresh is forced.
            if (isNowConsuming_ || force)
            {
                try
                {
                    // Skipped while either key is null, for example before the setting has loaded.
                    if (Setting_.PubKey_ != null && Setting_.PrivKey_ != null)
                    {
                        // Coinone's private API: the JSON request, base64-encoded, is the body and
                        // the X-COINONE-PAYLOAD header; X-COINONE-SIGNATURE is the hex HMAC-SHA512
                        // of that payload under the secret key. The nonce is a fresh UUID.
                        var payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(
                            new { access_token = Setting_.PubKey_, nonce = Guid.NewGuid().ToString() })));
                        string signature;
                        using (var hmac = new HMACSHA512(Encoding.UTF8.GetBytes(Setting_.PrivKey_)))
                        {
                            signature = BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(payload))).Replace("-", "").ToLower();
                        }
                        var request = new HttpRequestMessage(HttpMethod.Post, api_url);
                        request.Headers.Add("X-COINONE-PAYLOAD", payload);
                        request.Headers.Add("X-COINONE-SIGNATURE", signature);
                        request.Content = new StringContent(payload, Encoding.UTF8, "application/json");
                        var response = await client.SendAsync(request);
                        Balance_ = JsonConvert.DeserializeObject<Coinone_Json.balance_API>(await response.Content.ReadAsStringAsync());
                        if (Balance_.result == "success")
                        {
                            RaiseDataRefreshed();
                        }
                        else
                        {
                            MainViewModel.LogViewModel_.addOutput("Coinone Balance - error " + Balance_.error_code);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MainViewModel.LogViewModel_.addOutput("Coinone Balance - " + ex.Message);
                }
            }
        }
        /// <summary>
        /// A single shared HttpClient is reused for all instances instead of one per request.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();
    }

    public class CoinoneBalanceViewModel : IView, IDataRefresh
    {
        public CoinoneBalance Balance_ { get; set; }
        public CoinoneBalanceViewModel(CoinoneBalance balance)
        {
            Balance_ = balance;

            BalanceDataDic_ = new ObservableDictionary<string, ThisBalanceData>();
        }

        public Control view()
        {
            CoinoneBalanceView control = new CoinoneBalanceView();
            control.setViewModel(this);

            return control;
        }

        public ObservableDictionary<string, ThisBalanceData> BalanceDataDic_ { get; set; }

        /// <summary>
        /// Handler for the balance's DataRefreshed event. The view adds it on load and removes it
        /// on unload.
        /// </summary>
        public void CoinoneBalance__DataRefreshed(object sender, EventArgs e)
        {
            data_refresh(false);
        }


        /// <summary>
        /// One row per currency of the reply ("BTC", "KRW"): available plus limit (in orders) is
        /// the balance. Reached via DataRefreshed; called earlier, Balance_.Balance_ may be null
        /// and this throws.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            foreach (var item in Balance_.Balance_.balances)
            {
                if (!BalanceDataDic_.ContainsKey(item.currency))
                {
                    BalanceDataDic_[item.currency] = new ThisBalanceData() { Symbol_ = item.currency };
                }

                var row = BalanceDataDic_[item.currency];
                row.Available_ = Convert.ToDouble(item.available);
                row.InUse_ = Convert.ToDouble(item.limit);
                row.Balance_ = row.Available_ + row.InUse_;
            }
        }

        public class ThisBalanceData : CoinBalanceData
        {
            public ThisBalanceData() { }
        }
    }
}
