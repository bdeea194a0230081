using WELRITEC.Bill.HB.DBUtility;
using NPOI.XWPF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Comm.Library;

namespace WELRITEC.Bill.HB.DBAdapter
{
	public class HBZTBAdapter : DBAdapterBase
	{
		public HBZTBAdapter(string accessFilePath, string supplierId, string workPath) : base(accessFilePath, supplierId, workPath)
		{

		}
		public Dictionary<string, string> GetTableColumnsDetails(string tableName)
		{
			Dictionary<string, string> result = AccessHelper.GetTableColumnsDetails(tableName);
			return result;
		}

		/// <summary>
		/// 把甲方的工程（供应方 01）转为投标方的（02）
		/// </summary>
		public int UpdataSupplier()
		{
			return AccessHelper.ExecuteNonQuery("update obe_construct_project set SUPPLIER_ID = '02' where SUPPLIER_ID = '01'");
		}

		/// <summary>
		/// 统计金额：单位工程的总价取其汇总表的“合计”（或“工程造价”）行，单项工程、项目为其下各项之和；
		/// 项目总价写入工程信息（GCGCZZJX 小写、GCGCZZJD 大写）
		/// </summary>
		public void StatisticsProject()
		{
			DataTable units = AccessHelper.ExecuteDatable("select CONSTRUCT_PROJECT_ID from obe_construct_project where KIND = '03'");
			foreach (DataRow unit in units.Rows)
			{
				string unitId = unit[0].ToString();
				object total = AccessHelper.ExecuteScalar("select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in ('合计', '工程造价') and PROJECT_ID = ?", new OleDbParameter("@PROJECT_ID", unitId));
				AccessHelper.ExecuteNonQuery("update obe_construct_project set TOTAL = ? where CONSTRUCT_PROJECT_ID = ?", new OleDbParameter("@TOTAL", ToDouble(total)), new OleDbParameter("@ID", unitId));
			}
			// Order matters here: kind 02 parents must first be summed from the unit totals just
			// written, and only then can kind 01 sum the kind 02 totals; swapping them would make
			// 01 read stale 02 values.
			foreach (string kind in new[] { "02", "01" })
			{
				DataTable parents = AccessHelper.ExecuteDatable("select CONSTRUCT_PROJECT_ID from obe_construct_project where KIND = ?", new OleDbParameter("@KIND", kind));
				foreach (DataRow parent in parents.Rows)
				{
					string parentId = parent[0].ToString();
					object total = AccessHelper.ExecuteScalar("select sum(TOTAL) from obe_construct_project where PARENT_ID = ?", new OleDbParameter("@PARENT_ID", parentId));
					AccessHelper.ExecuteNonQuery("update obe_construct_project set TOTAL = ? where CONSTRUCT_PROJECT_ID = ?", new OleDbParameter("@TOTAL", ToDouble(total)), new OleDbParameter("@ID", parentId));
				}
			}
			// Every KIND 01 row is added here, so several top-level projects give one combined
			// figure.
			double projectTotal = ToDouble(AccessHelper.ExecuteScalar("select sum(TOTAL) from obe_construct_project where KIND = '01'"));
			AccessHelper.ExecuteNonQuery("update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJX'", new OleDbParameter("@INFO_CONTENT", projectTotal.ToString()));
			AccessHelper.ExecuteNonQuery("update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJD'", new OleDbParameter("@INFO_CONTENT", new RMBConvert().RMBMoney(Convert.ToDecimal(projectTotal))));
		}

		private static double ToDouble(object value)
		{
			double result;
			// Anything null or not parseable as a double, such as a sum over no rows, becomes 0.
			return value != null && double.TryParse(value.ToString(), out result) ? result : 0;
		}
	}
}
