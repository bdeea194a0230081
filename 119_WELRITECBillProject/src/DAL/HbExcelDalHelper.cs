/*
 * Reads the measure, bill, material and other-item rows of an imported bill workbook through
 * ExcelDALBase hooks. It sorts them into BillTable, Measure, Material and OtherProject lists,
 * checks them against the tender data already stored for the project and against the workbook's
 * own summary totals, and turns the accepted data into SQL text queued in sqlCollection.
 * SelectMeasureData, SelectSpecialData and SelectBillData must load the stored rows before the
 * checks that read them run. The checks all append to the shared MatchErrorList, and MeasureMatch,
 * SpecialDealMatch and MatchTotal report failure whenever that list holds any entry, so an earlier
 * error also fails a later check. Imported measures are tagged with DAtASOURCE 1, which lets
 * DeletData and the baseline query tell them apart from the tender rows.
 */
namespace WELRITEC.BillProject.DAL
{
    using WELRITEC.Bill.HB.DBUtility;
    using WELRITEC.BillProject.DataModel;
    using WELRITEC.Bill.HB.DBUtility;
    using WELRITEC.BillProject.Model;
    using NPOI.SS.UserModel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The lists this class fills and reads (MeaList, BillList, MaterialList, OtherList,
    /// ProSumList, TotalList), the error list and sqlCollection are not declared here and come from
    /// ExcelDALBase; only oldOthreProjList is declared below.
    /// </summary>
    public class HbExcelDalHelper : ExcelDALBase
    {
        public static bool stcIsSuccess = false;
        public static string errStr = string.Empty;
        /// <summary>
        /// 工程类型码
        /// </summary>
        public override string BillType
        {
            get
            {
                return "01";
            }
        }

        //（其他）清单计价表Excel样本导出的文件名
        public override string ExportBillFileName
        {
            get
            {
                return "HBBillExModel.txt";
            }
        }
        public override string BillTemplateDbPath
        {
            // The getter runs on every read, so it always returns the current value of the shared
            // template path setting rather than one captured when the object was built.
            get { return WELRITEC.BillProject.BillCommonHelper.BillTemplateDbPath.HbbillTemplateDbPath; }
        }

        public override string CreateReportPath
        {
            get { return "\\Bridato"; }
        }

        protected override void SelectMeasureData(string constructId)
        {
            // Rows with datasource 1 are the ones AssignSpecialDeal marks as imported, so leaving
            // them out keeps this list to the tender baseline even after an earlier import. Rows
            // whose datasource is NULL are also left out, because NULL <> 1 is not true in SQL.
            string sql = "select * from obe_measure_table where PROJECT_ID = ? and datasource <> 1 ORDER BY SORT_NO";
            // OleDb binds the ? placeholder by position, so the parameter name is only a label. A
            // null project id is sent as an empty string instead of a null value.
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            // The list is replaced rather than appended to, so rows loaded for a previous project
            // do not remain. IsOtherMeasure and MeasureMatch read it afterwards.
            oldMeasureList = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                oldMeasureList.Add(row);
            }
        }

        protected override void SelectSpecialData(string constructId)
        {
            // Loads the stored other-item rows of the project in SORT_NO order. CheckOtherInfo
            // later compares imported OtherProject totals against them by EXTRA_NAME.
            string sql = "select * from obe_extra_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            // oldOthreProjList is static, so this assignment replaces the list that every instance
            // of the class reads.
            oldOthreProjList = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                oldOthreProjList.Add(row);
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal in the
            // statements built below: a'b becomes a''b. A null value returns null, and string
            // concatenation treats that as nothing, so the column receives ''.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        #region 处理方法
        /// <summary>
        /// 总价措施项目
        /// </summary>
        /// <param name="markSheet"></param>
        /// <param name="row"></param>
        /// <param name="dicExcelColumns"></param>
        protected override bool MeasureDeal(MatchSheet data, IRow row, Dictionary<string, List<int>> dicExcelColumns, ref bool isTypeMatchFail)
        {
            // Only sheets whose match name contains 措施项目 are handled here; any other sheet returns
            // false at once so the caller can try another handler. A row is added as a measure
            // line only when its MEASURE_NAME text is non-blank and DISP_NO, MEASURE_CODE, RFEE,
            // CFEE, JFEE and MANAGER_FEE are all blank. The first configured field that breaks
            // this returns false, and the row is not added.
            if (!data.MatchName.Contains("措施项目"))
                return false;

            foreach (KeyValuePair<string, List<int>> item in dicExcelColumns)
            {
                // Only the part of the key before the first comma is compared with the field names
                // below, so anything after that comma has no effect on the checks.
                string[] keys = item.Key.Split(',');
                string itemName = keys[0].ToString();
                // A field mapped to no column is skipped, so it can neither reject nor accept the
                // row.
                if (item.Value.Count < 1) continue;

                string strValue = string.Empty;
                // When a field spans several columns, the cell texts are joined in list order. A
                // missing cell adds nothing, so a cell holding "ab" followed by a missing cell
                // gives "ab".
                for (int index = 0; index < item.Value.Count; index++)
                {
                    strValue += (row.GetCell(item.Value[index]) ?? (object)string.Empty).ToString();
                }

                // Text made only of whitespace counts as blank in every test below, because each
                // test trims before checking.
                if (itemName.Equals("DISP_NO") && !string.IsNullOrEmpty(strValue.Trim()))
                    return false;

                if (itemName.Equals("MEASURE_CODE") && !string.IsNullOrEmpty(strValue.Trim()))
                    return false;

                if (itemName.Equals("MEASURE_NAME") && string.IsNullOrEmpty(strValue.Trim()))
                    return false;

                if (itemName.Equals("RFEE") && !string.IsNullOrEmpty(strValue.Trim()))
                    return false;

                if (itemName.Equals("CFEE") && !string.IsNullOrEmpty(strValue.Trim()))
                    return false;

                if (itemName.Equals("JFEE") && !string.IsNullOrEmpty(strValue.Trim()))
                    return false;

                if (itemName.Equals("MANAGER_FEE") && !string.IsNullOrEmpty(strValue.Trim()))
                    return false;
            }

            // Reached only when no configured field rejected the row. isTypeMatchFail is passed on
            // by reference, so any change AddRowData makes to it reaches the caller.
            AddRowData<Measure>(row, dicExcelColumns, MeaList, ref isTypeMatchFail);
            return true;
        }

        /// <summary>
        /// 整理Excel数据列表
        /// </summary>
        /// <param name="row"></param>
        /// <param name="matchSheet"></param>
        /// <param name="dynamicModel">反射生成的数据集</param>
        /// <param name="count">序号</param>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            // Picks the branch from the ModelType of a row model already built from the sheet.
            // BillTable, Measure and Material models are completed with id, kind and project id
            // and stored in their lists, and true tells the caller the row is consumed. Any other
            // model type returns false and leaves the row to the caller.
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                BillTable modal = (BillTable)dynamicModel;
                string strKind = string.Empty;
                string strName = string.Empty;
                string strValue = string.Empty;
                // When IsOtherBill accepts the code, the model is filed as kind 02 and its name
                // and feature text are overwritten from the shared dataName and dataContent
                // fields.
                if (IsOtherBill(modal.BILL_CODE))
                {
                    strKind = "02";
                    modal.BILL_NAME = dataName;
                    modal.PROJECT_ATTR = dataContent;
                }
                else
                {
                    // A row without a code is dropped, not stored. It still returns true
                    // so the row counts as handled and no other handler picks it up.
                    if (modal.BILL_CODE == null)
                    {
                        return true;
                    }
                    //02：招标清单 （表1-8）
                    //03：内部清单（表2-2）  
                    if ((Regex.IsMatch(modal.BILL_CODE, @"^[+-]?\d*[.]?\d*$") && modal.BILL_CODE.Length == 12) || modal.BILL_CODE.Contains("补充清单"))
                    {
                        strKind = "02";
                    }
                    else
                    {
                        strKind = "03";
                    }
                }

                // Format "N" yields 32 hex digits without hyphens, and each stored bill gets a new
                // id.
                modal.BILL_TABLE_ID = Guid.NewGuid().ToString("N");
                // count is only read here and never changed, so any numbering of SORT_NO is left
                // to the caller.
                modal.SORT_NO = count;
                modal.PROJECT_ID = constructId;
                modal.KIND = strKind;
                // Kind 02 bills go to TB_billList and all others to TBDE_billList, while BillList
                // receives every bill; AddBillTable writes from BillList only.
                if (strKind.Equals("02")) TB_billList.Add(modal);
                else TBDE_billList.Add(modal);
               
                BillList.Add(modal);

                return true;
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Measure"))
            {
                // measureCount is raised before it is used, so the first measure gets SORT_NO 1,
                // and the count is not reset here, so numbering continues across measure sheets in
                // the order their rows arrive.
                measureCount++;
                Measure modal = (Measure)dynamicModel;
                string strKind = string.Empty;
                string strName = string.Empty;
                string strValue = string.Empty;

                // IsOtherMeasure runs first on every measure row, so it also refreshes dataName
                // and dataContent. The kind is 02 only when DISP_NO is non-blank and either the
                // code matches a baseline measure or DISP_NO has no dot; a blank DISP_NO always
                // gives 03. For example DISP_NO "2" gives 02, DISP_NO "2.1" with a code missing
                // from the baseline gives 03, and "2.1" with a baseline code gives 02.
                if (IsOtherMeasure(modal.MEASURE_CODE) || (!string.IsNullOrEmpty(modal.DISP_NO) && !modal.DISP_NO.Contains(".")))
                {
                    strKind = string.IsNullOrEmpty(modal.DISP_NO) || modal.DISP_NO.Replace("\r", "").Replace("\n", "").Trim().Equals(string.Empty) ? "03" : "02";
                }
                else
                {
                    strKind = "03";
                }

                // A null code becomes empty, so the MEASURE_CODE.Equals call that MeasureMatch
                // makes on each MeaList entry does not meet a null from this branch.
                modal.MEASURE_CODE = modal.MEASURE_CODE == null ? string.Empty : modal.MEASURE_CODE;

                modal.MEASURE_TABLE_ID = Guid.NewGuid().ToString("N");
                modal.SORT_NO = this.measureCount;
                modal.PROJECT_ID = constructId;
                modal.KIND = strKind;
                // Kept for the sheet name that MeasureMatch puts into its arithmetic error text.
                modal.SheetName = matchSheet.SheetName;
                // The category depends only on the sheet's match name: a name containing 单价措施项目
                // gives 单价项目, and any other gives 总价项目. MeasureMatch and MatchTotal filter on
                // these exact strings.
                modal.CSHZMLB = matchSheet.MatchName.Contains("单价措施项目") ? "单价项目" : "总价项目";
                // DAtASOURCE 1 marks the row as imported. DeletData removes only such measure
                // rows, and SelectMeasureData leaves them out of the baseline.
                modal.DAtASOURCE = 1;
                MeaList.Add(modal);

                return true;
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Material"))
            {
                Material modal = (Material)dynamicModel;
                // The sheet name of the match configuration picks the material category. The three
                // names are compared exactly, and each sets its own KIND, IS_ZGJ or PROVIDER and
                // DATA_TYPE code.
                if (matchSheet.ExcelDataMath.SheetName.Equals("主要材料、设备明细表"))
                {
                    modal.KIND = "主材";
                    modal.IS_ZGJ = "否";
                    modal.DATA_TYPE = "02";
                }

                else if (matchSheet.ExcelDataMath.SheetName.Equals("招标人供应材料、设备明细表"))
                {
                    //剔除 小计，合计
                    if (modal.MATERIAL_NAME == null || modal.MATERIAL_NAME.Contains("小计") || modal.MATERIAL_NAME.Contains("合计"))
                    {
                        return true;
                    }

                    modal.KIND = "其它";
                     
                    modal.PROVIDER = "1";
                    modal.DATA_TYPE = "01";
                }

                else if (matchSheet.ExcelDataMath.SheetName.Equals("暂估价表"))
                {
                    modal.KIND = "其它";
                    modal.IS_ZGJ = "是";
                    modal.DATA_TYPE = "03";
                }

                // A Material row from any other sheet is stored with whatever KIND, IS_ZGJ and
                // DATA_TYPE the model already holds.
                MaterialList.Add(modal);
                return true;
            }
            // Reached for any ModelType other than the three above.
            return false;
        }
        #endregion 处理方法

        #region 导入处理

        /// <summary>
        /// 处理数据删除
        /// </summary>
        /// <param name="constructId"></param>
        public override void DeletData(string constructId)
        {
            // Statements are only queued in sqlCollection; nothing runs here. Every table in the
            // array loses all rows of the project.
            string sqlStr = string.Empty;
            string[] tables = { "obe_project_summary", "obe_bill_table", "obe_extra_table", "obe_material_summary", "obe_provisional_sums", "obe_tax_fees", "obe_day_works", "obe_add_tax", "obe_jxs_tax" };
            foreach (string table in tables)
            {
                sqlStr = "DELETE FROM " + table + " where PROJECT_ID = '" + SqlText(constructId) + "'";
                this.sqlCollection.Add(sqlStr);
            }

            // obe_measure_table loses only rows with datasource 1, so the tender measure rows that
            // SelectMeasureData reads survive a re-import.
            sqlStr = "DELETE FROM obe_measure_table where PROJECT_ID = '" + SqlText(constructId) + "' and datasource=1";
            this.sqlCollection.Add(sqlStr);
        }

        /// <summary>
        /// 添加清单计价表数据 主表
        /// </summary>
        protected override void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Builds one INSERT per entry of BillList in the two builders the caller passes in.
            // Both builders are emptied at the start of each pass, so after the loop they hold the
            // last bill's text only.
            foreach (BillTable item in BillList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                // These text columns are always written and quoted through SqlText, and SORT_NO is
                // written bare as an integer.
                colSB.Append("DISP_NO,BILL_CODE,BILL_NAME,UNIT,BILL_TABLE_ID,PROJECT_ID,KIND,PROJECT_ATTR,SORT_NO");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.BILL_CODE) + "','" + SqlText(item.BILL_NAME) + "','" + SqlText(item.UNIT) + "','" + SqlText(item.BILL_TABLE_ID) + "','" + SqlText(item.PROJECT_ID) + "','" + SqlText(item.KIND) + "','" + SqlText(item.PROJECT_ATTR) + "'," + item.SORT_NO.ToString());

                // A nullable number is written only when it holds a value, so a column without a
                // value is left out of the statement entirely and takes whatever the table gives a
                // missing column.
                if (item.QUANTITY.HasValue)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY.ToString());
                }

                if (item.PRICE.HasValue)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE.ToString());
                }

                if (item.TOTAL.HasValue)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }

                // On a bill, RFEE is text. If it parses as a number under the invariant culture it
                // is written bare, and otherwise it is written quoted: "12.5" is written as 12.5,
                // while "abc" is written as 'abc'.
                if (!item.RFEE.Equals(string.Empty))
                {
                    colSB.Append(",RFEE");
                    double rfeeValue;
                    if (double.TryParse(Convert.ToString(item.RFEE, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out rfeeValue))
                        dataSB.Append("," + item.RFEE.ToString());
                    else
                        dataSB.Append(",'" + SqlText(item.RFEE) + "'");
                }

                if (item.CFEE.HasValue)
                {
                    colSB.Append(",CFEE");
                    dataSB.Append("," + item.CFEE.ToString());
                }

                if (item.JFEE.HasValue)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + item.JFEE.ToString());
                }

                if (item.MANAGER_FEE.HasValue)
                {
                    colSB.Append(",MANAGER_FEE");
                    dataSB.Append("," + item.MANAGER_FEE.ToString());
                }

                // RFEE_PRICE is text on a bill, so it is written quoted, and only when it is
                // neither null nor empty.
                if (item.RFEE_PRICE != null && !item.RFEE_PRICE.Equals(string.Empty))
                {
                    colSB.Append(",RFEE_PRICE");
                    dataSB.Append(",'" + SqlText(item.RFEE_PRICE) + "'");
                }

                // Column names and values are appended in the same order above, so the nth column
                // always pairs with the nth value.
                this.sqlCollection.Add("INSERT INTO obe_bill_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 添加材料表数据
        /// </summary>
        protected override void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Follows the pattern of AddBillTable for each entry of MaterialList. Sixteen columns
            // are always written, fifteen of them quoted and SORT_NO bare, and QUANTITY, PRICE and
            // TOTAL are added only when they have values.
            foreach (Material item in MaterialList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,MATERIAL_SUMMARY_ID,PROJECT_ID,KIND,IS_ZGJ,DATA_TYPE,ZLDJ,SDSJ,DELIVERY_PLACE,PROVIDER,SORT_NO");
                // MATERIAL_SUMMARY_ID is written as the model holds it; AssignSpecialDeal does not
                // assign it.
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.MATERIAL_CODE) + "','" + SqlText(item.MATERIAL_NAME) + "','" + SqlText(item.SPECIFICATION) + "','" + SqlText(item.UNIT) + "','" + SqlText(item.REMARK) + "','" + SqlText(item.MATERIAL_SUMMARY_ID) + "','" + SqlText(item.PROJECT_ID) + "','" + SqlText(item.KIND) + "','" + SqlText(item.IS_ZGJ) + "','" + SqlText(item.DATA_TYPE) + "','" + SqlText(item.ZLDJ) + "','" + SqlText(item.SDSJ) + "','" + SqlText(item.DELIVERY_PLACE) + "','" + SqlText(item.PROVIDER) + "'," + item.SORT_NO.ToString());

                if (item.QUANTITY.HasValue)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY.ToString());
                }

                if (item.PRICE.HasValue)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE.ToString());
                }

                if (item.TOTAL.HasValue)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }

                this.sqlCollection.Add("INSERT INTO obe_material_summary (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 添加措施表数据
        /// </summary>
        protected override void AddMeasure(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Writes one INSERT per entry of MeaList. Unlike on a bill, RFEE and RFEE_PRICE are
            // nullable numbers here and are written bare when present.
            foreach (Measure item in MeaList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,MEASURE_CODE,MEASURE_NAME,UNIT,MEASURE_TABLE_ID,PROJECT_ID,CSHZMLB,KIND,PROJECT_ATTR,SORT_NO");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.MEASURE_CODE) + "','" + SqlText(item.MEASURE_NAME) + "','" + SqlText(item.UNIT) + "','" + SqlText(item.MEASURE_TABLE_ID) + "','" + SqlText(item.PROJECT_ID) + "','" + SqlText(item.CSHZMLB) + "','" + SqlText(item.KIND) + "','" + SqlText(item.PROJECT_ATTR) + "'," + item.SORT_NO.ToString());

                if (item.QUANTITY.HasValue)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY.ToString());
                }

                if (item.PRICE.HasValue)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE.ToString());
                }

                if (item.TOTAL.HasValue)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }

                if (item.RFEE.HasValue)
                {
                    colSB.Append(",RFEE");
                    dataSB.Append("," + item.RFEE.ToString());
                }

                if (item.CFEE.HasValue)
                {
                    colSB.Append(",CFEE");
                    dataSB.Append("," + item.CFEE.ToString());
                }

                if (item.JFEE.HasValue)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + item.JFEE.ToString());
                }

                if (item.MANAGER_FEE.HasValue)
                {
                    colSB.Append(",MANAGER_FEE");
                    dataSB.Append("," + item.MANAGER_FEE.ToString());
                }

                if (item.RFEE_PRICE.HasValue)
                {
                    colSB.Append(",RFEE_PRICE");
                    dataSB.Append("," + item.RFEE_PRICE.ToString());
                }

                if (item.FORMULA.HasValue)
                {
                    colSB.Append(",FORMULA");
                    dataSB.Append("," + item.FORMULA.ToString());
                }

                if (item.RATE.HasValue)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + item.RATE.ToString());
                }

                // Rows completed in AssignSpecialDeal always carry DAtASOURCE 1, and this column
                // is how DeletData finds them on the next import.
                if (item.DAtASOURCE.HasValue)
                {
                    colSB.Append(",DAtASOURCE");
                    dataSB.Append("," + item.DAtASOURCE.ToString());
                }

                this.sqlCollection.Add("INSERT INTO obe_measure_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 添加其他项目数据
        /// </summary>
        protected override void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Writes OtherList entries into obe_extra_table, the same table SelectSpecialData
            // reads its baseline from. TOTAL is the only optional column.
            foreach (OtherProject item in OtherList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,EXTRA_NAME,EXTRA_TABLE_ID,PROJECT_ID,SORT_NO");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.EXTRA_NAME) + "','" + SqlText(item.EXTRA_TABLE_ID) + "','" + SqlText(item.PROJECT_ID) + "'," + item.SORT_NO.ToString());

                if (item.TOTAL.HasValue)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }

                this.sqlCollection.Add("INSERT INTO obe_extra_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }
        #endregion

        #region 校验、审核

        /// <summary>
        /// 查找之前缓存的招标清单数据
        /// </summary>
        /// <param name="constructId"></param>
        protected override void SelectBillData(string constructId)
        {
            // Loads only the kind 02 rows of the project into ZB_billList, replacing any earlier
            // list, in SORT_NO order.
            string sql = "select * from obe_bill_table where KIND = '02' and PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            ZB_billList = new List<BillTable>();
            foreach (DataRow row in dt.Rows)
            {
                BillTable bill = new BillTable();
                // A DBNull SORT_NO becomes 0 and DBNull text columns become empty strings, while
                // the numeric columns go through ChangeData.
                bill.SORT_NO = Convert.ToInt32((row["SORT_NO"]) is System.DBNull ? 0 : row["SORT_NO"]);
                bill.BILL_CODE = (row["BILL_CODE"]) is System.DBNull ? "" : row["BILL_CODE"].ToString();
                bill.BILL_NAME = (row["BILL_NAME"]) is System.DBNull ? "" : row["BILL_NAME"].ToString();
                bill.PROJECT_ATTR = (row["PROJECT_ATTR"]) is System.DBNull ? "" : row["PROJECT_ATTR"].ToString();
                bill.UNIT = (row["UNIT"]) is System.DBNull ? "" : row["UNIT"].ToString();
                bill.QUANTITY = ChangeData(row, "QUANTITY");
                bill.PRICE = ChangeData(row, "PRICE");
                bill.TOTAL = ChangeData(row, "TOTAL");
                bill.BILL_TABLE_ID = (row["BILL_TABLE_ID"]) is System.DBNull ? "" : row["BILL_TABLE_ID"].ToString();
                bill.DISP_NO = (row["DISP_NO"]) is System.DBNull ? "" : row["DISP_NO"].ToString();
                ChangeData(row, "RFEE");
                bill.CFEE = ChangeData(row, "CFEE");
                bill.JFEE = ChangeData(row, "JFEE");
                bill.MANAGER_FEE = ChangeData(row, "MANAGER_FEE");
                bill.RFEE_PRICE = (row["RFEE_PRICE"]) is System.DBNull ? "" : row["RFEE_PRICE"].ToString();
                ZB_billList.Add(bill);
            }
        }

        /// <summary>
        /// 标准行项目之间的校验 —措施项目（措施项目，单价措施项目，总价措施项目）
        /// </summary>
        protected override BillCommonHelper.IMPORT_RESULT MeasureMatch(string constructId)
        {
            ///检查各分部分项项目
            foreach (Measure measureSingle in MeaList)
            {
                // The arithmetic check covers only tender-kind (02) unit-price measures: PRICE
                // times QUANTITY, rounded to two places, must lie within AllowableError of TOTAL.
                // A missing value prints as an empty string, fails to parse and counts as 0. For
                // example PRICE 12.345 and QUANTITY 10 give 123.45, and a TOTAL of 123.40 is
                // reported whenever the allowance is below 0.05.
                if (measureSingle.KIND == "02" && measureSingle.CSHZMLB == "单价项目")
                {
                    decimal PRICE;
                    decimal.TryParse(measureSingle.PRICE.ToString(), out PRICE);
                    decimal QUANTITY;
                    decimal.TryParse(measureSingle.QUANTITY.ToString(), out QUANTITY);
                    decimal TOTAL;
                    decimal.TryParse(measureSingle.TOTAL.ToString(), out TOTAL);
                    //综合单价和工程量和合价进行检查
                    decimal tempTtoal = (PRICE * (QUANTITY));
                    decimal tempZ = Math.Round(tempTtoal, 2);
                    if (Convert.ToDecimal(Math.Abs(tempZ - TOTAL)) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Disp = measureSingle.DISP_NO,
                            Content = " <" + measureSingle.SheetName + ">  表存在算数性错误：\r\n 编号：" + measureSingle.MEASURE_CODE + "  总价校验值：" + tempZ.ToString() + "  Excel表中值：" + TOTAL.ToString()
                            ,
                            Code = ""
                        }
                        );
                    }
                    // The first baseline row with exactly the same code overwrites the imported
                    // name and feature text, so the values written later come from the tender
                    // rather than the workbook.
                    var old1 = oldMeasureList.Find(
                         delegate(DataRow c)
                         {
                             return c["MEASURE_CODE"].ToString().Equals(measureSingle.MEASURE_CODE);
                         }
                        );
                    if (old1 != null)
                    {
                        measureSingle.MEASURE_NAME = old1["MEASURE_NAME"].ToString();
                        measureSingle.PROJECT_ATTR = old1["PROJECT_ATTR"].ToString();
                    }
                }
            }

            ///检查数量是否让用户手动添加
            List<DataRow> mistLst = oldMeasureList.FindAll(
             delegate(DataRow c)
             {
                 // Baseline rows with a blank code cannot be matched, so they are left out of the
                 // completeness check.
                 return c["MEASURE_CODE"].ToString().Trim() != string.Empty;
             }
            );

            mistLst = mistLst.FindAll(
             delegate(DataRow c)
             {
                 // A baseline row counts as present only when some imported measure, of any kind
                 // or category, has the same code and a quantity that IsPriceEquals accepts. For
                 // example a baseline quantity of 100 against an imported 90 lists the row as
                 // missing even though its code is there.
                 return !MeaList.Any(d => d.MEASURE_CODE.Equals(c["MEASURE_CODE"].ToString()) && IsPriceEquals(d.QUANTITY, c["QUANTITY"].ToString()));
             }
            );

            if (mistLst.Count > 0)
            {
                string errMsg = string.Empty;
                foreach (DataRow message in mistLst)
                {
                    // The message names the unit-price analysis table when the baseline row's
                    // CSHZMLB contains 单价, and the total-price table otherwise. These entries
                    // carry Code "1", unlike the arithmetic errors above.
                    if (message["CSHZMLB"].ToString().Contains("单价"))
                    {
                        errMsg = " 措施项目数量校验有误：<表1-17 单价措施项目工程量清单综合单价分析表> 缺少招标规定项目编码：" + message["MEASURE_CODE"].ToString() + "；项目名称：" + message["MEASURE_NAME"].ToString() + "；项目特征:" + message["PROJECT_ATTR"].ToString();
                    }
                    else
                    {
                        errMsg = " 措施项目数量校验有误：<表1-18 总价措施项目费分析表> 缺少招标规定项目编码：" + message["MEASURE_CODE"].ToString() + "；项目名称：" + message["MEASURE_NAME"].ToString();
                    }
                    MatchErrorList.Add(new MatchResult() { Disp = message["DISP_NO"].ToString(), Content = errMsg, Code = "1" });
                }
            }

            // Entries added by earlier checks count too, so this returns MATCH_FAIL whenever the
            // shared list is non-empty.
            return MatchErrorList != null && MatchErrorList.Count > 0 ? BillCommonHelper.IMPORT_RESULT.MATCH_FAIL : BillCommonHelper.IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 特殊类型的校验（其他项目中的校验）
        /// </summary>
        protected override BillCommonHelper.IMPORT_RESULT SpecialDealMatch(string constructId)
        {
            // OtherProjectMatch only appends to MatchErrorList, and the test below counts every
            // entry, so an error already left by an earlier check also yields MATCH_FAIL here.
            OtherProjectMatch();
            if (MatchErrorList.Count > 0)
            {
                return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
            }
            return BillCommonHelper.IMPORT_RESULT.SUCCESS;
        }

        //合计校验
        protected override BillCommonHelper.IMPORT_RESULT TotalMatch(List<MatchSheet> mathList)
        {
            // With no total-check configuration the workbook totals are not checked at all, and
            // success is returned whatever MatchErrorList already holds.
            if (TotalCheckConfigList == null || TotalCheckConfigList.Count == 0) return BillCommonHelper.IMPORT_RESULT.SUCCESS;

            // MatchTotal returns 1 when MatchErrorList holds any entry and 0 otherwise. Any other
            // value maps to MATCH_FAIL_OTHER with an empty message.
            int resultIndex = MatchTotal(mathList);

            if (resultIndex == 0) return BillCommonHelper.IMPORT_RESULT.SUCCESS;
            else if (resultIndex == 1) return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
            else
            {
                DicError[BillCommonHelper.IMPORT_RESULT.MATCH_FAIL_OTHER] = string.Empty;
                return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL_OTHER;
            }
        }

        protected override void UpdateSpecialItem()
        {
            // Builds one UPDATE that copies up to five summary totals, each found by its trimmed
            // SUMMARY_NAME, into the project row. Each clause ends in " ," and cutting the last
            // character leaves a space before where. With only 税前工程造价 found at 1000 the statement
            // reads: update obe_construct_project set Pre_Tax_Construction_Cost = 1000 where
            // CONSTRUCT_PROJECT_ID = '<id>'.
            string sql = "update obe_construct_project set ";
            bool hasSet = false;

            // Find takes the first summary with that exact name anywhere in ProSumList, without
            // filtering on PROJECT_ID as AddSpecialItems does.
            var project = ProSumList.Find(delegate(ProjectSummary c) { return c.SUMMARY_NAME.Trim() == "税前工程造价"; });
            if (project != null)
            {
                sql += "Pre_Tax_Construction_Cost = " + project.TOTAL.ToString() + " ,";
                hasSet = true;
            }

            project = ProSumList.Find(delegate(ProjectSummary c) { return c.SUMMARY_NAME.Trim() == "其中：进项税额"; });
            if (project != null)
            {
                sql += "Input_Tax = " + project.TOTAL.ToString() + " ,";
                hasSet = true;
            }

            project = ProSumList.Find(delegate(ProjectSummary c) { return c.SUMMARY_NAME.Trim() == "销项税额"; });
            if (project != null)
            {
                sql += "Substituted_Tax = " + project.TOTAL.ToString() + " ,";
                hasSet = true;
            }

            project = ProSumList.Find(delegate(ProjectSummary c) { return c.SUMMARY_NAME.Trim() == "增值税应纳税额"; });
            if (project != null)
            {
                sql += "Added_Value_Tax = " + project.TOTAL.ToString() + " ,";
                hasSet = true;
            }

            project = ProSumList.Find(delegate(ProjectSummary c) { return c.SUMMARY_NAME.Trim() == "附加税费"; });
            if (project != null)
            {
                sql += "Additiona_Fees = " + project.TOTAL.ToString() + " ,";
                hasSet = true;
            }

            // When none of the five names is found, no statement is queued, because a SET clause
            // with nothing after it is not valid SQL.
            if (hasSet)
            {
                sql = sql.Substring(0, sql.Length - 1);
                sql += "where CONSTRUCT_PROJECT_ID = '" + SqlText(ImportId) + "'";
                this.sqlCollection.Add(sql);
            }
        }

        /// <summary>
        /// 增加增值税和附加税费
        /// </summary>
        protected override void AddSpecialItems(string projectId, ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // The rates are found by substring and by projectId, and the first match is used. A
            // RATE whose text does not parse is written as 0.
            var project = ProSumList.Find(delegate(ProjectSummary c) { return c.SUMMARY_NAME.Contains("销项税额") && c.PROJECT_ID == projectId; });
            if (project != null)
            {
                double tool = 0;
                double.TryParse(project.RATE.ToString(), out tool);
                sqlCollection.Add("update obe_construct_project set Sales_Tax_Rate = " + tool.ToString() + " where CONSTRUCT_PROJECT_ID='" + SqlText(projectId) + "'");
            }
            // Each rate goes out in its own UPDATE, so a project can receive one rate, both or
            // neither.
            var projectFees = ProSumList.Find(delegate(ProjectSummary c) { return c.SUMMARY_NAME.Contains("附加税费") && c.PROJECT_ID == projectId; });
            if (projectFees != null)
            {
                double projTool = 0;
                double.TryParse(projectFees.RATE.ToString(), out projTool);
                sqlCollection.Add("update obe_construct_project set Fee_Rate = " + projTool.ToString() + " where CONSTRUCT_PROJECT_ID='" + SqlText(projectId) + "'");
            }
        }
        #endregion
        #region
        /// <summary>
        /// Checks each entry of TotalCheckConfigList against the workbook and appends one message
        /// for every mismatch and for every missing sheet, column or child sheet. The returned 1 or
        /// 0 only reflects whether MatchErrorList is non-empty at the end.
        /// </summary>
        int MatchTotal(List<MatchSheet> mathList)
        {
            int resultIndex = 0;
            foreach (ReportTotalCheckConfigModel item in TotalCheckConfigList)
            {
                // Full-width commas in the sheet and row-name lists become ASCII commas so the
                // Split(',') calls below see them. The config objects are changed in place, so the
                // normalised values remain after this call.
                item.ChildStatisticsRowName = item.ChildStatisticsRowName == null ? null : item.ChildStatisticsRowName.Replace("，", ",");
                item.ChildStatisticsSheet = item.ChildStatisticsSheet == null ? null : item.ChildStatisticsSheet.Replace("，", ",");

                item.ChildStatisticsColumn = item.ChildStatisticsColumn == null ? null : GetStandardValue(item.ChildStatisticsColumn);
                item.StatisticsItem = item.StatisticsItem == null ? null : GetStandardValue(item.StatisticsItem);
            }

            foreach (ReportTotalCheckConfigModel checkInfo in TotalCheckConfigList)
            {
                ///措施项目
                if (checkInfo.StatisticsName.Trim().Contains("措施项目清单计价合计"))
                {
                    // The measure total is handled entirely in this branch, which ends with
                    // continue, so the generic check below never runs for it.
                    double tempZ = 0;//总价
                    double[] tempC = new double[3];//Excel表金额(措施项目，单价项目，总价项目)
                    // Enumerable.Sum over double? skips null TOTAL values, so a measure without a
                    // total adds nothing.
                    double value1 = MeaList.FindAll(c => c.KIND.Equals("02") && c.CSHZMLB.Equals("单价项目")).Sum(c => c.TOTAL).GetValueOrDefault();

                    List<Measure> measureList = MeaList.FindAll(c => c.KIND.Equals("02") && c.CSHZMLB.Equals("总价项目"));
                    double value2 = measureList.Sum(c => c.TOTAL).GetValueOrDefault();
                    // The safety and civilised construction fee row is excluded from the other
                    // total-price figure; when absent among the tender-kind measures, 0 is used. For
                    // example, total-price items of 8,000 including a 3,000 safety fee give value2
                    // = 5,000.
                    double tempT = (MeaList.Find(c => c.KIND.Equals("02") && "安全生产、文明施工费".Equals(c.MEASURE_NAME))?.TOTAL).GetValueOrDefault();
                    //Excel总价措施项目费劲行处理
                    value2 = Math.Round(value2 - tempT, 2);
                    #region

                    // Unlike the generic branch, this sheet must match MainSheetName exactly.
                    MatchSheet item = mathList.Find(c => c.MatchName == checkInfo.MainSheetName);
                    if (item == null)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel中未找到金额校验表：<" + checkInfo.MainSheetName + ">" });
                        continue;
                    }
                    int startRowIndex = -1;
                    int columnIndex = -1;
                    // Finds the first row holding a cell that reads 金额(元) after GetStandardValue,
                    // and that cell's column supplies every amount read below. LastRowNum in NPOI
                    // is the zero-based index of the last row, so this loop stops before that row.
                    for (int rowIndex = 0; rowIndex < item.Sheet.LastRowNum; rowIndex++)
                    {
                        IRow s = item.Sheet.GetRow(rowIndex);
                        if (IsDataNull(s)) continue;

                        var cell = s.Cells.Find(c => GetStandardValue(c.ToString()) == "金额(元)");
                        if (cell != null && columnIndex == -1)
                        {
                            columnIndex = cell.ColumnIndex;
                            startRowIndex = rowIndex;
                            break;
                        }
                    }

                    if (columnIndex == -1)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel金额校验表<表1-5 单位工程费汇总表>中不存在列：金额(元)" });
                        continue;
                    }

                    // tempC starts as zeros and tempZ is 0, so a slot is filled only while it
                    // still holds 0. The first labelled row whose amount is non-zero wins, and a
                    // row whose amount is 0 or unparsable leaves the slot open for a later row.
                    // Labels must equal the cell text exactly, with no trimming.
                    for (int rowIndex = startRowIndex; rowIndex < item.Sheet.LastRowNum; rowIndex++)
                    {
                        IRow s = item.Sheet.GetRow(rowIndex);
                        if (IsDataNull(s)) continue;
                        List<ICell> findCellList = s.Cells.ToList();
                        if (findCellList.Any(c => c.ToString() == "措施项目清单计价合计") && tempC[0].Equals(tempZ))
                        {
                            double.TryParse((s.GetCell(columnIndex) ?? (object)string.Empty).ToString(), out tempC[0]);
                        }
                        else if (findCellList.Any(c => c.ToString() == "单价措施项目工程量清单计价合计") && tempC[1].Equals(tempZ))
                        {
                            double.TryParse((s.GetCell(columnIndex) ?? (object)string.Empty).ToString(), out tempC[1]);
                        }
                        else if (findCellList.Any(c => c.ToString() == "其他总价措施项目清单计价合计") && tempC[2].Equals(tempZ))
                        {
                            double.TryParse((s.GetCell(columnIndex) ?? (object)string.Empty).ToString(), out tempC[2]);
                        }
                    }

                    List<double> ddd = tempC.ToList();
                    ddd = ddd.Select(c => Math.Round(c, 2)).ToList();

                    value1 = Math.Round(value1, 2);
                    value2 = Math.Round(value2, 2);

                    // Three comparisons follow: the unit-price sum against its line, the other
                    // total-price sum against its line, and the sum of those two lines against the
                    // overall measure line. For example lines of 15000, 6000 and 9000 pass the
                    // third test, because 6000 + 9000 = 15000.
                    if (Convert.ToDecimal(Math.Abs(value1 - ddd[1])) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Content = " <单位工程费汇总表> 单价措施项目工程量清单计价合计金额校验有误：" + Environment.NewLine + " 合计值：" + ddd[1].ToString() + ",  校验值：" + value1.ToString()
                        }
                        );
                    }

                    if (Convert.ToDecimal(Math.Abs(value2 - ddd[2])) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Content = " <单位工程费汇总表> 其他总价措施项目清单计价合计金额校验有误：" + Environment.NewLine + " 合计值：" + ddd[2].ToString() + ",  校验值：" + value2.ToString()
                        }
                        );
                    }

                    double temp = Math.Round(ddd[2] + ddd[1], 2);
                    if (Convert.ToDecimal(Math.Abs(temp - ddd[0])) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Content = " <单位工程费汇总表> 措施项目清单计价合计金额校验有误：" + Environment.NewLine + " 合计值：" + ddd[0].ToString() + ",  校验值：" + temp.ToString()
                        }
                        );
                    }
                    #endregion
                    continue;
                }

                //主表合计项目
                double mainSheetRowValue = 0;
                // In the generic case the main sheet is the first whose MatchName contains
                // MainSheetName.
                MatchSheet mainSheet = mathList.Find(c => c.MatchName.Contains(checkInfo.MainSheetName));
                if (mainSheet == null)
                {
                    MatchErrorList.Add(new MatchResult() { Content = "导入Excel中未找到金额校验表：<" + checkInfo.MainSheetName + ">" });
                    continue;
                }
                int startRowIndexForMain = -1;
                int mainColumnIndex = -1;
                for (int rowIndex = 0; rowIndex < mainSheet.Sheet.LastRowNum; rowIndex++)
                {
                    IRow s = mainSheet.Sheet.GetRow(rowIndex);
                    if (IsDataNull(s)) continue;

                    // The header row is the first with a cell equal to StatisticsItem after
                    // GetStandardValue, and its column is read for the total below.
                    var cell = s.Cells.Find(c => GetStandardValue(c.ToString()) == checkInfo.StatisticsItem);
                    if (cell != null && mainColumnIndex == -1)
                    {
                        mainColumnIndex = cell.ColumnIndex;
                        startRowIndexForMain = rowIndex;
                        break;
                    }
                }

                if (startRowIndexForMain == -1 || mainColumnIndex == -1)
                {
                    MatchErrorList.Add(new MatchResult() { Content = "导入Excel金额校验表<" + checkInfo.MainSheetName + ">中不存在列：" + checkInfo.StatisticsItem });
                    continue;
                }

                for (int rowIndex = startRowIndexForMain; rowIndex < mainSheet.Sheet.LastRowNum; rowIndex++)
                {
                    IRow s = mainSheet.Sheet.GetRow(rowIndex);
                    if (IsDataNull(s)) continue;
                    List<ICell> findCellList = s.Cells.ToList();
                    // The total row is the first from the header down that has a cell equal to
                    // StatisticsName once spaces are removed. If none is found, the main value
                    // stays 0.
                    if (findCellList.Any(c => c.ToString().Replace(" ", string.Empty) == checkInfo.StatisticsName))
                    {
                        double.TryParse((s.GetCell(mainColumnIndex) ?? (object)string.Empty).ToString(), out mainSheetRowValue);
                        mainSheetRowValue = Math.Round(mainSheetRowValue, 2);
                        break;
                    }
                }
                ///ChildStatisticsColumn 假如 为空，说明不在设置中，自动加入行扫描
                ///ChildStatisticsRowName 假如 为空或者没设置说明查找某列的和

                //////子表计算
                string[] childSheetItems = checkInfo.ChildStatisticsSheet.Split(',');
                // The i-th child sheet is read with the i-th column name and, when row names are
                // set, the i-th row name. ChildStatisticsColumn and ChildStatisticsRowName
                // therefore need at least as many comma-separated entries as ChildStatisticsSheet.
                // For example sheets "A,B" with columns "X,Y" read column X of A and column Y of
                // B.
                string[] childStatisticsValue = checkInfo.ChildStatisticsColumn.Split(',');
                double[] childSheetWithAddAmount = new double[childSheetItems.Length];
                string[] addRowNameList = new string[] { };

                bool isJustAddColumn = false;
                // An empty row-name setting means each child sheet's column is summed from its
                // header row down. Otherwise only the value on the named row is taken.
                if (string.IsNullOrEmpty(checkInfo.ChildStatisticsRowName))
                {
                    isJustAddColumn = true;
                }
                else
                {
                    isJustAddColumn = false;
                    addRowNameList = checkInfo.ChildStatisticsRowName.Split(',');
                }

                for (int i = 0; i < childSheetItems.Length; i++)
                {
                    // Child sheets are looked up in TotalList by SheetName substring, not in
                    // mathList. A missing sheet or column adds an error and leaves that sheet's
                    // amount at 0.
                    MatchSheet childSheet = TotalList.Find(c => c.SheetName.Contains(childSheetItems[i]));
                    if (childSheet == null)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel中未找到金额校验子表：<" + childSheetItems[i] + ">" });
                        continue;
                    }
                    int childStartRowIndex = -1;
                    int valueIndex = -1;
                    for (int rowIndex = 0; rowIndex < childSheet.Sheet.LastRowNum; rowIndex++)
                    {
                        IRow r = childSheet.Sheet.GetRow(rowIndex);
                        if (IsDataNull(r)) continue;

                        var cell = r.Cells.Find(c => GetStandardValue(c.ToString()) == childStatisticsValue[i]);
                        if (cell != null && valueIndex == -1)
                        {
                            valueIndex = cell.ColumnIndex;
                            childStartRowIndex = rowIndex;
                            break;
                        }
                    }
                    if (valueIndex == -1)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel金额校验子表<" + childSheetItems[i] + ">中不存在列：" + childStatisticsValue[i] });
                        continue;
                    }
                    int childEndRowIndex = childSheet.Sheet.LastRowNum;
                    // When the whole row-name setting standardises to 合计, the end bound is raised
                    // by one so the row at LastRowNum, which the other loops stop before, is
                    // scanned too.
                    if (!isJustAddColumn && GetStandardValue(checkInfo.ChildStatisticsRowName).Equals("合计"))
                    {
                        childEndRowIndex++;
                    }
                    for (int j = childStartRowIndex; j < childEndRowIndex; j++)
                    {
                        IRow r = childSheet.Sheet.GetRow(j);
                        if (IsDataNull(r)) continue;
                        if (isJustAddColumn)
                        {
                            //单纯计算某一列的值
                            double tempNum;
                            // Header and label cells fail to parse and add 0, so in effect only
                            // numeric cells contribute to the sum.
                            double.TryParse((r.GetCell(valueIndex) ?? (object)string.Empty).ToString(), out tempNum);
                            childSheetWithAddAmount[i] += tempNum;
                        }
                        else
                        {
                            //计算某个名称的值
                            var cell = r.Cells.Find(c => GetStandardValue(c.ToString()) == addRowNameList[i]);
                            // Only the first row holding this sheet's row name is used. Its value
                            // is rounded to two places and the scan of that sheet stops.
                            if (cell != null)
                            {
                                //检查是否是数值
                                double.TryParse((r.GetCell(valueIndex) ?? (object)string.Empty).ToString(), out childSheetWithAddAmount[i]);
                                childSheetWithAddAmount[i] = Math.Round(childSheetWithAddAmount[i], 2);
                                break;
                            }
                        }
                    }
                }
                // The child amounts are summed and compared with the main row value, and a
                // difference above AllowableError adds one message naming both figures. For
                // example child amounts of 1200.50 and 799.50 give 2000.00, which passes against a
                // main value of 2000.
                double calcTotalAmount = 0;
                childSheetWithAddAmount.ToList().ForEach(c => calcTotalAmount += c);
                if (Convert.ToDecimal(Math.Abs(calcTotalAmount - mainSheetRowValue)) > AllowableError)//需要加入计算错误
                {
                    string report = " <" + checkInfo.MainSheetName + "> 金额校验出错：\r\n ";
                    report += checkInfo.StatisticsName + "值：" + mainSheetRowValue.ToString() + "; ";
                    report += checkInfo.ChildStatisticsRowName + "之和：" + calcTotalAmount.ToString();
                    MatchErrorList.Add(new MatchResult() { Content = report });
                }
            }

            if (MatchErrorList.Count > 0)
            {
                resultIndex = 1;
            }
            return resultIndex;
        }
        #endregion

        #region Old code

        /// <summary>
        /// HB工程仅允许存在其他清单
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        bool IsOtherMeasure(string code)
        {
            // Returns true when some baseline measure row has exactly this code, and as a side
            // effect stores that row's name and feature text in dataName and dataContent. A null
            // code never matches, because string.Equals(null) is false. On false the two fields
            // keep whatever they held before.
            bool isOther = false;
            DataRow tempRow = oldMeasureList.Find(
                delegate(DataRow tl)
                {
                    if (tl["MEASURE_CODE"].ToString().Equals(code))
                        return true;
                    else
                        return false;
                }
                );

            if (tempRow != null)
            {
                dataName = tempRow["MEASURE_NAME"].ToString();
                dataContent = tempRow["PROJECT_ATTR"].ToString();
                isOther = true;
            }

            return isOther;
        }

        /// <summary>
        /// 其他项目的校验
        /// </summary>
        void OtherProjectMatch()
        {
            // Each name is checked separately and adds at most one message, so this can add up to
            // five entries to MatchErrorList.
            CheckOtherInfo("暂估价");
            CheckOtherInfo("材料暂估价");
            CheckOtherInfo("设备暂估价");
            CheckOtherInfo("专业工程暂估价");
            CheckOtherInfo("暂列金额");
        }

        /// <summary>
        /// 验证是否有基数未输入
        /// </summary>
        /// <param name="constructId"></param>
        /// <returns></returns>
        void CheckInputGFeeAndSafeFee(string constructId)
        {
            // Adds one message for each stored row whose BaseAmount rounds to 0 at two decimals,
            // and a value that does not parse also counts as 0. For example 0.004 is reported,
            // while 0.01 passes.
            string selStr = "select * from obe_gfee where PROJECT_ID=?";
            DataTable dt = AccessHelper.ExecuteDatable(selStr, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            foreach (DataRow item in dt.Rows)
            {
                double temp;
                double.TryParse(item["BaseAmount"].ToString(), out temp);
                if (Math.Round(temp, 2).Equals(0))
                {
                    MatchErrorList.Add(new MatchResult() { Content = " 请输入 <规费计算表> \"" + item["ProjectName"].ToString() + "\" 基数金额后再导入。" });
                }
            }

            // The same check is repeated for the safety-fee table, with that sheet's name in the
            // message.
            selStr = "select * from obe_safe_fee where PROJECT_ID=?";
            dt = AccessHelper.ExecuteDatable(selStr, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            foreach (DataRow item in dt.Rows)
            {
                double temp;
                double.TryParse(item["BaseAmount"].ToString(), out temp);
                if (Math.Round(temp, 2).Equals(0))
                {
                    MatchErrorList.Add(new MatchResult() { Content = " 请输入 <安全生产文明施工费计算表> \"" + item["ProjectName"].ToString() + "\" 基数金额后再导入。" });
                }
            }
        }

        /// <summary>
        /// Static, so it is shared by every instance; SelectSpecialData replaces it and
        /// CheckOtherInfo reads it.
        /// </summary>
        protected static List<DataRow> oldOthreProjList;
        void CheckOtherInfo(string checkItemName)
        {
            // Nothing is checked when no baseline other-item rows were loaded, and nothing is
            // checked for a name the baseline does not contain.
            if (oldOthreProjList == null || oldOthreProjList.Count == 0) return;

            var projDr = oldOthreProjList.Find(c => c["EXTRA_NAME"].ToString().Equals(checkItemName));
            if (projDr == null)
            {
                ///因为行业编制中是没有这些项目的，如果没有受影响。
                return;
            }

            // The imported item must carry exactly the same EXTRA_NAME. A missing item is reported
            // with the baseline row's DISP_NO as its Code.
            var findDr = OtherList.Find(c => c.EXTRA_NAME.Equals(checkItemName));
            if (findDr == null)
            {
                MatchErrorList.Add(new MatchResult()
                {
                    Code = projDr["DISP_NO"].ToString(),
                    Content = " 投标文件中缺少" + checkItemName + "。"
                });
                return;
            }

            double temFind;
            // A TOTAL without a value prints as an empty string, and a DBNull prints the same way,
            // so either reads as 0. A missing total therefore matches a baseline total of 0.
            double.TryParse(findDr.TOTAL.ToString(), out temFind);

            double temData;
            double.TryParse(projDr["TOTAL"].ToString(), out temData);

            if (Convert.ToDecimal(Math.Abs(temFind - temData)) > AllowableError)
            {
                MatchErrorList.Add(new MatchResult()
                {
                    Code = findDr.DISP_NO,
                    Content = " <其他项目清单与计价表> " + checkItemName + " 数据和招标不一致。"
                }
                );
            }
        }

        /// <summary>
        /// Recomputes the fee total on 各专业规费费率表 as the sum of base times rate divided by 100, each
        /// term rounded to two places. It compares that sum with the 规费 line of 表1-5 单位工程费汇总表 and
        /// adds a message for a missing sheet, missing columns or a difference above
        /// AllowableError.
        /// </summary>
        void GFeeMatch()
        {
            //取出规费总金额
            MatchSheet matchSheet = TotalList.Find(c => c.SheetName.Equals("各专业规费费率表"));
            if (matchSheet == null)
            {
                MatchErrorList.Add(new MatchResult() { Content = "导入Excel表缺少 <各专业规费费率表>" });
            }
            else
            {
                // The header search below runs over every row without stopping. Each column index
                // comes from the first row holding that header, and startRowIndex from the first
                // row holding any of them. Each index is a position in the row's Cells list, and
                // the amounts are later read through r.Cells with the same index.
                int startRowIndex = -1;
                int indexColumn1 = -1;
                int indexColumn2 = -1;
                int indexColumn3 = -1;
                int indexColumn4 = -1;
                int indexColumn5 = -1;

                //记录规费总金额
                double totalAmount = 0;

                ///搜索表头
                for (int rowIndex = 0; rowIndex < matchSheet.Sheet.LastRowNum; rowIndex++)
                {
                    IRow r = matchSheet.Sheet.GetRow(rowIndex);
                    if (IsDataNull(r))
                        continue;

                    var tempCell = r.Cells.Find(c => GetStandardValue(c.ToString()).Equals("序号"));
                    if (tempCell != null && indexColumn1 == -1)
                    {
                        indexColumn1 = r.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? rowIndex : startRowIndex;
                    }
                    tempCell = r.Cells.Find(c => GetStandardValue(c.ToString()).Equals("名称"));
                    if (tempCell != null && indexColumn2 == -1)
                    {
                        indexColumn2 = r.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? rowIndex : startRowIndex;
                    }

                    tempCell = r.Cells.Find(c => GetStandardValue(c.ToString()).Equals("基数"));
                    if (tempCell != null && indexColumn3 == -1)
                    {
                        indexColumn3 = r.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? rowIndex : startRowIndex;
                    }

                    tempCell = r.Cells.Find(c => GetStandardValue(c.ToString()).Equals("费率(%)"));
                    if (tempCell != null && indexColumn4 == -1)
                    {
                        indexColumn4 = r.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? rowIndex : startRowIndex;
                    }

                    tempCell = r.Cells.Find(c => GetStandardValue(c.ToString()).Equals("金额(元)"));
                    if (tempCell != null && indexColumn5 == -1)
                    {
                        indexColumn5 = r.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? rowIndex : startRowIndex;
                    }
                }

                //检查各列是否缺失
                int temCount = MatchErrorList.Count;
                if (indexColumn1 == -1)
                {
                    MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：序号" });
                }
                if (indexColumn2 == -1)
                {
                    MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：名称" });
                }
                if (indexColumn3 == -1)
                {
                    MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：基数" });
                }
                if (indexColumn4 == -1)
                {
                    MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：规费" });
                }
                if (indexColumn5 == -1)
                {
                    MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：金额" });
                }
                // Comparing with the count taken before the column checks means the method stops
                // only on its own column errors, not on entries left by earlier checks.
                if (MatchErrorList.Count > temCount)
                {
                    return;
                }

                #region 检查各子表金额之和规费总金额
                // This loop runs through LastRowNum inclusive and starts at the header row, whose
                // texts fail to parse and add 0.
                for (int rowIndex = startRowIndex; rowIndex < matchSheet.Sheet.LastRowNum + 1; rowIndex++)
                {
                    IRow r = matchSheet.Sheet.GetRow(rowIndex);
                    if (IsDataNull(r)) continue;
                    else
                    {
                        double del1, del2, del3;
                        double.TryParse(r.Cells[indexColumn3].ToString(), out del1);
                        double.TryParse(r.Cells[indexColumn4].ToString(), out del2);
                        double.TryParse(r.Cells[indexColumn5].ToString(), out del3);
                        // For example a base of 200000 and a rate of 3.5 add 7000.00 to the
                        // computed total.
                        double del4 = Math.Round(del1 * del2 / 100, 2);
                        totalAmount = totalAmount + del4;
                    }
                }
                #endregion

                ///检查各子表金额之和和主表金额是否一致
                double matchSheetAmount = 0;

                // Sheets are matched by exact name here, unlike the substring lookups in
                // MatchTotal.
                MatchSheet matchSheetMain = TotalList.Find(c => c.SheetName.Equals("表1-5 单位工程费汇总表"));
                if (matchSheetMain == null)
                {
                    MatchErrorList.Add(new MatchResult() { Content = "导入Excel中未找到金额校验表：<表1-5 单位工程费汇总表>" });
                }
                else
                {
                    int sRowIndex = -1;
                    int columnIndex = -1;
                    for (int rowIndex = 0; rowIndex < matchSheetMain.Sheet.LastRowNum; rowIndex++)
                    {
                        IRow s = matchSheetMain.Sheet.GetRow(rowIndex);
                        if (IsDataNull(s)) continue;
                        else
                        {
                            var tempCell = s.Cells.Find(c => GetStandardValue(c.ToString()).Equals("金额(元)"));
                            if (tempCell != null && columnIndex == -1)
                            {
                                columnIndex = s.Cells.IndexOf(tempCell);
                                sRowIndex = rowIndex;
                                break;
                            }
                        }
                    }

                    if (sRowIndex == -1 || columnIndex == -1)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel金额校验表 <表1-5 单位工程费汇总表>中不存在列：金额(元)" });
                    }
                    else
                    {
                        for (int rowIndex = sRowIndex; rowIndex < matchSheetMain.Sheet.LastRowNum; rowIndex++)
                        {
                            IRow r = matchSheetMain.Sheet.GetRow(rowIndex);
                            if (IsDataNull(r)) continue;
                            List<ICell> lst = r.Cells.ToList();
                            // The 规费 line must match a cell exactly. If no such row is found, the
                            // sheet amount stays 0 and is compared as 0.
                            if (lst.Any(c => c.ToString().Equals("规费")))
                            {
                                double.TryParse(r.Cells[columnIndex].ToString(), out matchSheetAmount);
                                matchSheetAmount = Math.Round(matchSheetAmount, 2);
                                break;
                            }
                        }

                        //检查金额是否一致，允许误差值不为1
                        if (Convert.ToDecimal(Math.Abs(matchSheetAmount - totalAmount)) > AllowableError)
                        {
                            MatchErrorList.Add(new MatchResult()
                            {
                                Content = " <单位工程费汇总表> 规费校验失败：\r\n 计算金额：" + totalAmount.ToString() + "； 统计金额：" + matchSheetAmount.ToString()
                            }
                            );
                        }
                    }
                }
            }
        }

        void SafeFeeMatch()
        {
            // Only checks that the sheet exists; its figures are not read.
            MatchSheet matchSheet = TotalList.Find(c => c.SheetName.Equals("安全生产文明施工费计算表"));
            if (matchSheet == null)
            {
                MatchErrorList.Add(new MatchResult() { Content = "导入Excel表缺少 <安全生产文明施工费计算表>" });
            }
        }

        /// <summary>
        /// 金额(单价)校验
        /// </summary>
        bool IsPriceEquals(double? pri, string strPriCom)
        {
            // A null pri and an unparsable string both become 0, so they count as equal. The
            // comparison is exact, with no AllowableError: 100 against "100.0" is equal, while 100
            // against "100.001" is not.
            double temp;
            double.TryParse(strPriCom, out temp);
            return pri.GetValueOrDefault().Equals(temp);
        }
        #endregion
    }
}
