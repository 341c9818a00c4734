/*
 * Turns the CoinEx ticker snapshot held by a CoinExPrice into per-market rows for display.
 * data_refresh splits each ticker key into a coin and a base market, then picks one of four
 * dictionaries (the BTC, ETH, BCH and USDT markets). data_refresh_each then creates or updates
 * that coin's ThisData row. The USD-to-KRW quote and the BTC, BCH and ETH USDT quotes are looked
 * up once in the constructor, and their values are read on every refresh to give each row a KRW
 * conversion value. view builds a CoinExPriceView bound to this instance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace BrareFen
{
    /// <summary>
    /// 클래스 정의
    /// </summary>

    public class CoinExPriceViewModel : CryptoPriceViewModel
    {

        /// <summary>
        /// Source whose PriceData_.data.ticker is read on each refresh; it stays null until the
        /// constructor assigns it.
        /// </summary>
        public CoinExPrice CoinExPrice_
        {
            get;
            set;
        } = null;

        public CoinExPriceViewModel(CoinExPrice bithumbprice)
        {
            CoinExPrice_ = bithumbprice;
            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            BCH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            BCHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BCH"];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];

            // These four quotes are looked up once here; data_refresh reads their current Value_
            // each time instead of looking them up again.
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");
            ThisBTCUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.GetKey("CoinExprice", "BTC", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
            ThisBCHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.GetKey("CoinExprice", "BCH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
            ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.GetKey("CoinExprice", "ETH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);

        }

        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_
        {
            get;
            set;
        }

        public Currency BTCBaseCurrency_
        {
            get;
            set;
        }

        public Quote ThisBTCUSDT_
        {
            get;
            set;
        }

        public ObservableDictionary<string, ThisData> BCH_ThisDataDic_
        {
            get;
            set;
        }

        public Currency BCHBaseCurrency_
        {
            get;
            set;
        }

        public Quote ThisBCHUSDT_
        {
            get;
            set;
        }

        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_
        {
            get;
            set;
        }

        public Currency ETHBaseCurrency_
        {
            get;
            set;
        }

        public Quote ThisETHUSDT_
        {
            get;
            set;
        }

        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_
        {
            get;
            set;
        }

        public Currency USDTBaseCurrency_
        {
            get;
            set;
        }

        public Quote ConversionFxRateQuote_
        {
            get;
            set;
        }

        public override void data_refresh(bool force = false)
        {
            try
            {
                int BTCCoins = 0;
                int BCHCoins = 0;
                int USDTCoins = 0;
                int ETHCoins = 0;

                foreach (KeyValuePair<string, CoinExPrice.PriceData_Json.Coin_Json> i in CoinExPrice_.PriceData_.data.ticker)
                {
                    double k_rate = 1;

                    // The last three characters name the base market and the rest name the coin:
                    // key "LTCBTC" gives base "BTC" and coin "LTC". A key shorter than three
                    // characters makes Substring throw, which the outer catch logs, and that ends
                    // the loop for all remaining tickers.
                    int len = i.Key.Length;
                    string this_base = i.Key.Substring(len - 3, 3);
                    string this_coin = i.Key.Substring(0, len - 3);
                    if (this_base == "BTC")
                    {
                        // k_rate converts a price in the base coin to KRW through USDT, treating
                        // USDT as USD. With BTCUSDT at 10000 and USD/KRW at 1100, k_rate is
                        // 11,000,000, so a last price of 0.001 BTC converts to 11,000.
                        k_rate = ThisBTCUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(BTC_ThisDataDic_, i.Value, this_coin, BTCBaseCurrency_, k_rate, ref BTCCoins);
                    }
                    else if (this_base == "ETH")
                    {
                        k_rate = ThisETHUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(ETH_ThisDataDic_, i.Value, this_coin, ETHBaseCurrency_, k_rate, ref ETHCoins);
                    }
                    else if (this_base == "BCH")
                    {
                        k_rate = ThisBCHUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(BCH_ThisDataDic_, i.Value, this_coin, BCHBaseCurrency_, k_rate, ref BCHCoins);
                    }
                    else if (this_base == "SDT")
                    {
                        // USDT is four characters, so its three-character tail is "SDT" and the
                        // coin must be cut one character earlier: "ETHUSDT" gives coin "ETH". The
                        // price is already in USDT, so only the FX rate applies.
                        k_rate = ConversionFxRateQuote_.Value_;
                        this_coin = i.Key.Substring(0, len - 4);
                        data_refresh_each(USDT_ThisDataDic_, i.Value, this_coin, USDTBaseCurrency_, k_rate, ref USDTCoins);
                    }
                    else
                    {
                        // Tickers on any other base market get no row, and each one is logged as
                        // missing on every refresh.
                        MainViewModel.LogViewModel_.addOutput("CoinExPriceView : " + this_coin + "-" + this_base + " missing");
                    }

                }
            }
            catch (Exception e)
            {
                // Any exception, including a null PriceData_ or ticker, is logged and stops
                // processing the remaining tickers; rows already updated keep their new values.
                MainViewModel.LogViewModel_.addOutput("CoinExPriceView : " + e.Message);
            }
        }

        /// <summary>
        /// Adds the coin's row the first time the symbol appears and afterwards updates the same
        /// ThisData in place, so the dictionary keeps one entry per symbol and only its quote
        /// values change. Conversion is the last price times conversion_rate. i is incremented once
        /// per call to count the rows processed for that market.
        /// </summary>
        private void data_refresh_each(ObservableDictionary<string, ThisData> data, CommonCoin_Json item, string symbol,
            Currency base_currency, double conversion_rate, ref int i)
        {
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }
            ThisData coin_data = (ThisData)data[symbol];

            coin_data.Last_.Value_ = item.Last();
            coin_data.Conversion_.Value_ = item.Last() * conversion_rate;
            coin_data.ChangePrice_.Value_ = item.ChangePrice();
            coin_data.Change_.Value_ = item.Change();
            coin_data.TradeAmount_.Value_ = item.TradeAmount();
            coin_data.TradeAmountPrice_.Value_ = item.TradeAmountPrice();

            i += 1;

        }

        /// <summary>
        /// Each call builds a new view and hands it this view model.
        /// </summary>
        public override System.Windows.Controls.Control view()
        {
            CoinExPriceView ret = new CoinExPriceView();
            ret.setViewModel(this);
            return ret;
        }


        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("coinexprice", coinName, base_currency)
            {
            }

            /// <summary>
            /// Builds the exchange page address from the base currency symbol and the coin name.
            /// </summary>
            public override string homepageLink()
            {
                return "https://www.coinex.com/exchange?currency=" + BaseCurrency_.Symbol_ + "&dest=" + CoinName_ + "&tab=limit";
            }
        };


    }
}
