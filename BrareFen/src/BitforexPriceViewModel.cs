/*
 * Turns the Bitforex price feed held by a BitforexPrice into two observable tables of per-coin
 * rows, one for ETH-quoted markets and one for USDT-quoted markets, each row carrying a
 * KRW-converted price. The constructor looks up the ETH and USDT currencies, the USD-to-KRW rate
 * quote and the ETH/USDT last-price quote once. data_refresh walks every feed item, picks a table
 * by the quote side of the item's busitype, and hands the item to data_refresh_each, which creates
 * a row the first time a coin appears and overwrites its values after that. view builds the
 * matching WPF control bound to this model.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.WebSockets;


namespace BrareFen
{
    public class BitforexPriceViewModel : CryptoPriceViewModel
    {
        public BitforexPrice BitforexPrice_ { get; set; }

        public BitforexPriceViewModel(BitforexPrice price)
        {
            BitforexPrice_ = price;
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            // These lookups index the currency dictionary directly, so construction throws if the
            // manager has no "ETH" or "USDT" entry.
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];

            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            // The ETH/USDT last price from the feed takes ETH-quoted prices into USDT, which is
            // treated as USD, before the KRW rate is applied.
            ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey("Bitforexprice", "ETH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
        }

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
                int usdt_index = 0;
                int eth_index = 0;
                double conversion_price = 1;

                foreach (var pd in BitforexPrice_.PriceDataDic_)
                {
                    foreach (var item in pd.Value.data)
                    {
                        // busitype is split on '-' and read as prefix-side-coin, so a value such
                        // as "x-usdt-btc" gives side USDT and coin BTC. A value with fewer than
                        // three parts throws, and the catch below logs it, which ends this refresh
                        // for all remaining items.
                        var strs = item.busitype.Split('-');
                        var side = strs[1].ToUpper();
                        var coin_name = strs[2].ToUpper();
                        if (side == "ETH")
                        {
                            // ETH markets convert through two rates. With ETH at 2000 USDT and
                            // 1300 KRW per USD, one ETH is worth 2,600,000 KRW, so a coin at 0.01
                            // ETH shows 26,000. Both quote values are read again for each item.
                            conversion_price = (ThisETHUSDT_.Value_) * ConversionFxRateQuote_.Value_;
                            data_refresh_each(ETH_ThisDataDic_, item, coin_name, ETHBaseCurrency_, conversion_price, ref eth_index);
                        }
                        else if (side == "USDT")
                        {
                            // USDT markets use the USD-to-KRW rate alone, counting one USDT as one
                            // USD.
                            conversion_price = ConversionFxRateQuote_.Value_;
                            data_refresh_each(USDT_ThisDataDic_, item, coin_name, USDTBaseCurrency_, conversion_price, ref usdt_index);
                        }                      
                        else
                        {
                            // Items quoted in any other currency are only logged and get no row.
                            MainViewModel.LogViewModel_.addOutput("BitforexPriceView : " + coin_name + "-" + side + " missing");
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("BitforexPriceView : " + e.Message);
            }
        }

        /// <summary>
        /// Keys each row by symbol, so every symbol has one entry. If the feed repeats a symbol,
        /// the later item's values win. A row's base currency is fixed when the row is created, and
        /// later calls change only its values.
        /// </summary>
        void data_refresh_each(ObservableDictionary<string, ThisData> data, CommonCoin_Json item, string symbol, Currency base_currency, double conversion_rate, ref int i)
        {
            
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }
            
            var coin = data[symbol];
            coin.Last_.Value_ = item.Last();
            coin.Conversion_.Value_ = item.Last() * conversion_rate;
            coin.ChangePrice_.Value_ = item.ChangePrice();
            coin.Change_.Value_ = item.Change();
            coin.TradeAmount_.Value_ = item.TradeAmount();
            // This multiplies the traded amount by the converted price, so the result is in KRW,
            // not in the base currency.
            coin.TradeAmountPrice_.Value_ = item.TradeAmount() * coin.Conversion_.Value_;

            i++;
        }
       
        public override Control view()
        {
            var view = new BitforexPriceView();
            view.setViewModel(this);
            return view;
        }

        /// <summary>
        /// Row type for both tables. homepageLink joins the lowercased coin and base-currency
        /// symbols with an underscore, so BTC quoted in USDT gives btc_usdt.
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("bitforexprice", coinName, base_currency) { }

            public override string homepageLink()
            {
                return "https://www.Bitforex.com/market?product=" + CoinName_.ToLower() + "_" + BaseCurrency_.Symbol_.ToLower();
            }
        }
    }
}
