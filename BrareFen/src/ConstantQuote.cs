/*
 * Quote with a value fixed at construction; refreshing it leaves the value unchanged.
 */
namespace BrareFen
{
    public class ConstantQuote : Quote
    {
        public ConstantQuote(string key, double value) : base(key)
        {
            value_ = value;
        }

        public override void data_refresh(bool force)
        {

        }
    }
}
