/*
 * Defines Coin as a code and name pair with a list of exchanges, plus fixed subclasses and a
 * factory that maps a code string to a subclass instance.
 */
using System;
using System.Collections.Generic;

namespace BrareFen
{
    public class Coin
    {
        public string Code_ { get; private set; }
        public string Name_ { get; private set; }
        /// <summary>
        /// Created empty in the constructor; nothing here adds to it.
        /// </summary>
        public List<CryptoExchange> CryptoExchange_ { get; set; }

        public Coin(string code, string name)
        {
            CryptoExchange_ = new List<CryptoExchange>();
            Code_ = code;
            Name_ = name;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Only "BTC" and "ETH" are mapped; any other code,
        /// including lowercase or null, reaches the throw.
        /// </summary>
        public static Coin GetFromStr(string code)
        {
            if (code == "BTC") return new BitCoin();
            if (code == "ETH") return new Etherium();

            throw new Exception("no coin exist");
        }
    }

    public class BitCoin : Coin
    {
        public BitCoin() : base("BTC", "bitcoin")
        {
        }
    }

    public class Etherium : Coin
    {
        public Etherium() : base("ETC", "etherium")
        {
        }
    }

    public class LiteCoin : Coin
    {
        public LiteCoin() : base("LTC", "litecoin")
        {
        }
    }



    public class CoinMiningInfo
    {
        public CoinMiningInfo()
        {

        }
    }


}
