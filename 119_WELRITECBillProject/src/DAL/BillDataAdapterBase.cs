/*
 * Moves bill-of-quantities data between an Access database, reached through AccessHelper, and two
 * consumers: ObjectListView grids and an XML export file. Rows of obe_construct_project form a
 * tree linked by PARENT_ID and tagged by KIND. The statistics path zeroes their amount columns,
 * sums detail tables into each KIND '03' row and its parent, rolls KIND '02' sums into the KIND
 * '01' row, and then copies the results into obe_project_Information. The export path reads the
 * KIND '01' and '02' rows and their children, calls ten detail setters per child, and serializes
 * the filled model. Init must run first because it sets the database file, the supplier filter and
 * the Excel work path, and Statictics must be assigned before any statistics or information
 * update, since those loops read it without a null check.
 */
using System;
using WELRITEC.Bill.HB.DBUtility;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ObjectListViewEx;
using WELRITEC.BillProject.Model;
using WELRITEC.BillProject.DataModel;
using System.Reflection;
using Comm.Library.Log;
using System.Windows.Forms;
using Comm.Library.XML;
using System.Data.OleDb;
using System.Globalization;
using WELRITEC.BillProject.ExcelModel;
using ExportXmlModel = WELRITEC.BillProject.ExcelModel.HB_Bill_ExportXmlModel;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// Shared base for bill-type adapters, and derived classes supply BillType. The excelHelper
    /// field must be assigned before Init is called, because Init writes its WorkPath and a null
    /// field would throw a NullReferenceException there. All database access goes through
    /// AccessHelper with the file path set in Init, so every query in this class runs against
    /// whichever Access file was configured last.
    /// </summary>
    public abstract class BillDataAdapterBase<T> : IBillDataAdapter<T>, WELRITEC.BillProject.Model.IBase
        where T : IExcelHelper
    {
        #region 字段

        /// <summary>
        /// Each concrete adapter returns the bill type it handles; nothing in this base class reads
        /// the value, so its meaning is set entirely by the derived classes and their callers.
        /// </summary>
        public abstract string BillType { get; }

        /// <summary>
        /// Passed as the first constructor argument of the export model in
        /// SetDataToProjectInformation, so a derived adapter can stamp a different version into the
        /// XML by overriding this property; the base value is the constant returned below.
        /// </summary>
        protected virtual string XmlVersion
        {
            get { return "V1.0"; }
        }

        /// <summary>
        /// 乙供招标人或者投标人id
        /// </summary>
        private string supplierId;

        /// <summary>
        /// excel操作帮助类实例
        /// </summary>
        protected IExcelHelper excelHelper;
        #endregion


        #region Events

        /// <summary>
        /// Raised with short progress texts by the statistics and project-information methods, once
        /// per configured entry and once per phase, so a UI can show which step a long
        /// recalculation has reached.
        /// </summary>
        public event DelegateHelper.OnHintEvent OnHint;

        /// <summary>
        /// The null check lets the statistics code report progress with no subscribers attached;
        /// any handlers run synchronously on the calling thread, so a slow handler slows every
        /// statistics loop that reports through here.
        /// </summary>
        private void DoOnHint(string hint)
        {
            if (OnHint != null)
            {
                OnHint(hint);
            }
        }

        #region 统计项目信息额外配置

        /// <summary>
        /// 需要刷新的项目信息
        /// </summary>
        public List<StaticticsResfreshModel> Statictics
        {
            // Each entry drives one statistic. UpdateColumnName selects the obe_construct_project
            // column to fill; SheetNameList, ParamTableName and ParamColumnName build the default
            // sum query, and GetStatisticsItemSql replaces it. ProjectInfoCode, UpdateInforSql and
            // IsNeedCapitalModel steer UpdateProjectInformation. The roll-up methods write
            // UpdateColumnValue back into the entries, so the list carries results from the
            // roll-up to the later information update.
            set;
            get;
        }

        #endregion

        #endregion


        #region Properties

        /// <summary>
        /// 特殊格式化输出
        /// </summary>
        protected virtual void LoadSpecialDeal(OLVColumn olvColumn, OlvColumnStyle columStyle)
        {
            // A double column shows up to six decimals with no trailing zeros: 12.5 prints as
            // "12.5", 3.1234567 as "3.123457" and 7 as "7".
            if (columStyle.FieldType == "double")
            {
                olvColumn.AspectToStringFormat = "{0:0.######}";
            }

            // Applied after the double default, so an explicit FieldFormart from the column
            // configuration overrides the six-decimal pattern for that column.
            if (!string.IsNullOrEmpty(columStyle.FieldFormart))
            {
                olvColumn.AspectToStringFormat = columStyle.FieldFormart;
            }
        }
        #endregion


        #region methods

        /// <summary>
        /// 格式化工程总计数据
        /// </summary>
        protected virtual List<ObeConstructProject> FormatObeConstructProjectData(DataTable dataTable)
        {
            double? totalValue = dataTable.Rows.Count > 0 ? BillCommonHelper.ChangeData<double?>(dataTable.Rows[0], "TOTAL") : null;

            List<ObeConstructProject> filledResult = new List<ObeConstructProject>();
            // One ObeConstructProject per row, in table order. Text cells that are DBNull become
            // empty strings, amounts go through BillCommonHelper.ChangeData<double?>, and an empty
            // table yields an empty list.
            foreach(DataRow _row in dataTable.Rows)
            {
                // SORT_NO becomes 0 when it is DBNull or an empty string; any other non-numeric
                // text makes Convert.ToInt32 throw FormatException, which this method does not
                // catch.
                ObeConstructProject construcCld = new ObeConstructProject(
                    _row["PROJECT_NAME"] is DBNull ? "" : _row["PROJECT_NAME"].ToString(),
                    BillCommonHelper.ChangeData<double?>(_row, "TOTAL"),
                    BillCommonHelper.ChangeData<double?>(_row, "GFEE"),
                    BillCommonHelper.ChangeData<double?>(_row, "SAFE_FEE"),
                    Convert.ToInt32((_row["SORT_NO"] is DBNull) || (_row["SORT_NO"].ToString() == string.Empty) ? 0 : _row["SORT_NO"]),
                    _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                    _row["CONSTRUCT_PROJECT_ID"] is DBNull ? "" : _row["CONSTRUCT_PROJECT_ID"].ToString()
                    );
                // KIND and EXCEL_FILE are set after construction. Every column read in this loop
                // must exist in the table, because the DataRow indexer throws ArgumentException
                // for an unknown column name.
                construcCld.KIND = _row["KIND"] is DBNull ? "" : _row["KIND"].ToString();
                construcCld.Excel_FILE = _row["EXCEL_FILE"] is DBNull ? "" : _row["EXCEL_FILE"].ToString();
                filledResult.Add(construcCld);
            }

            return filledResult;
        }

        /// <summary>
        /// 表格转模型数据
        /// </summary>
        protected virtual List<object> FormatModelData(DataTable dataTable, string typeName)
        {
            // Builds one entity per row by reflection and returns them as objects for the grid.
            // Any exception is logged, and the rows already converted are returned, so a failure
            // part way through yields a shorter list rather than an exception.
            List<object> filledResult = new List<object>();

            try
            {
                // A null or empty table skips all work and returns the empty list.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    List<string> columnNames = new List<string>();
                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        columnNames.Add(dataTable.Columns[i].ColumnName);
                    }
                    // The type is looked up in the assembly and namespace of BillBase,
                    // case-insensitively because CreateInstance gets ignoreCase true. For a
                    // typeName of "Measure", the class searched is that namespace plus ".Measure".
                    // If no such type exists, CreateInstance returns null and the GetType call
                    // below throws, so the catch returns whatever was built before that row.
                    var baseType = typeof (BillBase);
                    var assembly = Assembly.GetAssembly(baseType);
                    var className = baseType.Namespace + "." + typeName;
                    foreach (DataRow _row in dataTable.Rows)
                    {
                        var entity = assembly.CreateInstance(className, true);
                        var props = entity.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                        foreach (var prop in props)
                        {
                            // Column matching is exact and case-sensitive; properties with no
                            // same-named column are left at their constructor defaults.
                            var columnPropName = columnNames.Find(c => c == prop.Name);
                            if (columnPropName == null) continue;
                            // A non-empty generic argument list marks a Nullable<T> property such
                            // as int? or double?, which takes the second branch; plain types take
                            // the switch.
                            var item = prop.PropertyType.GetGenericArguments();
                            if (!item.Any())
                            {
                                // Int32 and Int64 properties get Convert.ToInt32 of the cell, with
                                // DBNull turned into 0. A value outside the Int32 range throws
                                // OverflowException, which stops the conversion at this row
                                // through the catch below.
                                switch (prop.PropertyType.Name)
                                {
                                    case "Int32":
                                    case "Int64":
                                        prop.SetValue(entity, Convert.ToInt32(_row[columnPropName] is DBNull ? 0 : _row[columnPropName]), null);
                                        break;
                                    case "Double":
                                        prop.SetValue(entity, BillCommonHelper.ChangeData<double?>(_row, columnPropName), null);
                                        break;
                                    // Every other plain property type receives the cell's string
                                    // form, and DBNull gives an empty string.
                                    default:
                                        prop.SetValue(entity, _row[columnPropName].ToString(), null);
                                        break;
                                }
                            }
                            else
                            {
                                // ToString on the generic argument yields the full type name such
                                // as "System.Int32". Nullable properties of any other type, for
                                // example DateTime?, are left unset.
                                var typeName1 = item[0].ToString();
                                if (typeName1.Equals("System.Int32") || typeName1.Equals("System.Int64"))
                                {
                                    prop.SetValue(entity, BillCommonHelper.ChangeData<int?>(_row, columnPropName), null);
                                }
                                else if (typeName1.Equals("System.Double"))
                                {
                                    prop.SetValue(entity, BillCommonHelper.ChangeData<double?>(_row, columnPropName), null);
                                }
                            }
                        }
                        filledResult.Add(entity);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with a fixed message and swallowed; the caller cannot tell a partial list
                // from a complete one.
                LogHelper.WriteLog("异常", ex);
            }

            return filledResult;
        }

        /// <summary>
        /// 表格转模型数据
        /// </summary>
        protected List<TObj> FormatModelData<TObj>(DataTable dataTable) where TObj : new()
        {
            // Same mapping rules as the typeName overload, but the entity is created with new
            // TObj(), so no assembly lookup is involved and the caller gets a typed list.
            // Exceptions are logged and a partial list is returned in the same way.
            List<TObj> filledResult = new List<TObj>();

            try
            {
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    List<string> columnNames = new List<string>();
                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        columnNames.Add(dataTable.Columns[i].ColumnName);
                    }
                    foreach (DataRow _row in dataTable.Rows)
                    {
                        var entity = new TObj();
                        var props = entity.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                        foreach (var prop in props)
                        {
                            var columnPropName = columnNames.Find(c => c == prop.Name);
                            if (columnPropName == null) continue;
                            var item = prop.PropertyType.GetGenericArguments();
                            if (!item.Any())
                            {
                                switch (prop.PropertyType.Name)
                                {
                                    case "Int32":
                                    case "Int64":
                                        prop.SetValue(entity, Convert.ToInt32(_row[columnPropName] is DBNull ? 0 : _row[columnPropName]), null);
                                        break;
                                    case "Double":
                                        prop.SetValue(entity, BillCommonHelper.ChangeData<double?>(_row, columnPropName), null);
                                        break;
                                    default:
                                        prop.SetValue(entity, _row[columnPropName].ToString(), null);
                                        break;
                                }
                            }
                            else
                            {
                                // Full type name of the nullable's underlying type; only Int32,
                                // Int64 and Double nullables are filled and other nullable
                                // properties stay null.
                                var typeName = item[0].ToString();
                                if (typeName.Equals("System.Int32") || typeName.Equals("System.Int64"))
                                {
                                    prop.SetValue(entity, BillCommonHelper.ChangeData<int?>(_row, columnPropName), null);
                                }
                                else if (typeName.Equals("System.Double"))
                                {
                                    prop.SetValue(entity, BillCommonHelper.ChangeData<double?>(_row, columnPropName), null);
                                }
                            }
                        }
                        filledResult.Add(entity);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }

            return filledResult;
        }

        /// <summary>
        /// 删除构件后刷新构件信息
        /// </summary>
        /// <param name="row"></param>
        /// <param name="constructProjectId"></param>
        protected virtual void UpdateConstructProjectInfo(DataRow row, string constructProjectId)
        {
            // Subtracts one row's seventeen amounts from the matching obe_construct_project row in
            // a single UPDATE. Each amount is parsed with double.TryParse, so a DBNull, an empty
            // cell or text subtracts 0. For example, TOTAL "1500.5" adds "TOTAL=TOTAL-1500.5" to
            // the statement. The row must contain all seventeen columns, or the indexer throws
            // ArgumentException before anything is written.
            string strUpdateSql = "update obe_construct_project set ";
            double tempDoubleValue;
            double.TryParse(row["TOTAL"].ToString(), out tempDoubleValue);
            // Invariant formatting keeps "." as the decimal separator in the SQL text regardless
            // of the machine's regional settings.
            strUpdateSql += "TOTAL=TOTAL-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["ZGJ"].ToString(), out tempDoubleValue);
            strUpdateSql += ",ZGJ=ZGJ-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHITI_TOTAL"].ToString(), out tempDoubleValue);
            strUpdateSql += ",SHITI_TOTAL=SHITI_TOTAL-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["CUOSHI_TOTAL"].ToString(), out tempDoubleValue);
            strUpdateSql += ",CUOSHI_TOTAL=CUOSHI_TOTAL-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["TOTAL_MEASURE"].ToString(), out tempDoubleValue);
            strUpdateSql += ",TOTAL_MEASURE=TOTAL_MEASURE-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SINGLE_MEASURE"].ToString(), out tempDoubleValue);
            strUpdateSql += ",SINGLE_MEASURE=SINGLE_MEASURE-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["QTXM_TOTAL"].ToString(), out tempDoubleValue);
            strUpdateSql += ",QTXM_TOTAL=QTXM_TOTAL-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["GFEE"].ToString(), out tempDoubleValue);
            strUpdateSql += ",GFEE=GFEE-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SAFE_FEE"].ToString(), out tempDoubleValue);
            strUpdateSql += ",SAFE_FEE=SAFE_FEE-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHUIJIN_TOTAL"].ToString(), out tempDoubleValue);
            strUpdateSql += ",SHUIJIN_TOTAL=SHUIJIN_TOTAL-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHEBEIFEI_TOTAL"].ToString(), out tempDoubleValue);
            strUpdateSql += ",SHEBEIFEI_TOTAL=SHEBEIFEI_TOTAL-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["ZLJE"].ToString(), out tempDoubleValue);
            strUpdateSql += ",ZLJE=ZLJE-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["Pre_Tax_Construction_Cost"].ToString(), out tempDoubleValue);
            strUpdateSql += ",Pre_Tax_Construction_Cost=Pre_Tax_Construction_Cost-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["Input_Tax"].ToString(), out tempDoubleValue);
            strUpdateSql += ",Input_Tax=Input_Tax-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["Substituted_Tax"].ToString(), out tempDoubleValue);
            strUpdateSql += ",Substituted_Tax=Substituted_Tax-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["Added_Value_Tax"].ToString(), out tempDoubleValue);
            strUpdateSql += ",Added_Value_Tax=Added_Value_Tax-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["Additiona_Fees"].ToString(), out tempDoubleValue);
            strUpdateSql += ",Additiona_Fees=Additiona_Fees-" + tempDoubleValue.ToString(CultureInfo.InvariantCulture);
            strUpdateSql += " where CONSTRUCT_PROJECT_ID=?";
            // The project id is bound to the single "?" through CreateParameters, which turns a
            // null id into an empty string, so a null id matches no row.
            AccessHelper.ExecuteNonQuery(strUpdateSql, CreateParameters(constructProjectId));
        }

        /// <summary>
        /// Per-row recalculation for one child and its parent. For each entry with a target column
        /// it computes a sum, overwrites that column on the constructId row, then recomputes the
        /// parent's value as the sum of the column over every row whose parent_id is parentId and
        /// writes it to the parentId row. Because the parent is re-derived from all its children,
        /// calling this for siblings in any order gives the same parent total. It returns 1 so a
        /// caller's Sum counts processed rows.
        /// </summary>
        protected virtual int StatisticsSummary(string parentId, string constructId, DataRow row)
        {
            string cmdSql;
            foreach (var item in Statictics)
            {
                // The hint is raised before the skip check, so entries with no target column still
                // appear in the progress reports.
                DoOnHint(string.Format("正在统计{0}", item.SheetNameList));
                if (string.IsNullOrEmpty(item.UpdateColumnName))
                {
                    continue;
                }
                string sqlParam = string.Empty;
                // Full-width commas are normalized and written back into the entry, so later calls
                // see the cleaned list. Example: "A，B" becomes "A,B", and the loop below produces
                // "'A','B'" for the IN clause.
                item.SheetNameList = item.SheetNameList.Replace("，", ",");
                string[] _str = item.SheetNameList.Split(',');
                _str.ToList().ForEach(c => { sqlParam += "'" + c + "',"; });
                // Drops the trailing comma. Split always returns at least one element, so the
                // result is never empty: an empty SheetNameList gives "''". A null SheetNameList
                // would already have thrown at Replace.
                sqlParam = sqlParam.Substring(0, sqlParam.Length - 1);
                OleDbParameter[] selectParams = new OleDbParameter[0];
                // Default query: the sum of TOTAL over ParamTableName rows whose ParamColumnName
                // is in the sheet list and whose PROJECT_ID equals constructId, with the id bound
                // as a parameter.
                if (string.IsNullOrEmpty(item.GetStatisticsItemSql))
                {
                    cmdSql = "select sum(TOTAL) from " + item.ParamTableName + " where " + item.ParamColumnName + " in (" + sqlParam + ") and PROJECT_ID = ?";
                    selectParams = CreateParameters(constructId);
                }
                else
                {
                    // Custom SQL gets its ids by text substitution: {PrjID} becomes parentId, and
                    // both {PID} and {CPID} become constructId. selectParams stays empty, so
                    // custom SQL must contain no "?" placeholders.
                    cmdSql = item.GetStatisticsItemSql;
                    cmdSql = cmdSql.Replace("{PrjID}", parentId).Replace("{PID}", constructId).Replace("{CPID}", constructId);
                }
                var value = AccessHelper.ExecuteScalar(cmdSql, selectParams);
                value = value is DBNull ? 0 : value;
                // Overwrites the child's column with the new sum; the private overload adds to the
                // parent instead.
                cmdSql = "update obe_construct_project set " + item.UpdateColumnName + "=" + Convert.ToDouble(value) + " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(cmdSql, CreateParameters(constructId));
                // The parent's value is re-summed from all its children, including the child just
                // updated, rather than adjusted by a difference.
                cmdSql = "select sum(" + item.UpdateColumnName + ") from obe_construct_project where parent_id = ?";
                var tValue = AccessHelper.ExecuteScalar(cmdSql, CreateParameters(parentId));
                cmdSql = "update obe_construct_project set " + item.UpdateColumnName + " = " + (tValue == null ? null : tValue.ToString()) + " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(cmdSql, CreateParameters(parentId));
            }
            return 1;
        }

        /// <summary>
        /// Writes the sum over all KIND '02' rows of every configured column into the KIND '01'
        /// row, overwriting it in one UPDATE. Each sum is also stored in the entry's
        /// UpdateColumnValue for UpdateProjectInformation. Example: two KIND '02' rows with TOTAL
        /// 100 and 250.5 give "TOTAL=350.5". A DBNull sum converts to an empty string, fails
        /// TryParse and is written as 0.
        /// </summary>
        protected virtual void StatisticsProjectNew()
        {
            DoOnHint("正在统计工程总计");
            var cmdSql = string.Empty;
            string tempAcSql = "update obe_construct_project set ";
            foreach (var item in Statictics)
            {
                if (string.IsNullOrEmpty(item.UpdateColumnName))
                {
                    continue;
                }

                cmdSql = "select sum(" + item.UpdateColumnName + ") from obe_construct_project where KIND = '02'";
                var total = AccessHelper.ExecuteScalar(cmdSql);
                double tempUpdateColValue;
                double.TryParse(total.ToString(), out tempUpdateColValue);
                item.UpdateColumnValue = tempUpdateColValue;
                tempAcSql += item.UpdateColumnName + "=" + item.UpdateColumnValue.ToString() + ",";
            }
            // Removes the trailing comma left after the last column assignment before the WHERE
            // clause is added.
            tempAcSql = tempAcSql.Substring(0, tempAcSql.Length - 1);
            tempAcSql += " where KIND = '01'";
            AccessHelper.ExecuteNonQuery(tempAcSql);
        }

        /// <summary>
        /// Accumulating variant used by the full recalculation. For each configured column it adds
        /// the computed sum to the parentId row and sets the constructId row to that sum. Because
        /// it adds, parent columns must be zero first, which StatisticsProject(feePath) ensures.
        /// Example: parent P with children A (sum 100) and B (sum 40) ends at 0+100+40 = 140, while
        /// a second pass without a reset would give 280.
        /// </summary>
        private int StatisticsSummary(string parentId, string constructId)
        {
            string cmdSql;
            foreach (var item in Statictics)
            {
                DoOnHint(string.Format("正在统计{0}", item.SheetNameList));
                if (string.IsNullOrEmpty(item.UpdateColumnName))
                {
                    continue;
                }
                string sqlParam = string.Empty;
                item.SheetNameList = item.SheetNameList.Replace("，", ",");
                string[] _str = item.SheetNameList.Split(',');
                _str.ToList().ForEach(c => { sqlParam += "'" + c + "',"; });
                sqlParam = sqlParam.Substring(0, sqlParam.Length - 1);
                OleDbParameter[] selectParams = new OleDbParameter[0];
                if (string.IsNullOrEmpty(item.GetStatisticsItemSql))
                {
                    cmdSql = "select sum(TOTAL) from " + item.ParamTableName + " where " + item.ParamColumnName + " in (" + sqlParam + ") and PROJECT_ID = ?";
                    selectParams = CreateParameters(constructId);
                }
                else
                {
                    cmdSql = item.GetStatisticsItemSql;
                    cmdSql = cmdSql.Replace("{PrjID}", parentId).Replace("{PID}", constructId).Replace("{CPID}",constructId);
                }
                var value = AccessHelper.ExecuteScalar(cmdSql, selectParams);
                value = value is DBNull ? 0 : value;
                // Adds to the parent row, keyed by parentId; the next statement then sets the
                // child row, keyed by constructId.
                cmdSql = "update obe_construct_project set " + item.UpdateColumnName + "=" + item.UpdateColumnName + "+" + Convert.ToDouble(value) + " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(cmdSql, CreateParameters(parentId));

                cmdSql = "update obe_construct_project set " + item.UpdateColumnName + "=" + Convert.ToDouble(value) + " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(cmdSql, CreateParameters(constructId));
            }
            return 1;
        }

        /// <summary>
        /// 统计工程汇总金额
        /// </summary>
        protected virtual void StatisticsProject()
        {
            // For each configured column it adds the sum over KIND '02' rows to the sum over KIND
            // '01' rows, stores the result in UpdateColumnValue and writes it to the KIND '01'
            // row. Because the KIND '01' row's own value is part of the sum, this should run after
            // the columns are zeroed: with KIND '02' rows summing to 300, a zeroed KIND '01' row
            // becomes 300, but one still holding 300 becomes 600.
            DoOnHint("正在统计工程总计");
            var cmdSql = string.Empty;
            string tempAcSql = "update obe_construct_project set ";
            foreach (var item in Statictics)
            {
                if (string.IsNullOrEmpty(item.UpdateColumnName))
                {
                    continue;
                }

                cmdSql = "select sum(" + item.UpdateColumnName + ") from obe_construct_project where KIND = '02'";
                var total = AccessHelper.ExecuteScalar(cmdSql);
                double tempUpdateColValue;
                // A DBNull sum turns into an empty string, fails to parse and counts as 0; the
                // same applies to the KIND '01' sum below.
                double.TryParse(total.ToString(), out tempUpdateColValue);
                item.UpdateColumnValue = tempUpdateColValue;
                cmdSql = "select sum(" + item.UpdateColumnName + ") from obe_construct_project where KIND = '01'";
                var result = AccessHelper.ExecuteScalar(cmdSql);
                double.TryParse(result.ToString(), out tempUpdateColValue);
                item.UpdateColumnValue += tempUpdateColValue;
                tempAcSql += item.UpdateColumnName + "=" + item.UpdateColumnValue.ToString() + ",";
            }
            tempAcSql = tempAcSql.Substring(0, tempAcSql.Length - 1);
            tempAcSql += " where KIND = '01'";
            AccessHelper.ExecuteNonQuery(tempAcSql);
        }

        /// <summary>
        /// 更新项目信息
        /// </summary>
        protected virtual void UpdateProjectInformation()
        {
            // Copies statistic results into obe_project_Information. Entries without
            // ProjectInfoCode are skipped. The value is either the UpdateColumnValue left by the
            // last roll-up, so this must run after StatisticsProject or StatisticsProjectNew, or
            // the scalar result of UpdateInforSql. It is written to INFO_CONTENT of the row whose
            // INFO_CODE equals ProjectInfoCode.
            foreach (var item in Statictics)
            {
                DoOnHint(string.Format("正在更新项目信息{0}", item.SheetNameList));
                if (string.IsNullOrEmpty(item.ProjectInfoCode))
                {
                    continue;
                }
                string cmdSql;
                string updateValue;
                if (string.IsNullOrEmpty(item.UpdateInforSql))
                {
                    // The flag is compared case-insensitively against "true". When it is set, the
                    // converted text from Comm.Library.RMBConvert.RMBMoney is written to the fixed
                    // INFO_CODE 'GCGCZZJD' row, in addition to the plain value written to the
                    // entry's own code below.
                    if (item.IsNeedCapitalModel.ToLower() == "true")
                    {
                        var convert = new Comm.Library.RMBConvert();
                        updateValue = convert.RMBMoney(Convert.ToDecimal(item.UpdateColumnValue));
                        cmdSql = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJD'";
                        AccessHelper.ExecuteNonQuery(cmdSql, CreateParameters(updateValue));
                    }
                    updateValue = item.UpdateColumnValue.ToString();
                }
                else
                {
                    cmdSql = item.UpdateInforSql;
                    var value = AccessHelper.ExecuteScalar(cmdSql);
                    // DBNull from the custom query is written as "0"; any other result is written
                    // as its string form.
                    updateValue = value is DBNull ? "0" : value.ToString();
                }

                cmdSql = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = ?";
                // Both the content and the code are bound as parameters, in the order of the two
                // "?" markers.
                AccessHelper.ExecuteNonQuery(cmdSql, CreateParameters(updateValue, item.ProjectInfoCode));
            }
        }

        /// <summary>
        /// 导出数据到xml
        /// </summary>
        /// <param name="initArry">单个红线企业信息配置</param>
        /// <param name="savePath">保存路径</param>
        protected virtual void SetDataToProjectInformation(string[] initArry, string savePath)
        {
            // Assembles and saves the export file. initArry[0] and initArry[1] are comma-separated
            // key=value lists that map model fields to INFO_NAME labels in
            // obe_project_information. The tenderer-side list needs the keys Name,
            // LegalRepresentative, ProjectLeader and PhoneNumber, and the bidder-side list needs
            // CompanyName, CompanyCode, LegalRepresentative, LinkMan and PhoneNumber. A missing
            // key throws KeyNotFoundException, and a duplicate key throws ArgumentException from
            // Add.
            Dictionary<string, string> configArry = new Dictionary<string, string>();

            string[] callConfig = initArry[0].Split(',');    //招标单位配置
            string cmdSql = "select * from obe_project_information where INFO_TYPE = '招标信息'";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, null);
            for (int i = 0; i < callConfig.Length; i++)
            {
                // Only the text before the first and second "=" is used: "Name=A=B" maps Name to
                // "A". A pair with no "=" throws IndexOutOfRangeException.
                string[] arry = callConfig[i].Split('=');
                configArry.Add(arry[0], arry[1]);
            }
            CallBidsInformation callModel = new CallBidsInformation();
            callModel.Name = GetProInfoValue(configArry["Name"], dataTable);
            callModel.LegalRepresentative = GetProInfoValue(configArry["LegalRepresentative"], dataTable);
            callModel.ProjectLeader = GetProInfoValue(configArry["ProjectLeader"], dataTable);
            callModel.PhoneNumber = GetProInfoValue(configArry["PhoneNumber"], dataTable);

            string[] bidConfig = initArry[1].Split(',');    //投标企业配置
            cmdSql = "select * from obe_project_information where INFO_TYPE = '投标信息'";
            dataTable = AccessHelper.ExecuteDatable(cmdSql, null);
            // The dictionary is reused, so it must be cleared; otherwise keys shared by both
            // lists, such as LegalRepresentative and PhoneNumber, would make Add throw.
            configArry.Clear();
            for (int i = 0; i < bidConfig.Length; i++)
            {
                string[] arry = bidConfig[i].Split('=');
                configArry.Add(arry[0], arry[1]);
            }
            BidInformation bidInfo = new BidInformation();
            bidInfo.CompanyName = GetProInfoValue(configArry["CompanyName"], dataTable);
            bidInfo.CompanyCode = GetProInfoValue(configArry["CompanyCode"], dataTable);
            bidInfo.LegalRepresentative = GetProInfoValue(configArry["LegalRepresentative"], dataTable);
            bidInfo.LinkMan = GetProInfoValue(configArry["LinkMan"], dataTable);
            bidInfo.PhoneNumber = GetProInfoValue(configArry["PhoneNumber"], dataTable);

            ProjectAllInfomation proInfo = new ProjectAllInfomation();

            // Each KIND '02' row becomes one single-project entry, in the order the query returns
            // them.
            cmdSql = "select * from obe_construct_project where KIND = '02'";       //获取所有单位
            dataTable = AccessHelper.ExecuteDatable(cmdSql, null);
            List<SingelProjectInformation> singelList = new List<SingelProjectInformation>();
            foreach (DataRow _row in dataTable.Rows)
            {
                SetSingleProjInfo(singelList, dataTable, _row);
            }
            proInfo.SingelProjectInfoList = singelList;
            ExportXmlModel exportModel = new ExportXmlModel(XmlVersion, "投标文件", callModel, bidInfo, proInfo);
            // Fills each single-project entry's child parts and their detail lists before the KIND
            // '01' totals are read and the model is serialized.
            SetDataToSingelProInfo(singelList);             //单项信息注入

            cmdSql = "select * from obe_construct_project where KIND = '01'";     //总项信息设置
            dataTable = AccessHelper.ExecuteDatable(cmdSql, null);
            SetAllProjInfo(proInfo, dataTable);

            // Serializes the export model to savePath, using the fixed name argument shown.
            XmlSerializerHelper.SerializerToFile<ExportXmlModel>(exportModel, "工程量清单数据文件", savePath);
        }

        /// <summary>
        /// 设置总项信息
        /// </summary>
        /// <param name="projectInfo"></param>
        /// <param name="dataTable"></param>
        protected virtual void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            // Reads only the first row, so an empty table throws IndexOutOfRangeException. A field
            // is null when its column is absent, and a DBNull cell becomes an empty string.
            // Explain takes the same PROJECT_NAME value as Name.
            DataRow row = dataTable.Rows[0];
            projectInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? row["PROJECT_CODE"].ToString() : null;
            projectInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null;
            projectInfo.Explain = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null;
            projectInfo.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : null;
            projectInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : null;
            projectInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? row["SHITI_TOTAL"].ToString() : null;
            projectInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? row["CUOSHI_TOTAL"].ToString() : null;
            projectInfo.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? row["TOTAL_MEASURE"].ToString() : null;
            projectInfo.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? row["SINGLE_MEASURE"].ToString() : null;
            projectInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? row["QTXM_TOTAL"].ToString() : null;
            projectInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? row["SAFE_FEE"].ToString() : null;
            projectInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? row["GFEE"].ToString() : null;
            projectInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? row["SHUIJIN_TOTAL"].ToString() : null;
            projectInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? row["SHEBEIFEI_TOTAL"].ToString() : null;
            projectInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? row["CONSTRUCT_PROJECT_ID"].ToString() : null;
            projectInfo.Zlje = dataTable.Columns.Contains("ZLJE") ? row["ZLJE"].ToString() : null;
            projectInfo.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? row["Pre_Tax_Construction_Cost"].ToString() : null;
            projectInfo.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? row["Input_Tax"].ToString() : null;
            projectInfo.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? row["Substituted_Tax"].ToString() : null;
            projectInfo.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? row["Added_Value_Tax"].ToString() : null;
            projectInfo.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? row["Additiona_Fees"].ToString() : null;
            projectInfo.Scale = dataTable.Columns.Contains("SCALE") ? row["SCALE"].ToString() : null;
        }

        /// <summary>
        /// 设置单项信息
        /// </summary>
        /// <param name="singelInfoList"></param>
        /// <param name="dataTable"></param>
        /// <param name="_row"></param>
        protected virtual void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
        {
            // Same column mapping as the project totals, without Explain. The table is used only
            // to check which columns exist, and the row supplies the values. The new entry is
            // appended to the caller's list.
            SingelProjectInformation singleInfo = new SingelProjectInformation();
            singleInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
            singleInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            singleInfo.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
            singleInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
            singleInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
            singleInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
            singleInfo.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _row["TOTAL_MEASURE"].ToString() : null;
            singleInfo.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _row["SINGLE_MEASURE"].ToString() : null;
            singleInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
            singleInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
            singleInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
            singleInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
            singleInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
            singleInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
            singleInfo.Zlje = dataTable.Columns.Contains("ZLJE") ? _row["ZLJE"].ToString() : null;
            singleInfo.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? _row["Pre_Tax_Construction_Cost"].ToString() : null;
            singleInfo.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? _row["Input_Tax"].ToString() : null;
            singleInfo.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? _row["Substituted_Tax"].ToString() : null;
            singleInfo.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? _row["Added_Value_Tax"].ToString() : null;
            singleInfo.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? _row["Additiona_Fees"].ToString() : null;
            singleInfo.Scale = dataTable.Columns.Contains("SCALE") ? _row["SCALE"].ToString() : null;
            singelInfoList.Add(singleInfo);
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private string GetProInfoValue(string key, DataTable dataTable)
        {
            // Scans every row, so when several rows share the label the last one wins; a label
            // with no match gives an empty string.
            string info = "";
            foreach (DataRow proRow in dataTable.Rows)
            {
                string infoName = proRow["INFO_NAME"].ToString();
                if (infoName == key)
                    info = proRow["INFO_CONTENT"].ToString();
            }
            return info;
        }

        /// <summary>
        /// 构造查询参数
        /// </summary>
        /// <param name="values">参数值</param>
        /// <returns></returns>
        private static OleDbParameter[] CreateParameters(params string[] values)
        {
            // OLE DB binds "?" markers by position, so the values must be in the order of the
            // markers in the SQL; the @p names only keep them distinct. A null value becomes an
            // empty string. Example: ("a", null) gives @p0="a" and @p1="".
            OleDbParameter[] parameters = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                parameters[i] = new OleDbParameter("@p" + i, values[i] ?? string.Empty);
            }
            return parameters;
        }

        /// <summary>
        /// 设置单项信息到详情
        /// </summary>
        private void SetDataToSingelProInfo(List<SingelProjectInformation> singelInfoList)
        {
            // For each single-project entry, the rows whose PARENT_ID is its Id become its parts,
            // and each part then gets its detail lists. The details reach the export because the
            // base SetProctPart fills the same part objects already held in PartInfoList.
            foreach (SingelProjectInformation singleInfo in singelInfoList)
            {
                List<ProjectPartInformation> singlePartInfo = new List<ProjectPartInformation>();
                string cmdSql = "select * from obe_construct_project where PARENT_ID = ?";
                DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(singleInfo.Id));
                SetUnitProjectInfo(dataTable, singlePartInfo);
                singleInfo.PartInfoList = singlePartInfo;
                SetDataToProjectPart(singleInfo.PartInfoList);
            }
        }

        /// <summary>
        /// 设置单位工程
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="partInfoList"></param>
        protected virtual void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> partInfoList)
        {
            // One part per child row, appended to the caller's list. ProjectStyle is an empty
            // string when the PROJECT_CODE column exists and null otherwise. Besides the amount
            // columns it also copies REMARK, Fee_Rate and Sales_Tax_Rate when present.
            foreach (DataRow _row in dataTable.Rows)
            {
                ProjectPartInformation partInfo = new ProjectPartInformation();
                partInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
                partInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
                partInfo.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null;
                partInfo.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
                partInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
                partInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
                partInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
                partInfo.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _row["TOTAL_MEASURE"].ToString() : null;
                partInfo.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _row["SINGLE_MEASURE"].ToString() : null;
                partInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
                partInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
                partInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
                partInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
                partInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
                partInfo.ZLJE = dataTable.Columns.Contains("ZLJE") ? _row["ZLJE"].ToString() : null;
                partInfo.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : null;
                partInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
                partInfo.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? _row["Pre_Tax_Construction_Cost"].ToString() : null;
                partInfo.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? _row["Input_Tax"].ToString() : null;
                partInfo.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? _row["Substituted_Tax"].ToString() : null;
                partInfo.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? _row["Added_Value_Tax"].ToString() : null;
                partInfo.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? _row["Additiona_Fees"].ToString() : null;
                partInfo.FeeRate = dataTable.Columns.Contains("Fee_Rate") ? _row["Fee_Rate"].ToString() : null;
                partInfo.SalesTaxRate = dataTable.Columns.Contains("Sales_Tax_Rate") ? _row["Sales_Tax_Rate"].ToString() : null;
                partInfoList.Add(partInfo);
            }
        }

        /// <summary>
        /// 设置到工程详情
        /// </summary>
        /// <param name="partInfoList"></param>
        private void SetDataToProjectPart(List<ProjectPartInformation> partInfoList)
        {
            // Runs SetProctPart for each part in list order.
            List<ProjectPartInformation> fullPartInfo = new List<ProjectPartInformation>();
            foreach (ProjectPartInformation partInfo in partInfoList)
            {
                fullPartInfo.Add(SetProctPart(partInfo));
            }
            partInfoList = fullPartInfo;
        }

        /// <summary>
        /// 设置工程详情
        /// </summary>
        /// <param name="partInfo"></param>
        /// <returns></returns>
        protected virtual ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            // Ten setters, each running its own query keyed by the part Id, so exporting one part
            // costs at least ten database round trips, plus the list queries that SetOther runs
            // for the items it finds.
            partInfo.BQitem = SetBqItem(partInfo.Id);
            partInfo.Othr = SetOther(partInfo.Id);
            partInfo.Msure = SetMeasure(partInfo.Id);
            partInfo.AddTax = SetAddTaxItem(partInfo.Id);
            partInfo.JxsTax = SetJxsTaxItem(partInfo.Id);
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            partInfo.MaterialOther = SetMaterialSumItem(partInfo.Id);
            partInfo.Zbr = SetMaterialZbrItem(partInfo.Id);
            partInfo.GFeeOther = SetGFee(partInfo.Id);
            partInfo.SafeFeeOther = SetSafeFee(partInfo.Id);
            return partInfo;
        }

        /// <summary>
        /// 设置自购材料
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual ZBR SetMaterialZbrItem(string id)
        {
            // Lists the obe_material_summary rows with PROVIDER '1' for the project. Each missing
            // column gives an empty string rather than an exception.
            string cmdSql = "select * from obe_material_summary where PROVIDER = '1' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            ZBR zbrItem = new ZBR();
            List<ZBRbill> zbrList = new List<ZBRbill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                ZBRbill zbrBill = new ZBRbill();
                zbrBill.DisNo = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                zbrBill.Name = dataTable.Columns.Contains("MATERIAL_NAME") ? _row["MATERIAL_NAME"].ToString() : string.Empty;
                zbrBill.SDDD = dataTable.Columns.Contains("DELIVERY_PLACE") ? _row["DELIVERY_PLACE"].ToString() : string.Empty;
                zbrBill.Specification = dataTable.Columns.Contains("SPECIFICATION") ? _row["SPECIFICATION"].ToString() : string.Empty;
                zbrBill.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                zbrBill.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                zbrBill.Qty = dataTable.Columns.Contains("QUANTITY") ? _row["QUANTITY"].ToString() : string.Empty;
                zbrBill.Price = dataTable.Columns.Contains("PRICE") ? _row["PRICE"].ToString() : string.Empty;
                zbrBill.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                zbrBill.Sdsj = dataTable.Columns.Contains("SDSJ") ? _row["SDSJ"].ToString() : string.Empty;
                zbrBill.Zldj = dataTable.Columns.Contains("ZLDJ") ? _row["ZLDJ"].ToString() : string.Empty;
                zbrList.Add(zbrBill);
            }
            zbrItem.MaterialList = zbrList;
            return zbrItem;
        }

        /// <summary>
        /// 设置材料汇总
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual MaterialOther SetMaterialSumItem(string id)
        {
            // Same source table as the previous method, filtered to KIND '04' instead of by
            // provider, with code, origin and manufacturer fields added.
            string cmdSql = "select * from obe_material_summary where KIND='04' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            MaterialOther materialOther = new MaterialOther();
            List<MaterialBill> materialList = new List<MaterialBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                MaterialBill materialBill = new MaterialBill();
                materialBill.DisNo = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                materialBill.Name = dataTable.Columns.Contains("MATERIAL_NAME") ? _row["MATERIAL_NAME"].ToString() : string.Empty;
                materialBill.Code = dataTable.Columns.Contains("MATERIAL_CODE") ? _row["MATERIAL_CODE"].ToString() : string.Empty;
                materialBill.Specification = dataTable.Columns.Contains("SPECIFICATION") ? _row["SPECIFICATION"].ToString() : string.Empty;
                materialBill.ProductionPlace = dataTable.Columns.Contains("PRODUCTION_PLACE") ? _row["PRODUCTION_PLACE"].ToString() : string.Empty;
                materialBill.Manufactor = dataTable.Columns.Contains("MANUFACTOR") ? _row["MANUFACTOR"].ToString() : string.Empty;
                materialBill.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                materialBill.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                materialBill.Qty = dataTable.Columns.Contains("QUANTITY") ? _row["QUANTITY"].ToString() : string.Empty;
                materialBill.Price = dataTable.Columns.Contains("PRICE") ? _row["PRICE"].ToString() : string.Empty;
                materialBill.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                materialList.Add(materialBill);
            }
            materialOther.MaterialList = materialList;
            return materialOther;
        }

        /// <summary>
        /// 设置单位工程费用汇总
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual UnitSumary SetUnitSumItem(string id)
        {
            // Summary rows in SORT_NO order. ARTIFICIAL_TOTAL, MATERIAL_TOTAL and MECHANICAL_TOTAL
            // go to RgTotal, ClTotal and JxTotal.
            string cmdSql = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            UnitSumary unitSumItem = new UnitSumary();
            List<UnitSumaryBill> unitSummList = new List<UnitSumaryBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                UnitSumaryBill unitSummBill = new UnitSumaryBill();
                unitSummBill.DisNo = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                unitSummBill.Name = dataTable.Columns.Contains("SUMMARY_NAME") ? _row["SUMMARY_NAME"].ToString() : string.Empty;
                unitSummBill.Formula = dataTable.Columns.Contains("FORMULA") ? _row["FORMULA"].ToString() : string.Empty;
                unitSummBill.Rate = dataTable.Columns.Contains("RATE") ? _row["RATE"].ToString() : string.Empty;
                unitSummBill.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                unitSummBill.RgTotal = dataTable.Columns.Contains("ARTIFICIAL_TOTAL") ? _row["ARTIFICIAL_TOTAL"].ToString() : string.Empty;
                unitSummBill.ClTotal = dataTable.Columns.Contains("MATERIAL_TOTAL") ? _row["MATERIAL_TOTAL"].ToString() : string.Empty;
                unitSummBill.JxTotal = dataTable.Columns.Contains("MECHANICAL_TOTAL") ? _row["MECHANICAL_TOTAL"].ToString() : string.Empty;
                unitSummList.Add(unitSummBill);
            }
            unitSumItem.UnitSumList = unitSummList;
            return unitSumItem;
        }

        /// <summary>
        /// 设置甲供材料表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual JxsTaxOther SetJxsTaxItem(string id)
        {
            // Rows of obe_jxs_tax in SORT_NO order, reduced to display number, name and total.
            string cmdSql = "select * from obe_jxs_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            JxsTaxOther jxsTaxOther = new JxsTaxOther();
            List<JxsTaxBill> jxsTaxList = new List<JxsTaxBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                JxsTaxBill jxsTaxBill = new JxsTaxBill();
                jxsTaxBill.DisNo = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                jxsTaxBill.Name = dataTable.Columns.Contains("JXS_NAME") ? _row["JXS_NAME"].ToString() : string.Empty;
                jxsTaxBill.Total = dataTable.Columns.Contains("JXS_TOTAL") ? _row["JXS_TOTAL"].ToString() : string.Empty;
                jxsTaxList.Add(jxsTaxBill);
            }
            jxsTaxOther.JxsBillList = jxsTaxList;
            return jxsTaxOther;
        }


        /// <summary>
        /// 设置甲供材料表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual AddTaxOther SetAddTaxItem(string id)
        {
            // Rows of obe_add_tax in SORT_NO order. The FORMULA column goes to Csxs, and the
            // remaining fields take same-named columns.
            string cmdSql = "select * from obe_add_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            AddTaxOther addTaxOther = new AddTaxOther();
            List<AddTaxBill> addTaxList = new List<AddTaxBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                AddTaxBill addTaxBill = new AddTaxBill();
                addTaxBill.Code = dataTable.Columns.Contains("TAX_CODE") ? _row["TAX_CODE"].ToString() : string.Empty;
                addTaxBill.Name = dataTable.Columns.Contains("TAX_NAME") ? _row["TAX_NAME"].ToString() : string.Empty;
                addTaxBill.Unit = dataTable.Columns.Contains("TAX_UNIT") ? _row["TAX_UNIT"].ToString() : string.Empty;
                addTaxBill.Qty = dataTable.Columns.Contains("TAX_QUANTITY") ? _row["TAX_QUANTITY"].ToString() : string.Empty;
                addTaxBill.Csxs = dataTable.Columns.Contains("FORMULA") ? _row["FORMULA"].ToString() : string.Empty;
                addTaxBill.Csjg = dataTable.Columns.Contains("CSJG") ? _row["CSJG"].ToString() : string.Empty;
                addTaxBill.Csjghj = dataTable.Columns.Contains("CSJGHJ") ? _row["CSJGHJ"].ToString() : string.Empty;
                addTaxBill.Hsjg = dataTable.Columns.Contains("HSJG") ? _row["HSJG"].ToString() : string.Empty;
                addTaxBill.Hsjghj = dataTable.Columns.Contains("HSJGHJ") ? _row["HSJGHJ"].ToString() : string.Empty;
                addTaxBill.Jxsehj = dataTable.Columns.Contains("JXSEHJ") ? _row["JXSEHJ"].ToString() : string.Empty;
                addTaxBill.Xxsehj = dataTable.Columns.Contains("XXSEHJ") ? _row["XXSEHJ"].ToString() : string.Empty;
                addTaxList.Add(addTaxBill);
            }
            addTaxOther.AddTaxList = addTaxList;
            return addTaxOther;
        }

        /// <summary>
        /// 设置清单
        /// </summary>
        /// <param name="id"></param>
        protected virtual BQItem SetBqItem(string id)
        {
            // Rebuilds a two-level list from flat rows in SORT_NO order. A row with KIND "02"
            // starts a new bill, and every other row is attached to the most recent bill. Example:
            // KIND sequence 02, x, y, 02, z gives bill one with x and y and bill two with z. Rows
            // before the first "02" go to the placeholder created below, which is not in the list,
            // so they are not exported.
            string cmdSql = "select * from obe_bill_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            BQItem bqItem = new BQItem();
            List<BQItemBill> bqitemBillList = new List<BQItemBill>();
            BQItemBill bqItemBill = new BQItemBill();
            foreach (DataRow _row in dataTable.Rows)
            {
                if (_row["KIND"].ToString().Equals("02"))      //父项即为清单项
                {
                    bqItemBill = new BQItemBill();
                    bqItemBill.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    bqItemBill.Code = dataTable.Columns.Contains("BILL_CODE") ? _row["BILL_CODE"].ToString() : string.Empty;
                    bqItemBill.Name = dataTable.Columns.Contains("BILL_NAME") ? _row["BILL_NAME"].ToString() : string.Empty;
                    bqItemBill.Feature = dataTable.Columns.Contains("PROJECT_ATTR") ? _row["PROJECT_ATTR"].ToString() : string.Empty;
                    bqItemBill.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                    bqItemBill.Quantity = dataTable.Columns.Contains("QUANTITY") ? _row["QUANTITY"].ToString() : string.Empty;
                    bqItemBill.Content = dataTable.Columns.Contains("CONTENT") ? _row["CONTENT"].ToString() : string.Empty;
                    bqItemBill.Price = dataTable.Columns.Contains("PRICE") ? _row["PRICE"].ToString() : string.Empty;
                    bqItemBill.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    bqItemBill.Labour = dataTable.Columns.Contains("RFEE") ? _row["RFEE"].ToString() : string.Empty;
                    bqItemBill.Material = dataTable.Columns.Contains("CFEE") ? _row["CFEE"].ToString() : string.Empty;
                    bqItemBill.Equiment = dataTable.Columns.Contains("JFEE") ? _row["JFEE"].ToString() : string.Empty;
                    bqItemBill.Manage = dataTable.Columns.Contains("MANAGER_FEE") ? _row["MANAGER_FEE"].ToString() : string.Empty;
                    // Profit is always an empty string in both branches of the condition.
                    bqItemBill.Profit = dataTable.Columns.Contains("XXSEHJ") ? "" : string.Empty;
                    bqItemBill.DeBillList = new List<BQDEBill>();
                    bqitemBillList.Add(bqItemBill);
                }
                else
                {
                    SetDeBill(bqItemBill, _row);
                }
            }
            bqItem.BQitemBillList = bqitemBillList;
            return bqItem;
        }

        /// <summary>
        /// 设置其他表
        /// </summary>
        /// <param name="id"></param>
        protected virtual OtherProjectEx SetOther(string id)
        {
            // Dispatches obe_extra_table rows on exact EXTRA_NAME labels, seven in all; rows with
            // other labels are ignored. Four of the labels also pull a detail list from another
            // table by project id. All seven result objects are returned even when their label is
            // absent. If a label occurs twice, the later row's header fields win while its detail
            // list is appended again.
            string cmdSql = "select * from obe_extra_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            OtherProjectEx otherProject = new OtherProjectEx();
            Estimate estimate = new Estimate();
            estimate.EstBillList = new List<EstimateBill>();
            ZLMoneyForOther zLMoney = new ZLMoneyForOther();
            zLMoney.ProjectForZLList = new List<ZLMoneyBill>();
            EstimateOther clEstimate = new EstimateOther();
            EstimateOther sbEstimate = new EstimateOther();
            EstimateOther gcEstimate = new EstimateOther();
            UnderTakeServiceCharge underTakeServiceCharge = new UnderTakeServiceCharge();
            underTakeServiceCharge.UnderTakeServiceChargeBill = new List<UnderTakeServiceChargeBill>();
            DayWorkOther dayWork = new DayWorkOther();
            dayWork.ProjectForDayList = new List<DayWorkBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                if (_row["EXTRA_NAME"].ToString() == "暂估价")
                {
                    estimate.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    estimate.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    estimate.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                    GetEstimateList(estimate.EstBillList, id);
                }
                else if (_row["EXTRA_NAME"].ToString() == "暂列金额")
                {
                    zLMoney.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    zLMoney.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    zLMoney.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                    zLMoney.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                    GetZlMoneyList(zLMoney.ProjectForZLList, id);
                }
                else if (_row["EXTRA_NAME"].ToString() == "材料暂估价")
                {
                    clEstimate.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    clEstimate.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    clEstimate.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                }
                else if (_row["EXTRA_NAME"].ToString() == "设备暂估价")
                {
                    sbEstimate.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    sbEstimate.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    sbEstimate.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                }
                else if (_row["EXTRA_NAME"].ToString() == "专业工程暂估价")
                {
                    gcEstimate.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    gcEstimate.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    gcEstimate.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                }
                else if (_row["EXTRA_NAME"].ToString() == "计日工")
                {
                    dayWork.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    dayWork.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    dayWork.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                    GetDayWorkList(dayWork.ProjectForDayList, id);
                }
                else if (_row["EXTRA_NAME"].ToString() == "总承包服务费")
                {
                    underTakeServiceCharge.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    underTakeServiceCharge.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    underTakeServiceCharge.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                    GetServiceCostList(underTakeServiceCharge.UnderTakeServiceChargeBill, id);
                }
            }
            otherProject.Estimate = estimate;
            otherProject.ZLMoney = zLMoney;
            otherProject.CLEstimate = clEstimate;
            otherProject.SBEstimate = sbEstimate;
            otherProject.GCEstimate = gcEstimate;
            otherProject.UnderTakeServiceCharge = underTakeServiceCharge;
            otherProject.DayWorkOther = dayWork;
            return otherProject;
        }

        /// <summary>
        /// 获取措施项
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual MeasureProjectEx SetMeasure(string id)
        {
            // Reads the datasource 1 rows in SORT_NO order and splits them into total-price and
            // unit-price measures. Rows whose trimmed CSHZMLB equals the fixed label are
            // total-price: a MEASURE_CODE without "-" starts a new bill, and the others attach to
            // the latest one. All remaining rows are unit-price items grouped by the rule below.
            string cmdSql = "select * from obe_measure_table where PROJECT_ID = ? and datasource = 1 ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            MeasureProjectEx measure = new MeasureProjectEx();
            PriceMeasure priceMeasure = new PriceMeasure();
            TotalMeasure totalMeasure = new TotalMeasure();
            List<PriceMeasureBill> priceMeasurebillList = new List<PriceMeasureBill>();
            List<TotalMeasureBill> totalMeasurebillList = new List<TotalMeasureBill>();
            TotalMeasureBill totalMeasureBill = new TotalMeasureBill();
            PriceMeasureBill priceMeasureBill = new PriceMeasureBill();
            foreach (DataRow _row in dataTable.Rows)
            {
                if (dataTable.Columns.Contains("CSHZMLB") && (_row["CSHZMLB"].ToString().Trim() == "总价项目"))
                {
                    if (dataTable.Columns.Contains("MEASURE_CODE") && (_row["MEASURE_CODE"].ToString().Contains("-") == false))
                    {
                        totalMeasureBill = new TotalMeasureBill();
                        totalMeasureBill.Code = dataTable.Columns.Contains("MEASURE_CODE") ? _row["MEASURE_CODE"].ToString() : string.Empty;
                        totalMeasureBill.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                        totalMeasureBill.Name = dataTable.Columns.Contains("MEASURE_NAME") ? _row["MEASURE_NAME"].ToString() : string.Empty;
                        totalMeasureBill.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                        totalMeasureBill.Rate = dataTable.Columns.Contains("RATE") ? _row["RATE"].ToString() : string.Empty;
                        totalMeasureBill.Labour = dataTable.Columns.Contains("RFEE") ? _row["RFEE"].ToString() : string.Empty;
                        totalMeasureBill.Material = dataTable.Columns.Contains("CFEE") ? _row["CFEE"].ToString() : string.Empty;
                        totalMeasureBill.Equiment = dataTable.Columns.Contains("JFEE") ? _row["JFEE"].ToString() : string.Empty;
                        totalMeasureBill.TotalDEList = new List<TotalDEBill>();
                        totalMeasurebillList.Add(totalMeasureBill);
                    }
                    else
                        TotalDeBill(totalMeasureBill, _row);
                }
                else
                {
                    // A unit-price row is a sub-entry when its MEASURE_CODE contains "-", its
                    // DISP_NO is empty or its DISP_NO contains "." (e.g. "1" starts a bill and
                    // "1.1" attaches to it). These columns are read without a presence check, so
                    // they must exist.
                    if (_row["MEASURE_CODE"].ToString().Contains("-") || string.IsNullOrEmpty(_row["DISP_NO"].ToString()) || _row["DISP_NO"].ToString().Contains("."))
                    {
                        // Sub-entries arriving before any header land on the initial placeholder,
                        // so its list is created on demand; the placeholder itself is never added
                        // to the exported list.
                        if (priceMeasureBill.PriceDEList == null)
                            priceMeasureBill.PriceDEList = new List<PriceDEBill>();
                        PriceDeBill(priceMeasureBill, _row);
                    }
                    else
                    {
                        priceMeasureBill = new PriceMeasureBill();
                        priceMeasureBill.Code = dataTable.Columns.Contains("MEASURE_CODE") ? _row["MEASURE_CODE"].ToString() : string.Empty;
                        priceMeasureBill.Content = dataTable.Columns.Contains("CONTENT") ? _row["CONTENT"].ToString() : string.Empty;
                        priceMeasureBill.Equiment = dataTable.Columns.Contains("JFEE") ? _row["JFEE"].ToString() : string.Empty;
                        priceMeasureBill.Estimate = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : string.Empty;
                        priceMeasureBill.Feature = dataTable.Columns.Contains("PROJECT_ATTR") ? _row["PROJECT_ATTR"].ToString() : string.Empty;
                        priceMeasureBill.Labour = dataTable.Columns.Contains("RFEE") ? _row["RFEE"].ToString() : string.Empty;
                        priceMeasureBill.Manage = dataTable.Columns.Contains("MANAGER_FEE") ? _row["MANAGER_FEE"].ToString() : string.Empty;
                        priceMeasureBill.Material = dataTable.Columns.Contains("CFEE") ? _row["CFEE"].ToString() : string.Empty;
                        priceMeasureBill.Name = dataTable.Columns.Contains("MEASURE_NAME") ? _row["MEASURE_NAME"].ToString() : string.Empty;
                        priceMeasureBill.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                        priceMeasureBill.Other = "";
                        priceMeasureBill.Price = dataTable.Columns.Contains("PRICE") ? _row["PRICE"].ToString() : string.Empty;
                        priceMeasureBill.Profit = dataTable.Columns.Contains("PROFIT_FEE") ? _row["PROFIT_FEE"].ToString() : string.Empty;
                        priceMeasureBill.Quantity = dataTable.Columns.Contains("QUANTITY") ? _row["QUANTITY"].ToString() : string.Empty;
                        priceMeasureBill.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                        priceMeasureBill.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                        priceMeasureBill.PriceDEList = new List<PriceDEBill>();
                        priceMeasurebillList.Add(priceMeasureBill);
                    }
                }
            }
            priceMeasure.PriceMsureBillList = priceMeasurebillList;
            totalMeasure.TotalMsureBillList = totalMeasurebillList;
            measure.PriceMsure = priceMeasure;
            measure.TotalMsure = totalMeasure;
            return measure;
        }

        /// <summary>
        /// 设置规费
        /// </summary>
        /// <param name="id"></param>
        protected virtual GFeeOther SetGFee(string id)
        {
            // Fee rows in ID order. This table uses mixed-case column names such as DispNo and
            // GFeeRate rather than the upper-case names used elsewhere.
            string cmdSql = "select * from obe_gfee where PROJECT_ID = ? ORDER BY ID";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            GFeeOther gFeeOther = new GFeeOther();
            List<GFeeBill> gFeeList = new List<GFeeBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                GFeeBill gFeeBill = new GFeeBill();
                gFeeBill.DispNo = dataTable.Columns.Contains("DispNo") ? _row["DispNo"].ToString() : string.Empty;
                gFeeBill.Code = dataTable.Columns.Contains("Code") ? _row["Code"].ToString() : string.Empty;
                gFeeBill.ProjectName = dataTable.Columns.Contains("ProjectName") ? _row["ProjectName"].ToString() : string.Empty;
                gFeeBill.BaseAmount = dataTable.Columns.Contains("BaseAmount") ? _row["BaseAmount"].ToString() : string.Empty;
                gFeeBill.GFeeRate = dataTable.Columns.Contains("GFeeRate") ? _row["GFeeRate"].ToString() : string.Empty;
                gFeeList.Add(gFeeBill);
            }
            gFeeOther.GFeeBills = gFeeList;
            return gFeeOther;
        }

        /// <summary>
        /// 设置安全文明施工费
        /// </summary>
        /// <param name="id"></param>
        protected virtual SafeFeeOther SetSafeFee(string id)
        {
            // Same shape as the previous method, with the base type, second rate and second remark
            // added; the list is stored in the property named GFeeBills.
            string cmdSql = "select * from obe_safe_fee where PROJECT_ID = ? ORDER BY ID";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            SafeFeeOther safeFeeOther = new SafeFeeOther();
            List<SafeFeeBill> safeFeeList = new List<SafeFeeBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                SafeFeeBill safeFeeBill = new SafeFeeBill();
                safeFeeBill.DispNo = dataTable.Columns.Contains("DispNo") ? _row["DispNo"].ToString() : string.Empty;
                safeFeeBill.Code = dataTable.Columns.Contains("Code") ? _row["Code"].ToString() : string.Empty;
                safeFeeBill.ProjectName = dataTable.Columns.Contains("ProjectName") ? _row["ProjectName"].ToString() : string.Empty;
                safeFeeBill.BaseAmount = dataTable.Columns.Contains("BaseAmount") ? _row["BaseAmount"].ToString() : string.Empty;
                safeFeeBill.BaseType = dataTable.Columns.Contains("BaseType") ? _row["BaseType"].ToString() : string.Empty;
                safeFeeBill.SafeFeeRate = dataTable.Columns.Contains("SafeFeeRate") ? _row["SafeFeeRate"].ToString() : string.Empty;
                safeFeeBill.SecSafeFeeRate = dataTable.Columns.Contains("SecSafeFeeRate") ? _row["SecSafeFeeRate"].ToString() : string.Empty;
                safeFeeBill.Remark = dataTable.Columns.Contains("Remark") ? _row["Remark"].ToString() : string.Empty;
                safeFeeBill.SecRemark = dataTable.Columns.Contains("SecRemark") ? _row["SecRemark"].ToString() : string.Empty;
                safeFeeList.Add(safeFeeBill);
            }
            safeFeeOther.GFeeBills = safeFeeList;
            return safeFeeOther;
        }


        /// <summary>
        /// 设置暂估价
        /// </summary>
        /// <param name="estBillList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<EstimateBill> GetEstimateList(List<EstimateBill> estBillList, string id)
        {
            // Appends the project's materials whose IS_ZGJ equals the fixed text, in SORT_NO
            // order, to the supplied list and returns that same list.
            string cmdSql = "select * from obe_material_summary where PROJECT_ID = ? and IS_ZGJ= '是' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            foreach (DataRow _row in dataTable.Rows)
            {
                EstimateBill esti = new EstimateBill();
                esti.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                esti.Name = dataTable.Columns.Contains("MATERIAL_NAME") ? _row["MATERIAL_NAME"].ToString() : string.Empty;
                esti.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                esti.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                esti.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                estBillList.Add(esti);
            }
            return estBillList;
        }

        private List<ZLMoneyBill> GetZlMoneyList(List<ZLMoneyBill> zLMoneyList, string id)
        {
            string cmdSql = "select * from obe_provisional_sums where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            foreach (DataRow _row in dataTable.Rows)
            {
                ZLMoneyBill zl = new ZLMoneyBill();
                // Every field is gated on the UNIT column. When UNIT exists, TOTAL,
                // PROVISIONAL_NAME and DISP_NO are read directly and must exist too; when it is
                // absent, every field is an empty string.
                zl.MoneyAmount = dataTable.Columns.Contains("UNIT") ? _row["TOTAL"].ToString() : string.Empty;
                zl.Name = dataTable.Columns.Contains("UNIT") ? _row["PROVISIONAL_NAME"].ToString() : string.Empty;
                zl.OrderNumber = dataTable.Columns.Contains("UNIT") ? _row["DISP_NO"].ToString() : string.Empty;
                zl.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                zLMoneyList.Add(zl);
            }
            return zLMoneyList;
        }

        private List<UnderTakeServiceChargeBill> GetServiceCostList(List<UnderTakeServiceChargeBill> serviceList, string id)
        {
            string cmdSql = "select * from obe_service_costs where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            foreach (DataRow _row in dataTable.Rows)
            {
                UnderTakeServiceChargeBill underTake = new UnderTakeServiceChargeBill();
                // Same UNIT gating as the previous method, and the PROFIT column goes to
                // ProjectCost.
                underTake.MoneyAmount = dataTable.Columns.Contains("UNIT") ? _row["TOTAL"].ToString() : string.Empty;
                underTake.Name = dataTable.Columns.Contains("UNIT") ? _row["SERVICE_NAME"].ToString() : string.Empty;
                underTake.OrderNumber = dataTable.Columns.Contains("UNIT") ? _row["DISP_NO"].ToString() : string.Empty;
                underTake.Rate = dataTable.Columns.Contains("UNIT") ? _row["RATE"].ToString() : string.Empty;
                underTake.ProjectCost = dataTable.Columns.Contains("UNIT") ? _row["PROFIT"].ToString() : string.Empty;
                serviceList.Add(underTake);
            }
            return serviceList;
        }

        private List<DayWorkBill> GetDayWorkList(List<DayWorkBill> workList, string id)
        {
            string cmdSql = "select * from obe_day_works where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(id));
            foreach (DataRow _row in dataTable.Rows)
            {
                DayWorkBill dayWork = new DayWorkBill();
                // Same UNIT gating; the QTY and WORKS_NAME columns must exist whenever UNIT does.
                dayWork.MoneyAmount = dataTable.Columns.Contains("UNIT") ? _row["TOTAL"].ToString() : string.Empty;
                dayWork.Name = dataTable.Columns.Contains("UNIT") ? _row["WORKS_NAME"].ToString() : string.Empty;
                dayWork.OrderNumber = dataTable.Columns.Contains("UNIT") ? _row["DISP_NO"].ToString() : string.Empty;
                dayWork.Price = dataTable.Columns.Contains("UNIT") ? _row["PRICE"].ToString() : string.Empty;
                dayWork.Qty = dataTable.Columns.Contains("UNIT") ? _row["QTY"].ToString() : string.Empty;
                dayWork.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                workList.Add(dayWork);
            }
            return workList;
        }

        /// <summary>
        /// Reads thirteen columns without presence checks, so each must exist in the row. The
        /// bill's sub-entry list is created if it is still null.
        /// </summary>
        protected void SetDeBill(BQItemBill bq, DataRow row)
        {
            BQDEBill bqDebill = new BQDEBill();
            bqDebill.OrderNumber = row["DISP_NO"].ToString();
            bqDebill.Code = row["BILL_CODE"].ToString();
            bqDebill.Name = row["BILL_NAME"].ToString();
            bqDebill.Feature = row["PROJECT_ATTR"].ToString();
            bqDebill.Unit = row["UNIT"].ToString();
            bqDebill.Quantity = row["QUANTITY"].ToString();
            bqDebill.Content = row["CONTENT"].ToString();
            bqDebill.Price = row["PRICE"].ToString();
            bqDebill.Total = row["TOTAL"].ToString();
            bqDebill.Labour = row["RFEE"].ToString();
            bqDebill.Material = row["CFEE"].ToString();
            bqDebill.Equiment = row["JFEE"].ToString();
            bqDebill.Manage = row["MANAGER_FEE"].ToString();
            bqDebill.Profit = "";
            if (bq.DeBillList == null)
            {
                bq.DeBillList = new List<BQDEBill>();
            }
            bq.DeBillList.Add(bqDebill);
        }

        /// <summary>
        /// Requires priceBill.PriceDEList to be non-null; SetMeasure ensures this before each call.
        /// </summary>
        protected void PriceDeBill(PriceMeasureBill priceBill, DataRow row)
        {
            PriceDEBill priceDebill = new PriceDEBill();
            priceDebill.Code = row["MEASURE_CODE"].ToString();
            priceDebill.Content = row["CONTENT"].ToString();
            priceDebill.Equiment = row["JFEE"].ToString();
            priceDebill.Estimate = row["ZGJ"].ToString();
            priceDebill.Feature = row["PROJECT_ATTR"].ToString();
            priceDebill.Labour = row["RFEE"].ToString();
            priceDebill.Manage = row["MANAGER_FEE"].ToString();
            priceDebill.Material = row["CFEE"].ToString();
            priceDebill.Name = row["MEASURE_NAME"].ToString();
            priceDebill.OrderNumber = row["DISP_NO"].ToString();
            priceDebill.Other = "";
            priceDebill.Price = row["PRICE"].ToString();
            priceDebill.Profit = row["PROFIT_FEE"].ToString();
            priceDebill.Quantity = row["QUANTITY"].ToString();
            priceDebill.Total = row["TOTAL"].ToString();
            priceDebill.Unit = row["UNIT"].ToString();
            priceBill.PriceDEList.Add(priceDebill);
        }

        /// <summary>
        /// Requires totalBill.TotalDEList to be non-null; SetMeasure sets it when it creates each
        /// total-price header.
        /// </summary>
        protected void TotalDeBill(TotalMeasureBill totalBill, DataRow row)
        {
            TotalDEBill totalDebill = new TotalDEBill();
            totalDebill.Code = row["MEASURE_CODE"].ToString();
            totalDebill.MoneyAmount = row["TOTAL"].ToString();
            totalDebill.Name = row["MEASURE_NAME"].ToString();
            totalDebill.OrderNumber = row["DISP_NO"].ToString();
            totalDebill.Rate = row["RATE"].ToString();
            totalDebill.Labour = row["RFEE"].ToString();
            totalDebill.Material = row["CFEE"].ToString();
            totalDebill.Equiment = row["JFEE"].ToString();
            totalBill.TotalDEList.Add(totalDebill);
        }

        #region 导入业务实现

        /// <summary>
        /// 统计
        /// </summary>
        public void StatisticsProject(string feePath)
        {
            // Zeroing is required before the accumulating StatisticsSummary overload, because it
            // adds onto parent totals. The columns listed here and every configured statistic
            // column are reset.
            string cmdSql = "update obe_construct_project set TOTAL=0,ZGJ=0,SHITI_TOTAL=0,CUOSHI_TOTAL=0,TOTAL_MEASURE=0," +
                    "SINGLE_MEASURE=0,QTXM_TOTAL=0,GFEE=0,SAFE_FEE=0,SHUIJIN_TOTAL=0,SHEBEIFEI_TOTAL=0,ZLJE=0";  //初始化统计值
            AccessHelper.ExecuteNonQuery(cmdSql);
            // Configured target columns outside the fixed list are zeroed too, one UPDATE per
            // column.
            foreach (var item in Statictics)
            {
                if (!string.IsNullOrEmpty(item.UpdateColumnName))
                    AccessHelper.ExecuteNonQuery("update obe_construct_project set " + item.UpdateColumnName + "=0");
            }
            DoOnHint("初始化统计数据");

            // Every KIND '03' row is summed into itself and added into its parent through the
            // accumulating overload.
            cmdSql = "select * from obe_construct_project where KIND = '03'";
            //统计单项工程数据
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql);
            // Each call returns 1, so upCount equals the number of KIND '03' rows, and 0 means
            // there were none.
            int upCount = dataTable.Rows.Cast<DataRow>().Sum(row => StatisticsSummary(row["PARENT_ID"].ToString(), row["CONSTRUCT_PROJECT_ID"].ToString()));
            if (upCount == 0)
                LogHelper.WriteLog(string.Format("upStatisticsSummary error, upCount = {0}", upCount));
            //统计工程汇总
            StatisticsProject();
            //更新工程信息
            UpdateProjectInformation();
        }

        /// <summary>
        /// 统计预算价
        /// </summary>
        /// <param name="feePath">工程量计算文件</param>
        /// <param name="projectId">工程和id，获取在同一sheet下的两个工况表</param>
        public void StatisticsProject(string feePath, string projectId)
        {

            // The first query finds the row's parent id, and the second keeps the row only if it
            // is KIND '03'. If the id matches no row, Rows[0] below throws
            // IndexOutOfRangeException. If the row is not KIND '03', nothing is summed, but the
            // KIND '01' roll-up and the information update still run.
            string cmdSql = "select * from obe_construct_project where CONSTRUCT_PROJECT_ID=?";
            DataTable singledataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(projectId));  //工况表

            cmdSql = "select * from obe_construct_project where KIND = '03' and CONSTRUCT_PROJECT_ID=?";
            DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(projectId));  //工况表

            cmdSql = "select * from obe_construct_project where CONSTRUCT_PROJECT_ID=?";
            // The variable now holds the parent row, which is passed as the row argument of the
            // summary overload.
            singledataTable = AccessHelper.ExecuteDatable(cmdSql, CreateParameters(singledataTable.Rows[0]["PARENT_ID"].ToString()));      //单位工程表

            //统计工况表数据
            int upCount = dataTable.Rows.Cast<DataRow>().Sum(row => StatisticsSummary(row["PARENT_ID"].ToString(), row["CONSTRUCT_PROJECT_ID"].ToString(), singledataTable.Rows[0]));
            if (upCount == 0)
                LogHelper.WriteLog(string.Format("upStatisticsSummary error, upCount = {0}", upCount));

            //统计工程总计
            StatisticsProjectNew();

            //更新工程信息
            UpdateProjectInformation();
        }

        /// <summary>
        /// Stores the supplier id used to filter project queries and points AccessHelper at the
        /// Access file. AccessFile is set through the type, so the last Init decides the file for
        /// every adapter. Returns this so calls can be chained.
        /// </summary>
        public virtual IBillDataAdapter<T> Init(string accessFilePath, string supplierId, string workPath)
        {
            this.supplierId = supplierId;
            AccessHelper.AccessFile = accessFilePath;
            excelHelper.WorkPath = workPath;
            return this;
        }

        /// <summary>
        /// 获取表格列头信息
        /// </summary>
        public virtual IEnumerable<OLVColumn> LoadTableHeaderStyle(string configFilePath, Dictionary<string, string> fieldType, out List<string> editColumns)
        {
            // Builds grid columns from the XML column-style list, whose deserialize call is given
            // the root name "Data". editColumns receives every editable field name, hidden ones
            // included. fieldType maps each field name to its type, and a name already present
            // keeps its earlier type.
            List<OLVColumn> columns = new List<OLVColumn>();
            editColumns = new List<string>();

            List<OlvColumnStyle> columnStyles = XmlSerializerHelper.DeserializerFromFile<List<OlvColumnStyle>>(configFilePath, "Data");
            // The first column is always a zero-width, non-editable placeholder, so configured
            // columns start at index 1.
            OLVColumn olvNullColumn = new OLVColumn();
            olvNullColumn.MaximumWidth = 0;
            olvNullColumn.Width = 0;
            olvNullColumn.IsEditable = false;
            columns.Add(olvNullColumn);
            foreach (OlvColumnStyle columStyle in columnStyles)
            {
                OLVColumn olvColumn = new OLVColumn();

                olvColumn.Text = columStyle.Title;
                olvColumn.Name = columStyle.FieldName;
                olvColumn.AspectName = columStyle.FieldName;
                olvColumn.Width = columStyle.ColWidth;
                // Only the SORT_NO column can be sorted.
                olvColumn.Sortable = (olvColumn.AspectName == "SORT_NO");
                if (columStyle.FillsFreeSpace)
                {
                    olvColumn.FillsFreeSpace = columStyle.FillsFreeSpace;
                    olvColumn.MinimumWidth = columStyle.ColWidth;
                }

                // Unknown or empty alignments fall back to Right, the same as "Right".
                switch (columStyle.ColAlign)
                {
                    case "Center":
                        olvColumn.TextAlign = HorizontalAlignment.Center;
                        break;
                    case "Left":
                        olvColumn.TextAlign = HorizontalAlignment.Left;
                        break;
                    case "Right":
                        olvColumn.TextAlign = HorizontalAlignment.Right;
                        break;
                    default:
                        olvColumn.TextAlign = HorizontalAlignment.Right;
                        break;
                }

                // A hidden column keeps its aspect, so it still binds data, but it gets zero width
                // and an empty header.
                if (!columStyle.IsVisible)
                {
                    olvColumn.MaximumWidth = 0;
                    olvColumn.Width = 0;
                    olvColumn.Text = string.Empty;
                }

                olvColumn.IsEditable = columStyle.IsEditable;
                if (columStyle.IsEditable)
                {
                    editColumns.Add(columStyle.FieldName);
                }
                // Called after every other setting so an override sees the finished column and can
                // change its format last.
                LoadSpecialDeal(olvColumn, columStyle);

                columns.Add(olvColumn);
                if (!fieldType.ContainsKey(olvColumn.Name))
                {
                    fieldType.Add(olvColumn.Name, columStyle.FieldType);
                }
            }
            return columns;
        }


        /// <summary>
        /// 初始化工程信息
        /// </summary>
        public virtual List<ObeConstructProject> GetObeConstructProjectList(string parentId, string kindId)
        {
            // "where 1=1" lets each optional filter start with "and". Filters are added in the
            // order parent, kind, supplier, matching the parameter order. Example: parentId "P1",
            // no kind and supplier "S" give "... 1=1 and PARENT_ID = ? and SUPPLIER_ID = ?" with
            // [P1, S].
            string cmdSql, cmdWhere = string.Empty;
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            try
            {
                cmdSql = @"select * from obe_construct_project where 1=1";
                if (!string.IsNullOrEmpty(parentId))
                {
                    cmdWhere += "  and PARENT_ID = ?";
                    parameters.Add(new OleDbParameter("@PARENT_ID", parentId));
                }
                if (!string.IsNullOrEmpty(kindId))
                {
                    cmdWhere += " and KIND = ?";
                    parameters.Add(new OleDbParameter("@KIND", kindId));
                }
                if (!string.IsNullOrEmpty(supplierId))
                {
                    cmdWhere += " and SUPPLIER_ID = ?";
                    parameters.Add(new OleDbParameter("@SUPPLIER_ID", supplierId));
                }
                cmdSql += cmdWhere;
                DataTable dataTable = AccessHelper.ExecuteDatable(cmdSql, parameters.ToArray());
                List<ObeConstructProject> list = FormatObeConstructProjectData(dataTable);
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Callers get null on any failure and must check for it.
                return null;
            }
        }

        /// <summary>
        /// 更新工程乙供信息
        /// </summary>
        public virtual int UpdataSupplier()
        {
            // Changes every SUPPLIER_ID '01' to '02' in one statement and returns
            // AccessHelper.ExecuteNonQuery's result.
            string cmdSql = @"update obe_construct_project set SUPPLIER_ID = '02' where SUPPLIER_ID = '01'";
            return AccessHelper.ExecuteNonQuery(cmdSql);
        }

        /// <summary>
        /// 初始化工程数据
        /// </summary>
        public virtual void GetBillTableByCurrentNode(string sqlStr, string typeName, string consTructId, string measureDatasource, ObjectListView olv)
        {
            // sqlStr is a query prefix supplied by the caller. For any type other than
            // ProjectInformation and Measure, a "?" is appended for the construct id when one is
            // given, so the prefix must end just before a value. The parameter names follow the
            // list count, keeping them unique in marker order.
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (typeName != "ProjectInformation")
            {
                if (typeName == "Measure")
                {
                    // Measure queries get the id and data source by string.Format into {0} and
                    // {1}, without bound parameters.
                    sqlStr = string.Format(sqlStr, consTructId, measureDatasource);
                }
                else
                {
                    if (!string.IsNullOrEmpty(consTructId))
                    {
                        sqlStr += "?";
                        parameters.Add(new OleDbParameter("@p" + parameters.Count, consTructId));
                    }
                }

            }
            if (typeName == "ObeConstructProject")
            {
                sqlStr += " and SUPPLIER_ID = ?";
                // A null supplier id is bound as an empty string, so the filter then matches only
                // rows whose SUPPLIER_ID is empty.
                parameters.Add(new OleDbParameter("@p" + parameters.Count, supplierId ?? string.Empty));
            }

            if (typeName == "Device")
            {
                sqlStr += @" order by SORT_NO asc ";
            }

            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr, parameters.ToArray());
            // typeName doubles as the entity class name for reflection, so it must name a class in
            // BillBase's namespace.
            olv.SetObjects(FormatModelData(dataTable, typeName));
        }

        /// <summary>
        /// 提醒
        /// </summary>
        public virtual string GetInputInfo(string constructProjectId)
        {
            // Base hooks return an empty string or do nothing; derived adapters override them for
            // their bill type.
            return string.Empty;
        }

        public virtual string GetInputInfoForReminder(string projectId)
        {
            return string.Empty;
        }

        public virtual void GetFinalDataCheckInfo(string constructProjectId)
        {

        }
        #endregion

        public virtual void UpdateSingleInfo(ObeConstructProject constructProjectId, double? oldMaterialAmout)
        {
        }
        #endregion

        /// <summary>   
        ///写值进数据库
        /// </summary>
        /// <param name="obj">实体类</param>
        /// <param name="name">列名</param>
        /// <param name="value">列值</param>
        public int SetData(object obj, string name, string value)
        {
            // Writes one grid edit back to the database. The name is accepted only when it matches
            // a public property of obj, and it is then used as the column name. The simple class
            // name selects one of nine table and key pairs. An unknown class, an empty name or an
            // unmatched name returns 0.
            int result = 0;
            string className = obj.GetType().Name;
            if (string.IsNullOrEmpty(name) || obj.GetType().GetProperty(name) == null)
            {
                return result;
            }
            if (className == "ProjectInformation")
            {
                ProjectInformation projectInformation = (ProjectInformation)obj;
                result = UpdateColumn("obe_project_Information", "INFO_ID", name, value, projectInformation.INFO_ID);
            }
            else if (className == "ObeConstructProject")
            {
                ObeConstructProject obeConstructProject = (ObeConstructProject)obj;
                result = UpdateColumn("obe_construct_project", "CONSTRUCT_PROJECT_ID", name, value, obeConstructProject.CONSTRUCT_PROJECT_ID);
            }
            else if (className == "BillTable")
            {
                BillTable billTable = (BillTable)obj;
                result = UpdateColumn("obe_bill_table", "BILL_TABLE_ID", name, value, billTable.BILL_TABLE_ID);
            }
            else if (className == "ProjectSummary")
            {
                ProjectSummary projectSummary = (ProjectSummary)obj;
                result = UpdateColumn("obe_project_summary", "PROJECT_SUMMARY_ID", name, value, projectSummary.PROJECT_SUMMARY_ID);
            }
            else if (className == "Measure")
            {
                Measure measure = (Measure)obj;
                result = UpdateColumn("obe_measure_table", "MEASURE_TABLE_ID", name, value, measure.MEASURE_TABLE_ID);
            }
            else if (className == "Material")
            {
                Material material = (Material)obj;
                result = UpdateColumn("obe_material_summary", "MATERIAL_SUMMARY_ID", name, value, material.MATERIAL_SUMMARY_ID);
            }
            else if (className == "OtherProject")
            {
                OtherProject otherProject = (OtherProject)obj;
                result = UpdateColumn("obe_extra_table", "EXTRA_TABLE_ID", name, value, otherProject.EXTRA_TABLE_ID);
            }
            else if (className == "GFee")
            {
                GFee gFee =(GFee)obj;
                result = UpdateColumn("obe_gfee", "ID", name, value, gFee.ID);
            }
            else if (className == "SafeFee")
            {
                SafeFee safeFee = (SafeFee)obj;
                result = UpdateColumn("obe_safe_fee", "ID", name, value, safeFee.ID);
            }
            return result;
        }

        /// <summary>
        /// 按主键更新单列
        /// </summary>
        private static int UpdateColumn(string tableName, string keyName, string name, string value, object keyValue)
        {
            // The table, key and column names are placed in the text, while the new value and the
            // key value are bound in that order. A null key is bound as DBNull.
            string cmdSql = "Update " + tableName + " SET " + name + " = ? Where " + keyName + " = ?";
            OleDbParameter[] parameters =
            {
                new OleDbParameter("@p0", ToParameterValue(value)),
                new OleDbParameter("@p1", keyValue ?? DBNull.Value)
            };
            return AccessHelper.ExecuteNonQuery(cmdSql, parameters);
        }

        /// <summary>
        /// 将SQL字面值转换为参数值
        /// </summary>
        private static object ToParameterValue(string value)
        {
            // Turns the text of a SQL literal into a typed parameter value. A null value becomes
            // DBNull. Trimmed text wrapped in single quotes becomes its inner text with doubled
            // quotes collapsed, so "'O''Brien'" gives O'Brien, and "'12'" stays the string 12.
            // "null" in any case becomes DBNull. " 12.50 " becomes the double 12.5 and "1e3"
            // becomes 1000. Other text, including "1,000" because NumberStyles.Float excludes
            // thousands separators, is returned untrimmed as the original string.
            if (value == null) return DBNull.Value;
            string text = value.Trim();
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'')
            {
                return text.Substring(1, text.Length - 2).Replace("''", "'");
            }
            if (string.Equals(text, "null", StringComparison.OrdinalIgnoreCase)) return DBNull.Value;
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return number;
            return value;
        }

        /// <summary>
        /// 导出数据到xml
        /// </summary>
        /// <param name="initArry">单个红线企业信息配置</param>
        /// <param name="savePath">保存路径</param>
        public void ExportToXml(string[] initArry, string savePath)
        {
            // Public entry point that calls the virtual export method, so a derived adapter's
            // override is the one that runs.
            SetDataToProjectInformation(initArry, savePath);
        }

    }
}
