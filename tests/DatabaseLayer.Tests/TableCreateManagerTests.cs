using DatabaseLayer;
using Xunit;

namespace DatabaseLayer.Tests
{
    public class TableCreateManagerTests : SqliteTest
    {
        [Fact]
        public void BuildAllTablesThenSetupRebuildsAndSeeds()
        {
            var manager = new TableCreateManager();
            manager.build_all_tables();
            new clsMAST_CODE_NAME_TB { CODE = "X" }.Insert();

            // setup drops and recreates every table, so the X row is gone, and then seeds curve
            // and scenario data.
            manager.setup();

            Assert.Equal(0, new clsMAST_CODE_NAME_TB().Select().Rows.Count);
            Assert.True(new clsHDAT_CURVEDATA_TB().Select().Rows.Count > 0);
            Assert.True(new clsSET_SCENARIO_TB().Select().Rows.Count > 0);
        }
    }
}
