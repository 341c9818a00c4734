using System;
using System.Windows;
using System.Windows.Controls;

using MxWebHelper;
using BrareFen;

using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Security.Cryptography;


using System.Resources;

namespace BrareFen
{
    /// <summary>
    /// Balance model for Coinone, using the keys held in CoinoneSetting.
    /// </summary>
    public class CoinoneBalance : CryptoBalance
    {
        public string api_url = "https://api.coinone.com/info/balance";
        public CoinoneBalance(CoinoneSetting setting) : base()
        {
            Setting_ = setting;
        }

        // api result
        public Coinone_Json.balance_API Balance_ { get; set; }

        // setting
        public CoinoneSetting Setting_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            // Runs when no one is consuming the data or when a refresh is forced.
            if (isNowConsuming_ == false || force == true)
            {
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


        public void data_refresh(bool force = false)
        {

        }

        public class ThisBalanceData : CoinBalanceData
        {
            public ThisBalanceData() { }
        }
    }
}
