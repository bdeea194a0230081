using System.Data.OleDb;

namespace WELRITEC.BidFileBaseData.Helper
{
    /// <summary>
    /// 清单报价库（bill.mdb）的查询
    /// </summary>
    public class AccessHelper
    {
        private static string connectionString;
        private static string accessFile;

        /// <summary>
        /// 数据库文件，设置后生成连接串
        /// </summary>
        public static string AccessFile
        {
            get { return accessFile; }
            set
            {
                accessFile = value;
                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + value;
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string sql, OleDbParameter[] parameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            using (OleDbCommand comm = new OleDbCommand(sql, conn))
            {
                if (parameters != null)
                {
                    comm.Parameters.AddRange(parameters);
                }
                conn.Open();
                return comm.ExecuteScalar();
            }
        }
    }
}
