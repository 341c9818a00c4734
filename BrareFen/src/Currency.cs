/*
 * Describes a currency by a symbol string and a Type enum value. Each enum member has one subclass
 * that fixes both, so callers such as CurrencyManager can build a ready currency with no
 * arguments. The symbol is set once in the constructor, while Type_ stays publicly settable.
 */
using System;

namespace BrareFen
{
    public class Currency
    {
        /// <summary>
        /// Eighteen members, each matched by a subclass below whose symbol equals the member name.
        /// </summary>
        public enum Type
        {
            BTC,
            ETH,
            KRW,
            USD,
            USDT,
            EUR,
            JPY,
            GBP,
            CNH,
            CNY,
            BNB,
            XMR,
            OKB,
            HT,
            CAD,
            BCH,
            BTS,
            QTUM
        }

        /// <summary>
        /// This constructor leaves Type_ at its default, the first member BTC. A plain Currency
        /// built from any symbol therefore reports BTC until Type_ is assigned.
        /// </summary>
        public Currency(string symbol)
        {
            Symbol_ = symbol;
        }

        public string Symbol_ { get; private set;  }
        /// <summary>
        /// Because the setter is public, the type can be changed after construction without
        /// touching Symbol_, so the two can end up disagreeing.
        /// </summary>
        public Type Type_ { get; set; }
    }

    /// <summary>
    /// Every subclass follows this pattern: it passes its member name as the symbol and sets the
    /// matching Type_, keeping symbol and type consistent.
    /// </summary>
    public class KRWCurrency : Currency
    {
        public KRWCurrency() : base("KRW")
        {
            Type_ = Type.KRW;
        }
    }

    public class USDCurrency : Currency
    {
        public USDCurrency() : base("USD")
        {
            Type_ = Type.USD;
        }
    }

    public class USDTCurrency : Currency
    {
        public USDTCurrency() : base("USDT")
        {
            Type_ = Type.USDT;
        }
    }

    public class BTCCurrency : Currency
    {
        public BTCCurrency() : base("BTC")
        {
            Type_ = Type.BTC;
        }
    }

    public class BNBCurrency : Currency
    {
        public BNBCurrency() : base("BNB")
        {
            Type_ = Type.BNB;
        }
    }

    public class ETHCurrency : Currency
    {
        public ETHCurrency() : base("ETH")
        {
            Type_ = Type.ETH;
        }
    }


    public class EURCurrency : Currency
    {
        public EURCurrency() : base("EUR")
        {
            Type_ = Type.EUR;
        }
    }

    public class JPYCurrency : Currency
    {
        public JPYCurrency() : base("JPY")
        {
            Type_ = Type.JPY;
        }
    }

    public class GBPCurrency : Currency
    {
        public GBPCurrency() : base("GBP")
        {
            Type_ = Type.GBP;
        }
    }

    public class CNHCurrency : Currency
    {
        public CNHCurrency() : base("CNH")
        {
            Type_ = Type.CNH;
        }
    }

    public class CNYCurrency : Currency
    {
        public CNYCurrency() : base("CNY")
        {
            Type_ = Type.CNY;
        }
    }

    public class XMRCurrency : Currency
    {
        public XMRCurrency() : base("XMR")
        {
            Type_ = Type.XMR;
        }
    }

    public class OKBCurrency : Currency
    {
        public OKBCurrency() : base("OKB")
        {
            Type_ = Type.OKB;
        }
    }

    public class HTCurrency : Currency
    {
        /// <summary>
        /// HT and QTUM show that symbols are not fixed at three letters, so code that slices or
        /// pads symbols must not assume a length.
        /// </summary>
        public HTCurrency() : base("HT")
        {
            Type_ = Type.HT;
        }
    }

    public class BCHCurrency : Currency
    {
        public BCHCurrency() : base("BCH")
        {
            Type_ = Type.BCH;
        }
    }

    public class CADCurrency : Currency
    {
        public CADCurrency() : base("CAD")
        {
            Type_ = Type.CAD;
        }
    }

    public class BTSCurrency : Currency
    {
        public BTSCurrency() : base("BTS")
        {
            Type_ = Type.BTS;
        }
    }

    public class QTUMCurrency : Currency
    {
        public QTUMCurrency() : base("QTUM")
        {
            Type_ = Type.QTUM;
        }
    }
}
