/*
 * Multiplies a coin quote, an FX rate quote and a BTC conversion quote into one value, under an
 * empty key.
 */
using System;

namespace BrareFen
{
    /// <summary>
    /// This class combines available one coin price and., value convert rate, BTC converted price
    /// </summary>
    public class ConversionQuote : Quote
    {
        /// <summary>
        /// No change handlers are attached to the three quotes, so their changes raise no
        /// notification here. PreValue_ is not overridden, so it comes from the base class.
        /// </summary>
        public ConversionQuote(string coin, Quote quote, Quote fxrateQuote, Quote btcConvQuote) : base("")
        {

            CoinQuote_ = quote;
            
            FxRateQuote_ = fxrateQuote;
            
            BTCConvQuote_ = btcConvQuote;

        }

        public Quote CoinQuote_ { get; set; }
        public Quote FxRateQuote_ { get; set; }
        public Quote BTCConvQuote_ { get; set; }

        public override double Value_ { get => (this.CoinQuote_.Value_ * this.FxRateQuote_.Value_* this.BTCConvQuote_.Value_); }

        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
    }
}
