/*
 * Holds one row of the 进项税表 as plain fields behind properties; nothing is computed, so JXS_TOTAL
 * is not derived from JSJS and RATE here and must be assigned by the caller.
 */
using System;

namespace WELRITEC.Bill.RALVOBEX.Model
{
	/// <summary>
	/// 进项税表model
	/// </summary>
	[Serializable]
	public class JxsTax
	{
		/// <summary>
		/// 工程主键
		/// </summary>
		private string projectID;
		public string PROJECT_ID
		{
			get
			{
				return projectID;
			}
			set
			{
				projectID = value;
			}
		}

		/// <summary>
		/// 主键
		/// </summary>
		private string id;
		public string JXS_ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		/// <summary>
		/// 编码
		/// </summary>
		private string dispNo;
		public string DISP_NO
		{
			get
			{
				return dispNo;
			}
			set
			{
				dispNo = value;
			}
		}

		/// <summary>
		/// 项目名称
		/// </summary>
		private string projectName;
		/// <summary>
		/// JXS_NAME is backed by the field projectName, so runtime serialization of this
		/// [Serializable] class stores it under that field name, not the property name.
		/// </summary>
		public string JXS_NAME
		{
			get
			{
				return projectName;
			}
			set
			{
				projectName = value;
			}
		}

		/// <summary>
		/// 总计
		/// </summary>
		private double? total;
		public double? JXS_TOTAL
		{
			get
			{
				return total;
			}
			set
			{
				total = value;
			}
		}

		/// <summary>
		/// 顺序
		/// </summary>
		private int sort;
		public int SORT_NO
		{
			get
			{
				return sort;
			}
			set
			{
				sort = value;
			}
		}

		/// <summary>
		/// 公式
		/// </summary>
		private string formula;
		public string FORMULA
		{
			get
			{
				return formula;
			}
			set
			{
				formula = value;
			}
		}

		/// <summary>
		/// 计算基础
		/// </summary>
		private string jsjs;
		/// <summary>
		/// FORMULA and JSJS are both free text; no parsing or evaluation happens in this class.
		/// </summary>
		public string JSJS
		{
			get
			{
				return jsjs;
			}
			set
			{
				jsjs = value;
			}
		}

		/// <summary>
		/// 费率
		/// </summary>
		private double? rate;
		/// <summary>
		/// RATE is nullable, so an unset rate stays null rather than 0.
		/// </summary>
		public double? RATE
		{
			get
			{
				return rate;
			}
			set
			{
				rate = value;
			}
		}
	}
}
