/*
 * Turns CoinBene ticker records into three tables of display rows, one each for BTC, ETH and USDT
 * markets, and supplies the view that shows them. The constructor looks up the three base
 * currencies and keeps live quotes for BTC and ETH in USDT plus the USD-to-KRW rate. Each
 * data_refresh reads the current values of those quotes. It walks every ticker record in
 * CoinBenePrice_, picks a table from the symbol's suffix and hands the record to
 * data_refresh_each, which creates or updates one ThisData row per base coin.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Controls;

namespace BrareFen
{
    public class CoinBenePriceViewModel : CryptoPriceViewModel
    {
        public CoinBenePrice CoinBenePrice_ { get; set; }
        public CoinBenePriceViewModel(CoinBenePrice bithumbprice)
        {
            CoinBenePrice_ = bithumbprice;
            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            // The quotes are fetched once here, and data_refresh reads their Value_ on each pass,
            // so the conversion rates follow the feed without fetching the quotes again.
            ThisBTCUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("CoinBeneprice", "BTC", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
            ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("CoinBeneprice", "ETH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
        }
        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }
        public Quote ThisBTCUSDT_ { get; set; }
        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }
        public Currency ETHBaseCurrency_ { get; set; }
        public Quote ThisETHUSDT_ { get; set; }
        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_ { get; set; }
        public Currency USDTBaseCurrency_ { get; set; }
        public Quote ConversionFxRateQuote_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            try
            {
                int BTC_i = 0;
                int ETH_i = 0;
                int USDT_i = 0;
                double conversion_rate = 1;

                // Any exception ends the whole pass in the outer catch, so later records keep
                // their previous values. This includes one thrown by Substring on a symbol shorter
                // than three characters.
                foreach(var pair in CoinBenePrice_.UnofficialPriceData_)
                {
                    foreach(var item in pair.Value.data)
                    {
                        // The symbol is split by its last three characters: "XRPBTC" gives counter
                        // "BTC" and base "XRP".
                        int full_length = item.s.Length;
                        string counterCoin = item.s.Substring(full_length - 3, 3);
                        string baseCoin = item.s.Substring(0, full_length - 3);

                        if (counterCoin == "BTC")
                        {
                            // A BTC-quoted price is converted to KRW through USDT, treating USDT
                            // as USD. With BTC at 60000 USDT and 1300 KRW per USD the rate is
                            // 78,000,000, so a last price of 0.00002 BTC converts to 1560.
                            conversion_rate = ThisBTCUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(BTC_ThisDataDic_, item, baseCoin, BTCBaseCurrency_, conversion_rate, ref BTC_i);
                        }
                        else if (counterCoin == "ETH")
                        {
                            conversion_rate = ThisETHUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(ETH_ThisDataDic_, item, baseCoin, ETHBaseCurrency_, conversion_rate, ref ETH_i);
                        }
                        else if (counterCoin == "SDT")
                        {
                            // USDT has four characters, so its three-character suffix is "SDT" and
                            // the base is cut one character shorter: "XRPUSDT" gives "XRP". Prices
                            // here are already in USDT, so only the FX rate is applied.
                            conversion_rate = ConversionFxRateQuote_.Value_;
                            baseCoin = item.s.Substring(0, full_length - 4);
                            data_refresh_each(USDT_ThisDataDic_, item, baseCoin, USDTBaseCurrency_, conversion_rate, ref USDT_i);
                        }
                        else
                        {
                            // Symbols with any other suffix are logged and skipped, and the loop
                            // goes on to the next record.
                            MainViewModel.LogViewModel_.addOutput("CoinBenePriceView : " + baseCoin + "-" + counterCoin + " missing");
                            continue;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("CoinBenePriceView : " + e.Message);
            }
        }
        /// <summary>
        /// Rows are keyed by base coin within each table. A row is created the first time its
        /// symbol appears, and after that only its quote values are overwritten, so each symbol
        /// keeps a single ThisData object. The counter passed by ref goes up once per record.
        /// </summary>
        private void data_refresh_each(ObservableDictionary<string, ThisData> data, CommonCoin_Json item, string symbol, Currency base_currency, double conversion_rate, ref int i)
        {
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }
            ThisData thisdata = data[symbol];
            thisdata.Last_.Value_ = item.Last();
            // Conversion_ is the last price times the rate the caller chose, which gives KRW in
            // all three tables.
            thisdata.Conversion_.Value_ = item.Last() * conversion_rate;
            thisdata.ChangePrice_.Value_ = item.ChangePrice();
            thisdata.Change_.Value_ = item.Change();
            thisdata.TradeAmount_.Value_ = item.TradeAmount();
            thisdata.TradeAmountPrice_.Value_ = item.TradeAmountPrice();

            ++i;
        }

        /// <summary>
        /// Builds a new view on every call and binds it to this view model.
        /// </summary>
        public override Control view()
        {
            CoinBenePriceView view = new CoinBenePriceView();
            view.setViewModel(this);
            return view;
        }
        

        /// <summary>
        /// Display row for one CoinBene market, registered under the "coinbeneprice" source.
        /// homepageLink appends the coin name and the base currency symbol to the market page
        /// address.
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("coinbeneprice", coinName, base_currency)
            {
            }

            public override string homepageLink()
            {
                return "https://www.coinbene.com/#/market?pairId=" + CoinName_ + BaseCurrency_.Symbol_;
            }
        }
    }
}
