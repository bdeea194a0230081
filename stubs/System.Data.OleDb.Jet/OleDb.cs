// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0) behind System.Data.OleDb, which Mono does
// not implement. The OleDb classes and members the bill libraries call, handing the connection to SQLite:
// the connection string's Data Source is opened as a SQLite database (System.Data.SQLite's connection), and
// the statements run as given. Parameters bind by position to the `?` marks, as Jet binds them. Only the Jet
// provider is taken; another provider (an Excel file through ACE) is refused, as a machine without it does.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace System.Data.OleDb.Jet
{
    public enum OleDbType
    {
        VarChar = 200,
        LongVarWChar = 203,
        VarWChar = 202,
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : DbConnection
    {
        private string connectionString = string.Empty;
        internal SQLiteConnection Inner { get; private set; }

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return Setting("Data Source"); } }
        public override string ServerVersion { get { return Inner == null ? string.Empty : Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }

        private string Setting(string key)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object value;
            return builder.TryGetValue(key, out value) ? Convert.ToString(value) : string.Empty;
        }

        public override void Open()
        {
            string provider = Setting("Provider");
            if (!provider.StartsWith("Microsoft.Jet.OLEDB", StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("未在本机上注册“" + provider + "”提供程序。");
            string file = DataSource;
            if (!File.Exists(file))
                throw new FileNotFoundException("找不到文件“" + file + "”。", file);
            if (Inner == null)
                Inner = new SQLiteConnection("Data Source=" + file);
            Inner.Open();
        }

        public override void Close()
        {
            if (Inner != null) Inner.Close();
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public new OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(); }

        public new OleDbCommand CreateCommand() { return new OleDbCommand { Connection = this }; }

        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        /// <summary>
        /// The tables (restriction 3 the table type, "TABLE" for the user's tables) or a table's columns
        /// (restriction 2 the table name); SQLite keeps no column descriptions, so DESCRIPTION stays empty.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable result = new DataTable();
            result.Columns.Add("TABLE_NAME");
            if (schema == OleDbSchemaGuid.Tables)
            {
                result.Columns.Add("TABLE_TYPE");
                using (DbCommand command = Inner.CreateCommand())
                {
                    command.CommandText = "select name, upper(type) from sqlite_master where type in ('table', 'view') and name not like 'sqlite_%'";
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string type = reader.GetString(1);
                            if (restrictions != null && restrictions.Length > 3 && restrictions[3] != null && !Equals(restrictions[3], type)) continue;
                            result.Rows.Add(reader.GetString(0), type);
                        }
                    }
                }
            }
            else if (schema == OleDbSchemaGuid.Columns)
            {
                result.Columns.Add("COLUMN_NAME");
                result.Columns.Add("DESCRIPTION");
                string table = restrictions != null && restrictions.Length > 2 ? restrictions[2] as string : null;
                using (DbCommand command = Inner.CreateCommand())
                {
                    command.CommandText = "PRAGMA table_info(\"" + (table ?? string.Empty).Replace("\"", "\"\"") + "\")";
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read()) result.Rows.Add(table, reader["name"], DBNull.Value);
                    }
                }
            }
            else
            {
                throw new NotSupportedException(schema.ToString());
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null) Inner.Dispose();
            Inner = null;
            base.Dispose(disposing);
        }
    }

    public class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;
        internal DbTransaction Inner { get; private set; }

        internal OleDbTransaction(OleDbConnection connection, DbTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public class OleDbParameter : DbParameter
    {
        private string name = string.Empty;
        private string sourceColumn = string.Empty;

        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbType OleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get { return name; } set { name = value ?? string.Empty; } }
        public override int Size { get; set; }
        public override string SourceColumn { get { return sourceColumn; } set { sourceColumn = value ?? string.Empty; } }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            items.Add((OleDbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values) Add(value);
        }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as OleDbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove(value as OleDbParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    public class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        private string commandText = string.Empty;

        public OleDbCommand() { }

        public OleDbCommand(string commandText) { CommandText = commandText; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get { return commandText; } set { commandText = value ?? string.Empty; } }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (OleDbTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        /// <summary>The statement on the open SQLite connection, the parameters in order for its `?` marks.</summary>
        private DbCommand Build()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader 要求已打开且可用的连接。连接的当前状态为已关闭。");
            DbCommand command = Connection.Inner.CreateCommand();
            command.CommandText = CommandText;
            command.CommandType = CommandType;
            if (Transaction != null) command.Transaction = Transaction.Inner;
            foreach (OleDbParameter parameter in parameters)
            {
                DbParameter inner = command.CreateParameter();
                inner.Value = parameter.Value ?? DBNull.Value;
                command.Parameters.Add(inner);
            }
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (DbCommand command = Build()) return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (DbCommand command = Build()) return command.ExecuteScalar();
        }

        public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            DbCommand command = Build();
            OleDbDataReader reader = new OleDbDataReader(command.ExecuteReader(behavior & ~CommandBehavior.CloseConnection));
            if ((behavior & CommandBehavior.CloseConnection) != 0) reader.CloseWith = Connection;
            return reader;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }
        public override void Cancel() { }
        public override void Prepare() { }
    }

    public class OleDbDataReader : DbDataReader
    {
        private readonly DbDataReader inner;
        internal OleDbConnection CloseWith { get; set; }

        internal OleDbDataReader(DbDataReader inner) { this.inner = inner; }

        public override void Close()
        {
            inner.Close();
            if (CloseWith != null) CloseWith.Close();
        }

        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool NextResult() { return inner.NextResult(); }
        public override bool Read() { return inner.Read(); }
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
