namespace BrareFen
{
    using System;
    using System.Windows.Controls;

    public class BittrexPriceViewModel : CryptoPriceViewModel
    {
        public BittrexPrice BittrexPrice_ { get; set; }

        public BittrexPriceViewModel(BittrexPrice bittrexprice)
        {
            BittrexPrice_ = bittrexprice;

            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USD_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            USDBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            ThisBTCUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("bittrexprice", "BTC", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
            ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("bittrexprice", "ETH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
        }

        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }

        public Currency BTCBaseCurrency_ { get; set; }

        public Quote ThisBTCUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }

        public Currency ETHBaseCurrency_ { get; set; }

        public Quote ThisETHUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_ { get; set; }

        public Currency USDTBaseCurrency_ { get; set; }

        public ObservableDictionary<string, ThisData> USD_ThisDataDic_ { get; set; }

        public Currency USDBaseCurrency_ { get; set; }

        public Quote ConversionFxRateQuote_ { get; set; }

        /// <summary>
        /// Rebuilds the rows from the latest market summaries. Any exception, for example a market
        /// name without '-' or an unparsable number, is logged and stops the rest of this pass.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            try
            {
                double conversion_rate = 1.0;

                foreach (BittrexPrice.PriceData_Json.Coin_Json item in BittrexPrice_.PriceData_.result)
                {
                    // Market names are read as BASE-COIN, so "BTC-LTC" gives base BTC and symbol
                    // LTC.
                    string[] key = item.MarketName.Split('-');
                    string base_coin = key[0];
                    string symbol = key[1];
                    if (base_coin == "ETH")
                    {
                        // Won per ETH is its USDT price times the USD/KRW rate.
                        conversion_rate = ThisETHUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(ETH_ThisDataDic_, item, symbol, ETHBaseCurrency_, conversion_rate);
                    }
                    else if (base_coin == "USDT")
                    {
                        // USDT is taken as one US dollar, so only the won rate applies.
                        conversion_rate = ConversionFxRateQuote_.Value_;
                        data_refresh_each(USDT_ThisDataDic_, item, symbol, USDTBaseCurrency_, conversion_rate);
                    }
                    else if (base_coin == "USD")
                    {
                        conversion_rate = ConversionFxRateQuote_.Value_;
                        data_refresh_each(USD_ThisDataDic_, item, symbol, USDBaseCurrency_, conversion_rate);
                    }
                    else if (base_coin == "BTC")
                    {
                        conversion_rate = ThisBTCUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(BTC_ThisDataDic_, item, symbol, BTCBaseCurrency_, conversion_rate);
                    }
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("BittrexPriceView : " + e.Message);
            }
        }

        /// <summary>
        /// Writes one market into its row, creating the row on first sight, so bindings to its
        /// quotes stay attached.
        /// </summary>
        private void data_refresh_each(ObservableDictionary<string, ThisData> data, BittrexPrice.PriceData_Json.Coin_Json item, string symbol, Currency base_currency, double conversion_rate)
        {
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }

            ThisData o = data[symbol];

            double last = Convert.ToDouble(item.Last);
            // PrevDay is the price 24 hours ago; a PrevDay of 0 gives Infinity or NaN.
            double prev_day = Convert.ToDouble(item.PrevDay);

            o.Last_.Value_ = last;
            o.Conversion_.Value_ = last * conversion_rate;
            o.ChangePrice_.Value_ = last - prev_day;
            o.Change_.Value_ = last / prev_day - 1;
            o.TradeAmount_.Value_ = Convert.ToDouble(item.Volume);
            // Volume in the coin times its won price gives the traded value in won.
            o.TradeAmountPrice_.Value_ = Convert.ToDouble(item.Volume) * o.Conversion_.Value_;
        }

        public override Control view()
        {
            BittrexPriceView view = new BittrexPriceView();
            view.setViewModel(this);
            return view;
        }

        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("bittrexprice", coinName, base_currency)
            {
            }

            public override string homepageLink()
            {
                return "https://bittrex.com/Market/Index?MarketName=" + BaseCurrency_.Symbol_ + "-" + CoinName_;
            }
        }
    }
}
