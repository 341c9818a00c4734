/*
 * Turns the raw Poloniex ticker dictionary into four observable tables, one for each base market
 * (BTC, ETH, USDT, XMR), each keyed by coin symbol. The constructor resolves the four base
 * currencies, a USD-to-KRW fx quote and Poloniex's own BTC, ETH and XMR prices in USDT.
 * data_refresh splits each pair key into its base and coin, picks the table and a conversion rate
 * that matches the base, and data_refresh_each creates or updates the row. Any exception during a
 * refresh is logged, and the refresh stops there.
 */
namespace BrareFen
{
    using Akavache;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Windows.Controls;

    public class PoloniexPriceViewModel : CryptoPriceViewModel
    {
        public PoloniexPrice PoloniexPrice_ { get; set; }

        /// <summary>
        /// The currency lookups and quote subscriptions made here are read by every data_refresh
        /// call, so they must exist before the first refresh.
        /// </summary>
        public PoloniexPriceViewModel(PoloniexPrice poloniexprice)
        {
            PoloniexPrice_ = poloniexprice;

            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            XMR_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            XMRBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["XMR"];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            // These are Poloniex's own last prices of the base coins in USDT, used to convert
            // prices quoted in BTC, ETH or XMR.
            ThisBTCUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("poloniexprice", "BTC", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
            ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("poloniexprice", "ETH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
            ThisXMRUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("poloniexprice", "XMR", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
        }

        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }

        public Currency BTCBaseCurrency_ { get; set; }

        public Quote ThisBTCUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }

        public Currency ETHBaseCurrency_ { get; set; }

        public Quote ThisETHUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> XMR_ThisDataDic_ { get; set; }

        public Currency XMRBaseCurrency_ { get; set; }

        public Quote ThisXMRUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_ { get; set; }

        public Currency USDTBaseCurrency_ { get; set; }

        public Quote ConversionFxRateQuote_ { get; set; }

        /// <summary>
        /// The force flag is not read here; every call walks the whole price dictionary.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            try
            {
                int BTC_CONT = 0;
                int ETH_CONT = 0;
                int USDT_CONT = 0;
                int XMR_CONT = 0;

                double conversion_rate = 1.0;

                foreach (KeyValuePair<string, PoloniexPrice.Coin_Json> t in PoloniexPrice_.PriceDataDic_)
                {
                    // A key is split as base_coin then symbol, so "BTC_ETH" is the ETH row of the
                    // BTC table. A key without an underscore makes key[1] throw, which ends the
                    // whole loop in the catch below.
                    string[] key = t.Key.Split('_');
                    string base_coin = key[0];
                    string symbol = key[1];
                    if (base_coin == "BTC")
                    {
                        // Example: with BTC at 30000 USDT and an fx value of 1300, the rate is
                        // 39,000,000, so a BTC-market coin last traded at 0.05 gets a converted
                        // price of 1,950,000.
                        conversion_rate = ThisBTCUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(BTC_ThisDataDic_, t.Value, symbol, BTCBaseCurrency_, conversion_rate, ref BTC_CONT);
                    }
                    else if (base_coin == "ETH")
                    {
                        conversion_rate = ThisETHUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(ETH_ThisDataDic_, t.Value, symbol, ETHBaseCurrency_, conversion_rate, ref ETH_CONT);
                    }
                    else if (base_coin == "USDT")
                    {
                        // For the USDT market only the fx quote is applied, with USDT taken one to
                        // one with USD.
                        conversion_rate = ConversionFxRateQuote_.Value_;
                        data_refresh_each(USDT_ThisDataDic_, t.Value, symbol, USDTBaseCurrency_, conversion_rate, ref USDT_CONT);
                    }
                    else if (base_coin == "XMR")
                    {
                        conversion_rate = ThisXMRUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(XMR_ThisDataDic_, t.Value, symbol, XMRBaseCurrency_, conversion_rate, ref XMR_CONT);
                    }
                    else
                    {
                        // Any other market has no table here and is not shown.
                        continue;
                    }
                }
            }
            catch (Exception e)
            {
                // Rows updated before the failing entry keep their new values, and the remaining
                // entries keep the values from the previous refresh.
                MainViewModel.LogViewModel_.addOutput("PoloniexPriceView : " + e.Message);
            }
        }

        private void data_refresh_each(ObservableDictionary<string, ThisData> data, PoloniexPrice.Coin_Json item, string symbol, Currency base_currency, double conversion_rate, ref int i)
        {
            // A row is created the first time a symbol is seen in this market and reused on later
            // refreshes.
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }

            ThisData o = data[symbol];

            o.Last_.Value_ = Convert.ToDouble(item.last);
            // The converted price multiplies the raw last price by the rate that the caller chose
            // for this market.
            o.Conversion_.Value_ = Convert.ToDouble(item.last) * conversion_rate;
            o.Change_.Value_ = Convert.ToDouble(item.percentChange);
            // percentChange is treated as a fraction, so last / (1 + change) gives the earlier
            // price and multiplying by change gives the price move. Example: last 110 and change
            // 0.10 give 110 / 1.1 = 100, then 100 × 0.10 = 10.
            o.ChangePrice_.Value_ = ((o.Last_.Value_ / (1 + o.Change_.Value_)) * o.Change_.Value_);
            o.TradeAmount_.Value_ = Convert.ToDouble(item.quoteVolume);
            // The traded value is quoteVolume times the converted price, so it is in the same
            // currency as Conversion_.
            o.TradeAmountPrice_.Value_ = Convert.ToDouble(item.quoteVolume) * o.Conversion_.Value_;
            // Increments the caller's per-market counter through ref, once for each row updated in
            // this pass.
            _ = i++;
        }

        public override Control view()
        {
            PoloniexPriceView view = new PoloniexPriceView();
            view.setViewModel(this);
            return view;
        }

        /// <summary>
        /// Row type for the Poloniex tables; it passes "poloniexprice" as the source name, the same
        /// one used for the USDT quote keys in the constructor.
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("poloniexprice", coinName, base_currency)
            {
            }

            public override string homepageLink()
            {
                // The trade-page query joins the coin name and the base currency symbol with an
                // underscore, in that order.
                return "https://www.Poloniex.com/trade.html?symbol=" + CoinName_ + "_" + BaseCurrency_.Symbol_;
            }
        }
    }
}
