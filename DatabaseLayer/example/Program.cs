using System;
using System.Data;
using System.IO;
using DatabaseLayer;

namespace DatabaseLayer.Example
{
    /// <summary>
    /// Uses the library on the SQLite file named on the command line. A new file gets the tables and
    /// the curve test data; then the latest date and that date's curve are printed.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: dotnet run --project DatabaseLayer/example -- <sqlite file>");
                return;
            }

            bool isNew = !File.Exists(args[0]);
            ConnectionManager.set_dbms_info_sqlite(args[0]);
            ConnectionManager.Connection_.Open();
            if (isNew)
            {
                new TableCreateManager().build_all_tables();
                new DataFeeder.HDAT_CURVEDATA_TB().buildTestData();
            }

            clsHDAT_CURVEDATA_TB curve = new clsHDAT_CURVEDATA_TB();
            DateTime latest = curve.SelectMaxDate();
            Console.WriteLine("latest date: " + latest.ToString("yyyy-MM-dd"));
            curve.REF_DT = latest.ToString("yyyyMMdd");
            foreach (DataRow row in curve.Select("ORDER BY CURVE_CD, TENOR_SEQ").Rows)
            {
                Console.WriteLine("{0} {1,-4} {2}", row["CURVE_CD"], row["TENOR"], row["RATE"]);
            }
            ConnectionManager.Connection_.Close();
        }
    }
}
