/*
 * Wraps OLE DB access to a Jet database file chosen through AccessFile, whose setter builds the
 * connection string that every other member reads, so it must be set before any query. Two styles
 * sit side by side. One group shares a static connection and command: OpenConnection opens them,
 * and CloseConnection closes and disposes them, so calls on that pair must not overlap. The other
 * group creates and disposes its own connection on each call and accepts OleDbParameter values.
 * Most failures are rethrown as a plain Exception that carries only the original message, while
 * DataReader swallows them instead.
 */
namespace WELRITEC.Bill.HB.DBUtility
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class AccessHelper
    {
        /// <summary>
        /// Used by OpenConnection, CloseConnection, ExecuteSql, both DataReader overloads, the
        /// DataSet and DataTable ref overloads, DataView and DataTable(string). CloseConnection
        /// disposes it but keeps the reference, and OpenConnection reassigns its connection string
        /// before each open.
        /// </summary>
        protected static OleDbConnection conn = new OleDbConnection();
        /// <summary>
        /// Bound to conn in OpenConnection; each caller overwrites CommandText before running it,
        /// so it holds only one statement at a time.
        /// </summary>
        protected static OleDbCommand comm = new OleDbCommand();

        /// <summary>
        /// Empty until AccessFile is assigned; both the shared conn and the per-call connections
        /// read it.
        /// </summary>
        protected static string connectionString;

        protected static string accessFile;
        /// <summary>
        /// Setting the path rebuilds connectionString from a fixed Jet template that also carries a
        /// database password; the shared conn only picks up the new string the next time it is
        /// opened from the closed state.
        /// </summary>
        public static string AccessFile
        {
            get { return accessFile; }
            set
            {
                accessFile = value;
                connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False;Jet OLEDB:Database Password=<db-password>;", accessFile);
            }
        }

        public static void OpenConnection()
        {
            // A connection string can only be assigned while the connection is closed, so an open
            // connection is reused as is, and a new AccessFile value has no effect on it until
            // CloseConnection runs.
            if (AccessHelper.conn.State == ConnectionState.Closed)
            {
                AccessHelper.conn.ConnectionString = connectionString;
                AccessHelper.comm.Connection = AccessHelper.conn;
                try
                {
                    AccessHelper.conn.Open();
                }
                catch (Exception ex)
                {
                    // Only the message is kept, so callers lose the original exception type, such
                    // as OleDbException, along with its stack.
                    throw new Exception(ex.Message);
                }
            }
        }

        public static void CloseConnection()
        {
            // Has no effect when the connection is already closed, so a second call does nothing;
            // when it is open, both shared objects are disposed after closing.
            if (AccessHelper.conn.State == ConnectionState.Open)
            {
                AccessHelper.conn.Close();
                AccessHelper.conn.Dispose();
                AccessHelper.comm.Dispose();
            }
        }

        #region 新的方法

        /// <summary>
        /// 执行返回查询SQL语句
        /// </summary>
        /// <param name="sql">要执行的SQL语句</param>
        /// <param name="param">参数</param>
        /// <returns>DataTable</returns>
        public static DataTable ExecuteDatable(string sql, params OleDbParameter[] param)
        {
            // The connection is never opened here: Fill opens it, fills the table, and closes it
            // again because it found it closed.
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                {
                    // A call with no parameters passes an empty array, not null; null arrives only
                    // when a caller passes it explicitly.
                    if (param != null)
                    {
                        cmd.Parameters.AddRange(param);
                    }
                    DataTable dt = new DataTable();
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                    adapter.Fill(dt);
                    return dt;
                }
            }
        }

        /// <summary>
        /// 执行sql不进行查询，一般修改数据库用
        /// </summary>
        /// <param name="sql">要执行的SQL语句</param>
        /// <param name="param">参数</param>
        /// <returns>返回受影响的行数</returns>
        public static int ExecuteNonQuery(string sql, params OleDbParameter[] param)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                {
                    if (param != null)
                    {
                        cmd.Parameters.AddRange(param);
                    }
                    // Unlike Fill, ExecuteNonQuery needs an open connection; the using blocks
                    // close it even when the statement throws.
                    conn.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs the statement on the shared connection and leaves it open afterwards, so later
        /// calls on the pair reuse it until CloseConnection is called.
        /// </summary>
        public static void ExecuteSql(string sqlstr)
        {
            try
            {
                AccessHelper.OpenConnection();
                AccessHelper.comm.CommandType = CommandType.Text;
                AccessHelper.comm.CommandText = sqlstr;
                AccessHelper.comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static OleDbDataReader DataReader(string sqlstr)
        {
            OleDbDataReader dr = null;
            try
            {
                AccessHelper.OpenConnection();
                AccessHelper.comm.CommandText = sqlstr;
                AccessHelper.comm.CommandType = CommandType.Text;
                // With CloseConnection behaviour, closing the returned reader also closes the
                // shared conn, so the caller must close the reader before the pair can be reused.
                dr = AccessHelper.comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // Errors are swallowed here. dr is assigned only when ExecuteReader succeeds, so
                // after a failure the method returns null and callers must test for it.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                    AccessHelper.CloseConnection();
                }
                catch
                {
                }
            }
            return dr;
        }

        public static void DataReader(string sqlstr, ref OleDbDataReader dr)
        {
            try
            {
                AccessHelper.OpenConnection();
                AccessHelper.comm.CommandText = sqlstr;
                AccessHelper.comm.CommandType = CommandType.Text;
                dr = AccessHelper.comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                try
                {
                    // If ExecuteReader threw, dr still holds whatever reader the caller passed in;
                    // that reader is closed here if it is still open, and the shared connection is
                    // closed in either case.
                    if (dr != null && !dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
                catch { }
                finally
                {
                    AccessHelper.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs every statement in one transaction on a fresh connection. They are committed
        /// together, or the first failure rolls back the earlier ones and is rethrown. An empty
        /// list commits an empty transaction.
        /// </summary>
        public static void AddTransction(List<string> sql)
        {
            //连接数据库
            OleDbConnection myConnection = new OleDbConnection(connectionString);
            // This call sits outside the try, so a failure to open propagates directly, with
            // nothing to roll back or close.
            myConnection.Open();

            //创建OleDbCommand对象来实现事务回滚
            OleDbCommand myTransactionCommand = new OleDbCommand();
            myTransactionCommand.Connection = myConnection;

            //为OleDbCommand对象创建事务处理对象OleDbTransaction
            myTransactionCommand.Transaction = myConnection.BeginTransaction();
            //开始执行事物命令
            try
            {
                foreach (string s in sql)
                {
                    myTransactionCommand.CommandText = s;//设置执行的命令对象
                    myTransactionCommand.ExecuteNonQuery();//执行所设置的命令对象
                }
                myTransactionCommand.Transaction.Commit();//所有命令都执行成功则提交
            }
            catch (Exception ex)
            {
                myTransactionCommand.Transaction.Rollback();//有一个命令执行失败则回滚整个命令
                // throw ex rethrows the same exception object but restarts its stack trace at this
                // line.
                throw ex;
            }
            finally
            {
                myConnection.Close();//无论什么情况都要关闭数据库        
            }
        }

        /// <summary>
        /// Gives the same all-or-nothing result as AddTransction, but Open runs inside the try and
        /// using disposes the connection. It returns true on success and throws otherwise, so it
        /// never returns false.
        /// </summary>
        public static bool InsertMultipleSQL(List<string> arr)
        {
            using (OleDbConnection i_connection = new OleDbConnection(connectionString))
            {
                OleDbCommand i_command = i_connection.CreateCommand();
                OleDbTransaction i_OleDbTransaction = null;
                try
                {
                    i_connection.Open();
                    i_OleDbTransaction = i_connection.BeginTransaction();//启用事务  
                    i_command.Transaction = i_OleDbTransaction;
                    foreach (var cmdStr in arr)
                    {
                        i_command.CommandText = cmdStr;
                        i_command.ExecuteNonQuery();
                    }
                    i_OleDbTransaction.Commit();//执行完全部语句再提交  
                    return true;
                }
                catch (Exception ex)
                {
                    // The transaction is still null when Open or BeginTransaction failed, and then
                    // there is nothing to roll back.
                    if (i_OleDbTransaction != null)
                    {
                        i_OleDbTransaction.Rollback();
                    }
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Fills a new DataSet through the shared pair; the finally closes and disposes conn and
        /// comm even if an earlier ExecuteSql left them open.
        /// </summary>
        public static DataSet DataSet(string sqlstr)
        {
            DataSet dataSet = new DataSet();
            OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
            try
            {
                AccessHelper.OpenConnection();
                AccessHelper.comm.CommandType = CommandType.Text;
                AccessHelper.comm.CommandText = sqlstr;
                oleDbDataAdapter.SelectCommand = AccessHelper.comm;
                oleDbDataAdapter.Fill(dataSet);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                AccessHelper.CloseConnection();
            }
            return dataSet;
        }

        /// <summary>
        /// Fills the caller's DataSet in place: a first result set goes into a table named Table,
        /// and rows are appended if that table already exists. A null ds makes Fill throw, and the
        /// error arrives wrapped.
        /// </summary>
        public static void DataSet(string sqlstr, ref DataSet ds)
        {
            OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
            try
            {
                AccessHelper.OpenConnection();
                AccessHelper.comm.CommandType = CommandType.Text;
                AccessHelper.comm.CommandText = sqlstr;
                oleDbDataAdapter.SelectCommand = AccessHelper.comm;
                oleDbDataAdapter.Fill(ds);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                AccessHelper.CloseConnection();
            }
        }

        /// <summary>
        /// Uses the shared conn without opening it. If it is closed, Fill opens and closes it
        /// around the query; if an earlier call left it open, Fill runs on it and leaves it open.
        /// </summary>
        public static DataTable DataTable(string sqlstr)
        {
            DataTable dataTable = new DataTable();
            OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
            try
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.ConnectionString = connectionString;
                    }
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sqlstr;
                    oleDbDataAdapter.SelectCommand = cmd;
                    oleDbDataAdapter.Fill(dataTable);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            // The caller receives a new DataTable instance with the same schema and rows.
            return dataTable.Copy();
        }

        /// <summary>
        /// Maps each column's description to its column name for one table, read through the
        /// provider's schema rowsets. Table names are compared with a case-sensitive ==, so a name
        /// in the wrong case or an unknown name gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> GetTableColumnsDetails(string tableName)
        {
            string sql = string.Format("select column_name from Information_schema.columns  where table_Name = '{0}' and TABLE_SCHEMA='{1}';", tableName, accessFile);
            Dictionary<string, string> dict = new Dictionary<string, string>();

            OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
            try
            {
                using (OleDbConnection OleDbConnection = new OleDbConnection())
                {
                    OleDbConnection.ConnectionString = connectionString;
                    OleDbConnection.Open();
                    // The restriction values are ordered catalog, schema, table name, table type;
                    // only the type is constrained here, to plain tables.
                    DataTable dt = OleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    DataTable colums;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string selfname = dt.Rows[i]["TABLE_NAME"].ToString();
                        if (tableName == selfname)
                        {
                            //获取列名和列名说明
                            colums = OleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });

                            for (int j = 0; j < colums.Rows.Count; j++)
                            {
                                string ziduanming = colums.Rows[j]["COLUMN_NAME"].ToString();
                                string aliastitle = colums.Rows[j]["DESCRIPTION"].ToString();
                                // Keys are descriptions. Two columns with the same description,
                                // including two with none, since DBNull converts to an empty
                                // string, make Add throw, and that error reaches the caller
                                // wrapped.
                                dict.Add(aliastitle, ziduanming);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dict;
        }

        /// <summary>
        /// Works like the DataSet ref overload for a single table: rows are appended to the
        /// caller's dt, and the shared connection is closed and disposed afterwards.
        /// </summary>
        public static void DataTable(string sqlstr, ref DataTable dt)
        {
            OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
            try
            {
                AccessHelper.OpenConnection();
                AccessHelper.comm.CommandType = CommandType.Text;
                AccessHelper.comm.CommandText = sqlstr;
                oleDbDataAdapter.SelectCommand = AccessHelper.comm;
                oleDbDataAdapter.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                AccessHelper.CloseConnection();
            }
        }

        public static DataView DataView(string sqlstr)
        {
            OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
            DataView result = new DataView();
            DataSet dataSet = new DataSet();
            try
            {
                AccessHelper.OpenConnection();
                AccessHelper.comm.CommandType = CommandType.Text;
                AccessHelper.comm.CommandText = sqlstr;
                oleDbDataAdapter.SelectCommand = AccessHelper.comm;
                oleDbDataAdapter.Fill(dataSet);
                // A statement that returns no result set leaves the DataSet with no tables, so
                // Tables[0] throws and the error is rethrown wrapped.
                result = dataSet.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                AccessHelper.CloseConnection();
            }
            return result;
        }

        #region 返回标量的方法新添加的方法

        /// <summary>
        /// ExecuteScalar返回标量
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="param">参数</param>
        /// <returns>record单行记录的第一个</returns>
        public static Object ExecuteScalar(string sql, params OleDbParameter[] param)
        {
            // Uses its own connection for each call. It returns the first column of the first row,
            // null when there are no rows, and DBNull.Value when that field holds a database null.
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                {
                    if (param != null)
                    {
                        cmd.Parameters.AddRange(param);
                    }
                    conn.Open();
                    return cmd.ExecuteScalar();
                }
            }
        }

        #endregion
    }
}
