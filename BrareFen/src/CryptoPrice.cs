/*
 * Abstract base for a price source that keeps coin prices by code and tells subscribers when a
 * refresh finishes. Subclasses implement the refresh and the JSON import and export, and call
 * RaiseDataRefreshed when new data is ready. CryptoPriceViewModel subscribes through
 * DataRefreshed.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    // 화폐 가격을 관리함.
    // json을 파싱해서 가격 정보를 가져와서 보유함.
    abstract public class CryptoPrice : IDataRefresh
    {
        public CryptoPrice()
        {
            Coins_ = new Dictionary<string, Coin>();
            DefinedCoinCodes_ = new HashSet<string>();
        }

        abstract public void data_refresh( bool force );


        // 코인가격정보. "BTC","ETC","ETH","LTC","XRP","BCH" 등등
        public Dictionary<string, Coin> Coins_ { get; set; }
        /// <summary>
        /// Coin codes the source knows; starts empty.
        /// </summary>
        public HashSet<string> DefinedCoinCodes_ { get; set; }

        // 현재 소비 중인지 여부.
        public bool isNowConsuming_
        {
            get
            {
                // True once at least one DataRefreshed handler is attached.
                if( null == dataRefreshed_ )
                {
                    return false;
                }
                return true;
            }
        }

        abstract public JObject exportdata_json();
        abstract public void importdata_json( JObject jobj );

        // 처리가 끝나면 알려줌.
        private EventHandler dataRefreshed_;
        public event EventHandler DataRefreshed
        {
            // Lock-free subscribe: combines the handler into a new delegate and swaps it in with
            // CompareExchange, retrying if another thread changed the field in between.
            add
            {
                EventHandler handler2;
                EventHandler handler = this.dataRefreshed_;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.dataRefreshed_, handler3, handler2);
                }
                while( (object)handler != (object)handler2 );
            }
            // Same retry loop, removing the handler instead.
            remove
            {
                EventHandler handler2;
                EventHandler handler = this.dataRefreshed_;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.dataRefreshed_, handler3, handler2);
                }
                while( (object)handler != (object)handler2 );
            }
        }
        protected void RaiseDataRefreshed()
        {
            // Copied to a local so a concurrent unsubscribe cannot null the field between the
            // check and the call; handlers run on the caller's thread.
            EventHandler handler = dataRefreshed_;
            if( handler != null )
            {
                handler((object)this, EventArgs.Empty);
            }
        }
    }

}
