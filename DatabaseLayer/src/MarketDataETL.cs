/*
 * Loads one day's index quotes and interest-rate curves from FTP text files into the market data
 * and curve tables. ftpConnectionInitialize must be called first to set FtpConnector_, then
 * getData makes sure C:\batch exists and runs IndexData before CurveData. Each loader downloads a
 * pipe-delimited file, parses it with TextToDataSet.Convert, deletes the rows for the reference
 * date and inserts one row per record through a single reused table object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DatabaseLayer;
using System.Data;
using System.IO;

namespace DatabaseLayer
{
    public class MarketDataETL 
    {
        public FTPConnector FtpConnector_ { get; set; }

        public void ftpConnectionInitialize()
        {
            this.FtpConnector_ = new FTPConnector("ftp://203.0.113.57/" , "marketdata", Environment.GetEnvironmentVariable("MARKETDATA_FTP_PASSWORD"));
        }

        public void getData(DateTime refDate)
        {
            // Both loaders save their downloads here, so the folder is created before either one
            // runs.
            DirectoryInfo dir = new DirectoryInfo(@"C:\batch");
            if (!dir.Exists)
            {
                dir.Create();
            }

            this.IndexData(refDate);
            this.CurveData(refDate);
        }

        public void IndexData(DateTime refDate)
        {
            string refDateStr = refDate.ToString("yyyyMMdd");
            string destDir1 = @"C:\batch\INDEX_" + refDateStr + ".TXT";
            FtpConnector_.download("/marketdata/index/INDEX_" + refDateStr + ".TXT", destDir1);

            // A missing download throws before DeleteDate, so the rows already stored for that
            // date stay intact.
            if (!File.Exists(destDir1))
            {
                throw new FileNotFoundException();
            }

            DataSet indexDS = TextToDataSet.Convert(destDir1, "testTB", "|");
            clsHDAT_MARKETDATA_TB tb = new clsHDAT_MARKETDATA_TB();
            tb.REF_DT = refDateStr;
            tb.DeleteDate();
            foreach (DataRow row in indexDS.Tables[0].Select())
            {
                // Skips rows with an empty first field and codes starting with KRA, and
                // Substring(0,3) throws ArgumentOutOfRangeException for a code shorter than three
                // characters.
                if (row[0].ToString()!="" && row[1].ToString().Trim().Substring(0,3)!="KRA")
                {
                    tb.REF_DT = row[0].ToString().Trim();
                    tb.INDEX_CD = row[1].ToString().Trim();
                    // A non-empty column 10 selects the divided branch, where a LAST field of
                    // 35025 becomes 350.25, and only this branch renames KOSPI_029 to KOSPI200.
                    if (row[10].ToString().Trim() != "")
                    {
                        // 만기가 존재하는 경우 100으로 배수처리
                        if(tb.INDEX_CD.Equals("KOSPI_029"))
                        {
                            tb.INDEX_CD = "KOSPI200";
                        }
                        tb.LAST = (Convert.ToDouble(row[6].ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture)) / 100.0d;
                        tb.LOW = (Convert.ToDouble(row[7].ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture)) / 100.0d;
                        tb.HIGH = (Convert.ToDouble(row[8].ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture)) / 100.0d; ;
                    }
                    else
                    {
                         tb.LAST = Convert.ToDouble(row[6].ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture);
                        tb.LOW = Convert.ToDouble(row[7].ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture);
                        tb.HIGH = Convert.ToDouble(row[8].ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    
                    tb.Insert();
                }
            }

            // A fixed CD91 row with all three fields at 0.0185 follows the loop, and its REF_DT is
            // whatever the last inserted row set, or refDateStr when no row passed the filter.
            tb.INDEX_CD = "CD91";
            tb.LAST = 0.0185;
            tb.LOW = 0.0185;
            tb.HIGH = 0.0185;
            tb.Insert();
        }

        public void CurveData(DateTime refDate)
        {
            string refDateStr = refDate.ToString("yyyyMMdd");
            string destDir1 = @"C:\batch\IRCURVE_" + refDateStr + ".TXT";
            FtpConnector_.download("/marketdata/curve/IRCURVE_" + refDateStr + ".TXT", destDir1);

            // The fifteen tenors map in order to columns 3 through 17 of each curve row, and
            // TENOR_SEQ is the 1-based position.
            List<string> tenors = new List<string>() { "1D", "3M", "6M", "9M", "12M", "18M", "24M", "30M", "36M", "48M", "60M", "84M", "120M", "180M", "240M" };

            DataSet curveDS = TextToDataSet.Convert(destDir1, "testTB", "|");

            clsHDAT_CURVEDATA_TB tb = new clsHDAT_CURVEDATA_TB();
            // Unlike in IndexData, REF_DT stays refDateStr for every inserted row, since column 0
            // is only tested for being non-empty.
            tb.REF_DT = refDateStr;
            tb.DeleteDate();
            foreach (DataRow curveRow in curveDS.Tables[0].Select())
            {
                if (curveRow[0].ToString() != "")
                {
                    tb.CURVE_CD = curveRow[2].ToString();
                    // Column 1 set to Y gives RATE_TYP 1, S gives 0 and any other value also gives
                    // 1.
                    if (curveRow[1].ToString() == "Y")
                    {
                        tb.RATE_TYP = 1;
                    }
                    else if (curveRow[1].ToString() == "S")
                    {
                        tb.RATE_TYP = 0;
                    }
                    else
                    {
                        tb.RATE_TYP = 1;
                    }
                    for (int i = 0; i < tenors.Count; i++)
                    {
                        tb.TENOR = tenors[i];
                        tb.TENOR_SEQ = i + 1;
                        // Percent quotes become decimals rounded to five places, so 3.4567 gives
                        // 0.034567, which rounds to 0.03457.
                        tb.RATE = Math.Round(Convert.ToDouble(curveRow[i+3].ToString(), System.Globalization.CultureInfo.InvariantCulture) / 100.0d, 5);
                        tb.Insert();
                    }
                }
            }
        }
    }
}
