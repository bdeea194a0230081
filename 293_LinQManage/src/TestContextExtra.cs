/*
 * Adds constructors that take an existing connection and an SQL dialect. The one-argument form
 * fixes the dialect to SqliteVendor, so SQLite SQL is generated unless a caller passes another
 * vendor.
 */
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using System.Data.Linq.Mapping;
using System.Data;
using DbLinq.Sqlite;

namespace LinQManage
{
    public partial class TestContext : DataContext
    {
        public TestContext(IDbConnection connection)
            : base(connection, new SqliteVendor())
        {
        }

        public TestContext(IDbConnection connection, IVendor sqlDialect)
            : base(connection, sqlDialect)
        {
        }

        public TestContext(IDbConnection connection, MappingSource mappingSource, IVendor sqlDialect)
            : base(connection, mappingSource, sqlDialect)
        {}
    }
}
