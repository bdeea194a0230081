/*
 * Bundles one variable's description as plain public fields with no logic: schema, table and
 * column details, the variable's name, type and pattern, and value-source data such as a constant,
 * global or function.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELRITEC.ShowDoc
{
	internal class VariableInfo
	{
		public string _schemName;

		public string _schemType;

		public string _tableCource;

		public string _tableDesName;

		public string _tableCode;

		public string _columnName;

		public string _columnDesName;

		public string _columnDataType;

		public string _columnLength;

		public string _columnPrecision;

		/// <summary>
		/// These int? fields, like _valueType, start as null rather than 0 until something assigns
		/// them, just as every string field starts as null.
		/// </summary>
		public int? _selScopeVarType;

		public int? _newScopeVarType;

		public int? _selNewVarType;

		public string _varName;

		public string _varDesName;

		public string _varType;

		public string _regularExpression;

		public int? _valueType;

		public string _constantValue;

		public string _byTableCode;

		public string _globalType;

		public string _globalDesName;

		public string _functionName;

		public string _functionType;
	}
}
