// Stand-in for DbLinq's DataContext and Table<T> (DbLinq is not served; Mono's System.Data.Linq holds no DbLinq
// types). The entities' System.Data.Linq.Mapping attributes give the table ([Table(Name)]) and the columns
// ([Column(Name, Storage, DbType, IsPrimaryKey, IsDbGenerated)]). A table is read whole when it is enumerated and
// queried in memory (LINQ to objects); rows of one context keep one object per primary key; SubmitChanges
// writes the inserted, deleted and changed entities with parameters and reads generated keys back. A table
// the mapping names and the database lacks is created from the mapping (DbLinq's CreateDatabase does so for
// a whole database). Associations are not loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using DbLinq.Vendor;

namespace DbLinq.Data.Linq
{
    public class DataContext : IDisposable
    {
        private readonly Dictionary<Type, ITable> tables = new Dictionary<Type, ITable>();
        private readonly HashSet<string> checkedTables = new HashSet<string>();
        private readonly bool ownsConnection;

        public IDbConnection Connection { get; private set; }
        public IVendor Vendor { get; private set; }

        public DataContext(IDbConnection connection, IVendor vendor) : this(connection, null, vendor) { }
        public DataContext(IDbConnection connection, MappingSource mappingSource, IVendor vendor)
        {
            Connection = connection;
            Vendor = vendor ?? new DbLinq.Sqlite.SqliteVendor();
        }
        public DataContext(IDbConnection connection, MappingSource mappingSource) : this(connection, mappingSource, null) { }
        public DataContext(IDbConnection connection) : this(connection, null, null) { }
        public DataContext(string connectionString) : this(connectionString, null) { }
        public DataContext(string connectionString, MappingSource mappingSource)
            : this(new Mono.Data.Sqlite.SqliteConnection(connectionString), mappingSource, null)
        {
            ownsConnection = true;
        }

        public Table<T> GetTable<T>() where T : class
        {
            ITable table;
            if (!tables.TryGetValue(typeof(T), out table))
            {
                table = new Table<T>(this);
                tables.Add(typeof(T), table);
            }
            return (Table<T>)table;
        }

        public void SubmitChanges()
        {
            OpenConnection();
            using (IDbTransaction tran = Connection.BeginTransaction())
            {
                foreach (ITable table in tables.Values.ToList())
                    table.Submit(tran);
                tran.Commit();
            }
            foreach (ITable table in tables.Values)
                table.AcceptChanges();
        }

        public void Dispose()
        {
            if (Connection != null && Connection.State != ConnectionState.Closed)
                Connection.Close();
            if (ownsConnection && Connection != null)
                Connection.Dispose();
        }

        internal void OpenConnection()
        {
            if (Connection.State != ConnectionState.Open)
                Connection.Open();
        }

        internal IDbCommand Command(string sql, IDbTransaction tran, IList<object> values)
        {
            IDbCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = tran;
            for (int i = 0; i < values.Count; i++)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = values[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        internal void EnsureTable(EntityMapping map)
        {
            if (!checkedTables.Add(map.TableName))
                return;
            OpenConnection();
            var cols = map.Columns.Select(c => Vendor.QuoteName(c.Name) + " " + c.SqlType
                + (c.IsPrimaryKey && c.IsDbGenerated && map.Keys.Count == 1 ? " PRIMARY KEY AUTOINCREMENT" : ""));
            if (map.Keys.Count > 0 && !(map.Keys.Count == 1 && map.Keys[0].IsDbGenerated))
                cols = cols.Concat(new[] { "PRIMARY KEY (" + string.Join(",", map.Keys.Select(k => Vendor.QuoteName(k.Name))) + ")" });
            using (IDbCommand cmd = Command("CREATE TABLE IF NOT EXISTS " + Vendor.QuoteName(map.TableName) + " (" + string.Join(", ", cols) + ")", null, new object[0]))
                cmd.ExecuteNonQuery();
        }
    }

    internal interface ITable
    {
        void Submit(IDbTransaction tran);
        void AcceptChanges();
    }

    public sealed class Table<T> : IQueryable<T>, IOrderedQueryable<T>, ITable where T : class
    {
        private readonly DataContext context;
        private readonly EntityMapping map = EntityMapping.Of(typeof(T));
        private readonly Dictionary<string, T> identity = new Dictionary<string, T>();
        private readonly Dictionary<T, object[]> originals = new Dictionary<T, object[]>();
        private readonly List<T> inserts = new List<T>();
        private readonly List<T> deletes = new List<T>();
        private readonly EnumerableQuery<T> query;

        internal Table(DataContext context)
        {
            this.context = context;
            // A query runs over the rows read at its enumeration (LINQ to objects).
            query = new EnumerableQuery<T>(new Rows(this));
        }

        public void InsertOnSubmit(T entity)
        {
            if (!inserts.Contains(entity))
                inserts.Add(entity);
            deletes.Remove(entity);
        }

        public void InsertAllOnSubmit(IEnumerable<T> entities)
        {
            foreach (T e in entities) InsertOnSubmit(e);
        }

        public void DeleteOnSubmit(T entity)
        {
            if (inserts.Remove(entity))
                return;
            if (!deletes.Contains(entity))
                deletes.Add(entity);
        }

        public void DeleteAllOnSubmit(IEnumerable<T> entities)
        {
            foreach (T e in entities.ToList()) DeleteOnSubmit(e);
        }

        private List<T> Load()
        {
            context.EnsureTable(map);
            var result = new List<T>();
            string sql = "SELECT " + string.Join(", ", map.Columns.Select(c => context.Vendor.QuoteName(c.Name))) + " FROM " + context.Vendor.QuoteName(map.TableName);
            using (IDbCommand cmd = context.Command(sql, null, new object[0]))
            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] values = new object[map.Columns.Count];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = map.Columns[i].FromDb(reader.IsDBNull(i) ? null : reader.GetValue(i));
                    string key = map.KeyOf(values);
                    T entity;
                    if (key == null || !identity.TryGetValue(key, out entity))
                    {
                        entity = (T)Activator.CreateInstance(typeof(T), true);
                        for (int i = 0; i < values.Length; i++)
                            map.Columns[i].Set(entity, values[i]);
                        originals[entity] = values;
                        if (key != null) identity[key] = entity;
                    }
                    result.Add(entity);
                }
            }
            return result;
        }

        void ITable.Submit(IDbTransaction tran)
        {
            if (inserts.Count + deletes.Count + originals.Count == 0)
                return;
            context.EnsureTable(map);
            string table = context.Vendor.QuoteName(map.TableName);
            foreach (T entity in deletes)
            {
                object[] key = map.Keys.Select(k => k.ToDb(k.Get(entity))).ToArray();
                using (IDbCommand cmd = context.Command("DELETE FROM " + table + " WHERE " + Where(map.Keys, 0), tran, key))
                    cmd.ExecuteNonQuery();
            }
            foreach (var pair in originals)
            {
                if (deletes.Contains(pair.Key)) continue;
                var changed = map.Columns.Where((c, i) => !c.IsPrimaryKey && !Equals(c.Get(pair.Key), pair.Value[i])).ToList();
                if (changed.Count == 0 || map.Keys.Count == 0) continue;
                var values = changed.Select(c => c.ToDb(c.Get(pair.Key))).Concat(map.Keys.Select(k => k.ToDb(pair.Value[map.Columns.IndexOf(k)]))).ToList();
                string set = string.Join(", ", changed.Select((c, i) => context.Vendor.QuoteName(c.Name) + " = @p" + i));
                using (IDbCommand cmd = context.Command("UPDATE " + table + " SET " + set + " WHERE " + Where(map.Keys, changed.Count), tran, values))
                    cmd.ExecuteNonQuery();
            }
            foreach (T entity in inserts)
            {
                var cols = map.Columns.Where(c => !c.IsDbGenerated).ToList();
                string sql = "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => context.Vendor.QuoteName(c.Name)))
                    + ") VALUES (" + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")";
                using (IDbCommand cmd = context.Command(sql, tran, cols.Select(c => c.ToDb(c.Get(entity))).ToList()))
                    cmd.ExecuteNonQuery();
                foreach (ColumnMapping generated in map.Columns.Where(c => c.IsDbGenerated))
                    using (IDbCommand cmd = context.Command(context.Vendor.LastInsertIdSql, tran, new object[0]))
                        generated.Set(entity, generated.FromDb(cmd.ExecuteScalar()));
            }
        }

        private string Where(List<ColumnMapping> keys, int first)
        {
            return string.Join(" AND ", keys.Select((k, i) => context.Vendor.QuoteName(k.Name) + " = @p" + (first + i)));
        }

        void ITable.AcceptChanges()
        {
            foreach (T entity in deletes)
            {
                originals.Remove(entity);
                foreach (var pair in identity.Where(p => p.Value == entity).ToList()) identity.Remove(pair.Key);
            }
            foreach (T entity in inserts)
                originals[entity] = null;
            foreach (T entity in originals.Keys.ToList())
            {
                object[] values = map.Columns.Select(c => c.Get(entity)).ToArray();
                originals[entity] = values;
                string key = map.KeyOf(values);
                if (key != null) identity[key] = entity;
            }
            inserts.Clear();
            deletes.Clear();
        }

        public IEnumerator<T> GetEnumerator() { return Load().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public Type ElementType { get { return typeof(T); } }
        public Expression Expression { get { return ((IQueryable)query).Expression; } }
        public IQueryProvider Provider { get { return ((IQueryable)query).Provider; } }

        private sealed class Rows : IEnumerable<T>
        {
            private readonly Table<T> table;
            public Rows(Table<T> table) { this.table = table; }
            public IEnumerator<T> GetEnumerator() { return table.Load().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }

    internal sealed class EntityMapping
    {
        private static readonly Dictionary<Type, EntityMapping> cache = new Dictionary<Type, EntityMapping>();
        public string TableName;
        public List<ColumnMapping> Columns = new List<ColumnMapping>();
        public List<ColumnMapping> Keys;

        public static EntityMapping Of(Type type)
        {
            lock (cache)
            {
                EntityMapping map;
                if (cache.TryGetValue(type, out map)) return map;
                map = new EntityMapping();
                var table = (TableAttribute)type.GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault();
                map.TableName = table != null && !string.IsNullOrEmpty(table.Name) ? table.Name : type.Name;
                foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    var col = (ColumnAttribute)prop.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault();
                    if (col != null)
                        map.Columns.Add(new ColumnMapping(type, prop, col));
                }
                map.Keys = map.Columns.Where(c => c.IsPrimaryKey).ToList();
                cache[type] = map;
                return map;
            }
        }

        public string KeyOf(object[] values)
        {
            if (Keys.Count == 0) return null;
            return string.Join("\u0001", Keys.Select(k => Convert.ToString(values[Columns.IndexOf(k)], CultureInfo.InvariantCulture)));
        }
    }

    internal sealed class ColumnMapping
    {
        private readonly PropertyInfo property;
        private readonly FieldInfo storage;
        public readonly string Name;
        public readonly string SqlType;
        public readonly bool IsPrimaryKey;
        public readonly bool IsDbGenerated;
        private readonly Type valueType;

        public ColumnMapping(Type entity, PropertyInfo prop, ColumnAttribute col)
        {
            property = prop;
            if (!string.IsNullOrEmpty(col.Storage))
                for (Type t = entity; t != null && storage == null; t = t.BaseType)
                    storage = t.GetField(col.Storage, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Name = string.IsNullOrEmpty(col.Name) ? prop.Name : col.Name;
            IsPrimaryKey = col.IsPrimaryKey;
            IsDbGenerated = col.IsDbGenerated;
            valueType = storage != null ? storage.FieldType : prop.PropertyType;
            string dbType = (col.DbType ?? "").Replace("NOT NULL", "").Trim();
            SqlType = dbType.Length > 0 && !dbType.Contains("IDENTITY") ? dbType : "";
            if (IsDbGenerated || SqlType.Length == 0)
                SqlType = IsNumber(Nullable.GetUnderlyingType(valueType) ?? valueType) && !IsFraction(valueType) ? "INTEGER" : SqlType.Length == 0 ? "TEXT" : SqlType;
        }

        private static bool IsNumber(Type t) { return t.IsPrimitive || t == typeof(decimal); }
        private static bool IsFraction(Type t) { t = Nullable.GetUnderlyingType(t) ?? t; return t == typeof(double) || t == typeof(float) || t == typeof(decimal); }

        public object Get(object entity) { return storage != null ? storage.GetValue(entity) : property.GetValue(entity, null); }

        public void Set(object entity, object value)
        {
            if (storage != null) storage.SetValue(entity, value);
            else property.SetValue(entity, value, null);
        }

        public object ToDb(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1 : 0;
            return value;
        }

        public object FromDb(object value)
        {
            Type t = Nullable.GetUnderlyingType(valueType) ?? valueType;
            if (value == null || value is DBNull)
                return valueType.IsValueType && Nullable.GetUnderlyingType(valueType) == null ? Activator.CreateInstance(valueType) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (t == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (t == typeof(DateTime)) return value is DateTime ? value : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (t == typeof(bool)) return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            if (t == typeof(byte[])) return value;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }
    }
}
