/*
 * Connects bill data in an OleDb database, reached through the static AccessHelper, to grid
 * columns, list models, statistics rollups and an exported XML model. Init must run first, because
 * it points AccessHelper at the database file and stores the supplier id that the list queries
 * filter on. The statistics entry points select construct-project rows and run a StatisticsSummary
 * overload for each one, which writes sums to the row and its parent. A project-level pass then
 * stores each total in its Statictics entry, and UpdateProjectInformation copies those totals into
 * the information table. Export fills header sections, walks KIND '02' rows and their PARENT_ID
 * children, fills each child by its Id, and serializes the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Log;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.ExcelModel;
using WELRITEC.BillProject.Model;
using WELRITEC.FormBase.Common;
using ObjectListViewEx;
using Comm.Library.XML;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// Base for the bill adapters, generic over an IExcelHelper type. Subclasses must supply
    /// BillType. They can also replace any virtual step: column formatting, row-to-model mapping,
    /// the statistics passes, or any of the XML section builders. Non-virtual methods such as
    /// SetData, StatisticsProject(string) and ExportToXml stay fixed and call the virtual steps in
    /// a set order.
    /// </summary>
    public abstract class BillDataAdapterBase<T> : IBillDataAdapter<T>, IBase where T : IExcelHelper
    {
        #region 公共方法


        /// <summary>
        /// 供应商编号
        /// </summary>
        private string supplierId;
        /// <summary>
        /// Init writes WorkPath to this helper without a null check. So a subclass must assign it
        /// before Init is called, or Init throws a NullReferenceException.
        /// </summary>
        protected IExcelHelper excelHelper;
        /// <summary>
        /// Configuration for every statistics pass, and it must be set before any of them run.
        /// Entries with an empty UpdateColumnName are skipped by the rollups. Entries with an empty
        /// ProjectInfoCode are skipped by UpdateProjectInformation. The passes also write back into
        /// the entries: SheetNameList gets normalised commas, and UpdateColumnValue receives the
        /// computed total that UpdateProjectInformation reads later.
        /// </summary>
        public List<StaticticsResfreshModel> Statictics
        { get; set; }
        /// <summary>
        /// Read-only identifier that each concrete adapter must supply; nothing in this class reads
        /// it.
        /// </summary>
        public abstract string BillType { get; }

        /// <summary>
        /// Version string handed to ExportXmlModel when the export is built. A subclass overrides
        /// this to emit a different version marker without touching the export code.
        /// </summary>
        protected virtual string XmlVersion
        {
            get
            {
                return "V1.0";
            }
        }


        /// <summary>
        /// 展开处理消息
        /// </summary>
        /// <param name="hint">消息</param>
        private void DoOnHint(string hint)
        {
            // Progress text goes to LoadHelper.ShowMsg, which sets the Message of whatever display
            // object it passes in. The OnHint event declared further down is not raised here.
            LoadHelper.ShowMsg(showMsg => { showMsg.Message = hint; }, null);
        }

        /// <summary>
        /// 生成查询参数
        /// </summary>
        /// <param name="values">参数值</param>
        private static OleDbParameter[] CreateParameters(params string[] values)
        {
            // OleDb binds "?" placeholders by position, not by name. So the order of values here
            // must match the order of the "?" marks in the SQL text. A null value is sent as an
            // empty string rather than DBNull, so a null id compares as '' in a WHERE clause.
            return values.Select(v => new OleDbParameter("?", v ?? string.Empty)).ToArray();
        }

        /// <summary>
        /// Hook called by LoadTableHeaderStyle for each column after the general settings are
        /// applied; overrides can add type-specific display formats.
        /// </summary>
        protected virtual void LoadSpecialDeal(OLVColumn olvColumn, OlvColumnStyle columStyle)
        {
            if (columStyle.FieldType == "double")
            {
                // Numbers of type "double" show up to six decimals and drop trailing zeros. For
                // example, 12.5 renders as "12.5" and 3.14159265 renders as "3.141593".
                olvColumn.AspectToStringFormat = "{0:0.######}";
            }

            if (!string.IsNullOrEmpty(columStyle.FieldFormart))
            {
                // This runs after the double default, so an explicit FieldFormart from the column
                // config always wins over it.
                olvColumn.AspectToStringFormat = columStyle.FieldFormart;
            }
        }


        /// <summary>
        /// 格式化单位DataTable为Model
        /// </summary>
        protected virtual List<ObeConstructProject> FormatObeConstructProjectData(DataTable dataTable)
        {
            var firstTotal = dataTable.Rows.Count > 0 ? BillCommonHelper.ChangeData<double?>(dataTable.Rows[0], "TOTAL") : null;


            // Builds one ObeConstructProject per row, in the table's row order. An empty table
            // yields an empty list, not null.
            var consturctList = new List<ObeConstructProject>();

            foreach (DataRow row in dataTable.Rows)
            {
                // Text columns that are DBNull become empty strings. SORT_NO that is DBNull or an
                // empty string becomes 0; any other non-numeric SORT_NO text makes Convert.ToInt32
                // throw. TOTAL, GFEE and SAFE_FEE go through ChangeData<double?>, so they stay
                // nullable.
                var obeConstructProject = new ObeConstructProject(row["PROJECT_NAME"] is DBNull ? "" : row["PROJECT_NAME"].ToString(),
                   BillCommonHelper.ChangeData<double?>(row, "TOTAL"),
                    BillCommonHelper.ChangeData<double?>(row, "GFEE"), BillCommonHelper.ChangeData<double?>(row, "SAFE_FEE"),
                    Convert.ToInt32(!(row["SORT_NO"] is DBNull) && row["SORT_NO"].ToString() != string.Empty ? row["SORT_NO"] : 0),
                    row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString(), row["CONSTRUCT_PROJECT_ID"] is DBNull ? "" : row["CONSTRUCT_PROJECT_ID"].ToString());
                // KIND and EXCEL_FILE are set after construction because the constructor does not
                // take them; both default to "" on DBNull.
                obeConstructProject.KIND = row["KIND"] is DBNull ? "" : row["KIND"].ToString();
                obeConstructProject.Excel_FILE = row["EXCEL_FILE"] is DBNull ? "" : row["EXCEL_FILE"].ToString();
                consturctList.Add(obeConstructProject);
            }

            return consturctList;
        }


        /// <summary>
        /// 格式化DataTable为Model
        /// </summary>
        /// <param name="dataTable">表数据</param>
        /// <param name="typeName">类型名称</param>
        protected virtual List<object> FormatModelData(DataTable dataTable, string typeName)
        {
            // Maps rows to instances of a model class found by name. Any exception is logged and
            // the rows built before the failure are returned. So a caller gets a shorter list, not
            // an error.
            var modelList = new List<object>();
            try
            {
                // A null or empty table skips all work and returns the empty list.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // Column names are gathered once so that each property lookup below is a list
                    // search rather than a DataTable lookup.
                    var commonColumnNms = new List<string>();

                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        commonColumnNms.Add(dataTable.Columns[i].ColumnName);
                    }

                    // The model type is looked up in the assembly and namespace of BillBase.
                    // typeName must therefore be the bare class name of a type that lives there,
                    // such as "Measure".
                    var baseType = typeof(BillBase);
                    var assembly = Assembly.GetAssembly(baseType);
                    var fullNm = baseType.Namespace + "." + typeName;
                    // 公共字段与Model得属性名为相同
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // CreateInstance is called with ignoreCase true, so "measure" also
                        // resolves. If no type matches, it returns null and the next line throws,
                        // which the catch below turns into a log entry.
                        var model = assembly.CreateInstance(fullNm, true);
                        // Properties are read again for every row. Only public instance properties
                        // take part, and each must have a setter, because SetValue is called on
                        // it.
                        var props = model.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                        foreach (var prop in props)
                        {
                            // Matching is exact and case-sensitive: a property named Total does
                            // not pick up a column named TOTAL.
                            var fieldName = commonColumnNms.Find(c => c == prop.Name);
                            if (fieldName != null)
                            {
                                // A non-empty generic argument list is how nullable properties
                                // such as int? or double? are told apart from plain ones here.
                                var args = prop.PropertyType.GetGenericArguments();
                                if (args.Any())
                                {
                                    var arg = args[0].ToString();
                                    // Nullable Int32 and Int64 both read through ChangeData<int?>,
                                    // so the value handed over is an int?.
                                    if (arg.Equals("System.Int32") || arg.Equals("System.Int64"))
                                    {
                                        prop.SetValue(model, BillCommonHelper.ChangeData<int?>(row, fieldName), null);
                                    }
                                    else if (arg.Equals("System.Double"))
                                    {
                                        // Nullable properties of other types, such as decimal? or
                                        // DateTime?, are not matched by either branch and keep
                                        // their default.
                                        prop.SetValue(model, BillCommonHelper.ChangeData<double?>(row, fieldName), null);
                                    }
                                }
                                else
                                {
                                    switch (prop.PropertyType.Name)
                                    {
                                        case "Int32":
                                        case "Int64":
                                            // A plain int reads DBNull as 0. Any other value goes
                                            // through Convert.ToInt32, so text like "abc" throws
                                            // and ends the mapping for the whole table.
                                            prop.SetValue(model, Convert.ToInt32(!(row[fieldName] is DBNull) ? row[fieldName] : 0), null);
                                            break;
                                        case "Double":
                                            // Double properties receive the nullable result of
                                            // ChangeData<double?>.
                                            prop.SetValue(model, BillCommonHelper.ChangeData<double?>(row, fieldName), null);
                                            break;
                                        default:
                                            // Every other property type gets the cell's text.
                                            // DBNull turns into "", and a non-string property type
                                            // makes SetValue throw.
                                            prop.SetValue(model, row[fieldName].ToString(), null);
                                            break;
                                    }
                                }
                            }
                        }
                        // The model is added only after all its properties are set, so a failure
                        // part-way through a row leaves that row out.
                        modelList.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers cannot tell a partial list
                // from a complete one.
                LogHelper.WriteLog("异常", ex);
            }
            return modelList;
        }


        /// <summary>
        /// 格式化DataTable为Model
        /// </summary>
        /// <typeparam name="TObj"></typeparam>
        /// <param name="dataTable">表数据</param>
        protected List<TObj> FormatModelData<TObj>(DataTable dataTable) where TObj : new()
        {
            // Same mapping as the typeName overload, but the type comes from TObj and is created
            // with new(), so no assembly lookup can fail.
            var modelList = new List<TObj>();
            try
            {
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    var commonColumnNms = new List<string>();

                    for (var i = 0; i < dataTable.Columns.Count; i++)
                    {
                        commonColumnNms.Add(dataTable.Columns[i].ColumnName);
                    }

                    // 公共字段与Model得属性名为相同
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // A fresh instance per row. Properties that have no matching column keep
                        // whatever the parameterless constructor gives them.
                        var model = new TObj();
                        var props = model.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                        foreach (var prop in props)
                        {
                            var fieldName = commonColumnNms.Find(c => c == prop.Name);
                            if (fieldName != null)
                            {
                                // Nullable detection works the same way as in the overload above:
                                // a generic argument marks the property as nullable.
                                var args = prop.PropertyType.GetGenericArguments();
                                if (args.Any())
                                {
                                    var arg = args[0].ToString();
                                    if (arg.Equals("System.Int32") || arg.Equals("System.Int64"))
                                    {
                                        // Nullable Int32 and Int64 properties read through
                                        // ChangeData<int?>.
                                        prop.SetValue(model, BillCommonHelper.ChangeData<int?>(row, fieldName), null);
                                    }
                                    else if (arg.Equals("System.Double"))
                                    {
                                        // Nullable double properties read through
                                        // ChangeData<double?>; other nullable types are left
                                        // unset.
                                        prop.SetValue(model, BillCommonHelper.ChangeData<double?>(row, fieldName), null);
                                    }
                                }
                                else
                                {
                                    switch (prop.PropertyType.Name)
                                    {
                                        case "Int32":
                                        case "Int64":
                                            // DBNull becomes 0. Non-numeric text throws and stops
                                            // the loop, and the catch below handles it.
                                            prop.SetValue(model, Convert.ToInt32(!(row[fieldName] is DBNull) ? row[fieldName] : 0), null);
                                            break;
                                        case "Double":
                                            prop.SetValue(model, BillCommonHelper.ChangeData<double?>(row, fieldName), null);
                                            break;
                                        default:
                                            // Any other property type receives the cell text, with
                                            // DBNull mapped to "".
                                            prop.SetValue(model, row[fieldName].ToString(), null);
                                            break;
                                    }
                                }
                            }
                        }
                        modelList.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, and the rows mapped before the failure are still
                // returned.
                LogHelper.WriteLog("异常", ex);
            }
            return modelList;
        }




        /// <summary>
        /// 将标段分包人材机信息回写到单位工程信息
        /// </summary>
        /// <param name="row">分包人材机行对象</param>
        /// <param name="constructProjectId">单位工程编号</param>
        protected virtual void UpdateConstructProjectInfo(DataRow row, string constructProjectId)
        {
            // Builds one UPDATE that subtracts this row's amounts from the matching columns of one
            // construct project. For example, if TOTAL is 1000 in the table and the row's TOTAL is
            // "250", the SQL contains TOTAL=TOTAL-250 and the column becomes 750.
            string accessStr = "update obe_construct_project set ";
            double tmpTotal;
            // TryParse leaves tmpTotal at 0 when the cell is empty, DBNull or not a number. That
            // column then gets "-0" and keeps its value.
            double.TryParse(row["TOTAL"].ToString(), out tmpTotal);
            // The amount is written into the SQL as text made by double.ToString, not as a
            // parameter. Only the id in the WHERE clause is bound.
            accessStr += "TOTAL=TOTAL-" + tmpTotal.ToString();

            // tmpTotal is reused. Each TryParse overwrites it, including with 0 on failure, so no
            // value carries over from the previous column.
            double.TryParse(row["ZGJ"].ToString(), out tmpTotal);
            accessStr += ",ZGJ=ZGJ-" + tmpTotal.ToString();

            double.TryParse(row["SHITI_TOTAL"].ToString(), out tmpTotal);
            accessStr += ",SHITI_TOTAL=SHITI_TOTAL-" + tmpTotal.ToString();

            double.TryParse(row["CUOSHI_TOTAL"].ToString(), out tmpTotal);
            accessStr += ",CUOSHI_TOTAL=CUOSHI_TOTAL-" + tmpTotal.ToString();

            double.TryParse(row["TOTAL_MEASURE"].ToString(), out tmpTotal);
            accessStr += ",TOTAL_MEASURE=TOTAL_MEASURE-" + tmpTotal.ToString();


            double.TryParse(row["SINGLE_MEASURE"].ToString(), out tmpTotal);
            accessStr += ",SINGLE_MEASURE=SINGLE_MEASURE-" + tmpTotal.ToString();


            double.TryParse(row["QTXM_TOTAL"].ToString(), out tmpTotal);
            accessStr += ",QTXM_TOTAL=QTXM_TOTAL-" + tmpTotal.ToString();


            double.TryParse(row["GFEE"].ToString(), out tmpTotal);
            accessStr += ",GFEE=GFEE-" + tmpTotal.ToString();

            double.TryParse(row["SAFE_FEE"].ToString(), out tmpTotal);
            accessStr += ",SAFE_FEE=SAFE_FEE-" + tmpTotal.ToString();

            double.TryParse(row["SHUIJIN_TOTAL"].ToString(), out tmpTotal);
            accessStr += ",SHUIJIN_TOTAL=SHUIJIN_TOTAL-" + tmpTotal.ToString();


            double.TryParse(row["SHEBEIFEI_TOTAL"].ToString(), out tmpTotal);
            accessStr += ",SHEBEIFEI_TOTAL=SHEBEIFEI_TOTAL-" + tmpTotal.ToString();


            double.TryParse(row["ZLJE"].ToString(), out tmpTotal);
            accessStr += ",ZLJE=ZLJE-" + tmpTotal.ToString();

            // The tax columns use the same pattern as the fee columns above. The row passed in
            // must contain every column named here, or the indexer throws before any SQL runs.
            double.TryParse(row["Pre_Tax_Construction_Cost"].ToString(), out tmpTotal);
            accessStr += ",Pre_Tax_Construction_Cost=Pre_Tax_Construction_Cost-" + tmpTotal.ToString();

            double.TryParse(row["Input_Tax"].ToString(), out tmpTotal);
            accessStr += ",Input_Tax=Input_Tax-" + tmpTotal.ToString();

            double.TryParse(row["Substituted_Tax"].ToString(), out tmpTotal);
            accessStr += ",Substituted_Tax=Substituted_Tax-" + tmpTotal.ToString();


            double.TryParse(row["Added_Value_Tax"].ToString(), out tmpTotal);
            accessStr += ",Added_Value_Tax=Added_Value_Tax-" + tmpTotal.ToString();



            double.TryParse(row["Additiona_Fees"].ToString(), out tmpTotal);
            accessStr += ",Additiona_Fees=Additiona_Fees-" + tmpTotal.ToString();


            // The only bound parameter, so CreateParameters receives exactly one value.
            accessStr += " where CONSTRUCT_PROJECT_ID=?";
            AccessHelper.ExecuteNonQuery(accessStr, CreateParameters(constructProjectId));
        }

        /// <summary>
        /// 更新统计信息
        /// </summary>
        /// <param name="parentId">父级Id</param>
        /// <param name="constructId">单位工程</param>
        /// <param name="row">值</param>
        protected virtual int StatisticsSummary(string parentId, string constructId, DataRow row)
        {
            // Public-overload path: for each configured statistic, it sets the construct's column
            // to a fresh sum and then recomputes the parent as the sum of all its children.
            // Because the column is overwritten rather than added to, running this twice gives the
            // same result. The row argument is not read.
            foreach (var m in Statictics)
            {
                // The hint is shown before the skip check, so entries without an UpdateColumnName
                // still show their progress text.
                DoOnHint(string.Format("正在统计{0}", m.SheetNameList));
                if (string.IsNullOrEmpty(m.UpdateColumnName))
                {
                    continue;
                }

                //每次Sql条件构造
                var sqlParam = string.Empty;
                // Full-width commas are turned into ASCII commas, and the result is written back
                // into the shared Statictics entry, so later passes see the normalised list.
                m.SheetNameList = m.SheetNameList.Replace("，", ",");

                var strs = m.SheetNameList.Split(',');
                // Each sheet name is wrapped in single quotes for the IN list. For example, "A，B"
                // becomes "A,B" and then "'A','B',".
                strs.ToList().ForEach(c => { sqlParam += string.Format("'{0}',", c); });
                // Drops the trailing comma. Split always returns at least one element, so an empty
                // list still gives "''" and Substring never goes below zero.
                sqlParam = sqlParam.Substring(0, sqlParam.Length - 1);

                // 获取工料机的汇总信息
                string getSqlStr;
                OleDbParameter[] getSqlParams;
                if (string.IsNullOrEmpty(m.GetStatisticsItemSql))
                {
                    // Default query: it sums TOTAL over ParamTableName rows whose ParamColumnName
                    // is one of the sheet names and whose PROJECT_ID is this construct.
                    getSqlStr = "select sum(TOTAL) from " + m.ParamTableName + " where " + m.ParamColumnName + " in (" + sqlParam + ") and PROJECT_ID = ?";
                    getSqlParams = CreateParameters(constructId);
                }
                else
                {
                    // A configured query replaces the default. {PrjID} becomes the parent id, and
                    // both {PID} and {CPID} become the construct id.
                    getSqlStr = m.GetStatisticsItemSql;
                    getSqlStr = getSqlStr.Replace("{PrjID}", parentId).Replace("{PID}", constructId).Replace("{CPID}", constructId);//替换符号，这个符号优先级最高
                    // The configured query gets its ids as text through the placeholders, so no
                    // OleDb parameters are bound.
                    getSqlParams = new OleDbParameter[0];
                }

                var val = AccessHelper.ExecuteScalar(getSqlStr, getSqlParams);
                val = val is DBNull ? 0 : val;

                //更新每条的单位工程
                getSqlStr = string.Format("update obe_construct_project set {0} = {1} where CONSTRUCT_PROJECT_ID = ?", m.UpdateColumnName, Convert.ToDouble(val));
                // Sets the construct's column to the computed value. For example, if the sum is
                // 40, the column becomes 40 whatever it held before.
                AccessHelper.ExecuteNonQuery(getSqlStr, CreateParameters(constructId));

                //更新单项
                getSqlStr = "select sum(" + m.UpdateColumnName + ") from obe_construct_project where parent_id = ?";
                // Re-sums the column over every row whose parent_id is the parent. That includes
                // the construct just updated, so its new value is part of the total.
                object objTotal = AccessHelper.ExecuteScalar(getSqlStr, CreateParameters(parentId));
                // For example, if siblings hold 100 and the new construct holds 40, the parent row
                // is set to 140. The total is written into the SQL as its ToString text.
                getSqlStr = "update obe_construct_project set " + m.UpdateColumnName + " = " + (objTotal != null ? objTotal.ToString() : null) + " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(getSqlStr, CreateParameters(parentId));
            }

            // Each call returns 1, so the caller's Sum equals the number of rows it processed.
            return 1;
        }


        /// <summary>
        /// 全项目统计
        /// 该方法只更新统计工程指标
        /// 各分部工程由后台统计
        /// </summary>
        protected virtual void StatisticsProjectNew()
        {
            // Second rollup, used by the single-project path. For each statistic it sums the
            // column over KIND '02' rows and writes all sums to the KIND '01' rows in one UPDATE.
            DoOnHint("正在统计工程总计");

            var sqlStr1 = string.Empty;

            // All column assignments are collected into this one statement, so the KIND '01' rows
            // are written only once, after the loop.
            var sqlUpProject = "update obe_construct_project set ";
            foreach (var m in Statictics)
            {
                if (string.IsNullOrEmpty(m.UpdateColumnName))
                {
                    continue;
                }

                // 工程指标总和
                sqlStr1 = "select sum(" + m.UpdateColumnName + ") from obe_construct_project where KIND = '02'";
                // Runs without parameters, since the filter is a fixed literal.
                var projectTotal = AccessHelper.ExecuteScalar(sqlStr1);


                double totalVal;
                // A SUM over no rows returns DBNull, whose text is "", so TryParse fails and the
                // total becomes 0. A null result would make ToString throw.
                double.TryParse(projectTotal.ToString(), out totalVal);
                // 工程造价小数点2位
                if (m.ProjectInfoCode == "GCGCZZJX")
                {
                    // Only the entry coded "GCGCZZJX" is rounded. Going through ToString("F2") and
                    // back, 1234.5678 becomes "1234.57" and then 1234.57.
                    double total = 0;
                    double.TryParse(totalVal.ToString("F2"), out total);
                    totalVal = total;
                }

                // The total is stored on the entry because UpdateProjectInformation, which runs
                // next, reads UpdateColumnValue rather than querying again.
                m.UpdateColumnValue = totalVal;

                //2015-5-16更新工程汇总
                sqlUpProject = sqlUpProject + m.UpdateColumnName + "=" + m.UpdateColumnValue + ",";
            }

            // Removes the comma after the last assignment before the WHERE clause is added.
            sqlUpProject = sqlUpProject.Substring(0, sqlUpProject.Length - 1);
            sqlUpProject += " where KIND = '01'";
            AccessHelper.ExecuteNonQuery(sqlUpProject);
        }

        /// <summary>
        /// 更新统计信息
        /// </summary>
        /// <param name="parentId">父级Id</param>
        /// <param name="constructId">单位工程</param>
        private int StatisticsSummary(string parentId, string constructId)
        {
            // Full-project path: for each statistic it computes the construct's sum, adds it onto
            // the parent row, and sets it on the construct. Adding onto the parent means the
            // parent columns must start at zero, which StatisticsProject(string) ensures with its
            // reset. Running this again without a reset counts every child twice.
            foreach (var m in Statictics)
            {
                // The hint is shown for every entry, including those skipped on the next line.
                DoOnHint(string.Format("正在统计{0}", m.SheetNameList));
                if (string.IsNullOrEmpty(m.UpdateColumnName))
                {
                    continue;
                }

                //每次Sql条件构造
                var sqlParam = string.Empty;
                // Same normalisation as the public overload: full-width commas become ASCII
                // commas, and the change is kept on the shared entry.
                m.SheetNameList = m.SheetNameList.Replace("，", ",");

                var strs = m.SheetNameList.Split(',');
                // Builds the quoted IN list. For example, "A,B" becomes "'A','B',", and the next
                // line drops the last comma.
                strs.ToList().ForEach(c => { sqlParam += string.Format("'{0}',", c); });
                sqlParam = sqlParam.Substring(0, sqlParam.Length - 1);

                // 获取工料机的汇总信息
                string getSqlStr;
                OleDbParameter[] getSqlParams;
                // With no configured query, TOTAL is summed for this construct across the listed
                // sheet names.
                if (string.IsNullOrEmpty(m.GetStatisticsItemSql))
                {
                    getSqlStr = "select sum(TOTAL) from " + m.ParamTableName + " where " + m.ParamColumnName + " in (" + sqlParam + ") and PROJECT_ID = ?";
                    getSqlParams = CreateParameters(constructId);
                }
                else
                {
                    // A configured query has {PrjID}, {PID} and {CPID} replaced as text and runs
                    // without bound parameters.
                    getSqlStr = m.GetStatisticsItemSql;
                    getSqlStr = getSqlStr.Replace("{PrjID}", parentId).Replace("{PID}", constructId).Replace("{CPID}", constructId);//替换符号，这个符号优先级最高
                    getSqlParams = new OleDbParameter[0];
                }
                // DBNull from an empty SUM becomes 0, so the additions below add nothing.
                var val = AccessHelper.ExecuteScalar(getSqlStr, getSqlParams);
                val = val is DBNull ? 0 : val;

                //更新每条的单位工程
                getSqlStr = "update obe_construct_project set " + m.UpdateColumnName + "=" + m.UpdateColumnName + "+" + Convert.ToDouble(val).ToString() + " where CONSTRUCT_PROJECT_ID = ?";
                // Adds to the parent instead of recomputing it. For example, a parent starting at
                // 0 with children of 100 and then 40 ends at 140 after both calls.
                AccessHelper.ExecuteNonQuery(getSqlStr, CreateParameters(parentId));
                getSqlStr = "update obe_construct_project set " + m.UpdateColumnName + "=" + Convert.ToDouble(val).ToString() + " where CONSTRUCT_PROJECT_ID = ?";
                // The construct itself is overwritten with its own sum, so only the parent
                // accumulates.
                AccessHelper.ExecuteNonQuery(getSqlStr, CreateParameters(constructId));
            }

            // Each call returns 1, and the caller uses the sum of these as a count of rows
            // processed.
            return 1;
        }


        /// <summary>
        /// 统计工程
        /// 全项目统计
        /// </summary>
        protected virtual void StatisticsProject()
        {
            // Full-project rollup. For each statistic, the value written to KIND '01' rows is the
            // sum over KIND '02' rows plus the current sum over KIND '01' rows. For example, if
            // KIND '02' sums to 300 and KIND '01' holds 50, the KIND '01' rows are set to 350.
            DoOnHint("正在统计工程总计");

            var sqlStr1 = string.Empty;

            var sqlUpProject = "update obe_construct_project set ";
            foreach (var m in Statictics)
            {
                if (string.IsNullOrEmpty(m.UpdateColumnName))
                {
                    continue;
                }

                // 统计单位工程指标
                sqlStr1 = "select sum(" + m.UpdateColumnName + ") from obe_construct_project where KIND = '02'";
                var objTotal = AccessHelper.ExecuteScalar(sqlStr1);
                double totalVal;
                // An empty SUM gives DBNull text "", which parses as 0.
                double.TryParse(objTotal.ToString(), out totalVal);
                // The KIND '02' sum is stored first, and the KIND '01' sum is added to it below,
                // so UpdateColumnValue ends up holding the combined figure.
                m.UpdateColumnValue = totalVal;

                // 统计单项工程指标
                sqlStr1 = "select sum(" + m.UpdateColumnName + ") from obe_construct_project where KIND = '01'";
                // This sum is read before the UPDATE at the end runs, so it reflects the KIND '01'
                // values that were in place before this pass.
                var objSignTotal = AccessHelper.ExecuteScalar(sqlStr1);
                double.TryParse(objSignTotal.ToString(), out totalVal);
                // Unlike StatisticsProjectNew, no rounding to two decimals is applied here.
                m.UpdateColumnValue = m.UpdateColumnValue + totalVal;

                //2015-5-16更新工程汇总
                sqlUpProject = sqlUpProject + m.UpdateColumnName + "=" + m.UpdateColumnValue + ",";
            }

            // Removes the trailing comma, then one statement updates all KIND '01' rows with the
            // same values.
            sqlUpProject = sqlUpProject.Substring(0, sqlUpProject.Length - 1);
            sqlUpProject += " where KIND = '01'";
            AccessHelper.ExecuteNonQuery(sqlUpProject);
        }

        /// <summary>
        /// 更新项目信息(项目信息表)
        /// </summary>
        protected virtual void UpdateProjectInformation()
        {
            // Copies each statistic's total into obe_project_Information under its
            // ProjectInfoCode. It relies on UpdateColumnValue having been filled by a
            // StatisticsProject pass earlier in the same run.
            foreach (var m in Statictics)
            {
                // The hint is shown before the ProjectInfoCode check, so skipped entries still
                // show progress.
                DoOnHint(string.Format("正在更新项目信息{0}", m.SheetNameList));
                if (string.IsNullOrEmpty(m.ProjectInfoCode))
                {
                    continue;
                }

                string updateColumnValue;
                string updateSqlStr;
                // With no UpdateInforSql configured, the value comes from UpdateColumnValue;
                // otherwise the configured query supplies it.
                if (string.IsNullOrEmpty(m.UpdateInforSql))
                {
                    //更新大写字段
                    if (m.IsNeedCapitalModel.ToLower() == "true")
                    {
                        // When IsNeedCapitalModel is "true" in any letter case, the amount is
                        // converted with RMBConvert.RMBMoney and stored under the fixed INFO_CODE
                        // 'GCGCZZJD' as well as under the entry's own code. A null
                        // IsNeedCapitalModel makes ToLower throw.
                        updateColumnValue = (new RMBConvert()).RMBMoney(Convert.ToDecimal(m.UpdateColumnValue));
                        updateSqlStr = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJD'";
                        AccessHelper.ExecuteNonQuery(updateSqlStr, CreateParameters(updateColumnValue));
                    }
                    // The plain total text is used for the entry's own INFO_CODE even when the
                    // converted text was also written.
                    updateColumnValue = m.UpdateColumnValue.ToString();
                }
                else
                {
                    updateSqlStr = m.UpdateInforSql;
                    // The configured query runs without parameters, and its scalar becomes the
                    // content. DBNull is stored as "0".
                    var objTotal = AccessHelper.ExecuteScalar(updateSqlStr);
                    updateColumnValue = objTotal is DBNull ? "0" : objTotal.ToString();
                }

                updateSqlStr = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = ?";
                // Both content and code are bound parameters, in that order, to match the two "?"
                // marks.
                AccessHelper.ExecuteNonQuery(updateSqlStr, CreateParameters(updateColumnValue, m.ProjectInfoCode));
            }
        }


        /// <summary>
        /// 将项目基本信息（Access数据库）转换成XML数据放到指定位置
        /// </summary>
        /// <param name="initArry"></param>
        /// <param name="savePath"></param>
        protected virtual void SetDataToProjectInformation(string[] initArry, string savePath)
        {
            // Builds the export model and writes it to savePath. initArry[0] and initArry[1] are
            // comma-separated "Key=INFO_NAME" pairs that say which information row feeds each
            // property. For example, "Name=X,PhoneNumber=Y" makes Name take the INFO_CONTENT of
            // the row whose INFO_NAME is X.
            Dictionary<string, string> _DictKeyShowInfo = new Dictionary<string, string>();
            //招标信息
            string[] _DictKeyShow = initArry[0].Split(',');
            // Only rows typed '招标信息' are searched for the first header section.
            var selectStr = "select * from obe_project_information where INFO_TYPE = '招标信息'";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr);

            for (int i = 0; i < _DictKeyShow.Length; i++)
            {
                String[] keyvalue = _DictKeyShow[i].Split('=');
                // Each pair must contain '=', or keyvalue[1] throws. A repeated key makes Add
                // throw. Text after a second '=' is dropped.
                _DictKeyShowInfo.Add(keyvalue[0], keyvalue[1]);
            }

            CallBidsInformation _CallBidsInformation = new CallBidsInformation();
            // The four keys read here must all appear in initArry[0], or the dictionary indexer
            // throws KeyNotFoundException. A key whose INFO_NAME matches no row gives "".
            _CallBidsInformation.Name = GetProInfoValue(_DictKeyShowInfo["Name"], _datatable);//项目名称
            _CallBidsInformation.LegalRepresentative = GetProInfoValue(_DictKeyShowInfo["LegalRepresentative"], _datatable);//法人代表
            _CallBidsInformation.ProjectLeader = GetProInfoValue(_DictKeyShowInfo["ProjectLeader"], _datatable);//项目经理
            _CallBidsInformation.PhoneNumber = GetProInfoValue(_DictKeyShowInfo["PhoneNumber"], _datatable);//电话号码

            //投标信息
            _DictKeyShow = initArry[1].Split(',');
            // The second section reads rows typed '投标信息', and its pairs come from initArry[1].
            selectStr = "select * from obe_project_information where INFO_TYPE = '投标信息'";
            _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr);
            // The dictionary is reused, so it must be cleared before the second set of pairs is
            // added, or shared keys such as PhoneNumber would throw on Add.
            _DictKeyShowInfo.Clear();

            for (int i = 0; i < _DictKeyShow.Length; i++)
            {
                String[] keyvalue = _DictKeyShow[i].Split('=');
                _DictKeyShowInfo.Add(keyvalue[0], keyvalue[1]);
            }

            BidInformation _BidInformation = new BidInformation();
            // CompanyName, CompanyCode, LegalRepresentative, LinkMan and PhoneNumber must all be
            // keys in initArry[1].
            _BidInformation.CompanyName = GetProInfoValue(_DictKeyShowInfo["CompanyName"], _datatable);//投标单位名称
            _BidInformation.CompanyCode = GetProInfoValue(_DictKeyShowInfo["CompanyCode"], _datatable);//投标单位代码
            _BidInformation.LegalRepresentative = GetProInfoValue(_DictKeyShowInfo["LegalRepresentative"], _datatable);//法人
            _BidInformation.LinkMan = GetProInfoValue(_DictKeyShowInfo["LinkMan"], _datatable);//联系人
            _BidInformation.PhoneNumber = GetProInfoValue(_DictKeyShowInfo["PhoneNumber"], _datatable);//电话号码


            //先获取项目总体参数
            ProjectAllInfomation _ProjectAllInfomation = new ProjectAllInfomation();
            // Each KIND '02' row becomes one entry in the project's single-project list.
            selectStr = "select * from obe_construct_project where KIND = '02'";
            _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr);
            List<SingelProjectInformation> _List_SingelProjectInformation = new List<SingelProjectInformation>();
            foreach (DataRow _row in _datatable.Rows) //单项工程
            {
                SetSingleProjInfo(_List_SingelProjectInformation, _datatable, _row);//设置单项工程信息
            }

            _ProjectAllInfomation.SingelProjectInfoList = _List_SingelProjectInformation;

            // The model is created here, and the steps below fill the list and project object
            // already handed to this constructor rather than building new ones. Serialization
            // comes last.
            ExportXmlModel _model = new ExportXmlModel(this.XmlVersion, "投标文件", _CallBidsInformation, _BidInformation, _ProjectAllInfomation);//保存到 ExportXmlModel


            //获取分部分项参数
            SetDataToSingelProInfo(_List_SingelProjectInformation);


            //设置项目汇总信息
            selectStr = "select * from obe_construct_project where KIND = '01'";
            // KIND '01' rows supply the project summary. SetAllProjInfo reads only the first row
            // and throws if there is none.
            _datatable = AccessHelper.ExecuteDatable(selectStr);
            SetAllProjInfo(_ProjectAllInfomation, _datatable);


            // Serialization runs after all sections are filled, so a failure in any earlier query
            // leaves no file written.
            XmlSerializerHelper.SerializerToFile(_model, "工程量清单数据文件", savePath);
        }


        /// <summary>
        /// 设置项目汇总信息
        /// </summary>
        /// <param name="projectInfo"></param>
        /// <param name="dataTable"></param>
        protected virtual void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            // Only the first row is used. Each property is null when its column is missing from
            // the table and "" when the cell is DBNull.
            var projRow = dataTable.Rows[0];
            projectInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? projRow["PROJECT_CODE"].ToString() : null;
            projectInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? projRow["PROJECT_NAME"].ToString() : null;
            // Explain is filled from PROJECT_NAME as well, so it always equals Name when that
            // column exists.
            projectInfo.Explain = dataTable.Columns.Contains("PROJECT_NAME") ? projRow["PROJECT_NAME"].ToString() : null;
            projectInfo.Total = dataTable.Columns.Contains("TOTAL") ? projRow["TOTAL"].ToString() : null;
            //2015-4-7 新增估价属性
            projectInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? projRow["ZGJ"].ToString() : null;
            projectInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? projRow["SHITI_TOTAL"].ToString() : null;
            projectInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? projRow["CUOSHI_TOTAL"].ToString() : null;
            projectInfo.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? projRow["TOTAL_MEASURE"].ToString() : null;
            projectInfo.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? projRow["SINGLE_MEASURE"].ToString() : null;
            projectInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? projRow["QTXM_TOTAL"].ToString() : null;
            projectInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? projRow["SAFE_FEE"].ToString() : null;
            projectInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? projRow["GFEE"].ToString() : null;
            projectInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? projRow["SHUIJIN_TOTAL"].ToString() : null;
            projectInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? projRow["SHEBEIFEI_TOTAL"].ToString() : null;
            projectInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? projRow["CONSTRUCT_PROJECT_ID"].ToString() : null;
            projectInfo.Zlje = dataTable.Columns.Contains("ZLJE") ? projRow["ZLJE"].ToString() : null;
            projectInfo.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? projRow["Pre_Tax_Construction_Cost"].ToString() : null;
            projectInfo.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? projRow["Input_Tax"].ToString() : null;
            projectInfo.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? projRow["Substituted_Tax"].ToString() : null;
            projectInfo.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? projRow["Added_Value_Tax"].ToString() : null;
            projectInfo.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? projRow["Additiona_Fees"].ToString() : null;
            projectInfo.Scale = dataTable.Columns.Contains("SCALE") ? projRow["SCALE"].ToString() : null;
        }

        /// <summary>
        /// 获取单项工程参数
        /// </summary>
        /// <param name="singelInfoList"></param>
        /// <param name="dataTable"></param>
        /// <param name="_row"></param>
        protected virtual void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
        {
            // Same column-to-property mapping as SetAllProjInfo, but for one row. The result is
            // appended to the caller's list, so list order follows the query's row order.
            SingelProjectInformation _SingelProjectInformation = new SingelProjectInformation();
            _SingelProjectInformation.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
            _SingelProjectInformation.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            _SingelProjectInformation.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
            //2015-4-7 供给属性
            _SingelProjectInformation.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
            _SingelProjectInformation.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
            _SingelProjectInformation.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
            _SingelProjectInformation.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _row["TOTAL_MEASURE"].ToString() : null;
            _SingelProjectInformation.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _row["SINGLE_MEASURE"].ToString() : null;
            _SingelProjectInformation.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
            _SingelProjectInformation.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
            _SingelProjectInformation.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
            _SingelProjectInformation.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
            _SingelProjectInformation.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
            _SingelProjectInformation.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
            _SingelProjectInformation.Zlje = dataTable.Columns.Contains("ZLJE") ? _row["ZLJE"].ToString() : null;
            _SingelProjectInformation.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? _row["Pre_Tax_Construction_Cost"].ToString() : null;
            _SingelProjectInformation.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? _row["Input_Tax"].ToString() : null;
            _SingelProjectInformation.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? _row["Substituted_Tax"].ToString() : null;
            _SingelProjectInformation.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? _row["Added_Value_Tax"].ToString() : null;
            _SingelProjectInformation.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? _row["Additiona_Fees"].ToString() : null;
            _SingelProjectInformation.Scale = dataTable.Columns.Contains("SCALE") ? _row["SCALE"].ToString() : null;


            // Appending to the caller's list is how the new entry reaches the project model;
            // nothing is returned.
            singelInfoList.Add(_SingelProjectInformation);
        }

        /// <summary>
        /// 根据key返回value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private string GetProInfoValue(string key, DataTable dataTable)
        {
            // Linear scan over every information row. When several rows share the INFO_NAME, the
            // last one wins. No match returns "".
            var value = "";
            foreach (DataRow _row in dataTable.Rows)
            {
                string _Key = _row["INFO_NAME"].ToString();
                if (_Key == key)
                    value = _row["INFO_CONTENT"].ToString();
            }
            return value;
        }

        /// <summary>
        /// 递归设置分部分项
        /// </summary>
        private void SetDataToSingelProInfo(List<SingelProjectInformation> singelInfoList)
        {
            // Works one level deep: each single-project entry gets its direct children by
            // PARENT_ID = Id, and each child is then filled by SetDataToProjectPart.
            foreach (var sigelPro in singelInfoList)
            {
                List<ProjectPartInformation> _List_ProjectPart = new List<ProjectPartInformation>();
                var selectStr = "select * from obe_construct_project where PARENT_ID = ?";//分部工程
                // The entry's Id is bound as the one parameter. A null Id is sent as "" by
                // CreateParameters and matches only rows with an empty PARENT_ID.
                DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(sigelPro.Id));

                SetUnitProjectInfo(_datatable, _List_ProjectPart);//设置分部分项

                // The list is attached before its items get their sections, so the filling below
                // acts on objects already in the entry.
                sigelPro.PartInfoList = _List_ProjectPart;

                SetDataToProjectPart(sigelPro.PartInfoList);
            }
        }

        /// <summary>
        /// 设置分部分项
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="partInfoList"></param>
        protected virtual void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> partInfoList)
        {
            // One ProjectPartInformation per child row, in query order. Missing columns give null,
            // and DBNull cells give "".
            foreach (DataRow _row in dataTable.Rows)
            {
                ProjectPartInformation _ProjectPartInformation = new ProjectPartInformation();
                _ProjectPartInformation.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
                _ProjectPartInformation.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
                // ProjectStyle is never read from the row: it is "" when a PROJECT_CODE column
                // exists and null otherwise.
                _ProjectPartInformation.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null;
                _ProjectPartInformation.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
                //2015-4-7 估价属性
                _ProjectPartInformation.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
                _ProjectPartInformation.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
                _ProjectPartInformation.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
                _ProjectPartInformation.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _row["TOTAL_MEASURE"].ToString() : null;
                _ProjectPartInformation.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _row["SINGLE_MEASURE"].ToString() : null;
                _ProjectPartInformation.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
                _ProjectPartInformation.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
                _ProjectPartInformation.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
                _ProjectPartInformation.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
                _ProjectPartInformation.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
                _ProjectPartInformation.ZLJE = dataTable.Columns.Contains("ZLJE") ? _row["ZLJE"].ToString() : null;
                _ProjectPartInformation.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : null;
                _ProjectPartInformation.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
                _ProjectPartInformation.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? _row["Pre_Tax_Construction_Cost"].ToString() : null;
                _ProjectPartInformation.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? _row["Input_Tax"].ToString() : null;
                _ProjectPartInformation.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? _row["Substituted_Tax"].ToString() : null;
                _ProjectPartInformation.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? _row["Added_Value_Tax"].ToString() : null;
                _ProjectPartInformation.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? _row["Additiona_Fees"].ToString() : null;
                // FeeRate and SalesTaxRate come from Fee_Rate and Sales_Tax_Rate, columns that the
                // single-project and summary mappings do not read.
                _ProjectPartInformation.FeeRate = dataTable.Columns.Contains("Fee_Rate") ? _row["Fee_Rate"].ToString() : null;
                _ProjectPartInformation.SalesTaxRate = dataTable.Columns.Contains("Sales_Tax_Rate") ? _row["Sales_Tax_Rate"].ToString() : null;

                partInfoList.Add(_ProjectPartInformation);
            }
        }

        /// <summary>
        /// 递归设置分部分项具体信息
        /// </summary>
        /// <param name="partInfoList"></param>
        private void SetDataToProjectPart(List<ProjectPartInformation> partInfoList)
        {
            // Passes each part to SetProctPart. That method fills the object it is given and
            // returns it, so the entries already in the list are the ones filled.
            List<ProjectPartInformation> _List_ProjectPart = new List<ProjectPartInformation>();
            foreach (var projpart in partInfoList)
            {
                _List_ProjectPart.Add(SetProctPart(projpart));
            }
            partInfoList = _List_ProjectPart;
        }

        /// <summary>
        /// 设置分部分项具体信息
        /// </summary>
        /// <param name="partInfo"></param>
        /// <returns></returns>
        protected virtual ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            // Each part gets ten section queries keyed by its Id. Overriding any Set* method
            // changes one section without touching the others.
            partInfo.BQitem = SetBqItem(partInfo.Id);//设置分部工程--分部分项工程量清单
            partInfo.Othr = SetOther(partInfo.Id); //设置分部工程--设备暂估价项目表
            partInfo.Msure = SetMeasure(partInfo.Id);//设置分部工程--措施项目表
            partInfo.AddTax = SetAddTaxItem(partInfo.Id);//设置分部工程--税金项目计算表
            partInfo.JxsTax = SetJxsTaxItem(partInfo.Id);//设置分部工程--减项税金项目计算表
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);//设置分部工程--分部汇总
            partInfo.MaterialOther =SetMaterialSumItem(partInfo.Id);//设置分部工程--甲供材料设备表
            partInfo.Zbr = SetMaterialZbrItem(partInfo.Id);//设置分部工程——主要材料表
            partInfo.GFeeOther = SetGFee(partInfo.Id);//设置分部工程--规费取费表
            partInfo.SafeFeeOther = SetSafeFee(partInfo.Id);//设置分部工程--措施项目计算基础表

            // The same instance it received is returned, so callers may use either the argument or
            // the result.
            return partInfo;

        }

        /// <summary>
        /// 设置主要材料表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual ZBR SetMaterialZbrItem(string id)
        {
            // Rows with PROVIDER '1' for this project, in whatever order the database returns
            // them, since there is no ORDER BY.
            string selectStr = "select * from obe_material_summary where PROVIDER = '1' and PROJECT_ID = ?";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            ZBR _ZBR = new ZBR();

            List<ZBRbill> _ZBRbularList = new List<ZBRbill>();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                ZBRbill _ZBRbil = new ZBRbill();
                // Every field falls back to "" when its column is missing, so a table without
                // these columns still yields one blank entry per row.
                _ZBRbil.DisNo = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                _ZBRbil.Name = _datatable.Columns.Contains("MATERIAL_NAME") ? _DataRow["MATERIAL_NAME"].ToString() : string.Empty;
                _ZBRbil.SDDD = _datatable.Columns.Contains("DELIVERY_PLACE") ? _DataRow["DELIVERY_PLACE"].ToString() : string.Empty;
                _ZBRbil.Specification = _datatable.Columns.Contains("SPECIFICATION") ? _DataRow["SPECIFICATION"].ToString() : string.Empty;
                _ZBRbil.Total = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                _ZBRbil.Unit = _datatable.Columns.Contains("UNIT") ? _DataRow["UNIT"].ToString() : string.Empty;
                _ZBRbil.Qty = _datatable.Columns.Contains("QUANTITY") ? _DataRow["QUANTITY"].ToString() : string.Empty;
                _ZBRbil.Price = _datatable.Columns.Contains("PRICE") ? _DataRow["PRICE"].ToString() : string.Empty;
                _ZBRbil.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;

                _ZBRbil.Sdsj = _datatable.Columns.Contains("SDSJ") ? _DataRow["SDSJ"].ToString() : string.Empty;
                _ZBRbil.Zldj = _datatable.Columns.Contains("ZLDJ") ? _DataRow["ZLDJ"].ToString() : string.Empty;
                _ZBRbularList.Add(_ZBRbil);
            }

            _ZBR.MaterialList = _ZBRbularList;
            return _ZBR;
        }


        /// <summary>
        /// 设置甲供材料设备表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual MaterialOther SetMaterialSumItem(string id)
        {
            // Rows with KIND '04' for this project, with no explicit ordering.
            string selectStr = "select * from obe_material_summary where KIND='04' and PROJECT_ID = ?";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            MaterialOther _material = new MaterialOther();

            List<MaterialBill> _MaterialbularList = new List<MaterialBill>();
            foreach (DataRow _DataRow in _datatable.Rows)
            {

                MaterialBill _MaterialBill = new MaterialBill();
                // Each field is "" when its column is absent and the cell text otherwise, with
                // DBNull also giving "".
                _MaterialBill.DisNo = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                _MaterialBill.Name = _datatable.Columns.Contains("MATERIAL_NAME") ? _DataRow["MATERIAL_NAME"].ToString() : string.Empty;
                _MaterialBill.Code = _datatable.Columns.Contains("MATERIAL_CODE") ? _DataRow["MATERIAL_CODE"].ToString() : string.Empty;
                _MaterialBill.Specification = _datatable.Columns.Contains("SPECIFICATION") ? _DataRow["SPECIFICATION"].ToString() : string.Empty;
                _MaterialBill.ProductionPlace = _datatable.Columns.Contains("PRODUCTION_PLACE") ? _DataRow["PRODUCTION_PLACE"].ToString() : string.Empty;
                _MaterialBill.Manufactor = _datatable.Columns.Contains("MANUFACTOR") ? _DataRow["MANUFACTOR"].ToString() : string.Empty;
                _MaterialBill.Total = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                _MaterialBill.Unit = _datatable.Columns.Contains("UNIT") ? _DataRow["UNIT"].ToString() : string.Empty;
                _MaterialBill.Qty = _datatable.Columns.Contains("QUANTITY") ? _DataRow["QUANTITY"].ToString() : string.Empty;
                _MaterialBill.Price = _datatable.Columns.Contains("PRICE") ? _DataRow["PRICE"].ToString() : string.Empty;


                _MaterialBill.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;


                _MaterialbularList.Add(_MaterialBill);
            }

            _material.MaterialList = _MaterialbularList;
            return _material;
        }

        /// <summary>
        /// 设置分部分项--分部汇总
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual UnitSumary SetUnitSumItem(string id)
        {
            // Summary rows for this project in SORT_NO order. ARTIFICIAL_TOTAL, MATERIAL_TOTAL and
            // MECHANICAL_TOTAL map to RgTotal, ClTotal and JxTotal.
            string selectStr = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            UnitSumary _unitSumary = new UnitSumary();

            List<UnitSumaryBill> _unitbularList = new List<UnitSumaryBill>();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                UnitSumaryBill _unitbil = new UnitSumaryBill();
                _unitbil.DisNo = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                _unitbil.Name = _datatable.Columns.Contains("SUMMARY_NAME") ? _DataRow["SUMMARY_NAME"].ToString() : string.Empty;
                _unitbil.Formula = _datatable.Columns.Contains("FORMULA") ? _DataRow["FORMULA"].ToString() : string.Empty;
                _unitbil.Rate = _datatable.Columns.Contains("RATE") ? _DataRow["RATE"].ToString() : string.Empty;
                _unitbil.Total = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                _unitbil.RgTotal = _datatable.Columns.Contains("ARTIFICIAL_TOTAL") ? _DataRow["ARTIFICIAL_TOTAL"].ToString() : string.Empty;
                _unitbil.ClTotal = _datatable.Columns.Contains("MATERIAL_TOTAL") ? _DataRow["MATERIAL_TOTAL"].ToString() : string.Empty;
                _unitbil.JxTotal = _datatable.Columns.Contains("MECHANICAL_TOTAL") ? _DataRow["MECHANICAL_TOTAL"].ToString() : string.Empty;
                _unitbularList.Add(_unitbil);
            }

            _unitSumary.UnitSumList = _unitbularList;
            return _unitSumary;

        }

        /// <summary>
        /// 设置分部分项--减项表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual JxsTaxOther SetJxsTaxItem(string id)
        {
            // Rows in SORT_NO order; only DISP_NO, JXS_NAME and JXS_TOTAL are carried into each
            // entry.
            string selectStr = "select * from obe_jxs_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            JxsTaxOther _jxsOther = new JxsTaxOther();

            List<JxsTaxBill> _JxsTaxBilllist = new List<JxsTaxBill>();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                JxsTaxBill _JxsTaxBill = new JxsTaxBill();
                _JxsTaxBill.DisNo = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                _JxsTaxBill.Name = _datatable.Columns.Contains("JXS_NAME") ? _DataRow["JXS_NAME"].ToString() : string.Empty;
                _JxsTaxBill.Total = _datatable.Columns.Contains("JXS_TOTAL") ? _DataRow["JXS_TOTAL"].ToString() : string.Empty;
                _JxsTaxBilllist.Add(_JxsTaxBill);
            }

            _jxsOther.JxsBillList = _JxsTaxBilllist;
            return _jxsOther;
        }

        /// <summary>
        /// 设置分部分项--增项表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual AddTaxOther SetAddTaxItem(string id)
        {
            // Rows in SORT_NO order. FORMULA maps to Csxs, and the CSJG, CSJGHJ, HSJG, HSJGHJ,
            // JXSEHJ and XXSEHJ columns map to the matching properties.
            string selectStr = "select * from obe_add_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            AddTaxOther _AddTax = new AddTaxOther();

            List<AddTaxBill> _Addtaxlist = new List<AddTaxBill>();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                AddTaxBill _Addtax = new AddTaxBill();
                _Addtax.Code = _datatable.Columns.Contains("TAX_CODE") ? _DataRow["TAX_CODE"].ToString() : string.Empty;
                _Addtax.Name = _datatable.Columns.Contains("TAX_NAME") ? _DataRow["TAX_NAME"].ToString() : string.Empty;
                _Addtax.Unit = _datatable.Columns.Contains("TAX_UNIT") ? _DataRow["TAX_UNIT"].ToString() : string.Empty;
                _Addtax.Qty = _datatable.Columns.Contains("TAX_QUANTITY") ? _DataRow["TAX_QUANTITY"].ToString() : string.Empty;
                _Addtax.Csxs = _datatable.Columns.Contains("FORMULA") ? _DataRow["FORMULA"].ToString() : string.Empty;
                _Addtax.Csjg = _datatable.Columns.Contains("CSJG") ? _DataRow["CSJG"].ToString() : string.Empty;
                _Addtax.Csjghj = _datatable.Columns.Contains("CSJGHJ") ? _DataRow["CSJGHJ"].ToString() : string.Empty;
                _Addtax.Hsjg = _datatable.Columns.Contains("HSJG") ? _DataRow["HSJG"].ToString() : string.Empty;
                _Addtax.Hsjghj = _datatable.Columns.Contains("HSJGHJ") ? _DataRow["HSJGHJ"].ToString() : string.Empty;
                _Addtax.Jxsehj = _datatable.Columns.Contains("JXSEHJ") ? _DataRow["JXSEHJ"].ToString() : string.Empty;
                _Addtax.Xxsehj = _datatable.Columns.Contains("XXSEHJ") ? _DataRow["XXSEHJ"].ToString() : string.Empty;
                _Addtaxlist.Add(_Addtax);
            }
            _AddTax.AddTaxList = _Addtaxlist;
            return _AddTax;
        }


        /// <summary>
        /// 设置分部分项--分部分项工程量清单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual BQItem SetBqItem(string id)
        {
            // Row order decides grouping, so SORT_NO order matters. A KIND '02' row starts a new
            // bill item, and each other row is added as a detail of the most recent item.
            string selectStr = "select * from obe_bill_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            BQItem _bqItem = new BQItem();
            List<BQItemBill> _BqItemBilllist = new List<BQItemBill>();
            // A placeholder so that detail rows before the first KIND '02' row have somewhere to
            // go. It is never added to the result, so those rows are dropped.
            BQItemBill _BqItemBill = new BQItemBill();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                // KIND is read without a column check, so the query must return a KIND column.
                if (_DataRow["KIND"].ToString().Equals("02"))
                {
                    _BqItemBill = new BQItemBill();

                    _BqItemBill.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                    _BqItemBill.Code = _datatable.Columns.Contains("BILL_CODE") ? _DataRow["BILL_CODE"].ToString() : string.Empty;
                    _BqItemBill.Name = _datatable.Columns.Contains("BILL_NAME") ? _DataRow["BILL_NAME"].ToString() : string.Empty;
                    _BqItemBill.Feature = _datatable.Columns.Contains("PROJECT_ATTR") ? _DataRow["PROJECT_ATTR"].ToString() : string.Empty;
                    _BqItemBill.Unit = _datatable.Columns.Contains("UNIT") ? _DataRow["UNIT"].ToString() : string.Empty;
                    _BqItemBill.Quantity = _datatable.Columns.Contains("QUANTITY") ? _DataRow["QUANTITY"].ToString() : string.Empty;
                    _BqItemBill.Content = _datatable.Columns.Contains("CONTENT") ? _DataRow["CONTENT"].ToString() : string.Empty;
                    _BqItemBill.Price = _datatable.Columns.Contains("PRICE") ? _DataRow["PRICE"].ToString() : string.Empty;
                    _BqItemBill.Total = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                    _BqItemBill.Labour = _datatable.Columns.Contains("RFEE") ? _DataRow["RFEE"].ToString() : string.Empty;
                    _BqItemBill.Material = _datatable.Columns.Contains("CFEE") ? _DataRow["CFEE"].ToString() : string.Empty;
                    _BqItemBill.Equiment = _datatable.Columns.Contains("JFEE") ? _DataRow["JFEE"].ToString() : string.Empty;
                    _BqItemBill.Manage = _datatable.Columns.Contains("MANAGER_FEE") ? _DataRow["MANAGER_FEE"].ToString() : string.Empty;
                    // Profit is "" in both branches, so the XXSEHJ check has no effect on the
                    // value.
                    _BqItemBill.Profit = _datatable.Columns.Contains("XXSEHJ") ? "" : string.Empty;
                    // Starts an empty detail list so that SetDeBill can add to it right away.
                    _BqItemBill.DeBillList = new List<BQDEBill>();
                    _BqItemBilllist.Add(_BqItemBill);
                }
                else
                {
                    //组合
                    //用于分部分项工程量清单
                    SetDeBill(_BqItemBill, _DataRow);
                }
            }
            _bqItem.BQitemBillList = _BqItemBilllist;
            return _bqItem;
        }

        /// <summary>
        /// 设置分部分项--设备暂估价项目表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual OtherProjectEx SetOther(string id)
        {
            // Rows in SORT_NO order. Each row is routed to a section by its exact EXTRA_NAME text,
            // and rows with any other name are ignored.
            string selectStr = "select * from obe_extra_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));

            //章节组合在一起
            OtherProjectEx _OtherProjectEx = new OtherProjectEx();
            // Every section object is created up front, so a section with no matching row is still
            // exported as an empty object.
            Estimate _Estimate = new Estimate();
            _Estimate.EstBillList = new List<EstimateBill>();
            ZLMoneyForOther _ZlMoney = new ZLMoneyForOther();
            _ZlMoney.ProjectForZLList = new List<ZLMoneyBill>();
            EstimateOther _ClEstimate = new EstimateOther();
            EstimateOther _SbEstimate = new EstimateOther();
            EstimateOther _GcEstimate = new EstimateOther();
            UnderTakeServiceCharge _UndeService = new UnderTakeServiceCharge();
            _UndeService.UnderTakeServiceChargeBill = new List<UnderTakeServiceChargeBill>();
            DayWorkOther _DayWork = new DayWorkOther();
            _DayWork.ProjectForDayList = new List<DayWorkBill>();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                // If two rows share an EXTRA_NAME, the later row's amount, number and remark
                // overwrite the earlier ones.
                if (_DataRow["EXTRA_NAME"].ToString() == "暂估价")
                {
                    _Estimate.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                    _Estimate.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                    _Estimate.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;

                    // The detail list is filled in place; the return value of GetEstimateList is
                    // not needed. A second row with the same name would add the details a second
                    // time.
                    GetEstimateList(_Estimate.EstBillList, id);
                }
                else if (_DataRow["EXTRA_NAME"].ToString() == "暂列金额")
                {
                    _ZlMoney.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                    _ZlMoney.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                    _ZlMoney.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;
                    _ZlMoney.Unit = _datatable.Columns.Contains("UNIT") ? _DataRow["UNIT"].ToString() : string.Empty;

                    // Provisional-sum details are appended to ProjectForZLList in SORT_NO order.
                    GetZlMoneyList(_ZlMoney.ProjectForZLList, id);
                }
                else if (_DataRow["EXTRA_NAME"].ToString() == "材料暂估价")
                {
                    // The 材料暂估价, 设备暂估价 and 专业工程暂估价 sections carry only header fields and load no
                    // details.
                    _ClEstimate.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                    _ClEstimate.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                    _ClEstimate.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;

                }
                else if (_DataRow["EXTRA_NAME"].ToString() == "设备暂估价")
                {
                    _SbEstimate.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                    _SbEstimate.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                    _SbEstimate.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;
                }
                else if (_DataRow["EXTRA_NAME"].ToString() == "专业工程暂估价")
                {
                    _GcEstimate.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                    _GcEstimate.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                    _GcEstimate.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;
                }
                else if (_DataRow["EXTRA_NAME"].ToString() == "计日工")
                {
                    _DayWork.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                    _DayWork.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                    _DayWork.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;
                    // Day-work details are loaded into the list created above.
                    GetDayWorkList(_DayWork.ProjectForDayList, id);
                }
                else if (_DataRow["EXTRA_NAME"].ToString() == "总承包服务费")
                {
                    _UndeService.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                    _UndeService.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                    _UndeService.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;
                    // Service-charge details are loaded into UnderTakeServiceChargeBill.
                    GetServiceCostList(_UndeService.UnderTakeServiceChargeBill, id);
                }
            }


            // All seven sections are attached whether or not a row matched them.
            _OtherProjectEx.Estimate = _Estimate;//暂估价
            _OtherProjectEx.ZLMoney = _ZlMoney;//暂列金额
            _OtherProjectEx.CLEstimate = _ClEstimate;//材料暂估价
            _OtherProjectEx.SBEstimate = _SbEstimate;//设备暂估价
            _OtherProjectEx.GCEstimate = _GcEstimate;//专业工程暂估价
            _OtherProjectEx.UnderTakeServiceCharge = _UndeService;//总承包服务费
            _OtherProjectEx.DayWorkOther = _DayWork;//计日工

            return _OtherProjectEx;

        }


        /// <summary>
        /// 设置分部分项--措施项目表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual MeasureProjectEx SetMeasure(string id)
        {
            // Only rows with datasource = 1 for this project, in SORT_NO order. Grouping into
            // headers and details depends on that order.
            string selectStr = "select * from obe_measure_table where PROJECT_ID = ? and datasource = 1 ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            //章节组合在一起
            MeasureProjectEx _MsereProject = new MeasureProjectEx();

            //单价措施项目
            PriceMeasure _PriceMsure = new PriceMeasure();

            //总价计算措施项目
            TotalMeasure _TotalMsure = new TotalMeasure();

            // Header lists for the two kinds of measure. Details hang off their header rather than
            // appearing here.
            List<PriceMeasureBill> _PriceBilllist = new List<PriceMeasureBill>();
            List<TotalMeasureBill> _TotalBillist = new List<TotalMeasureBill>();

            // Placeholders for the current header of each kind. Details are added to whichever
            // header was seen last.
            TotalMeasureBill _totalmeasurebill = new TotalMeasureBill();
            PriceMeasureBill _priceMeasurebill = new PriceMeasureBill();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                // A row counts as a total-price measure only when the CSHZMLB column exists and
                // its trimmed text is "总价项目". Every other row is treated as a unit-price measure.
                if (_datatable.Columns.Contains("CSHZMLB") && _DataRow["CSHZMLB"].ToString().Trim() == "总价项目")
                {
                    // A code without '-' starts a new total-price header. A code with '-' is added
                    // as a detail of the last header, whose TotalDEList was set when it was
                    // created.
                    if (_datatable.Columns.Contains("MEASURE_CODE") && !_DataRow["MEASURE_CODE"].ToString().Contains("-"))
                    {
                        _totalmeasurebill = new TotalMeasureBill();
                        _totalmeasurebill.Code = _datatable.Columns.Contains("MEASURE_CODE") ? _DataRow["MEASURE_CODE"].ToString() : string.Empty;
                        _totalmeasurebill.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                        _totalmeasurebill.Name = _datatable.Columns.Contains("MEASURE_NAME") ? _DataRow["MEASURE_NAME"].ToString() : string.Empty;
                        _totalmeasurebill.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                        _totalmeasurebill.Rate = _datatable.Columns.Contains("RATE") ? _DataRow["RATE"].ToString() : string.Empty;
                        _totalmeasurebill.Labour = _datatable.Columns.Contains("RFEE") ? _DataRow["RFEE"].ToString() : string.Empty;
                        _totalmeasurebill.Material = _datatable.Columns.Contains("CFEE") ? _DataRow["CFEE"].ToString() : string.Empty;
                        _totalmeasurebill.Equiment = _datatable.Columns.Contains("JFEE") ? _DataRow["JFEE"].ToString() : string.Empty;
                        _totalmeasurebill.TotalDEList = new List<TotalDEBill>();
                        _TotalBillist.Add(_totalmeasurebill);
                    }
                    else
                        TotalDeBill(_totalmeasurebill, _DataRow);
                }
                else
                {
                    //表示单价措施项目
                    if (_DataRow["MEASURE_CODE"].ToString().Contains("-") || (String.IsNullOrEmpty(_DataRow["DISP_NO"].ToString()) || _DataRow["DISP_NO"].ToString().Contains(".")))
                    {
                        // Creates the detail list if the placeholder has none yet, so detail rows
                        // before the first header do not throw. They land on the placeholder,
                        // which is not exported.
                        if (_priceMeasurebill.PriceDEList == null)
                            _priceMeasurebill.PriceDEList = new List<PriceDEBill>();
                        PriceDeBill(_priceMeasurebill, _DataRow);
                    }
                    else
                    {
                        // A new header replaces the current one, so later details attach here.
                        _priceMeasurebill = new PriceMeasureBill();
                        _priceMeasurebill.Code = _datatable.Columns.Contains("MEASURE_CODE") ? _DataRow["MEASURE_CODE"].ToString() : string.Empty;
                        _priceMeasurebill.Content = _datatable.Columns.Contains("CONTENT") ? _DataRow["CONTENT"].ToString() : string.Empty;
                        _priceMeasurebill.Equiment = _datatable.Columns.Contains("JFEE") ? _DataRow["JFEE"].ToString() : string.Empty;
                        _priceMeasurebill.Estimate = _datatable.Columns.Contains("ZGJ") ? _DataRow["ZGJ"].ToString() : string.Empty;
                        _priceMeasurebill.Feature = _datatable.Columns.Contains("PROJECT_ATTR") ? _DataRow["PROJECT_ATTR"].ToString() : string.Empty;
                        _priceMeasurebill.Labour = _datatable.Columns.Contains("RFEE") ? _DataRow["RFEE"].ToString() : string.Empty;
                        _priceMeasurebill.Manage = _datatable.Columns.Contains("MANAGER_FEE") ? _DataRow["MANAGER_FEE"].ToString() : string.Empty;
                        _priceMeasurebill.Material = _datatable.Columns.Contains("CFEE") ? _DataRow["CFEE"].ToString() : string.Empty;
                        _priceMeasurebill.Name = _datatable.Columns.Contains("MEASURE_NAME") ? _DataRow["MEASURE_NAME"].ToString() : string.Empty;
                        _priceMeasurebill.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                        // Other is always empty for unit-price headers.
                        _priceMeasurebill.Other = "";
                        _priceMeasurebill.Price = _datatable.Columns.Contains("PRICE") ? _DataRow["PRICE"].ToString() : string.Empty;
                        _priceMeasurebill.Profit = _datatable.Columns.Contains("PROFIT_FEE") ? _DataRow["PROFIT_FEE"].ToString() : string.Empty;
                        _priceMeasurebill.Quantity = _datatable.Columns.Contains("QUANTITY") ? _DataRow["QUANTITY"].ToString() : string.Empty;
                        _priceMeasurebill.Total = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                        _priceMeasurebill.Unit = _datatable.Columns.Contains("UNIT") ? _DataRow["UNIT"].ToString() : string.Empty;
                        _priceMeasurebill.PriceDEList = new List<PriceDEBill>();
                        _PriceBilllist.Add(_priceMeasurebill);
                    }
                }
            }

            // Only the header lists are attached; details travel inside each header.
            _PriceMsure.PriceMsureBillList = _PriceBilllist;
            _TotalMsure.TotalMsureBillList = _TotalBillist;
            _MsereProject.PriceMsure = _PriceMsure;//单价措施项目
            _MsereProject.TotalMsure = _TotalMsure;//总价措施项目

            return _MsereProject;

        }

        /// <summary>
        /// 规费
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual GFeeOther SetGFee(string id)
        {
            // Rows for this project ordered by ID. The column names are mixed-case here, so each
            // Contains check is case-sensitive against that spelling.
            string selectStr = "select * from obe_gfee where PROJECT_ID = ? ORDER BY ID";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            GFeeOther _gfee = new GFeeOther();
            List<GFeeBill> _GFeeBilllist = new List<GFeeBill>();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                GFeeBill _GFeeBill = new GFeeBill();
                _GFeeBill.DispNo = _datatable.Columns.Contains("DispNo") ? _DataRow["DispNo"].ToString() : string.Empty;
                _GFeeBill.Code = _datatable.Columns.Contains("Code") ? _DataRow["Code"].ToString() : string.Empty;
                _GFeeBill.ProjectName = _datatable.Columns.Contains("ProjectName") ? _DataRow["ProjectName"].ToString() : string.Empty;
                _GFeeBill.BaseAmount = _datatable.Columns.Contains("BaseAmount") ? _DataRow["BaseAmount"].ToString() : string.Empty;
                _GFeeBill.GFeeRate = _datatable.Columns.Contains("GFeeRate") ? _DataRow["GFeeRate"].ToString() : string.Empty;
                _GFeeBilllist.Add(_GFeeBill);
            }

            _gfee.GFeeBills = _GFeeBilllist;
            return _gfee;
        }

        /// <summary>
        /// 安全服务费
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual SafeFeeOther SetSafeFee(string id)
        {
            // Rows ordered by ID. Each entry carries the primary and secondary rates and remarks.
            string selectStr = "select * from obe_safe_fee where PROJECT_ID = ? ORDER BY ID";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));
            SafeFeeOther _safeFee = new SafeFeeOther();
            List<SafeFeeBill> _SafeFeeBilllist = new List<SafeFeeBill>();
            foreach (DataRow _DataRow in _datatable.Rows)
            {
                SafeFeeBill _SafeFeeBill = new SafeFeeBill();
                _SafeFeeBill.DispNo = _datatable.Columns.Contains("DispNo") ? _DataRow["DispNo"].ToString() : string.Empty;
                _SafeFeeBill.Code = _datatable.Columns.Contains("Code") ? _DataRow["Code"].ToString() : string.Empty;
                _SafeFeeBill.ProjectName = _datatable.Columns.Contains("ProjectName") ? _DataRow["ProjectName"].ToString() : string.Empty;
                _SafeFeeBill.BaseAmount = _datatable.Columns.Contains("BaseAmount") ? _DataRow["BaseAmount"].ToString() : string.Empty;
                _SafeFeeBill.BaseType = _datatable.Columns.Contains("BaseType") ? _DataRow["BaseType"].ToString() : string.Empty;
                _SafeFeeBill.SafeFeeRate = _datatable.Columns.Contains("SafeFeeRate") ? _DataRow["SafeFeeRate"].ToString() : string.Empty;
                _SafeFeeBill.SecSafeFeeRate = _datatable.Columns.Contains("SecSafeFeeRate") ? _DataRow["SecSafeFeeRate"].ToString() : string.Empty;
                _SafeFeeBill.Remark = _datatable.Columns.Contains("Remark") ? _DataRow["Remark"].ToString() : string.Empty;
                _SafeFeeBill.SecRemark = _datatable.Columns.Contains("SecRemark") ? _DataRow["SecRemark"].ToString() : string.Empty;

                _SafeFeeBilllist.Add(_SafeFeeBill);
            }

            // The safe-fee entries are stored in the property named GFeeBills on SafeFeeOther.
            _safeFee.GFeeBills = _SafeFeeBilllist;
            return _safeFee;
        }
        #endregion

        #region 暂估价
        /// <summary>
        /// 获取暂估价列表
        /// </summary>
        /// <param name="estBillList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<EstimateBill> GetEstimateList(List<EstimateBill> estBillList, string id)
        {

            // Only material rows marked IS_ZGJ = '是' for this project, in SORT_NO order. They are
            // added to the list passed in, and the same list is returned.
            string selectStr = "select * from obe_material_summary where PROJECT_ID = ? and IS_ZGJ= '是' ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));

            foreach (DataRow _DataRow in _datatable.Rows)
            {
                EstimateBill _EstimateBill = new EstimateBill();
                // A missing column gives "", so any subset of these columns is accepted.
                _EstimateBill.MoneyAmount = _datatable.Columns.Contains("TOTAL") ? _DataRow["TOTAL"].ToString() : string.Empty;
                _EstimateBill.Name = _datatable.Columns.Contains("MATERIAL_NAME") ? _DataRow["MATERIAL_NAME"].ToString() : string.Empty;
                _EstimateBill.OrderNumber = _datatable.Columns.Contains("DISP_NO") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                _EstimateBill.Remark = _datatable.Columns.Contains("REMARK") ? _DataRow["REMARK"].ToString() : string.Empty;
                _EstimateBill.Unit = _datatable.Columns.Contains("UNIT") ? _DataRow["UNIT"].ToString() : string.Empty;
                estBillList.Add(_EstimateBill);
            }
            return estBillList;
        }
        #endregion

        #region 暂列金额
        /// <summary>
        /// 获取暂列金额列表
        /// </summary>
        /// <param name="zLMoneyList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<ZLMoneyBill> GetZlMoneyList(List<ZLMoneyBill> zLMoneyList, string id)
        {

            // Provisional-sum rows in SORT_NO order, added to the given list.
            string selectStr = "select * from obe_provisional_sums where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));

            foreach (DataRow _DataRow in _datatable.Rows)
            {
                ZLMoneyBill _ZLMoneyBill = new ZLMoneyBill();
                // Every field is guarded by the UNIT column alone. If UNIT is missing, all fields
                // become ""; if it exists, TOTAL, PROVISIONAL_NAME and DISP_NO must exist too, or
                // the indexer throws.
                _ZLMoneyBill.MoneyAmount = _datatable.Columns.Contains("UNIT") ? _DataRow["TOTAL"].ToString() : string.Empty;
                _ZLMoneyBill.Name = _datatable.Columns.Contains("UNIT") ? _DataRow["PROVISIONAL_NAME"].ToString() : string.Empty;
                _ZLMoneyBill.OrderNumber = _datatable.Columns.Contains("UNIT") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                _ZLMoneyBill.Unit = _datatable.Columns.Contains("UNIT") ? _DataRow["UNIT"].ToString() : string.Empty;
                zLMoneyList.Add(_ZLMoneyBill);
            }
            return zLMoneyList;
        }
        #endregion

        #region 总承包服务费
        /// <summary>
        /// 获取总承包服务费列表
        /// </summary>
        /// <param name="serviceList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<UnderTakeServiceChargeBill> GetServiceCostList(List<UnderTakeServiceChargeBill> serviceList, string id)
        {

            // Service-cost rows in SORT_NO order, added to the given list.
            string selectStr = "select * from obe_service_costs where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));

            foreach (DataRow _DataRow in _datatable.Rows)
            {
                UnderTakeServiceChargeBill _SerServiceBill = new UnderTakeServiceChargeBill();
                // Guarded by UNIT alone, like the provisional sums. When UNIT exists, TOTAL,
                // SERVICE_NAME, DISP_NO, RATE and PROFIT must all exist. PROFIT maps to
                // ProjectCost.
                _SerServiceBill.MoneyAmount = _datatable.Columns.Contains("UNIT") ? _DataRow["TOTAL"].ToString() : string.Empty;
                _SerServiceBill.Name = _datatable.Columns.Contains("UNIT") ? _DataRow["SERVICE_NAME"].ToString() : string.Empty;
                _SerServiceBill.OrderNumber = _datatable.Columns.Contains("UNIT") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                _SerServiceBill.Rate = _datatable.Columns.Contains("UNIT") ? _DataRow["RATE"].ToString() : string.Empty;
                _SerServiceBill.ProjectCost = _datatable.Columns.Contains("UNIT") ? _DataRow["PROFIT"].ToString() : string.Empty;
                serviceList.Add(_SerServiceBill);
            }
            return serviceList;
        }
        #endregion

        #region 计日工
        /// <summary>
        /// 获取计日工列表
        /// </summary>
        /// <param name="workList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<DayWorkBill> GetDayWorkList(List<DayWorkBill> workList, string id)
        {

            // Day-work rows in SORT_NO order, added to the given list.
            string selectStr = "select * from obe_day_works where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(id));

            foreach (DataRow _DataRow in _datatable.Rows)
            {
                DayWorkBill _DayWorkBill = new DayWorkBill();
                // Each field depends on the UNIT column existing. When it does, TOTAL, WORKS_NAME,
                // DISP_NO, PRICE and QTY are read directly.
                _DayWorkBill.MoneyAmount = _datatable.Columns.Contains("UNIT") ? _DataRow["TOTAL"].ToString() : string.Empty;
                _DayWorkBill.Name = _datatable.Columns.Contains("UNIT") ? _DataRow["WORKS_NAME"].ToString() : string.Empty;
                _DayWorkBill.OrderNumber = _datatable.Columns.Contains("UNIT") ? _DataRow["DISP_NO"].ToString() : string.Empty;
                _DayWorkBill.Price = _datatable.Columns.Contains("UNIT") ? _DataRow["PRICE"].ToString() : string.Empty;
                _DayWorkBill.Qty = _datatable.Columns.Contains("UNIT") ? _DataRow["QTY"].ToString() : string.Empty;
                _DayWorkBill.Unit = _datatable.Columns.Contains("UNIT") ? _DataRow["UNIT"].ToString() : string.Empty;
                workList.Add(_DayWorkBill);
            }
            return workList;
        }
        #endregion

        #region 分部分项工程量清单明细
        /// <summary>
        /// 分部分项工程量清单明细
        /// </summary>
        /// <param name="bq"></param>
        /// <param name="row"></param>
        protected void SetDeBill(BQItemBill bq, DataRow row)
        {
            // Detail rows are read without column checks, so every column named below must exist
            // in the row's table, or the indexer throws.
            BQDEBill _BqDeBill = new BQDEBill();
            _BqDeBill.OrderNumber = row["DISP_NO"].ToString();
            _BqDeBill.Code = row["BILL_CODE"].ToString();
            _BqDeBill.Name = row["BILL_NAME"].ToString();
            _BqDeBill.Feature = row["PROJECT_ATTR"].ToString();
            _BqDeBill.Unit = row["UNIT"].ToString();
            _BqDeBill.Quantity = row["QUANTITY"].ToString();
            _BqDeBill.Content = row["CONTENT"].ToString();
            _BqDeBill.Price = row["PRICE"].ToString();
            _BqDeBill.Total = row["TOTAL"].ToString();
            _BqDeBill.Labour = row["RFEE"].ToString();
            _BqDeBill.Material = row["CFEE"].ToString();
            _BqDeBill.Equiment = row["JFEE"].ToString();
            _BqDeBill.Manage = row["MANAGER_FEE"].ToString();
            // Profit is always empty for bill details.
            _BqDeBill.Profit = "";

            // Creates the list when the item has none. This covers items not built in SetBqItem,
            // whose headers already get an empty list.
            if (bq.DeBillList == null)
            {
                bq.DeBillList = new List<BQDEBill>();
            }

            bq.DeBillList.Add(_BqDeBill);
        }
        #endregion

        #region 单价措施项目明细
        /// <summary>
        /// 单价措施项目明细
        /// </summary>
        /// <param name="priceBill"></param>
        /// <param name="row"></param>
        protected void PriceDeBill(PriceMeasureBill priceBill, DataRow row)
        {
            // All measure columns are read without checks, so the row must carry every one of
            // them.
            PriceDEBill _PriceDEBill = new PriceDEBill();
            _PriceDEBill.Code = row["MEASURE_CODE"].ToString();
            _PriceDEBill.Content = row["CONTENT"].ToString();
            _PriceDEBill.Equiment = row["JFEE"].ToString();
            _PriceDEBill.Estimate = row["ZGJ"].ToString();
            _PriceDEBill.Feature = row["PROJECT_ATTR"].ToString();
            _PriceDEBill.Labour = row["RFEE"].ToString();
            _PriceDEBill.Manage = row["MANAGER_FEE"].ToString();
            _PriceDEBill.Material = row["CFEE"].ToString();

            _PriceDEBill.Name = row["MEASURE_NAME"].ToString();

            _PriceDEBill.OrderNumber = row["DISP_NO"].ToString();
            // Other is always empty, matching the unit-price headers.
            _PriceDEBill.Other = "";
            _PriceDEBill.Price = row["PRICE"].ToString();
            _PriceDEBill.Profit = row["PROFIT_FEE"].ToString();
            _PriceDEBill.Quantity = row["QUANTITY"].ToString();
            _PriceDEBill.Total = row["TOTAL"].ToString();
            _PriceDEBill.Unit = row["UNIT"].ToString();

            // Requires PriceDEList to be non-null. SetMeasure makes sure of this for both new
            // headers and the placeholder.
            priceBill.PriceDEList.Add(_PriceDEBill);
        }
        #endregion

        #region 总价措施项目明细
        /// <summary>
        /// 总价措施项目明细
        /// </summary>
        /// <param name="totalBill"></param>
        /// <param name="row"></param>
        protected void TotalDeBill(TotalMeasureBill totalBill, DataRow row)
        {
            // Total-price details copy code, amount, name, number, rate and the three cost parts.
            TotalDEBill _TotalDEBill = new TotalDEBill();
            _TotalDEBill.Code = row["MEASURE_CODE"].ToString();
            _TotalDEBill.MoneyAmount = row["TOTAL"].ToString();
            _TotalDEBill.Name = row["MEASURE_NAME"].ToString();
            _TotalDEBill.OrderNumber = row["DISP_NO"].ToString();
            _TotalDEBill.Rate = row["RATE"].ToString();
            _TotalDEBill.Labour = row["RFEE"].ToString();
            _TotalDEBill.Material = row["CFEE"].ToString();
            _TotalDEBill.Equiment = row["JFEE"].ToString();

            // Requires TotalDEList to be non-null, which holds for headers created in SetMeasure.
            totalBill.TotalDEList.Add(_TotalDEBill);
        }
        #endregion

        public event DelegateHelper.OnHintEvent OnHint;


        /// <summary>
        /// 展开单位工程的统计
        /// </summary>
        /// <param name="feePath">费用文件路径</param>
        public void StatisticsProject(string feePath)
        {
            // Zeroes twelve summary columns on every construct-project row. This is needed because
            // the private StatisticsSummary adds construct sums onto parents; without the reset
            // the parents would carry totals from an earlier run. Columns outside these twelve are
            // not zeroed.
            var sqlStr = "update obe_construct_project set "
                         + "TOTAL=0,ZGJ=0,SHITI_TOTAL=0,CUOSHI_TOTAL=0,"
                         + "TOTAL_MEASURE=0,SINGLE_MEASURE=0,QTXM_TOTAL=0,"
                         + "GFEE=0,SAFE_FEE=0,SHUIJIN_TOTAL=0,SHEBEIFEI_TOTAL=0,ZLJE=0";
            AccessHelper.ExecuteNonQuery(sqlStr);

            DoOnHint("初始化统计数据");
            // Each KIND '03' row is summarized against its own PARENT_ID.
            sqlStr = "select * from obe_construct_project where KIND = '03'";
            // The rows are read after the reset, though only their ids are used.
            DataTable dataTable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(sqlStr);

            //1.汇总分部工程
            int upCount = dataTable.Rows.Cast<DataRow>().Sum(row => StatisticsSummary(row["PARENT_ID"].ToString(), row["CONSTRUCT_PROJECT_ID"].ToString()));
            // Since each summary call returns 1, upCount is 0 only when there are no KIND '03'
            // rows. That case is logged, and the remaining steps still run.
            if (upCount == 0) LogHelper.WriteLog(string.Format("upStatisticsSummary error, upCount = {0}", upCount));

            //2.统计单位工程
            StatisticsProject();

            //3.更新项目信息
            UpdateProjectInformation();
        }
        /// <summary>
        /// 展开单位工程的统计
        /// </summary>
        /// <param name="feePath">费用文件路径</param>
        /// <param name="projectId">单位工程编号</param>
        public void StatisticsProject(string feePath, string projectId)
        {
            // Loads the chosen project row. Rows[0] below throws if projectId matches nothing.
            var selectStr = "select * from obe_construct_project where CONSTRUCT_PROJECT_ID=?";
            DataTable dataTable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(projectId));
            selectStr = "select * from obe_construct_project where CONSTRUCT_PROJECT_ID=?";
            // Loads the parent row. Its first row is passed to StatisticsSummary, so the parent
            // must exist.
            DataTable singledataTable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(dataTable.Rows[0]["PARENT_ID"].ToString()));

            // Restricts the summary to the chosen project and only when it is KIND '03'. For any
            // other kind the summary loop runs zero times.
            selectStr = "select * from obe_construct_project where KIND = '03' and CONSTRUCT_PROJECT_ID=?";
            DataTable constructdataTable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(projectId));

            selectStr = "select * from obe_construct_project where CONSTRUCT_PROJECT_ID=?";
            // The parent's first row is read inside the Sum lambda, so an empty result throws
            // there.
            singledataTable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(dataTable.Rows[0]["PARENT_ID"].ToString()));
            //1.汇总分部工程
            int upCount = constructdataTable.Rows.Cast<DataRow>().Sum(row => StatisticsSummary(row["PARENT_ID"].ToString(), row["CONSTRUCT_PROJECT_ID"].ToString(), singledataTable.Rows[0]));
            // upCount is 0 when the project is not KIND '03'. That is logged, and the
            // project-level pass still runs.
            if (upCount == 0) LogHelper.WriteLog(string.Format("upStatisticsSummary error, upCount = {0}", upCount));

            //2.统计单位工程
            StatisticsProjectNew();

            //3.更新项目信息
            UpdateProjectInformation();
        }

        #region  实现接口获取数据
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="accessFilePath">Access数据库路径</param>
        /// <returns></returns>
        public virtual IBillDataAdapter<T> Init(string accessFilePath, string supplierId, string workPath)
        {
            // Stores the supplier id that GetObeConstructProjectList and GetBillTableByCurrentNode
            // filter on. An empty or null value turns off the filter in the former.
            this.supplierId = supplierId;
            // AccessFile is set on the AccessHelper type, so every later AccessHelper call in the
            // process uses this file, whichever adapter makes the call.
            AccessHelper.AccessFile = accessFilePath;
            this.excelHelper.WorkPath = workPath;

            // Returns the same instance so that a call chain can continue after Init.
            return this;
        }


        /// <summary>
        /// 加载表头样式
        /// </summary>
        /// <param name="configFilePath"></param>
        /// <param name="fieldType"></param>
        /// <param name="editColumns"></param>
        /// <returns></returns>
        public virtual IEnumerable<OLVColumn> LoadTableHeaderStyle(string configFilePath,
            Dictionary<string, string> fieldType,
            out List<string> editColumns)
        {
            // Builds the grid columns from an XML column list whose root element is "Data". It
            // also fills editColumns with the editable field names and adds each column's type to
            // the caller's fieldType map.
            var cols = new List<OLVColumn>();
            editColumns = new List<string>();
            var columStyles = XmlSerializerHelper.DeserializerFromFile<List<OlvColumnStyle>>(configFilePath, "Data");
            // A zero-width, non-editable column is placed first. Every configured column therefore
            // sits one position after its index in the config.
            var hideColumn = new OLVColumn { MaximumWidth = 0, Width = 0, IsEditable = false };//for display data, set IsVisible to false
            cols.Add(hideColumn);
            foreach (var style in columStyles)
            {
                var col = new OLVColumn();
                col.Text = style.Title;
                col.Name = style.FieldName;
                col.AspectName = style.FieldName;
                col.Width = style.ColWidth;
                // Only the SORT_NO column can be sorted; all others are fixed.
                col.Sortable = col.AspectName.Equals("SORT_NO");
                if (style.FillsFreeSpace)
                {
                    // A column that fills free space never shrinks below its configured width.
                    col.FillsFreeSpace = style.FillsFreeSpace;
                    col.MinimumWidth = style.ColWidth;
                }
                switch (style.ColAlign)
                {
                    case "Center":
                        col.TextAlign = HorizontalAlignment.Center;
                        break;
                    case "Left":
                        col.TextAlign = HorizontalAlignment.Left;
                        break;
                    // Any ColAlign other than "Center" or "Left", including empty, aligns right.
                    default:
                        col.TextAlign = HorizontalAlignment.Right;
                        break;
                }
                if (!style.IsVisible)
                {
                    // A hidden column stays in the list with zero width and a blank header, so its
                    // AspectName still reads data.
                    col.MaximumWidth = 0;
                    col.Width = 0;
                    col.Text = string.Empty;
                }
                col.IsEditable = style.IsEditable;
                if (style.IsEditable)
                {
                    // Names are gathered in config order, so a caller can check whether a field
                    // may be edited.
                    editColumns.Add(style.FieldName);
                }
                // Runs after the settings above, so an override can change width, alignment or
                // format last.
                LoadSpecialDeal(col, style);

                cols.Add(col);

                // The fieldType map belongs to the caller and may already hold entries. The first
                // type recorded for a name is kept.
                if (!fieldType.ContainsKey(col.Name))
                {
                    fieldType.Add(col.Name, style.FieldType);
                }
            }
            return cols;
        }

        /// <summary>
        /// 获取单位工程列表 //2015-4-9为了兼容
        /// </summary>
        /// <param name="parentId">父节点</param>
        /// <param name="kindId">族类，是否是单位工程</param>
        /// <returns></returns>
        public virtual List<ObeConstructProject> GetObeConstructProjectList(string parentId, string kindId)
        {
            // Any failure is logged and returns null rather than an empty list, so callers must
            // check for null.
            try
            {
                var consturctList = new List<ObeConstructProject>();
                var parameters = new List<string>();

                // "where 1=1" lets each optional filter be appended with " and ".
                var selectStr = "select * from obe_construct_project where 1=1";
                if (!string.IsNullOrEmpty(parentId))
                {
                    selectStr += " and PARENT_ID = ?";
                    // Parameters are collected in the order their "?" marks are appended, as OleDb
                    // positional binding needs.
                    parameters.Add(parentId);
                }
                if (!string.IsNullOrEmpty(kindId))
                {
                    selectStr += " and KIND = ?";
                    parameters.Add(kindId);
                }
                // supplierId comes from Init. When it is empty, projects of every supplier are
                // returned.
                if (!string.IsNullOrEmpty(supplierId))
                {
                    selectStr += " and SUPPLIER_ID = ?";
                    parameters.Add(supplierId);
                }
                DataTable dataTable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(selectStr, CreateParameters(parameters.ToArray()));

                //格式化数据
                consturctList = FormatObeConstructProjectData(dataTable);

                return consturctList;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 将供应商编号01更新为02
        /// </summary>
        /// <returns></returns>
        public virtual int UpdataSupplier()
        {
            // Returns the number of rows changed, which is 0 when no row has SUPPLIER_ID '01'.
            var sqlStr = "update obe_construct_project set SUPPLIER_ID = '02' where SUPPLIER_ID = '01'";
            return AccessHelper.ExecuteNonQuery(sqlStr);
        }

        /// <summary>
        /// 获取表数据
        /// </summary>
        /// <param name="sqlStr">查询</param>
        /// <param name="typeName">类型名称</param>
        /// <param name="consTructId">工程编号</param>
        /// <param name="measureDatasource">措施数据类型</param>
        /// <param name="olv">容器</param>
        /// <returns></returns>
        public virtual void GetBillTableByCurrentNode(string sqlStr, string typeName, string consTructId,
            string measureDatasource, ObjectListView olv)
        {
            // Runs a caller-supplied query and puts the mapped rows into the ObjectListView. How
            // the id is attached depends on typeName, and "ProjectInformation" queries get no id.
            var parameters = new List<string>();
            if (typeName != "ProjectInformation")
            {
                if (typeName == "Measure")
                {
                    // For "Measure", the SQL text must contain {0} and {1}, which receive the
                    // construct id and the datasource as text rather than as bound parameters.
                    sqlStr = string.Format(sqlStr, consTructId, measureDatasource);
                }
                else
                {
                    if (!string.IsNullOrEmpty(consTructId))
                    {
                        // For other types, the SQL must end just before a comparison value, for
                        // example "... where PROJECT_ID = ". A "?" is appended and the id is bound
                        // to it. An empty id leaves the SQL as given.
                        sqlStr += "?";
                        parameters.Add(consTructId);
                    }
                }
            }

            if (typeName == "ObeConstructProject")
            {
                // Adds the supplier filter after the id, so the parameters are bound in the order
                // id then supplierId.
                sqlStr += " and SUPPLIER_ID = ?";
                parameters.Add(supplierId);
            }

            if (typeName == "Device")
            {
                // "Device" rows are ordered by SORT_NO. The SQL must not already end in an ORDER
                // BY clause.
                sqlStr += " order by SORT_NO asc ";
            }

            System.Data.DataTable _datatable = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(sqlStr, CreateParameters(parameters.ToArray()));

            // Mapping uses the reflection overload with typeName. A mapping failure shows only the
            // rows mapped before it, and an unknown typeName shows an empty grid.
            olv.SetObjects(FormatModelData(_datatable, typeName));
        }

        /// <summary>
        /// 输入框信息
        /// </summary>
        /// <returns></returns>
        public virtual string GetInputInfo(string constructProjectId)
        {
            // Default returns nothing; adapters override it to supply input-box text for a
            // construct project.
            return string.Empty;
        }



        /// <summary>
        /// 输入框信息
        /// </summary>
        /// <returns></returns>
        public virtual string GetInputInfoForReminder(string projectId)
        {
            // Default is empty; overrides supply reminder text for the given project.
            return string.Empty;
        }

        /// <summary>
        /// 获取单位工程预算书数据检查信息
        /// </summary>
        /// <returns></returns>
        public virtual void GetFinalDataCheckInfo(string constructProjectId)
        {

        }

        /// <summary>
        /// 更新单价分析书计算行
        /// </summary>
        /// <param name="constructProjectId">单位工程编号</param>
        /// <param name="oldMaterialAmout">原材料金额</param>
        public virtual void UpdateSingleInfo(ObeConstructProject constructProjectId, double? oldMaterialAmout)
        {
        }

        /// <summary>
        /// 数据库表修改
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int SetData(object obj, string name, string value)
        {
            // Picks the table and key column from the runtime type name of obj, then sets one
            // column. name and value are placed in the SQL as written. Text values must arrive
            // already quoted, for example "'abc'", while numbers like "12.5" go in bare.
            int upCount = 0;
            string sqlStr = string.Empty;

            #region 参数处理
            var str = obj.GetType().Name;
            // Matching is by the short type name only, so a subclass of one of these models falls
            // through and nothing is updated.
            switch (str)
            {
                case "ProjectInformation":
                    var _ProjectInformation = (ProjectInformation)obj;
                    // INFO_ID is written without quotes, so it is compared as a number.
                    sqlStr = "Update obe_project_Information SET " + name + " = " + value + " Where INFO_ID = " + _ProjectInformation.INFO_ID.ToString();
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
                case "ObeConstructProject":
                    var _ObeConstructProject = (ObeConstructProject)obj;
                    // String keys such as CONSTRUCT_PROJECT_ID are wrapped in single quotes.
                    sqlStr = "Update obe_construct_project SET " + name + " = " + value + " Where CONSTRUCT_PROJECT_ID = '" + _ObeConstructProject.CONSTRUCT_PROJECT_ID + "'";
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
                case "BillTable":
                    var _BillTable = (BillTable)obj;
                    sqlStr = "Update obe_bill_table  SET " + name + " = " + value + " Where BILL_TABLE_ID = '" + _BillTable.BILL_TABLE_ID + "'";
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
                case "ProjectSummary":
                    var _ProjectSummary = (ProjectSummary)obj;
                    sqlStr = "Update obe_project_summary  SET " + name + " = " + value + " Where PROJECT_SUMMARY_ID = '" + _ProjectSummary.PROJECT_SUMMARY_ID + "'";
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
                case "Measure":
                    var _Measure = (Measure)obj;
                    sqlStr = "Update obe_measure_table  SET " + name + " = " + value + " Where MEASURE_TABLE_ID = '" + _Measure.MEASURE_TABLE_ID + "'";
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
                case "Material":
                    var _Material = (Material)obj;
                    sqlStr = "Update obe_material_summary  SET " + name + " = " + value + " Where MATERIAL_SUMMARY_ID = '" + _Material.MATERIAL_SUMMARY_ID + "'";
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
                case "OtherProject":
                    var _OtherProject = (OtherProject)obj;
                    sqlStr = "Update obe_extra_table  SET " + name + " = " + value + " Where EXTRA_TABLE_ID = '" + _OtherProject.EXTRA_TABLE_ID + "'";
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
                case "GFee":
                    var _Gfee = (GFee)obj;
                    // ID for GFee and SafeFee is numeric and unquoted.
                    sqlStr = "Update obe_gfee  SET " + name + " = " + value + " Where ID = " + _Gfee.ID.ToString();
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
                case "SafeFee":
                    var _SafeFee = (SafeFee)obj;
                    sqlStr = "Update obe_safe_fee  SET " + name + " = " + value + " Where ID = " + _SafeFee.ID.ToString();
                    upCount = AccessHelper.ExecuteNonQuery(sqlStr);
                    break;
            }
            #endregion

            // Returns the affected row count, which is 0 when the type is not one of the listed
            // names.
            return upCount;
        }

        /// <summary>
        /// 导出XML文件
        /// </summary>
        /// <param name="initArry">项目信息字段对照</param>
        /// <param name="savePath">存放地址</param>
        public void ExportToXml(string[] initArry, string savePath)
        {
            // Public entry for export. It builds the whole model and writes the file in one call,
            // using the current database.
            SetDataToProjectInformation(initArry, savePath);
        }
        #endregion
    }
}
