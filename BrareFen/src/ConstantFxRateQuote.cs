/*
 * Quote whose numeric value is fixed when it is constructed: the constructor stores it in the
 * inherited value_ field, and the overridden Value_ getter returns that field unchanged.
 */
using System;

using System.Timers;
using System.Reactive.Linq;
using System.Reactive.Subjects;



using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using BrareFen;
using System.Collections.Concurrent;

namespace BrareFen
{
    public class ConstantFxRateQuote : Quote
    {
        public ConstantFxRateQuote(string key, double value) : base(key)
        {
            value_ = value; 
        }

        #region Implement Abstract Method
        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
        #endregion // Implement Abstract Method

        public override double Value_
        {
            get
            {
                return value_;
            }
        }
    }
}
