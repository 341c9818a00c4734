/*
 * Holds hard-coded sample market parameters: five series in the GBMParameter form, four in the
 * Vasicek form and one curve definition, all built by the constructor through setting(). curveData
 * writes a given curve definition into the curve table for nextDate, one row per tenor, using the
 * InitialCurve_ rates as they stand and RATE_TYP 2. The nested types are public, so callers can
 * build their own CurveDefInfo to pass in.
 */
using System;
using System.Collections.Generic;
using DatabaseLayer;



namespace DatabaseLayer
{
    public class SampleMarketDataETL
    {
        /// <summary>
        /// Level, drift and volatility for one series, where the samples give drift and volatility
        /// as decimal fractions, such as 0.14 for 14%.
        /// </summary>
        public class GBMParameter
        {
            public string Name_;
            public double Drift_;
            public double Vol_;
            public double Initial_;

        }

        /// <summary>
        /// Fields for one Vasicek-style series, with Initial_, LongTermRate_ and Vol_ given as
        /// decimal fractions in the samples.
        /// </summary>
        public class VasicekParameter
        {
            public string Name_;
            public double Initial_;
            public double Speed_;
            public double LongTermRate_;
            public double Vol_;
        }

        /// <summary>
        /// Tenor_ and InitialCurve_ are parallel lists, so rate i belongs to tenor i, and curveData
        /// throws if InitialCurve_ is shorter than Tenor_.
        /// </summary>
        public class CurveDefInfo
        {
            public string Name_;
            public List<string> Tenor_;
            public List<double> InitialCurve_;
        }

        public class CurveShift
        {
            /// <summary>
            /// Returns 0.0 whatever period string is passed.
            /// </summary>
            public double getShift(string period)
            {
                return 0.0;
            }
        }

        
        private Random random_ = new Random();
        /// <summary>
        /// Holds all five entries set up in setting(), the two Test_Stock series included.
        /// </summary>
        private List<GBMParameter> sampleIndex_ = new List<GBMParameter>();
        /// <summary>
        /// Holds both Test_IR and both Test_VOL entries.
        /// </summary>
        private List<VasicekParameter> sampleIR_ = new List<VasicekParameter>();
        private List<CurveDefInfo> sampleCurve_ = new List<CurveDefInfo>();
        public SampleMarketDataETL()
        {
            setting();
        }

        /// <summary>
        /// Runs once from the constructor, so each instance builds its own fresh copies of the
        /// sample entries.
        /// </summary>
        private void setting()
        {
            GBMParameter sampleIndex1 = new GBMParameter
            {
                Name_ = "KOSPI200",
                Initial_ = 260.0,
                Drift_ = 0.015,
                Vol_ = 0.14,
            };

            GBMParameter sampleIndex2 = new GBMParameter
            {
                Name_ = "Test_Index_1",
                Initial_ = 1000.0,
                Drift_ = 0.025,
                Vol_ = 0.3,
            };

            GBMParameter sampleIndex3 = new GBMParameter
            {
                Name_ = "Test_Index_2",
                Initial_ = 250.0,
                Drift_ = 0.01,
                Vol_ = 0.15,
            };

            GBMParameter sampleStock1 = new GBMParameter
            {
                Name_ = "Test_Stock_1",
                Initial_ = 50000.0,
                Drift_ = 0.02,
                Vol_ = 0.4,
            };

            GBMParameter sampleStock2 = new GBMParameter
            {
                Name_ = "Test_Stock_2",
                Initial_ = 1000000.0,
                Drift_ = 0.025,
                Vol_ = 0.2,
            };

            sampleIndex_.Add(sampleIndex1);
            sampleIndex_.Add(sampleIndex2);
            sampleIndex_.Add(sampleIndex3);
            sampleIndex_.Add(sampleStock1);
            sampleIndex_.Add(sampleStock2);

            VasicekParameter sampleIR1 = new VasicekParameter
            {
                Name_="Test_IR_1",
                Initial_ = 0.01,
                LongTermRate_ = 0.03,
                Speed_ = 0.1,
                Vol_ = 0.01,
            };

            VasicekParameter sampleIR2 = new VasicekParameter
            {
                Name_="Test_IR_2",
                Initial_ = 0.02,
                LongTermRate_ = 0.03,
                Speed_ = 0.15,
                Vol_ = 0.015,
            };

            VasicekParameter sampleVol1 = new VasicekParameter
            {
                Name_ = "Test_VOL_1",
                Initial_ = 0.03,
                LongTermRate_ = 0.05,
                Speed_ = 0.2,
                Vol_ = 0.02,
            };

            VasicekParameter sampleVol2 = new VasicekParameter
            {
                Name_ = "Test_VOL_2",
                Initial_ = 0.04,
                LongTermRate_ = 0.05,
                Speed_ = 0.25,
                Vol_ = 0.025,
            };

            sampleIR_.Add(sampleIR1);
            sampleIR_.Add(sampleIR2);
            sampleIR_.Add(sampleVol1);
            sampleIR_.Add(sampleVol2);

            // Eleven tenors are paired by index with eleven rates rising in steps of 0.001, from
            // 0.02 at 1M to 0.03 at 20Y.
            List<string> tenors = new List<string>(){"1M", "3M", "6M", "1Y", "2Y", "3Y", "4Y", "5Y", "7Y", "10Y", "20Y"};
            List<double> curve = new List<double>() { 0.02, 0.021, 0.022, 0.023, 0.024, 0.025, 0.026, 0.027, 0.028, 0.029, 0.03 };

            CurveDefInfo sampleCurveInfo = new CurveDefInfo{
                InitialCurve_=curve,
                Name_="IRSKRW",
                Tenor_=tenors,
            };

            sampleCurve_.Add(sampleCurveInfo);

        }

        /// <summary>
        /// No DeleteDate call comes before these inserts, unlike in the MarketDataETL loaders.
        /// </summary>
        public void curveData(CurveDefInfo curveDefInfo, CurveShift curveShift, DateTime preDate, DateTime nextDate)
        {
            clsHDAT_CURVEDATA_TB tb = new clsHDAT_CURVEDATA_TB();

            // tenorSeq always equals i + 1, so the third tenor, 6M, gets TENOR_SEQ 3.
            int tenorSeq = 1;
            tb.REF_DT = nextDate.ToString("yyyyMMdd");
            tb.CURVE_CD = curveDefInfo.Name_;

            for (int i = 0; i < curveDefInfo.Tenor_.Count; i++)
            {
                tb.TENOR = curveDefInfo.Tenor_[i];
                tb.TENOR_SEQ = tenorSeq;
                tb.RATE = curveDefInfo.InitialCurve_[i];
                // The value 2 differs from the 0 and 1 that MarketDataETL.CurveData writes.
                tb.RATE_TYP = 2;
                tenorSeq++;
                tb.Insert();
            }   
        }
    }
}
