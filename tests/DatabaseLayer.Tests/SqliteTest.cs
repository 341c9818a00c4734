using System;
using System.IO;
using DatabaseLayer;
using Xunit;

// ConnectionManager holds one static connection per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DatabaseLayer.Tests
{
    /// <summary>
    /// Each test gets a new temporary SQLite file, chosen and opened as a caller of the library does.
    /// </summary>
    public abstract class SqliteTest : IDisposable
    {
        protected readonly string path_ = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        protected SqliteTest()
        {
            ConnectionManager.set_dbms_info_sqlite(path_);
            ConnectionManager.Connection_.Open();
        }

        public virtual void Dispose()
        {
            ConnectionManager.Connection_.Close();
            File.Delete(path_);
        }
    }
}
