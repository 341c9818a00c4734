using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DatabaseLayer;
using Xunit;

namespace DatabaseLayer.Tests
{
    public class MarketDataTests : SqliteTest
    {
        /// <summary>
        /// Sorted, so the asserts do not depend on the order the query returns rows.
        /// </summary>
        private static List<string> column(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).OrderBy(s => s).ToList();
        }

        [Fact]
        public void CurveTestDataQueries()
        {
            clsHDAT_CURVEDATA_TB.TableCreate();
            // The seed data covers 453 IRSKRW dates, the last being 2015-06-04.
            new DataFeeder.HDAT_CURVEDATA_TB().buildTestData();
            var tb = new clsHDAT_CURVEDATA_TB();

            Assert.Equal(new DateTime(2015, 6, 4), tb.SelectMaxDate());
            Assert.Equal(new[] { "IRSKRW" }, column(tb.SelectCurveListSelect(new DateTime(2015, 6, 4))));
            Assert.Equal(453, tb.SelectDates("IRSKRW").Rows.Count);
            // The range includes its start date: 20150330 is returned.
            Assert.Equal(new[] { "20150330", "20150604" },
                column(tb.SelectDates("IRSKRW", new DateTime(2015, 3, 30), new DateTime(2015, 12, 31))));
            var latest = new clsHDAT_CURVEDATA_TB { REF_DT = "20150604", TENOR = "20Y" }.Select();
            Assert.Equal(0.02315, Convert.ToDouble(latest.Rows[0]["RATE"]), 10);

            tb.REF_DT = "20150604";
            // DeleteDate removes only the rows of REF_DT, so the maximum falls back to the
            // previous date, 20150330.
            tb.DeleteDate();
            Assert.Equal(new DateTime(2015, 3, 30), tb.SelectMaxDate());
        }

        [Fact]
        public void SeedGivesTenorDefinition()
        {
            clsHDAT_CURVEDATA_TB.TableCreate();
            // The seed supplies IRSKRW's 15 tenors in TENOR_SEQ order.
            clsHDAT_CURVEDATA_TB.TableInitialize();

            var tenors = new clsHDAT_CURVEDATA_TB().SelectTenorDef("IRSKRW").Rows.Cast<DataRow>().Select(r => (string)r[0]);
            Assert.Equal(new[] { "1D", "3M", "6M", "9M", "12M", "18M", "24M", "30M", "36M", "48M", "60M", "84M", "120M", "180M", "240M" }, tenors);
        }

        [Fact]
        public void SampleCurveIsStoredUnderNextDate()
        {
            clsHDAT_CURVEDATA_TB.TableCreate();
            var info = new SampleMarketDataETL.CurveDefInfo { Name_ = "IRSKRW", Tenor_ = new List<string> { "1M", "3M" }, InitialCurve_ = new List<double> { 0.02, 0.021 } };

            // The curve is stored under the second date, 20240103, with RATE_TYP 2. TENOR_SEQ
            // starts at 1, so "3M" is 2. With this CurveShift the rate stays 0.021.
            new SampleMarketDataETL().curveData(info, new SampleMarketDataETL.CurveShift(), new DateTime(2024, 1, 2), new DateTime(2024, 1, 3));

            var rows = new clsHDAT_CURVEDATA_TB { REF_DT = "20240103", CURVE_CD = "IRSKRW", RATE_TYP = 2 }.Select("ORDER BY TENOR_SEQ").Rows;
            Assert.Equal(2, rows.Count);
            Assert.Equal("3M", rows[1]["TENOR"]);
            Assert.Equal(2, Convert.ToInt32(rows[1]["TENOR_SEQ"]));
            Assert.Equal(0.021, Convert.ToDouble(rows[1]["RATE"]));
        }

        [Fact]
        public void MarketDataQueries()
        {
            clsHDAT_MARKETDATA_TB.TableCreate();
            new clsHDAT_MARKETDATA_TB { REF_DT = "20240102", INDEX_CD = "A", LAST = 1 }.Insert();
            new clsHDAT_MARKETDATA_TB { REF_DT = "20240102", INDEX_CD = "B", LAST = 2 }.Insert();
            new clsHDAT_MARKETDATA_TB { REF_DT = "20240103", INDEX_CD = "A", LAST = 3 }.Insert();
            var tb = new clsHDAT_MARKETDATA_TB();

            Assert.Equal(new DateTime(2024, 1, 3), tb.SelectMaxDate());
            Assert.Equal("20240103", tb.SelectMaxDateSelect());
            Assert.Equal(new[] { "A", "B" }, column(tb.SelectIndexListSelect(new DateTime(2024, 1, 2))));
            Assert.Equal(new[] { "20240102", "20240103" }, column(tb.SelectDates("A")));
            Assert.Equal(new[] { "20240103" }, column(tb.SelectDates("A", new DateTime(2024, 1, 3), new DateTime(2024, 1, 3))));

            // DeleteIndex removes B for every date. DeleteDate then removes A's 20240103 row,
            // leaving A on 20240102.
            new clsHDAT_MARKETDATA_TB { INDEX_CD = "B" }.DeleteIndex();
            new clsHDAT_MARKETDATA_TB { REF_DT = "20240103" }.DeleteDate();
            Assert.Equal("A", tb.Select().Rows.Cast<DataRow>().Single()["INDEX_CD"]);
            Assert.Equal("20240102", tb.SelectMaxDateSelect());
        }

        [Fact]
        public void TextFileBecomesDataSet()
        {
            string file = path_ + ".txt";
            // Columns are named _1, _2, … by the widest line, and shorter lines get DBNull in the
            // missing ones. The trailing "ROWS 2" line is not a row.
            File.WriteAllText(file, "a1|b1|c1\r\nd1|e1\r\nROWS 2\r\n");

            DataTable dt = TextToDataSet.Convert(file, "T", "|").Tables["T"];

            Assert.Equal(new[] { "_1", "_2", "_3" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("e1", dt.Rows[1]["_2"]);
            Assert.Equal(DBNull.Value, dt.Rows[1]["_3"]);

            // A data line shorter than "ROWS" is a row too.
            File.WriteAllText(file, "a|b\r\nc\r\n");
            Assert.Equal(2, TextToDataSet.Convert(file, "T", "|").Tables["T"].Rows.Count);
            File.Delete(file);
        }
    }
}
