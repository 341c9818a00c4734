/*
 * Multiplies three quotes into one product quote, for current and previous values. Its key is
 * built from the member keys, and it re-raises a Value_ change when any subscribed member changes
 * any property. The two-quote form fills the third slot with the base class's IdentityQuote_, so
 * the product formula always has three factors.
 */
using System;

namespace BrareFen
{
    public class CompositeQuote : Quote
    {
        /// <summary>
        /// Key example: member keys A and B give A_B_comp.
        /// </summary>
        public CompositeQuote(Quote quote1, Quote quote2) : base(quote1.Key_ + "_" + quote2.Key_ + "_comp")
        {
            Quote1_ = quote1;
            Quote2_ = quote2;
            // IdentityQuote_ is not subscribed, so in this form only the first two quotes drive
            // change notifications.
            Quote3_ = IdentityQuote_;

            Quote1_.PropertyChanged += Quote__PropertyChanged;
            Quote2_.PropertyChanged += Quote__PropertyChanged;
        }

        private void Quote__PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RaisePropertyChanged("Value_");
        }

        /// <summary>
        /// Key example: A, B and C give A_B_C_comp.
        /// </summary>
        public CompositeQuote(Quote quote1, Quote quote2, Quote quote3) : base(quote1.Key_ + "_" + quote2.Key_ + "_" + quote3.Key_+"_comp")
        {
            Quote1_ = quote1;
            Quote2_ = quote2;
            Quote3_ = quote3;


            Quote1_.PropertyChanged +=Quote__PropertyChanged;
            Quote2_.PropertyChanged +=Quote__PropertyChanged;
            Quote3_.PropertyChanged += Quote__PropertyChanged;
        }

        public Quote Quote1_ { get; set; }
        public Quote Quote2_ { get; set; }
        public Quote Quote3_ { get; set; }

        /// <summary>
        /// Example: factors 2, 3 and 4 give 24. If any factor's value changes, the product changes,
        /// but only subscribed factors announce it.
        /// </summary>
        public override double Value_ { get => (this.Quote1_.Value_ * this.Quote2_.Value_ * this.Quote3_.Value_); }
        public override double PreValue_ { get => (this.Quote1_.PreValue_ * this.Quote2_.PreValue_ * this.Quote3_.PreValue_); }

        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
    }
}
