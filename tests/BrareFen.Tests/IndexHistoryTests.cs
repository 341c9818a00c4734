using System.IO;
using System.Linq;
using DatabaseLayer;
using Xunit;

namespace BrareFen.Tests
{
    public class IndexHistoryTests
    {
        [Fact]
        public void IndexHistoryPaneListsTheStoredIndexesAndTheirDays()
        {
            ProgramStart.Run();
            // What App does at start with a new history file.
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            ConnectionManager.set_dbms_info_sqlite(path);
            ConnectionManager.Connection_.Open();
            try
            {
                new TableCreateManager().build_all_tables();
                foreach (var row in new[] { ("20240102", "KOSPI200", 350.5), ("20240103", "KOSPI200", 352.0),
                                            ("20240103", "KOSDAQ150", 1200.0), ("20240102", "OLD", 1.0) })
                {
                    new clsHDAT_MARKETDATA_TB { REF_DT = row.Item1, INDEX_CD = row.Item2, LAST = row.Item3, LOW = row.Item3, HIGH = row.Item3 }.Insert();
                }

                var vm = new IndexHistoryDataViewModel();
                vm.data_refresh();
                Assert.Equal(new[] { "KOSDAQ150", "KOSPI200" }, vm.IndexList_);

                vm.select_index("KOSPI200");
                Assert.Equal(new[] { "20240102", "20240103" }, vm.HistoryDataList_.Select(r => r.REF_DT));
                Assert.Equal(new[] { 350.5, 352.0 }, vm.HistoryDataList_.Select(r => r.LAST));
            }
            finally
            {
                ConnectionManager.Connection_.Close();
                File.Delete(path);
            }
        }
    }
}
