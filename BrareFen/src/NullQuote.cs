/*
 * A placeholder quote built through the base class's parameterless constructor; its data_refresh
 * throws NotImplementedException.
 */
using System;

namespace BrareFen
{
    public class NullQuote : Quote
    {
        public NullQuote() : base()
        { 
        }


        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
    }
}
