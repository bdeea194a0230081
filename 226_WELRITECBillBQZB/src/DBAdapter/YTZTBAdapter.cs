/*
 * Reads and writes a bill-of-quantities Access database through the static AccessHelper and serves
 * the results to ObjectListView grids and an XML export. LoadTableHeaderStyle builds grid columns
 * from an XML style file. GetBillTableByCurrentNode turns a query into typed row lists through the
 * Format* mappers, and SetData writes one edited cell back. StatisticsProject rolls summary
 * figures up the obe_construct_project tree, and ExportToXml walks that tree into one nested
 * model. The constructor sets the static database and Excel work paths, and StatisticsProject must
 * load the fee field before its roll-up helpers run.
 */
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.ExcelModel;
using WELRITEC.BillProject.DataModel;
// The export root is 056's (the same XML names under another class name)
using YT_Bill_ExportXmlModel = WELRITEC.BillProject.ExcelModel.HB_Bill_ExportXmlModel;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.Bill.BQZB.DBAdapter
{
    /// <summary>
    /// Every query runs against whatever file AccessHelper.AccessFile names when it executes, so
    /// the object holds only the supplier id and the fee-name model.
    /// </summary>
    public class YTZTBAdapter
    {
        /// <summary>
        /// Supplier filter and stamp: appended as a SUPPLIER_ID condition only when non-empty in
        /// GetObeConstructProjectList, applied as "" when null for ObeConstructProject grids, and
        /// written into every new tree row by InsertObeConstructProjectData.
        /// </summary>
        private string _supplier_Id;
        /// <summary>
        /// Null until StatisticsProject assigns it; StatisticsSummary and StatisticsSinglePro read
        /// its names without a null check, so they only work when reached through
        /// StatisticsProject. Once loaded it stays, so a later call with a missing file reuses the
        /// earlier model instead of the defaults.
        /// </summary>
        private FeeModel fee;
        /// <summary>
        /// Changing it affects only queries and inserts made afterwards; rows already loaded into a
        /// grid are not refiltered.
        /// </summary>
        public string Supplier_Id
        {
            get { return _supplier_Id; }
            set { _supplier_Id = value; }
        }

        /// <summary>
        /// Both paths are assigned to static members, so constructing any adapter repoints every
        /// other adapter and every other user of AccessHelper and ExcelHelper to the last paths
        /// given.
        /// </summary>
        public YTZTBAdapter(string AccessFilePath,string supplierId,string workPath)
        {
            // 给数据库访问文件赋值
            Supplier_Id = supplierId;
            AccessHelper.AccessFile = AccessFilePath;          
            ExcelHelper.stcWorkPath = workPath;                   //指定Excel转Xml文件程序路径
        }

        /// <summary>
        /// Deserializes a list of column styles from the file's "Data" root and turns each entry,
        /// in file order, into an OLVColumn after a leading zero-width column. The caller's
        /// field_type dictionary is filled as a side effect, and one shared headerFormatStyle
        /// instance is given to every column. Returns the columns in display order.
        /// </summary>
        public List<OLVColumn> LoadTableHeaderStyle(string configFilePath,HeaderFormatStyle headerFormatStyle,Dictionary<string,string> field_type)
        {
            List<OlvColumnStyle> olvColumnStyles = new List<OlvColumnStyle>();
            List<OLVColumn> olvColumns = new List<OLVColumn>();

            // The empty list created above is replaced here, so the columns come only from the
            // file's contents.
            olvColumnStyles = XmlSerializerHelper.DeserializerFromFile<List<OlvColumnStyle>>(configFilePath, "Data");
            
            // This leading column has no AspectName, so it shows no data; it occupies index 0,
            // which puts every configured column one position to the right of its index in the
            // style file.
            OLVColumn rowNoColumn = new OLVColumn();
            rowNoColumn.MaximumWidth = 0;                       //试验中发现不设置该姓名无法隐藏列
            rowNoColumn.Width = 0;
            rowNoColumn.IsEditable = false;
            olvColumns.Add(rowNoColumn);

            // Each entry's FieldName becomes the column's Name and AspectName, so the
            // ObjectListView reads the property of that name from each row object.
            for (int i = 0; i < olvColumnStyles.Count; i++)
            {
                OLVColumn col = new OLVColumn();
                col.Text = olvColumnStyles[i].Title;
                col.Name = olvColumnStyles[i].FieldName;
                col.AspectName = olvColumnStyles[i].FieldName;
                col.Width = olvColumnStyles[i].ColWidth;

                //设置整列排序
                if (col.AspectName.Equals("SORT_NO"))
                {
                    // Only the column bound to SORT_NO accepts click sorting; every other column
                    // has sorting switched off explicitly.
                    col.Sortable = true;
                }
                else
                {
                    col.Sortable = false;
                }
                // Matching is exact and case-sensitive: "Center" and "Left" are recognised, while
                // anything else, including "right", "center", an empty string or null, falls to
                // right alignment.
                switch (olvColumnStyles[i].ColAlign)
                {
                    case "Center":
                        col.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                        break;
                    case "Left":
                        col.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                        break;
                    default:
                        col.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        break;
                }

                // A hidden column keeps its AspectName and editability, so its data is still
                // bound; only its width is forced to zero.
                if (!olvColumnStyles[i].IsVisible)
                {
                    col.MaximumWidth = 0;                       //试验中发现不设置该姓名无法隐藏列
                    col.Width = 0;
                }
                col.IsEditable = olvColumnStyles[i].IsEditable;
                // The default numeric format shows up to six decimals and drops trailing zeros:
                // 12.50 displays as "12.5", 3.1415926 as "3.141593", and 7.0 as "7".
                if (olvColumnStyles[i].FieldType == "double")
                {
                    col.AspectToStringFormat = "{0:0.######}";
                }
                // Assigned after the double default, so an explicit FieldFormart in the style file
                // always wins over it.
                if (!string.IsNullOrEmpty(olvColumnStyles[i].FieldFormart))
                {
                    col.AspectToStringFormat = olvColumnStyles[i].FieldFormart;
                }
                // Added to the list before its type is recorded, so a duplicate FieldName still
                // produces a second column even though field_type keeps only the first type.
                olvColumns.Add(col);

                // DataList中将数据列与数据类型对应，用于重新计算文档中的数值以及对齐方式
                if (!field_type.ContainsKey(col.Name))
                {
                    // First type wins: a later style with the same FieldName does not overwrite
                    // the entry, and the caller must pass a non-null dictionary.
                    field_type.Add(col.Name, olvColumnStyles[i].FieldType);
                }
            }

            //设置表头样式
            headerFormatStyle.SetBackColor(Color.LightGray);
            // GraphicsUnit.Pixel makes the size 14 pixels regardless of screen DPI. Because the
            // same style object goes to every column, changing it later restyles all headers at
            // once.
            headerFormatStyle.SetFont(new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel));
            // Includes the hidden leading column, so it also receives the header style and drawing
            // delegate.
            foreach (OLVColumn col in olvColumns)
            {
                col.HeaderFormatStyle = headerFormatStyle;
                col.HeaderTextAlign = HorizontalAlignment.Center;
                // Each time a header is drawn, the delegate overwrites the passed state style's
                // frame width and colour before returning true, so any frame settings made
                // elsewhere on that state style do not persist.
                col.HeaderDrawing = (Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle) =>
                {
                    stateStyle.FrameWidth = 0.4f;
                    stateStyle.FrameColor = Color.Gray;
                    return true;
                };
            }

            return olvColumns;
        }

        /// <summary>
        /// Builds a query with optional filters on parent, kind and supplier, then maps rows
        /// through FormatObeConstructProjectData. Any failure, including a missing column or bad
        /// conversion, is logged and returns null rather than an empty list, so callers must test
        /// for null.
        /// </summary>
        public List<ObeConstructProject> GetObeConstructProjectList(string parentId,string kindID)
        {
            try
            {
                // The always-true "1=1" lets every optional filter below start with " and" whether
                // or not an earlier filter was added.
                string sqlString = "select * from obe_construct_project where 1=1";
                List<OleDbParameter> parameters = new List<OleDbParameter>();
                // A null or empty parentId adds no condition, so rows of every parent are returned
                // rather than rows with an empty PARENT_ID.
                if (!string.IsNullOrEmpty(parentId))
                {
                    // OleDb binds "?" placeholders by position, not by the parameter names, so
                    // each parameter must be added in the same order as its placeholder is
                    // appended.
                    sqlString += " and PARENT_ID = ?";
                    parameters.Add(new OleDbParameter("@PARENT_ID", parentId));
                }
                if (!string.IsNullOrEmpty(kindID))
                {
                    sqlString += " and KIND = ?";
                    parameters.Add(new OleDbParameter("@KIND", kindID));
                }
                if (!string.IsNullOrEmpty(_supplier_Id))
                {
                    sqlString += " and SUPPLIER_ID = ?";
                    parameters.Add(new OleDbParameter("@SUPPLIER_ID", _supplier_Id));
                }
                DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, parameters.ToArray());
                List<ObeConstructProject> dataList = FormatObeConstructProjectData(dataTable);
                return dataList;
            }
            catch (Exception ex)
            {
                // Only the message is logged; the stack trace and the exception type are lost.
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Rewrites every obe_construct_project row whose SUPPLIER_ID is '01' to '02', ignoring the
        /// adapter's own Supplier_Id, and returns the affected row count.
        /// </summary>
        public int UpdataSupplier()
        {
            string sqlString = "update obe_construct_project set SUPPLIER_ID = '02' where SUPPLIER_ID = '01'";
            return AccessHelper.ExecuteNonQuery(sqlString, null);
        }

        /// <summary>
        /// Completes a caller-supplied query with the selected node id, runs it, maps rows by
        /// typeName and loads them into the grid. The shape of sqlStr is a precondition: for
        /// Measure it must hold {0} placeholders inside quotes; for other types with an id it must
        /// end just before the compared value, as in "... where PROJECT_ID = ". An unknown typeName
        /// still runs the query but leaves the grid unchanged.
        /// </summary>
        public void GetBillTableByCurrentNode(string sqlStr, string typeName, string consTructId, ObjectListViewEx.ObjectListView olv)
        {
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (typeName != "ProjectInformaiton")
            {
                if (typeName == "Measure")                                  //措施项目分为单价和总价,因此需要单独处理
                {
                    // The id is inlined with single quotes doubled, so an id ab'c becomes ab''c,
                    // which Access reads back as ab'c inside a quoted literal; a null id becomes
                    // empty, and every {0} occurrence receives the same id.
                    sqlStr = string.Format(sqlStr, (consTructId ?? "").Replace("'", "''"));
                }
                else if (!string.IsNullOrEmpty(consTructId))
                {
                    // With an empty or null id nothing is appended and no parameter is added, so
                    // sqlStr runs exactly as given.
                    sqlStr += "?";
                    parameters.Add(new OleDbParameter("@ID", consTructId));
                }
            }
            // Appended after the id, which keeps the placeholder order id then supplier. With no
            // id, sqlStr must already contain a where clause, since this text begins with " and".
            if (typeName == "ObeConstructProject")
            {
                sqlStr += " and SUPPLIER_ID = ?";
                parameters.Add(new OleDbParameter("@SUPPLIER_ID", (object)_supplier_Id ?? ""));
            }
            // The parameter array may be empty here, as in the ProjectInformaiton case, which
            // never takes an id.
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr, parameters.ToArray());
            switch (typeName)
            {
                case "ObeConstructProject":
                    List<ObeConstructProject> dataList_su = FormatObeConstructProjectData(dataTable);
                    olv.SetObjects(dataList_su);
                    break;
                // The spelling "ProjectInformaiton" is the key callers must pass;
                // "ProjectInformation" would run the id branch above and then match no case here.
                case "ProjectInformaiton":
                    List<ProjectInformation> dataList = FormatProjectInformationData(dataTable);
                    olv.SetObjects(dataList);
                    break;
                // FormatProjectSummaryData can return null after logging a failure, in which case
                // null is what SetObjects receives.
                case "ProjectSummary":
                    List<ProjectSummary> dataList1 = FormatProjectSummaryData(dataTable);
                    olv.SetObjects(dataList1);
                    break;
                case "BillTable":
                    List<BillTable> dataList2 = FormatBillData(dataTable);
                    olv.SetObjects(dataList2);
                    break;
                case "Measure":
                    List<Measure> dataList3 = FormatMeasureData(dataTable);
                    olv.SetObjects(dataList3);
                    break;
                case "Material":
                    List<Material> dataList4 = FormatMaterialData(dataTable);
                    olv.SetObjects(dataList4);
                    break;
                case "OtherProject":
                    List<OtherProject> dataList5 = FormatOtherProjectData(dataTable);
                    olv.SetObjects(dataList5);
                    break;
                case "AddTax":
                    List<AddTax> dataList6 = FormatAddTaxData(dataTable);
                    olv.SetObjects(dataList6);
                    break;
                case "JxsTax":
                    List<JxsTax> dataList7 = FormatJxsTaxData(dataTable);
                    olv.SetObjects(dataList7);
                    break;
                case "Provisional":
                    List<Provisional> dataList8 = FormatProvisionalData(dataTable);
                    olv.SetObjects(dataList8);
                    break;
                case "ServiceCost":
                    List<ServiceCost> dataList9 = FormatServiceCostData(dataTable);
                    olv.SetObjects(dataList9);
                    break;
                case "DayWork":
                    List<DayWork> dataList10 = FormatDayWorkData(dataTable);
                    olv.SetObjects(dataList10);
                    break;
                case "TaxFees":
                    List<TaxFees> dataList11 = FormatTaxFees(dataTable);
                    olv.SetObjects(dataList11);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// 更新数据库表数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="name">字段名</param>
        /// <param name="value">字段值</param>
        /// <returns></returns>
        public int SetData(object obj, string name, string value)
        {
            int result = 0;
            string sqlString = string.Empty;
            // GetType requires a non-null obj; a null argument throws here before any branch is
            // chosen.
            string objName = obj.GetType().Name;
            if (objName == "ProjectInformation")
            {
                ProjectInformation _projectInfo = (ProjectInformation)obj;
                // Brackets let a field name contain spaces or reserved words, but the name itself
                // is text in the statement and must be an existing column of the chosen table.
                sqlString = "Update obe_project_Information SET [" + name + "] = ? Where INFO_ID = ?";
                // Unlike the other branches, the key is bound as the object's own INFO_ID value,
                // not through ValueAndIdParameters, so no null-to-empty conversion applies here.
                result = AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { new OleDbParameter("@VALUE", ToParameterValue(value)), new OleDbParameter("@INFO_ID", (object)_projectInfo.INFO_ID) });
            }
            else if (objName == "ObeConstructProject")
            {
                ObeConstructProject _obeConstructProject = (ObeConstructProject)obj;
                sqlString = "Update obe_construct_project SET [" + name + "] = ? Where CONSTRUCT_PROJECT_ID = ?";
                result = AccessHelper.ExecuteNonQuery(sqlString, ValueAndIdParameters(value, _obeConstructProject.CONSTRUCT_PROJECT_ID));
            }
            else if (objName == "BillTable")
            {
                BillTable _billTable = (BillTable)obj;
                sqlString = "Update obe_bill_table  SET [" + name + "] = ? Where BILL_TABLE_ID = ?";
                result = AccessHelper.ExecuteNonQuery(sqlString, ValueAndIdParameters(value, _billTable.BILL_TABLE_ID));
            }
            else if (objName == "ProjectSummary")
            {
                ProjectSummary _projectSummary = (ProjectSummary)obj;
                sqlString = "Update obe_project_summary  SET [" + name + "] = ? Where PROJECT_SUMMARY_ID = ?";
                result = AccessHelper.ExecuteNonQuery(sqlString, ValueAndIdParameters(value, _projectSummary.PROJECT_SUMMARY_ID));
            }
            else if (objName == "Measure")
            {
                Measure _measure = (Measure)obj;
                sqlString = "Update obe_measure_table  SET [" + name + "] = ? Where MEASURE_TABLE_ID = ?";
                result = AccessHelper.ExecuteNonQuery(sqlString, ValueAndIdParameters(value, _measure.MEASURE_TABLE_ID));
            }
            else if (objName == "Material")
            {
                Material _material = (Material)obj;
                sqlString = "Update obe_material_summary  SET [" + name + "] = ? Where MATERIAL_SUMMARY_ID = ?";
                result = AccessHelper.ExecuteNonQuery(sqlString, ValueAndIdParameters(value, _material.MATERIAL_SUMMARY_ID));
            }
            else if (objName == "OtherProject")
            {
                OtherProject _othorProject = (OtherProject)obj;
                sqlString = "Update obe_extra_table  SET [" + name + "] = ? Where EXTRA_TABLE_ID = ?";
                result = AccessHelper.ExecuteNonQuery(sqlString, ValueAndIdParameters(value, _othorProject.EXTRA_TABLE_ID));
            }
            return result;
        }

        /// <summary>
        /// Lets callers pass either raw text or a SQL-literal style value: exactly one outer pair
        /// of single quotes is removed and inner doubled quotes are undone, so 'it''s' becomes
        /// it's. Unquoted text passes unchanged, a lone quote stays as is, two quotes become an
        /// empty string, and null becomes DBNull.Value.
        /// </summary>
        private static object ToParameterValue(string value)
        {
            if (value != null && value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
            {
                return value.Substring(1, value.Length - 2).Replace("''", "'");
            }
            return (object)value ?? DBNull.Value;
        }

        /// <summary>
        /// The value comes first because the UPDATE statements bind SET ? before WHERE ?. A null id
        /// becomes an empty string, so it matches rows whose key is empty, not rows whose key is
        /// NULL.
        /// </summary>
        private static OleDbParameter[] ValueAndIdParameters(string value, string id)
        {
            return new OleDbParameter[]
            {
                new OleDbParameter("@VALUE", ToParameterValue(value)),
                new OleDbParameter("@ID", (object)id ?? "")
            };
        }

        #region 格式化获取到xiaoaccess的数据
        /// <summary>
        /// 获取规费信息
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<TaxFees> FormatTaxFees(DataTable dataTable)
        {
            List<TaxFees> dataList = new List<TaxFees>();
            TaxFees _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new TaxFees();
                _row.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();
                _row.NAME = row["NAME"] is DBNull ? "" : row["NAME"].ToString();
                _row.FORMULA_BASE = row["FORMULA_BASE"] is DBNull ? "" : row["FORMULA_BASE"].ToString();
                _row.FORMULA = row["FORMULA"] is DBNull ? "" : row["FORMULA"].ToString();
                _row.RATE = row["RATE"] is DBNull ? 0 : Convert.ToDouble(row["RATE"]);
                _row.TOTAL = row["TOTAL"] is DBNull ? 0 : Convert.ToDouble(row["TOTAL"]);
                dataList.Add(_row);
            }
            return dataList;
        }
        /// <summary>
        /// 更改目录树表下的数据
        /// </summary>
        /// <param name="dataTable"></param>
        private List<ObeConstructProject> FormatObeConstructProjectData(DataTable dataTable)
        {
            List<ObeConstructProject> dataList = new List<ObeConstructProject>();
            ObeConstructProject _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new ObeConstructProject(row["PROJECT_NAME"] is DBNull ? "" : row["PROJECT_NAME"].ToString(),
                                            ChangeData(row,"TOTAL"),
                                            ChangeData(row, "GFEE"),
                                            ChangeData(row, "SAFE_FEE"),
                                            Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]),
                                            row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString(),
                                            row["CONSTRUCT_PROJECT_ID"] is DBNull?"":row["CONSTRUCT_PROJECT_ID"].ToString()
                                           );
                _row.KIND = row["KIND"] is DBNull ? "" : row["KIND"].ToString();
                _row.Excel_FILE = row["EXCEL_FILE"] is DBNull ? "" : row["EXCEL_FILE"].ToString();
                dataList.Add(_row);
            }
            return dataList;
        }

        /// <summary>
        /// Both ids are converted to int, so a non-numeric INFO_ID or INFO_TYPE_ID throws and stops
        /// the mapping of every remaining row.
        /// </summary>
        private List<ProjectInformation> FormatProjectInformationData(DataTable dataTable)
        {
            List<ProjectInformation> dataList = new List<ProjectInformation>();
            ProjectInformation _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new ProjectInformation(Convert.ToInt32(row["INFO_ID"] is DBNull?0: row["INFO_ID"]),
                                            Convert.ToInt32(row["INFO_TYPE_ID"] is DBNull ? 0 : row["INFO_TYPE_ID"]),
                                            row["INFO_NAME"] is DBNull ? "" : row["INFO_NAME"].ToString(),
                                            row["INFO_CONTENT"] is DBNull ? "" : row["INFO_CONTENT"].ToString(),
                                            row["INFO_TYPE"] is DBNull ? "" : row["INFO_TYPE"].ToString()
                                            );
                dataList.Add(_row);
            }
            return dataList;
        }

        /// <summary>
        /// The only mapper that catches its own exceptions: any failed conversion in any row is
        /// logged and the whole result becomes null, discarding rows already mapped.
        /// </summary>
        private List<ProjectSummary> FormatProjectSummaryData(DataTable dataTable)
        {
            List<ProjectSummary> dataList;
            try
            {
                dataList = new List<ProjectSummary>();
                ProjectSummary _row;
                foreach (DataRow row in dataTable.Rows)
                {
                    _row = new ProjectSummary(Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]),
                                                row["SUMMARY_NAME"] is DBNull ? "" : row["SUMMARY_NAME"].ToString(),
                                                Convert.ToDouble(row["TOTAL"] is DBNull ? 0 : row["TOTAL"]),
                                                row["PROJECT_SUMMARY_ID"] is DBNull ? "" : row["PROJECT_SUMMARY_ID"].ToString(),
                                                row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString(),
                                                row["FORMULA"] is DBNull ? "" : row["FORMULA"].ToString(),
                                                row["FORMULA_REMARK"] is DBNull ? "" : row["FORMULA_REMARK"].ToString(),
                                                ChangeData(row,"RATE"),
                                                ChangeData(row,"ARTIFICIAL_TOTAL"),
                                                ChangeData(row,"MATERIAL_TOTAL"),
                                                ChangeData(row,"MECHANICAL_TOTAL"),
                                                Convert.ToDouble(row["ZGJ"] is DBNull ? 0 : row["ZGJ"]),
                                                Convert.ToDouble(row["JXSE"] is DBNull ? 0 : row["JXSE"])
                                                );  
                    dataList.Add(_row);
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
            return dataList;
        }

        /// <summary>
        /// Uses the settable properties of BillTable rather than a constructor; every money and
        /// quantity column is read through ChangeData, so NULLs show as 0.
        /// </summary>
        private List<BillTable> FormatBillData(DataTable dataTable)
        {
            List<BillTable> dataList = new List<BillTable>();
            BillTable _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new BillTable();
                _row.SORT_NO = Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]);
                _row.BILL_CODE = row["BILL_CODE"] is DBNull ? "" : row["BILL_CODE"].ToString();
                _row.BILL_NAME = row["BILL_NAME"] is DBNull ? "" : row["BILL_NAME"].ToString();
                _row.PROJECT_ATTR = row["PROJECT_ATTR"] is DBNull ? "" : row["PROJECT_ATTR"].ToString();
                _row.UNIT = row["UNIT"] is DBNull ? "" : row["UNIT"].ToString();
                _row.QUANTITY = ChangeData(row, "QUANTITY");
                _row.LIMITED_PRICE = ChangeData(row, "LIMITED_PRICE");
                _row.PRICE = ChangeData(row, "PRICE");
                _row.TOTAL = ChangeData(row, "TOTAL");
                _row.BILL_TABLE_ID = row["BILL_TABLE_ID"] is DBNull ? "" : row["BILL_TABLE_ID"].ToString();
                _row.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();
                _row.RFEE = ChangeData(row, "RFEE");
                _row.JFEE = ChangeData(row, "JFEE");
                _row.ZGJ = ChangeData(row, "ZGJ");
                dataList.Add(_row);
            }
            return dataList;
        }


        /// <summary>
        /// Passes twenty-two values positionally to the Measure constructor. FORMULA is read as a
        /// number, so a formula column holding non-numeric text throws FormatException rather than
        /// being kept as text.
        /// </summary>
        private List<Measure> FormatMeasureData(DataTable dataTable)
        {
            List<Measure> dataList = new List<Measure>();
            Measure _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new Measure(row["MEASURE_TABLE_ID"] is DBNull ? "" : row["MEASURE_TABLE_ID"].ToString(),
                                    Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]),
                                    row["MEASURE_NAME"] is DBNull ? "" : row["MEASURE_NAME"].ToString(),
                                    ChangeData(row,"TOTAL"),
                                    row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString(),
                                    row["PROJECT_ATTR"] is DBNull ? "" : row["PROJECT_ATTR"].ToString(),
                                    row["MEASURE_CODE"] is DBNull ? "" : row["MEASURE_CODE"].ToString(),
                                    row["UNIT"] is DBNull ? "" : row["UNIT"].ToString(),
                                    ChangeData(row, "QUANTITY"),
                                    ChangeData(row, "PRICE"),
                                    ChangeData(row, "RFEE"),
                                    ChangeData(row, "CFEE"),
                                    ChangeData(row, "JFEE"),
                                    ChangeData(row, "ZGJ"),
                                    ChangeData(row, "MANAGER_FEE"),
                                    ChangeData(row, "RFEE_PRICE"),
                                    ChangeData(row,"FORMULA"),
                                    ChangeData(row,"RATE"),
                                    row["JSJC"] is DBNull ? "" : row["JSJC"].ToString(),
                                    ChangeData(row,"RATE_ADJUST"),
                                    ChangeData(row,"TOTAL_ADJUST"),
                                    row["REMARK"] is DBNull ? "" : row["REMARK"].ToString()
                                    );
                _row.PROJECT_ATTR = row["PROJECT_ATTR"] is DBNull ? "" : row["PROJECT_ATTR"].ToString();
                dataList.Add(_row);
            }
            return dataList;
        }

        /// <summary>
        /// SETTLE_PRICE, QUANTITY, PRICE and TOTAL become doubles, while ZLDJ and SDSJ are kept as
        /// text, so any formatting stored in those two columns is preserved.
        /// </summary>
        private List<Material> FormatMaterialData(DataTable dataTable)
        {
            List<Material> dataList = new List<Material>();
            Material _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new Material(Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]),
                                    row["MATERIAL_SUMMARY_ID"] is DBNull ? "" : row["MATERIAL_SUMMARY_ID"].ToString(),
                                    row["MATERIAL_CODE"] is DBNull ? "" : row["MATERIAL_CODE"].ToString(),
                                    row["MATERIAL_NAME"] is DBNull ? "" : row["MATERIAL_NAME"].ToString(),
                                    row["SPECIFICATION"] is DBNull ? "" : row["SPECIFICATION"].ToString(),
                                    row["UNIT"] is DBNull ? "" : row["UNIT"].ToString(),
                                    ChangeData(row,"TOTAL"),
                                    row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString(),
                                    ChangeData(row, "QUANTITY"),
                                    ChangeData(row, "PRICE"),
                                    row["REMARK"] is DBNull ? "" : row["REMARK"].ToString(),
                                    row["ZLDJ"] is DBNull ? "" : row["ZLDJ"].ToString(),
                                    row["SDSJ"] is DBNull ? "" : row["SDSJ"].ToString(),
                                    row["DELIVERY_PLACE"] is DBNull ? "" : row["DELIVERY_PLACE"].ToString(),
                                    row["PRODUCTION_PLACE"] is DBNull ? "" : row["PRODUCTION_PLACE"].ToString(),
                                    row["MANUFACTOR"] is DBNull ? "" : row["MANUFACTOR"].ToString(),
                                    ChangeData(row, "SETTLE_PRICE")
                                   );
                dataList.Add(_row);
            }
            return dataList;
        }

        /// <summary>
        /// DISP_NO has no DBNull check, but DBNull's ToString gives an empty string, so a NULL
        /// still becomes "". DataRow column lookup falls back to a case-insensitive match, which
        /// lets "TOTAl_WITH_TAX" find a column spelled TOTAL_WITH_TAX.
        /// </summary>
        private List<OtherProject> FormatOtherProjectData(DataTable dataTable)
        {
            List<OtherProject> dataList = new List<OtherProject>();
            OtherProject _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new OtherProject(Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]),
                                        row["EXTRA_NAME"] is DBNull ? "" : row["EXTRA_NAME"].ToString(),
                                        row["EXTRA_TABLE_ID"] is DBNull ? "" : row["EXTRA_TABLE_ID"].ToString(),
                                        ChangeData(row,"TOTAL"),
                                        row["DISP_NO"].ToString(),
                                        ChangeData(row,"TOTAl_WITH_TAX"),
                                        ChangeData(row,"JLDJ"),
                                        row["REMARK"] is DBNull ? "" : row["REMARK"].ToString(),
                                        row["UNIT"] is DBNull ? "" : row["UNIT"].ToString()
                                        );
                dataList.Add(_row);
            }
            return dataList;
        }

        /// <summary>
        /// FORMULA is read through ChangeData here as well, so it must hold a number or be NULL.
        /// </summary>
        private List<AddTax> FormatAddTaxData(DataTable dataTable)
        {
            List<AddTax> dataList = new List<AddTax>();
            AddTax _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new AddTax();
                _row.SORT_NO = Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]);
                _row.TAX_ID = row["TAX_ID"] is DBNull ? "" : row["TAX_ID"].ToString();
                _row.TAX_CODE = row["TAX_CODE"] is DBNull ? "" : row["TAX_CODE"].ToString();
                _row.TAX_NAME = row["TAX_NAME"] is DBNull ? "" : row["TAX_NAME"].ToString();
                _row.TAX_QUANTITY = ChangeData(row,"TAX_QUANTITY");
                _row.TAX_UNIT = row["TAX_UNIT"] is DBNull ? "" : row["TAX_UNIT"].ToString();
                _row.FORMULA = ChangeData(row,"FORMULA");
                _row.CSJG = ChangeData(row,"CSJG");
                _row.CSJGHJ = ChangeData(row,"CSJGHJ");
                _row.HSJG = ChangeData(row,"HSJG");
                _row.HSJGHJ = ChangeData(row,"HSJGHJ");
                _row.JXSEHJ = ChangeData(row,"JXSEHJ");
                _row.XXSEHJ = ChangeData(row,"XXSEHJ");

                dataList.Add(_row);
            }
            return dataList;
        }

        /// <summary>
        /// SORT_NO is checked for DBNull before conversion, giving 0 for NULL and rounding a
        /// fractional value as in the other mappers.
        /// </summary>
        private List<JxsTax> FormatJxsTaxData(DataTable dataTable)
        {
            List<JxsTax> dataList = new List<JxsTax>();
            JxsTax _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new JxsTax();
                _row.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();
                _row.JXS_NAME = row["JXS_NAME"] is DBNull ? "" : row["JXS_NAME"].ToString();
                _row.JXS_TOTAL = ChangeData(row,"JXS_TOTAL");
                _row.SORT_NO = row["SORT_NO"] is DBNull ? 0 : Convert.ToInt32(row["SORT_NO"]);

                dataList.Add(_row);
            }
            return dataList;
        }
        private List<Provisional> FormatProvisionalData(DataTable dataTable)
        {
            List<Provisional> dataList = new List<Provisional>();
            Provisional _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new Provisional();
                _row.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();
                _row.PROVISIONAL_NAME = row["PROVISIONAL_NAME"] is DBNull ? "" : row["PROVISIONAL_NAME"].ToString();
                _row.TOTAL = ChangeData(row, "TOTAL");
                _row.SORT_NO = row["SORT_NO"] is DBNull ? 0 : Convert.ToInt32(row["SORT_NO"]);
                _row.REMARK = row["REMARK"] is DBNull ? "" : row["REMARK"].ToString();
                
                dataList.Add(_row);
            }
            return dataList;
        }
        /// <summary>
        /// PROFIT is kept as text while RATE and TOTAL become doubles.
        /// </summary>
        private List<ServiceCost> FormatServiceCostData(DataTable dataTable)
        {
            List<ServiceCost> dataList = new List<ServiceCost>();
            ServiceCost _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new ServiceCost();
                _row.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();
                _row.PROFIT = row["PROFIT"] is DBNull ? "" : row["PROFIT"].ToString();
                _row.RATE = ChangeData(row,"RATE");
                _row.TOTAL = ChangeData(row,"TOTAL");
                _row.SORT_NO = row["SORT_NO"] is DBNull ? 0 : Convert.ToInt32(row["SORT_NO"]);
                _row.SERVICE_NAME = row["SERVICE_NAME"] is DBNull ? "" : row["SERVICE_NAME"].ToString();

                dataList.Add(_row);
            }
            return dataList;
        }

        /// <summary>
        /// QTY goes through Convert.ToInt32, so fractional quantities are rounded half to even: 1.5
        /// becomes 2, 2.5 becomes 2, and 0.4 becomes 0.
        /// </summary>
        private List<DayWork> FormatDayWorkData(DataTable dataTable)
        {
            List<DayWork> dataList = new List<DayWork>();
            DayWork _row;
            foreach (DataRow row in dataTable.Rows)
            {
                _row = new DayWork();
                _row.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();
                _row.ORD_CODE = row["ORD_CODE"] is DBNull ? "" : row["ORD_CODE"].ToString();
                _row.PRICE = ChangeData(row,"PRICE");
                _row.TOTAL = ChangeData(row,"TOTAL");
                _row.QTY = row["QTY"] is DBNull ? 0 : Convert.ToInt32(row["QTY"]);
                _row.UNIT = row["UNIT"] is DBNull ? "" : row["UNIT"].ToString();
                _row.WORKS_NAME = row["WORKS_NAME"] is DBNull ? "" : row["WORKS_NAME"].ToString();
                dataList.Add(_row);
            }
            return dataList;
        }

        /// <summary>
        /// 规范化数据库转化到界面显示
        /// </summary>
        /// <param name="row"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private double ChangeData(DataRow row,string name)
        {
            double result;
            if (row[name] is DBNull)
            {
                result = 0;
            }
            else
            {
                result = Convert.ToDouble(row[name]);
            }
            return result;
        }
        #endregion
        /// <summary>
        /// Public entry for the XML export; all work happens in SetDataToProjectInformation.
        /// </summary>
        public void ExportToXml(string[] initArry,string savePath)
        {
            SetDataToProjectInformation(initArry, savePath);
        }

        /// <summary>
        /// initArry must hold at least three strings, each a comma list of Key=InfoName pairs. Each
        /// key selects a model property, and its InfoName is looked up in obe_project_information
        /// rows of that section's INFO_TYPE. For example, "Name=X,PhoneNumber=Y" in the first entry
        /// sets callBidInfo.Name to the INFO_CONTENT of the row whose INFO_NAME is X. The tree
        /// below is then walked and the finished model written to savePath.
        /// </summary>
        private void SetDataToProjectInformation(string[] initArry,string savePath)
        {
            // One dictionary is reused for all three sections; the Clear calls below are needed
            // because keys such as Name, LegalRepresentative and PhoneNumber recur and Add throws
            // on a duplicate key.
            Dictionary<string, string> keyDic = new Dictionary<string, string>();

            //招标信息
            string[] infoArry = initArry[0].Split(',');
            // Queried before the pairs are parsed, so a database failure surfaces before any
            // malformed entry is noticed.
            string sqlString = "select * from obe_project_information where INFO_TYPE = '招标信息'";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, null);
            for (int i = 0; i < infoArry.Length; i++)
            {
                // A pair with no '=' makes pair[1] throw IndexOutOfRangeException; "Name=A=B"
                // keeps only A. A key repeated inside one entry makes Add throw ArgumentException.
                string[] pair = infoArry[i].Split('=');
                keyDic.Add(pair[0], pair[1]);
            }
            CallBidsInformation callBidInfo = new CallBidsInformation();
            // Each required key must be present in the entry, otherwise the indexer throws
            // KeyNotFoundException; an INFO_NAME with no matching row yields "".
            callBidInfo.Name = GetProInfoValue(keyDic["Name"], dataTable);
            callBidInfo.LegalRepresentative = GetProInfoValue(keyDic["LegalRepresentative"], dataTable);
            callBidInfo.ProjectLeader = GetProInfoValue(keyDic["ProjectLeader"], dataTable);
            callBidInfo.PhoneNumber = GetProInfoValue(keyDic["PhoneNumber"], dataTable);

            //投标信息
            infoArry = initArry[1].Split(',');
            sqlString = "select * from obe_project_information where INFO_TYPE = '投标信息'";
            dataTable = AccessHelper.ExecuteDatable(sqlString, null);
            keyDic.Clear();
            for (int i = 0; i < infoArry.Length; i++)
            {
                string[] pair = infoArry[i].Split('=');
                keyDic.Add(pair[0], pair[1]);
            }
            BidInformation bidInfo = new BidInformation();
            bidInfo.CompanyName = GetProInfoValue(keyDic["CompanyName"], dataTable);
            bidInfo.CompanyCode = GetProInfoValue(keyDic["CompanyCode"], dataTable);
            bidInfo.LegalRepresentative = GetProInfoValue(keyDic["LegalRepresentative"], dataTable);
            bidInfo.LinkMan = GetProInfoValue(keyDic["LinkMan"], dataTable);
            bidInfo.PhoneNumber = GetProInfoValue(keyDic["PhoneNumber"], dataTable);

            //工程信息
            infoArry = initArry[2].Split(',');
            sqlString = "select * from obe_project_information where INFO_TYPE = '工程信息'";
            dataTable = AccessHelper.ExecuteDatable(sqlString, null);
            keyDic.Clear();
            for (int i = 0; i < infoArry.Length; i++)
            {
                string[] pair = infoArry[i].Split('=');
                keyDic.Add(pair[0], pair[1]);
            }
            ProjectAllInfomation projAllInfo = new ProjectAllInfomation();
            // The third entry must supply all twelve keys read here; totals are exported as the
            // stored INFO_CONTENT text, not recomputed.
            projAllInfo.Code = GetProInfoValue(keyDic["Code"], dataTable);
            projAllInfo.Name = GetProInfoValue(keyDic["Name"], dataTable);
            projAllInfo.Explain = GetProInfoValue(keyDic["Explain"], dataTable);
            projAllInfo.Total = GetProInfoValue(keyDic["Total"], dataTable);
            projAllInfo.EstimateTotal = GetProInfoValue(keyDic["EstimateTotal"], dataTable);
            projAllInfo.BQItemTotal = GetProInfoValue(keyDic["BQItemTotal"], dataTable);
            projAllInfo.MeasureTotal = GetProInfoValue(keyDic["MeasureTotal"], dataTable);
            projAllInfo.OtherTotal = GetProInfoValue(keyDic["OtherTotal"], dataTable);
            projAllInfo.SafeTotal = GetProInfoValue(keyDic["SafeTotal"], dataTable);
            projAllInfo.GfeeTotal = GetProInfoValue(keyDic["GfeeTotal"], dataTable);
            projAllInfo.TaxesTotal = GetProInfoValue(keyDic["TaxesTotal"], dataTable);
            projAllInfo.EquipmentTotal = GetProInfoValue(keyDic["EquipmentTotal"], dataTable);

            // 单项工程信息
            sqlString = "select * from obe_construct_project where KIND = '02'";
            // Every KIND '02' row in the database becomes one exported entry; there is no
            // SUPPLIER_ID filter, so rows of all suppliers are included.
            dataTable = AccessHelper.ExecuteDatable(sqlString, null);
            List<SingelProjectInformation> singelProjList = new List<SingelProjectInformation>();
            SingelProjectInformation singelProjInfo;
            foreach (DataRow row in dataTable.Rows)
            {
                singelProjInfo = new SingelProjectInformation();
                // ToString turns NULL into an empty string and renders numbers with the current
                // culture's default formatting, so the exported totals are text copies of the
                // stored values.
                singelProjInfo.Code = row["PROJECT_CODE"].ToString();
                singelProjInfo.Name = row["PROJECT_NAME"].ToString();
                singelProjInfo.Total = row["TOTAL"].ToString();
                singelProjInfo.EstimateTotal = row["ZGJ"].ToString();
                singelProjInfo.BQItemTotal = row["SHITI_TOTAL"].ToString();
                singelProjInfo.MeasureTotal = row["CUOSHI_TOTAL"].ToString();
                singelProjInfo.TotalMeasure = row["TOTAL_MEASURE"].ToString();
                singelProjInfo.SingleMeasure = row["SINGLE_MEASURE"].ToString();
                singelProjInfo.OtherTotal = row["QTXM_TOTAL"].ToString();
                singelProjInfo.SafeTotal = row["SAFE_FEE"].ToString();
                singelProjInfo.GfeeTotal = row["GFEE"].ToString();
                singelProjInfo.TaxesTotal = row["SHUIJIN_TOTAL"].ToString();
                singelProjInfo.EquipmentTotal = row["SHEBEIFEI_TOTAL"].ToString();
                singelProjInfo.Id = row["CONSTRUCT_PROJECT_ID"].ToString();
                singelProjList.Add(singelProjInfo);
            }
            projAllInfo.SingelProjectInfoList = singelProjList;

            // The model receives projAllInfo while the parts are still empty; they are filled into
            // the same SingelProjectInformation objects on the next line, and serialization
            // happens only after that.
            YT_Bill_ExportXmlModel exportModel = new YT_Bill_ExportXmlModel("V1.0", "投标文件", callBidInfo, bidInfo, projAllInfo);
            SetDataToSingelProInfo(singelProjList);
            // The second argument is the root element name written to the file.
            XmlSerializerHelper.SerializerToFile<YT_Bill_ExportXmlModel>(exportModel, "工程量清单数据文件", savePath);
        }

        /// <summary>
        /// 填充单项工程下的单位工程信息
        /// </summary>
        private void SetDataToSingelProInfo(List<SingelProjectInformation> singelInfoList)
        {
            List<ProjectPartInformation> partInfoList;
            string sqlString;
            DataTable dataTable;
            ProjectPartInformation partInfo;
            foreach (SingelProjectInformation singelInfo in singelInfoList)
            {
                partInfoList = new List<ProjectPartInformation>();
                sqlString = "select * from obe_construct_project where PARENT_ID = ?";
                dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(singelInfo.Id));
                foreach (DataRow row in dataTable.Rows)
                {
                    partInfo = new ProjectPartInformation();
                    partInfo.Code = row["PROJECT_CODE"].ToString();
                    partInfo.Name = row["PROJECT_NAME"].ToString();
                    // ProjectStyle is always exported empty; REMARK is exported for parts but not
                    // for entries.
                    partInfo.ProjectStyle = "";
                    partInfo.Total = row["TOTAL"].ToString();
                    partInfo.EstimateTotal = row["ZGJ"].ToString();
                    partInfo.BQItemTotal = row["SHITI_TOTAL"].ToString();
                    partInfo.MeasureTotal = row["CUOSHI_TOTAL"].ToString();
                    partInfo.TotalMeasure = row["TOTAL_MEASURE"].ToString();
                    partInfo.SingleMeasure = row["SINGLE_MEASURE"].ToString();
                    partInfo.OtherTotal = row["QTXM_TOTAL"].ToString();
                    partInfo.SafeTotal = row["SAFE_FEE"].ToString();
                    partInfo.GfeeTotal = row["GFEE"].ToString();
                    partInfo.TaxesTotal = row["SHUIJIN_TOTAL"].ToString();
                    partInfo.EquipmentTotal = row["SHEBEIFEI_TOTAL"].ToString();
                    partInfo.Remark = row["REMARK"].ToString();
                    partInfo.Id = row["CONSTRUCT_PROJECT_ID"].ToString();
                    partInfoList.Add(partInfo);
                }
                singelInfo.PartInfoList = partInfoList;
                SetDataToProjectPart(singelInfo.PartInfoList);
            }
        }

        /// <summary>
        /// SetProctPart fills each part object in place and returns that same object, so the parts
        /// already attached to singelInfo.PartInfoList end up complete.
        /// </summary>
        private void SetDataToProjectPart(List<ProjectPartInformation> PartInfoList)
        {
            List<ProjectPartInformation> resultList = new List<ProjectPartInformation>();
            foreach (ProjectPartInformation partInfo in PartInfoList)
            {
                resultList.Add(SetProctPart(partInfo));
            }
            PartInfoList = resultList;
        }

        /// <summary>
        /// Eight independent queries keyed by the part's id fill eight sections; none depends on
        /// another's result, so their order is free.
        /// </summary>
        private ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            partInfo.BQitem = SetBQItem(partInfo.Id);
            partInfo.Othr = SetOther(partInfo.Id);
            partInfo.Msure = SetMeasure(partInfo.Id);
            partInfo.AddTax = SetAddTaxItem(partInfo.Id);
            partInfo.JxsTax = SetJxsTaxItem(partInfo.Id);
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            partInfo.MaterialOther = SetMaterialSumItem(partInfo.Id);
            partInfo.Zbr = SetMaterialZBRItem(partInfo.Id);
            return partInfo;
        }

        /// <summary>
        /// 招标人提供材料
        /// </summary>
        private ZBR SetMaterialZBRItem(string id)
        {
            string sqlString = "select * from obe_material_summary where PROVIDER = '1' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            ZBR zbr = new ZBR();
            List<ZBRbill> billList = new List<ZBRbill>();
            ZBRbill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new ZBRbill();
                bill.DisNo = row["DISP_NO"].ToString();
                bill.Name = row["MATERIAL_NAME"].ToString();
                bill.SDDD = row["DELIVERY_PLACE"].ToString();
                bill.Specification = row["SPECIFICATION"].ToString();
                bill.Total = row["TOTAL"].ToString();
                bill.Unit = row["UNIT"].ToString();
                bill.Qty = row["QUANTITY"].ToString();
                bill.Price = row["PRICE"].ToString();
                bill.Remark = row["REMARK"].ToString();
                bill.Sdsj = row["SDSJ"].ToString();
                bill.Zldj = row["ZLDJ"].ToString();
                billList.Add(bill);
            }
            zbr.MaterialList = billList;
            return zbr;
        }

        /// <summary>
        /// Selects material rows of KIND '04' for the project, again without an ORDER BY.
        /// </summary>
        private MaterialOther SetMaterialSumItem(string id)
        {
            string sqlString = "select * from obe_material_summary where KIND='04' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            MaterialOther materialOther = new MaterialOther();
            List<MaterialBill> billList = new List<MaterialBill>();
            MaterialBill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new MaterialBill();
                bill.DisNo = row["DISP_NO"].ToString();
                bill.Name = row["MATERIAL_NAME"].ToString();
                bill.Code = row["MATERIAL_CODE"].ToString();
                bill.Specification = row["SPECIFICATION"].ToString();
                bill.ProductionPlace = row["PRODUCTION_PLACE"].ToString();
                bill.Manufactor = row["MANUFACTOR"].ToString();
                bill.Total = row["TOTAL"].ToString();
                bill.Unit = row["UNIT"].ToString();
                bill.Qty = row["QUANTITY"].ToString();
                bill.Price = row["PRICE"].ToString();
                bill.Remark = row["REMARK"].ToString();
                billList.Add(bill);
            }
            materialOther.MaterialList = billList;
            return materialOther;
        }

        /// <summary>
        /// Ordered by SORT_NO so the exported summary lines follow the order shown in the grid.
        /// </summary>
        private UnitSumary SetUnitSumItem(string id)
        {
            string sqlString = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            UnitSumary unitSumary = new UnitSumary();
            List<UnitSumaryBill> billList = new List<UnitSumaryBill>();
            UnitSumaryBill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new UnitSumaryBill();
                bill.DisNo = row["DISP_NO"].ToString();
                bill.Name = row["SUMMARY_NAME"].ToString();
                bill.Formula = row["FORMULA"].ToString();
                bill.Rate = row["RATE"].ToString();
                bill.Total = row["TOTAL"].ToString();
                bill.RgTotal = row["ARTIFICIAL_TOTAL"].ToString();
                bill.ClTotal = row["MATERIAL_TOTAL"].ToString();
                bill.JxTotal = row["MECHANICAL_TOTAL"].ToString();
                billList.Add(bill);
            }
            unitSumary.UnitSumList = billList;
            return unitSumary;
        }

        /// <summary>
        /// Ordered by SORT_NO; only display number, name and total are exported.
        /// </summary>
        private JxsTaxOther SetJxsTaxItem(string id)
        {
            string sqlString = "select * from obe_jxs_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            JxsTaxOther jxsTax = new JxsTaxOther();
            List<JxsTaxBill> billList = new List<JxsTaxBill>();
            JxsTaxBill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new JxsTaxBill();
                bill.DisNo = row["DISP_NO"].ToString();
                bill.Name = row["JXS_NAME"].ToString();
                bill.Total = row["JXS_TOTAL"].ToString();
                billList.Add(bill);
            }
            jxsTax.JxsBillList = billList;
            return jxsTax;
        }

        /// <summary>
        /// FORMULA is exported as the Csxs field, keeping the stored text rather than the double
        /// used by the grid mapper.
        /// </summary>
        private AddTaxOther SetAddTaxItem(string id)
        {
            string sqlString = "select * from obe_add_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            AddTaxOther addTax = new AddTaxOther();
            List<AddTaxBill> billList = new List<AddTaxBill>();
            AddTaxBill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new AddTaxBill();
                bill.Code = row["TAX_CODE"].ToString();
                bill.Name = row["TAX_NAME"].ToString();
                bill.Unit = row["TAX_UNIT"].ToString();
                bill.Qty = row["TAX_QUANTITY"].ToString();
                bill.Csxs = row["FORMULA"].ToString();
                bill.Csjg = row["CSJG"].ToString();
                bill.Csjghj = row["CSJGHJ"].ToString();
                bill.Hsjg = row["HSJG"].ToString();
                bill.Hsjghj = row["HSJGHJ"].ToString();
                bill.Jxsehj = row["JXSEHJ"].ToString();
                bill.Xxsehj = row["XXSEHJ"].ToString();
                billList.Add(bill);
            }
            addTax.AddTaxList = billList;
            return addTax;
        }

        /// <summary>
        /// 分部分项清单，清单下挂定额
        /// </summary>
        private BQItem SetBQItem(string id)
        {
            string sqlString = "select * from obe_bill_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            BQItem bqItem = new BQItem();
            List<BQItemBill> billList = new List<BQItemBill>();
            // Detail rows that come before any KIND '02' row attach to this starting object, which
            // is never added to billList, so they do not appear in the export.
            BQItemBill bill = new BQItemBill();
            foreach (DataRow row in dataTable.Rows)
            {
                // Exact text comparison: a KIND of "2" or " 02" counts as a detail row.
                if (row["KIND"].ToString().Equals("02"))
                {
                    bill = new BQItemBill();
                    bill.OrderNumber = row["DISP_NO"].ToString();
                    bill.Code = row["BILL_CODE"].ToString();
                    bill.Name = row["BILL_NAME"].ToString();
                    bill.Feature = row["PROJECT_ATTR"].ToString();
                    bill.Unit = row["UNIT"].ToString();
                    bill.Quantity = row["QUANTITY"].ToString();
                    bill.Content = row["CONTENT"].ToString();
                    bill.Price = row["PRICE"].ToString();
                    bill.Total = row["TOTAL"].ToString();
                    bill.Labour = row["RFEE"].ToString();
                    bill.Material = row["CFEE"].ToString();
                    bill.Equiment = row["JFEE"].ToString();
                    bill.Manage = row["MANAGER_FEE"].ToString();
                    // Profit is always exported empty for bills and detail lines alike.
                    bill.Profit = "";
                    bill.DeBillList = new List<BQDEBill>();
                    billList.Add(bill);
                }
                else
                {
                    SetDEBill(bill, row);
                }
            }
            bqItem.BQitemBillList = billList;
            return bqItem;
        }

        /// <summary>
        /// Copies the same thirteen fields as a bill, under the detail type, and appends it to the
        /// given bill.
        /// </summary>
        private void SetDEBill(BQItemBill bq, DataRow _row)
        {
            BQDEBill deBill = new BQDEBill();
            deBill.OrderNumber = _row["DISP_NO"].ToString();
            deBill.Code = _row["BILL_CODE"].ToString();
            deBill.Name = _row["BILL_NAME"].ToString();
            deBill.Feature = _row["PROJECT_ATTR"].ToString();
            deBill.Unit = _row["UNIT"].ToString();
            deBill.Quantity = _row["QUANTITY"].ToString();
            deBill.Content = _row["CONTENT"].ToString();
            deBill.Price = _row["PRICE"].ToString();
            deBill.Total = _row["TOTAL"].ToString();
            deBill.Labour = _row["RFEE"].ToString();
            deBill.Material = _row["CFEE"].ToString();
            deBill.Equiment = _row["JFEE"].ToString();
            deBill.Manage = _row["MANAGER_FEE"].ToString();
            deBill.Profit = "";
            // Bills created in SetBQItem already have a list; this guard covers a bill built
            // elsewhere, such as the starting object in SetBQItem.
            if (bq.DeBillList == null)
            {
                bq.DeBillList = new List<BQDEBill>();
            }
            bq.DeBillList.Add(deBill);
        }

        /// <summary>
        /// 其他项目
        /// </summary>
        private OtherProjectEx SetOther(string id)
        {
            string sqlString = "select * from obe_extra_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            OtherProjectEx otherProject = new OtherProjectEx();
            Estimate estimate = new Estimate();
            estimate.EstBillList = new List<EstimateBill>();
            ZLMoneyForOther zlMoney = new ZLMoneyForOther();
            zlMoney.ProjectForZLList = new List<ZLMoneyBill>();
            EstimateOther clEstimate = new EstimateOther();
            EstimateOther sbEstimate = new EstimateOther();
            EstimateOther gcEstimate = new EstimateOther();
            UnderTakeServiceCharge serviceCharge = new UnderTakeServiceCharge();
            serviceCharge.UnderTakeServiceChargeBill = new List<UnderTakeServiceChargeBill>();
            DayWorkOther dayWork = new DayWorkOther();
            dayWork.ProjectForDayList = new List<DayWorkBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                // A name appearing twice overwrites the header fields with the later row, but its
                // detail query runs again and appends a second copy of the detail rows to the same
                // list.
                if (row["EXTRA_NAME"].ToString() == "暂估价")
                {
                    estimate.MoneyAmount = row["TOTAL"].ToString();
                    estimate.OrderNumber = row["DISP_NO"].ToString();
                    estimate.Remark = row["REMARK"].ToString();
                    // The detail lines come from obe_material_summary rows flagged IS_ZGJ '是', not
                    // from the extra table.
                    GetEstimateList(estimate.EstBillList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "暂列金额")
                {
                    zlMoney.MoneyAmount = row["TOTAL"].ToString();
                    zlMoney.OrderNumber = row["DISP_NO"].ToString();
                    zlMoney.Remark = row["REMARK"].ToString();
                    zlMoney.Unit = row["UNIT"].ToString();
                    GetZLMoneyList(zlMoney.ProjectForZLList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "材料暂估价")
                {
                    // These three sections export only the header row; no detail list is loaded
                    // for them.
                    clEstimate.MoneyAmount = row["TOTAL"].ToString();
                    clEstimate.OrderNumber = row["DISP_NO"].ToString();
                    clEstimate.Remark = row["REMARK"].ToString();
                }
                else if (row["EXTRA_NAME"].ToString() == "设备暂估价")
                {
                    sbEstimate.MoneyAmount = row["TOTAL"].ToString();
                    sbEstimate.OrderNumber = row["DISP_NO"].ToString();
                    sbEstimate.Remark = row["REMARK"].ToString();
                }
                else if (row["EXTRA_NAME"].ToString() == "专业工程暂估价")
                {
                    gcEstimate.MoneyAmount = row["TOTAL"].ToString();
                    gcEstimate.OrderNumber = row["DISP_NO"].ToString();
                    gcEstimate.Remark = row["REMARK"].ToString();
                }
                else if (row["EXTRA_NAME"].ToString() == "计日工")
                {
                    dayWork.MoneyAmount = row["TOTAL"].ToString();
                    dayWork.OrderNumber = row["DISP_NO"].ToString();
                    dayWork.Remark = row["REMARK"].ToString();
                    GetDayWorkList(dayWork.ProjectForDayList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "总承包服务费")
                {
                    serviceCharge.MoneyAmount = row["TOTAL"].ToString();
                    serviceCharge.OrderNumber = row["DISP_NO"].ToString();
                    serviceCharge.Remark = row["REMARK"].ToString();
                    GetServiceCostList(serviceCharge.UnderTakeServiceChargeBill, id);
                }
            }
            otherProject.Estimate = estimate;
            otherProject.ZLMoney = zlMoney;
            otherProject.CLEstimate = clEstimate;
            otherProject.SBEstimate = sbEstimate;
            otherProject.GCEstimate = gcEstimate;
            otherProject.UnderTakeServiceCharge = serviceCharge;
            otherProject.DayWorkOther = dayWork;
            return otherProject;
        }

        /// <summary>
        /// Appends into the caller's list, which is the one stored on the Estimate object, and
        /// returns that same list.
        /// </summary>
        private List<EstimateBill> GetEstimateList(List<EstimateBill> estBillList, string id)
        {
            string sqlString = "select * from obe_material_summary where PROJECT_ID = ? and IS_ZGJ= '是' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            EstimateBill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new EstimateBill();
                bill.MoneyAmount = row["TOTAL"].ToString();
                bill.Name = row["MATERIAL_NAME"].ToString();
                bill.OrderNumber = row["DISP_NO"].ToString();
                bill.Remark = row["REMARK"].ToString();
                bill.Unit = row["UNIT"].ToString();
                estBillList.Add(bill);
            }
            return estBillList;
        }

        /// <summary>
        /// Detail rows come from obe_provisional_sums for the project, in SORT_NO order.
        /// </summary>
        private List<ZLMoneyBill> GetZLMoneyList(List<ZLMoneyBill> zLMoneyList, string id)
        {
            string sqlString = "select * from obe_provisional_sums where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            ZLMoneyBill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new ZLMoneyBill();
                bill.MoneyAmount = row["TOTAL"].ToString();
                bill.Name = row["PROVISIONAL_NAME"].ToString();
                bill.OrderNumber = row["DISP_NO"].ToString();
                bill.Unit = row["UNIT"].ToString();
                zLMoneyList.Add(bill);
            }
            return zLMoneyList;
        }

        /// <summary>
        /// PROFIT is exported as ProjectCost.
        /// </summary>
        private List<UnderTakeServiceChargeBill> GetServiceCostList(List<UnderTakeServiceChargeBill> serviceList, string id)
        {
            string sqlString = "select * from obe_service_costs where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            UnderTakeServiceChargeBill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new UnderTakeServiceChargeBill();
                bill.MoneyAmount = row["TOTAL"].ToString();
                bill.Name = row["SERVICE_NAME"].ToString();
                bill.OrderNumber = row["DISP_NO"].ToString();
                bill.Rate = row["RATE"].ToString();
                bill.ProjectCost = row["PROFIT"].ToString();
                serviceList.Add(bill);
            }
            return serviceList;
        }

        /// <summary>
        /// QTY is exported as the stored text, unlike the grid mapper, which rounds it to an
        /// integer.
        /// </summary>
        private List<DayWorkBill> GetDayWorkList(List<DayWorkBill> workList, string id)
        {
            string sqlString = "select * from obe_day_works where PROJECT_ID = ?  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            DayWorkBill bill;
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new DayWorkBill();
                bill.MoneyAmount = row["TOTAL"].ToString();
                bill.Name = row["WORKS_NAME"].ToString();
                bill.OrderNumber = row["DISP_NO"].ToString();
                bill.Price = row["PRICE"].ToString();
                bill.Qty = row["QTY"].ToString();
                bill.Unit = row["UNIT"].ToString();
                workList.Add(bill);
            }
            return workList;
        }

        /// <summary>
        /// 措施项目，分为单价措施和总价措施
        /// </summary>
        private MeasureProjectEx SetMeasure(string id)
        {
            string sqlString = "select * from obe_measure_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, IdParameter(id));
            MeasureProjectEx measureProject = new MeasureProjectEx();
            PriceMeasure priceMeasure = new PriceMeasure();
            TotalMeasure totalMeasure = new TotalMeasure();
            List<PriceMeasureBill> priceBillList = new List<PriceMeasureBill>();
            List<TotalMeasureBill> totalBillList = new List<TotalMeasureBill>();
            // These starting objects are never added to the lists; a detail row arriving before
            // any bill of its group is attached to them and so left out of the export.
            TotalMeasureBill totalBill = new TotalMeasureBill();
            PriceMeasureBill priceBill = new PriceMeasureBill();
            foreach (DataRow row in dataTable.Rows)
            {
                // Trim makes trailing spaces in the category harmless; any other category,
                // including empty, falls to the price-measure branch.
                if (row["CSHZMLB"].ToString().Trim() == "总价项目")
                {
                    // A single '-' anywhere in the code marks a detail line, so a bill code
                    // containing a hyphen is treated as a detail too.
                    if (!row["MEASURE_CODE"].ToString().Contains("-"))
                    {
                        totalBill = new TotalMeasureBill();
                        totalBill.Code = row["MEASURE_CODE"].ToString();
                        totalBill.MoneyAmount = row["TOTAL"].ToString();
                        totalBill.Name = row["MEASURE_NAME"].ToString();
                        totalBill.OrderNumber = row["DISP_NO"].ToString();
                        totalBill.Rate = row["RATE"].ToString();
                        totalBill.Labour = row["RFEE"].ToString();
                        totalBill.Material = row["CFEE"].ToString();
                        totalBill.Equiment = row["JFEE"].ToString();
                        totalBill.TotalDEList = new List<TotalDEBill>();
                        totalBillList.Add(totalBill);
                    }
                    else
                    {
                        TotalDEBill(totalBill, row);
                    }
                }
                else if (!row["MEASURE_CODE"].ToString().Contains("-"))
                {
                    priceBill = new PriceMeasureBill();
                    priceBill.Code = row["MEASURE_CODE"].ToString();
                    priceBill.Content = row["CONTENT"].ToString();
                    priceBill.Equiment = row["JFEE"].ToString();
                    priceBill.Estimate = row["ZGJ"].ToString();
                    priceBill.Feature = row["PROJECT_ATTR"].ToString();
                    priceBill.Labour = row["RFEE"].ToString();
                    priceBill.Manage = row["MANAGER_FEE"].ToString();
                    priceBill.Material = row["CFEE"].ToString();
                    priceBill.Name = row["MEASURE_NAME"].ToString();
                    priceBill.OrderNumber = row["DISP_NO"].ToString();
                    priceBill.Other = "";
                    priceBill.Price = row["PRICE"].ToString();
                    priceBill.Profit = row["PROFIT_FEE"].ToString();
                    priceBill.Quantity = row["QUANTITY"].ToString();
                    priceBill.Total = row["TOTAL"].ToString();
                    priceBill.Unit = row["UNIT"].ToString();
                    priceBill.PriceDEList = new List<PriceDEBill>();
                    priceBillList.Add(priceBill);
                }
                else
                {
                    PriceDEBill(priceBill, row);
                }
            }
            priceMeasure.PriceMsureBillList = priceBillList;
            totalMeasure.TotalMsureBillList = totalBillList;
            measureProject.PriceMsure = priceMeasure;
            measureProject.TotalMsure = totalMeasure;
            return measureProject;
        }

        /// <summary>
        /// Appends to the list created when the bill was made in SetMeasure; PROFIT_FEE is exported
        /// as Profit and Other is always empty.
        /// </summary>
        private void PriceDEBill(PriceMeasureBill priceBill, DataRow _row)
        {
            PriceDEBill deBill = new PriceDEBill();
            deBill.Code = _row["MEASURE_CODE"].ToString();
            deBill.Content = _row["CONTENT"].ToString();
            deBill.Equiment = _row["JFEE"].ToString();
            deBill.Estimate = _row["ZGJ"].ToString();
            deBill.Feature = _row["PROJECT_ATTR"].ToString();
            deBill.Labour = _row["RFEE"].ToString();
            deBill.Manage = _row["MANAGER_FEE"].ToString();
            deBill.Material = _row["CFEE"].ToString();
            deBill.Name = _row["MEASURE_NAME"].ToString();
            deBill.OrderNumber = _row["DISP_NO"].ToString();
            deBill.Other = "";
            deBill.Price = _row["PRICE"].ToString();
            deBill.Profit = _row["PROFIT_FEE"].ToString();
            deBill.Quantity = _row["QUANTITY"].ToString();
            deBill.Total = _row["TOTAL"].ToString();
            deBill.Unit = _row["UNIT"].ToString();
            priceBill.PriceDEList.Add(deBill);
        }

        /// <summary>
        /// Exports eight fields; the total-measure detail carries rate and cost splits but no
        /// quantity or price.
        /// </summary>
        private void TotalDEBill(TotalMeasureBill totalBill, DataRow _row)
        {
            TotalDEBill deBill = new TotalDEBill();
            deBill.Code = _row["MEASURE_CODE"].ToString();
            deBill.MoneyAmount = _row["TOTAL"].ToString();
            deBill.Name = _row["MEASURE_NAME"].ToString();
            deBill.OrderNumber = _row["DISP_NO"].ToString();
            deBill.Rate = _row["RATE"].ToString();
            deBill.Labour = _row["RFEE"].ToString();
            deBill.Material = _row["CFEE"].ToString();
            deBill.Equiment = _row["JFEE"].ToString();
            totalBill.TotalDEList.Add(deBill);
        }

        /// <summary>
        /// 按信息名称获取信息内容
        /// </summary>
        private string GetProInfoValue(string key, DataTable dataTable)
        {
            string result = "";
            string infoName;
            foreach (DataRow row in dataTable.Rows)
            {
                infoName = row["INFO_NAME"].ToString();
                if (infoName == key)
                {
                    result = row["INFO_CONTENT"].ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// A null id becomes an empty string, so it matches rows whose PROJECT_ID is empty rather
        /// than NULL rows.
        /// </summary>
        private static OleDbParameter[] IdParameter(string id)
        {
            return new OleDbParameter[] { new OleDbParameter("@ID", (object)id ?? "") };
        }

        /// <summary>
        /// SUM over no rows returns NULL, which arrives as DBNull, and a missing result arrives as
        /// null; both count as 0.
        /// </summary>
        private static double ScalarToDouble(object value)
        {
            return (value == null || value is DBNull) ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// Order matches "SUMMARY_NAME in (?) and PROJECT_ID = ?". A single parameter inside IN
        /// compares against one whole value, so a fee name containing commas is matched as that
        /// entire string, not as a list.
        /// </summary>
        private static OleDbParameter[] NameAndIdParameters(string name, string id)
        {
            return new OleDbParameter[]
            {
                new OleDbParameter("@NAME", (object)name ?? ""),
                new OleDbParameter("@ID", (object)id ?? "")
            };
        }

        /// <summary>
        /// Loads the fee names, zeroes the roll-up columns of every tree row, rolls each KIND '03'
        /// row's summary sums into itself and its parent, then sums the KIND '02' rows and adds
        /// those sums to KIND '01' rows and the project information. The zeroing must come first
        /// because parents are updated with +=; without it a second run would double the totals.
        /// </summary>
        public void StatisticsProject(string feePath)                                        // 统计工程价格，目录树用
        {
            // An empty or missing path skips loading, leaving any previously loaded model in
            // place.
            if (!(string.IsNullOrEmpty(feePath)) && File.Exists(feePath))
            {
                fee = XmlSerializerHelper.DeserializerFromFile<FeeModel>(feePath, "FeeItem");
            }
            // Hejia and jxse are not assigned among these defaults, so without a fee file they
            // keep whatever FeeModel itself starts with.
            if (fee == null)
            {
                fee = new FeeModel();
                fee.Shiti = "分部分项工程";
                fee.Cuoshi = "措施项目";
                fee.Qita = "其他项目";
                fee.Guifei = "规费";
                fee.Shuijin = "税金";
                fee.Zgj = "暂估价";
                fee.Danjia = "单价措施项";
                fee.Zongjia = "总价措施项";
                fee.Shebei = "设备费";
                fee.Anquan = "安全生产、文明施工费";
                fee.Zygczgj = "专业工程暂估价";
                fee.Zlj = "暂列金额";
            }

            // Applies to every row, whatever its KIND or SUPPLIER_ID.
            string sqlString = "update obe_construct_project set TOTAL = 0,ZGJ=0,SHITI_TOTAL=0,CUOSHI_TOTAL=0,TOTAL_MEASURE=0,SINGLE_MEASURE=0,QTXM_TOTAL=0,GFEE=0,SAFE_FEE=0,SHUIJIN_TOTAL=0,SHEBEIFEI_TOTAL=0,JXSE=0";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });

            // 更新所有单位工程信息
            sqlString = "select * from obe_construct_project where KIND = '03'";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlString, new OleDbParameter[] { });
            int upCount = 0;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // StatisticsSummary returns 1 per row when it completes, so upCount equals the
                // number of KIND '03' rows and is 0 only when there are none.
                upCount += StatisticsSummary(dataRow["PARENT_ID"].ToString(), dataRow["CONSTRUCT_PROJECT_ID"].ToString());

            }
            if (upCount == 0)
            {
                LogHelper.WriteLog(string.Format("upStatisticsSummary error, upCount = {0}", upCount));
            }

            // 统计子单位工程
            sqlString = "select sum(TOTAL) from obe_construct_project where KIND = '02'";
            // Read only after every KIND '03' row has been processed, so these sums include the
            // amounts just added to the parents.
            double totalFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(ZGJ) from obe_construct_project where KIND = '02'";
            double zgjFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(SHITI_TOTAL) from obe_construct_project where KIND = '02'";
            double shitiFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(CUOSHI_TOTAL) from obe_construct_project where KIND = '02'";
            double cuoshiFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(TOTAL_MEASURE) from obe_construct_project where KIND = '02'";
            double totalmeaFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(SINGLE_MEASURE) from obe_construct_project where KIND = '02'";
            double singlemeaFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(QTXM_TOTAL) from obe_construct_project where KIND = '02'";
            double qtxmtotal = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(SAFE_FEE) from obe_construct_project where KIND = '02'";
            double safeFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(GFEE) from obe_construct_project where KIND = '02'";
            double gFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(SHUIJIN_TOTAL) from obe_construct_project where KIND = '02'";
            double shuijinFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'";
            double shebeifeiFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            sqlString = "select sum(JXSE) from obe_construct_project where KIND = '02'";
            double jxseFee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { }));

            GCFee feeArray = new GCFee();
            feeArray.Total = totalFee;
            feeArray.ZGJ = zgjFee;
            feeArray.FBFX = shitiFee;
            feeArray.Cuoshi = cuoshiFee;
            feeArray.TotalMeasure = totalmeaFee;
            feeArray.SingleMeasure = singlemeaFee;
            feeArray.Qtxmtotal = qtxmtotal;
            feeArray.Safee = safeFee;
            feeArray.Gfee = gFee;
            feeArray.Shuijintotal = shuijinFee;
            feeArray.Shebeifeitotal = shebeifeiFee;
            feeArray.JXSE = jxseFee;

            // Receives all twelve sums, but its update adds only eight of them to KIND '01' rows.
            StatisticsSinglePro(feeArray);

        }

        /// <summary>
        /// For each of twelve categories, sums TOTAL of the child's rows whose name matches the fee
        /// entry, adds that sum to the parent's column and overwrites the child's column with it.
        /// For example, matching rows of 1200 and 300 give 1500; the parent's column goes from 0 to
        /// 1500, and a second child contributing 500 brings it to 2000. Requires fee to be set
        /// first.
        /// </summary>
        private int StatisticsSummary(string parentId, string constructId)
        {
            // 统计总价
            string sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            object numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Hejia, constructId));
            // No matching rows gives DBNull, which becomes 0, so the parent is unchanged and the
            // child's column is set to 0.
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set TOTAL=TOTAL+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            // The sum comes from obe_project_summary, not from these columns, so updating the
            // parent before the child gives the same result.
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新合计

            sqlString = "update obe_construct_project set TOTAL=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计暂估价
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Zgj, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set ZGJ=ZGJ+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新暂估价总计

            sqlString = "update obe_construct_project set ZGJ=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计分部分项
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Shiti, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set SHITI_TOTAL=SHITI_TOTAL+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新分部分项

            sqlString = "update obe_construct_project set SHITI_TOTAL=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计措施
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Cuoshi, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set CUOSHI_TOTAL=CUOSHI_TOTAL+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新措施

            sqlString = "update obe_construct_project set CUOSHI_TOTAL=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计单价措施
            sqlString = "select sum(TOTAL) from obe_measure_table where CSHZMLB in (?) and PROJECT_ID = ? and kind='02'";
            // The unit-price and total-price measure sums read obe_measure_table, matching CSHZMLB
            // against the fee name and requiring kind '02'; Access treats the lowercase column
            // name the same as KIND.
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Danjia, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set SINGLE_MEASURE=SINGLE_MEASURE+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新单价措施项

            sqlString = "update obe_construct_project set SINGLE_MEASURE=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            //统计总价措施项
            sqlString = "select sum(TOTAL) from obe_measure_table where CSHZMLB in (?) and PROJECT_ID = ? and kind='02'";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Zongjia, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set TOTAL_MEASURE=TOTAL_MEASURE+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新总价措施项

            sqlString = "update obe_construct_project set TOTAL_MEASURE=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计其他
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Qita, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set QTXM_TOTAL=QTXM_TOTAL+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新其他

            sqlString = "update obe_construct_project set QTXM_TOTAL=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计税金
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Shuijin, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set SHUIJIN_TOTAL=SHUIJIN_TOTAL+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新税金

            sqlString = "update obe_construct_project set SHUIJIN_TOTAL=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计设备
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Shebei, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set SHEBEIFEI_TOTAL=SHEBEIFEI_TOTAL+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新设备

            sqlString = "update obe_construct_project set SHEBEIFEI_TOTAL=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            //统计进项税额
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            // Uses fee.jxse, which StatisticsProject does not set among its defaults.
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.jxse, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set JXSE=JXSE+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新进项税额

            sqlString = "update obe_construct_project set JXSE=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计规费
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Guifei, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set GFEE=GFEE+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新规费

            sqlString = "update obe_construct_project set GFEE=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // 统计安全生产文明施工费
            sqlString = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in (?) and PROJECT_ID = ?";
            numb = AccessHelper.ExecuteScalar(sqlString, NameAndIdParameters(fee.Anquan, constructId));
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "update obe_construct_project set SAFE_FEE=SAFE_FEE+" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(parentId));//更新安全生产文明施工费

            sqlString = "update obe_construct_project set SAFE_FEE=" + Convert.ToDouble(numb) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlString, IdParameter(constructId));

            // Any failing query throws out of the method, so the value is always 1 when it
            // returns.
            return 1;
        }

        /// <summary>
        /// Adds the KIND '02' sums to every KIND '01' row, then writes totals as text into
        /// obe_project_Information rows chosen by INFO_CODE. It ends with two sums from
        /// obe_extra_table taken across all projects. Relies on fee having been set by
        /// StatisticsProject.
        /// </summary>
        private void StatisticsSinglePro(GCFee feeArray)
        {
            // Only TOTAL, SHITI_TOTAL, CUOSHI_TOTAL, QTXM_TOTAL, GFEE, SAFE_FEE, SHUIJIN_TOTAL and
            // JXSE are added; ZGJ, TOTAL_MEASURE, SINGLE_MEASURE and SHEBEIFEI_TOTAL on KIND '01'
            // rows stay as zeroed at the start.
            string sqlString = "update obe_construct_project set TOTAL=TOTAL+" + feeArray.Total + ",SHITI_TOTAL=SHITI_TOTAL+" + feeArray.FBFX + ",CUOSHI_TOTAL=CUOSHI_TOTAL+" + feeArray.Cuoshi + ",QTXM_TOTAL=QTXM_TOTAL+" + feeArray.Qtxmtotal + ",GFEE=GFEE+" + feeArray.Gfee + ",SAFE_FEE=SAFE_FEE+" + feeArray.Safee + ",SHUIJIN_TOTAL=SHUIJIN_TOTAL+" + feeArray.Shuijintotal + ",JXSE=JXSE+" + feeArray.JXSE + " where KIND = '01'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });

            // 工程造价信息更新
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + feeArray.Total + "' where INFO_CODE = 'GCGCZZJX'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
            RMBConvert rMBConvert = new RMBConvert();
            // The total is converted from double to decimal and the text returned by
            // RMBConvert.RMBMoney is stored under a second INFO_CODE beside the numeric total.
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + rMBConvert.RMBMoney(Convert.ToDecimal(feeArray.Total)) + "' where INFO_CODE = 'GCGCZZJD'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + feeArray.FBFX + "' where INFO_CODE = 'GCFBFXGCLQD'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + feeArray.Cuoshi + "' where INFO_CODE = 'GCCSXMQD'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + feeArray.Qtxmtotal + "' where INFO_CODE = 'GCQTXMQD'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + feeArray.Gfee + "' where INFO_CODE = 'GCGF'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + feeArray.Shuijintotal + "' where INFO_CODE = 'GCSJ'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + feeArray.Safee + "' where INFO_CODE = 'GCAQSCWMSGF'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });

            //暂列金额 暂估价
            sqlString = "select sum(TOTAL) from obe_extra_table where EXTRA_NAME in (?)";
            // No PROJECT_ID condition, so this sums matching rows of every project in the
            // database; a null fee name binds as an empty string.
            object numb = AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { new OleDbParameter("@NAME", (object)fee.Zlj ?? "") });
            numb = (numb is DBNull) ? 0 : numb;
            sqlString = "select sum(TOTAL) from obe_extra_table where EXTRA_NAME in (?)";
            object zgjzygcnumb = AccessHelper.ExecuteScalar(sqlString, new OleDbParameter[] { new OleDbParameter("@NAME", (object)fee.Zygczgj ?? "") });
            zgjzygcnumb = (zgjzygcnumb is DBNull) ? 0 : zgjzygcnumb;
            // numb is 0 or the raw sum object, so its default ToString is the text stored.
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + numb + "' where INFO_CODE = 'GCZLJE'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
            sqlString = "update obe_project_Information set INFO_CONTENT = '" + zgjzygcnumb + "' where INFO_CODE = 'GCZYGCZGJ'";
            AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { });
        }
        /// <summary>
        /// 清除表中数据，便于插入新数据
        /// </summary>
        public void ClearAccessDBTable(string projectID = "", string tableName = "")
        {
            if (string.IsNullOrEmpty(tableName))
            {
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_project_summary where PROJECT_ID = ?", IdParameter(projectID));
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_bill_table where PROJECT_ID = ? ", IdParameter(projectID));
                // Only rows whose category is exactly '单价项目' or '总价项目' are removed; measure rows
                // with any other CSHZMLB survive.
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_measure_table where PROJECT_ID = ? and CSHZMLB = '单价项目'", IdParameter(projectID));
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_measure_table where PROJECT_ID = ? and CSHZMLB = '总价项目'", IdParameter(projectID));
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_extra_table where PROJECT_ID = ?", IdParameter(projectID));
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_material_summary where PROJECT_ID = ?", IdParameter(projectID));
            }
            if (string.Equals(tableName, "ProjectSummary"))
            {
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_project_summary where PROJECT_ID = ?", IdParameter(projectID));
            }
            if (string.Equals(tableName, "BillTable"))
            {

                AccessHelper.ExecuteNonQuery("DELETE FROM obe_bill_table where PROJECT_ID = ? ", IdParameter(projectID));
            }
            if (string.Equals(tableName, "Measure"))
            {
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_measure_table where PROJECT_ID = ? and CSHZMLB = '单价项目'", IdParameter(projectID));
            }
            // "Measure" matches both this block and the previous one, so both measure categories
            // are cleared.
            if (string.Equals(tableName, "Measure"))
            {
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_measure_table where PROJECT_ID = ? and CSHZMLB = '总价项目'", IdParameter(projectID));
            }
            if (string.Equals(tableName, "OtherProject"))
            {
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_extra_table where PROJECT_ID = ?", IdParameter(projectID));
            }
            if (string.Equals(tableName, "Material"))
            {
                AccessHelper.ExecuteNonQuery("DELETE FROM obe_material_summary where PROJECT_ID = ?", IdParameter(projectID));
            }
        }
        /// <summary>
        /// 插入数据库表数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int InsertObeConstructProjectData(object obj)
        {
            int result = 0;
            string sqlString = string.Empty;
            string objName = obj.GetType().Name;
            if (objName == "ProjectInformation")
            {
                ProjectInformation _projectInfo = (ProjectInformation)obj;
                sqlString = "";
                result = AccessHelper.ExecuteNonQuery(sqlString, null);
            }
            else if (objName == "ObeConstructProject")
            {
                ObeConstructProject _obeConstructProject = (ObeConstructProject)obj;
                sqlString = "INSERT INTO obe_construct_project (CONSTRUCT_PROJECT_ID,PROJECT_NAME,PARENT_ID,SUPPLIER_ID,KIND,SORT_NO,DISP_NO) VALUES(?,?,?,?,?,?,?)";
                OleDbParameter[] parameters = new OleDbParameter[]
                {
                    new OleDbParameter("@CONSTRUCT_PROJECT_ID", (object)_obeConstructProject.CONSTRUCT_PROJECT_ID ?? ""),
                    new OleDbParameter("@PROJECT_NAME", (object)_obeConstructProject.PROJECT_NAME ?? ""),
                    new OleDbParameter("@PARENT_ID", (object)_obeConstructProject.PARENT_ID ?? ""),
                    new OleDbParameter("@SUPPLIER_ID", (object)_supplier_Id ?? ""),
                    new OleDbParameter("@KIND", (object)_obeConstructProject.KIND ?? ""),
                    new OleDbParameter("@SORT_NO", (object)_obeConstructProject.SORT_NO),
                    new OleDbParameter("@DISP_NO", (object)_obeConstructProject.DISP_NO ?? "")
                };
                result = AccessHelper.ExecuteNonQuery(sqlString, parameters);
                // For KIND '01' an empty explanation row keyed by the same id is also created, and
                // result then holds that second insert's count rather than the first.
                if(_obeConstructProject.KIND == "01")
                {
                    sqlString = "INSERT INTO obe_explain_table (PROJECT_ID,EXPLAIN_CONTENT) VALUES(?,'')";
                    result = AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", (object)_obeConstructProject.CONSTRUCT_PROJECT_ID ?? "") });
                }
            }
            else if (objName == "BillTable")
            {
                BillTable _billTable = (BillTable)obj;
                sqlString = ""; 
                result = AccessHelper.ExecuteNonQuery(sqlString, null);
            }
            else if (objName == "ProjectSummary")
            {
                ProjectSummary _projectSummary = (ProjectSummary)obj;
                sqlString = ""; 
                result = AccessHelper.ExecuteNonQuery(sqlString, null);
            }
            else if (objName == "Measure")
            {
                Measure _measure = (Measure)obj;
                sqlString = ""; 
                result = AccessHelper.ExecuteNonQuery(sqlString, null);
            }
            else if (objName == "Material")
            {
                Material _material = (Material)obj;
                sqlString = ""; 
                result = AccessHelper.ExecuteNonQuery(sqlString, null);
            }
            else if (objName == "OtherProject")
            {
                OtherProject _othorProject = (OtherProject)obj;
                sqlString = ""; 
                result = AccessHelper.ExecuteNonQuery(sqlString, null);
            }
            return result;
        }
        /// <summary>
        /// 插入附件说明数据
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="content">内容</param>
        /// <returns></returns>
        public int InsertAttachmentIntroduceData(string name,string content)
        {
            try
            {
                int result = 0;
                string sqlString = string.Empty;
                sqlString = "INSERT INTO obe_attachment_introduce (Introduce_Name,content) VALUES(?,?)";
                OleDbParameter[] parameters = new OleDbParameter[]
                {
                    new OleDbParameter("@Introduce_Name", (object)name ?? ""),
                    new OleDbParameter("@content", (object)content ?? "")
                };
                result = AccessHelper.ExecuteNonQuery(sqlString, parameters);
                return result;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// 清空目录树表
        /// </summary>
        public void ClearTreeNodes()
        {
            try
            {
                string sqlString = string.Format("DELETE FROM obe_construct_project");
                AccessHelper.ExecuteNonQuery(sqlString, null);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// Removes only the row with this id; rows whose PARENT_ID points to it and its
        /// detail-table rows remain, and failures are only logged.
        /// </summary>
        public void DeleteTreeNodeByConstrucID(string ConsTructId)
        {
            try
            {
                string sqlString = "DELETE FROM obe_construct_project where CONSTRUCT_PROJECT_ID= ?";
                AccessHelper.ExecuteNonQuery(sqlString, new OleDbParameter[] { new OleDbParameter("@CONSTRUCT_PROJECT_ID", (object)ConsTructId ?? "") });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
    }
}
