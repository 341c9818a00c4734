/*
 * Turns the spot, futures and index data held by OKEXPrice into rows in observable dictionaries
 * keyed by symbol. Spot rows are split by quote currency into BTC, ETH, USDT and OKB tables. Each
 * row also gets a KRW conversion: the quote currency's OKEX last price in USDT times the USD→KRW
 * rate, with USDT counted as one USD. Futures rows are keyed by symbol plus maturity and converted
 * with the fx rate alone. Index rows are left unconverted. Rows are created on first sight and
 * updated in place after that.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using MxWebHelper;
using BrareFen;

using System.Net.Http;

using Newtonsoft.Json;

namespace BrareFen
{
    public class OKEXPriceViewModel : CryptoPriceViewModel
    {
        public OKEXPrice OKEXPrice_ { get; set; }
        public OKEXPriceViewModel(OKEXPrice price)
        {
            OKEXPrice_ = price;

            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            OKB_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            Futures_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            Index_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            OKBBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["OKB"];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            // Shared USD→KRW quote. Its current value is read on every refresh, so a later fx
            // update shows up on the next pass.
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");
            // These quotes point at OKEX's own BTC, ETH and OKB last prices in USDT, under the
            // "OKEXprice" source name that ThisData rows are built with.
            ThisBTCUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.GetKey("OKEXprice", "BTC", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
            ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.GetKey("OKEXprice", "ETH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
            ThisOKBUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.GetKey("OKEXprice", "OKB", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
        }

        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }
        public Quote ThisBTCUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }
        public Currency ETHBaseCurrency_ { get; set; }
        public Quote ThisETHUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> OKB_ThisDataDic_ { get; set; }
        public Currency OKBBaseCurrency_ { get; set; }
        public Quote ThisOKBUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_ { get; set; }
        public Currency USDTBaseCurrency_ { get; set; }

        public ObservableDictionary<string, ThisData> Futures_ThisDataDic_ { get; set; }
        public Currency USDBaseCurrency_ { get; set; }

        public ObservableDictionary<string, ThisData> Index_ThisDataDic_ { get; set; }

        public Quote ConversionFxRateQuote_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            try
            {
                int btc_count = 0;
                int eth_count = 0;
                int usdt_count = 0;
                int okb_count = 0;
                double conversion_rate = 1.0;
                foreach (var coinitem in OKEXPrice_.PriceSpotData_.data)
                {
                    // A spot symbol such as "ltc_btc" gives coin LTC and base BTC. A symbol with
                    // no '_' throws here, which ends the whole refresh in the catch below.
                    var coin_items = coinitem.symbol.Split('_');
                    string base_symbol = coin_items[1].ToUpper();
                    string symbol = coin_items[0].ToUpper();

                    if (base_symbol == "BTC")
                    {
                        // Example: BTC at 60000 USDT and USD/KRW at 1300 give 78,000,000 KRW per
                        // BTC, so an LTC row at 0.002 BTC converts to 156,000 KRW.
                        conversion_rate = ThisBTCUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(BTC_ThisDataDic_, coinitem, symbol, BTCBaseCurrency_, conversion_rate, ref btc_count);
                    }
                    else if(base_symbol == "ETH") {
                        conversion_rate = ThisETHUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(ETH_ThisDataDic_, coinitem, symbol, ETHBaseCurrency_, conversion_rate, ref eth_count);
                    }
                    else if (base_symbol == "USDT")
                    {
                        // USDT prices are taken as USD and converted with the fx rate alone.
                        conversion_rate =  ConversionFxRateQuote_.Value_;
                        data_refresh_each(USDT_ThisDataDic_, coinitem, symbol, USDTBaseCurrency_, conversion_rate, ref usdt_count);
                    }
                    else if (base_symbol == "OKB")
                    {
                        conversion_rate = ThisOKBUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(OKB_ThisDataDic_, coinitem, symbol, OKBBaseCurrency_, conversion_rate, ref okb_count);
                    }
                    else
                    {
                        // Pairs with any other quote currency get no row and are logged on every
                        // refresh.
                        MainViewModel.LogViewModel_.addOutput("OKEXPriceView : " + symbol + "-" + base_symbol + " missing");
                    }
                }
                int futures_count = 0;
                foreach (var coinitem in OKEXPrice_.PriceFuturesData_.ticker)
                {
                    var symbol = coinitem.symbolName.ToUpper() ;

                    // Futures prices go through the fx rate directly, so they are read as USD
                    // amounts, and the rows are given USDT as their base currency.
                    conversion_rate = ConversionFxRateQuote_.Value_;
                    data_refresh_each_futures(Futures_ThisDataDic_, coinitem, symbol, USDTBaseCurrency_, conversion_rate, ref futures_count);
                }

                int index_count = 0;
                foreach (var coinitem in OKEXPrice_.PriceIndexData_.data)
                {
                    var symbol = coinitem.indexName.ToUpper();

                    // A rate of 1 makes Conversion_ equal to Last_, so index values stay in their
                    // own units.
                    conversion_rate = 1.0;
                    data_refresh_each(Index_ThisDataDic_, coinitem, symbol, USDTBaseCurrency_, conversion_rate, ref index_count);
                }
            }
            catch (Exception ex) {
                // An exception anywhere stops the remaining loops too, so a bad spot item also
                // leaves the futures and index rows stale.
                MainViewModel.LogViewModel_.addOutput("OKEXPriceView : " + ex.Message);
            }

        }

        /// <summary>
        /// Updates one row in place. The row is found by symbol, so a pair reappearing on a later
        /// refresh reuses its row, and rows are never removed here.
        /// </summary>
        private void data_refresh_each(ObservableDictionary<string, ThisData> data, CommonCoin_Json item, string symbol, Currency base_currency, double conversion_rate,  ref int i)
        {
            if (data.ContainsKey(symbol) == false)
            {
                // Maturity_ is set only when the row is created and is not refreshed later.
                data[symbol] = new ThisData(symbol, base_currency) {Maturity_ = item.Maturity() };
            }

            data[symbol].Last_.Value_ = item.Last();
            data[symbol].Conversion_.Value_ = item.Last() * conversion_rate;
            data[symbol].ChangePrice_.Value_ = item.ChangePrice();
            data[symbol].Change_.Value_ = item.Change();
            data[symbol].TradeAmount_.Value_ = item.TradeAmount();
            // Traded volume times the converted price: in KRW for spot rows, and in the index's
            // own units for index rows, where the rate is 1.
            data[symbol].TradeAmountPrice_.Value_ = item.TradeAmount() * data[symbol].Conversion_.Value_;

            i++;
        }

        private void data_refresh_each_futures(ObservableDictionary<string, ThisData> data, OKEXPrice.PriceDataFutures_Json.Ticker item, string symbol, Currency base_currency, double conversion_rate, ref int i)
        {
            // Futures with the same symbol but different maturities get separate rows, for example
            // "BTC" plus "_" plus its maturity text.
            string symbol_withmaturity = symbol + "_" + item.Maturity();
            if (data.ContainsKey(symbol_withmaturity) == false)
            {
                data[symbol_withmaturity] = new ThisData(symbol_withmaturity, base_currency) { Maturity_ = item.Maturity() };
            }

            data[symbol_withmaturity].Last_.Value_ = item.Last();
            data[symbol_withmaturity].Conversion_.Value_ = item.Last() * conversion_rate;
            data[symbol_withmaturity].ChangePrice_.Value_ = item.ChangePrice();
            data[symbol_withmaturity].Change_.Value_ = item.Change();
            data[symbol_withmaturity].TradeAmount_.Value_ = item.TradeAmount();
            data[symbol_withmaturity].TradeAmountPrice_.Value_ = item.TradeAmount() * data[symbol_withmaturity].Conversion_.Value_;

            i++;

        }

        /// <summary>
        /// Price row for OKEX. On top of the common fields it adds a maturity that notifies
        /// bindings when it changes.
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            private string maturity_;
            public ThisData(string coinName, Currency base_currency) : base("OKEXprice", coinName, base_currency) { }
 
            public string Maturity_
            {
                get { return maturity_; }
                set
                {
                    // Raises PropertyChanged only on an actual change, so re-setting the same
                    // maturity triggers no UI update.
                    if (maturity_ != value)
                    {
                        maturity_ = value;
                        RaisePropertyChanged("Maturity_");
                    }
                }
            }

            public override string homepageLink()
            {
                // Builds the market link from the lowercased coin and base symbols, for example
                // "ltc_btc".
                return "https://www.okex.com/market?product=" + CoinName_.ToLower() + "_" + BaseCurrency_.Symbol_.ToLower();
            }
        }
        public override Control view()
        {
            OKEXPriceView control = new OKEXPriceView();
            control.setViewModel(this);
            return control;
        }
    }
}
