using WELRITEC.Bill.HB.DBUtility;
using NPOI.XWPF.UserModel;
using System.Collections.Generic;

namespace WELRITEC.Bill.HB.DBAdapter
{
	public class HBZTBAdapter : DBAdapterBase
	{
		public HBZTBAdapter(string accessFilePath, string supplierId, string workPath) : base(accessFilePath, supplierId, workPath)
		{

		}
		public Dictionary<string, string> GetTableColumnsDetails(string tableName)
		{
			// Only the table name is passed; this instance's file path, supplier and work folder
			// are not.
			Dictionary<string, string> result = AccessHelper.GetTableColumnsDetails(tableName);
			return result;
		}
	}
}
