using System.Collections.Generic;

namespace BrareFen
{
    /// <summary>
    /// Reply of the v7 quote endpoint that FxRateYahooWeb reads. Only the fields it uses are
    /// kept; the rest of each result is ignored when deserialising.
    /// </summary>
    public class FxRateYahooWeb_Quote_Json
    {
        public QuoteResponse_Json quoteResponse { get; set; }

        public class QuoteResponse_Json
        {
            public List<Result_Json> result { get; set; }
        }

        /// <summary>
        /// One quoted symbol such as "KRW=X": currency is "KRW" and regularMarketPrice is the
        /// amount of it per US dollar.
        /// </summary>
        public class Result_Json
        {
            public string currency { get; set; }
            public double regularMarketPrice { get; set; }
        }
    }
}
