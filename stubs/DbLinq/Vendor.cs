// Stand-in for DbLinq's vendors (DbLinq.Vendor.IVendor, DbLinq.Sqlite.SqliteVendor): the SQL dialect a
// DataContext writes. Only SQLite is here; it quotes names and reads the new row's generated key.
namespace DbLinq.Vendor
{
    public interface IVendor
    {
        string VendorName { get; }
        string QuoteName(string name);
        string LastInsertIdSql { get; }
    }
}

namespace DbLinq.Sqlite
{
    public class SqliteVendor : DbLinq.Vendor.IVendor
    {
        public string VendorName { get { return "SQLite"; } }

        // "main.t_table" names the schema and the table: each part is quoted on its own.
        public string QuoteName(string name)
        {
            return string.Join(".", System.Array.ConvertAll(name.Split('.'), p => "\"" + p.Replace("\"", "\"\"") + "\""));
        }

        public string LastInsertIdSql { get { return "SELECT last_insert_rowid()"; } }
    }
}
