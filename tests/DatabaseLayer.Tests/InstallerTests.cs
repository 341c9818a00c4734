using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DatabaseLayer;
using DataFeeder;
using Xunit;

namespace DatabaseLayer.Tests
{
    public class InstallerTests : SqliteTest
    {
        [Fact]
        public void DoInstallRebuildsExistingTables()
        {
            clsMAST_CODE_NAME_TB.TableCreate();
            clsHDAT_CURVEDATA_TB.TableCreate();
            // With rows present, empty tables after doInstall show that the tables were dropped
            // and rebuilt.
            new clsMAST_CODE_NAME_TB { CODE = "X" }.Insert();
            new clsHDAT_CURVEDATA_TB { CURVE_CD = "X" }.Insert();

            new DBTableInstaller().doInstall(new DataBaseInfo(),
                new List<Type> { typeof(clsMAST_CODE_NAME_TB), typeof(clsHDAT_CURVEDATA_TB) });

            // doInstall leaves the shared connection closed.
            Assert.Equal(ConnectionState.Closed, ConnectionManager.Connection_.State);
            Assert.Empty(new clsMAST_CODE_NAME_TB().Select().Rows);
            Assert.Empty(new clsHDAT_CURVEDATA_TB().Select().Rows);
        }

        [Fact]
        public void ConnectionThatCannotOpenFailsTheInstall()
        {
            // The folder does not exist, so the connection cannot open.
            ConnectionManager.set_dbms_info_sqlite(Path.Combine(path_ + ".missing", "x.db"));
            var info = new DataBaseInfo();

            Assert.False(info.connect());
            // Assert.Throws requires exactly Exception, not a subclass.
            var ex = Assert.Throws<Exception>(() =>
                new DBTableInstaller().doInstall(info, new List<Type> { typeof(clsMAST_CODE_NAME_TB) }));
            Assert.Equal("db connect fail", ex.Message);
        }
    }
}
