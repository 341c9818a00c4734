/*
 * Empty type for bitflyer balances, with no state or behavior.
 */
namespace BrareFen
{
    public class BitflyerBalance
    {
        public BitflyerBalance()
        {
        }
    }
}
