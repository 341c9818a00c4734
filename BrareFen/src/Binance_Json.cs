/*
 * Nests balance_API, the type BinanceBalance keeps as Balance_.
 */
namespace BrareFen
{
    public class Binance_Json
    {
        public Binance_Json()
        {
        }

        public class balance_API
        {
            public balance_API()
            {
            }
        }
    }
}
