/*
 * Computes a cross rate as the base quote's value divided by the target quote's value, for both
 * current and previous values. Whenever either source quote reports any property change, it
 * re-raises a Value_ change.
 */
using System;

namespace BrareFen
{
    public class CompositeFxRateQuote : Quote
    {
        public CompositeFxRateQuote(string key, FxRateQuote target_quote, FxRateQuote base_quote) : base(key)
        {
            this.TargetQuote_ = target_quote;
            this.BaseQuote_ = base_quote;

            // The handlers are attached only here, so assigning a new TargetQuote_ or BaseQuote_
            // later leaves them on the original quotes.
            TargetQuote_.PropertyChanged += Quote__PropertyChanged;
            BaseQuote_.PropertyChanged += Quote__PropertyChanged;
        }

        private void Quote__PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RaisePropertyChanged("Value_");
        }

        public Quote TargetQuote_ { get; set; }
        public Quote BaseQuote_ { get; set; }

        /// <summary>
        /// Example: base 1300 and target 1 give 1300. A target of 0 gives infinity or NaN under
        /// double division rather than an exception.
        /// </summary>
        public override double Value_ { get => BaseQuote_.Value_ / TargetQuote_.Value_; }
        public override double PreValue_ { get => BaseQuote_.PreValue_ / TargetQuote_.PreValue_; }

        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
    }
}
