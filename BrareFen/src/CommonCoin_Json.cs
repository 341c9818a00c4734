/*
 * Abstract numeric view of one ticker entry. Subclasses parse their own fields, and Maturity
 * defaults to non-futures text.
 */
namespace BrareFen
{
    public abstract class CommonCoin_Json
    { 
        public abstract double Last();
        public abstract double Change();
        public abstract double ChangePrice();
        public abstract double TradeAmount();
        public abstract double TradeAmountPrice();
        public virtual string Maturity()
        {
            return "this is not a futures";
        }
    }
 
 
}
