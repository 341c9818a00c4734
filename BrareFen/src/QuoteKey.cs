/*
 * Builds the string keys that identify quotes, with one nested class per kind of quote data. Each
 * key joins a fixed prefix, the caller's coin or owner text and enum member names with
 * underscores. Apart from unrecognized owners in Price.GetKey, the same arguments always give the
 * same key. Price.GetKey turns an owner name into a call on one of the per-exchange classes, and
 * each of those passes its fixed prefix to ExchangePrice.GetKey.
 */
using System;

namespace BrareFen
{
    /// <summary>
    /// Only a container for the nested key builders; it has no fields, so instances carry nothing.
    /// </summary>
    public class QuoteKey
    {
        public QuoteKey()
        {
        }

        /// <summary>
        /// Keys for per-exchange price fields, built as prefix_coin_currency_field.
        /// </summary>
        public class Price
        {
            /// <summary>
            /// Lists two owners only; Price.GetKey below matches owner strings directly and does
            /// not use this enum.
            /// </summary>
            public enum QuoteOwner
            {
                UpbitPrice,
                BithumbPrice,
            }

            /// <summary>
            /// The member name is written into the key through ToString, so renaming a member
            /// changes every key built with it.
            /// </summary>
            public enum Field
            {
                Last,
                Conversion,
                Change,
                ChangePrice,
                MarketCap,
                TradeAmount,
                TradeAmountPrice,
                Open,
                High,
                Low,
            }

            /// <summary>
            /// Maps an owner name to its per-exchange builder. The input is upper-cased before
            /// comparison, so "UpbitPrice", "upbitprice" and "UPBITPRICE" all select the same
            /// branch, but the key written out uses the builder's own prefix, not the caller's
            /// spelling.
            /// </summary>
            public static string GetKey(string quoteOwnerStr, string coinSymbol, Field field, Currency.Type currency_type)
            {
                string owner_str = quoteOwnerStr.ToUpper();
                // Branches are tried in order and each returns at once; every literal is distinct,
                // so at most one branch can match.
                if (owner_str == "UPBITPRICE")
                {
                    return Price.UpbitPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "BITHUMBPRICE")
                {
                    return Price.BithumbPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "KOBITPRICE")
                {
                    return Price.KobitPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "COINONEPRICE")
                {
                    return Price.CoinonePrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "BINANCEPRICE")
                {
                    return Price.BinancePrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "BITFINEXPRICE")
                {
                    return Price.BitfinexPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "BITTREXPRICE")
                {
                    return Price.BittrexPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "POLONIEXPRICE")
                {
                    return Price.PoloniexPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "CEXIOPRICE")
                {
                    return Price.CEXIOPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "BITFLYERPRICE")
                {
                    return Price.BitflyerPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "OKEXPRICE")
                {
                    return Price.OKEXPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "HUOBIPRICE")
                {
                    return Price.HuobiPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "COINEXPRICE")
                {
                    return Price.CoinExPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "COINBENEPRICE")
                {
                    return Price.CoinBenePrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "HITBTCPRICE")
                {
                    return Price.HitBTCPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "BITFOREXPRICE")
                {
                    return Price.BitforexPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "LBANKPRICE")
                {
                    return Price.LBankPrice.GetKey(coinSymbol, field, currency_type);
                }
                else if (owner_str == "KRAKENPRICE")
                {
                    return Price.KrakenPrice.GetKey(coinSymbol, field, currency_type);
                }
                else
                {
                    // An unrecognized owner gets a fresh random GUID string, so each such call
                    // returns a different key that in practice matches no key built by the other
                    // branches or by an earlier call.
                    return Guid.NewGuid().ToString();
                }
            }

            /// <summary>
            /// Shared formatter for all per-exchange classes; the subclasses only supply the fixed
            /// exchange prefix.
            /// </summary>
            public class ExchangePrice
            {
                /// <summary>
                /// Worked example: exchange "xprice", coin "ABC", Field.Last and a Currency.Type
                /// member T give "xprice_ABC_T_Last". The currency comes before the field in the
                /// key, although the caller passes the field first.
                /// </summary>
                public static string GetKey(string exchange, string coinSymbol, Field field, Currency.Type currency_type)
                {
                    // Neither exchange nor coinSymbol is case-normalized here, so coin "abc" and
                    // coin "ABC" produce different keys.
                    return exchange + "_" + coinSymbol + "_" + currency_type.ToString() + "_" + field.ToString() ;
                }
            }

            /// <summary>
            /// Each subclass pairs one fixed prefix with ExchangePrice.GetKey. Its three-parameter
            /// GetKey overloads, rather than hides, the four-parameter base method, which stays
            /// callable through the subclass name.
            /// </summary>
            public class UpbitPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("upbitprice", coinSymbol, field, currency_type);
                }
            }

            public class BithumbPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("bithumbprice", coinSymbol, field, currency_type);
                }
            }

            public class KobitPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("kobitprice", coinSymbol, field, currency_type);
                }
            }

            public class CoinonePrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("coinoneprice", coinSymbol, field, currency_type);
                }
            }

            public class BinancePrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("binanceprice", coinSymbol, field, currency_type);
                }
            }

            public class BitfinexPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("bitfinexprice", coinSymbol, field, currency_type);
                }
            }

            public class BittrexPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("bittrexprice", coinSymbol, field, currency_type);
                }
            }

            public class PoloniexPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("poloniexprice", coinSymbol, field, currency_type);
                }
            }

            public class CEXIOPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    // Unlike the other prefixes, this one is mixed case, so keys from this class
                    // start with CEXIOprice rather than an all-lowercase prefix.
                    return ExchangePrice.GetKey("CEXIOprice", coinSymbol, field, currency_type);
                }
            }

            public class BitflyerPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("bitflyerprice", coinSymbol, field, currency_type);
                }
            }

            public class OKEXPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("okexprice", coinSymbol, field, currency_type);
                }
            }

            public class HuobiPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("huobiprice", coinSymbol, field, currency_type);
                }
            }

            public class CoinExPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("coinexprice", coinSymbol, field, currency_type);
                }
            }

            public class CoinBenePrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("coinbeneprice", coinSymbol, field, currency_type);
                }
            }

            public class HitBTCPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("hitbtcprice", coinSymbol, field, currency_type);
                }
            }

            public class BitforexPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("bitforexprice", coinSymbol, field, currency_type);
                }
            }

            public class LBankPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("lbankprice", coinSymbol, field, currency_type);
                }
            }

            public class KrakenPrice : ExchangePrice
            {
                public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
                {
                    return ExchangePrice.GetKey("krakenprice", coinSymbol, field, currency_type);
                }
            }
        }

        /// <summary>
        /// Keys for spread fields; the key carries the coin, currency and field but no exchange
        /// name.
        /// </summary>
        public class ExchangeSpread
        {
            public enum Field
            {
                AbsSpread,
                PerSpread,
            }

            /// <summary>
            /// Same order as ExchangePrice.GetKey: coin "ABC", Field.PerSpread and a Currency.Type
            /// member T give "exchangespread_ABC_T_PerSpread".
            /// </summary>
            public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
            {
                return "exchangespread_" + coinSymbol + "_" + currency_type.ToString() + "_" + field.ToString();
            }
        }

        /// <summary>
        /// Keys for trade volume totals, formatted like ExchangeSpread but with the prefix
        /// tradevolumn.
        /// </summary>
        public class TradeVolumn
        {
            public enum Field
            {
                TotalVolumn
            }

            /// <summary>
            /// Coin "ABC", Field.TotalVolumn and a Currency.Type member T give
            /// "tradevolumn_ABC_T_TotalVolumn".
            /// </summary>
            public static string GetKey(string coinSymbol, Field field, Currency.Type currency_type)
            {
                return "tradevolumn_" + coinSymbol + "_" + currency_type.ToString() + "_" + field.ToString();
            }
        }

        /// <summary>
        /// Keys for exchange rates between two currency types, with the target written before the
        /// base.
        /// </summary>
        public class FxRate
        {
            /// <summary>
            /// The owner text is used as given, without case changes: owner "src" with target type
            /// A and base type B gives "src_A_B", and swapping the two currencies gives the
            /// different key "src_B_A".
            /// </summary>
            public static string GetKey(string owner, Currency.Type target_currency_type, Currency.Type base_currency_type)
            {
                return owner + "_" + target_currency_type.ToString() + "_" + base_currency_type.ToString();
            }

            /// <summary>
            /// Fixed-owner shortcut: its result equals FxRate.GetKey when the owner is this prefix
            /// without its trailing underscore, so both paths produce the same key for the same
            /// currency pair.
            /// </summary>
            public class FxRateYahoo
            {
                public static string GetKey(Currency.Type target_currency_type, Currency.Type base_currency_type)
                {
                    return "yahoofxrate_" + target_currency_type.ToString() + "_" + base_currency_type.ToString();
                }
            }
        }

        /// <summary>
        /// Keys for named summary values of one owner.
        /// </summary>
        public class MarketSummary
        {
            /// <summary>
            /// Joins owner and name with a single underscore and no case change: owner "ownerA" and
            /// name "vol" give "ownerA_vol".
            /// </summary>
            public static string GetKey(string quoteOwnerStr, string name)
            {
                return quoteOwnerStr + "_" + name;
            }
        }

    }
}
