/*
 * Turns the Huobi price feed into per-market tables for a view. Each refresh walks the tickers in
 * the attached price data and splits each symbol into a coin and a quote currency. It then writes
 * the last price, change and volume into the dictionary for that quote market. The constructor
 * fetches the base currencies, the USDT-denominated last quotes for BTC, ETH and HT, and the
 * USD-to-KRW fx quote once. Each refresh reads their current values to derive a KRW conversion per
 * market, and any exception is logged and ends that pass.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json.Linq;
using Telerik.Windows.Data;

namespace BrareFen
{
    public class HuobiPriceViewModel : CryptoPriceViewModel
    {
        public HuobiPrice HuobiPrice_ { get; set; }

        public HuobiPriceViewModel(HuobiPrice price)
        {
            this.HuobiPrice_ = price;

            // There is one dictionary per quote market, keyed by the upper-case coin part of the
            // symbol; entries are added the first time a coin is seen and then updated in place.
            this.BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            this.USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            this.ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            this.HT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            this.Index_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            this.BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            this.ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            this.HTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["HT"];
            this.USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            // USDT prices are converted with the USD-to-KRW rate, so USDT is treated as worth one
            // US dollar.
            this.ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            this.ThisBTCUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("huobiprice", "BTC", QuoteKey.Price.Field.Last, this.USDTBaseCurrency_.Type_), this.USDTBaseCurrency_);
            this.ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("huobiprice", "ETH", QuoteKey.Price.Field.Last, this.USDTBaseCurrency_.Type_), this.USDTBaseCurrency_);
            this.ThisHTUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("huobiprice", "HT", QuoteKey.Price.Field.Last, this.USDTBaseCurrency_.Type_), this.USDTBaseCurrency_);
        }

        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }
        public Quote ThisBTCUSDT_ { get; set; }

        //ETH
        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }
        public Currency ETHBaseCurrency_ { get; set; }
        public Quote ThisETHUSDT_ { get; set; }

        //HT
        public ObservableDictionary<string, ThisData> HT_ThisDataDic_ { get; set; }
        public Currency HTBaseCurrency_ { get; set; }
        public Quote ThisHTUSDT_ { get; set; }

        //USDT
        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_ { get; set; }
        public Currency USDTBaseCurrency_ { get; set; }

        public ObservableDictionary<string, ThisData> Index_ThisDataDic_ { get; set; }
        public Quote ConversionFxRateQuote_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            try
            {
                int btc_valid_count = 0;
                int eth_valid_count = 0;
                int usdt_valid_count = 0;
                int ht_valid_count = 0;
                int index_valid_count = 0;
                // Holds the rate from the current ticker's quote currency to KRW and is set again
                // in each branch. For example, with BTC/USDT at 100 and USD/KRW at 1000, a
                // BTC-market ticker gets 100000, so a last price of 0.5 BTC gives a conversion of
                // 50000.
                double usdt_to_krw_rate = 1.0;
                foreach (var item in HuobiPrice_.PriceData_.data)
                {
                    int len = item.symbol.Length;
                    // Upper-casing first makes the keys and suffix tests case-insensitive, so
                    // "ethbtc" is stored under "ETH" in the BTC table.
                    var pair = parsing_symbol(item.symbol.ToUpper());
                    string symbol = pair.Item1;
                    string node = pair.Item2;

                    if (node == "BTC")
                    {
                        usdt_to_krw_rate = ThisBTCUSDT_.Value_ * this.ConversionFxRateQuote_.Value_;
                        data_refresh_each(BTC_ThisDataDic_, item, symbol, BTCBaseCurrency_, usdt_to_krw_rate, ref btc_valid_count);
                    }
                    else if (node == "ETH")
                    {
                        usdt_to_krw_rate = ThisETHUSDT_.Value_ * this.ConversionFxRateQuote_.Value_;
                        data_refresh_each(ETH_ThisDataDic_, item, symbol, ETHBaseCurrency_, usdt_to_krw_rate, ref eth_valid_count);
                    }
                    else if (node == "USDT")
                    {
                        usdt_to_krw_rate = ConversionFxRateQuote_.Value_;
                        data_refresh_each(USDT_ThisDataDic_, item, symbol, this.USDTBaseCurrency_, usdt_to_krw_rate, ref usdt_valid_count);
                    }
                    else if (node == "HT")
                    {
                        usdt_to_krw_rate = ThisHTUSDT_.Value_ * this.ConversionFxRateQuote_.Value_;
                        data_refresh_each(HT_ThisDataDic_, item, symbol, HTBaseCurrency_, usdt_to_krw_rate, ref ht_valid_count);
                    }
                    else if (node == "Index")
                    {
                        // Index values get a rate of 1.0, so their conversion equals the raw last
                        // price.
                        usdt_to_krw_rate = 1.0;
                        data_refresh_each(Index_ThisDataDic_, item, symbol, this.USDTBaseCurrency_, usdt_to_krw_rate, ref index_valid_count);
                    }
                    else
                    {
                        // Symbols that parsing_symbol could not split arrive here with the whole
                        // symbol as the node; they are only logged, not stored.
                        MainViewModel.LogViewModel_.addOutput("HuobiPriceView : " + symbol + "-" + node + " missing");
                    }
                }
            }
            catch (Exception e)
            {
                // A failure on one ticker skips the remaining tickers in this refresh, and values
                // already written stay.
                MainViewModel.LogViewModel_.addOutput("HuobiPriceView : " + e.Message);
            }
        }

        /// <summary>
        /// Splits a symbol by its quote-currency suffix, trying USDT, BTC, ETH and then HT, and the
        /// first match wins: "BTCUSDT" gives (BTC, USDT) and "ETHBTC" gives (ETH, BTC). The two
        /// index names map unchanged to the node "Index". Anything else returns a marker as the
        /// first item and the full symbol as the second.
        /// </summary>
        private Tuple<string, string> parsing_symbol(string symbol_str_upper)
        {
            int len = symbol_str_upper.Length;

            //중복되는것 주의
            if (symbol_str_upper.Substring(len - 4, 4) == "USDT")
            {
                return new Tuple<string, string>(symbol_str_upper.Substring(0, len - 4), "USDT");
            }
            if (symbol_str_upper.Substring(len - 3, 3) == "BTC")
            {
                return new Tuple<string, string>(symbol_str_upper.Substring(0, len - 3), "BTC");
            }
            if (symbol_str_upper.Substring(len - 3, 3) == "ETH")
            {
                return new Tuple<string, string>(symbol_str_upper.Substring(0, len - 3), "ETH");
            }
            if (symbol_str_upper.Substring(len - 2, 2) == "HT")
            {
                return new Tuple<string, string>(symbol_str_upper.Substring(0, len - 2), "HT");
            }
            if (symbol_str_upper == "HUOBI10" || symbol_str_upper == "HB10")
            {
                return new Tuple<string, string>(symbol_str_upper, "Index");
            }

            return new Tuple<string, string>("Paring Err ", symbol_str_upper);
        }

        /// <summary>
        /// Creates the ThisData for a symbol on first use and afterwards overwrites its values, so
        /// views bound to an entry keep the same object. The ref counter goes up once per ticker
        /// processed.
        /// </summary>
        private void data_refresh_each(ObservableDictionary<string, ThisData> data, CommonCoin_Json item, string symbol, Currency base_currency, double conversion_rate, ref int i)
        {
            if (data.ContainsKey(symbol) == false)
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }
            var HBData = data[symbol];

            HBData.Last_.Value_ = item.Last();
            // Conversion is the last price times the rate that data_refresh chose for this market.
            HBData.Conversion_.Value_ = (item.Last() * conversion_rate);
            HBData.ChangePrice_.Value_ = item.ChangePrice();
            HBData.Change_.Value_ = item.Change();
            HBData.TradeAmount_.Value_ = item.TradeAmount();
            HBData.TradeAmountPrice_.Value_ = item.TradeAmountPrice();

            i++;
        }

        /// <summary>
        /// Each call builds a new view bound to this view model.
        /// </summary>
        public override Control view()
        {
            HuobiPriceView control = new HuobiPriceView();
            control.setViewModel(this);
            return control;
        }

        /// <summary>
        /// A price row tagged with the "huobiprice" source name that holds the coin and the
        /// currency of its quote market.
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) :
                base("huobiprice", coinName, base_currency)
            {

            }

            /// <summary>
            /// Builds the exchange page address from the coin name and the base currency's symbol.
            /// </summary>
            public override string homepageLink()
            {
                return "https://www.huobi.com/ko-kr/" + CoinName_ + "_" + BaseCurrency_.Symbol_ + "/exchange/";
            }
        }

    }
}
