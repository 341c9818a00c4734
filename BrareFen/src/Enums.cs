using System;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public class Enums
    {
        public enum Coin
        {
            BTC,ETH,LTC
        }


        public enum Theme
        {
            /// <summary>
            /// Underscores stand for the spaces in the theme names.
            /// </summary>
            Expression_Dark, Green, Material, Office_Black, Office_Blue, Office_Silver, Office2013, Office2016, Office2016Touch, Summer, Transparent, Vista, VisualStudio2013, Windows7, Windows8, Windows8Touch
        }
        //Expression Dark, Green, Material, Office Black, Office Blue, Office Silver, Office2013, Office2016, Office2016Touch, Summer, Transparent, Vista, VisualStudio2013, Windows7, Windows8, Windows8Touch

        public static Coin ParseCoin(string symbol)
        {
            Coin coin = Coin.BTC;

            Enum.TryParse(symbol, true, out coin);

            return coin;
        }

    }
}
