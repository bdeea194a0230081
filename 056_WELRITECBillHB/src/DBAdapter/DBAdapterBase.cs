/*
 * Reads and writes the project tables of one Access database and exports them as an XML bill file.
 * Reads go through AccessHelper.ExecuteDatable into the Format* converters, which map DBNull to
 * "", 0 or a null double before the lists reach ObjectListView grids. Writes build SQL by joining
 * strings: single-cell updates chosen by the model's runtime type name, inserts of tree nodes, and
 * per-project deletes. The constructor sets static paths on AccessHelper and ExcelHelper, so every
 * call afterwards uses the file and work path given last. Export runs top-down: project
 * information, then each KIND '02' single project, its child parts, and nine queries per part.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using ObjectListViewEx;
using System.Data.OleDb;
using WELRITEC.BillProject.ExcelModel;


namespace WELRITEC.Bill.HB.DBAdapter
{
    /// <summary>
    /// 微软数据库操作
    /// </summary>
    public abstract class DBAdapterBase
    {

        /// <summary>
        /// Per-instance supplier id. InsertObeConstructProjectData writes it into SUPPLIER_ID.
        /// JudgeHasData and GetBillTableByCurrentNode add it as a SUPPLIER_ID condition for
        /// ObeConstructProject, and GetObeConstructProjectList adds it when it is not empty. The
        /// delete methods and the export queries ignore it.
        /// </summary>
        public string Supplier_Id { get; set; }

        /// <summary>
        /// Both paths are assigned to static members, so constructing a second adapter moves every
        /// existing adapter to the new Access file and work path. Only the supplier id is kept per
        /// instance.
        /// </summary>
        public DBAdapterBase(string accessFilePath, string supplierId,string workPath)
        {
            Supplier_Id = supplierId;
            WELRITEC.Bill.HB.DBUtility.AccessHelper.AccessFile = accessFilePath;
            ExcelHelper.stcWorkPath = workPath;
        }
        
        /// <summary>
        /// Builds the grid columns from a list of OlvColumnStyle deserialized under the root
        /// element "Data". As a side effect it records each column's FieldType in the caller's
        /// field_type dictionary. The returned list has one more entry than the style list, because
        /// index 0 is a read-only placeholder, so style entry i becomes column i + 1.
        /// </summary>
        public List<OLVColumn> LoadTableHeaderStyle(string configFilePath,HeaderFormatStyle headerFormatStyle, Dictionary<string, string> field_type)
        {
            List<OlvColumnStyle> olvColumnStyleList = new List<OlvColumnStyle>();
            List<OLVColumn> columns = new List<OLVColumn>();
            // The order of entries in the style file becomes the column order, after the
            // placeholder.
            olvColumnStyleList = XmlSerializerHelper.DeserializerFromFile<List<OlvColumnStyle>>(configFilePath, "Data");

            // The placeholder has no Name or AspectName. It gets zero width and zero maximum
            // width, is not editable, and never enters field_type.
            OLVColumn iColumn = new OLVColumn();
            iColumn.MaximumWidth = 0;
            iColumn.Width = 0;
            iColumn.IsEditable = false;
            columns.Add(iColumn);
            for (int i = 0; i < olvColumnStyleList.Count; i++)
            {
                OLVColumn column = new OLVColumn();
                column.CellEditUseWholeCell = true;
                column.Text = olvColumnStyleList[i].Title;
                column.Name = olvColumnStyleList[i].FieldName;
                column.AspectName = olvColumnStyleList[i].FieldName;
                column.Width = olvColumnStyleList[i].ColWidth;
                // Only the SORT_NO column is sortable. Every other column is unsortable and shares
                // leftover width through FillsFreeSpace, unless the hidden-column branch below
                // clears that flag again.
                if (column.AspectName.Equals("SORT_NO"))
                {
                    column.Sortable = true;
                }
                else
                {
                    column.Sortable = false;
                    column.FillsFreeSpace = true;
                }
                // Alignment matches only the exact, case-sensitive strings "Center" and "Left".
                // Anything else, such as "center", "Right" or null, gives right alignment.
                string colalign = olvColumnStyleList[i].ColAlign;
                if (colalign == "Center")
                {
                    column.TextAlign = HorizontalAlignment.Center;
                }
                else if (colalign == "Left")
                {
                    column.TextAlign = HorizontalAlignment.Left;
                }
                else
                {
                    column.TextAlign = HorizontalAlignment.Right;
                }
                // Hidden columns are still added, so column positions keep matching the style
                // file. They only get zero width, IsVisible false and FillsFreeSpace false, so
                // they take no spare width.
                if (olvColumnStyleList[i].IsVisible == false)
                {
                    column.MaximumWidth = 0;
                    column.Width = 0;
                    column.IsVisible = false;
                    column.FillsFreeSpace = false;
                }
                column.IsEditable = olvColumnStyleList[i].IsEditable;
                columns.Add(column);

                // The first FieldType seen for a FieldName wins. A duplicate FieldName later in
                // the file, or a key the caller's dictionary already held from an earlier call, is
                // left unchanged and not overwritten.
                if (!field_type.ContainsKey(column.Name))
                    field_type.Add(column.Name, olvColumnStyleList[i].FieldType);
            }
            // Runs over every column, the placeholder included. Each one gets the shared header
            // style, centred header text, and a HeaderDrawing delegate that returns true without
            // drawing anything itself.
            foreach (OLVColumn column in columns)
            {
                column.HeaderFormatStyle = headerFormatStyle;
                column.HeaderTextAlign = HorizontalAlignment.Center;
                column.HeaderDrawing = (g, r, columnIndex, calumn, isPressed, stateStyle) => {return true;};
            }
            return columns;
        }

        /// <summary>
        /// 更新单个数据
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="name">单元格名称</param>
        /// <param name="value">值</param>
        public int UpdateObeConstructProjectData(object obj, string name, string value)
        {
            // Picks the table by comparing the runtime type's simple name, so a subclass of one of
            // these models matches no branch, nothing runs and 0 is returned. name and value are
            // pasted into the SQL verbatim, so value must already be a SQL literal. Example: name
            // "TOTAL", value "12.5" and a BillTable with BILL_TABLE_ID "B7" give Update
            // obe_bill_table  SET TOTAL = 12.5 Where BILL_TABLE_ID = 'B7'. A text value has to
            // bring its own quotes, as in "'abc'".
            int val = 0;

            string sql = string.Empty;
            string name_ = obj.GetType().Name;
            if (name_ == "ProjectInformation")
            {
                ProjectInformation model = (ProjectInformation)obj;
                // INFO_ID is an int and is written without quotes. In every other branch the id is
                // a string wrapped in single quotes.
                sql = "Update obe_project_Information SET " + name + " = " + value + " Where INFO_ID = " + model.INFO_ID;
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "ObeConstructProject")
            {
                ObeConstructProject model = (ObeConstructProject)obj;
                sql = "Update obe_construct_project SET " + name + " = " + value + " Where CONSTRUCT_PROJECT_ID = '" + model.CONSTRUCT_PROJECT_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if(name_ == "BillTable")
            {
                BillTable model = (BillTable)obj;
                sql = "Update obe_bill_table  SET " + name + " = " + value + " Where BILL_TABLE_ID = '" + model.BILL_TABLE_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "ProjectSummary")
            {
                ProjectSummary model = (ProjectSummary)obj;
                sql = "Update obe_project_summary  SET " + name + " = " + value + " Where PROJECT_SUMMARY_ID = '" + model.PROJECT_SUMMARY_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "Measure")
            {
                Measure model = (Measure)obj;
                sql = "Update obe_measure_table  SET " + name + " = " + value + " Where MEASURE_TABLE_ID = '" + model.MEASURE_TABLE_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "Material")
            {
                Material model = (Material)obj;
                sql = "Update obe_material_summary  SET " + name + " = " + value + " Where MATERIAL_SUMMARY_ID = '" + model.MATERIAL_SUMMARY_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "OtherProject")
            {
                OtherProject model = (OtherProject)obj;
                sql = "Update obe_extra_table  SET " + name + " = " + value + " Where EXTRA_TABLE_ID = '" + model.EXTRA_TABLE_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            return val;
        }

        /// <summary>
        /// 插入一条新记录至数据库
        /// </summary>
        /// <param name="obj"></param>
        public int InsertObeConstructProjectData(object obj)
        {
            int iResult = 0;

            string sql = string.Empty;

            // The simple type name doubles as the selector. Only "ObeConstructProject" is handled,
            // and any other object returns 0 without touching the database.
            string tableName = obj.GetType().Name;
            if (tableName == "ObeConstructProject")
            {
                ObeConstructProject model = (ObeConstructProject)obj;
                // Text fields go through SqlText, and SUPPLIER_ID comes from this adapter, not
                // from the model. SORT_NO and DISP_NO are unquoted, so DISP_NO must hold text that
                // is valid as a bare SQL value. Example: id "c1", PROJECT_NAME "it's", SORT_NO 3
                // and DISP_NO "2" give ...VALUES('c1','it''s',...,3,2).
                sql = string.Format("INSERT INTO obe_construct_project (CONSTRUCT_PROJECT_ID,PROJECT_NAME,PARENT_ID,SUPPLIER_ID,KIND,SORT_NO,DISP_NO) VALUES('{0}','{1}','{2}','{3}','{4}',{5},{6})", SqlText(model.CONSTRUCT_PROJECT_ID), SqlText(model.PROJECT_NAME), SqlText(model.PARENT_ID), SqlText(Supplier_Id), SqlText(model.KIND), model.SORT_NO, model.DISP_NO);
                iResult = DBUtility.AccessHelper.ExecuteNonQuery(sql);

                //说明是叶子节点，需要插入到说明表中
                if (model.KIND=="01")
                {
                    sql = string.Format("INSERT INTO obe_explain_table (PROJECT_ID,EXPLAIN_CONTENT) VALUES('{0}','{1}')", SqlText(model.CONSTRUCT_PROJECT_ID), "");
                    // iResult is overwritten here. For KIND "01" the method returns the
                    // explain-table insert's result, and the project insert's result is dropped.
                    iResult = DBUtility.AccessHelper.ExecuteNonQuery(sql);
                }
            }
            return iResult;
        }
        /// <summary>
        /// 插入后缀说明表
        /// </summary>
        /// <param name="name"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public int InsertAttachmentIntroduceData(string name,string content)
        {
            // Both values are escaped by SqlText before the insert. Any exception is logged by its
            // message only and turned into a return of 0, the same value a statement reporting 0
            // would give.
            try
            {
                int iResult = 0;

                string sql = string.Empty;

                sql = string.Format("INSERT INTO obe_attachment_introduce (Introduce_Name,content) VALUES('{0}','{1}')", SqlText(name), SqlText(content));
                iResult = DBUtility.AccessHelper.ExecuteNonQuery(sql);
                return iResult;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string SqlText(string text)
        {
            // Doubles each single quote so the text stays inside a '...' literal: it's becomes
            // it''s. null is returned as null, and string.Format renders a null argument as an
            // empty string, so a null field is inserted as ''. No other character is changed.
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// 判断工程数据是否存在
        /// </summary>
        /// <param name="sqlStr">查询语句</param>
        /// <param name="typeName">类型</param>
        public int JudgeHasData(string sqlStr,string typeName,string consTructId)
        {
            //工程信息不添加条件,措施表按格式填入条件,其他都是添加条件的
            if (typeName != "ProjectInformaiton")
            {
                // sqlStr arrives unfinished. For obe_measure_table it is a format string whose {0}
                // receives the id, so any other braces in it must be doubled or string.Format
                // throws FormatException. For other types the quoted id is appended, so the text
                // must end with something like "PROJECT_ID = ". An empty id leaves the text as it
                // came.
                if (typeName == "obe_measure_table")
                    sqlStr = string.Format(sqlStr, consTructId);
                else if (!string.IsNullOrEmpty(consTructId))
                    sqlStr = sqlStr + "'" + consTructId + "'";
            }
            //如果是工程造价序时表
            if (typeName == "ObeConstructProject")
            {
                // This condition is appended after the id, so by this point an ObeConstructProject
                // query must already contain a WHERE clause for " and" to follow.
                sqlStr = sqlStr + " and SUPPLIER_ID = '"+Supplier_Id+"'";
            }
            // Rows are counted by running them through the matching Format* converter rather than
            // reading Rows.Count. So a row whose values do not convert, such as a non-numeric
            // TOTAL, throws here.
            DataTable dataTable = DBUtility.AccessHelper.ExecuteDatable(sqlStr);
            // Case labels mix model class names and table names and must match the callers'
            // typeName strings character for character. A type name with no label still runs the
            // query and returns 0. FormatProjectSummaryData returns null on failure, which falls
            // through to break and also gives 0.
            switch (typeName)
            {
                case "ObeConstructProject":
                    List<ObeConstructProject> projectDataList = FormatObeConstructProjectData(dataTable);
                    if (projectDataList != null)
                    {
                        return projectDataList.Count;
                    }
                    break;
                case "ProjectInformaiton":
                    List<ProjectInformation> proInfoDataList = FormatProjectInformationData(dataTable);
                    if (proInfoDataList != null)
                    {
                        return proInfoDataList.Count;
                    }
                    break;
                case "obe_project_summary":
                   List<ProjectSummary> proSumDataList = FormatProjectSummaryData(dataTable);
                    if (proSumDataList != null)
                    {
                        return proSumDataList.Count;
                    }
                    break;
                case "obe_bill_table":
                    List<BillTable> billDataList = FormatBillData(dataTable);
                    if (billDataList != null)
                    {
                        return billDataList.Count;
                    }
                    break;
                case "obe_measure_table":
                    List<Measure> measureDataList = FormatMeasureData(dataTable);
                    if (measureDataList != null)
                    {
                        return measureDataList.Count;
                    }
                    break;
                case "Material":
                    List<Material> materialDataList = FormatMaterialData(dataTable);
                    if (materialDataList != null)
                    {
                        return materialDataList.Count;
                    }
                    break;
                case "OtherProject":
                    List<OtherProject> otherProjectDataList = FormatOtherProjectData(dataTable);
                    if (otherProjectDataList != null)
                    {
                        return otherProjectDataList.Count;
                    }
                    break;
                case "AddTax":
                    List<AddTax> addTaxDataList = FormatAddTaxData(dataTable);
                    if (addTaxDataList != null)
                    {
                        return addTaxDataList.Count;
                    }
                    break;
                case "JxsTax":
                    List<JxsTax> jxsTaxDataList = FormatJxsTaxData(dataTable);
                    if (jxsTaxDataList != null)
                    {
                        return jxsTaxDataList.Count;
                    }
                    break;
                case "Provisional":
                    List<Provisional> provisionalList = FormatProvisionalData(dataTable);
                    if (provisionalList != null)
                    {
                        return provisionalList.Count;
                    }
                    break;
                case "ServiceCost":
                    List<ServiceCost> serviceCostList = FormatServiceCostData(dataTable);
                    if (serviceCostList != null)
                    {
                        return serviceCostList.Count;
                    }
                    break;
                case "DayWork":
                    List<DayWork> dayWorkList = FormatDayWorkData(dataTable);
                    if (dayWorkList != null)
                    {
                        return dayWorkList.Count;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// 设置数据库数据 -- 信息详细界面专用
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="name">单元格名称</param>
        /// <param name="value">值</param>
        public int SetData(Object obj, string name, string value)
        {
            // Uses the same statement shapes as UpdateObeConstructProjectData and adds a
            // DeviceCost branch for obe_device_table. name and value are inserted verbatim, so
            // value must be a ready SQL literal. An object of any other runtime type runs nothing
            // and returns 0.
            int val = 0;

            string sql = string.Empty;
            string name_ = obj.GetType().Name;
            if (name_ == "ProjectInformation")
            {
                ProjectInformation model = (ProjectInformation)obj;
                sql = "Update obe_project_Information SET " + name + " = " + value + " Where INFO_ID = "+ model.INFO_ID;
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "ObeConstructProject")
            {
                ObeConstructProject model = (ObeConstructProject)obj;
                sql = "Update obe_construct_project SET " + name + " = " + value + " Where CONSTRUCT_PROJECT_ID = '" + model.CONSTRUCT_PROJECT_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "BillTable")
            {
                BillTable model = (BillTable)obj;
                sql = "Update obe_bill_table  SET " + name + " = " + value + " Where BILL_TABLE_ID = '" + model.BILL_TABLE_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "ProjectSummary")
            {
                ProjectSummary model = (ProjectSummary)obj;
                sql = "Update obe_project_summary  SET " + name + " = " + value + " Where PROJECT_SUMMARY_ID = '" + model.PROJECT_SUMMARY_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "Measure")
            {
                Measure model = (Measure)obj;
                sql = "Update obe_measure_table  SET " + name + " = " + value + " Where MEASURE_TABLE_ID = '" + model.MEASURE_TABLE_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "Material")
            {
                Material model = (Material)obj;
                sql = "Update obe_material_summary  SET " + name + " = " + value + " Where MATERIAL_SUMMARY_ID = '" + model.MATERIAL_SUMMARY_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if (name_ == "OtherProject")
            {
                OtherProject model = (OtherProject)obj;
                sql = "Update obe_extra_table  SET " + name + " = " + value + " Where EXTRA_TABLE_ID = '" + model.EXTRA_TABLE_ID + "'";
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            else if(name_ == "DeviceCost")
            {
                DeviceCost model = (DeviceCost)obj;
                // DeviceCost.ID is text but is written without quotes, so it must hold numeric
                // text: ID "15" gives Where ID = 15.
                sql = "Update obe_device_table  SET " + name + " = " + value + " Where ID = " + model.ID;
                val = DBUtility.AccessHelper.ExecuteNonQuery(sql);
            }
            return val;
        }

        /// <summary>
        /// 清空工程信息序时表树节点切换重复问题
        /// </summary>
        public void ClearTreeNodes()
        {
            // Deletes every row of obe_construct_project with no supplier or project condition,
            // exactly as ClearObeConstructProjectData does. Errors are logged and swallowed, so
            // the caller gets no sign that the table was not cleared.
            try
            {
                string sql = string.Format("DELETE FROM obe_construct_project");
                int iVal = AccessHelper.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 清除数据库中指定工程编码的指定表的数据
        /// </summary>
        /// <param name="projectID"></param>
        /// <param name="tableName"></param>
        public void ClearAccessDBTable(string projectID="",string tableName="")
        {

            // With no table name, six deletes run for the project across five tables. With a name,
            // only the matching blocks run. projectID defaults to "", which removes only rows
            // whose PROJECT_ID is the empty string, not all rows. There is no catch here, so
            // whatever AccessHelper.ExecuteSql throws reaches the caller.
            if (string.IsNullOrEmpty(tableName))
            {
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_project_summary where PROJECT_ID = '{0}'", projectID));
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_bill_table where PROJECT_ID = '{0}' ", projectID));
                // obe_measure_table is cleared in two statements, one per listed CSHZMLB value.
                // Measure rows with any other CSHZMLB value, NULL included, stay in the table.
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_measure_table where PROJECT_ID = '{0}' and CSHZMLB = '单价项目'", projectID));
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_measure_table where PROJECT_ID = '{0}' and CSHZMLB = '总价项目'", projectID));
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_extra_table where PROJECT_ID = '{0}'", projectID));
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_material_summary where PROJECT_ID = '{0}'", projectID));
                return;
            }

            // The accepted names are mixed: obe_project_summary, obe_bill_table and
            // obe_measure_table are table names, while "OtherProject" and "Material" select
            // obe_extra_table and obe_material_summary. string.Equals compares exactly and
            // case-sensitively, and an unknown name deletes nothing.
            if (string.Equals(tableName,"obe_project_summary"))
            {
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_project_summary where PROJECT_ID = '{0}'", projectID));
            }
            if (string.Equals(tableName, "obe_bill_table"))
            {
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_bill_table where PROJECT_ID = '{0}' ", projectID));
            }
            if (string.Equals(tableName, "obe_measure_table"))
            {
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_measure_table where PROJECT_ID = '{0}' and CSHZMLB = '单价项目'", projectID));
            }
            // This repeats the check on the same name, so one obe_measure_table request runs both
            // CSHZMLB deletes, just as the no-name path does.
            if (string.Equals(tableName, "obe_measure_table"))
            {
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_measure_table where PROJECT_ID = '{0}' and CSHZMLB = '总价项目'", projectID));
            }
            if (string.Equals(tableName, "OtherProject"))
            {
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_extra_table where PROJECT_ID = '{0}'", projectID));
            }
            if (string.Equals(tableName, "Material"))
            {
                AccessHelper.ExecuteSql(string.Format("DELETE FROM obe_material_summary where PROJECT_ID = '{0}'", projectID));
            }
        }

        /// <summary>
        /// 清空工程造价序时表
        /// </summary>
        public void ClearObeConstructProjectData()
        {
            // Empties obe_construct_project for every supplier. Any error is logged and not
            // rethrown.
            try
            {
                string sql = string.Format("DELETE FROM obe_construct_project");
                int iVal = AccessHelper.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 删除单个工程序时表节点记录
        /// </summary>
        /// <param name="constructID"></param>
        public void DeleteTreeNodeByConstrucID(string constructID)
        {
            // Removes only the row with this CONSTRUCT_PROJECT_ID. Rows whose PARENT_ID points at
            // it, and its obe_explain_table row, are not touched here. Errors are logged and
            // swallowed.
            try
            {
                string sql = string.Format("DELETE FROM obe_construct_project where CONSTRUCT_PROJECT_ID= '{0}'", constructID);
                int iVal = AccessHelper.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 格式化为序时表项目数据
        /// </summary>
        /// <param name="dataTable">数据集</param>
        /// <returns></returns>
        public List<ObeConstructProject> FormatObeConstructProjectData(DataTable dataTable)
        {
            // Maps each row to an ObeConstructProject in table order. DBNull text becomes "",
            // DBNull amounts become null through ChangeData, and a DBNull SORT_NO becomes 0.
            // CUOSHI_TOTAL is null whatever the row holds, and PARENT_ID and SUPPLIER_ID are never
            // read. Every listed column must exist, or the DataRow indexer throws
            // ArgumentException. An empty table yields an empty list.
            List<ObeConstructProject> projectDataList = new List<ObeConstructProject>();

            foreach (DataRow row in dataTable.Rows)
            {
                projectDataList.Add(new ObeConstructProject
                {
                    CONSTRUCT_PROJECT_ID =row["CONSTRUCT_PROJECT_ID"] is System.DBNull ? "" : row["CONSTRUCT_PROJECT_ID"].ToString(),
                    CUOSHI_TOTAL = null,
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    Excel_FILE = row["EXCEL_FILE"] is System.DBNull ? "" : row["EXCEL_FILE"].ToString(),
                    GFEE =ChangeData(row,"GFEE"),
                    KIND = row["KIND"] is System.DBNull ? "" : row["KIND"].ToString(),
                    PROJECT_NAME = row["PROJECT_NAME"] is System.DBNull ? "" : row["PROJECT_NAME"].ToString(),
                    TOTAL = ChangeData(row, "TOTAL"),
                    SAFE_FEE = ChangeData(row, "SAFE_FEE"),
                    SORT_NO = Convert.ToInt32(row["SORT_NO"]is System.DBNull? 0: row["SORT_NO"]),
                });
            }
            return projectDataList;
        }

        /// <summary>
        /// 格式化为工程信息数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<ProjectInformation> FormatProjectInformationData(DataTable dataTable)
        {
            // Uses the same pattern. INFO_ID and INFO_TYPE_ID become 0 when DBNull, so a stored 0
            // cannot be told apart from a missing id. UpdateObeConstructProjectData and SetData
            // later match ProjectInformation rows by this INFO_ID.
            List<ProjectInformation> projectInformationList = new List<ProjectInformation>();

            foreach (DataRow row in dataTable.Rows)
            {
                projectInformationList.Add(new ProjectInformation
                {
                    INFO_CONTENT = row["INFO_CONTENT"] is System.DBNull ? "" : row["INFO_CONTENT"].ToString(),
                    INFO_ID = Convert.ToInt32(row["INFO_ID"] is System.DBNull ? 0 : row["INFO_ID"]),
                    INFO_NAME = row["INFO_NAME"] is System.DBNull ? "" : row["INFO_NAME"].ToString(),
                    INFO_TYPE = row["INFO_TYPE"] is System.DBNull ? "" : row["INFO_TYPE"].ToString(),
                    INFO_TYPE_ID = Convert.ToInt32(row["INFO_TYPE_ID"] is System.DBNull ? 0 : row["INFO_TYPE_ID"]),
                });
            }
            return projectInformationList;
        }


        /// <summary>
        /// 格式化为工程总价取费表数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<ProjectSummary> FormatProjectSummaryData(DataTable dataTable)
        {
            try
            {
                List<ProjectSummary> projectSummaryList = new List<ProjectSummary>();

                foreach (DataRow row in dataTable.Rows)
                {
                    projectSummaryList.Add(new ProjectSummary
                    {
                        ARTIFICIAL_TOTAL = ChangeData(row, "ARTIFICIAL_TOTAL"),
                        DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                        FORMULA = row["FORMULA"] is System.DBNull ? "" : row["FORMULA"].ToString(),
                        FORMULA_REMARK = row["FORMULA_REMARK"] is System.DBNull ? "" : row["FORMULA_REMARK"].ToString(),
                        MATERIAL_TOTAL = ChangeData(row, "MATERIAL_TOTAL"),
                        MECHANICAL_TOTAL = ChangeData(row, "MECHANICAL_TOTAL"),
                        PROJECT_SUMMARY_ID = row["PROJECT_SUMMARY_ID"] is System.DBNull ? "" : row["PROJECT_SUMMARY_ID"].ToString(),
                        RATE = ChangeData(row, "RATE"),
                        SORT_NO = Convert.ToInt32(row["SORT_NO"] is System.DBNull ? 0 : row["SORT_NO"]),
                        SUMMARY_NAME = row["SUMMARY_NAME"] is System.DBNull ? "" : row["SUMMARY_NAME"].ToString(),
                        TOTAL = Convert.ToDouble(row["TOTAL"] is System.DBNull ? 0 : row["TOTAL"]),
                        REMARK = row["REMARK"] is System.DBNull ? "" : row["REMARK"].ToString(),
                    });
                }
                return projectSummaryList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 工程清单数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<BillTable> FormatBillData(DataTable dataTable)
        {
            // RFEE is the one amount that never stays null, because a DBNull RFEE becomes 0
            // through ??. The other fees stay null. RFEE_PRICE is kept as text here, while
            // FormatMeasureData reads its RFEE_PRICE as a number.
            List<BillTable> billList = new List<BillTable>();

            foreach (DataRow row in dataTable.Rows)
            {
                billList.Add(new BillTable
                {
                    BILL_CODE = row["BILL_CODE"] is System.DBNull ? "" : row["BILL_CODE"].ToString(),
                    BILL_NAME = row["BILL_NAME"] is System.DBNull ? "" : row["BILL_NAME"].ToString(),
                    BILL_TABLE_ID = row["BILL_TABLE_ID"] is System.DBNull ? "" : row["BILL_TABLE_ID"].ToString(),
                    CFEE = ChangeData(row, "CFEE"),
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    JFEE = ChangeData(row, "JFEE"),
                    MANAGER_FEE = ChangeData(row, "MANAGER_FEE"),
                    PRICE = ChangeData(row, "PRICE"),
                    PROJECT_ATTR = row["PROJECT_ATTR"] is System.DBNull ? "" : row["PROJECT_ATTR"].ToString(),
                    QUANTITY = ChangeData(row, "QUANTITY"),
                    RFEE = ChangeData(row, "RFEE") ?? 0,
                    RFEE_PRICE = row["RFEE_PRICE"] is System.DBNull ? "" : row["RFEE_PRICE"].ToString(),
                    TOTAL = ChangeData(row, "TOTAL"),
                    SORT_NO = Convert.ToInt32(row["SORT_NO"] is System.DBNull ? 0 : row["SORT_NO"]),
                    UNIT = row["UNIT"] is System.DBNull ? "" : row["UNIT"].ToString(),
                    REMARK = row["REMARK"] is System.DBNull ? "" : row["REMARK"].ToString(),
                    CONTENT = row["CONTENT"] is System.DBNull ? "" : row["CONTENT"].ToString(),
                });
            }
            return billList;
        }

        /// <summary>
        /// 工程措施项目数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<Measure> FormatMeasureData(DataTable dataTable)
        {
            List<Measure> measureList = new List<Measure>();

            foreach (DataRow row in dataTable.Rows)
            {
                measureList.Add(new Measure
                {
                    CFEE = ChangeData(row, "CFEE"),
                    MEASURE_TABLE_ID = row["MEASURE_TABLE_ID"] is System.DBNull ? "" : row["MEASURE_TABLE_ID"].ToString(),
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    FORMULA = ChangeData(row, "FORMULA"),
                    JFEE = ChangeData(row, "JFEE"),
                    MANAGER_FEE = ChangeData(row, "MANAGER_FEE"),
                    MEASURE_CODE = row["MEASURE_CODE"] is System.DBNull ? "" : row["MEASURE_CODE"].ToString(),
                    MEASURE_NAME = row["MEASURE_NAME"] is System.DBNull ? "" : row["MEASURE_NAME"].ToString(),
                    PROJECT_ATTR = row["PROJECT_ATTR"] is System.DBNull ? "" : row["PROJECT_ATTR"].ToString(),
                    PRICE = ChangeData(row, "PRICE"),
                    SORT_NO = Convert.ToInt32(row["SORT_NO"] is System.DBNull ? 0 : row["SORT_NO"]),
                    RFEE_PRICE = ChangeData(row, "RFEE_PRICE"),
                    UNIT = row["UNIT"] is System.DBNull ? "" : row["UNIT"].ToString(),
                    QUANTITY = ChangeData(row, "QUANTITY"),
                    RATE = ChangeData(row, "RATE"),
                    RFEE = ChangeData(row, "RFEE"),
                    TOTAL = ChangeData(row, "TOTAL"),
                    REMARK = row["REMARK"] is System.DBNull ? "" : row["REMARK"].ToString(),
                });
            }
            return measureList;
        }

        /// <summary>
        /// 工程3类人材机汇总数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<Material> FormatMaterialData(DataTable dataTable)
        {
            // ZLDJ, SDSJ and DELIVERY_PLACE stay as text. Only PRICE, QUANTITY and TOTAL become
            // nullable doubles.
            List<Material> materialList = new List<Material>();

            foreach (DataRow row in dataTable.Rows)
            {
                materialList.Add(new Material
                {
                    SORT_NO = Convert.ToInt32(row["SORT_NO"] is System.DBNull ? 0 : row["SORT_NO"]),
                    MATERIAL_SUMMARY_ID = row["MATERIAL_SUMMARY_ID"] is System.DBNull ? "" : row["MATERIAL_SUMMARY_ID"].ToString(),
                    MATERIAL_CODE = row["MATERIAL_CODE"] is System.DBNull ? "" : row["MATERIAL_CODE"].ToString(),
                    MATERIAL_NAME = row["MATERIAL_NAME"] is System.DBNull ? "" : row["MATERIAL_NAME"].ToString(),
                    DELIVERY_PLACE = row["DELIVERY_PLACE"] is System.DBNull ? "" : row["DELIVERY_PLACE"].ToString(),                   
                    ZLDJ = row["ZLDJ"] is System.DBNull ? "" : row["ZLDJ"].ToString(),
                    SDSJ = row["SDSJ"] is System.DBNull ? "" : row["SDSJ"].ToString(),
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    SPECIFICATION = row["SPECIFICATION"] is System.DBNull ? "" : row["SPECIFICATION"].ToString(),
                    REMARK = row["REMARK"] is System.DBNull ? "" : row["REMARK"].ToString(),
                    UNIT = row["UNIT"] is System.DBNull ? "" : row["UNIT"].ToString(),
                    PRICE = ChangeData(row, "PRICE"),
                    QUANTITY = ChangeData(row, "QUANTITY"),
                    TOTAL = ChangeData(row, "TOTAL"),
                });
            }
            return materialList;
        }

        /// <summary>
        /// 其他项目数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<OtherProject> FormatOtherProjectData(DataTable dataTable)
        {
            // EXTRA_NAME is copied as plain text. SetOther later uses exact EXTRA_NAME values to
            // decide which export section each extra-table row feeds.
            List<OtherProject> otherPeojectList = new List<OtherProject>();

            foreach (DataRow row in dataTable.Rows)
            {
                otherPeojectList.Add(new OtherProject
                {
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    EXTRA_NAME = row["EXTRA_NAME"] is System.DBNull ? "" : row["EXTRA_NAME"].ToString(),
                    EXTRA_TABLE_ID = row["EXTRA_TABLE_ID"] is System.DBNull ? "" : row["EXTRA_TABLE_ID"].ToString(),
                    TOTAL = ChangeData(row, "TOTAL"),
                    SORT_NO = Convert.ToInt32(row["SORT_NO"] is System.DBNull ? 0 : row["SORT_NO"]),
                    REMARK = row["REMARK"] is System.DBNull ? "" : row["REMARK"].ToString(),
                });
            }
            return otherPeojectList;
        }

        /// <summary>
        /// 设备材料费数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<DeviceCost> FormatDeviceData(DataTable dataTable)
        {
            // obe_device_table has its own column names (DispNo, DeviceName, UnitPrice,
            // Project_Id). For the two prices, DBNull.ToString() gives "", so a missing price
            // becomes 0, but other non-numeric text throws FormatException. QUANTITY stays text
            // here.
            List<DeviceCost> deviceDataList = new List<DeviceCost>();

            foreach (DataRow row in dataTable.Rows)
            {
                deviceDataList.Add(new DeviceCost
                {
                    ID = row["ID"] is System.DBNull ? "" : row["ID"].ToString(),
                    DISP_NO = row["DispNo"] is System.DBNull ? "" : row["DispNo"].ToString(),
                    DEVICE_NAME = row["DeviceName"] is System.DBNull ? "" : row["DeviceName"].ToString(),
                    Param = row["Param"] is System.DBNull ? "" : row["Param"].ToString(),
                    UNIT = row["Unit"] is System.DBNull ? "" : row["Unit"].ToString(),
                    QUANTITY = row["Quantity"] is System.DBNull ? "" : row["Quantity"].ToString(),
                    Unit_Price = string.IsNullOrEmpty(row["UnitPrice"].ToString()) ? 0 : Convert.ToDouble(row["UnitPrice"].ToString()),
                    TOTAL_PRICE =string.IsNullOrEmpty(row["TotalPrice"].ToString())?0: Convert.ToDouble(row["TotalPrice"].ToString()),
                    REMARK = row["Remark"] is System.DBNull ? "" : row["REMARK"].ToString(),
                    SORT_NO =Convert.ToInt32(row["SORT_NO"] is System.DBNull ? 0 : row["SORT_NO"]),
                    PROJECT_ID = row["Project_Id"] is System.DBNull ? "" : row["Project_Id"].ToString(),
                });
            }
            return deviceDataList;
        }
        /// <summary>
        /// 增值税金数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<AddTax> FormatAddTaxData(DataTable dataTable)
        {
            // FORMULA is read as a number here, as in FormatMeasureData. The tax amounts are
            // nullable doubles, and code, name and unit stay text.
            List<AddTax> addTaxList = new List<AddTax>();

            foreach (DataRow row in dataTable.Rows)
            {
                addTaxList.Add(new AddTax
                {
                    SORT_NO = Convert.ToInt32(row["SORT_NO"] is System.DBNull ? 0 : row["SORT_NO"]),
                    TAX_ID = row["TAX_ID"] is System.DBNull ? "" : row["TAX_ID"].ToString(),
                    TAX_CODE = row["TAX_CODE"] is System.DBNull ? "" : row["TAX_CODE"].ToString(),
                    TAX_NAME = row["TAX_NAME"] is System.DBNull ? "" : row["TAX_NAME"].ToString(),
                    TAX_QUANTITY = ChangeData(row, "TAX_QUANTITY"),
                    TAX_UNIT = row["TAX_UNIT"] is System.DBNull ? "" : row["TAX_UNIT"].ToString(),
                    FORMULA = ChangeData(row, "FORMULA"),
                    CSJG = ChangeData(row, "CSJG"),
                    CSJGHJ = ChangeData(row, "CSJGHJ"),
                    HSJG = ChangeData(row, "HSJG"),
                    HSJGHJ = ChangeData(row, "HSJGHJ"),
                    JXSEHJ = ChangeData(row, "JXSEHJ"),
                    XXSEHJ = ChangeData(row, "XXSEHJ"),
                });
            }
            return addTaxList;
        }

        /// <summary>
        /// 专业工程结算表数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<JxsTax> FormatJxsTaxData(DataTable dataTable)
        {
            // SORT_NO is tested for DBNull before Convert.ToInt32 runs. The result matches the
            // other converters, 0 for DBNull.
            List<JxsTax> jxsTaxList = new List<JxsTax>();

            foreach (DataRow row in dataTable.Rows)
            {
                jxsTaxList.Add(new JxsTax
                {
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    JXS_NAME = row["JXS_NAME"] is System.DBNull ? "" : row["JXS_NAME"].ToString(),
                    JXS_TOTAL = ChangeData(row, "JXS_TOTAL"),
                    SORT_NO = row["SORT_NO"] is System.DBNull ? 0 : Convert.ToInt32(row["SORT_NO"]),
                });
            }
            return jxsTaxList;
        }

        /// <summary>
        /// 暂列金额数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<Provisional> FormatProvisionalData(DataTable dataTable)
        {
            List<Provisional> provisionalList = new List<Provisional>();

            foreach (DataRow row in dataTable.Rows)
            {
                provisionalList.Add(new Provisional
                {
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    PROVISIONAL_NAME = row["PROVISIONAL_NAME"] is System.DBNull ? "" : row["PROVISIONAL_NAME"].ToString(),
                    TOTAL = ChangeData(row, "TOTAL"),
                    SORT_NO = row["SORT_NO"] is System.DBNull ? 0 : Convert.ToInt32(row["SORT_NO"]),
                    REMARK = row["REMARK"] is System.DBNull ? "" : row["REMARK"].ToString(),
                });
            }
            return provisionalList;
        }

        /// <summary>
        /// 总承包服务费数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<ServiceCost> FormatServiceCostData(DataTable dataTable)
        {
            List<ServiceCost> serviceCostList = new List<ServiceCost>();

            foreach (DataRow row in dataTable.Rows)
            {
                serviceCostList.Add(new ServiceCost
                {
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    PROFIT = row["PROFIT"] is System.DBNull ? "" : row["PROFIT"].ToString(),
                    RATE = ChangeData(row, "RATE"),
                    TOTAL = ChangeData(row, "TOTAL"),
                    SORT_NO = row["SORT_NO"] is System.DBNull ? 0 : Convert.ToInt32(row["SORT_NO"]),
                    SERVICE_NAME = row["SERVICE_NAME"] is System.DBNull ? "" : row["SERVICE_NAME"].ToString(),
                });
            }
            return serviceCostList;
        }

        /// <summary>
        /// 计日工数据集
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public List<DayWork> FormatDayWorkData(DataTable dataTable)
        {
            // QTY becomes an int. When it holds a fractional number, Convert.ToInt32 rounds to the
            // nearest integer with ties to even, so 2.5 becomes 2 and 3.5 becomes 4. PRICE and
            // TOTAL stay nullable doubles.
            List<DayWork> dayWorkList = new List<DayWork>();

            foreach (DataRow row in dataTable.Rows)
            {
                dayWorkList.Add(new DayWork
                {
                    DISP_NO = row["DISP_NO"] is System.DBNull ? "" : row["DISP_NO"].ToString(),
                    ORD_CODE = row["ORD_CODE"] is System.DBNull ? "" : row["ORD_CODE"].ToString(),                   
                    PRICE = ChangeData(row, "PRICE"),
                    TOTAL = ChangeData(row, "TOTAL"),
                    QTY = row["QTY"] is System.DBNull ? 0 : Convert.ToInt32(row["QTY"]),
                    UNIT = row["UNIT"] is System.DBNull ? "" : row["UNIT"].ToString(),
                    WORKS_NAME = row["WORKS_NAME"] is System.DBNull ? "" : row["WORKS_NAME"].ToString(),
                });
            }
            return dayWorkList;
        }

        /// <summary>
        /// 转换成能识别的值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private double? ChangeData(DataRow row,string name)
        {
            return row[name] is System.DBNull ? (double?)null : Convert.ToDouble(row[name]);
        }

        /// <summary>
        /// 导出公共函数
        /// </summary>
        /// <param name="initArry"></param>
        /// <param name="savePath"></param>
        public void ExportToXml(string[] initArry, string savePath)
        {
            // initArry needs at least three entries, each a comma-separated list of Key=INFO_NAME
            // pairs. They feed CallBidsInformation, BidInformation and ProjectAllInfomation in
            // that order, and fewer entries throw IndexOutOfRangeException.
            SetDataToProjectInformation(initArry,savePath);
        }

        /// <summary>
        /// 设置工程信息并导出为XML文件
        /// </summary>
        /// <param name="savePath">存储路径</param>
        private void SetDataToProjectInformation(string[] initArry,string savePath)
        {
            Dictionary<string, string> dicTemp = new Dictionary<string, string>();
            // Each pair maps an export property to an INFO_NAME in obe_project_information.
            // "Name=X,PhoneNumber=Y" becomes {Name: X, PhoneNumber: Y}, and Name is then filled
            // with the INFO_CONTENT of the row whose INFO_NAME is X.
            string[] temp = initArry[0].Split(',');   //招标
            string sqlStr = @"select * from obe_project_information where INFO_TYPE = '招标信息'";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            //招标工程信息
            for (int i = 0; i < temp.Length; i++)
            {
                // Only the text between the first and second '=' is kept, so "a=b=c" maps a to b.
                // A pair without '=' throws IndexOutOfRangeException. A repeated key in one list
                // throws ArgumentException from Dictionary.Add.
                string[] str = temp[i].Split('=');
                dicTemp.Add(str[0], str[1]);
            }
            // Every key named in this initializer must be in the list, or the lookup throws
            // KeyNotFoundException, and extra keys are ignored. A name with no matching table row
            // yields "" through GetProInfoValue.
            CallBidsInformation callBidsInfoEx = new CallBidsInformation
            {
                Name = GetProInfoValue(dicTemp["Name"], dataTable),
                LegalRepresentative = GetProInfoValue(dicTemp["LegalRepresentative"], dataTable),
                ProjectLeader = GetProInfoValue(dicTemp["ProjectLeader"], dataTable),
                PhoneNumber = GetProInfoValue(dicTemp["PhoneNumber"], dataTable),
            };
            //投标单位信息
            temp = initArry[1].Split(',');
            sqlStr = @"select * from obe_project_information where INFO_TYPE = '投标信息'";
            dataTable = AccessHelper.ExecuteDatable(sqlStr);
            // The same dictionary is reused, so it is cleared before each list is parsed. Without
            // the clear, a key shared by two lists, such as LegalRepresentative, would make Add
            // throw.
            dicTemp.Clear();
            for (int i = 0; i < temp.Length; i++)
            {
                string[] str = temp[i].Split('=');
                dicTemp.Add(str[0], str[1]);
            }
            BidInformation bidInfoEx = new BidInformation
            {
                CompanyName = GetProInfoValue(dicTemp["CompanyName"], dataTable),
                CompanyCode = GetProInfoValue(dicTemp["CompanyCode"], dataTable),
                LegalRepresentative = GetProInfoValue(dicTemp["LegalRepresentative"], dataTable),
                LinkMan = GetProInfoValue(dicTemp["LinkMan"], dataTable),
                PhoneNumber = GetProInfoValue(dicTemp["PhoneNumber"], dataTable),
            };
            //工程基本信息
            temp = initArry[2].Split(',');
            sqlStr = @"select * from obe_project_information where INFO_TYPE = '工程信息'";
            dataTable = AccessHelper.ExecuteDatable(sqlStr);
            dicTemp.Clear();
            for (int i = 0; i < temp.Length; i++)
            {
                string[] str = temp[i].Split('=');
                dicTemp.Add(str[0], str[1]);
            }
            ProjectAllInfomation allProInfoEx = new ProjectAllInfomation
            {
                Code = GetProInfoValue(dicTemp["Code"], dataTable),
                Name = GetProInfoValue(dicTemp["Name"], dataTable),
                Explain = GetProInfoValue(dicTemp["Explain"], dataTable),
                Total = GetProInfoValue(dicTemp["Total"], dataTable),
                EstimateTotal = GetProInfoValue(dicTemp["EstimateTotal"], dataTable),
                BQItemTotal = GetProInfoValue(dicTemp["BQItemTotal"], dataTable),
                MeasureTotal = GetProInfoValue(dicTemp["MeasureTotal"], dataTable),
                OtherTotal = GetProInfoValue(dicTemp["OtherTotal"], dataTable),
                SafeTotal = GetProInfoValue(dicTemp["SafeTotal"], dataTable),
                GfeeTotal = GetProInfoValue(dicTemp["GfeeTotal"], dataTable),
                TaxesTotal = GetProInfoValue(dicTemp["TaxesTotal"], dataTable),
                EquipmentTotal = GetProInfoValue(dicTemp["EquipmentTotal"], dataTable),
            };
            //单项工程信息
            sqlStr = @"select * from obe_construct_project where KIND = '02'";
            // Single projects are every obe_construct_project row with KIND '02', taken without a
            // supplier condition. Values are read with ToString, so DBNull becomes "". The query
            // also needs PROJECT_CODE, ZGJ, QTXM_TOTAL, SHUIJIN_TOTAL and SHEBEIFEI_TOTAL, columns
            // the grid converters never read.
            dataTable = AccessHelper.ExecuteDatable(sqlStr);
            List<SingelProjectInformation> singelInfoList = new List<SingelProjectInformation>();
            foreach (DataRow row in dataTable.Rows)
            {
                // Id carries CONSTRUCT_PROJECT_ID so SetDataToSingelProInfo can find the children
                // by PARENT_ID. BQItemTotal is always exported empty.
                SingelProjectInformation oneSingelProInfo = new SingelProjectInformation
                {
                    Code = row["PROJECT_CODE"].ToString(),
                    Name = row["PROJECT_NAME"].ToString(),
                    Total = row["TOTAL"].ToString(),
                    EstimateTotal = row["ZGJ"].ToString(),
                    BQItemTotal = "",
                    MeasureTotal = row["CUOSHI_TOTAL"].ToString(),
                    OtherTotal = row["QTXM_TOTAL"].ToString(),
                    SafeTotal = row["SAFE_FEE"].ToString(),
                    GfeeTotal = row["GFEE"].ToString(),
                    TaxesTotal = row["SHUIJIN_TOTAL"].ToString(),
                    EquipmentTotal = row["SHEBEIFEI_TOTAL"].ToString(),
                    Id = row["CONSTRUCT_PROJECT_ID"].ToString()
                };
                singelInfoList.Add(oneSingelProInfo);
            }
            allProInfoEx.SingelProjectInfoList = singelInfoList;
            // The version and document-type strings are fixed here. SetDataToSingelProInfo then
            // fills PartInfoList on the same SingelProjectInformation objects already placed in
            // allProInfoEx, and only after that is the model serialized to savePath.
            HB_Bill_ExportXmlModel hbBill = new HB_Bill_ExportXmlModel("V1.0", "投标文件", callBidsInfoEx, bidInfoEx, allProInfoEx);
            SetDataToSingelProInfo(singelInfoList);
            XmlSerializerHelper.SerializerToFile<HB_Bill_ExportXmlModel>(hbBill, "工程量清单数据文件", savePath);
        }

        /// <summary>
        /// 设置单项工程数据
        /// </summary>
        /// <param name="singelInfoList"></param>
        private void SetDataToSingelProInfo(List<SingelProjectInformation> singelInfoList)
        {
            // Each single project's direct children, whose PARENT_ID equals its Id, become parts.
            // They come in query order, since there is no ORDER BY, and grandchildren are not
            // collected. ProjectStyle, BQItemTotal, TotalMeasure and SingleMeasure stay empty.
            // Every part then costs nine more queries, so export time grows with the number of
            // parts.
            foreach (SingelProjectInformation singelInfo in singelInfoList)
            {
                List<ProjectPartInformation> PartInfoList = new List<ProjectPartInformation>();
                string sqlStr = @"select * from obe_construct_project where PARENT_ID = '" + singelInfo.Id + "'";
                DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
                foreach (DataRow row in dataTable.Rows)
                {
                    ProjectPartInformation MyInfo = new ProjectPartInformation
                    {
                        Code = row["PROJECT_CODE"].ToString(),
                        Name = row["PROJECT_NAME"].ToString(),
                        ProjectStyle = "",
                        Total = row["TOTAL"].ToString(),
                        EstimateTotal = row["ZGJ"].ToString(),
                        BQItemTotal = "",
                        MeasureTotal = row["CUOSHI_TOTAL"].ToString(),
                        TotalMeasure = "",
                        SingleMeasure = "",
                        OtherTotal = row["QTXM_TOTAL"].ToString(),
                        SafeTotal = row["SAFE_FEE"].ToString(),
                        GfeeTotal = row["GFEE"].ToString(),
                        TaxesTotal = row["SHUIJIN_TOTAL"].ToString(),
                        EquipmentTotal = row["SHEBEIFEI_TOTAL"].ToString(),
                        Remark = row["REMARK"].ToString(),
                        Id = row["CONSTRUCT_PROJECT_ID"].ToString()
                    };
                    PartInfoList.Add(MyInfo);
                }
                singelInfo.PartInfoList = PartInfoList;
                // PartInfoList is assigned before the parts are filled. SetProctPart works on
                // these same objects, so the loaded sections end up in singelInfo.PartInfoList.
                SetDataToProjectPart(singelInfo.PartInfoList);
            }
        }

        /// <summary>
        /// 设置分部工程量清单列表数据
        /// </summary>
        /// <param name="PartInfoList"></param>
        private void SetDataToProjectPart(List<ProjectPartInformation> PartInfoList)
        {
            // SetProctPart fills and returns the object it receives, so each part in the list is
            // completed in place.
            List<ProjectPartInformation> tempList = new List<ProjectPartInformation>();
            foreach (var item in PartInfoList)
            {
                tempList.Add(SetProctPart(item));
            }
            PartInfoList = tempList;
        }
        /// <summary>
        /// 设置分部工程量清单
        /// </summary>
        /// <param name="partInfo"></param>
        /// <returns></returns>
        private ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {      
            // Each section comes from its own query keyed by the part's CONSTRUCT_PROJECT_ID,
            // which the per-project tables store as PROJECT_ID. None of these calls reads
            // another's result, so their order does not matter.
            partInfo.BQitem = SetBQItem(partInfo.Id);
            partInfo.Othr = SetOther(partInfo.Id);
            partInfo.Msure = SetMeasure(partInfo.Id);
            partInfo.AddTax = SetAddTaxItem(partInfo.Id);
            partInfo.JxsTax = SetJxsTaxItem(partInfo.Id);
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            partInfo.MaterialOther = SetMaterialSumItem(partInfo.Id);
            partInfo.Zbr = SetMaterialZBRItem(partInfo.Id);
            partInfo.DeviceOther = SetDeviceCostItem(partInfo.Id);
            return partInfo;
        }
        /// <summary>
        /// 获取设备费数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private DeviceOther SetDeviceCostItem(string id)
        {
            // Devices are exported in SORT_NO order, and text fields use ToString, so DBNull
            // becomes "". The price conversion has its own try so one bad price is only logged. If
            // UnitPrice parses and TotalPrice does not, Unit_Price keeps its parsed value and
            // TOTAL_PRICE stays as the object was constructed.
            string sqlStr = @"select * from obe_device_table where PROJECT_ID = '" + id + "' order by SORT_NO Asc";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            DeviceOther deviceOther = new DeviceOther();
            List<DeviceCost> deviceCostList = new List<DeviceCost>();
            foreach (DataRow row in dataTable.Rows)
            {
                DeviceCost MyDevCost = new DeviceCost
                {
                    DISP_NO = row["DispNo"].ToString(),
                    DEVICE_NAME = row["DeviceName"].ToString(),
                    Param = row["Param"].ToString(),
                    UNIT = row["Unit"].ToString(),
                    QUANTITY = row["Quantity"].ToString(),
                    REMARK = row["Remark"].ToString(),
                };
                try
                {
                    MyDevCost.Unit_Price = string.IsNullOrEmpty(row["UnitPrice"].ToString()) ? 0 : Convert.ToDouble(row["UnitPrice"].ToString());
                    MyDevCost.TOTAL_PRICE = string.IsNullOrEmpty(row["TotalPrice"].ToString()) ? 0 : Convert.ToDouble(row["TotalPrice"].ToString());
                }
                catch(Exception ex)
                {
                    LogHelper.WriteLog("金额转换异常：" + ex.Message,ex);
                }               
                // The row is added whether or not its price conversion succeeded.
                deviceCostList.Add(MyDevCost);
            }
            deviceOther.MaterialList = deviceCostList;
            return deviceOther;
        }
        /// <summary>
        /// 获取招标方供应材料数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private ZBR SetMaterialZBRItem(string id)
        {
            // Picks the project's material rows whose PROVIDER is the text '1'. With no ORDER BY,
            // rows come in the database's order. Every value is copied as a string, so DBNull
            // becomes "".
            string sqlStr = @"select * from obe_material_summary where PROVIDER = '1' and PROJECT_ID = '" + id + "'";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            ZBR Zbr = new ZBR();
            List<ZBRbill> materialZBR = new List<ZBRbill>();
            foreach (DataRow row in dataTable.Rows)
            {
                ZBRbill Myzbr = new ZBRbill
                {
                    DisNo = row["DISP_NO"].ToString(),
                    Name = row["MATERIAL_NAME"].ToString(),
                    SDDD = row["DELIVERY_PLACE"].ToString(),
                    Specification = row["SPECIFICATION"].ToString(),
                    Total = row["TOTAL"].ToString(),
                    Unit = row["UNIT"].ToString(),
                    Qty = row["QUANTITY"].ToString(),
                    Price = row["PRICE"].ToString(),
                    Remark = row["REMARK"].ToString(),
                    Sdsj = row["SDSJ"].ToString(),
                    Zldj = row["ZLDJ"].ToString()
                };
                materialZBR.Add(Myzbr);
            }
            Zbr.MaterialList = materialZBR;
            return Zbr;
        }

        /// <summary>
        /// 获取材料暂估价费数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private MaterialOther SetMaterialSumItem(string id)
        {
            // Only material rows whose KIND equals the literal '主材' are exported here, again with
            // no ORDER BY.
            string sqlStr = @"select * from obe_material_summary where KIND='主材' and PROJECT_ID = '" + id + "'";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            MaterialOther materialOther = new MaterialOther();
            List<MaterialBill> materialBill = new List<MaterialBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                MaterialBill mymaterBill = new MaterialBill
                {
                    DisNo = row["DISP_NO"].ToString(),
                    Name = row["MATERIAL_NAME"].ToString(),
                    Code = row["MATERIAL_CODE"].ToString(),
                    Specification = row["SPECIFICATION"].ToString(),
                    Total = row["TOTAL"].ToString(),
                    Unit = row["UNIT"].ToString(),
                    Qty = row["QUANTITY"].ToString(),
                    Price = row["PRICE"].ToString(),
                    Remark = row["REMARK"].ToString()
                };
                materialBill.Add(mymaterBill);
            }
            materialOther.MaterialList = materialBill;
            return materialOther;
        }


        /// <summary>
        /// 获取工程汇总数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private UnitSumary SetUnitSumItem(string id)
        {
            // Summary lines come in SORT_NO order. RATE and the three cost totals are copied as
            // text, so a NULL amount exports as an empty string rather than 0.
            string sqlStr = @"select * from obe_project_summary where PROJECT_ID = '" + id + "' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            UnitSumary Unitsum = new UnitSumary();
            List<UnitSumaryBill> Unitsumbill = new List<UnitSumaryBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                UnitSumaryBill MyUnitSum = new UnitSumaryBill
                {
                    DisNo = row["DISP_NO"].ToString(),
                    Name = row["SUMMARY_NAME"].ToString(),
                    Formula = row["FORMULA"].ToString(),
                    Rate = row["RATE"].ToString(),
                    Total = row["TOTAL"].ToString(),
                    RgTotal = row["ARTIFICIAL_TOTAL"].ToString(),
                    ClTotal = row["MATERIAL_TOTAL"].ToString(),
                    JxTotal = row["MECHANICAL_TOTAL"].ToString()
                };
                Unitsumbill.Add(MyUnitSum);
            }
            Unitsum.UnitSumList = Unitsumbill;
            return Unitsum;
        }
        /// <summary>
        /// 获取专业工程结算表数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private JxsTaxOther SetJxsTaxItem(string id)
        {
            // Keeps only the display number, name and total of each obe_jxs_tax row for the part,
            // in SORT_NO order.
            string sqlStr = @"select * from obe_jxs_tax where PROJECT_ID = '" + id + "' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            JxsTaxOther jxsTax = new JxsTaxOther();
            List<JxsTaxBill> jxsbill = new List<JxsTaxBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                JxsTaxBill myJxs = new JxsTaxBill
                {
                    DisNo = row["DISP_NO"].ToString(),
                    Name = row["JXS_NAME"].ToString(),
                    Total = row["JXS_TOTAL"].ToString()
                };
                jxsbill.Add(myJxs);
            }
            jxsTax.JxsBillList = jxsbill;
            return jxsTax;
        }

        /// <summary>
        /// 获取增值税数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private AddTaxOther SetAddTaxItem(string id)
        {
            // FORMULA is exported as Csxs. All eleven values are copied as text, so NULLs become
            // "".
            string sqlStr = @"select * from obe_add_tax where PROJECT_ID = '" + id + "' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            AddTaxOther addTax = new AddTaxOther();
            List<AddTaxBill> addbill = new List<AddTaxBill>();
            foreach (DataRow row in dataTable.Rows)
            {
                AddTaxBill addTaxBill = new AddTaxBill
                {
                    Code = row["TAX_CODE"].ToString(),
                    Name = row["TAX_NAME"].ToString(),
                    Unit = row["TAX_UNIT"].ToString(),
                    Qty = row["TAX_QUANTITY"].ToString(),
                    Csxs = row["FORMULA"].ToString(),
                    Csjg = row["CSJG"].ToString(),
                    Csjghj = row["CSJGHJ"].ToString(),
                    Hsjg = row["HSJG"].ToString(),
                    Hsjghj = row["HSJGHJ"].ToString(),
                    Jxsehj = row["JXSEHJ"].ToString(),
                    Xxsehj = row["XXSEHJ"].ToString()
                };
                addbill.Add(addTaxBill);
            }
            addTax.AddTaxList = addbill;
            return addTax;
        }

        /// <summary>
        /// 获取分部清单数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private BQItem SetBQItem(string id)
        {
            // Bills are gathered in three passes, ENGINEERING_TYPE "01", then "02", then "03",
            // into one list, so the output is ordered by type first and SORT_NO second. Rows with
            // any other ENGINEERING_TYPE, NULL included, are not exported. Each pass restarts its
            // grouping, so details never attach to a bill of an earlier type.
            BQItem Bqitem = new BQItem();
            List<BQItemBill> bqItemlist = new List<BQItemBill>();
            
            InsertBQItemByType("01",id,Bqitem,bqItemlist);
            InsertBQItemByType("02", id, Bqitem, bqItemlist);
            InsertBQItemByType("03", id, Bqitem, bqItemlist);

            Bqitem.BQitemBillList = bqItemlist;
            return Bqitem;
        }

        /// <summary>
        /// 按工程类别添加分部清单及其明细
        /// </summary>
        /// <param name="TypeCode">工程类别</param>
        /// <param name="id">工程清单项目id</param>
        /// <param name="bqItem"></param>
        /// <param name="billList"></param>
        private void InsertBQItemByType(string TypeCode, string id, BQItem bqItem, List<BQItemBill> billList)
        {
            string sqlStr = string.Empty;
            // With an empty TypeCode, every bill row of the project is read whatever its
            // ENGINEERING_TYPE.
            if (!string.IsNullOrEmpty(TypeCode))
            {
                sqlStr = string.Format(@"select * from obe_bill_table where ENGINEERING_TYPE='{0}' and PROJECT_ID ='{1}' ORDER BY SORT_NO", TypeCode, id).ToString();
            }
            else
            {
                sqlStr = @"select * from obe_bill_table where PROJECT_ID = '" + id + "' ORDER BY SORT_NO";
            }
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            // Grouping depends on SORT_NO order. A KIND "02" row starts a new bill, and each
            // following row of any other KIND becomes a detail of that bill. Rows before the first
            // KIND "02" row go to this fresh BQItemBill, which is never added to billList.
            // Example: KIND sequence 02, x, x, 02, x gives two bills with two and one details.
            BQItemBill MyBqBill = new BQItemBill();
            foreach (DataRow row in dataTable.Rows)
            {
                // KIND is compared as text with "02". A DBNull KIND reads as "" and is handled as
                // a detail row.
                if (row["KIND"].ToString().Equals("02"))
                {
                    // Feature, Unit and Content of bill rows pass through
                    // DeleteProjectAttrSepChar, so "a b\nc" is exported as "abc". Detail rows in
                    // SetDEBill keep their text as stored. Profit is always empty.
                    MyBqBill = new BQItemBill()
                    {
                        OrderNumber = row["DISP_NO"].ToString(),
                        Code = row["BILL_CODE"].ToString(),
                        Name = row["BILL_NAME"].ToString(),
                        Feature = string.IsNullOrEmpty(row["PROJECT_ATTR"].ToString()) ? "" : DeleteProjectAttrSepChar(row["PROJECT_ATTR"].ToString()),
                        Unit = string.IsNullOrEmpty(row["UNIT"].ToString()) ? "" : DeleteProjectAttrSepChar(row["UNIT"].ToString()),
                        Quantity = row["QUANTITY"].ToString(),
                        Content = string.IsNullOrEmpty(row["CONTENT"].ToString()) ? "" : DeleteProjectAttrSepChar(row["CONTENT"].ToString()),
                        CalculationRule = row["CALCULATION_RULE"].ToString(),
                        EngineeringType = row["ENGINEERING_TYPE"].ToString(),
                        Price = row["PRICE"].ToString(),
                        Total = row["TOTAL"].ToString(),
                        Labour = row["RFEE"].ToString(),
                        Material = row["CFEE"].ToString(),
                        Equiment = row["JFEE"].ToString(),
                        Manage = row["MANAGER_FEE"].ToString(),
                        Profit = "",
                        DeBillList = new List<BQDEBill>()
                    };
                    billList.Add(MyBqBill);
                    // continue keeps the header row out of its own DeBillList.
                    continue;
                }
                SetDEBill(MyBqBill, row);
            }
        }

        /// <summary>
        /// 为清单添加定额明细项
        /// </summary>
        /// <param name="bq"></param>
        /// <param name="_row"></param>
        private void SetDEBill(BQItemBill bq, DataRow _row)
        {
            // A detail copies the same columns as its bill, but with no whitespace stripping and
            // no CalculationRule or EngineeringType. It is appended to the bill the caller passes
            // in, which is the latest KIND "02" row.
            BQDEBill MyBQDEBill = new BQDEBill
            {
                OrderNumber = _row["DISP_NO"].ToString(),
                Code = _row["BILL_CODE"].ToString(),
                Name = _row["BILL_NAME"].ToString(),
                Feature = _row["PROJECT_ATTR"].ToString(),
                Unit = _row["UNIT"].ToString(),
                Quantity = _row["QUANTITY"].ToString(),
                Content = _row["CONTENT"].ToString(),
                Price = _row["PRICE"].ToString(),
                Total = _row["TOTAL"].ToString(),
                Labour = _row["RFEE"].ToString(),
                Material = _row["CFEE"].ToString(),
                Equiment = _row["JFEE"].ToString(),
                Manage = _row["MANAGER_FEE"].ToString(),
                Profit = ""
            };
            bq.DeBillList.Add(MyBQDEBill);
        }

        /// <summary>
        /// Character set removed by DeleteProjectAttrSepChar, compared by exact char value. Adding
        /// or removing an entry changes what the exported bill Feature, Unit and Content keep.
        /// </summary>
        public static readonly char[] WhiteSpaceChars = new char[] {
            ' ',
            '\0',
            '\x1',
            '\x2',
            '\x3',
            '\x4',
            '\x5',
            '\x6',
            '\a', '\b', '\t', '\n', '\v', '\f', '\r', '\xe', '\xf', '\x10', '\x11', '\x12', '\x13', '\x14', '\x15', '\x16', '\x17', '\x18', '\x19', '\x1a', '\x1b', '\x1c', '\x1d', '\x1e', '\x1f', '\x7f', '\x85', '\x2028',
            '\x2029'};


        /// <summary>
        /// Copies, in order, every character not found in WhiteSpaceChars, scanning the array once
        /// per character. A null input makes ToCharArray throw, and the catch resets the builder,
        /// logs and returns "". Any other exception is handled the same way, so a partial result is
        /// never returned.
        /// </summary>
        public string DeleteProjectAttrSepChar(string ob)
        {
            StringBuilder sbRes = new StringBuilder();
            try
            {
                char[] sb = ob.ToCharArray();
                foreach (char item in sb)
                {
                    bool flagRe = false;
                    foreach (char itemSp in WhiteSpaceChars)
                    {
                        if (item == itemSp)
                        {
                            flagRe = true;
                            break;
                        }
                    }
                    if (!flagRe)//如果遍历特殊字符都没有现状，then添加这个字符到sbRES
                        sbRes.Append(item);
                }
            }
            catch (Exception ex)
            {
                sbRes = new StringBuilder();
                LogHelper.WriteLog("去特殊字符时异常" + ex.Message,ex);
            }
            return sbRes.ToString();
        }

    /// <summary>
    /// 获取其他项目数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private OtherProjectEx SetOther(string id)
        {
            // Each obe_extra_table row is routed by its EXTRA_NAME to one of seven export
            // sections, and rows with other names are dropped. All seven section objects are
            // returned even when no row matches, holding empty lists. If an EXTRA_NAME appears
            // twice, the later row overwrites amount, number and remark, and the detail loader
            // runs again, appending its rows a second time.
            string sqlStr = @"select * from obe_extra_table where PROJECT_ID = '" + id + "' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            OtherProjectEx OtherPjEx = new OtherProjectEx();
            Estimate estimate = new Estimate { EstBillList = new List<EstimateBill>() };
            ZLMoneyForOther ZLMoneyOther = new ZLMoneyForOther { ProjectForZLList = new List<ZLMoneyBill>() };
            EstimateOther MatrielEstm = new EstimateOther();
            EstimateOther DeviceEstm = new EstimateOther();
            EstimateOther ProjectEstm = new EstimateOther();
            UnderTakeServiceCharge UnderTakeService = new UnderTakeServiceCharge { UnderTakeServiceChargeBill = new List<UnderTakeServiceChargeBill>() };
            DayWorkOther DayWork = new DayWorkOther { ProjectForDayList = new List<DayWorkBill>() };
            foreach (DataRow row in dataTable.Rows)
            {
                // EXTRA_NAME is compared exactly, so stray leading or trailing spaces stop a row
                // from matching. SetMeasure, by contrast, trims CSHZMLB.
                if (row["EXTRA_NAME"].ToString() == "暂估价")
                {
                    estimate.MoneyAmount = row["TOTAL"].ToString();
                    estimate.OrderNumber = row["DISP_NO"].ToString();
                    estimate.Remark = row["REMARK"].ToString();
                    // GetEstimateList fills estimate.EstBillList in place, so its return value is
                    // not needed here.
                    GetEstimateList(estimate.EstBillList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "暂列金额")
                {
                    ZLMoneyOther.MoneyAmount = row["TOTAL"].ToString();
                    ZLMoneyOther.OrderNumber = row["DISP_NO"].ToString();
                    ZLMoneyOther.Remark = row["REMARK"].ToString();
                    ZLMoneyOther.Unit = row["UNIT"].ToString();
                    GetZLMoneyList(ZLMoneyOther.ProjectForZLList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "材料暂估价")
                {
                    // These three kinds export only amount, number and remark, and no detail rows
                    // are loaded for them.
                    MatrielEstm.MoneyAmount = row["TOTAL"].ToString();
                    MatrielEstm.OrderNumber = row["DISP_NO"].ToString();
                    MatrielEstm.Remark = row["REMARK"].ToString();
                }
                else if (row["EXTRA_NAME"].ToString() == "设备暂估价")
                {
                    DeviceEstm.MoneyAmount = row["TOTAL"].ToString();
                    DeviceEstm.OrderNumber = row["DISP_NO"].ToString();
                    DeviceEstm.Remark = row["REMARK"].ToString();
                }
                else if (row["EXTRA_NAME"].ToString() == "专业工程暂估价")
                {
                    ProjectEstm.MoneyAmount = row["TOTAL"].ToString();
                    ProjectEstm.OrderNumber = row["DISP_NO"].ToString();
                    ProjectEstm.Remark = row["REMARK"].ToString();
                }
                else if (row["EXTRA_NAME"].ToString() == "计日工")
                {
                    DayWork.MoneyAmount = row["TOTAL"].ToString();
                    DayWork.OrderNumber = row["DISP_NO"].ToString();
                    DayWork.Remark = row["REMARK"].ToString();
                    GetDayWorkList(DayWork.ProjectForDayList, id);
                }
                else if (row["EXTRA_NAME"].ToString() == "总承包服务费")
                {
                    UnderTakeService.MoneyAmount = row["TOTAL"].ToString();
                    UnderTakeService.OrderNumber = row["DISP_NO"].ToString();
                    UnderTakeService.Remark = row["REMARK"].ToString();
                    GetServiceCostList(UnderTakeService.UnderTakeServiceChargeBill, id);
                }
            }
            OtherPjEx.Estimate = estimate;
            OtherPjEx.ZLMoney = ZLMoneyOther;
            OtherPjEx.CLEstimate = MatrielEstm;
            OtherPjEx.SBEstimate = DeviceEstm;
            OtherPjEx.GCEstimate = ProjectEstm;
            OtherPjEx.UnderTakeServiceCharge = UnderTakeService;
            OtherPjEx.DayWorkOther = DayWork;
            return OtherPjEx;
        }

        /// <summary>
        /// 获取暂估价数据
        /// </summary>
        /// <param name="estBillList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<EstimateBill> GetEstimateList(List<EstimateBill> estBillList, string id)
        {
            // Estimate details are the project's material rows whose IS_ZGJ equals the literal
            // '是', in SORT_NO order. They are appended to the list passed in, which is also
            // returned.
            string sqlStr = @"select * from obe_material_summary where PROJECT_ID = '" + id + "' and IS_ZGJ= '是' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            foreach (DataRow row in dataTable.Rows)
            {
                EstimateBill myEstimateBill = new EstimateBill
                {
                    MoneyAmount = row["TOTAL"].ToString(),
                    Name = row["MATERIAL_NAME"].ToString(),
                    OrderNumber = row["DISP_NO"].ToString(),
                    Remark = row["REMARK"].ToString(),
                    Unit = row["UNIT"].ToString()
                };
                estBillList.Add(myEstimateBill);
            }
            return estBillList;
        }

        /// <summary>
        /// 获取暂列金额数据
        /// </summary>
        /// <param name="zLMoneyList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<ZLMoneyBill> GetZLMoneyList(List<ZLMoneyBill> zLMoneyList, string id)
        {
            // Rows from obe_provisional_sums are appended to the caller's list, so two calls on
            // one list duplicate the entries.
            string sqlStr = @"select * from obe_provisional_sums where PROJECT_ID = '" + id + "'  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            foreach (DataRow row in dataTable.Rows)
            {
                ZLMoneyBill ZlMoneyBillTemp = new ZLMoneyBill
                {
                    MoneyAmount = row["TOTAL"].ToString(),
                    Name = row["PROVISIONAL_NAME"].ToString(),
                    OrderNumber = row["DISP_NO"].ToString(),
                    Unit = row["UNIT"].ToString()
                };
                zLMoneyList.Add(ZlMoneyBillTemp);
            }
            return zLMoneyList;
        }

        /// <summary>
        /// 获取总承包服务费数据
        /// </summary>
        /// <param name="serviceList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<UnderTakeServiceChargeBill> GetServiceCostList(List<UnderTakeServiceChargeBill> serviceList, string id)
        {
            // Each obe_service_costs row maps PROFIT to ProjectCost, and the rows are appended to
            // the caller's list in SORT_NO order.
            string sqlStr = @"select * from obe_service_costs where PROJECT_ID = '" + id + "'  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            foreach (DataRow row in dataTable.Rows)
            {
                UnderTakeServiceChargeBill myServiceBill = new UnderTakeServiceChargeBill
                {
                    MoneyAmount = row["TOTAL"].ToString(),
                    Name = row["SERVICE_NAME"].ToString(),
                    OrderNumber = row["DISP_NO"].ToString(),
                    Rate = row["RATE"].ToString(),
                    ProjectCost = row["PROFIT"].ToString()
                };
                serviceList.Add(myServiceBill);
            }
            return serviceList;
        }

        /// <summary>
        /// 获取计日工数据
        /// </summary>
        /// <param name="workList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<DayWorkBill> GetDayWorkList(List<DayWorkBill> workList, string id)
        {
            // QTY is exported through ToString, so it keeps its stored form here.
            // FormatDayWorkData, by contrast, rounds it to an int.
            string sqlStr = @"select * from obe_day_works where PROJECT_ID = '" + id + "'  ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            foreach (DataRow row in dataTable.Rows)
            {
                DayWorkBill myDayWork = new DayWorkBill
                {
                    MoneyAmount = row["TOTAL"].ToString(),
                    Name = row["WORKS_NAME"].ToString(),
                    OrderNumber = row["DISP_NO"].ToString(),
                    Price = row["PRICE"].ToString(),
                    Qty = row["QTY"].ToString(),
                    Unit = row["UNIT"].ToString()
                };
                workList.Add(myDayWork);
            }
            return workList;
        }

        /// <summary>
        /// 获取措施费数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private MeasureProjectEx SetMeasure(string id)
        {
            // Rows are split by CSHZMLB: the trimmed value '总价项目' goes to total-price measures,
            // and every other value, empty included, goes to unit-price measures. Within a group,
            // a MEASURE_CODE without '-' starts a new parent, and one with '-' becomes a detail of
            // that group's latest parent. Example in SORT_NO order within one group: A1, A1-1, B2,
            // A1-2 gives A1 with one detail and B2 with A1-2.
            string sqlStr = @"select * from obe_measure_table where PROJECT_ID = '" + id + "' ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
            MeasureProjectEx measureProEx = new MeasureProjectEx();
            PriceMeasure priceMeasure = new PriceMeasure();
            TotalMeasure totalMeasure = new TotalMeasure();
            List<PriceMeasureBill> priceMeasureBillList = new List<PriceMeasureBill>();
            List<TotalMeasureBill> totalMeasureBillList = new List<TotalMeasureBill>();
            // These starting objects collect details that appear before any parent in their group.
            // They are never added to the output lists.
            TotalMeasureBill totalBillTemp = new TotalMeasureBill();
            PriceMeasureBill priceBillTemp = new PriceMeasureBill();
            //明细项目整合到父项下面
            foreach (DataRow row in dataTable.Rows)
            {
                //创建总价措施项目对象
                if (row["CSHZMLB"].ToString().Trim() == "总价项目")
                {
                    // A '-' anywhere in the code counts, not only as a suffix: "A-1" and "-X" are
                    // both treated as details.
                    if (!row["MEASURE_CODE"].ToString().Contains("-"))
                    {
                        totalBillTemp = new TotalMeasureBill
                        {
                            Code = row["MEASURE_CODE"].ToString(),
                            MoneyAmount = row["TOTAL"].ToString(),
                            Name = row["MEASURE_NAME"].ToString(),
                            OrderNumber = row["DISP_NO"].ToString(),
                            Rate = row["RATE"].ToString(),
                            Labour = row["RFEE"].ToString(),
                            Material = row["CFEE"].ToString(),
                            Equiment = row["JFEE"].ToString(),
                            TotalDEList = new List<TotalDEBill>()
                        };
                        totalMeasureBillList.Add(totalBillTemp);
                    }
                    else
                    {
                        TotalDEBill(totalBillTemp, row);//给当前措施清单添加明细项
                    }
                }//创建单价措施项目对象
                else
                {
                    if (!row["MEASURE_CODE"].ToString().Contains("-"))
                    {
                        priceBillTemp = new PriceMeasureBill
                        {
                            Code = row["MEASURE_CODE"].ToString(),
                            Content = row["CONTENT"].ToString(),
                            Equiment = row["JFEE"].ToString(),
                            Estimate = row["ZGJ"].ToString(),
                            Feature = row["PROJECT_ATTR"].ToString(),
                            Labour = row["RFEE"].ToString(),
                            Manage = row["MANAGER_FEE"].ToString(),
                            Material = row["CFEE"].ToString(),
                            Name = row["MEASURE_NAME"].ToString(),
                            OrderNumber = row["DISP_NO"].ToString(),
                            Other = "",
                            Price = row["PRICE"].ToString(),
                            Profit = row["PROFIT_FEE"].ToString(),
                            Quantity = row["QUANTITY"].ToString(),
                            Total = row["TOTAL"].ToString(),
                            Unit = row["UNIT"].ToString(),
                            PriceDEList = new List<PriceDEBill>()
                        };
                        priceMeasureBillList.Add(priceBillTemp);
                    }
                    else
                    {
                        PriceDEBill(priceBillTemp, row);//给当前措施单价清单添加明细项
                    }
                }
            }
            priceMeasure.PriceMsureBillList = priceMeasureBillList;
            totalMeasure.TotalMsureBillList = totalMeasureBillList;
            measureProEx.PriceMsure = priceMeasure;
            measureProEx.TotalMsure = totalMeasure;
            return measureProEx;
        }

        /// <summary>
        /// 对措施费清单中的单价项目添加明细项
        /// </summary>
        /// <param name="priceBill"></param>
        /// <param name="_row"></param>
        private void PriceDEBill(PriceMeasureBill priceBill, DataRow _row)
        {
            // Copies the same columns as a unit-price parent, leaves Other empty, and appends the
            // result to the parent's PriceDEList.
            PriceDEBill MyPriceDEBill = new PriceDEBill
            {
                Code = _row["MEASURE_CODE"].ToString(),
                Content = _row["CONTENT"].ToString(),
                Equiment = _row["JFEE"].ToString(),
                Estimate = _row["ZGJ"].ToString(),
                Feature = _row["PROJECT_ATTR"].ToString(),
                Labour = _row["RFEE"].ToString(),
                Manage = _row["MANAGER_FEE"].ToString(),
                Material = _row["CFEE"].ToString(),
                Name = _row["MEASURE_NAME"].ToString(),
                OrderNumber = _row["DISP_NO"].ToString(),
                Other = "",
                Price = _row["PRICE"].ToString(),
                Profit = _row["PROFIT_FEE"].ToString(),
                Quantity = _row["QUANTITY"].ToString(),
                Total = _row["TOTAL"].ToString(),
                Unit = _row["UNIT"].ToString()
            };
            priceBill.PriceDEList.Add(MyPriceDEBill);
        }

        /// <summary>
        /// 对措施费条款中的总价项目添加明细项目
        /// </summary>
        /// <param name="totalBill"></param>
        /// <param name="_row"></param>
        private void TotalDEBill(TotalMeasureBill totalBill, DataRow _row)
        {
            // Copies the same columns as a total-price parent and appends the result to its
            // TotalDEList.
            TotalDEBill MyTotalDEBill = new TotalDEBill
            {
                Code = _row["MEASURE_CODE"].ToString(),
                MoneyAmount = _row["TOTAL"].ToString(),
                Name = _row["MEASURE_NAME"].ToString(),
                OrderNumber = _row["DISP_NO"].ToString(),
                Rate = _row["RATE"].ToString(),
                Labour = _row["RFEE"].ToString(),
                Material = _row["CFEE"].ToString(),
                Equiment = _row["JFEE"].ToString()
            };
            totalBill.TotalDEList.Add(MyTotalDEBill);
        }

        /// <summary>
        /// 按信息名称获取工程信息内容
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private string GetProInfoValue(string key, DataTable dataTable)
        {
            // Scans every row without stopping at a match, so when several rows share the
            // INFO_NAME the last one in table order wins. No match, or an empty table, returns "".
            // The comparison is exact and case-sensitive.
            string result = "";
            foreach (DataRow row in dataTable.Rows)
            {
                string _key = row["INFO_NAME"].ToString();
                if (_key == key)
                {
                    result = row["INFO_CONTENT"].ToString();
                }
            }
            return result;
        }

        /// <summary>
        ///  判断是否已经导入工程
        /// </summary>
        /// <param name="treeViewInfoAddNodeXmlFile"></param>
        /// <returns></returns>
        public bool JudgeHasImportedData(string treeViewInfoAddNodeXmlFile)
        {
            // Reads TreeViewInfo entries from the XML file under the root "Data" and returns true
            // at the first entry whose query counts at least one row. Every exception is logged
            // and mapped to false, so false also covers a query or file that failed.
            try
            {
                List<TreeViewInfo> listModelData = new List<TreeViewInfo>();
                listModelData = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(treeViewInfoAddNodeXmlFile, "Data");
                foreach (TreeViewInfo model in listModelData)
                {
                    // Each TreeViewInfo supplies its own SQL prefix, type name and id, which
                    // GetBillCountByTypeName turns into a finished query.
                    var billCount = GetBillCountByTypeName(model.Sql, model.TypeName, model.ConsTructId);
                    if (billCount > 0)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        ///  根据名称获取查找语句的列表数量
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="typeName"></param>
        /// <param name="consTructId"></param>
        /// <returns></returns>
        public int GetBillCountByTypeName(string sqlStr, string typeName, string consTructId)
        {
            // Shapes the query like JudgeHasData, with three differences. The id is appended for
            // ProjectInformaiton too, no SUPPLIER_ID condition is added for ObeConstructProject,
            // and bill rows use the label "BillTable" instead of "obe_bill_table". Rows that fail
            // conversion throw. A null from FormatProjectSummaryData, or an unlisted type, returns
            // 0.
            if (typeName == "obe_measure_table")
            {
                sqlStr = string.Format(sqlStr, consTructId);
            }
            else
            {
                if (!string.IsNullOrEmpty(consTructId))
                    sqlStr = sqlStr + "'" + consTructId + "'";
            }
            DataTable dataTable = DBUtility.AccessHelper.ExecuteDatable(sqlStr);
            switch (typeName)
            {
                case "ObeConstructProject":
                    List<ObeConstructProject> projectDataList = FormatObeConstructProjectData(dataTable);
                    if (projectDataList != null)
                    {
                        return projectDataList.Count;
                    }
                    break;
                case "ProjectInformaiton":
                    List<ProjectInformation> proInfoDataList = FormatProjectInformationData(dataTable);
                    if (proInfoDataList != null)
                    {
                        return proInfoDataList.Count;
                    }
                    break;
                case "obe_project_summary":
                    List<ProjectSummary> proSumDataList = FormatProjectSummaryData(dataTable);
                    if (proSumDataList != null)
                    {
                        return proSumDataList.Count;
                    }
                    break;
                case "BillTable":
                    List<BillTable> billDataList = FormatBillData(dataTable);
                    if (billDataList != null)
                    {
                        return billDataList.Count;
                    }
                    break;
                case "obe_measure_table":
                    List<Measure> measureDataList = FormatMeasureData(dataTable);
                    if (measureDataList != null)
                    {
                        return measureDataList.Count;
                    }
                    break;
                case "Material":
                    List<Material> materialDataList = FormatMaterialData(dataTable);
                    if (materialDataList != null)
                    {
                        return materialDataList.Count;
                    }
                    break;
                case "OtherProject":
                    List<OtherProject> otherProjectDataList = FormatOtherProjectData(dataTable);
                    if (otherProjectDataList != null)
                    {
                        return otherProjectDataList.Count;
                    }
                    break;
                case "AddTax":
                    List<AddTax> addTaxDataList = FormatAddTaxData(dataTable);
                    if (addTaxDataList != null)
                    {
                        return addTaxDataList.Count;
                    }
                    break;
                case "JxsTax":
                    List<JxsTax> jxsTaxDataList = FormatJxsTaxData(dataTable);
                    if (jxsTaxDataList != null)
                    {
                        return jxsTaxDataList.Count;
                    }
                    break;
                case "Provisional":
                    List<Provisional> provisionalList = FormatProvisionalData(dataTable);
                    if (provisionalList != null)
                    {
                        return provisionalList.Count;
                    }
                    break;
                case "ServiceCost":
                    List<ServiceCost> serviceCostList = FormatServiceCostData(dataTable);
                    if (serviceCostList != null)
                    {
                        return serviceCostList.Count;
                    }
                    break;
                case "DayWork":
                    List<DayWork> dayWorkList = FormatDayWorkData(dataTable);
                    if (dayWorkList != null)
                    {
                        return dayWorkList.Count;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// 获取导入区域项目清单数据表
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="typeName"></param>
        /// <param name="consTructId"></param>
        public void GetBillTableByCurrentNode(string sqlStr, string typeName, string consTructId, ObjectListView olv)
        {
            //工程信息不添加条件,措施表按格式填入条件,其他都是添加条件的
            if (typeName != "ProjectInformaiton")
            {
                // Uses the same query shaping as JudgeHasData, then replaces the grid's whole
                // object list with the converted rows. A typeName without a case label still runs
                // the query but leaves olv unchanged. For obe_project_summary, SetObjects receives
                // null when the converter fails.
                if (typeName == "obe_measure_table")
                    sqlStr = string.Format(sqlStr, consTructId);
                else if (!string.IsNullOrEmpty(consTructId))
                    sqlStr = sqlStr + "'" + consTructId + "'";
            }
            //如果是工程造价序时表
            if (typeName == "ObeConstructProject")
            {
                sqlStr = sqlStr + " and SUPPLIER_ID = '" + Supplier_Id + "'";
            }
            DataTable dataTable = DBUtility.AccessHelper.ExecuteDatable(sqlStr);
            switch (typeName)
            {
                case "ObeConstructProject":
                    olv.SetObjects(FormatObeConstructProjectData(dataTable));
                    break;
                case "ProjectInformaiton":
                    olv.SetObjects(FormatProjectInformationData(dataTable));
                    break;
                case "obe_project_summary":
                    olv.SetObjects(FormatProjectSummaryData(dataTable));
                    break;
                case "obe_bill_table":
                    olv.SetObjects(FormatBillData(dataTable));
                    break;
                case "obe_measure_table":
                    olv.SetObjects(FormatMeasureData(dataTable));
                    break;
                case "Material":
                    olv.SetObjects(FormatMaterialData(dataTable));
                    break;
                case "obe_extra_table":
                    olv.SetObjects(FormatOtherProjectData(dataTable));
                    break;
                case "obe_device_table":
                    olv.SetObjects(FormatDeviceData(dataTable));
                    break;
            }
        }

        /// <summary>
        /// 获取子节点列表数据
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="kindID"></param>
        /// <returns></returns>
        public List<ObeConstructProject> GetObeConstructProjectList(string parentId, string kindID)
        {
            try
            {
                // The constant 1=1 condition lets each optional filter be appended as " and ...",
                // whichever of them apply. With all three empty, every row of the table is
                // returned. Any exception is logged and null is returned, so callers must check
                // for null as well as for an empty list.
                string sqlStr = @"select * from obe_construct_project where 1=1";
                if (!string.IsNullOrEmpty(parentId))
                {
                    sqlStr = sqlStr + " and PARENT_ID = '" + parentId + "'";
                }
                if (!string.IsNullOrEmpty(kindID))
                {
                    sqlStr = sqlStr + " and KIND = '" + kindID + "'";
                }
                if (!string.IsNullOrEmpty(Supplier_Id))
                {
                    sqlStr = sqlStr + " and SUPPLIER_ID = '" + Supplier_Id + "'";
                }
                DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr);
                List<ObeConstructProject> list = FormatObeConstructProjectData(dataTable);
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }
    }
}
