/*
 * Runs the table classes against MariaDB through the shared static ConnectionManager.Connection_.
 * xUnit builds a new instance for each test, so the constructor picks the MariaDB settings and
 * opens the connection before every test, and Dispose closes it afterwards. One test uses
 * reflection to find every type with a TableCreate_MariaDB method, then creates and drops each
 * table. The other tests create only the tables they use and drop them again. They cover a
 * committed insert, text ending in a backslash, a parameterized insert, and doInstall.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DatabaseLayer;
using DataFeeder;
using Xunit;

namespace DatabaseLayer.Tests
{
    /// <summary>
    /// MariaDB through the ODBC DSN Hedge, which run-tests.sh starts and writes. Each test drops the
    /// tables it creates.
    /// </summary>
    public class MariaDbTests : IDisposable
    {
        public MariaDbTests()
        {
            // Called before Open, and every test below starts with the connection already open.
            ConnectionManager.set_dbms_info_mariadb();
            ConnectionManager.Connection_.Open();
        }

        public void Dispose()
        {
            ConnectionManager.Connection_.Close();
        }

        [Fact]
        public void EveryMariaDbTableCreatesAndDrops()
        {
            var types = typeof(ConnectionManager).Assembly.GetTypes().Where(t => t.GetMethod("TableCreate_MariaDB") != null).ToList();
            // Adding or removing a class with a TableCreate_MariaDB method changes this count and
            // fails the test until the number is updated.
            Assert.Equal(58, types.Count);

            foreach (Type type in types)
            {
                // Invoke(null, null) works only for static methods with no parameters. An error
                // inside the method surfaces here wrapped in a TargetInvocationException.
                type.GetMethod("TableCreate_MariaDB").Invoke(null, null);
                type.GetMethod("TableDelete").Invoke(null, null);
            }
        }

        [Fact]
        public void CommittedInsertIsReadBack()
        {
            clsMAST_INDEXFUTURES_TB.TableCreate_MariaDB();
            try
            {
                ConnectionManager.transactStart();
                new clsMAST_INDEXFUTURES_TB { INSTRUMENT_ID = "KF1", INSTRUMENT_TYP = 1, NOTIONAL = 250000, QUANTITY = 3, CURR = "KRW", MATURITY_DT = "20240314" }.Insert();
                ConnectionManager.commit();
                // A transaction left open would be rolled back here.
                ConnectionManager.Connection_.Close();
                // Reopening gives a fresh session, so the row read next can only be found if the
                // commit actually reached the database.
                ConnectionManager.Connection_.Open();

                // Single throws on zero rows or on more than one row, so exactly one row must
                // match INSTRUMENT_ID "KF1".
                DataRow row = new clsMAST_INDEXFUTURES_TB { INSTRUMENT_ID = "KF1" }.Select().Rows.Cast<DataRow>().Single();
                Assert.Equal(3, Convert.ToInt32(row["QUANTITY"]));
                Assert.Equal("20240314", row["MATURITY_DT"]);
            }
            finally
            {
                clsMAST_INDEXFUTURES_TB.TableDelete();
            }
        }

        /// <summary>
        /// A text field of a line that ends in a backslash is stored as it is, and found by it.
        /// </summary>
        [Fact]
        public void TextEndingInABackslashIsStoredAsItIs()
        {
            clsMAST_INDEXFUTURES_TB.TableCreate_MariaDB();
            clsLORVIVIO_INSR_RESULTGREEK_TB.TableCreate_MariaDB();
            clsTRADABLE_OTC_VANILLA_IRS_TB.TableCreate_MariaDB();
            try
            {
                // The sixth of the nine fields ends in a backslash right before the separator.
                // MariaDB treats backslash as an escape in string literals by default, so the
                // value must still arrive unchanged.
                new clsMAST_INDEXFUTURES_TB().InsertFromText(@"KF2,1,100,1,1,KOSPI\,KRW,20240101,20240314", ',');
                // The backslash value is also used as the filter, so the lookup has to keep it
                // intact as well.
                Assert.Equal("KF2", new clsMAST_INDEXFUTURES_TB { UNDERLYING_INDEX_CD = @"KOSPI\" }.Select().Rows[0]["INSTRUMENT_ID"]);

                new clsLORVIVIO_INSR_RESULTGREEK_TB().InsertFromText(@"20240102,P1\,1,1,KOSPI,1,0.5,0.1,0.2,10", ',');
                Assert.Equal("20240102", new clsLORVIVIO_INSR_RESULTGREEK_TB { POLICY_ID = @"P1\" }.Select().Rows[0]["CALC_DT"]);

                new clsTRADABLE_OTC_VANILLA_IRS_TB().InsertFromText(@"IRS2Y,IRS2Y\,1,3M,2Y,CD91,0,NULL", ',');
                Assert.Equal("IRS2Y", new clsTRADABLE_OTC_VANILLA_IRS_TB { INST_NM = @"IRS2Y\" }.Select().Rows[0]["INST_CD"]);
            }
            finally
            {
                clsMAST_INDEXFUTURES_TB.TableDelete();
                clsLORVIVIO_INSR_RESULTGREEK_TB.TableDelete();
                clsTRADABLE_OTC_VANILLA_IRS_TB.TableDelete();
            }
        }

        /// <summary>
        /// The FTP info table that TableCreate_MariaDB builds holds an ordinary server address.
        /// </summary>
        [Fact]
        public void FtpInfoTableHoldsAServerUrl()
        {
            clsSYS_FTP_INFO_TB.TableCreate_MariaDB();
            try
            {
                IDbCommand cmd = ConnectionManager.get_dbcommand("INSERT INTO SYS_FTP_INFO_TB ( URL ) VALUES ( @URL ) ");
                // The lambda returns the same string whatever parameter name it is given; this
                // command has only @URL.
                ConnectionManager.bind_parameters(cmd, name => "ftp://marketdata.example.com/");
                cmd.ExecuteNonQuery();
                Assert.Equal("ftp://marketdata.example.com/", new clsSYS_FTP_INFO_TB().Select().Rows[0]["URL"]);
            }
            finally
            {
                clsSYS_FTP_INFO_TB.TableDelete();
            }
        }

        [Fact]
        public void DoInstallRebuildsExistingTables()
        {
            clsMAST_INDEXFUTURES_TB.TableCreate_MariaDB();
            clsMAST_CODE_NAME_TB.TableCreate_MariaDB();
            new clsMAST_INDEXFUTURES_TB { INSTRUMENT_ID = "KF1" }.Insert();

            // A fresh DataBaseInfo and two table types are passed in. The KF1 row inserted above
            // must be gone afterwards.
            new DBTableInstaller().doInstall(new DataBaseInfo(),
                new List<Type> { typeof(clsMAST_INDEXFUTURES_TB), typeof(clsMAST_CODE_NAME_TB) });

            // doInstall leaves the shared connection closed, so it is reopened before the checks.
            Assert.Equal(ConnectionState.Closed, ConnectionManager.Connection_.State);
            ConnectionManager.Connection_.Open();
            // Select succeeds, so the table exists again. The empty result shows it was rebuilt
            // rather than kept.
            Assert.Empty(new clsMAST_INDEXFUTURES_TB().Select().Rows);
            Assert.Empty(new clsMAST_CODE_NAME_TB().Select().Rows);
            clsMAST_INDEXFUTURES_TB.TableDelete();
            clsMAST_CODE_NAME_TB.TableDelete();
        }
    }
}
