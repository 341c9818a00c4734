using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace BrareFen
{
    public class Kobit_Json
    {
        public class access_token_API
        {
            public string token_type { get; set; }
            public string access_token { get; set; }
            public int expires_in { get; set; }
        }

        /// <summary>
        /// One coin of the balance answer, which is keyed by lower-case symbol ("btc", "krw").
        /// </summary>
        public class balance_API
        {
            public string available { get; set; }
            public string trade_in_use { get; set; }
            public string withdrawal_in_use { get; set; }
            public string avg_price { get; set; }
        }
    }

    /// <summary>
    /// Korbit account balance. The keys of KobitSetting are the API client id and secret; they
    /// buy an access token, which is kept until it expires.
    /// </summary>
    public class KobitBalance : CryptoBalance
    {
        protected static readonly HttpClient client = new HttpClient();
        public string api_url = "https://api.korbit.co.kr/v1/";

        public KobitBalance(KobitSetting setting)
        {
            Setting_ = setting;
        }

        public KobitSetting Setting_ { get; set; }

        public Dictionary<string, Kobit_Json.balance_API> Balance_ { get; set; }

        private Kobit_Json.access_token_API token_;
        private DateTime tokenExpiry_;

        public override async void data_refresh(bool force = false)
        {
            if (!isNowConsuming_ && !force)
                return;
            // Skipped while either key is null, for example before the setting has loaded.
            if (Setting_.PubKey_ == null || Setting_.PrivKey_ == null)
                return;

            try
            {
                if (token_ == null || DateTime.Now >= tokenExpiry_)
                {
                    var form = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "client_id", Setting_.PubKey_ },
                        { "client_secret", Setting_.PrivKey_ },
                        { "grant_type", "client_credentials" },
                    });
                    var tokenResponse = await client.PostAsync(api_url + "oauth2/access_token", form);
                    var tokenBody = await tokenResponse.Content.ReadAsStringAsync();
                    if (!tokenResponse.IsSuccessStatusCode)
                    {
                        MainViewModel.LogViewModel_.addOutput("Kobit Balance - access token : " + tokenBody);
                        return;
                    }
                    token_ = JsonConvert.DeserializeObject<Kobit_Json.access_token_API>(tokenBody);
                    // A minute early, so a request never goes out with a token about to expire.
                    tokenExpiry_ = DateTime.Now.AddSeconds(token_.expires_in - 60);
                }

                var request = new HttpRequestMessage(HttpMethod.Get,
                    api_url + "user/balances?nonce=" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token_.access_token);
                var response = await client.SendAsync(request);
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    // A refused token is dropped so the next refresh asks for a new one.
                    token_ = null;
                    MainViewModel.LogViewModel_.addOutput("Kobit Balance - " + body);
                    return;
                }
                Balance_ = JsonConvert.DeserializeObject<Dictionary<string, Kobit_Json.balance_API>>(body);
                RaiseDataRefreshed();
            }
            catch (Exception ex)
            {
                MainViewModel.LogViewModel_.addOutput("Kobit Balance - " + ex.Message);
            }
        }
    }
}
