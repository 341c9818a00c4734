/*
 * Downloads a pipe-delimited fund price file for one date over FTP, parses it into a DataSet and
 * reloads that date in the fund price table. ftpConnectionInitialize must run before getData or
 * FundData, because FundData uses FtpConnector_ without setting it. The delete uses the requested
 * date, while each inserted row takes its date from column 0 of the file.
 */
using System;
using System.Linq;
using System.Text;
using DatabaseLayer;
using System.Data;

namespace DatabaseLayer
{
    public class FundPriceETL
    {
        public FTPConnector FtpConnector_ { get; set; }

        public void ftpConnectionInitialize()
        {
            this.FtpConnector_ = new FTPConnector("ftp://203.0.113.57/", "marketdata", Environment.GetEnvironmentVariable("MARKETDATA_FTP_PASSWORD"));
        }

        public void getData(DateTime refDate)
        {
            this.FundData(refDate);
        }

        public void FundData(DateTime refDate)
        {
            string refDateStr = refDate.ToString("yyyyMMdd");
            // The local name follows the remote one, so a refDate formatted as yyyyMMdd gives
            // FP_yyyyMMdd.TXT under C:\batch.
            string destDir1 = @"C:\batch\FP_" + refDateStr + ".TXT";
            FtpConnector_.download("/FP_" + refDateStr + ".TXT", destDir1);

            DataSet fpDS = TextToDataSet.Convert(destDir1, "testTB", "|");
            
            clsHDAT_INSR_FUNDPRICE_INFO_TB fp_tb = new clsHDAT_INSR_FUNDPRICE_INFO_TB();
            fp_tb.REF_DT = refDateStr;
            // Existing rows for the date are cleared before the loop, so a rerun for the same date
            // replaces them instead of adding to them.
            fp_tb.DeleteDate();
            foreach (DataRow row in fpDS.Tables[0].Select())
            {
                fp_tb.REF_DT = row[0].ToString().Trim();
                fp_tb.FUND_CD = row[1].ToString().Trim();
                fp_tb.FUND_NM = row[2].ToString().Trim();
                // Only the price is parsed with invariant culture, and a blank or non-numeric
                // field throws FormatException, leaving the rows inserted so far in place.
                fp_tb.FUND_PRICE = Convert.ToDouble(row[3].ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture);
                fp_tb.ACC_UNIT = Convert.ToInt64(row[4].ToString().Trim());
                fp_tb.INFLOW_UNIT = Convert.ToInt64(row[5].ToString().Trim());
                fp_tb.OUTFLOW_UNIT = Convert.ToInt64(row[6].ToString().Trim());
                fp_tb.TOTAL_AMT = Convert.ToInt64(row[7].ToString().Trim());
                fp_tb.STOCK_AMT = Convert.ToInt64(row[8].ToString().Trim());
                fp_tb.BOND_AMT = Convert.ToInt64(row[9].ToString().Trim());
                fp_tb.Insert();
            }
        }
    }
}
