using System;
using System.IO;
using DatabaseLayer;
using Xunit;

namespace DatabaseLayer.Tests
{
    public class TableCreateManagerTests : IDisposable
    {
        private readonly string path_ = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public TableCreateManagerTests()
        {
            ConnectionManager.set_dbms_info_sqlite(path_);
            ConnectionManager.Connection_.Open();
        }

        public void Dispose()
        {
            ConnectionManager.Connection_.Close();
            File.Delete(path_);
        }

        [Fact]
        public void BuildAllTablesThenSetupRebuildsAndSeeds()
        {
            var manager = new TableCreateManager();
            manager.build_all_tables();
            new clsMAST_CODE_NAME_TB { CODE = "X" }.Insert();

            manager.setup();

            Assert.Equal(0, new clsMAST_CODE_NAME_TB().Select().Rows.Count);
            Assert.True(new clsHDAT_CURVEDATA_TB().Select().Rows.Count > 0);
            Assert.True(new clsSET_SCENARIO_TB().Select().Rows.Count > 0);
        }
    }
}
