/*
 * Reads and writes a bill-of-quantities project held in an Access database through the static
 * AccessHelper, and feeds an ObjectListView grid in a WinForms front end. Init sets the database
 * file and the supplier filter. The grid methods then load column layouts from XML, turn query
 * results into model objects by reflection, and write single cell edits back through SetData. The
 * statistics methods zero the money columns of obe_construct_project, roll KIND '03' rows up into
 * their parent rows and KIND '02' rows into KIND '01', and keep each configured total on the
 * Statictics entries, which UpdateProjectInformation then copies into obe_project_Information.
 * ExportToXml walks the same tables from the top down, fills a tree of export objects and
 * serializes it to a file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BillForm.DataModel;
using System.Data.OleDb;
using System.Data;
using System.Reflection;
using Comm.Library;
using WELRITEC.BillForm.Model;
using WELRITEC.BillForm.ExcelModel;
using Comm.Library.XML;
using ObjectListViewEx;
using WELRITEC.BaseModel.Util;
using Util = WELRITEC.BaseModel.Util;
using System.Drawing;
using WELRITEC.BillForm.Common;
using System.Windows.Forms;

namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// Base for the bill adapters of one BillType. Subclasses return BillType, assign excelHelper,
    /// and can override the virtual loaders and statistics steps. Every query goes to the single
    /// Access file set in Init, because AccessHelper is called through its type. Statictics must be
    /// assigned before any statistics method runs, since those methods iterate it without a null
    /// check.
    /// </summary>
    public abstract class BillDataAdapterBase<T> : IBillDataAdapter<T>, IBase where T : IExcelHelper
    {
        /// <summary>
        /// Supplier filter recorded by Init. GetObeConstructProjectList drops the filter when it is
        /// null or empty. GetBillTableByCurrentNode always filters ObeConstructProject rows by it
        /// and sends an empty string in place of null.
        /// </summary>
        private string supplierId;
        /// <summary>
        /// Not assigned in this class. A subclass has to set it before Init, which writes the work
        /// path into it and would throw on null.
        /// </summary>
        protected IExcelHelper excelHelper;

        /// <summary>
        /// Bill-type key that each subclass returns; no code in this class reads it.
        /// </summary>
        public abstract string BillType { get; }

        /// <summary>
        /// Statistics configuration. Each entry with an UpdateColumnName names an
        /// obe_construct_project column to recompute. Its SheetNameList is rewritten in place with
        /// ASCII commas. Its UpdateColumnValue is overwritten by StatisticsProject or
        /// StatisticsProjectNew and read later by UpdateProjectInformation, so those calls have to
        /// come in that order.
        /// </summary>
        public List<StaticticsResfreshModel> Statictics { get; set; }

        /// <summary>
        /// Version string passed into ExportXmlModel when exporting; a subclass can override it to
        /// stamp a different version into the file.
        /// </summary>
        protected virtual string xmlVersion
        {
            get
            {
                return "V1.0";
            }
        }

        private static OleDbParameter[] CreateParameters(params string[] values)
        {
            OleDbParameter[] parameters = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                parameters[i] = new OleDbParameter("@p" + i, values[i] ?? string.Empty);
            }
            return parameters;
        }

        #region OnHint 处理

        /// <summary>
        /// Multicast delegate behind the OnHint event; it is null while no handler is attached.
        /// </summary>
        private DelegateHelper.OnHintEvent ___OnHint;

        /// <summary>
        /// 处理提示信息
        /// </summary>
        /// <param name="hint"></param>
        private void DoOnHint(string hint)
        {
            // The null check means progress hints are dropped without error when nobody has
            // subscribed.
            if (___OnHint != null)
                ___OnHint(hint);
        }

        /// <summary>
        /// 处理提示信息
        /// </summary>
        public event DelegateHelper.OnHintEvent OnHint
        {
            add
            {
                // Delegate.Combine and Delegate.Remove return new delegate instances, so the field
                // is reassigned each time. Removing a handler that was never added leaves the
                // invocation list unchanged.
                ___OnHint = (DelegateHelper.OnHintEvent)Delegate.Combine(___OnHint, value);
            }
            remove
            {
                ___OnHint = (DelegateHelper.OnHintEvent)Delegate.Remove(___OnHint, value);
            }
        }
        #endregion

        #region 特殊处理列输出格式

        /// <summary>
        /// 特殊处理列输出格式
        /// </summary>
        /// <param name="olvColumn"></param>
        /// <param name="columStyle"></param>
        protected virtual void LoadSpecialDeal(OLVColumn olvColumn, OlvColumnStyle columStyle)
        {
            // Double fields get a default format that prints up to six decimals and drops trailing
            // zeros, so 12.5 shows as 12.5 and 1.23456789 as 1.234568. An explicit FieldFormart
            // from the config is applied afterwards and replaces it, whatever the field type.
            if (columStyle.FieldType == "double")
            {
                olvColumn.AspectToStringFormat = "{0:0.######}";
            }
            if (!string.IsNullOrEmpty(columStyle.FieldFormart))
            {
                olvColumn.AspectToStringFormat = columStyle.FieldFormart;
            }
        }
        #endregion

        #region FormatObeConstructProjectData

        /// <summary>
        /// FormatObeConstructProjectData
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        protected virtual List<ObeConstructProject> FormatObeConstructProjectData(DataTable dataTable)
        {
            // Rows[0] is read only when the table has rows, so an empty table gives an empty list.
            double? totalMoney = dataTable.Rows.Count > 0 ? CommonHelper.ChangeData<double?>(dataTable.Rows[0], "TOTAL") : null;
            // Builds one ObeConstructProject per row. The table must contain PROJECT_NAME, TOTAL,
            // GFEE, SAFE_FEE, SORT_NO, DISP_NO, CONSTRUCT_PROJECT_ID, KIND and EXCEL_FILE, because
            // indexing a column the table lacks throws. DBNull text cells become empty strings.
            List<ObeConstructProject> result = new List<ObeConstructProject>();
            foreach (DataRow row in dataTable.Rows)
            {
                // SORT_NO falls back to 0 when it is DBNull or an empty string. Any other value
                // goes through Convert.ToInt32, so non-numeric text such as 'A' throws.
                ObeConstructProject data = new ObeConstructProject(
                         row["PROJECT_NAME"] is DBNull ? "" : row["PROJECT_NAME"].ToString(),
                         CommonHelper.ChangeData<double?>(row, "TOTAL"),
                         CommonHelper.ChangeData<double?>(row, "GFEE"),
                         CommonHelper.ChangeData<double?>(row, "SAFE_FEE"),
                         Convert.ToInt32(((row["SORT_NO"] is DBNull) || (row["SORT_NO"].ToString() == string.Empty)) ? 0 : row["SORT_NO"]),
                         row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString(),
                         row["CONSTRUCT_PROJECT_ID"] is DBNull ? "" : row["CONSTRUCT_PROJECT_ID"].ToString());

                // KIND and EXCEL_FILE are assigned after construction, with DBNull mapped to an
                // empty string in the same way as the constructor arguments.
                data.KIND = row["KIND"] is DBNull ? "" : row["KIND"].ToString();
                data.Excel_FILE = row["EXCEL_FILE"] is DBNull ? "" : row["EXCEL_FILE"].ToString();
                result.Add(data);
            }
            return result;
        }
        #endregion

        #region FormatModelData

        /// <summary>
        /// Turns a table into model objects of the class named by typeName. The class is looked up
        /// in BillBase's namespace and assembly with case ignored, so 'Measure' and 'measure'
        /// resolve to the same class. An unknown name makes CreateInstance return null; the
        /// exception that follows is logged and the list comes back empty. A null or empty table
        /// also gives an empty list.
        /// </summary>
        protected virtual List<object> FormatModelData(DataTable dataTable, string typeName)
        {
            List<object> result = new List<object>();
            try
            {
                if ((dataTable != null) && (dataTable.Rows.Count > 0))
                {
                    // Column names are collected once so that each property can be matched by
                    // exact, case-sensitive name. Properties with no matching column keep their
                    // default values.
                    List<string> columnNames = new List<string>();

                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        columnNames.Add(dataTable.Columns[i].ColumnName);
                    }
                    Type modelType = typeof(BillBase);

                    System.Reflection.Assembly asm = System.Reflection.Assembly.GetAssembly(modelType);
                    string modelFullName = modelType.Namespace + "." + typeName;
                    foreach (DataRow row in dataTable.Rows)
                    {
                        object model = asm.CreateInstance(modelFullName, true);
                        // Only public instance properties of the created object's runtime type are
                        // filled, and they are fetched again for each row.
                        PropertyInfo[] properties = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                        foreach (var prop in properties)
                        {
                            string sColumn = columnNames.Find(c => c == prop.Name);

                            if (sColumn != null)
                            {
                                Type[] genericArguments = prop.PropertyType.GetGenericArguments();
                                // Non-generic property types are routed by type name. Int32 and
                                // Int64 get Convert.ToInt32, with DBNull written as 0. Double goes
                                // through CommonHelper.ChangeData<double?>. Any other type
                                // receives the cell's string form, so a DBNull cell becomes an
                                // empty string.
                                if (!genericArguments.Any())
                                {
                                    switch (prop.PropertyType.Name)
                                    {
                                        case "Int32":
                                        case "Int64":
                                            {
                                                if (row[sColumn] is DBNull)
                                                    prop.SetValue(model, Convert.ToInt32(0), null);
                                                else
                                                    prop.SetValue(model, Convert.ToInt32(row[sColumn]), null);
                                            }
                                            break;

                                        case "Double":
                                            {
                                                prop.SetValue(model, CommonHelper.ChangeData<Double?>(row, sColumn), null);
                                            }
                                            break;
                                        default:
                                            {
                                                prop.SetValue(model, row[sColumn].ToString(), null);
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    // Generic property types are routed by their first type
                                    // argument: Int32 or Int64 through ChangeData<int?>, and
                                    // Double through ChangeData<double?>. Properties with any
                                    // other generic argument are left unset.
                                    string strTyep = genericArguments[0].ToString();
                                    if (strTyep.Equals("System.Int32") || strTyep.Equals("System.Int64"))
                                    {
                                        prop.SetValue(model, CommonHelper.ChangeData<int?>(row, sColumn), null);
                                    }
                                    else if (strTyep.Equals("System.Double"))
                                    {
                                        prop.SetValue(model, CommonHelper.ChangeData<double?>(row, sColumn), null);
                                    }
                                }
                            }
                        }
                        result.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the models converted before it stay in the result,
                // so the returned list can hold fewer entries than the table has rows.
                LogHelper.WriteLog("异常", ex);
            }
            return result;
        }
        #endregion

        #region FormatModelData

        /// <summary>
        /// Uses the same column-to-property mapping as the typeName overload, but the model class
        /// is TObj and each object is created with new(), so no assembly lookup takes place.
        /// Failures are likewise logged, and the rows converted so far are returned.
        /// </summary>
        protected List<TObj> FormatModelData<TObj>(DataTable dataTable) where TObj : new()
        {
            List<TObj> result = new List<TObj>();
            try
            {
                if ((dataTable != null) && (dataTable.Rows.Count > 0))
                {
                    List<string> columnNames = new List<string>();

                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        columnNames.Add(dataTable.Columns[i].ColumnName);
                    }
                    foreach (DataRow row in dataTable.Rows)
                    {
                        TObj model = new TObj();
                        PropertyInfo[] properties = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                        foreach (var prop in properties)
                        {
                            string sColumn = columnNames.Find(c => c == prop.Name);

                            if (sColumn != null)
                            {
                                Type[] genericArguments = prop.PropertyType.GetGenericArguments();
                                if (!genericArguments.Any())
                                {
                                    switch (prop.PropertyType.Name)
                                    {
                                        case "Int32":
                                        case "Int64":
                                            {
                                                if (row[sColumn] is DBNull)
                                                    prop.SetValue(model, Convert.ToInt32(0), null);
                                                else
                                                    prop.SetValue(model, Convert.ToInt32(row[sColumn]), null);
                                            }
                                            break;

                                        case "Double":
                                            {
                                                prop.SetValue(model, CommonHelper.ChangeData<Double?>(row, sColumn), null);
                                            }
                                            break;
                                        default:
                                            {
                                                prop.SetValue(model, row[sColumn].ToString(), null);
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    string strTyep = genericArguments[0].ToString();
                                    if (strTyep.Equals("System.Int32") || strTyep.Equals("System.Int64"))
                                    {
                                        prop.SetValue(model, CommonHelper.ChangeData<int?>(row, sColumn), null);
                                    }
                                    else if (strTyep.Equals("System.Double"))
                                    {
                                        prop.SetValue(model, CommonHelper.ChangeData<double?>(row, sColumn), null);
                                    }
                                }
                            }
                        }
                        result.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
            return result;
        }
        #endregion

        #region 更新工程信息、统计信息

        /// <summary>
        /// Subtracts one row's money columns from the obe_construct_project row keyed by
        /// constructProjectId. For example, a row with TOTAL '120.5' adds 'TOTAL=TOTAL-120.5' to
        /// the statement. The row must contain all seventeen columns read here.
        /// </summary>
        protected virtual void UpdateConstructProjectInfo(DataRow row, string constructProjectId)
        {
            double dataValue = 0.0;
            string sql = "update obe_construct_project set ";

            // TryParse writes 0 into dataValue whenever parsing fails, so a DBNull or non-numeric
            // cell subtracts nothing and no value carries over from the previous column.
            double.TryParse(row["TOTAL"].ToString(), out dataValue);
            sql += "TOTAL=TOTAL-" + dataValue;
            double.TryParse(row["ZGJ"].ToString(), out dataValue);
            sql += ",ZGJ=ZGJ-" + dataValue;
            double.TryParse(row["SHITI_TOTAL"].ToString(), out dataValue);
            sql += ",SHITI_TOTAL=SHITI_TOTAL-" + dataValue;
            double.TryParse(row["CUOSHI_TOTAL"].ToString(), out dataValue);
            sql += ",CUOSHI_TOTAL=CUOSHI_TOTAL-" + dataValue;
            double.TryParse(row["TOTAL_MEASURE"].ToString(), out dataValue);
            sql += ",TOTAL_MEASURE=TOTAL_MEASURE-" + dataValue;
            double.TryParse(row["SINGLE_MEASURE"].ToString(), out dataValue);
            sql += ",SINGLE_MEASURE=SINGLE_MEASURE-" + dataValue;
            double.TryParse(row["QTXM_TOTAL"].ToString(), out dataValue);
            sql += ",QTXM_TOTAL=QTXM_TOTAL-" + dataValue;
            double.TryParse(row["GFEE"].ToString(), out dataValue);
            sql += ",GFEE=GFEE-" + dataValue;
            double.TryParse(row["SAFE_FEE"].ToString(), out dataValue);
            sql += ",SAFE_FEE=SAFE_FEE-" + dataValue;
            double.TryParse(row["SHUIJIN_TOTAL"].ToString(), out dataValue);
            sql += ",SHUIJIN_TOTAL=SHUIJIN_TOTAL-" + dataValue;
            double.TryParse(row["SHEBEIFEI_TOTAL"].ToString(), out dataValue);
            sql += ",SHEBEIFEI_TOTAL=SHEBEIFEI_TOTAL-" + dataValue;
            double.TryParse(row["ZLJE"].ToString(), out dataValue);
            sql += ",ZLJE=ZLJE-" + dataValue;

            double.TryParse(row["Pre_Tax_Construction_Cost"].ToString(), out dataValue);
            sql += ",Pre_Tax_Construction_Cost=Pre_Tax_Construction_Cost-" + dataValue;
            double.TryParse(row["Input_Tax"].ToString(), out dataValue);
            sql += ",Input_Tax=Input_Tax-" + dataValue;
            double.TryParse(row["Substituted_Tax"].ToString(), out dataValue);
            sql += ",Substituted_Tax=Substituted_Tax-" + dataValue;
            double.TryParse(row["Added_Value_Tax"].ToString(), out dataValue);
            sql += ",Added_Value_Tax=Added_Value_Tax-" + dataValue;
            double.TryParse(row["Additiona_Fees"].ToString(), out dataValue);
            sql += ",Additiona_Fees=Additiona_Fees-" + dataValue;

            // Only the project id is bound as a parameter; the amounts are written into the SQL
            // text itself.
            sql += " where CONSTRUCT_PROJECT_ID=?";
            AccessHelper.ExecuteNonQuery(sql, CreateParameters(constructProjectId));
        }

        /// <summary>
        /// 依次获取当前unit以上的信息
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="constructId"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        protected virtual int StatisticsSummary(string parentId, string constructId, DataRow row)
        {
            string sql;
            object resultValue;

            // For each configured column, sums the unit's items, writes that sum onto the unit
            // row, then rebuilds the parent as the sum over all rows with that parent_id. Because
            // the parent is recomputed rather than incremented, this overload can run for a single
            // unit without first zeroing the totals. Entries without UpdateColumnName are skipped
            // after their hint has been raised.
            foreach (StaticticsResfreshModel resfreshModel in Statictics)
            {
                DoOnHint(string.Format("正在统计{0}", resfreshModel.SheetNameList));

                if (string.IsNullOrEmpty(resfreshModel.UpdateColumnName))
                {
                    continue;
                }

                string sqlParam = string.Empty; ;
                // Full-width commas in the sheet list are turned into ASCII commas, and each name
                // is quoted for an IN list, so 'A，B' becomes 'A','B'. An empty list yields '' and
                // the IN clause then matches no sheet; a null list throws on Replace.
                resfreshModel.SheetNameList = resfreshModel.SheetNameList.Replace("，", ",");
                string[] sheetArray = resfreshModel.SheetNameList.Split(',');
                sheetArray.ToList().ForEach(c => sqlParam += "'" + c + "',");
                sqlParam = sqlParam.Substring(0, sqlParam.Length - 1);
                OleDbParameter[] sumParameters = new OleDbParameter[0];
                // Without a custom query, TOTAL is summed from ParamTableName over the rows whose
                // ParamColumnName is one of the sheets and whose PROJECT_ID is the unit. A custom
                // GetStatisticsItemSql instead has {PrjID} replaced by the parent id and both
                // {PID} and {CPID} by the unit id, and it runs with no bound parameters.
                if (string.IsNullOrEmpty(resfreshModel.GetStatisticsItemSql))
                {
                    sql = "select sum(TOTAL) from " + resfreshModel.ParamTableName + " where " + resfreshModel.ParamColumnName + " in (" + sqlParam + ") and PROJECT_ID = ?";
                    sumParameters = CreateParameters(constructId);
                }
                else
                {
                    sql = resfreshModel.GetStatisticsItemSql;
                    sql = sql.Replace("{PrjID}", parentId)
                    .Replace("{PID}", constructId)
                    .Replace("{CPID}", constructId);
                }

                resultValue = AccessHelper.ExecuteScalar(sql, sumParameters);

                // SUM over no matching rows returns DBNull. That is treated as 0, so the unit row
                // is written as 0 rather than left unchanged.
                resultValue = resultValue is DBNull ? 0 : resultValue;

                sql = "update obe_construct_project set "
                    + resfreshModel.UpdateColumnName + "=" + Convert.ToDouble(resultValue)
                    + " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(sql, CreateParameters(constructId));

                // The parent total is rebuilt from all its children, so sibling units count too.
                // Siblings at 40 and 60 give the parent 100, whichever unit triggered the run.
                sql = "select sum(" + resfreshModel.UpdateColumnName + ") from " + "obe_construct_project where parent_id = ?";

                object result = AccessHelper.ExecuteScalar(sql, CreateParameters(parentId));
                sql = "update obe_construct_project set " + resfreshModel.UpdateColumnName + " = " + result +
                    " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(sql, CreateParameters(parentId));
            }
            // Returns 1 on every call; callers add these results up to count the units processed.
            return 1;
        }

        /// <summary>
        /// 统计工程总计
        /// </summary>
        protected virtual void StatisticsProjectNew()
        {
            // For each configured column, writes into every KIND '01' row the sum of that column
            // over all KIND '02' rows, and stores the sum on the entry's UpdateColumnValue for
            // UpdateProjectInformation. All columns go into one UPDATE, and the trailing comma is
            // cut off before the WHERE clause is added.
            DoOnHint("正在统计工程总计");
            string sql = string.Empty;
            string sql1 = "update obe_construct_project set ";
            object resultValue;
            double resultResult;

            foreach (StaticticsResfreshModel resfreshModel in Statictics)
            {
                if (string.IsNullOrEmpty(resfreshModel.UpdateColumnName))
                {
                    continue;
                }
                sql = "select sum(" + resfreshModel.UpdateColumnName + ") from " + "obe_construct_project where KIND = '02'";

                resultValue = AccessHelper.ExecuteScalar(sql);

                // A SUM over no rows is DBNull. Its ToString is empty, TryParse fails, and the
                // value becomes 0.
                double.TryParse(resultValue.ToString(), out resultResult);

                resfreshModel.UpdateColumnValue = resultResult;
                sql1 += resfreshModel.UpdateColumnName + "=" + resfreshModel.UpdateColumnValue + ",";
            }
            sql1 = sql1.Substring(0, sql1.Length - 1);

            sql1 += " where KIND = '01'";

            AccessHelper.ExecuteNonQuery(sql1);
        }

        /// <summary>
        /// 依次获取当前unit以上的信息
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="constructId"></param>
        /// <returns></returns>
        private int StatisticsSummary(string parentId, string constructId)
        {
            string sql;
            object resultValue;

            // Unlike the protected overload, this one adds the unit's sum onto its parent instead
            // of recomputing the parent, and then overwrites the unit with the sum. Run across
            // every unit after the reset, each parent ends up as the sum of its children: units of
            // 30 and 70 under a zeroed parent leave it at 100.
            foreach (StaticticsResfreshModel resfreshModel in Statictics)
            {
                DoOnHint(string.Format("正在统计{0}", resfreshModel.SheetNameList));

                if (string.IsNullOrEmpty(resfreshModel.UpdateColumnName))
                {
                    continue;
                }

                string sqlParam = string.Empty; ;
                resfreshModel.SheetNameList = resfreshModel.SheetNameList.Replace("，", ",");
                string[] sheetArray = resfreshModel.SheetNameList.Split(',');
                sheetArray.ToList().ForEach(c => sqlParam += "'" + c + "',");
                sqlParam = sqlParam.Substring(0, sqlParam.Length - 1);
                OleDbParameter[] sumParameters = new OleDbParameter[0];
                if (string.IsNullOrEmpty(resfreshModel.GetStatisticsItemSql))
                {
                    sql = "select sum(TOTAL) from " + resfreshModel.ParamTableName + " where " + resfreshModel.ParamColumnName + " in (" + sqlParam + ") and PROJECT_ID = ?";
                    sumParameters = CreateParameters(constructId);
                }
                else
                {
                    sql = resfreshModel.GetStatisticsItemSql;
                    sql = sql.Replace("{PrjID}", parentId)
                    .Replace("{PID}", constructId)
                    .Replace("{CPID}", constructId);
                }

                resultValue = AccessHelper.ExecuteScalar(sql, sumParameters);

                resultValue = resultValue is DBNull ? 0 : resultValue;

                sql = "update obe_construct_project set "
                    + resfreshModel.UpdateColumnName + "=" + resfreshModel.UpdateColumnName + "+" + Convert.ToDouble(resultValue)
                    + " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(sql, CreateParameters(parentId));

                sql = "update obe_construct_project set "
                    + resfreshModel.UpdateColumnName + "=" + Convert.ToDouble(resultValue)
                    + " where CONSTRUCT_PROJECT_ID = ?";
                AccessHelper.ExecuteNonQuery(sql, CreateParameters(constructId));
            }
            return 1;
        }

        /// <summary>
        /// 统计工程总计
        /// </summary>
        protected virtual void StatisticsProject()
        {
            DoOnHint("正在统计工程总计");
            string sql = string.Empty;
            string sql1 = "update obe_construct_project set ";
            object resultValue;
            double resultResult, resultResult2;

            // For each configured column, sums the column over KIND '02' rows and over KIND '01'
            // rows, adds the two, and writes the result into every KIND '01' row in one UPDATE.
            // After the reset in StatisticsProject(string), KIND '01' rows hold 0 unless a KIND
            // '03' row has one as its parent. In that case two KIND '02' rows of 100 and 50 set
            // 150.
            foreach (StaticticsResfreshModel resfreshModel in Statictics)
            {
                if (string.IsNullOrEmpty(resfreshModel.UpdateColumnName))
                {
                    continue;
                }

                sql = "select sum(" + resfreshModel.UpdateColumnName + ") from " + "obe_construct_project where KIND = '02'";

                resultValue = AccessHelper.ExecuteScalar(sql);

                double.TryParse(resultValue.ToString(), out resultResult);

                resfreshModel.UpdateColumnValue = resultResult;

                sql = "select sum(" + resfreshModel.UpdateColumnName + ") from " + "obe_construct_project where KIND = '01'";

                resultValue = AccessHelper.ExecuteScalar(sql);

                double.TryParse(resultValue.ToString(), out resultResult2);

                // The combined sum is kept on the entry so that UpdateProjectInformation can
                // publish it afterwards.
                resfreshModel.UpdateColumnValue += resultResult2;
                sql1 += resfreshModel.UpdateColumnName + "=" + resfreshModel.UpdateColumnValue + ",";
            }
            sql1 = sql1.Substring(0, sql1.Length - 1);

            sql1 += " where KIND = '01'";

            AccessHelper.ExecuteNonQuery(sql1);
        }

        #endregion

        /// <summary>
        /// 统计后，更新工程信息
        /// </summary>
        protected virtual void UpdateProjectInformation()
        {
            string sql;
            object resultValue;
            string value;
            // Copies each entry's total into the obe_project_Information row whose INFO_CODE
            // equals its ProjectInfoCode; entries without a ProjectInfoCode are skipped. The value
            // is UpdateColumnValue from the last StatisticsProject call. When UpdateInforSQL is
            // set, it is instead the scalar that query returns, with DBNull written as '0'.
            foreach (StaticticsResfreshModel resfreshModel in Statictics)
            {
                DoOnHint(string.Format("正在更新项目信息{0}", resfreshModel.SheetNameList));
                if (string.IsNullOrEmpty(resfreshModel.ProjectInfoCode))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(resfreshModel.UpdateInforSQL))
                {
                    // IsNeedCapitalModel is compared case-insensitively with 'true' and must not
                    // be null. When it matches, the same total is also converted by RMBConvert and
                    // written to the row with the fixed INFO_CODE in the query, in addition to the
                    // entry's own row.
                    if (resfreshModel.IsNeedCapitalModel.ToLower() == "true")
                    {
                        RMBConvert convert = new RMBConvert();
                        string strResult = convert.RMBMoney(Convert.ToDecimal(resfreshModel.UpdateColumnValue));
                        sql = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJD'";
                        AccessHelper.ExecuteNonQuery(sql, CreateParameters(strResult));
                    }

                    // The double's default string form is stored, so 1500.5 is written as
                    // '1500.5'.
                    value = resfreshModel.UpdateColumnValue.ToString();
                }
                else
                {
                    sql = resfreshModel.UpdateInforSQL;
                    resultValue = AccessHelper.ExecuteScalar(sql);
                    value = resultValue is DBNull ? "0" : resultValue.ToString();
                }
                sql = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = ?";
                AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, resfreshModel.ProjectInfoCode));
            }
        }

        #region 导出xml导用问题

        protected virtual void SetDataToProjectInformation(string[] initArry, string savePath)
        {
            // initArry[0] and initArry[1] each hold comma-separated key=value pairs that map an
            // export field to an INFO_NAME, such as 'Name=A,PhoneNumber=B'. A pair without '=' or
            // a repeated key throws, and every key read below must be present or the lookup throws
            // KeyNotFoundException.
            Dictionary<string, string> xmlMap = new Dictionary<string, string>();
            string[] callInfoArry = initArry[0].Split(',');

            string sql1 = "select * from obe_project_information where INFO_TYPE = '招标信息'";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql1, null);
            for (int i = 0; i < callInfoArry.Length; i++)
            {
                string[] calls = callInfoArry[i].Split('=');
                xmlMap.Add(calls[0], calls[1]);
            }
            // Values are looked up by INFO_NAME among the rows loaded for the first INFO_TYPE; a
            // name with no row gives an empty string.
            CallBidsInformation callInfo = new CallBidsInformation();
            callInfo.Name = GetProInfoValue(xmlMap["Name"], dataTable);
            callInfo.LegalRepresentative = GetProInfoValue(xmlMap["LegalRepresentative"], dataTable);
            callInfo.ProjectLeader = GetProInfoValue(xmlMap["ProjectLeader"], dataTable);
            callInfo.PhoneNumber = GetProInfoValue(xmlMap["PhoneNumber"], dataTable);
            //投标
            string[] bidInfoArry = initArry[1].Split(',');
            string sql2 = "select * from obe_project_information where INFO_TYPE = '投标信息'";
            dataTable = AccessHelper.ExecuteDatable(sql2, null);
            // The map is cleared before reuse so that keys from the first section cannot answer
            // lookups in the second.
            xmlMap.Clear();
            for (int i = 0; i < bidInfoArry.Length; i++)
            {
                string[] bids = bidInfoArry[i].Split('=');
                xmlMap.Add(bids[0], bids[1]);
            }
            BidInformation bidInfo = new BidInformation();
            bidInfo.CompanyName = GetProInfoValue(xmlMap["CompanyName"], dataTable);
            bidInfo.CompanyCode = GetProInfoValue(xmlMap["CompanyCode"], dataTable);
            bidInfo.LegalRepresentative = GetProInfoValue(xmlMap["LegalRepresentative"], dataTable);
            bidInfo.LinkMan = GetProInfoValue(xmlMap["LinkMan"], dataTable);
            bidInfo.PhoneNumber = GetProInfoValue(xmlMap["PhoneNumber"], dataTable);

            ProjectAllInfomation projectAllInfo = new ProjectAllInfomation();

            // Each KIND '02' row becomes one SingelProjectInformation. The list is attached to
            // projectAllInfo before its part lists are filled.
            string sql3 = "select * from obe_construct_project where KIND = '02'";
            dataTable = AccessHelper.ExecuteDatable(sql3, null);

            List<SingelProjectInformation> singelInfoList = new List<SingelProjectInformation>();
            foreach (DataRow row in dataTable.Rows)
            {
                SetSingleProjInfo(singelInfoList, dataTable, row);
            }
            projectAllInfo.SingelProjectInfoList = singelInfoList;

            ExportXmlModel model = new ExportXmlModel(xmlVersion, "投标文件", callInfo, bidInfo, projectAllInfo);


            // Fills each single project's part list through the objects already in singelInfoList,
            // so it can run after that list was attached and the model was built.
            SetDataToSingelProInfo(singelInfoList);

            string sql5 = "select * from obe_construct_project where KIND = '01'";
            dataTable = AccessHelper.ExecuteDatable(sql5, null);
            // The top-level fields come from the first KIND '01' row. There must be at least one
            // such row, or SetAllProjInfo throws.
            SetAllProjInfo(projectAllInfo, dataTable);
            // Serialization comes last, after every nested object has been populated.
            XmlSerializerHelper.SerializerToFile(model, "工程量清单数据文件", savePath);
        }

        /// <summary>
        /// Reads only Rows[0]; any further rows are ignored. Each field is null when its column is
        /// absent from the table, and otherwise the cell's string form, so DBNull becomes an empty
        /// string.
        /// </summary>
        protected virtual void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            DataRow row = dataTable.Rows[0];
            projectInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? row["PROJECT_CODE"].ToString() : null;
            projectInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null;
            projectInfo.Explain = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null; //工程名称、标段名称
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
        /// Uses the same column-to-field mapping as SetAllProjInfo, but for the given row, and
        /// appends the result to the caller's list. Columns absent from the table give null fields.
        /// </summary>
        protected virtual void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
        {
            SingelProjectInformation tpProj = new SingelProjectInformation();
            tpProj.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
            tpProj.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            tpProj.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
            tpProj.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
            tpProj.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
            tpProj.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
            tpProj.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _row["TOTAL_MEASURE"].ToString() : null;
            tpProj.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _row["SINGLE_MEASURE"].ToString() : null;
            tpProj.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
            tpProj.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
            tpProj.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
            tpProj.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
            tpProj.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
            tpProj.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
            tpProj.Zlje = dataTable.Columns.Contains("ZLJE") ? _row["ZLJE"].ToString() : null;
            tpProj.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? _row["Pre_Tax_Construction_Cost"].ToString() : null;
            tpProj.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? _row["Input_Tax"].ToString() : null;
            tpProj.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? _row["Substituted_Tax"].ToString() : null;
            tpProj.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? _row["Added_Value_Tax"].ToString() : null;
            tpProj.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? _row["Additiona_Fees"].ToString() : null;
            tpProj.Scale = dataTable.Columns.Contains("SCALE") ? _row["SCALE"].ToString() : null;

            singelInfoList.Add(tpProj);
        }

        /// <summary>
        /// Scans all rows. If several rows share the INFO_NAME the last one wins, and no match
        /// gives an empty string. The rows need INFO_NAME and INFO_CONTENT columns.
        /// </summary>
        private string GetProInfoValue(string key, DataTable dataTable)
        {
            string value = "";
            foreach (DataRow row in dataTable.Rows)
            {
                string callKey = row["INFO_NAME"].ToString();
                if (callKey == key)
                    value = row["INFO_CONTENT"].ToString();
            }
            return value;
        }
        /// <summary>
        /// For each single project, loads the rows whose PARENT_ID is its Id as parts, then fills
        /// each part's detail sections.
        /// </summary>
        private void SetDataToSingelProInfo(List<SingelProjectInformation> singelInfoList)
        {
            List<ProjectPartInformation> projectPartInformations;
            string sql;
            DataTable dataTable;
            foreach (SingelProjectInformation singelInfoBean in singelInfoList)
            {
                projectPartInformations = new List<ProjectPartInformation>();
                sql = "select * from obe_construct_project where PARENT_ID = ?";
                dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(singelInfoBean.Id));
                SetUnitProjectInfo(dataTable, projectPartInformations);
                singelInfoBean.PartInfoList = projectPartInformations;
                SetDataToProjectPart(singelInfoBean.PartInfoList);
            }
        }

        /// <summary>
        /// Appends one ProjectPartInformation per row to the caller's list, with null for columns
        /// the table lacks. ProjectStyle is an empty string whenever PROJECT_CODE exists. The
        /// part's Id is what SetProctPart later uses as PROJECT_ID in every detail query.
        /// </summary>
        protected virtual void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> partInfoList)
        {
            ProjectPartInformation tmp;
            foreach (DataRow row in dataTable.Rows)
            {
                tmp = new ProjectPartInformation();
                tmp.Code = dataTable.Columns.Contains("PROJECT_CODE") ? row["PROJECT_CODE"].ToString() : null;
                tmp.Name = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null;
                tmp.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null;
                tmp.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : null;
                tmp.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : null;
                tmp.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? row["SHITI_TOTAL"].ToString() : null;
                tmp.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? row["CUOSHI_TOTAL"].ToString() : null;
                tmp.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? row["TOTAL_MEASURE"].ToString() : null;
                tmp.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? row["SINGLE_MEASURE"].ToString() : null;
                tmp.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? row["QTXM_TOTAL"].ToString() : null;
                tmp.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? row["SAFE_FEE"].ToString() : null;
                tmp.GfeeTotal = dataTable.Columns.Contains("GFEE") ? row["GFEE"].ToString() : null;
                tmp.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? row["SHUIJIN_TOTAL"].ToString() : null;
                tmp.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? row["SHEBEIFEI_TOTAL"].ToString() : null;
                tmp.ZLJE = dataTable.Columns.Contains("ZLJE") ? row["ZLJE"].ToString() : null;
                tmp.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : null;
                tmp.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? row["CONSTRUCT_PROJECT_ID"].ToString() : null;
                tmp.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? row["Pre_Tax_Construction_Cost"].ToString() : null;
                tmp.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? row["Input_Tax"].ToString() : null;
                tmp.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? row["Substituted_Tax"].ToString() : null;
                tmp.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? row["Added_Value_Tax"].ToString() : null;
                tmp.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? row["Additiona_Fees"].ToString() : null;
                tmp.FeeRate = dataTable.Columns.Contains("Fee_Rate") ? row["Fee_Rate"].ToString() : null;
                tmp.SalesTaxRate = dataTable.Columns.Contains("Sales_Tax_Rate") ? row["Sales_Tax_Rate"].ToString() : null;
                partInfoList.Add(tmp);
            }
        }

        /// <summary>
        /// Runs SetProctPart on each part. Because SetProctPart fills and returns the same object,
        /// the parts in the caller's list are updated through their references.
        /// </summary>
        private void SetDataToProjectPart(List<ProjectPartInformation> PartInfoList)
        {
            List<ProjectPartInformation> tmp = new List<ProjectPartInformation>();
            foreach (var item in PartInfoList)
            {
                tmp.Add(SetProctPart(item));
            }
            PartInfoList = tmp;
        }

        /// <summary>
        /// Each section runs its own query keyed by partInfo.Id as PROJECT_ID, so a part costs at
        /// least ten queries, plus the nested detail lookups inside SetOther. The part is modified
        /// and returned as the same instance.
        /// </summary>
        protected virtual ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            //分部分项部分
            partInfo.BQitem = SetBQItem(partInfo.Id);
            //其他项部分
            partInfo.Othr = SetOther(partInfo.Id);
            //措施项
            partInfo.Msure = SetMeasure(partInfo.Id);

            //计取税金
            partInfo.AddTax = SetAddTaxItem(partInfo.Id);
            //机械税费
            partInfo.JxsTax = SetJxsTaxItem(partInfo.Id);
            // 单位工程计价汇总表
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            // 材料暂估价明细表
            partInfo.MaterialOther = SetMaterialSumItem(partInfo.Id);
            // 甲供主材料清单、主要设备清单汇总表
            partInfo.Zbr = SetMaterialZBRItem(partInfo.Id);

            // 规费
            partInfo.GFeeOther = SetGFee(partInfo.Id);

            // 安全费
            partInfo.SafeFeeOther = SetSafeFee(partInfo.Id);
            return partInfo;
        }

        /// <summary>
        /// Lists the material summary rows with PROVIDER '1' for the part. Here a column the table
        /// lacks gives an empty string rather than the null used by the project-level mappers.
        /// </summary>
        protected virtual ZBR SetMaterialZBRItem(string id)
        {
            string sql = "select * from obe_material_summary where PROVIDER = '1' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            ZBR result = new ZBR();
            List<ZBRbill> list = new List<ZBRbill>();
            foreach (DataRow row in dataTable.Rows)
            {
                ZBRbill zbr = new ZBRbill();
                zbr.DisNo = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                zbr.Name = dataTable.Columns.Contains("MATERIAL_NAME") ? row["MATERIAL_NAME"].ToString() : string.Empty;
                zbr.SDDD = dataTable.Columns.Contains("DELIVERY_PLACE") ? row["DELIVERY_PLACE"].ToString() : string.Empty;
                zbr.Specification = dataTable.Columns.Contains("SPECIFICATION") ? row["SPECIFICATION"].ToString() : string.Empty;
                zbr.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                zbr.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                zbr.Qty = dataTable.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty;
                zbr.Price = dataTable.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty;
                zbr.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                zbr.Sdsj = dataTable.Columns.Contains("SDSJ") ? row["SDSJ"].ToString() : string.Empty;
                zbr.Zldj = dataTable.Columns.Contains("ZLDJ") ? row["ZLDJ"].ToString() : string.Empty;
                list.Add(zbr);
            }
            result.MaterialList = list;
            return result;

        }

        /// <summary>
        /// Follows the same pattern for material summary rows of KIND '04', adding code, production
        /// place and manufacturer.
        /// </summary>
        protected virtual MaterialOther SetMaterialSumItem(string id)
        {
            string sql = "select * from obe_material_summary where KIND='04' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            MaterialOther other = new MaterialOther();
            List<MaterialBill> list = new List<MaterialBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                MaterialBill material = new MaterialBill();
                material.DisNo = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                material.Name = dataTable.Columns.Contains("MATERIAL_NAME") ? row["MATERIAL_NAME"].ToString() : string.Empty;
                material.Code = dataTable.Columns.Contains("MATERIAL_CODE") ? row["MATERIAL_CODE"].ToString() : string.Empty;
                material.Specification = dataTable.Columns.Contains("SPECIFICATION") ? row["SPECIFICATION"].ToString() : string.Empty;
                material.ProductionPlace = dataTable.Columns.Contains("PRODUCTION_PLACE") ? row["PRODUCTION_PLACE"].ToString() : string.Empty;
                material.Manufactor = dataTable.Columns.Contains("MANUFACTOR") ? row["MANUFACTOR"].ToString() : string.Empty;
                material.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                material.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                material.Qty = dataTable.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty;
                material.Price = dataTable.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty;
                material.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                list.Add(material);
            }
            other.MaterialList = list;
            return other;
        }
        /// <summary>
        /// Summary rows are read in SORT_NO order, and that is the order they take in the export
        /// list.
        /// </summary>
        protected virtual UnitSumary SetUnitSumItem(string id)
        {
            string sql = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            UnitSumary unitSum = new UnitSumary();
            List<UnitSumaryBill> list = new List<UnitSumaryBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                UnitSumaryBill unitBill = new UnitSumaryBill();
                unitBill.DisNo = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                unitBill.Name = dataTable.Columns.Contains("SUMMARY_NAME") ? row["SUMMARY_NAME"].ToString() : string.Empty;
                unitBill.Formula = dataTable.Columns.Contains("FORMULA") ? row["FORMULA"].ToString() : string.Empty;
                unitBill.Rate = dataTable.Columns.Contains("RATE") ? row["RATE"].ToString() : string.Empty;
                unitBill.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                unitBill.RgTotal = dataTable.Columns.Contains("ARTIFICIAL_TOTAL") ? row["ARTIFICIAL_TOTAL"].ToString() : string.Empty;
                unitBill.ClTotal = dataTable.Columns.Contains("MATERIAL_TOTAL") ? row["MATERIAL_TOTAL"].ToString() : string.Empty;
                unitBill.JxTotal = dataTable.Columns.Contains("MECHANICAL_TOTAL") ? row["MECHANICAL_TOTAL"].ToString() : string.Empty;
                list.Add(unitBill);
            }
            unitSum.UnitSumList = list;
            return unitSum;
        }
        /// <summary>
        /// Reads the part's obe_jxs_tax rows in SORT_NO order, each reduced to its display number,
        /// name and JXS_TOTAL.
        /// </summary>
        protected virtual JxsTaxOther SetJxsTaxItem(string id)
        {
            string sql = "select * from obe_jxs_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            JxsTaxOther jxTax = new JxsTaxOther();
            List<JxsTaxBill> list = new List<JxsTaxBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                JxsTaxBill taxBill = new JxsTaxBill();
                taxBill.DisNo = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                taxBill.Name = dataTable.Columns.Contains("JXS_NAME") ? row["JXS_NAME"].ToString() : string.Empty;
                taxBill.Total = dataTable.Columns.Contains("JXS_TOTAL") ? row["JXS_TOTAL"].ToString() : string.Empty;
                list.Add(taxBill);
            }
            jxTax.JxsBillList = list;
            return jxTax;
        }
        /// <summary>
        /// Reads the part's obe_add_tax rows in SORT_NO order. FORMULA is exported as Csxs, and the
        /// other fields map one to one by column.
        /// </summary>
        protected virtual AddTaxOther SetAddTaxItem(string id)
        {
            string sql = "select * from obe_add_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            AddTaxOther addTax = new AddTaxOther();
            List<AddTaxBill> list = new List<AddTaxBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                AddTaxBill taxBill = new AddTaxBill();
                taxBill.Code = dataTable.Columns.Contains("TAX_CODE") ? row["TAX_CODE"].ToString() : string.Empty;
                taxBill.Name = dataTable.Columns.Contains("TAX_NAME") ? row["TAX_NAME"].ToString() : string.Empty;
                taxBill.Unit = dataTable.Columns.Contains("TAX_UNIT") ? row["TAX_UNIT"].ToString() : string.Empty;
                taxBill.Qty = dataTable.Columns.Contains("TAX_QUANTITY") ? row["TAX_QUANTITY"].ToString() : string.Empty;
                taxBill.Csxs = dataTable.Columns.Contains("FORMULA") ? row["FORMULA"].ToString() : string.Empty;
                taxBill.Csjg = dataTable.Columns.Contains("CSJG") ? row["CSJG"].ToString() : string.Empty;
                taxBill.Csjghj = dataTable.Columns.Contains("CSJGHJ") ? row["CSJGHJ"].ToString() : string.Empty;
                taxBill.Hsjg = dataTable.Columns.Contains("HSJG") ? row["HSJG"].ToString() : string.Empty;
                taxBill.Hsjghj = dataTable.Columns.Contains("HSJGHJ") ? row["HSJGHJ"].ToString() : string.Empty;
                taxBill.Jxsehj = dataTable.Columns.Contains("JXSEHJ") ? row["JXSEHJ"].ToString() : string.Empty;
                taxBill.Xxsehj = dataTable.Columns.Contains("XXSEHJ") ? row["XXSEHJ"].ToString() : string.Empty;
                list.Add(taxBill);
            }
            addTax.AddTaxList = list;
            return addTax;
        }
        /// <summary>
        /// Rows arrive in SORT_NO order and are grouped by position. A KIND '02' row starts a new
        /// bill, and every other row is added to the most recent bill's DeBillList, so the KIND
        /// sequence 02, x, x, 02, x yields two bills with two and one child entries. Rows before
        /// the first KIND '02' row go to the initial empty bill object, which is never added to the
        /// list.
        /// </summary>
        protected virtual BQItem SetBQItem(string id)
        {
            string sql = "select * from obe_bill_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            BQItem bqItem = new BQItem();
            List<BQItemBill> list = new List<BQItemBill>();
            BQItemBill _tpbill = new BQItemBill();
            foreach (DataRow row in dataTable.Rows)
            {
                // Needs a KIND column. ToString turns DBNull into an empty string, which counts as
                // a child row.
                if (row["KIND"].ToString().Equals("02"))
                {
                    _tpbill = new BQItemBill();
                    _tpbill.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                    _tpbill.Code = dataTable.Columns.Contains("BILL_CODE") ? row["BILL_CODE"].ToString() : string.Empty;
                    _tpbill.Name = dataTable.Columns.Contains("BILL_NAME") ? row["BILL_NAME"].ToString() : string.Empty;
                    _tpbill.Feature = dataTable.Columns.Contains("PROJECT_ATTR") ? row["PROJECT_ATTR"].ToString() : string.Empty;
                    _tpbill.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                    _tpbill.Quantity = dataTable.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty;
                    _tpbill.Content = dataTable.Columns.Contains("CONTENT") ? row["CONTENT"].ToString() : string.Empty;
                    _tpbill.Price = dataTable.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty;
                    _tpbill.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                    _tpbill.Labour = dataTable.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                    _tpbill.Material = dataTable.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                    _tpbill.Equiment = dataTable.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;
                    _tpbill.Manage = dataTable.Columns.Contains("MANAGER_FEE") ? row["MANAGER_FEE"].ToString() : string.Empty;
                    _tpbill.Profit = dataTable.Columns.Contains("XXSEHJ") ? "" : string.Empty;
                    _tpbill.DeBillList = new List<BQDEBill>();
                    list.Add(_tpbill);
                }
                else
                {
                    SetDEBill(_tpbill, row);
                }
            }
            bqItem.BQitemBillList = list;
            return bqItem;
        }
        /// <summary>
        /// Extra rows are dispatched by exact EXTRA_NAME text to one of seven sections, and rows
        /// with any other name are ignored. Four sections also load detail rows from their own
        /// table. A section with no row keeps unset fields and, where it has one, an empty detail
        /// list. A name that occurs twice overwrites the header fields and loads the detail rows
        /// again into the same list.
        /// </summary>
        protected virtual OtherProjectEx SetOther(string id)
        {
            string sql = "select * from obe_extra_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            OtherProjectEx other = new OtherProjectEx();
            Estimate estimate = new Estimate();
            estimate.EstBillList = new List<EstimateBill>();
            ZLMoneyForOther MoneyForOther = new ZLMoneyForOther();
            MoneyForOther.ProjectForZLList = new List<ZLMoneyBill>();
            EstimateOther MaterialEstimate = new EstimateOther();
            EstimateOther EquipEstimate = new EstimateOther();
            EstimateOther SpecialProjEstimate = new EstimateOther();
            UnderTakeServiceCharge UnderTakeServiceCharge = new UnderTakeServiceCharge();
            UnderTakeServiceCharge.UnderTakeServiceChargeBill = new List<UnderTakeServiceChargeBill>();
            DayWorkOther DayWorkOther = new DayWorkOther();
            DayWorkOther.ProjectForDayList = new List<DayWorkBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                if (row["EXTRA_NAME"].ToString() == "暂估价")
                {
                    //暂估价 
                    estimate.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                    estimate.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                    estimate.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                    // GetEstimateList appends to estimate.EstBillList directly; its return value
                    // is that same list.
                    GetEstimateList(estimate.EstBillList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "暂列金额")
                {
                    //暂列金额
                    MoneyForOther.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                    MoneyForOther.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                    MoneyForOther.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                    MoneyForOther.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                    GetZLMoneyList(MoneyForOther.ProjectForZLList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "材料暂估价")
                {
                    //材料暂估价
                    MaterialEstimate.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                    MaterialEstimate.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                    MaterialEstimate.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                }
                else if (row["EXTRA_NAME"].ToString() == "设备暂估价")
                {
                    //工程设备暂估价
                    EquipEstimate.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                    EquipEstimate.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                    EquipEstimate.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                }
                else if (row["EXTRA_NAME"].ToString() == "专业工程暂估价")
                {
                    //专业工程暂估价 
                    SpecialProjEstimate.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                    SpecialProjEstimate.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                    SpecialProjEstimate.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                }
                else if (row["EXTRA_NAME"].ToString() == "计日工")
                {
                    //计日工
                    DayWorkOther.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                    DayWorkOther.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                    DayWorkOther.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                    GetDayWorkList(DayWorkOther.ProjectForDayList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "总承包服务费")
                {
                    //总承包服务费
                    UnderTakeServiceCharge.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                    UnderTakeServiceCharge.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                    UnderTakeServiceCharge.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                    GetServiceCostList(UnderTakeServiceCharge.UnderTakeServiceChargeBill, id);
                }
            }
            other.Estimate = estimate;
            other.ZLMoney = MoneyForOther;
            other.CLEstimate = MaterialEstimate;
            other.SBEstimate = EquipEstimate;
            other.GCEstimate = SpecialProjEstimate;
            other.UnderTakeServiceCharge = UnderTakeServiceCharge;
            other.DayWorkOther = DayWorkOther;
            return other;
        }
        /// <summary>
        /// Only rows with datasource = 1 are exported, in SORT_NO order. Rows whose trimmed CSHZMLB
        /// matches the literal go to total-price measures, and all others go to unit-price
        /// measures. In both groups a row either opens a new parent or is appended as a child of
        /// the most recent parent of that group.
        /// </summary>
        protected virtual MeasureProjectEx SetMeasure(string id)
        {
            string sql = "select * from obe_measure_table where PROJECT_ID = ? and datasource = 1 ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            MeasureProjectEx measure = new MeasureProjectEx();
            PriceMeasure priceMsure = new PriceMeasure();
            TotalMeasure totalMsure = new TotalMeasure();
            List<PriceMeasureBill> PriceMsureBillList = new List<PriceMeasureBill>();
            List<TotalMeasureBill> TotalMsureBillList = new List<TotalMeasureBill>();
            TotalMeasureBill tmsureBill = new TotalMeasureBill();
            PriceMeasureBill pmsureBill = new PriceMeasureBill();
            foreach (DataRow row in dataTable.Rows)
            {
                // The total-price branch needs a CSHZMLB column; without it, every row is handled
                // as a unit-price measure.
                if ((dataTable.Columns.Contains("CSHZMLB") && row["CSHZMLB"].ToString().Trim() == "总价项目"))
                {
                    // In the total-price group, a MEASURE_CODE without '-' opens a parent: 'A01'
                    // opens one, and a following 'A01-1' is added to its TotalDEList. When the
                    // table has no MEASURE_CODE column, the row is handled as a child.
                    if (dataTable.Columns.Contains("MEASURE_CODE") && !row["MEASURE_CODE"].ToString().Contains("-"))
                    {
                        tmsureBill = new TotalMeasureBill();
                        tmsureBill.Code = dataTable.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        tmsureBill.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        tmsureBill.Name = dataTable.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        tmsureBill.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        tmsureBill.Rate = dataTable.Columns.Contains("RATE") ? row["RATE"].ToString() : string.Empty;
                        tmsureBill.Labour = dataTable.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                        tmsureBill.Material = dataTable.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                        tmsureBill.Equiment = dataTable.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;
                        tmsureBill.TotalDEList = new List<TotalDEBill>();
                        TotalMsureBillList.Add(tmsureBill);
                    }
                    else
                        TotalDEBill(tmsureBill, row);
                }
                else
                {
                    //明细项目
                    if (row["MEASURE_CODE"].ToString().Contains("-") ||
                        (string.IsNullOrEmpty(row["DISP_NO"].ToString()) ||
                        row["DISP_NO"].ToString().Contains(".")))
                    {
                        // Reached for unit-price rows whose MEASURE_CODE contains '-' or whose
                        // DISP_NO is empty or contains '.', such as DISP_NO '1.1' under parent
                        // '1'. The list is created on demand because the initial bill object has
                        // none. Children that come before any parent land on that initial object,
                        // which is never added to the result.
                        if (pmsureBill.PriceDEList == null)
                            pmsureBill.PriceDEList = new List<PriceDEBill>();
                        PriceDEBill(pmsureBill, row);
                    }
                    else//父项
                    {
                        // A parent needs a non-empty DISP_NO without '.' and a code without '-'.
                        // Its Other field is exported as an empty string.
                        pmsureBill = new PriceMeasureBill();
                        pmsureBill.Code = dataTable.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        pmsureBill.Content = dataTable.Columns.Contains("CONTENT") ? row["CONTENT"].ToString() : string.Empty;
                        pmsureBill.Equiment = dataTable.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;
                        pmsureBill.Estimate = dataTable.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : string.Empty;
                        pmsureBill.Feature = dataTable.Columns.Contains("PROJECT_ATTR") ? row["PROJECT_ATTR"].ToString() : string.Empty;
                        pmsureBill.Labour = dataTable.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                        pmsureBill.Manage = dataTable.Columns.Contains("MANAGER_FEE") ? row["MANAGER_FEE"].ToString() : string.Empty;
                        pmsureBill.Material = dataTable.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                        pmsureBill.Name = dataTable.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        pmsureBill.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        pmsureBill.Other = "";
                        pmsureBill.Price = dataTable.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty;
                        pmsureBill.Profit = dataTable.Columns.Contains("PROFIT_FEE") ? row["PROFIT_FEE"].ToString() : string.Empty;
                        pmsureBill.Quantity = dataTable.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty;
                        pmsureBill.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        pmsureBill.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                        pmsureBill.PriceDEList = new List<PriceDEBill>();
                        PriceMsureBillList.Add(pmsureBill);
                    }

                }
            }
            priceMsure.PriceMsureBillList = PriceMsureBillList;
            totalMsure.TotalMsureBillList = TotalMsureBillList;
            measure.PriceMsure = priceMsure;
            measure.TotalMsure = totalMsure;
            return measure;
        }

        /// <summary>
        /// Fee rows are ordered by ID rather than SORT_NO, and their mixed-case column names are
        /// read exactly as written.
        /// </summary>
        protected virtual GFeeOther SetGFee(string id)
        {
            string sql = "select * from obe_gfee where PROJECT_ID = ? ORDER BY ID";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            GFeeOther gfeeOther = new GFeeOther();
            List<GFeeBill> gfeeBillList = new List<GFeeBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                GFeeBill gfeeBill = new GFeeBill();
                gfeeBill.DispNo = dataTable.Columns.Contains("DispNo") ? row["DispNo"].ToString() : string.Empty;
                gfeeBill.Code = dataTable.Columns.Contains("Code") ? row["Code"].ToString() : string.Empty;
                gfeeBill.ProjectName = dataTable.Columns.Contains("ProjectName") ? row["ProjectName"].ToString() : string.Empty;
                gfeeBill.BaseAmount = dataTable.Columns.Contains("BaseAmount") ? row["BaseAmount"].ToString() : string.Empty;
                gfeeBill.GFeeRate = dataTable.Columns.Contains("GFeeRate") ? row["GFeeRate"].ToString() : string.Empty;
                gfeeBillList.Add(gfeeBill);
            }

            gfeeOther.GFeeBills = gfeeBillList;
            return gfeeOther;
        }
        /// <summary>
        /// Has the same shape as SetGFee, for obe_safe_fee, adding base type, a second rate and a
        /// second remark. The list is stored in the GFeeBills property of SafeFeeOther.
        /// </summary>
        protected virtual SafeFeeOther SetSafeFee(string id)
        {
            string sql = "select * from obe_safe_fee where PROJECT_ID = ? ORDER BY ID";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            SafeFeeOther safeFeeOther = new SafeFeeOther();
            List<SafeFeeBill> safeFeeBillList = new List<SafeFeeBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                SafeFeeBill safeFeeBill = new SafeFeeBill();
                safeFeeBill.DispNo = dataTable.Columns.Contains("DispNo") ? row["DispNo"].ToString() : string.Empty;
                safeFeeBill.Code = dataTable.Columns.Contains("Code") ? row["Code"].ToString() : string.Empty;
                safeFeeBill.ProjectName = dataTable.Columns.Contains("ProjectName") ? row["ProjectName"].ToString() : string.Empty;
                safeFeeBill.BaseAmount = dataTable.Columns.Contains("BaseAmount") ? row["BaseAmount"].ToString() : string.Empty;
                safeFeeBill.BaseType = dataTable.Columns.Contains("BaseType") ? row["BaseType"].ToString() : string.Empty;
                safeFeeBill.SafeFeeRate = dataTable.Columns.Contains("SafeFeeRate") ? row["SafeFeeRate"].ToString() : string.Empty;
                safeFeeBill.SecSafeFeeRate = dataTable.Columns.Contains("SecSafeFeeRate") ? row["SecSafeFeeRate"].ToString() : string.Empty;
                safeFeeBill.Remark = dataTable.Columns.Contains("Remark") ? row["Remark"].ToString() : string.Empty;
                safeFeeBill.SecRemark = dataTable.Columns.Contains("SecRemark") ? row["SecRemark"].ToString() : string.Empty;
                safeFeeBillList.Add(safeFeeBill);
            }

            safeFeeOther.GFeeBills = safeFeeBillList;
            return safeFeeOther;
        }

        /// <summary>
        /// Appends the material summary rows flagged by the IS_ZGJ literal to the caller's list and
        /// returns that same list; repeated calls keep appending.
        /// </summary>
        private List<EstimateBill> GetEstimateList(List<EstimateBill> estBillList, string id)
        {
            string sql = "select * from obe_material_summary where PROJECT_ID = ? and IS_ZGJ= '是' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            foreach (DataRow row in dataTable.Rows)
            {
                EstimateBill estbill = new EstimateBill();
                estbill.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                estbill.Name = dataTable.Columns.Contains("MATERIAL_NAME") ? row["MATERIAL_NAME"].ToString() : string.Empty;
                estbill.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                estbill.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                estbill.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                estBillList.Add(estbill);
            }
            return estBillList;
        }
        /// <summary>
        /// Every field depends on the UNIT column. When the table has UNIT, the TOTAL,
        /// PROVISIONAL_NAME and DISP_NO columns are read directly and must exist; without UNIT, all
        /// four fields are empty strings. Rows are appended to the caller's list, which is also
        /// returned.
        /// </summary>
        private List<ZLMoneyBill> GetZLMoneyList(List<ZLMoneyBill> zLMoneyList, string id)
        {
            string sql = "select * from obe_provisional_sums where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            foreach (DataRow row in dataTable.Rows)
            {
                ZLMoneyBill zlMoneyBill = new ZLMoneyBill();
                zlMoneyBill.MoneyAmount = dataTable.Columns.Contains("UNIT") ? row["TOTAL"].ToString() : string.Empty;
                zlMoneyBill.Name = dataTable.Columns.Contains("UNIT") ? row["PROVISIONAL_NAME"].ToString() : string.Empty;
                zlMoneyBill.OrderNumber = dataTable.Columns.Contains("UNIT") ? row["DISP_NO"].ToString() : string.Empty;
                zlMoneyBill.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                zLMoneyList.Add(zlMoneyBill);
            }
            return zLMoneyList;
        }
        /// <summary>
        /// Uses the same UNIT-guarded pattern for service cost rows, reading SERVICE_NAME, RATE and
        /// PROFIT; PROFIT is exported as ProjectCost.
        /// </summary>
        private List<UnderTakeServiceChargeBill> GetServiceCostList(List<UnderTakeServiceChargeBill> serviceList, string id)
        {
            string sql = "select * from obe_service_costs where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            foreach (DataRow row in dataTable.Rows)
            {
                UnderTakeServiceChargeBill uscBill = new UnderTakeServiceChargeBill();
                uscBill.MoneyAmount = dataTable.Columns.Contains("UNIT") ? row["TOTAL"].ToString() : string.Empty;
                uscBill.Name = dataTable.Columns.Contains("UNIT") ? row["SERVICE_NAME"].ToString() : string.Empty;
                uscBill.OrderNumber = dataTable.Columns.Contains("UNIT") ? row["DISP_NO"].ToString() : string.Empty;
                uscBill.Rate = dataTable.Columns.Contains("UNIT") ? row["RATE"].ToString() : string.Empty;
                uscBill.ProjectCost = dataTable.Columns.Contains("UNIT") ? row["PROFIT"].ToString() : string.Empty;
                serviceList.Add(uscBill);
            }
            return serviceList;
        }
        /// <summary>
        /// Uses the same UNIT-guarded pattern for day-work rows, reading WORKS_NAME, PRICE and QTY.
        /// </summary>
        private List<DayWorkBill> GetDayWorkList(List<DayWorkBill> workList, string id)
        {
            string sql = "select * from obe_day_works where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            foreach (DataRow row in dataTable.Rows)
            {
                DayWorkBill dayWorkBill = new DayWorkBill();
                dayWorkBill.MoneyAmount = dataTable.Columns.Contains("UNIT") ? row["TOTAL"].ToString() : string.Empty;
                dayWorkBill.Name = dataTable.Columns.Contains("UNIT") ? row["WORKS_NAME"].ToString() : string.Empty;
                dayWorkBill.OrderNumber = dataTable.Columns.Contains("UNIT") ? row["DISP_NO"].ToString() : string.Empty;
                dayWorkBill.Price = dataTable.Columns.Contains("UNIT") ? row["PRICE"].ToString() : string.Empty;
                dayWorkBill.Qty = dataTable.Columns.Contains("UNIT") ? row["QTY"].ToString() : string.Empty;
                dayWorkBill.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                workList.Add(dayWorkBill);
            }
            return workList;
        }

        /// <summary>
        /// Builds a child entry from the row without checking its columns, so a table that lacks
        /// any of the thirteen columns read here throws. The child list is created if the parent
        /// has none.
        /// </summary>
        protected void SetDEBill(BQItemBill bq, DataRow _row)
        {
            BQDEBill bqDEBill = new BQDEBill();
            bqDEBill.OrderNumber = _row["DISP_NO"].ToString();
            bqDEBill.Code = _row["BILL_CODE"].ToString();
            bqDEBill.Name = _row["BILL_NAME"].ToString();
            bqDEBill.Feature = _row["PROJECT_ATTR"].ToString();
            bqDEBill.Unit = _row["UNIT"].ToString();
            bqDEBill.Quantity = _row["QUANTITY"].ToString();
            bqDEBill.Content = _row["CONTENT"].ToString();
            bqDEBill.Price = _row["PRICE"].ToString();
            bqDEBill.Total = _row["TOTAL"].ToString();
            bqDEBill.Labour = _row["RFEE"].ToString();
            bqDEBill.Material = _row["CFEE"].ToString();
            bqDEBill.Equiment = _row["JFEE"].ToString();
            bqDEBill.Manage = _row["MANAGER_FEE"].ToString();
            bqDEBill.Profit = "";
            if (bq.DeBillList == null)
            {
                bq.DeBillList = new List<BQDEBill>();
            }
            bq.DeBillList.Add(bqDEBill);
        }
        /// <summary>
        /// Adds a child to priceBill.PriceDEList, which must already exist; SetMeasure creates it
        /// before the call. All fifteen columns are read without a presence check.
        /// </summary>
        protected void PriceDEBill(PriceMeasureBill priceBill, DataRow _row)
        {
            PriceDEBill bqDEBill = new PriceDEBill();
            bqDEBill.Code = _row["MEASURE_CODE"].ToString();
            bqDEBill.Content = _row["CONTENT"].ToString();
            bqDEBill.Equiment = _row["JFEE"].ToString();
            bqDEBill.Estimate = _row["ZGJ"].ToString();
            bqDEBill.Feature = _row["PROJECT_ATTR"].ToString();
            bqDEBill.Labour = _row["RFEE"].ToString();
            bqDEBill.Manage = _row["MANAGER_FEE"].ToString();
            bqDEBill.Material = _row["CFEE"].ToString();
            bqDEBill.Name = _row["MEASURE_NAME"].ToString();
            bqDEBill.OrderNumber = _row["DISP_NO"].ToString();
            bqDEBill.Other = "";
            bqDEBill.Price = _row["PRICE"].ToString();
            bqDEBill.Profit = _row["PROFIT_FEE"].ToString();
            bqDEBill.Quantity = _row["QUANTITY"].ToString();
            bqDEBill.Total = _row["TOTAL"].ToString();
            bqDEBill.Unit = _row["UNIT"].ToString();
            priceBill.PriceDEList.Add(bqDEBill);
        }
        /// <summary>
        /// Adds a child to totalBill.TotalDEList without creating the list, so it must already
        /// exist; SetMeasure creates it on each new parent.
        /// </summary>
        protected void TotalDEBill(TotalMeasureBill totalBill, DataRow _row)
        {
            TotalDEBill bqDEBill = new TotalDEBill();
            bqDEBill.Code = _row["MEASURE_CODE"].ToString();
            bqDEBill.MoneyAmount = _row["TOTAL"].ToString();
            bqDEBill.Name = _row["MEASURE_NAME"].ToString();
            bqDEBill.OrderNumber = _row["DISP_NO"].ToString();
            bqDEBill.Rate = _row["RATE"].ToString();
            bqDEBill.Labour = _row["RFEE"].ToString();
            bqDEBill.Material = _row["CFEE"].ToString();
            bqDEBill.Equiment = _row["JFEE"].ToString();
            totalBill.TotalDEList.Add(bqDEBill);
        }
        #endregion
        #region IBillDataAdapter<T> 成员

        /// <summary>
        /// The other data methods depend on the database file set here. It is assigned on the
        /// AccessHelper type, so it applies to every adapter in the process. Init also records the
        /// supplier filter and passes the work path to excelHelper, then returns the adapter itself
        /// so calls can be chained.
        /// </summary>
        public virtual IBillDataAdapter<T> Init(string accessFilePath, string supplierId, string workPath)
        {
            this.supplierId = supplierId;
            AccessHelper.AccessFile = accessFilePath;
            excelHelper.stcWorkPath = workPath;
            return this;
        }

        /// <summary>
        /// 加载Excel的表头样式配置
        /// </summary>
        /// <param name="configFilePath"></param>
        /// <param name="headerFormatStyle"></param>
        /// <returns></returns>
        public virtual List<OLVColumn> LoadTableHeaderStyle(string configFilePath, HeaderFormatStyle headerFormatStyle, Dictionary<string, string> field_type)
        {
            List<OlvColumnStyle> styles = new List<OlvColumnStyle>();
            List<OLVColumn> columns = new List<OLVColumn>();
            // The config file is deserialized as a list under the root 'Data', and the list order
            // becomes the column order.
            styles = XmlSerializerHelper.DeserializerFromFile<List<OlvColumnStyle>>(configFilePath, "Data");
            //首位增加列
            OLVColumn firstColumn = new OLVColumn();
            // A zero-width, non-editable column always comes first, so the configured columns
            // start at index 1.
            firstColumn.MaximumWidth = 0;
            firstColumn.Width = 0;
            firstColumn.IsEditable = false;
            columns.Add(firstColumn);
            for (int i = 0; i < styles.Count; i++)
            {
                OLVColumn oColumn = new OLVColumn();
                oColumn.Text = styles[i].Title;
                oColumn.Name = styles[i].FieldName;
                oColumn.AspectName = styles[i].FieldName;
                oColumn.Width = styles[i].ColWidth;
                // Only the SORT_NO column can be sorted by the user, and the name comparison is
                // case-sensitive.
                if (oColumn.AspectName.Equals("SORT_NO"))
                    oColumn.Sortable = true;
                else
                    oColumn.Sortable = false;
                // Alignment falls back to Right for any value other than exactly 'Center' or
                // 'Left', including null.
                switch (styles[i].ColAlign)
                {
                    case "Center":
                        oColumn.TextAlign = HorizontalAlignment.Center;
                        break;
                    case "Left":
                        oColumn.TextAlign = HorizontalAlignment.Left;
                        break;
                    default:
                        oColumn.TextAlign = HorizontalAlignment.Right;
                        break;
                }
                // Hidden columns stay in the list with width and maximum width 0, so they still
                // take their positions.
                if (styles[i].IsVisible == false)
                {
                    oColumn.MaximumWidth = 0;
                    oColumn.Width = 0;
                }
                oColumn.IsEditable = styles[i].IsEditable;
                // Runs after every other property is set, so an override of LoadSpecialDeal sees
                // the fully configured column and can change any part of it.
                LoadSpecialDeal(oColumn, styles[i]);
                columns.Add(oColumn);
                // field_type is the caller's dictionary. It keeps the first type seen for a name,
                // and later columns with the same name leave it unchanged.
                if (!field_type.ContainsKey(oColumn.Name))
                {
                    field_type.Add(oColumn.Name, styles[i].FieldType);
                }
            }

            // The headerFormatStyle passed in is modified and then shared by every column,
            // including the hidden first one.
            headerFormatStyle.SetBackColor(Color.LightGray);
            headerFormatStyle.SetFont(new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel));
            foreach (OLVColumn c in columns)
            {
                c.HeaderFormatStyle = headerFormatStyle;
                c.HeaderTextAlign = HorizontalAlignment.Center;
                // Each header draw sets a thin gray frame on the state style before returning.
                c.HeaderDrawing = delegate(Graphics g, Rectangle r, Int32 columnIndex, OLVColumn column, Boolean isPressed, HeaderStateStyle stateStyle)
                {
                    stateStyle.FrameWidth = 0.4f;
                    stateStyle.FrameColor = Color.Gray;
                    return true;
                };
            }
            return columns;
        }

        /// <summary>
        /// 获取项目列表信息
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public virtual List<ObeConstructProject> GetObeConstructProjectList(string parentId, string kindID)
        {
            try
            {
                // 'where 1=1' lets every filter be appended with ' and'. Each non-empty argument
                // adds a '?' and its parameter in the same order, which OleDb needs because it
                // binds by position. With all three filters empty, every row is returned.
                string sql = "select * from obe_construct_project where 1=1";
                List<OleDbParameter> parameters = new List<OleDbParameter>();
                if (!string.IsNullOrEmpty(parentId))
                {
                    sql += " and PARENT_ID = ?";
                    parameters.Add(new OleDbParameter("@parentId", parentId));
                }

                if (!string.IsNullOrEmpty(kindID))
                {
                    sql += " and KIND = ?";
                    parameters.Add(new OleDbParameter("@kind", kindID));
                }

                if (!string.IsNullOrEmpty(supplierId))
                {
                    sql += " and SUPPLIER_ID = ?";
                    parameters.Add(new OleDbParameter("@supplierId", supplierId));
                }

                DataTable dataTable = AccessHelper.ExecuteDatable(sql, parameters.ToArray());

                List<ObeConstructProject> constructProjects = FormatObeConstructProjectData(dataTable);
                return constructProjects;


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Any failure gives null instead of a list.
                return null;
            }
        }

        /// <summary>
        /// 更新供应商的节点保存状态为保存未报送
        /// </summary>
        /// <returns></returns>
        public virtual int UpdataSupplier()
        {
            // Moves every row with SUPPLIER_ID '01' to '02' across the whole table and returns the
            // ExecuteNonQuery result.
            string sql = "update obe_construct_project set SUPPLIER_ID = '02' where SUPPLIER_ID = '01'";
            return AccessHelper.ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// 获取当前树节点对应的表格信息
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="typeName"></param>
        /// <param name="consTructId"></param>
        /// <param name="measureDatasource"></param>
        /// <param name="olv"></param>
        public virtual void GetBillTableByCurrentNode(string sqlStr, string typeName, string consTructId, string measureDatasource, ObjectListViewEx.ObjectListView olv)
        {
            // sqlStr is completed according to typeName. For 'Measure' it is a format string: {0}
            // becomes consTructId and {1} becomes measureDatasource, both inserted as text. For
            // other types except 'ProjectInformation' it must end where the id value goes, so '...
            // where PROJECT_ID = ' becomes '... where PROJECT_ID = ?' bound to consTructId. An
            // empty id adds nothing.
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (typeName != "ProjectInformation")
            {
                if (typeName == "Measure")
                {
                    sqlStr = string.Format(sqlStr, consTructId, measureDatasource);
                }
                else
                {
                    if (!string.IsNullOrEmpty(consTructId))
                    {
                        sqlStr += "?";
                        parameters.Add(new OleDbParameter("@constructId", consTructId));
                    }
                }
            }

            // The supplier filter comes after the id marker, so the parameters are added in the
            // same order as the '?' marks.
            if (typeName == "ObeConstructProject")
            {
                sqlStr += " and SUPPLIER_ID = ?";
                parameters.Add(new OleDbParameter("@supplierId", supplierId ?? string.Empty));
            }
            if (typeName == "Device")
            {
                sqlStr += " order by SORT_NO asc ";
            }

            // null is passed when no parameter was bound, rather than an empty array.
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr, parameters.Count > 0 ? parameters.ToArray() : null);

            // typeName also names the model class that FormatModelData instantiates, so it must
            // match a class in BillBase's namespace. The grid is replaced with whatever list comes
            // back, which may be empty or partial after a logged error.
            olv.SetObjects(FormatModelData(dataTable, typeName));

        }


        /// <summary>
        /// These four virtual members do nothing in the base class. The two getters return an empty
        /// string and the other two methods are empty, so any behaviour comes from overrides.
        /// </summary>
        public virtual string GetInputInfo(string constructProjectId)
        {
            return string.Empty;
        }

        public virtual string GetInputInfoForReminder(string projectId)
        {
            return string.Empty;
        }

        public virtual void GetFinalDataCheckInfo(string constructProjectId)
        {
        }

        public virtual void UpdateSingleInfo(ObeConstructProject constructProjectId, double? oldMaterialAmout)
        {
        }
        #region 统计报表
        /// <summary>
        /// 统计工程信息
        /// </summary>
        public void StatisticsProject(string feePath)
        {
            // This reset must run before the unit loop. The private StatisticsSummary adds each
            // unit's sum onto its parent, so a parent that was not zeroed first would count its
            // old value twice. The columns listed here and every configured statistic column
            // are reset.
            string sql = "update obe_construct_project set TOTAL=0,ZGJ=0,SHITI_TOTAL=0,CUOSHI_TOTAL=0,TOTAL_MEASURE=0,SINGLE_MEASURE=0,QTXM_TOTAL=0,GFEE=0,SAFE_FEE=0,SHUIJIN_TOTAL=0,SHEBEIFEI_TOTAL=0,ZLJE=0";
            AccessHelper.ExecuteNonQuery(sql);
            foreach (StaticticsResfreshModel resfreshModel in Statictics)
            {
                if (!string.IsNullOrEmpty(resfreshModel.UpdateColumnName))
                    AccessHelper.ExecuteNonQuery("update obe_construct_project set " + resfreshModel.UpdateColumnName + "=0");
            }

            DoOnHint("初始化统计数据");
            //统计单位工程
            sql = "select * from obe_construct_project where KIND = '03'";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql);
            // Each KIND '03' row is rolled into its parent through the private, additive
            // StatisticsSummary, which returns 1 per row. upCount is therefore the number of such
            // rows, so 3 units give 3. It is 0 only when there are none, and that case is logged.
            int upCount = dataTable.Rows.Cast<DataRow>().Sum(row => StatisticsSummary(row["PARENT_ID"].ToString(), row["CONSTRUCT_PROJECT_ID"].ToString()));

            if (upCount == 0)
                LogHelper.WriteLog(string.Format("upStatisticsSummary error, upCount = {0}", upCount));

            //统计单项工程
            StatisticsProject();

            // Must follow StatisticsProject(), which refreshes the UpdateColumnValue totals that
            // this step publishes.
            UpdateProjectInformation();
        }

        /// <summary>
        /// Recomputes statistics for one project without resetting the table. The project's row
        /// must exist, because Rows[0] is read to find its parent. Only a KIND '03' project is
        /// summarised. For any other kind, updataTable is empty, upCount is 0 and is logged, and
        /// the grand totals are still rebuilt.
        /// </summary>
        public void StatisticsProject(string feePath, string projectId)
        {
            string sql = "select * from obe_construct_project where CONSTRUCT_PROJECT_ID=?";
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(projectId));

            sql = "select * from obe_construct_project where CONSTRUCT_PROJECT_ID=?";
            DataTable singledataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(dataTable.Rows[0]["PARENT_ID"].ToString()));

            //统计单位工程
            sql = "select * from obe_construct_project where KIND = '03' and CONSTRUCT_PROJECT_ID=?";
            DataTable updataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(projectId));


            sql = "select * from obe_construct_project where CONSTRUCT_PROJECT_ID=?";
            singledataTable = AccessHelper.ExecuteDatable(sql, CreateParameters(dataTable.Rows[0]["PARENT_ID"].ToString()));
            // Uses the protected StatisticsSummary, which recomputes the parent from all its
            // children instead of adding to it, so a run for one unit does not count anything
            // twice. The parent row is read only when a unit row exists, and in that case it must
            // exist too.
            int upCount = updataTable.Rows.Cast<DataRow>().Sum(row => StatisticsSummary(row["PARENT_ID"].ToString(), row["CONSTRUCT_PROJECT_ID"].ToString(), singledataTable.Rows[0]));

            if (upCount == 0)
                LogHelper.WriteLog(string.Format("upStatisticsSummary error, upCount = {0}", upCount));

            //统计单项工程
            StatisticsProjectNew();

            // StatisticsProjectNew takes the KIND '01' totals from the KIND '02' rows only; the
            // totals are then published to project information.
            UpdateProjectInformation();
        }

        #endregion

        /// <summary>
        /// Writes one edited cell back to the table that matches the object's runtime class name,
        /// keyed by that class's id property. The match is on the simple class name, so a derived
        /// type with another name is not recognised. The column name goes into the SQL as given,
        /// while the value and the id are bound in that order. An unrecognised class runs no query
        /// and returns 0.
        /// </summary>
        public int SetData(object obj, string name, string value)
        {

            int nResult = 0;
            string sql = string.Empty; ;
            string sType = obj.GetType().Name;
            if (sType == "ProjectInformation")
            {
                ProjectInformation proInfoBean = (ProjectInformation)obj;
                sql = "Update obe_project_Information SET " + name + " = ? Where INFO_ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.INFO_ID)));
            }
            else if (sType == "ObeConstructProject")
            {
                ObeConstructProject proInfoBean = (ObeConstructProject)obj;
                sql = "Update obe_construct_project SET " + name + " = ? Where CONSTRUCT_PROJECT_ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.CONSTRUCT_PROJECT_ID)));
            }
            else if (sType == "BillTable")
            {
                BillTable proInfoBean = (BillTable)obj;
                sql = "Update obe_bill_table  SET " + name + " = ? Where BILL_TABLE_ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.BILL_TABLE_ID)));
            }
            else if (sType == "ProjectSummary")
            {
                ProjectSummary proInfoBean = (ProjectSummary)obj;
                sql = "Update obe_project_summary  SET " + name + " = ? Where PROJECT_SUMMARY_ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.PROJECT_SUMMARY_ID)));
            }
            else if (sType == "Measure")
            {
                Measure proInfoBean = (Measure)obj;
                sql = "Update obe_measure_table  SET " + name + " = ? Where MEASURE_TABLE_ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.MEASURE_TABLE_ID)));
            }
            else if (sType == "Material")
            {
                WELRITEC.BillForm.DataModel.Material proInfoBean = (WELRITEC.BillForm.DataModel.Material)obj;
                sql = "Update obe_material_summary  SET " + name + " = ? Where MATERIAL_SUMMARY_ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.MATERIAL_SUMMARY_ID)));
            }
            else if (sType == "OtherProject")
            {
                OtherProject proInfoBean = (OtherProject)obj;
                sql = "Update obe_extra_table  SET " + name + " = ? Where EXTRA_TABLE_ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.EXTRA_TABLE_ID)));
            }
            else if (sType == "GFee")
            {
                GFee proInfoBean = (GFee)obj;
                sql = "Update obe_gfee  SET " + name + " = ? Where ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.ID)));
            }
            else if (sType == "SafeFee")
            {
                SafeFee proInfoBean = (SafeFee)obj;
                sql = "Update obe_safe_fee  SET " + name + " = ? Where ID = ?";
                nResult = AccessHelper.ExecuteNonQuery(sql, CreateParameters(value, Convert.ToString(proInfoBean.ID)));
            }
            return nResult;
        }

        /// <summary>
        /// Public entry point for the export. initArry and savePath pass straight through, so the
        /// key=value format rules of SetDataToProjectInformation apply here.
        /// </summary>
        public void ExportToXml(string[] initArry, string savePath)
        {
            SetDataToProjectInformation(initArry, savePath);
        }

        #endregion
    }
}
