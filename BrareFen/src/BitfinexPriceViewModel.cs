/*
 * Turns the exchange's ticker array into one table of rows per quote currency, with each price
 * also converted into KRW. The constructor creates six empty dictionaries and looks up the
 * currencies and quotes it needs once. data_refresh then walks the raw list held by
 * BitfinexPrice_, splits each pair into coin and quote, and picks the matching dictionary and
 * conversion rate. It hands each item to data_refresh_each, which creates or updates the row. The
 * quote objects themselves are kept, so each refresh reads their current Value_.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public class BitfinexPriceViewModel : CryptoPriceViewModel
    { 
        /// <summary>
        /// Source of CoinPriceList_, the raw ticker items read on every refresh; data_refresh only
        /// reads what it holds and never fetches it.
        /// </summary>
        public BitfinexPrice BitfinexPrice_ { get; set; }
        public BitfinexPriceViewModel(BitfinexPrice bitfinexprice)
        {
            this.BitfinexPrice_ = bitfinexprice;

            // One dictionary per quote currency, keyed by the coin name, so a coin
            // traded against several quotes gets one row in each table.
            this.BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            this.USD_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            this.ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            this.EUR_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            this.GBP_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            this.JPY_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            // Each lookup needs the currency to be registered before this model is built; the
            // chosen Currency is stored on every row later made for that table.
            this.BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            this.ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            this.EURBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["EUR"];
            this.USDBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            this.GBPBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["GBP"];
            this.JPYBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["JPY"];

            // USD to KRW rate; every conversion rate in data_refresh ends with this factor, so
            // each table's Conversion_ column is in KRW.
            this.ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");


            // The BTC and ETH prices in USD come from this exchange's own last-price feed, while
            // the fiat rates come from the FX provider.
            this.ThisBTCUSD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                    QuoteKey.Price.GetKey("bitfinexprice", "BTC", QuoteKey.Price.Field.Last, this.USDBaseCurrency_.Type_), this.USDBaseCurrency_);
            this.ThisETHUSD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                    QuoteKey.Price.GetKey("bitfinexprice", "ETH", QuoteKey.Price.Field.Last, this.USDBaseCurrency_.Type_), this.USDBaseCurrency_);
            this.ThisGBPUSD_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("GBP", "USD");
            this.ThisEURUSD_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("EUR", "USD");
            this.ThisJPYUSD_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("JPY", "USD");      
        }

        public ObservableDictionary<string, ThisData> EUR_ThisDataDic_ { get; set; }
        public Currency EURBaseCurrency_ { get; set; }
        public Quote ThisEURUSD_ { get; set; }


        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }
        public Quote ThisBTCUSD_ { get; set; }


        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }
        public Currency ETHBaseCurrency_ { get; set; }
        public Quote ThisETHUSD_ { get; set; }


        public ObservableDictionary<string, ThisData> USD_ThisDataDic_ { get; set; }
        public Currency USDBaseCurrency_ { get; set; }        
       
        public ObservableDictionary<string, ThisData> GBP_ThisDataDic_ { get; set; }
        public Currency GBPBaseCurrency_ { get; set; }
        public Quote ThisGBPUSD_ { get; set; }


        public ObservableDictionary<string, ThisData> JPY_ThisDataDic_ { get; set; }
        public Currency JPYBaseCurrency_ { get; set; }        
        public Quote ThisJPYUSD_ { get; set; }

        public Quote ConversionFxRateQuote_ { get; set; }

        /// <summary>
        /// Refreshes every table in one pass over the ticker list. Any exception, such as a pair
        /// string too short to split or a missing array position, is logged and ends the pass, so
        /// items after the failing one keep their previous values.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            try
            {
                // The counters are passed by ref so data_refresh_each can count rows per table;
                // they start at zero on each call.
                int BTCCoinCnt = 0, ETHCoinCnt = 0, USDCoinCnt = 0, EURCoinCnt = 0, GBPCoinCnt = 0, JPYCoinCnt = 0;

                double ThisCoinConversionRate = 1.0;

                foreach (var coin_item in this.BitfinexPrice_.CoinPriceList_)
                {
                    var item = coin_item as Newtonsoft.Json.Linq.JArray;

                    string pair = (string)item[0];

                    // A pair without a colon is taken as a one-character prefix plus two
                    // three-letter codes, e.g. "tETHBTC" gives coin "ETH" and quote "BTC". A pair
                    // with a colon is split at the colon after the prefix.
                    int sep = pair.IndexOf(':');
                    // Colon case: "tABCD:USD" gives quote "USD" and coin "ABCD", the prefix
                    // character being dropped by starting at index 1.
                    string quote_coin = sep >= 0 ? pair.Substring(sep + 1) : pair.Substring(pair.Length - 3, 3);
                    string coin_name = sep >= 0 ? pair.Substring(1, sep - 1) : pair.Substring(1, 3);

                    if (quote_coin == "BTC")
                    {
                        // Rate is quote-to-USD times USD-to-KRW: with BTC at 10000 USD and 1100
                        // KRW per USD the rate is 11,000,000, so a price of 0.05 BTC converts to
                        // 550,000.
                        ThisCoinConversionRate = (this.ThisBTCUSD_.Value_ * this.ConversionFxRateQuote_.Value_);
                        this.data_refresh_each(this.BTC_ThisDataDic_, item, coin_name, this.BTCBaseCurrency_, ThisCoinConversionRate, ref BTCCoinCnt);
                    }
                    else if (quote_coin == "ETH")
                    {
                        ThisCoinConversionRate = (this.ThisETHUSD_.Value_ * this.ConversionFxRateQuote_.Value_);
                        this.data_refresh_each(this.ETH_ThisDataDic_, item, coin_name, this.ETHBaseCurrency_, ThisCoinConversionRate, ref ETHCoinCnt);
                    }
                    else if (quote_coin == "EUR")
                    {
                        ThisCoinConversionRate = (this.ThisEURUSD_.Value_ * this.ConversionFxRateQuote_.Value_);
                        this.data_refresh_each(this.EUR_ThisDataDic_, item, coin_name, this.EURBaseCurrency_, ThisCoinConversionRate, ref EURCoinCnt);
                    }
                    else if (quote_coin == "USD")
                    {
                        // USD-quoted pairs need only the USD to KRW step.
                        ThisCoinConversionRate = this.ConversionFxRateQuote_.Value_;
                        this.data_refresh_each(this.USD_ThisDataDic_, item, coin_name, this.USDBaseCurrency_, ThisCoinConversionRate, ref USDCoinCnt);
                    }
                    else if (quote_coin == "GBP")
                    {
                        ThisCoinConversionRate = (this.ThisGBPUSD_.Value_ * this.ConversionFxRateQuote_.Value_);
                        this.data_refresh_each(this.GBP_ThisDataDic_, item, coin_name, this.GBPBaseCurrency_, ThisCoinConversionRate, ref GBPCoinCnt);
                    }
                    else if (quote_coin == "JPY")
                    {
                        ThisCoinConversionRate = (this.ThisJPYUSD_.Value_ * this.ConversionFxRateQuote_.Value_);
                        this.data_refresh_each(this.JPY_ThisDataDic_, item, coin_name, this.JPYBaseCurrency_, ThisCoinConversionRate, ref JPYCoinCnt);
                    }
                    else if (quote_coin == "EOS")
                    {

                    }
                    else
                    {
                        // Unknown quote currencies are logged and skipped, and the pass goes on
                        // with the next item.
                        MainViewModel.LogViewModel_.addOutput("BitfinexPriceView : " + coin_name + "-" + quote_coin + " missing");
                    }
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("BitfinexPriceView : " + e.Message);
            }
        }
       
        /// <summary>
        /// Creates the row for symbol the first time it appears and otherwise overwrites its fields
        /// from array positions 5 to 8, so a coin seen again is updated in place rather than added
        /// twice. i counts the items handled for this table.
        /// </summary>
        void data_refresh_each(ObservableDictionary<string, ThisData> data, Newtonsoft.Json.Linq.JArray item, string symbol,
            Currency base_currency , double conversion_rate, ref int i)
        {
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }

            var row = data[symbol];

            row.Last_.Value_ = (double)item[7];
            // Conversion_ must be set before TradeAmountPrice_, which multiplies the volume at
            // position 8 by it: 120 units at a converted 550,000 give 66,000,000.
            row.Conversion_.Value_ = (double)item[7] * conversion_rate;
            row.ChangePrice_.Value_ = (double)item[5];
            row.Change_.Value_ = (double)item[6];
            row.TradeAmount_.Value_ = (double)item[8];
            row.TradeAmountPrice_.Value_ = (double)item[8] * row.Conversion_.Value_;

            ++i;        // 몇개나 받아왔는지
        }

        public override Control view()
        {
            // A new view is created on every call and bound to this same model, so several views
            // share one set of tables.
            var view = new BitfinexPriceView();
            view.setViewModel(this);
            return view;
        }


        /// <summary>
        /// Row type for these tables; the source key passed to the base marks rows as coming from
        /// this exchange's price data.
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("bitfinexprice", coinName, base_currency) // 상속 받는 대상(부모)한테 인자 넘기기
            {
            }
          
            public override string homepageLink()
            {
                // The link is built from the coin name and the base currency's symbol, joined by a
                // colon.
                return "https://www.bitfinex.com/t/" + this.CoinName_ + ":" + this.BaseCurrency_.Symbol_;
            }
        }


    }
}
