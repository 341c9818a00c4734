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
            Assert.Equal(58, types.Count);

            foreach (Type type in types)
            {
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
                ConnectionManager.Connection_.Open();

                DataRow row = new clsMAST_INDEXFUTURES_TB { INSTRUMENT_ID = "KF1" }.Select().Rows.Cast<DataRow>().Single();
                Assert.Equal(3, Convert.ToInt32(row["QUANTITY"]));
                Assert.Equal("20240314", row["MATURITY_DT"]);

                // A field that ends in a backslash is stored as it is.
                new clsMAST_INDEXFUTURES_TB().InsertFromText(@"KF2,1,100,1,1,KOSPI\,KRW,20240101,20240314", ',');
                Assert.Equal(@"KOSPI\", new clsMAST_INDEXFUTURES_TB { INSTRUMENT_ID = "KF2" }.Select().Rows[0]["UNDERLYING_INDEX_CD"]);
            }
            finally
            {
                clsMAST_INDEXFUTURES_TB.TableDelete();
            }
        }

        [Fact]
        public void DoInstallRebuildsExistingTables()
        {
            clsMAST_INDEXFUTURES_TB.TableCreate_MariaDB();
            clsMAST_CODE_NAME_TB.TableCreate_MariaDB();
            new clsMAST_INDEXFUTURES_TB { INSTRUMENT_ID = "KF1" }.Insert();

            new DBTableInstaller().doInstall(new DataBaseInfo(),
                new List<Type> { typeof(clsMAST_INDEXFUTURES_TB), typeof(clsMAST_CODE_NAME_TB) });

            Assert.Equal(ConnectionState.Closed, ConnectionManager.Connection_.State);
            ConnectionManager.Connection_.Open();
            Assert.Empty(new clsMAST_INDEXFUTURES_TB().Select().Rows);
            Assert.Empty(new clsMAST_CODE_NAME_TB().Select().Rows);
            clsMAST_INDEXFUTURES_TB.TableDelete();
            clsMAST_CODE_NAME_TB.TableDelete();
        }
    }
}
