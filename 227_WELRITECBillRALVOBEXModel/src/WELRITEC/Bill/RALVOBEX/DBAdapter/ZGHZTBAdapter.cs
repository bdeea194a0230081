/*
 * Loads tables from an Access project database into ObjectListView grids, writes single edited
 * cells back, rolls cost totals up a three-level project tree, and serializes the whole project
 * into an XML bid file. The constructor must run first, because it points the shared static
 * AccessHelper at the database file that every other method queries. Grid loading runs from a
 * table type name to a SQL query, then to a DataTable, then to one Format method per row type that
 * maps DBNull to empty text, zero or null. Export walks the KIND '02' projects, their child parts,
 * and then each part's bill, measure and summary tables. StatisticsProject first zeroes the totals
 * on every project row and then rebuilds them from the leaves upward.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BillProject.DataModel;
using System.Data;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.Bill.RALVOBEX.DBUtility;
using System.Data.OleDb;
using ObjectListViewEx;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.BillProject.ExcelModel;
using Comm.Library;
using Comm.Library.XML;

namespace WELRITEC.Bill.RALVOBEX.DBAdapter
{
    /// <summary>
    /// 这是一个数据库适配器
    /// 主要功能是1.单据数据表格数据的加载
    ///           2.数据库上下文变量的生成，如生成导出文件
    /// 通过属性supplier_Id来限定具体表格页功能
    /// </summary>
    public class ZGHZTBAdapter
    {
        /// <summary>
        /// Backing field for Supplier_Id. When it is non-empty, GetObeConstructProjectList adds it
        /// as a SUPPLIER_ID filter, so one database can hold construct-project rows for several
        /// suppliers. GetBillTableByCurrentNode adds the filter for ObeConstructProject even when
        /// this field is empty.
        /// </summary>
        private string _supplier_Id;
        /// <summary>
        /// 供应商ID
        /// 通过ID来区分不同系统的工程中间库
        /// </summary>
        public string Supplier_Id
        {
            set { _supplier_Id = value; }
            get { return _supplier_Id; }
        }

        /// <summary>
        /// 构造一个使用工程access的数据库适配器
        /// access是本工作的数据库存储方式
        /// </summary>
        /// <param name="AccessFilePath"></param>
        public ZGHZTBAdapter(string AccessFilePath, string supplierId, string workPath)
        {
            // Stored before any query runs. A null or empty id switches off the supplier filter in
            // GetObeConstructProjectList. In GetBillTableByCurrentNode it is still sent, as an
            // empty string.
            Supplier_Id = supplierId;
            // Both helper assignments go through type names, so they set static members. Every
            // adapter in the process therefore reads the same database file and work path, and
            // constructing a second adapter with another path redirects the first one too.
            AccessHelper.AccessFile = AccessFilePath;
            WELRITEC.Bill.RALVOBEX.DBUtility.ExcelHelper.stcWorkPath = workPath;
        }

        /// <summary>
        /// 列的样式初始化方法
        /// ColWidth设置列
        /// IsVisible设置是否隐藏
        /// ColAlign设置列对齐方式
        /// </summary>
        /// <returns></returns>
        public List<OLVColumn> LoadTableHeaderStyle(string configFilePath, HeaderFormatStyle headerFormatStyle, Dictionary<string, string> field_type)
        {
            List<OlvColumnStyle> olvColStyleList = new List<OlvColumnStyle>();
            List<OLVColumn> retList = new List<OLVColumn>();

            // Column styles come from the 'Data' root of the XML config file, in file order. That
            // order becomes the grid's column order, placed after the hidden lead column added
            // below.
            olvColStyleList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BillProject.DataModel.OlvColumnStyle>>(configFilePath, "Data");

            //增加需要隐藏的列在前面是为了避免对列取公式引用时比第一个列还小，导致的错误
            OLVColumn firstCol = new OLVColumn();
            // The lead column has no AspectName, so it shows no data. Zeroing MaximumWidth as well
            // as Width caps it at zero, so it stays closed even if the user tries to widen it.
            firstCol.MaximumWidth = 0;
            firstCol.Width = 0;
            firstCol.IsEditable = false;
            retList.Add(firstCol);

            for (int i = 0; i < olvColStyleList.Count; i++)
            {
                OLVColumn olvCol = new OLVColumn();
                olvCol.Text = olvColStyleList[i].Title;
                // Name and AspectName both take the field name. The grid reads the model property
                // of that name, and field_type below is keyed by the same text.
                olvCol.Name = olvColStyleList[i].FieldName;
                olvCol.AspectName = olvColStyleList[i].FieldName;
                olvCol.Width = olvColStyleList[i].ColWidth;
                // Only the SORT_NO column lets the user sort by clicking its header. Every other
                // column has sorting turned off.
                if (olvCol.AspectName.Equals("SORT_NO"))
                    olvCol.Sortable = true;
                else
                    olvCol.Sortable = false;
                // Alignment text is matched case-sensitively. Only 'Center' and 'Left' are
                // honoured; anything else, including null, empty or 'center', right-aligns the
                // cells.
                string align = olvColStyleList[i].ColAlign;
                if (align == "Center")
                    olvCol.TextAlign = HorizontalAlignment.Center;
                else if (align == "Left")
                    olvCol.TextAlign = HorizontalAlignment.Left;
                else
                    olvCol.TextAlign = HorizontalAlignment.Right;
                // Hidden columns stay in the returned list at zero width rather than being
                // dropped, so every configured field keeps its position. The configured ColWidth
                // is overwritten here.
                if (!olvColStyleList[i].IsVisible)
                {
                    olvCol.MaximumWidth = 0;
                    olvCol.Width = 0;
                }
                olvCol.IsEditable = olvColStyleList[i].IsEditable;
                // Only the exact type name 'double' gets a format. {0:F2} rounds to two decimals,
                // so 3.14159 shows as 3.14 and 5 shows as 5.00. Other types show the value's
                // default text.
                if (olvColStyleList[i].FieldType == "double")
                {
                    olvCol.AspectToStringFormat = "{0:F2}";
                }
                retList.Add(olvCol);
                // field_type belongs to the caller and is filled as a side effect. A field already
                // present keeps its existing type, so with duplicate field names the first entry
                // wins, and a second call with the same dictionary adds nothing new. The nameless
                // lead column is never added.
                if (!field_type.ContainsKey(olvCol.Name))
                {
                    field_type.Add(olvCol.Name, olvColStyleList[i].FieldType);
                }
            }
            //不会一层层得寻找同类型的头样式
            //只会一层层的取默认头样式的HeaderFormatStyle属性
            headerFormatStyle.SetBackColor(Color.LightGray);
            // The size is given in GraphicsUnit.Pixel, so 14 means pixels rather than points.
            headerFormatStyle.SetFont(new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel));
            // This loop includes the hidden lead column, so it also gets the header style and the
            // drawing callback. One HeaderFormatStyle instance is assigned to every column, so a
            // later change to that object restyles all headers at once.
            foreach (var olv in retList)
            {
                olv.HeaderFormatStyle = headerFormatStyle;
                olv.HeaderTextAlign = HorizontalAlignment.Center;
                // Runs for each header paint. It only sets a 0.4-wide gray frame on the state
                // style it receives and returns true; it never draws with the Graphics argument
                // itself.
                olv.HeaderDrawing = (g, r, columnIndex, column, isPressed, stateStyle) =>
                {
                    stateStyle.FrameWidth = 0.4f;
                    stateStyle.FrameColor = Color.Gray;
                    return true;
                };
            }
            return retList;
        }

        /// <summary>
        /// 得到obe_construct_project
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public List<ObeConstructProject> GetObeConstructProjectList(string parentId, string kindID)
        {
            try
            {
                // Starting the WHERE clause with 1=1 lets each optional filter below be appended
                // as ' and ...', whichever filters are present.
                string sqlStr = "select * from obe_construct_project where 1=1";
                List<OleDbParameter> parameters = new List<OleDbParameter>();
                // Filters are appended in the same order as their parameters. This matters because
                // OleDb binds ? placeholders by position, not by name. For example, parentId 'P1',
                // an empty kindID and supplier '02' give '... where 1=1 and PARENT_ID = ? and
                // SUPPLIER_ID = ?' bound to P1 and 02. Empty filters are left out, and with all
                // three empty every row is returned.
                if (!(string.IsNullOrEmpty(parentId)))
                {
                    sqlStr += " and PARENT_ID = ?";
                    parameters.Add(CreateParameter("@PARENT_ID", parentId));
                }
                if (!string.IsNullOrEmpty(kindID))
                {
                    sqlStr += " and KIND = ?";
                    parameters.Add(CreateParameter("@KIND", kindID));
                }
                if (!string.IsNullOrEmpty(_supplier_Id))
                {
                    sqlStr += " and SUPPLIER_ID = ?";
                    parameters.Add(CreateParameter("@SUPPLIER_ID", _supplier_Id));
                }
                DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr, parameters.ToArray());
                List<ObeConstructProject> retlist = FormatObeConstructProjectData(dataTable);
                return retlist;
            }
            catch (Exception ex)
            {
                // A failure in the query or in row mapping is logged and becomes a null result
                // instead of an exception, so callers must test for null. An empty table yields an
                // empty list, not null.
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 一个一次性的勇于将供应商从01转化为02的方法
        /// </summary>
        /// <returns></returns>
        public int UpdataSupplier()
        {
            // Rewrites SUPPLIER_ID on every matching row in a single statement and returns
            // whatever AccessHelper.ExecuteNonQuery reports for it. A repeat call changes only
            // rows that still hold '01'.
            string sqlstr = "update obe_construct_project set SUPPLIER_ID = '02' where SUPPLIER_ID = '01'";
            return AccessHelper.ExecuteNonQuery(sqlstr);
        }

        /// <summary>
        /// Runs a caller-supplied query for the grid's current node and loads the mapped rows into
        /// olv. The shape sqlStr needs depends on typeName. For 'Measure' it is a format string
        /// whose {0} receives consTructId as text. For 'ProjectInformaiton' it runs unchanged. For
        /// any other type it must end where a value belongs, such as '... where PROJECT_ID = ',
        /// because a '?' is appended when consTructId is non-empty. Query exceptions are not caught
        /// here.
        /// </summary>
        public void GetBillTableByCurrentNode(string sqlStr, string typeName, string consTructId, ObjectListView olv)
        {
            //根据对应的typeName和附属的id,生成相应的数据
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // The name compared here and in the switch is exactly 'ProjectInformaiton'. A caller
            // passing any other spelling falls into the parameterised branch and then matches no
            // case below.
            if (typeName != "ProjectInformaiton")
            {
                if (typeName == "Measure")
                {
                    // consTructId is spliced into the text by string.Format, so the format string
                    // must supply any quotes around it. An empty id still formats, leaving an
                    // empty value in the query.
                    sqlStr = string.Format(sqlStr, consTructId);
                }
                else
                {
                    // An empty id appends nothing, so the caller's text must then be a complete
                    // query on its own.
                    if (!(string.IsNullOrEmpty(consTructId)))
                    {
                        sqlStr += "?";
                        parameters.Add(CreateParameter("@ID", consTructId));
                    }
                }
            }
            // This runs after the id placeholder is added, so the two parameters line up with the
            // two ? marks in order. The filter is added even when the supplier id is null or
            // empty. In that case CreateParameter sends '', and only rows whose SUPPLIER_ID equals
            // an empty string match.
            if (typeName == "ObeConstructProject")
            {
                sqlStr += " and SUPPLIER_ID = ?";
                parameters.Add(CreateParameter("@SUPPLIER_ID", _supplier_Id));
            }
            // The parameter array is empty for ProjectInformaiton and Measure, and also when the
            // id was empty, so the query text must contain no ? marks in those cases.
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr, parameters.ToArray());
            // Each case replaces the grid's whole contents with the list built by the matching
            // Format method. An unknown typeName still runs the query but leaves olv untouched.
            // FormatProjectSummaryData returns null after logging a mapping error, and that null
            // is what reaches SetObjects.
            switch (typeName)
            {
                case "ObeConstructProject":
                    olv.SetObjects(FormatObeConstructProjectData(dataTable));
                    break;
                case "ProjectInformaiton":
                    olv.SetObjects(FormatProjectInformationData(dataTable));
                    break;
                case "ProjectSummary":
                    olv.SetObjects(FormatProjectSummaryData(dataTable));
                    break;
                case "BillTable":
                    olv.SetObjects(FormatBillData(dataTable));
                    break;
                case "Measure":
                    olv.SetObjects(FormatMeasureData(dataTable));
                    break;
                case "Material":
                    olv.SetObjects(FormatMaterialData(dataTable));
                    break;
                case "OtherProject":
                    olv.SetObjects(FormatOtherProjectData(dataTable));
                    break;
                case "AddTax":
                    olv.SetObjects(FormatAddTaxData(dataTable));
                    break;
                case "JxsTax":
                    olv.SetObjects(FormatJxsTaxData(dataTable));
                    break;
                case "Provisional":
                    olv.SetObjects(FormatProvisionalData(dataTable));
                    break;
                case "ServiceCost":
                    olv.SetObjects(FormatServiceCostData(dataTable));
                    break;
                case "DayWork":
                    olv.SetObjects(FormatDayWorkData(dataTable));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes one edited cell back to the database. name is the column, and value is placed
        /// into the UPDATE text exactly as given, so it must already be a valid SQL literal: 12.5
        /// for a number, or 'abc' with its quotes for text. The target table and key are chosen by
        /// the object's runtime class name. A class not listed returns 0 without touching the
        /// database.
        /// </summary>
        public int SetData(object obj, string name, string value)
        {
            int upCount = 0;
            string sqlStr = string.Empty;
            string typeName = obj.GetType().Name;
            if (typeName == "ProjectInformation")
            {
                ProjectInformation proInfo = (ProjectInformation)obj;
                // This branch writes INFO_ID into the statement as a number. The other branches
                // bind their key as a string parameter through CreateParameter.
                sqlStr = "Update obe_project_Information SET " + name + " = " + value + " Where INFO_ID = " + proInfo.INFO_ID;
                upCount = AccessHelper.ExecuteNonQuery(sqlStr);
            }
            else if (typeName == "ObeConstructProject")
            {
                ObeConstructProject OCP = (ObeConstructProject)obj;
                sqlStr = "Update obe_construct_project SET " + name + " = " + value + " Where CONSTRUCT_PROJECT_ID = ?";
                // The key goes through CreateParameter, so a null CONSTRUCT_PROJECT_ID becomes ''
                // and can match only a row whose key is empty.
                upCount = AccessHelper.ExecuteNonQuery(sqlStr, new OleDbParameter[] { CreateParameter("@ID", OCP.CONSTRUCT_PROJECT_ID) });
            }
            else if (typeName == "BillTable")
            {
                BillTable billTable = (BillTable)obj;
                sqlStr = "Update obe_bill_table  SET " + name + " = " + value + " Where BILL_TABLE_ID = ?";
                upCount = AccessHelper.ExecuteNonQuery(sqlStr, new OleDbParameter[] { CreateParameter("@ID", billTable.BILL_TABLE_ID) });
            }
            else if (typeName == "ProjectSummary")
            {
                ProjectSummary proSummary = (ProjectSummary)obj;
                sqlStr = "Update obe_project_summary  SET " + name + " = " + value + " Where PROJECT_SUMMARY_ID = ?";
                upCount = AccessHelper.ExecuteNonQuery(sqlStr, new OleDbParameter[] { CreateParameter("@ID", proSummary.PROJECT_SUMMARY_ID) });
            }
            else if (typeName == "Measure")
            {
                Measure measure = (Measure)obj;
                sqlStr = "Update obe_measure_table  SET " + name + " = " + value + " Where MEASURE_TABLE_ID = ?";
                upCount = AccessHelper.ExecuteNonQuery(sqlStr, new OleDbParameter[] { CreateParameter("@ID", measure.MEASURE_TABLE_ID) });
            }
            else if (typeName == "Material")
            {
                Material material = (Material)obj;
                sqlStr = "Update obe_material_summary  SET " + name + " = " + value + " Where MATERIAL_SUMMARY_ID = ?";
                upCount = AccessHelper.ExecuteNonQuery(sqlStr, new OleDbParameter[] { CreateParameter("@ID", material.MATERIAL_SUMMARY_ID) });
            }
            else if (typeName == "OtherProject")
            {
                OtherProject otherProject = (OtherProject)obj;
                sqlStr = "Update obe_extra_table  SET " + name + " = " + value + " Where EXTRA_TABLE_ID = ?";
                upCount = AccessHelper.ExecuteNonQuery(sqlStr, new OleDbParameter[] { CreateParameter("@ID", otherProject.EXTRA_TABLE_ID) });
            }

            // upCount stays 0 both for an unhandled type and when the key matches no row, so a
            // caller cannot tell these two cases apart from the result alone.
            return upCount;
        }

        /// <summary>
        /// 生成一个字符串类型的查询参数，null按空字符串处理
        /// </summary>
        private static OleDbParameter CreateParameter(string name, string value)
        {
            // Every parameter is bound as a string. A null value becomes '', so each parameter
            // always carries a value.
            return new OleDbParameter(name, value ?? string.Empty);
        }

        #region 表格数据格式化
        /// <summary>
        /// 格式化构建工程类表格数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<ObeConstructProject> FormatObeConstructProjectData(DataTable dataTable)
        {
            // Builds one ObeConstructProject per row, in row order. Text columns map DBNull to '',
            // SORT_NO maps to 0, and money columns go through ChangeData to null, so an unpriced
            // project stays distinct from a zero total. KIND and EXCEL_FILE are set after
            // construction. The table must contain every column named here, or the DataRow indexer
            // throws.
            List<ObeConstructProject> localList = new List<ObeConstructProject>();
            foreach (DataRow _row in dataTable.Rows)
            {
                ObeConstructProject local = new ObeConstructProject(_row["PROJECT_NAME"] is DBNull ? "" : _row["PROJECT_NAME"].ToString(),
                ChangeData(_row, "TOTAL"),
                ChangeData(_row, "GFEE"),
                ChangeData(_row, "SAFE_FEE"),
                Convert.ToInt32(_row["SORT_NO"] is DBNull ? 0 : _row["SORT_NO"]),
                _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                _row["CONSTRUCT_PROJECT_ID"] is DBNull ? "" : _row["CONSTRUCT_PROJECT_ID"].ToString());
                local.KIND = _row["KIND"] is DBNull ? "" : _row["KIND"].ToString();
                local.Excel_FILE = _row["EXCEL_FILE"] is DBNull ? "" : _row["EXCEL_FILE"].ToString();
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化项目信息数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<ProjectInformation> FormatProjectInformationData(DataTable dataTable)
        {
            List<ProjectInformation> localList = new List<ProjectInformation>();
            foreach (DataRow _row in dataTable.Rows)
            {
                // INFO_ID and INFO_TYPE_ID become 0 when null. SetData later uses INFO_ID as the
                // row key, so a row loaded with a null id would send its edits to INFO_ID = 0.
                ProjectInformation local = new ProjectInformation(
                   Convert.ToInt32(_row["INFO_ID"] is DBNull ? 0 : _row["INFO_ID"]),
                      Convert.ToInt32(_row["INFO_TYPE_ID"] is DBNull ? 0 : _row["INFO_TYPE_ID"]),
                     _row["INFO_NAME"] is DBNull ? "" : _row["INFO_NAME"].ToString(),
                     _row["INFO_CONTENT"] is DBNull ? "" : _row["INFO_CONTENT"].ToString(),
                     _row["INFO_TYPE"] is DBNull ? "" : _row["INFO_TYPE"].ToString());
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化项目费用数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<ProjectSummary> FormatProjectSummaryData(DataTable dataTable)
        {
            // Unlike the other Format methods, mapping errors here are caught. They are logged and
            // null is returned in place of the list, and GetBillTableByCurrentNode hands that null
            // straight to the grid.
            try
            {
                List<ProjectSummary> localList = new List<ProjectSummary>();

                foreach (DataRow _row in dataTable.Rows)
                {
                    ProjectSummary local = new ProjectSummary(
                        Convert.ToInt32(_row["SORT_NO"] is DBNull ? 0 : _row["SORT_NO"]),
                      _row["SUMMARY_NAME"] is DBNull ? "" : _row["SUMMARY_NAME"].ToString(),
                      Convert.ToDouble(_row["TOTAL"] is DBNull ? 0 : _row["TOTAL"]),
                       _row["PROJECT_SUMMARY_ID"] is DBNull ? "" : _row["PROJECT_SUMMARY_ID"].ToString(),
                      _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                      _row["FORMULA"] is DBNull ? "" : _row["FORMULA"].ToString(),
                      _row["FORMULA_REMARK"] is DBNull ? "" : _row["FORMULA_REMARK"].ToString(),
                      ChangeData(_row, "RATE"),
                      ChangeData(_row, "ARTIFICIAL_TOTAL"),
                      ChangeData(_row, "MATERIAL_TOTAL"),
                      ChangeData(_row, "MECHANICAL_TOTAL"),
                      ChangeData(_row, "ZGJ"),
                    _row["REMARK"] is DBNull ? "" : _row["REMARK"].ToString());
                    localList.Add(local);
                }
                return localList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 格式化分部分项数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<BillTable> FormatBillData(DataTable dataTable)
        {
            List<BillTable> localList = new List<BillTable>();
            foreach (DataRow _row in dataTable.Rows)
            {
                // Quantity, price and every fee column go through ChangeData, so a missing amount
                // stays null instead of turning into 0. The argument order must match the
                // BillTable constructor exactly: several neighbouring parameters share a type, so
                // swapping them would still compile.
                BillTable local = new BillTable(Convert.ToInt32(_row["SORT_NO"] is DBNull ? 0 : _row["SORT_NO"]),
                 _row["BILL_CODE"] is DBNull ? "" : _row["BILL_CODE"].ToString(),
                 _row["BILL_NAME"] is DBNull ? "" : _row["BILL_NAME"].ToString(),
                  _row["PROJECT_ATTR"] is DBNull ? "" : _row["PROJECT_ATTR"].ToString(),
                 _row["UNIT"] is DBNull ? "" : _row["UNIT"].ToString(),
                 ChangeData(_row, "QUANTITY"),
                   ChangeData(_row, "PRICE"),
                     ChangeData(_row, "TOTAL"),
                   _row["BILL_TABLE_ID"] is DBNull ? "" : _row["BILL_TABLE_ID"].ToString(),
                 _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                 ChangeData(_row, "RFEE"),
                 ChangeData(_row, "CFEE"),
                 ChangeData(_row, "JFEE"),
                 ChangeData(_row, "MANAGER_FEE"),
                 ChangeData(_row, "RFEE_PRICE"),
                 _row["REMARK"] is DBNull ? "" : _row["REMARK"].ToString(),
                 ChangeData(_row, "ZGJ"));
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化措施项目数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<Measure> FormatMeasureData(DataTable dataTable)
        {
            List<Measure> localList = new List<Measure>();
            foreach (DataRow _row in dataTable.Rows)
            {
                Measure local = new Measure(
                                     _row["MEASURE_TABLE_ID"] is DBNull ? "" : _row["MEASURE_TABLE_ID"].ToString(),
                                     Convert.ToInt32(_row["SORT_NO"] is DBNull ? 0 : _row["SORT_NO"]),
                                     _row["MEASURE_NAME"] is DBNull ? "" : _row["MEASURE_NAME"].ToString(),
                                     ChangeData(_row, "TOTAL"),
                                     _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                                     _row["PROJECT_ATTR"] is DBNull ? "" : _row["PROJECT_ATTR"].ToString(),
                                     _row["MEASURE_CODE"] is DBNull ? "" : _row["MEASURE_CODE"].ToString(),
                                     _row["UNIT"] is DBNull ? "" : _row["UNIT"].ToString(),
                                     ChangeData(_row, "QUANTITY"),
                                     ChangeData(_row, "PRICE"),
                                     ChangeData(_row, "RFEE"),
                                     ChangeData(_row, "CFEE"),
                                     ChangeData(_row, "JFEE"),
                                     ChangeData(_row, "MANAGER_FEE"),
                                     ChangeData(_row, "RFEE_PRICE"),
                                     ChangeData(_row, "FORMULA"),
                                     ChangeData(_row, "RATE"),
                                     _row["JSJC"] is DBNull ? "" : _row["JSJC"].ToString(),
                                     _row["REMARK"] is DBNull ? "" : _row["REMARK"].ToString());
                local.PROJECT_ATTR = _row["PROJECT_ATTR"] is DBNull ? "" : _row["PROJECT_ATTR"].ToString();
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化材料数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<Material> FormatMaterialData(DataTable dataTable)
        {
            List<Material> localList = new List<Material>();
            foreach (DataRow _row in dataTable.Rows)
            {
                // TOTAL, QUANTITY and PRICE stay nullable doubles. ZLDJ, SDSJ and DELIVERY_PLACE
                // are read as text, with DBNull mapped to ''.
                Material local = new Material(Convert.ToInt32(_row["SORT_NO"] is DBNull ? 0 : _row["SORT_NO"]),
                      _row["MATERIAL_SUMMARY_ID"] is DBNull ? "" : _row["MATERIAL_SUMMARY_ID"].ToString(),
                      _row["MATERIAL_CODE"] is DBNull ? "" : _row["MATERIAL_CODE"].ToString(),
                      _row["MATERIAL_NAME"] is DBNull ? "" : _row["MATERIAL_NAME"].ToString(),
                      _row["SPECIFICATION"] is DBNull ? "" : _row["SPECIFICATION"].ToString(),
                      _row["UNIT"] is DBNull ? "" : _row["UNIT"].ToString(),
                      ChangeData(_row, "TOTAL"),
                      _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                      ChangeData(_row, "QUANTITY"),
                      ChangeData(_row, "PRICE"),
                      _row["REMARK"] is DBNull ? "" : _row["REMARK"].ToString(),
                      _row["ZLDJ"] is DBNull ? "" : _row["ZLDJ"].ToString(),
                      _row["SDSJ"] is DBNull ? "" : _row["SDSJ"].ToString(),
                      _row["DELIVERY_PLACE"] is DBNull ? "" : _row["DELIVERY_PLACE"].ToString());
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化其他项目数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<OtherProject> FormatOtherProjectData(DataTable dataTable)
        {
            List<OtherProject> localList = new List<OtherProject>();
            foreach (DataRow _row in dataTable.Rows)
            {
                // One entry per extra-cost row. Only TOTAL is nullable; SORT_NO falls back to 0
                // and the text columns fall back to ''.
                OtherProject local = new OtherProject(Convert.ToInt32(_row["SORT_NO"] is DBNull ? 0 : _row["SORT_NO"]),
                       _row["EXTRA_NAME"] is DBNull ? "" : _row["EXTRA_NAME"].ToString(),
                       _row["EXTRA_TABLE_ID"] is DBNull ? "" : _row["EXTRA_TABLE_ID"].ToString(),
                       ChangeData(_row, "TOTAL"),
                       _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                       _row["UNIT"] is DBNull ? "" : _row["UNIT"].ToString(),
                       _row["REMARK"] is DBNull ? "" : _row["REMARK"].ToString());
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化增值税数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<AddTax> FormatAddTaxData(DataTable dataTable)
        {
            List<AddTax> localList = new List<AddTax>();
            foreach (DataRow _row in dataTable.Rows)
            {
                // Built with an object initializer rather than a constructor, so any property not
                // listed keeps its type default. Every amount, FORMULA included, is a nullable
                // double produced by ChangeData.
                AddTax local = new AddTax()
                {
                    SORT_NO = Convert.ToInt32(_row["SORT_NO"] is DBNull ? 0 : _row["SORT_NO"]),
                    TAX_ID = _row["TAX_ID"] is DBNull ? "" : _row["TAX_ID"].ToString(),
                    TAX_CODE = _row["TAX_CODE"] is DBNull ? "" : _row["TAX_CODE"].ToString(),
                    TAX_NAME = _row["TAX_NAME"] is DBNull ? "" : _row["TAX_NAME"].ToString(),
                    TAX_QUANTITY = ChangeData(_row, "TAX_QUANTITY"),
                    TAX_UNIT = _row["TAX_UNIT"] is DBNull ? "" : _row["TAX_UNIT"].ToString(),
                    FORMULA = ChangeData(_row, "FORMULA"),
                    CSJG = ChangeData(_row, "CSJG"),
                    CSJGHJ = ChangeData(_row, "CSJGHJ"),
                    HSJG = ChangeData(_row, "HSJG"),
                    HSJGHJ = ChangeData(_row, "HSJGHJ"),
                    JXSEHJ = ChangeData(_row, "JXSEHJ"),
                    XXSEHJ = ChangeData(_row, "XXSEHJ")
                };
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化兼容税数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<JxsTax> FormatJxsTaxData(DataTable dataTable)
        {
            List<JxsTax> localList = new List<JxsTax>();

            foreach (DataRow _row in dataTable.Rows)
            {
                // SORT_NO is converted only when the cell is not DBNull, which gives the same 0
                // fallback as the other methods. FORMULA is kept as text here, unlike in
                // FormatAddTaxData and FormatMeasureData.
                JxsTax local = new JxsTax()
                {
                    DISP_NO = _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                    JXS_NAME = _row["JXS_NAME"] is DBNull ? "" : _row["JXS_NAME"].ToString(),
                    JXS_TOTAL = ChangeData(_row, "JXS_TOTAL"),
                    RATE = ChangeData(_row, "RATE"),
                    SORT_NO = _row["SORT_NO"] is DBNull ? 0 : Convert.ToInt32(_row["SORT_NO"]),
                    FORMULA = _row["FORMULA"] is DBNull ? "" : _row["FORMULA"].ToString(),
                    JSJS = _row["JSJS"] is DBNull ? "" : _row["JSJS"].ToString()
                };
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化暂列款项数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<Provisional> FormatProvisionalData(DataTable dataTable)
        {
            List<Provisional> localList = new List<Provisional>();
            foreach (DataRow _row in dataTable.Rows)
            {
                // TOTAL stays a nullable double. SORT_NO falls back to 0 and the text fields fall
                // back to ''.
                Provisional local = new Provisional()
                {
                    DISP_NO = _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                    PROVISIONAL_NAME = _row["PROVISIONAL_NAME"] is DBNull ? "" : _row["PROVISIONAL_NAME"].ToString(),
                    TOTAL = ChangeData(_row, "TOTAL"),
                    SORT_NO = _row["SORT_NO"] is DBNull ? 0 : Convert.ToInt32(_row["SORT_NO"]),
                    REMARK = _row["REMARK"] is DBNull ? "" : _row["REMARK"].ToString(),
                    UNIT = _row["UNIT"] is DBNull ? "" : _row["UNIT"].ToString()
                };
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化总承包服务费数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<ServiceCost> FormatServiceCostData(DataTable dataTable)
        {
            List<ServiceCost> localList = new List<ServiceCost>();
            foreach (DataRow _row in dataTable.Rows)
            {
                // PROFIT is read as text, not as a number, while RATE and TOTAL remain nullable
                // doubles.
                ServiceCost local = new ServiceCost()
                {
                    DISP_NO = _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                    PROFIT = _row["PROFIT"] is DBNull ? "" : _row["PROFIT"].ToString(),
                    RATE = ChangeData(_row, "RATE"),
                    TOTAL = ChangeData(_row, "TOTAL"),
                    SORT_NO = _row["SORT_NO"] is DBNull ? 0 : Convert.ToInt32(_row["SORT_NO"]),
                    SERVICE_NAME = _row["SERVICE_NAME"] is DBNull ? "" : _row["SERVICE_NAME"].ToString()
                };
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 格式化计日工数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private List<DayWork> FormatDayWorkData(DataTable dataTable)
        {
            List<DayWork> localList = new List<DayWork>();
            foreach (DataRow _row in dataTable.Rows)
            {
                // QTY is converted to an int, so a fractional quantity loses its fraction.
                // Convert.ToInt32 rounds half to even, giving 2 for 2.5 and 4 for 3.5. PRICE and
                // TOTAL keep their decimals as nullable doubles.
                DayWork local = new DayWork()
                {
                    DISP_NO = _row["DISP_NO"] is DBNull ? "" : _row["DISP_NO"].ToString(),
                    ORD_CODE = _row["ORD_CODE"] is DBNull ? "" : _row["ORD_CODE"].ToString(),
                    PRICE = ChangeData(_row, "PRICE"),
                    TOTAL = ChangeData(_row, "TOTAL"),
                    QTY = _row["QTY"] is DBNull ? 0 : Convert.ToInt32(_row["QTY"]),
                    UNIT = _row["UNIT"] is DBNull ? "" : _row["UNIT"].ToString(),
                    WORKS_NAME = _row["WORKS_NAME"] is DBNull ? "" : _row["WORKS_NAME"].ToString()
                };
                localList.Add(local);
            }
            return localList;
        }

        /// <summary>
        /// 将数据库中的DBNull值转换成null
        /// </summary>
        /// <param name="row">数据行的dataRow</param>
        /// <param name="name">需要转换的数据库字段名</param>
        /// <returns></returns>
        private Double? ChangeData(DataRow row, string name)
        {
            return row[name] is DBNull ? (Double?)null : Convert.ToDouble(row[name]);
        }
        #endregion

        #region 项目导出文件生成

        /*
         * 这部分涉及到了对于实体对象的生成和整个xml的属性生成
         * 大部分都是实体类之间的关联生成
         * 所以不想进行重构
         * 先不考虑访问数据库的性能问题
         */

        public void ExportToXml(string[] initArry, string savePath)
        {
            // Export is a single pass: all data is read from the database, assembled into one
            // RALVOBEX_Bill_ExportXmlModel, and serialized to savePath last. An exception at any
            // earlier step leaves no file written by this call.
            SetDataToProjectInformation(initArry, savePath);
        }

        /// <summary>
        /// 将数据中项目表的汇总信息写入导出文件中
        /// </summary>
        /// <param name="initArry"></param>
        /// <param name="savePath"></param>
        private void SetDataToProjectInformation(string[] initArry, string savePath)
        {
            #region 读取所需字段
            //招标文件
            Dictionary<string, string> keyValue = new Dictionary<string, string>();
            // initArry must have at least three entries. Index 0 feeds CallBidsInformation, 1
            // feeds BidInformation, and 2 feeds ProjectAllInfomation. Each entry is a comma list
            // of Key=INFO_NAME pairs; for example, 'Name=A,PhoneNumber=B' makes callBids.Name the
            // INFO_CONTENT of the row whose INFO_NAME is A.
            string[] strinfo = initArry[0].Split(',');
            string sqlstr = "select * from obe_project_information where INFO_TYPE = '招标信息'";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr);
            for (int i = 0; i < strinfo.Length; i++)
            {
                // A pair without '=' throws IndexOutOfRangeException at strArry[1]. A repeated key
                // throws from Dictionary.Add. Text after a second '=' in a pair is dropped.
                string[] strArry = strinfo[i].Split('=');
                keyValue.Add(strArry[0], strArry[1]);
            }
            CallBidsInformation callBids = new CallBidsInformation();
            // Every key read below must be present in the map, or the indexer throws
            // KeyNotFoundException. A key whose INFO_NAME matches no row simply yields ''.
            callBids.Name = GetProInfoValue(keyValue["Name"], dataTable);
            callBids.LegalRepresentative = GetProInfoValue(keyValue["LegalRepresentative"], dataTable);
            callBids.ProjectLeader = GetProInfoValue(keyValue["ProjectLeader"], dataTable);
            callBids.PhoneNumber = GetProInfoValue(keyValue["PhoneNumber"], dataTable);

            //投标文件
            strinfo = initArry[1].Split(',');
            sqlstr = "select * from obe_project_information where INFO_TYPE = '投标信息'";
            dataTable = AccessHelper.ExecuteDatable(sqlstr);
            // The dictionary is reused, so it is cleared before each section. This keeps the
            // previous section's keys out and avoids duplicate-key errors on names that repeat
            // across sections, such as LegalRepresentative and PhoneNumber.
            keyValue.Clear();
            for (int i = 0; i < strinfo.Length; i++)
            {
                string[] strArry = strinfo[i].Split('=');
                keyValue.Add(strArry[0], strArry[1]);
            }
            BidInformation bids = new BidInformation();
            bids.CompanyName = GetProInfoValue(keyValue["CompanyName"], dataTable);
            bids.CompanyCode = GetProInfoValue(keyValue["CompanyCode"], dataTable);
            bids.LegalRepresentative = GetProInfoValue(keyValue["LegalRepresentative"], dataTable);
            bids.LinkMan = GetProInfoValue(keyValue["LinkMan"], dataTable);
            bids.PhoneNumber = GetProInfoValue(keyValue["PhoneNumber"], dataTable);

            //工程文件
            strinfo = initArry[2].Split(',');
            sqlstr = "select * from obe_project_information where INFO_TYPE = '工程信息'";
            dataTable = AccessHelper.ExecuteDatable(sqlstr);
            keyValue.Clear();
            for (int i = 0; i < strinfo.Length; i++)
            {
                string[] strArry = strinfo[i].Split('=');
                keyValue.Add(strArry[0], strArry[1]);
            }
            ProjectAllInfomation proInfomation = new ProjectAllInfomation();
            proInfomation.Code = GetProInfoValue(keyValue["Code"], dataTable);
            proInfomation.Name = GetProInfoValue(keyValue["Name"], dataTable);
            proInfomation.Explain = GetProInfoValue(keyValue["Explain"], dataTable);
            proInfomation.Total = GetProInfoValue(keyValue["Total"], dataTable);
            proInfomation.EstimateTotal = GetProInfoValue(keyValue["EstimateTotal"], dataTable);
            proInfomation.BQItemTotal = GetProInfoValue(keyValue["BQItemTotal"], dataTable);
            proInfomation.MeasureTotal = GetProInfoValue(keyValue["MeasureTotal"], dataTable);
            proInfomation.OtherTotal = GetProInfoValue(keyValue["OtherTotal"], dataTable);
            proInfomation.SafeTotal = GetProInfoValue(keyValue["SafeTotal"], dataTable);
            proInfomation.GfeeTotal = GetProInfoValue(keyValue["GfeeTotal"], dataTable);
            proInfomation.TaxesTotal = GetProInfoValue(keyValue["TaxesTotal"], dataTable);
            proInfomation.EquipmentTotal = GetProInfoValue(keyValue["EquipmentTotal"], dataTable);

            // Every KIND '02' row becomes one single-project entry, in database order and with no
            // supplier filter. Columns are read with ToString, which gives '' for DBNull, and
            // BQItemTotal is left empty.
            sqlstr = "select * from obe_construct_project where KIND = '02'";
            dataTable = AccessHelper.ExecuteDatable(sqlstr);
            List<SingelProjectInformation> singelProInfoList = new List<SingelProjectInformation>();
            SingelProjectInformation singelProInfo;
            foreach (DataRow _row in dataTable.Rows)
            {
                singelProInfo = new SingelProjectInformation();
                singelProInfo.Code = _row["PROJECT_CODE"].ToString();
                singelProInfo.Name = _row["PROJECT_NAME"].ToString();
                singelProInfo.Total = _row["TOTAL"].ToString();
                singelProInfo.EstimateTotal = _row["ZGJ"].ToString();
                singelProInfo.BQItemTotal = "";
                singelProInfo.MeasureTotal = _row["CUOSHI_TOTAL"].ToString();
                singelProInfo.OtherTotal = _row["QTXM_TOTAL"].ToString();
                singelProInfo.SafeTotal = _row["SAFE_FEE"].ToString();
                singelProInfo.GfeeTotal = _row["GFEE"].ToString();
                singelProInfo.TaxesTotal = _row["SHUIJIN_TOTAL"].ToString();
                singelProInfo.EquipmentTotal = _row["SHEBEIFEI_TOTAL"].ToString();
                singelProInfo.Id = _row["CONSTRUCT_PROJECT_ID"].ToString();
                singelProInfoList.Add(singelProInfo);
            }
            proInfomation.SingelProjectInfoList = singelProInfoList;

            // SetDataToSingelProInfo then fills part lists on the objects in singelProInfoList,
            // and the file is written only after that call returns.
            RALVOBEX_Bill_ExportXmlModel bidFile = new RALVOBEX_Bill_ExportXmlModel("V1.0", "投标文件", callBids, bids, proInfomation);
            SetDataToSingelProInfo(singelProInfoList);
            //obe_construct_project 的kind = 01只有一个是总的合价，其它的都是工程项目
            XmlSerializerHelper.SerializerToFile<RALVOBEX_Bill_ExportXmlModel>(bidFile, "工程量清单数据文件", savePath);
            #endregion
        }

        /// <summary>
        /// 循环为集合中的每个实体对象添加所需的内容
        /// </summary>
        /// <param name="singelInfoList"></param>
        private void SetDataToSingelProInfo(List<SingelProjectInformation> singelInfoList)
        {
            List<ProjectPartInformation> projectPartInfoList;
            string sqlstr;
            DataTable dataTable;
            ProjectPartInformation projectPartInfo;

            // For each single project, its child rows become ProjectPartInformation entries, and
            // each part then receives its bill, measure and summary tables. Queries run one after
            // another: one per single project plus three per part. Two single projects with three
            // parts each therefore cost 2 + 6 × 3 = 20 queries.
            foreach (SingelProjectInformation item in singelInfoList)
            {
                // A fresh list is created per project, so no two projects share a parts list.
                projectPartInfoList = new List<ProjectPartInformation>();
                sqlstr = "select * from obe_construct_project where PARENT_ID = ?";
                // Children are neither ordered nor filtered by KIND or supplier. Any row whose
                // PARENT_ID equals the project's Id becomes a part.
                dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PARENT_ID", item.Id) });
                foreach (DataRow _row in dataTable.Rows)
                {
                    projectPartInfo = new ProjectPartInformation();
                    projectPartInfo.Code = _row["PROJECT_CODE"].ToString();
                    projectPartInfo.Name = _row["PROJECT_NAME"].ToString();
                    // ProjectStyle, BQItemTotal, TotalMeasure and SingleMeasure are set to '' on
                    // every part. Only the database columns read around them carry values.
                    projectPartInfo.ProjectStyle = "";
                    projectPartInfo.Total = _row["TOTAL"].ToString();
                    projectPartInfo.EstimateTotal = _row["ZGJ"].ToString();
                    projectPartInfo.BQItemTotal = "";
                    projectPartInfo.MeasureTotal = _row["CUOSHI_TOTAL"].ToString();
                    projectPartInfo.TotalMeasure = "";
                    projectPartInfo.SingleMeasure = "";
                    projectPartInfo.OtherTotal = _row["QTXM_TOTAL"].ToString();
                    projectPartInfo.SafeTotal = _row["SAFE_FEE"].ToString();
                    projectPartInfo.GfeeTotal = _row["GFEE"].ToString();
                    projectPartInfo.TaxesTotal = _row["SHUIJIN_TOTAL"].ToString();
                    projectPartInfo.EquipmentTotal = _row["SHEBEIFEI_TOTAL"].ToString();
                    projectPartInfo.Remark = _row["REMARK"].ToString();
                    projectPartInfo.Id = _row["CONSTRUCT_PROJECT_ID"].ToString();
                    projectPartInfoList.Add(projectPartInfo);
                }
                // The list is attached to the project before its parts are filled, so the data
                // added by SetDataToProjectPart lands on the parts this project already holds.
                item.PartInfoList = projectPartInfoList;
                SetDataToProjectPart(item.PartInfoList);
            }
        }

        /// <summary>
        /// 为每个单位工程填充清单、措施和汇总数据
        /// </summary>
        /// <param name="PartInfoList"></param>
        private void SetDataToProjectPart(List<ProjectPartInformation> PartInfoList)
        {
            // SetProctPart fills each part object in place and returns the same instance, so the
            // items inside PartInfoList carry their data once this loop ends.
            List<ProjectPartInformation> tempList = new List<ProjectPartInformation>();
            foreach (ProjectPartInformation item in PartInfoList)
            {
                tempList.Add(SetProctPart(item));
            }
            PartInfoList = tempList;
        }

        /// <summary>
        /// Three queries keyed by the part's Id, run in order: bill items, measures, then the unit
        /// cost summary.
        /// </summary>
        private ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            partInfo.BQitem = SetBQItem(partInfo.Id);
            partInfo.Msure = SetMeasure(partInfo.Id);
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            return partInfo;
        }

        /// <summary>
        /// 暂未使用方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private ZBR SetMaterialZBRItem(string id)
        {
            string sqlstr = "select * from obe_material_summary where PROVIDER = '1' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            ZBR MaterialZBRItem = new ZBR();
            List<ZBRbill> MaterialZBRBillList = new List<ZBRbill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                ZBRbill bill = new ZBRbill();
                bill.DisNo = _row["DISP_NO"].ToString();
                bill.Name = _row["MATERIAL_NAME"].ToString();
                bill.SDDD = _row["DELIVERY_PLACE"].ToString();
                bill.Specification = _row["SPECIFICATION"].ToString();
                bill.Total = _row["TOTAL"].ToString();
                bill.Unit = _row["UNIT"].ToString();
                bill.Qty = _row["QUANTITY"].ToString();
                bill.Price = _row["PRICE"].ToString();
                bill.Remark = _row["REMARK"].ToString();
                bill.Sdsj = _row["SDSJ"].ToString();
                bill.Zldj = _row["ZLDJ"].ToString();
                MaterialZBRBillList.Add(bill);
            }
            MaterialZBRItem.MaterialList = MaterialZBRBillList;
            return MaterialZBRItem;
        }

        /// <summary>
        /// 暂未使用的方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private MaterialOther SetMaterialSumItem(string id)
        {
            string sqlstr = "select * from obe_material_summary where KIND='主材' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            MaterialOther MaterialZBRItem = new MaterialOther();
            List<MaterialBill> MaterialZBRBillList = new List<MaterialBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                MaterialBill bill = new MaterialBill();
                bill.DisNo = _row["DISP_NO"].ToString();
                bill.Name = _row["MATERIAL_NAME"].ToString();
                bill.Code = _row["MATERIAL_CODE"].ToString();
                bill.Specification = _row["SPECIFICATION"].ToString();
                bill.Total = _row["TOTAL"].ToString();
                bill.Unit = _row["UNIT"].ToString();
                bill.Qty = _row["QUANTITY"].ToString();
                bill.Price = _row["PRICE"].ToString();
                bill.Remark = _row["REMARK"].ToString();
                MaterialZBRBillList.Add(bill);
            }
            MaterialZBRItem.MaterialList = MaterialZBRBillList;
            return MaterialZBRItem;
        }

        /// <summary>
        /// Summary rows are read in SORT_NO order and copied as text, with DBNull columns becoming
        /// ''.
        /// </summary>
        private UnitSumary SetUnitSumItem(string id)
        {
            string sqlstr = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            UnitSumary unitSum = new UnitSumary();
            List<UnitSumaryBill> unitSumList = new List<UnitSumaryBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                UnitSumaryBill bill = new UnitSumaryBill();
                bill.DisNo = _row["DISP_NO"].ToString();
                bill.Name = _row["SUMMARY_NAME"].ToString();
                bill.Formula = _row["FORMULA"].ToString();
                bill.Rate = _row["RATE"].ToString();
                bill.Total = _row["TOTAL"].ToString();
                bill.RgTotal = _row["ARTIFICIAL_TOTAL"].ToString();
                bill.ClTotal = _row["MATERIAL_TOTAL"].ToString();
                bill.JxTotal = _row["MECHANICAL_TOTAL"].ToString();
                unitSumList.Add(bill);
            }
            unitSum.UnitSumList = unitSumList;
            return unitSum;
        }

        private JxsTaxOther SetJxsTaxItem(string id)
        {
            string sqlstr = "select * from obe_jxs_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            JxsTaxOther unitSum = new JxsTaxOther();
            List<JxsTaxBill> unitSumList = new List<JxsTaxBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                JxsTaxBill bill = new JxsTaxBill();
                bill.DisNo = _row["DISP_NO"].ToString();
                bill.Name = _row["JXS_NAME"].ToString();
                bill.Total = _row["JXS_TOTAL"].ToString();
                unitSumList.Add(bill);
            }
            unitSum.JxsBillList = unitSumList;
            return unitSum;
        }

        private AddTaxOther SetAddTaxItem(string id)
        {
            string sqlstr = "select * from obe_add_tax where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            AddTaxOther addTax = new AddTaxOther();
            List<AddTaxBill> unitSumList = new List<AddTaxBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                AddTaxBill bill = new AddTaxBill();
                bill.Code = _row["TAX_CODE"].ToString();
                bill.Name = _row["TAX_NAME"].ToString();
                bill.Unit = _row["TAX_UNIT"].ToString();
                bill.Qty = _row["TAX_QUANTITY"].ToString();
                bill.Csxs = _row["FORMULA"].ToString();
                bill.Csjg = _row["CSJG"].ToString();
                bill.Csjghj = _row["CSJGHJ"].ToString();
                bill.Hsjg = _row["HSJG"].ToString();
                bill.Hsjghj = _row["HSJGHJ"].ToString();
                bill.Jxsehj = _row["JXSEHJ"].ToString();
                bill.Xxsehj = _row["XXSEHJ"].ToString();
                unitSumList.Add(bill);
            }
            addTax.AddTaxList = unitSumList;
            return addTax;
        }

        private BQItem SetBQItem(string id)
        {
            // Bill rows for one part, in SORT_NO order. The table must also contain a CONTENT
            // column, which FormatBillData never reads but this export does.
            string sqlstr = "select * from obe_bill_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            BQItem BQItle = new BQItem();
            List<BQItemBill> BQItemBillList = new List<BQItemBill>();
            BQItemBill bq = new BQItemBill();
            foreach (DataRow _row in dataTable.Rows)
            {

                bq = new BQItemBill();
                // OrderNumber takes DISP_NO, the displayed numbering, while the row sequence comes
                // from SORT_NO in the query.
                bq.OrderNumber = _row["DISP_NO"].ToString();
                bq.Code = _row["BILL_CODE"].ToString();
                bq.Name = _row["BILL_NAME"].ToString();
                bq.Feature = _row["PROJECT_ATTR"].ToString();
                bq.Unit = _row["UNIT"].ToString();
                bq.Quantity = _row["QUANTITY"].ToString();
                bq.Content = _row["CONTENT"].ToString();
                bq.Price = _row["PRICE"].ToString();
                bq.Total = _row["TOTAL"].ToString();
                bq.Labour = _row["RFEE"].ToString();
                bq.Material = _row["CFEE"].ToString();
                bq.Equiment = _row["JFEE"].ToString();
                bq.Manage = _row["MANAGER_FEE"].ToString();
                //代码投标文件时需要填充无相关关联字段
                bq.Profit = "";
                // Each item gets its own empty DeBillList rather than null.
                bq.DeBillList = new List<BQDEBill>();
                BQItemBillList.Add(bq);
            }
            BQItle.BQitemBillList = BQItemBillList;
            return BQItle;
        }

        private void SetDEBill(BQItemBill bq, DataRow _row)
        {
            BQDEBill bill = new BQDEBill();
            bill.OrderNumber = _row["DISP_NO"].ToString();
            bill.Code = _row["BILL_CODE"].ToString();
            bill.Name = _row["BILL_NAME"].ToString();
            bill.Feature = _row["PROJECT_ATTR"].ToString();
            bill.Unit = _row["UNIT"].ToString();
            bill.Quantity = _row["QUANTITY"].ToString();
            bill.Content = _row["CONTENT"].ToString();
            bill.Price = _row["PRICE"].ToString();
            bill.Total = _row["TOTAL"].ToString();
            bill.Labour = _row["RFEE"].ToString();
            bill.Material = _row["CFEE"].ToString();
            bill.Equiment = _row["JFEE"].ToString();
            bill.Manage = _row["MANAGER_FEE"].ToString();
            //代码投标文件时需要填充无相关关联字段
            bill.Profit = "";
            bq.DeBillList.Add(bill);
        }

        private OtherProjectEx SetOther(string id)
        {
            string sqlstr = "select * from obe_extra_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            OtherProjectEx other = new OtherProjectEx();
            Estimate estimate = new Estimate();
            estimate.EstBillList = new List<EstimateBill>();
            ZLMoneyForOther zLMoney = new ZLMoneyForOther();
            zLMoney.ProjectForZLList = new List<ZLMoneyBill>();
            EstimateOther CLestimate = new EstimateOther();
            EstimateOther SBestimate = new EstimateOther();
            EstimateOther GCEstimate = new EstimateOther();
            UnderTakeServiceCharge severCharge = new UnderTakeServiceCharge();
            severCharge.UnderTakeServiceChargeBill = new List<UnderTakeServiceChargeBill>();
            DayWorkOther dayWork = new DayWorkOther();
            dayWork.ProjectForDayList = new List<DayWorkBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                if (_row["EXTRA_NAME"].ToString() == "暂估价")
                {
                    estimate.MoneyAmount = _row["TOTAL"].ToString();
                    estimate.OrderNumber = _row["DISP_NO"].ToString();
                    estimate.Remark = _row["REMARK"].ToString();
                    GetEstimateList(estimate.EstBillList, id);
                }
                else if (_row["EXTRA_NAME"].ToString() == "暂列金额")
                {
                    zLMoney.MoneyAmount = _row["TOTAL"].ToString();
                    zLMoney.OrderNumber = _row["DISP_NO"].ToString();
                    zLMoney.Remark = _row["REMARK"].ToString();
                    zLMoney.Unit = _row["UNIT"].ToString();
                    GetZLMoneyList(zLMoney.ProjectForZLList, id);
                }
                else if (_row["EXTRA_NAME"].ToString() == "材料暂估价")
                {
                    CLestimate.MoneyAmount = _row["TOTAL"].ToString();
                    CLestimate.OrderNumber = _row["DISP_NO"].ToString();
                    CLestimate.Remark = _row["REMARK"].ToString();
                }
                else if (_row["EXTRA_NAME"].ToString() == "设备暂估价")
                {
                    SBestimate.MoneyAmount = _row["TOTAL"].ToString();
                    SBestimate.OrderNumber = _row["DISP_NO"].ToString();
                    SBestimate.Remark = _row["REMARK"].ToString();
                }
                else if (_row["EXTRA_NAME"].ToString() == "专业工程暂估价")
                {
                    GCEstimate.MoneyAmount = _row["TOTAL"].ToString();
                    GCEstimate.OrderNumber = _row["DISP_NO"].ToString();
                    GCEstimate.Remark = _row["REMARK"].ToString();
                }
                else if (_row["EXTRA_NAME"].ToString() == "计日工")
                {
                    dayWork.MoneyAmount = _row["TOTAL"].ToString();
                    dayWork.OrderNumber = _row["DISP_NO"].ToString();
                    dayWork.Remark = _row["REMARK"].ToString();
                    GetDayWorkList(dayWork.ProjectForDayList, id);
                }
                else if (_row["EXTRA_NAME"].ToString() == "总承包服务费")
                {
                    severCharge.MoneyAmount = _row["TOTAL"].ToString();
                    severCharge.OrderNumber = _row["DISP_NO"].ToString();
                    severCharge.Remark = _row["REMARK"].ToString();
                    GetServiceCostList(severCharge.UnderTakeServiceChargeBill, id);
                }

            }
            other.Estimate = estimate;
            other.ZLMoney = zLMoney;
            other.CLEstimate = CLestimate;
            other.SBEstimate = SBestimate;
            other.GCEstimate = GCEstimate;
            other.UnderTakeServiceCharge = severCharge;
            other.DayWorkOther = dayWork;
            return other;
        }

        private List<EstimateBill> GetEstimateList(List<EstimateBill> estBillList, string id)
        {
            string temp = "select * from obe_material_summary where PROJECT_ID = ?" +
                        " and IS_ZGJ= '是' ORDER BY SORT_NO";
            DataTable tempDtab = AccessHelper.ExecuteDatable(temp, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            foreach (DataRow _row in tempDtab.Rows)
            {
                EstimateBill bill = new EstimateBill();
                bill.MoneyAmount = _row["TOTAL"].ToString();
                bill.Name = _row["MATERIAL_NAME"].ToString();
                bill.OrderNumber = _row["DISP_NO"].ToString();
                bill.Remark = _row["REMARK"].ToString();
                bill.Unit = _row["UNIT"].ToString();
                estBillList.Add(bill);
            }
            return estBillList;
        }

        private List<ZLMoneyBill> GetZLMoneyList(List<ZLMoneyBill> zLMoneyList, string id)
        {
            string temp = "select * from obe_provisional_sums where PROJECT_ID = ?" +
                            "  ORDER BY SORT_NO";
            DataTable tempDtab = AccessHelper.ExecuteDatable(temp, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            foreach (DataRow _row in tempDtab.Rows)
            {
                ZLMoneyBill bill = new ZLMoneyBill();
                bill.MoneyAmount = _row["TOTAL"].ToString();
                bill.Name = _row["PROVISIONAL_NAME"].ToString();
                bill.OrderNumber = _row["DISP_NO"].ToString();
                bill.Unit = _row["UNIT"].ToString();
                zLMoneyList.Add(bill);
            }
            return zLMoneyList;
        }

        private List<UnderTakeServiceChargeBill> GetServiceCostList(List<UnderTakeServiceChargeBill> serviceList, string id)
        {
            string temp = "select * from obe_service_costs where PROJECT_ID = ?" +
                            "  ORDER BY SORT_NO";
            DataTable tempDtab = AccessHelper.ExecuteDatable(temp, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            foreach (DataRow _row in tempDtab.Rows)
            {
                UnderTakeServiceChargeBill bill = new UnderTakeServiceChargeBill();
                bill.MoneyAmount = _row["TOTAL"].ToString();
                bill.Name = _row["SERVICE_NAME"].ToString();
                bill.OrderNumber = _row["DISP_NO"].ToString();
                bill.Rate = _row["RATE"].ToString();
                bill.ProjectCost = _row["PROFIT"].ToString();
                serviceList.Add(bill);
            }
            return serviceList;
        }

        private List<DayWorkBill> GetDayWorkList(List<DayWorkBill> workList, string id)
        {
            string temp = "select * from obe_day_works where PROJECT_ID = ?" +
                            "  ORDER BY SORT_NO";
            DataTable tempDtab = AccessHelper.ExecuteDatable(temp, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            foreach (DataRow _row in tempDtab.Rows)
            {
                DayWorkBill bill = new DayWorkBill();
                bill.MoneyAmount = _row["TOTAL"].ToString();
                bill.Name = _row["WORKS_NAME"].ToString();
                bill.OrderNumber = _row["DISP_NO"].ToString();
                bill.Price = _row["PRICE"].ToString();
                bill.Qty = _row["QTY"].ToString();
                bill.Unit = _row["UNIT"].ToString();
                workList.Add(bill);
            }
            return workList;
        }

        private MeasureProjectEx SetMeasure(string id)
        {
            // Every measure row is exported as a TotalMeasureBill with an empty TotalDEList.
            // pmList receives no rows here, so PriceMsure is attached with an empty list and every
            // measure appears under TotalMsure.
            string sqlstr = "select * from obe_measure_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", id) });
            MeasureProjectEx Msure = new MeasureProjectEx();
            PriceMeasure pm = new PriceMeasure();
            TotalMeasure tm = new TotalMeasure();
            List<PriceMeasureBill> pmList = new List<PriceMeasureBill>();
            List<TotalMeasureBill> tmList = new List<TotalMeasureBill>();
            TotalMeasureBill tmBill = new TotalMeasureBill();
            PriceMeasureBill pmBill = new PriceMeasureBill();
            foreach (DataRow _row in dataTable.Rows)
            {
                tmBill = new TotalMeasureBill();
                tmBill.Code = _row["MEASURE_CODE"].ToString();
                // Only the code, total, name, numbering, RATE and the RFEE, CFEE and JFEE columns
                // are carried over for each measure.
                tmBill.MoneyAmount = _row["TOTAL"].ToString();
                tmBill.Name = _row["MEASURE_NAME"].ToString();
                tmBill.OrderNumber = _row["DISP_NO"].ToString();
                tmBill.Rate = _row["RATE"].ToString();
                tmBill.Labour = _row["RFEE"].ToString();
                tmBill.Material = _row["CFEE"].ToString();
                tmBill.Equiment = _row["JFEE"].ToString();
                tmBill.TotalDEList = new List<TotalDEBill>();
                tmList.Add(tmBill);
            }
            pm.PriceMsureBillList = pmList;
            tm.TotalMsureBillList = tmList;
            Msure.PriceMsure = pm;
            Msure.TotalMsure = tm;
            return Msure;
        }

        private void PriceDEBill(PriceMeasureBill priceBill, DataRow _row)
        {
            PriceDEBill bill = new PriceDEBill();
            bill.Code = _row["MEASURE_CODE"].ToString();
            bill.Content = _row["CONTENT"].ToString();
            bill.Equiment = _row["JFEE"].ToString();
            bill.Estimate = _row["ZGJ"].ToString();
            bill.Feature = _row["PROJECT_ATTR"].ToString();
            bill.Labour = _row["RFEE"].ToString();
            bill.Manage = _row["MANAGER_FEE"].ToString();
            bill.Material = _row["CFEE"].ToString();
            bill.Name = _row["MEASURE_NAME"].ToString();
            bill.OrderNumber = _row["DISP_NO"].ToString();
            bill.Other = "";
            bill.Price = _row["PRICE"].ToString();
            bill.Profit = _row["PROFIT_FEE"].ToString();
            bill.Quantity = _row["QUANTITY"].ToString();
            bill.Total = _row["TOTAL"].ToString();
            bill.Unit = _row["UNIT"].ToString();
            priceBill.PriceDEList.Add(bill);
        }

        private void TotalDEBill(TotalMeasureBill totalBill, DataRow _row)
        {
            TotalDEBill bill = new TotalDEBill();
            bill.Code = _row["MEASURE_CODE"].ToString();
            bill.MoneyAmount = _row["TOTAL"].ToString();
            bill.Name = _row["MEASURE_NAME"].ToString();
            bill.OrderNumber = _row["DISP_NO"].ToString();
            bill.Rate = _row["RATE"].ToString();
            bill.Labour = _row["RFEE"].ToString();
            bill.Material = _row["CFEE"].ToString();
            bill.Equiment = _row["JFEE"].ToString();
            totalBill.TotalDEList.Add(bill);
        }

        /// <summary>
        /// Scans every row and keeps the last match, so when two rows share an INFO_NAME the later
        /// one in table order wins. No match returns ''. The comparison is exact and
        /// case-sensitive.
        /// </summary>
        private string GetProInfoValue(string key, DataTable dataTable)
        {
            string result = "";
            foreach (DataRow _row in dataTable.Rows)
            {
                string infoName = _row["INFO_NAME"].ToString();
                if (infoName == key)
                    result = _row["INFO_CONTENT"].ToString();
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 对数据库进行统计操作，当完成指标级的表格更新时进行
        /// 汇总统计操作
        /// </summary>
        public void StatisticsProject()
        {
            // Every TOTAL, GFEE and SAFE_FEE is zeroed first, because the steps below add onto
            // parent rows with TOTAL=TOTAL+x. Without this reset, each run would add the same
            // amounts again.
            string sqlstr = "update obe_construct_project set TOTAL = 0,GFEE=0,SAFE_FEE=0";
            AccessHelper.ExecuteNonQuery(sqlstr);
            // KIND '03' rows are the leaves. Each one's own summary sets its own columns and is
            // added to its parent, so after the loop each parent holds the sum of its children.
            sqlstr = "select * from obe_construct_project where KIND = '03'";
            DataTable _dataTable = AccessHelper.ExecuteDatable(sqlstr);
            int upCount = 0;
            foreach (DataRow row in _dataTable.Rows)
            {
                // StatisticsSummary returns 1 for every row, so upCount ends equal to the number
                // of KIND '03' rows, and the log below fires only when there are none.
                upCount += StatisticsSummary(row["PARENT_ID"].ToString(), row["CONSTRUCT_PROJECT_ID"].ToString());
            }
            if (upCount == 0)
                LogHelper.WriteLog(string.Format("upStatisticsSummary error, upCount = {0}", upCount));
            //统计单项目工程费用进入项目信息表
            sqlstr = "select sum(TOTAL) from obe_construct_project where KIND = '02'";
            // SUM over no matching rows yields NULL, which ScalarToDouble turns into 0.
            double total = ScalarToDouble(AccessHelper.ExecuteScalar(sqlstr));
            sqlstr = "select sum(GFEE) from obe_construct_project where KIND = '02'";
            double gfee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlstr));
            sqlstr = "select sum(SAFE_FEE) from obe_construct_project where KIND = '02'";
            double safee = ScalarToDouble(AccessHelper.ExecuteScalar(sqlstr));
            // This must run after the loop, because it reads the KIND '02' totals that the loop
            // has just built.
            StatisticsSinglePro(total, gfee, safee);
        }

        private static double ScalarToDouble(object value)
        {
            return value is DBNull ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// 统计项目汇总表下的数据，并更新最高级数据
        /// </summary>
        /// <param name="parentId">上级项目的ID</param>
        /// <param name="constructId">当前单位工程的ID</param>
        private int StatisticsSummary(string parentId, string constructId)
        {
            // Only summary rows named exactly '不含税建安工程造价' or '税金' count toward TOTAL. For example,
            // rows of 1000 and 90 give 1090, so the parent's TOTAL grows by 1090 and the unit's
            // own TOTAL is set to 1090. A second unit of 500 under the same parent brings the
            // parent to 1590.
            string sqlstr = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in ('不含税建安工程造价','税金') and PROJECT_ID = ?";
            object objTotal = AccessHelper.ExecuteScalar(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", constructId) });
            objTotal = objTotal is DBNull ? 0 : objTotal;
            // The amount is written into the SQL text using the double's default string form,
            // while the ids are bound as parameters. The parent is updated by adding to its value;
            // the unit itself is overwritten.
            sqlstr = "update obe_construct_project set TOTAL=TOTAL+" + Convert.ToDouble(objTotal) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlstr, new OleDbParameter[] { CreateParameter("@ID", parentId) });
            sqlstr = "update obe_construct_project set TOTAL=" + Convert.ToDouble(objTotal) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlstr, new OleDbParameter[] { CreateParameter("@ID", constructId) });
            //统计费用汇总表中‘规费’
            sqlstr = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in ('规费') and PROJECT_ID = ?";
            objTotal = AccessHelper.ExecuteScalar(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", constructId) });
            objTotal = objTotal is DBNull ? 0 : objTotal;
            sqlstr = "update obe_construct_project set GFEE=GFEE+" + Convert.ToDouble(objTotal) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlstr, new OleDbParameter[] { CreateParameter("@ID", parentId) });
            sqlstr = "update obe_construct_project set GFEE=" + Convert.ToDouble(objTotal) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlstr, new OleDbParameter[] { CreateParameter("@ID", constructId) });
            //统计费用汇总表中的‘安全文明施工措施费’
            sqlstr = "select sum(TOTAL) from obe_project_summary where SUMMARY_NAME in ('安全文明施工措施费') and PROJECT_ID = ?";
            objTotal = AccessHelper.ExecuteScalar(sqlstr, new OleDbParameter[] { CreateParameter("@PROJECT_ID", constructId) });
            objTotal = objTotal is DBNull ? 0 : objTotal;
            sqlstr = "update obe_construct_project set SAFE_FEE=SAFE_FEE+" + Convert.ToDouble(objTotal) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlstr, new OleDbParameter[] { CreateParameter("@ID", parentId) });
            sqlstr = "update obe_construct_project set SAFE_FEE=" + Convert.ToDouble(objTotal) + " where CONSTRUCT_PROJECT_ID = ?";
            AccessHelper.ExecuteNonQuery(sqlstr, new OleDbParameter[] { CreateParameter("@ID", constructId) });
            // Returns 1 whether or not any summary rows matched. A unit with no matching rows gets
            // 0 in all three columns and adds 0 to its parent.
            return 1;
        }

        private void StatisticsSinglePro(double total, double gfee, double safee)
        {
            // Adds the KIND '02' sums onto every KIND '01' row. Because StatisticsProject zeroed
            // those rows first, the result equals the sums. Each amount is concatenated into the
            // SQL as a double, so 1590 is written as 1590.
            string sqlstr = "update obe_construct_project set TOTAL=TOTAL+" + total + ",GFEE=GFEE+" + gfee + ",SAFE_FEE=SAFE_FEE+" + safee + " where KIND = '01'";
            AccessHelper.ExecuteNonQuery(sqlstr);
            // Project information rows are found by fixed INFO_CODE values, and their INFO_CONTENT
            // is overwritten with the amount as quoted text. A code with no row updates nothing.
            sqlstr = "update obe_project_Information set INFO_CONTENT = '" + total + "' where INFO_CODE = 'GCGCZZJX'";
            AccessHelper.ExecuteNonQuery(sqlstr);
            // RMBConvert turns the same total, converted to decimal, into the text stored under
            // GCGCZZJD. Convert.ToDecimal throws OverflowException for a double outside the
            // decimal range.
            RMBConvert conver = new RMBConvert();
            sqlstr = "update obe_project_Information set INFO_CONTENT = '" + conver.RMBMoney(Convert.ToDecimal(total)) + "' where INFO_CODE = 'GCGCZZJD'";
            AccessHelper.ExecuteNonQuery(sqlstr);
            sqlstr = "update obe_project_Information set INFO_CONTENT = '" + gfee + "' where INFO_CODE = 'GCGF'";
            AccessHelper.ExecuteNonQuery(sqlstr);
            sqlstr = "update obe_project_Information set INFO_CONTENT = '" + safee + "' where INFO_CODE = 'GCAQSCWMSGF'";
            AccessHelper.ExecuteNonQuery(sqlstr);

            //此处需要找到工程表中的暂列金额和专业金额
            sqlstr = "select sum(TOTAL) from obe_extra_table where EXTRA_NAME in ('暂列金额')";
            // These sums cover the extra rows of every project, with no PROJECT_ID filter, so they
            // are database-wide totals.
            object objTotal = AccessHelper.ExecuteScalar(sqlstr);
            objTotal = objTotal is DBNull ? 0 : objTotal;
            sqlstr = "select sum(TOTAL) from obe_extra_table where EXTRA_NAME in ('专业工程暂估价')";
            object objTotal1 = AccessHelper.ExecuteScalar(sqlstr);
            objTotal1 = objTotal1 is DBNull ? 0 : objTotal1;
            // objTotal is an object, so its own ToString supplies the text. A NULL sum was
            // replaced by the int 0 above and is written as '0'.
            sqlstr = "update obe_project_Information set INFO_CONTENT = '" + objTotal + "' where INFO_CODE = 'GCZLJE'";
            AccessHelper.ExecuteNonQuery(sqlstr);
            sqlstr = "update obe_project_Information set INFO_CONTENT = '" + objTotal1 + "' where INFO_CODE = 'GCZYGCZGJ'";
            AccessHelper.ExecuteNonQuery(sqlstr);
        }
    }
}
