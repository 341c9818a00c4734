using System;
using System.Data;
using System.IO;
using System.Linq;
using DatabaseLayer;
using Xunit;

namespace DatabaseLayer.Tests
{
    /// <summary>
    /// The ETL jobs download from the local FTP server into the working directory, a temporary
    /// folder here, and load a SQLite file. Each test uses its own date.
    /// </summary>
    public class EtlTests : SqliteTest, IClassFixture<FtpServer>
    {
        private readonly FtpServer ftp_;
        /// <summary>
        /// A new folder for each test instance keeps one test's downloads away from another's.
        /// </summary>
        private readonly string workDir_ = Path.Combine(Path.GetTempPath(), "etl-" + Guid.NewGuid());
        /// <summary>
        /// Captured before the constructor changes the current directory, so Dispose can restore
        /// it.
        /// </summary>
        private readonly string oldDir_ = Directory.GetCurrentDirectory();

        public EtlTests(FtpServer ftp)
        {
            ftp_ = ftp;
            Directory.CreateDirectory(workDir_);
            // The ETL jobs write into the current directory. That setting belongs to the whole
            // process, so this depends on tests running one at a time.
            Directory.SetCurrentDirectory(workDir_);
            clsHDAT_INSR_FUNDPRICE_INFO_TB.TableCreate();
            clsHDAT_MARKETDATA_TB.TableCreate();
            clsHDAT_CURVEDATA_TB.TableCreate();
        }

        public override void Dispose()
        {
            // Restored before the delete, so the process never keeps a removed folder as its
            // current directory.
            Directory.SetCurrentDirectory(oldDir_);
            Directory.Delete(workDir_, true);
            base.Dispose();
        }

        private FTPConnector connector()
        {
            return new FTPConnector(ftp_.Url_, FtpServer.User_, FtpServer.Password_);
        }

        private MarketDataETL marketEtl(string date)
        {
            // The three codes are stored as KOSPI200, CD91 and KOSPI. KOSPI200 prices are divided
            // by 100: 26000 → 260, 25800 → 258, 26100 → 261.
            ftp_.put("/marketdata/index/INDEX_" + date + ".TXT",
                date + "|KOSPI_029|K|0|0|0|26000|25800|26100|0|20240314",
                date + "|KRA0000001|K|0|0|0|1|1|1|0|",
                date + "|KOSPI|K|0|0|0|2600.5|2580|2610|0|");
            // Two curves of 15 percent rates each, stored as fractions: 1.5 → 0.015 and 3.125 →
            // 0.03125. Y rows become RATE_TYP 1 and S rows RATE_TYP 0.
            ftp_.put("/marketdata/curve/IRCURVE_" + date + ".TXT",
                "C|Y|IRSKRW|1.5|1.6|1.7|1.8|1.9|2.0|2.1|2.2|2.3|2.4|2.5|2.6|2.7|2.8|2.9",
                "C|S|CRSKRW|0.5|0.6|0.7|0.8|0.9|1.0|1.1|1.2|1.3|1.4|1.5|1.6|1.7|1.8|3.125");
            return new MarketDataETL { FtpConnector_ = connector() };
        }

        [Fact]
        public void FundPricesLoadOncePerDate()
        {
            // The last line, "ROWS 2", is a footer, not a fund row.
            ftp_.put("/FP_20240102.TXT",
                "20240102|F0001|Fund one|1012.5|100|10|5|1000000|400000|600000",
                "20240102|F0002|Fund two|998.25|200|0|20|2000000|0|2000000",
                "ROWS 2");
            var etl = new FundPriceETL { FtpConnector_ = connector() };

            etl.getData(new DateTime(2024, 1, 2));
            // Loading the same date a second time must still leave two rows.
            etl.getData(new DateTime(2024, 1, 2));

            var rows = new clsHDAT_INSR_FUNDPRICE_INFO_TB { REF_DT = "20240102" }.Select().Rows.Cast<DataRow>().OrderBy(r => r["FUND_CD"]).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal("Fund one", rows[0]["FUND_NM"]);
            Assert.Equal(1012.5, Convert.ToDouble(rows[0]["FUND_PRICE"]));
            Assert.Equal(2000000L, Convert.ToInt64(rows[1]["TOTAL_AMT"]));
        }

        [Fact]
        public void IndexRowsAreRenamedScaledAndFiltered()
        {
            marketEtl("20240103").getData(new DateTime(2024, 1, 3));

            var rows = new clsHDAT_MARKETDATA_TB { REF_DT = "20240103" }.Select().Rows.Cast<DataRow>().ToDictionary(r => (string)r["INDEX_CD"]);
            Assert.Equal(new[] { "CD91", "KOSPI", "KOSPI200" }, rows.Keys.OrderBy(k => k));
            Assert.Equal(new[] { 260.0, 258.0, 261.0 }, new[] { "LAST", "LOW", "HIGH" }.Select(c => Convert.ToDouble(rows["KOSPI200"][c])));
            Assert.Equal(2600.5, Convert.ToDouble(rows["KOSPI"]["LAST"]));
            Assert.Equal(0.0185, Convert.ToDouble(rows["CD91"]["LAST"]));
        }

        [Fact]
        public void CurvesAreStoredAsFractionsUnderTheDate()
        {
            marketEtl("20240104").getData(new DateTime(2024, 1, 4));

            var tb = new clsHDAT_CURVEDATA_TB { REF_DT = "20240104" };
            // 2 curves × 15 tenors = 30 rows.
            Assert.Equal(30, tb.Select().Rows.Count);
            var ytm = new clsHDAT_CURVEDATA_TB { REF_DT = "20240104", CURVE_CD = "IRSKRW", RATE_TYP = 1 }.Select("ORDER BY TENOR_SEQ").Rows;
            Assert.Equal(15, ytm.Count);
            Assert.Equal("1D", ytm[0]["TENOR"]);
            Assert.Equal(0.015, Convert.ToDouble(ytm[0]["RATE"]), 10);
            // TENOR_SEQ 15 is the last tenor, 240M.
            var spot = new clsHDAT_CURVEDATA_TB { REF_DT = "20240104", CURVE_CD = "CRSKRW", RATE_TYP = 0, TENOR_SEQ = 15 }.Select().Rows;
            Assert.Equal("240M", spot[0]["TENOR"]);
            Assert.Equal(0.03125, Convert.ToDouble(spot[0]["RATE"]), 10);
        }

        [Fact]
        public void MissingIndexFileKeepsStoredRows()
        {
            new clsHDAT_MARKETDATA_TB { REF_DT = "20240105", INDEX_CD = "OLD", LAST = 1 }.Insert();
            var etl = new MarketDataETL { FtpConnector_ = connector() };

            // The download fails before anything is deleted, so the row stored earlier for the
            // date stays.
            Assert.Throws<FileNotFoundException>(() => etl.getData(new DateTime(2024, 1, 5)));
            Assert.Equal("OLD", new clsHDAT_MARKETDATA_TB { REF_DT = "20240105" }.Select().Rows.Cast<DataRow>().Single()["INDEX_CD"]);
        }

        [Fact]
        public void BlankFundAmountThrows()
        {
            // The sixth field is empty, and reading it as a number throws.
            ftp_.put("/FP_20240108.TXT", "20240108|F0001|Fund one|1012.5|100||5|1000000|400000|600000");
            var etl = new FundPriceETL { FtpConnector_ = connector() };

            Assert.Throws<FormatException>(() => etl.getData(new DateTime(2024, 1, 8)));
        }
    }
}
