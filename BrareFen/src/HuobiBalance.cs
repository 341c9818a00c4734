/*
 * Declares the Huobi balance source and its view model. The view model forwards the source's
 * DataRefreshed event to its own data_refresh and exposes BalanceDataDic_ as the rows a view binds
 * to. Neither refresh method has a body, so the dictionary stays as it was created.
 */
using MxWebHelper;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;

namespace BrareFen
{
    public class HuobiBalanceViewModel : IView, IDataRefresh
    {

        public HuobiBalance Balance_
        {
            get;
            set;
        }

        public HuobiBalanceViewModel(HuobiBalance balance)
        {
            Balance_ = balance;
            BalanceDataDic_ = new ObservableDictionary<string, ThisBalanceData>();
        }

        public System.Windows.Controls.Control view()
        {
            HuobiBalanceView ret = new HuobiBalanceView();
            ret.setViewModel(this);
            return ret;
        }

        public ObservableDictionary<string, ThisBalanceData> BalanceDataDic_
        {
            get;
            set;
        }

        /// <summary>
        /// Handler that a view attaches to Balance_.DataRefreshed while it is loaded; it only calls
        /// data_refresh.
        /// </summary>
        public void HuobiBalance__DataRefreshed(object sender, EventArgs e)
        {
            data_refresh();
        }

        public void data_refresh(bool force = false)
        {

        }

        /// <summary>
        /// Class Definitions
        /// </summary>

        public class ThisBalanceData : CoinBalanceData
        {

            public ThisBalanceData() : base()
            {

            }

        }

    }

    public class HuobiBalance : CryptoBalance
    {
        /// <summary>
        /// One HttpClient shared by every HuobiBalance instance.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();

        public string api_url = "https://api.bithumb.com/info/balance";

        public HuobiBalance(HuobiSetting setting)
        {
            Setting_ = setting;
        }

        public HuobiSetting Setting_
        {
            get;
            set;
        }

        public override void data_refresh(bool force = false)
        {
        }

    }


}
