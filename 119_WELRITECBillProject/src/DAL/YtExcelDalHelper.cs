/*
 * Takes cloud-fill (云填报) Excel rows, which arrive through NPOI as parsed models, and turns them
 * into Access INSERT statements, then reads bill rows back for export. AssignSpecialDeal runs once
 * per parsed row. It classifies Measure, Material and BillTable models and appends them to the
 * shared lists inherited from ExcelDALBase. AddBillTable, AddOtherProject and AddProvisional then
 * walk those lists and queue one INSERT per entry in sqlCollection, so they only see rows assigned
 * before they run. SelectBillData rebuilds ZB_billList from the database, and IsOtherMeasure
 * matches a code against the oldMeasureList rows.
 */
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using WELRITEC.FormBase;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// Excel的数据操作类（云填报格式数据）
    /// 
    /// 说明：从Excel解析数据，写入到Access数据库
    /// </summary>
    public class YtExcelDalHelper : ExcelDALBase
    {
        #region 全局变量

        #region 返回值

        /// <summary>
        /// 公用常量（返回值标志）检查检测是否已经成功，true,成功，否则，失败
        /// </summary>
        public static bool stcIsSuccess = false;

        /// <summary>
        /// 错误提示
        /// </summary>
        public static string errStr = string.Empty;

        #endregion 返回值

        #region 数据处理全局变量

        /// <summary>
        ///重新定义空格数组
        /// </summary>
        public static readonly char[] WhiteSpaceChars = new char[]
        {
            '\0',
            '\u0001',
            '\u0002',
            '\u0003',
            '\u0004',
            '\u0005',
            '\u0006',
            '\a',
            '\b',
            '\t',
            '\n',
            '\v',
            '\f',
            '\r',
            '\u000e',
            '\u000f',
            '\u0010',
            '\u0011',
            '\u0012',
            '\u0013',
            '\u0014',
            '\u0015',
            '\u0016',
            '\u0017',
            '\u0018',
            '\u0019',
            ' ',
            '\u001a',
            '\u001b',
            '\u001c',
            '\u001d',
            '\u001e',
            '\u001f',
            '\u007f',
            '\u0085',
            '\u2028',
            '\u2029'
        };

        #endregion 数据处理全局变量

        #endregion 全局变量

        /// <summary>
        /// 标段类型
        /// </summary> 
        public override string BillType
        {
            // Fixed bill-type code for this format. It is a separate value from the "02"/"03" KIND
            // codes assigned during import.
            get { return "03"; }
        }

        /// <summary>
        /// 造价文件名
        /// </summary>
        public override string ExportBillFileName
        {
            get { return "YTBillExModel.txt"; }
        }

        /// <summary>
        /// 基础数据-路径
        /// </summary>
        public override string BillTemplateDbPath
        {
            get
            {
                // The template database path comes from the shared BillCommonHelper setting rather
                // than being built here.
                return BillCommonHelper.BillTemplateDbPath.YtBillTemplateDbPath;
            }
        }

        /// <summary>
        /// 造价路径
        /// </summary>
        public override string CreateReportPath
        {
            get
            {
                return @"\YT";
            }
        }

        /// <summary>
        /// SQL文本转义（单引号）
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so a value can sit inside a '...' SQL literal built by
            // the Add methods; for example a'b becomes a''b. Null stays null, and concatenating
            // null gives empty text, so a null field is written as ''.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 执行导入功能
        /// <summary>
        /// 解析完每行数据是否还需要特殊处理
        /// </summary>
        /// <param name="row"></param>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            // Dispatches on the model type configured for the matched sheet. Each recognized type
            // is finished and stored with a true return; any other type falls through to return
            // false.
            if (matchSheet.ExcelDataMath.ModelType.Equals("Measure"))
            {
                var measure = (Measure)dynamicModel;
                // A code that is exactly 12 characters after trimming gets KIND "02", e.g.
                // "041001001001". Null, empty, shorter or longer codes get "03".
                if (!string.IsNullOrEmpty(measure.MEASURE_CODE)
                    && measure.MEASURE_CODE.Trim().Length == 12)
                {
                    measure.KIND = "02";
                }
                else
                {
                    measure.KIND = "03";
                }

                // count is passed by ref, so the increment carries across rows. If count starts at
                // 0, the first measure gets SORT_NO 1 and the next gets 2.
                count += 1;
                measure.SORT_NO = count;

                // Only the sheet named 总价措施项目清单与计价表 labels its measures 总价项目; measures from every
                // other sheet become 单价项目.
                measure.CSHZMLB = matchSheet.MatchName.Equals("总价措施项目清单与计价表") ? "总价项目" : "单价项目";

                MeaList.Add(measure);
                return true;
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Material"))
            {
                var material = (Material)dynamicModel;
                // Two sheet names get fixed KIND/IS_ZGJ/DATA_TYPE values. Materials from any other
                // sheet keep whatever the parser set, yet are still added to MaterialList below.
                if (matchSheet.MatchName.Equals("专业工程暂估价及结算价表"))
                {
                    material.KIND = "00";
                    material.IS_ZGJ = "是";
                    material.DATA_TYPE = "03";
                }
                else if (matchSheet.MatchName.Equals("主要材料价格表"))
                {
                    material.KIND = "04";
                    material.IS_ZGJ = "否";
                    material.DATA_TYPE = "02";
                }

                MaterialList.Add(material);
                return true;
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                var billTable = (BillTable)dynamicModel;
                string shKind = string.Empty;
                string shName = string.Empty;
                string shProjectAttr = string.Empty;
                // A code is a "02" row if IsOtherBill accepts it, if it contains 补充清单, or if it
                // matches the numeric pattern (digits with an optional sign and one dot) and is
                // exactly 12 characters long. So "010101001001" qualifies, while "A1" only
                // qualifies through IsOtherBill.
                if (IsOtherBill(billTable.BILL_CODE) 
                    || (System.Text.RegularExpressions.Regex.IsMatch(billTable.BILL_CODE, @"^[+-]?\d*[.]?\d*$")
                          && billTable.BILL_CODE.Length == 12) || billTable.BILL_CODE.Contains("补充清单"))
                {
                    // "02" rows take both dataName and dataContent. "03" rows take only the name,
                    // so their PROJECT_ATTR stays an empty string.
                    shKind = "02";
                    shName = dataName;
                    shProjectAttr = dataContent;
                }
                else
                {
                    shKind = "03";
                    shName = dataName;

                }
                // count is read but not advanced here, so SORT_NO is whatever value the shared
                // counter holds when this bill row is assigned.
                billTable.SORT_NO = count;
                billTable.PROJECT_ID = constructId;
                billTable.PROJECT_ATTR = shProjectAttr;
                billTable.KIND = shKind;
                billTable.BILL_NAME = shName;
                // Each bill row goes into exactly one of TB_billList or TBDE_billList by KIND, and
                // into BillList in both cases; AddBillTable writes from BillList.
                if (shKind.Equals("02")) TB_billList.Add(billTable);
                else TBDE_billList.Add(billTable);
                BillList.Add(billTable);
                return true;
            }

            // false means no special handling happened for this model type.
            return false;
        }


        /// <summary>
        /// 单位工程分部分项工程细表（费用行没有QUANTITY）
        /// </summary>
        protected override void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Emits one INSERT per BillList entry. The two builders are reused across iterations,
            // so they are emptied at the start of each pass to keep an earlier row's columns out
            // of the next statement.
            foreach (var billTableModel in BillList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                // These nine columns appear on every row. Text values are quoted through SqlText,
                // while SORT_NO is written unquoted as a number.
                colSB.Append(BILL_TABLE.DISP_NO + ","
                             + BILL_TABLE.BILL_CODE + ","
                             + BILL_TABLE.BILL_NAME + ","
                             + BILL_TABLE.UNIT + ","
                             + BILL_TABLE.BILL_TABLE_ID + ","
                             + BILL_TABLE.PROJECT_ID + ","
                             + BILL_TABLE.KIND + ","
                             + BILL_TABLE.PROJECT_ATTR + ","
                             + BILL_TABLE.SORT_NO);
                dataSB.Append("'" + SqlText(billTableModel.DISP_NO) + "',"
                              + "'" + SqlText(billTableModel.BILL_CODE) + "',"
                              + "'" + SqlText(billTableModel.BILL_NAME) + "',"
                              + "'" + SqlText(billTableModel.UNIT) + "',"
                              + "'" + SqlText(billTableModel.BILL_TABLE_ID) + "',"
                              + "'" + SqlText(billTableModel.PROJECT_ID) + "',"
                              + "'" + SqlText(billTableModel.KIND) + "',"
                              + "'" + SqlText(billTableModel.PROJECT_ATTR) + "'," + (billTableModel.SORT_NO));
                // Nullable numbers are added to the column list and the value list together, and
                // only when they have a value, so both lists stay the same length and order. A row
                // without QUANTITY simply leaves that column out of its INSERT.
                if (billTableModel.QUANTITY.HasValue)
                {
                    colSB.Append("," + BILL_TABLE.QUANTITY);
                    dataSB.Append("," + billTableModel.QUANTITY);
                }

                if (billTableModel.PRICE.HasValue)
                {
                    colSB.Append("," + BILL_TABLE.PRICE);
                    dataSB.Append("," + billTableModel.PRICE);
                }

                if (billTableModel.TOTAL.HasValue)
                {
                    colSB.Append("," + BILL_TABLE.TOTAL);
                    dataSB.Append("," + billTableModel.TOTAL);
                }

                // RFEE has no HasValue check and is written on every row.
                colSB.Append("," + BILL_TABLE.RFEE);
                dataSB.Append("," + billTableModel.RFEE);

                if (billTableModel.JFEE.HasValue)
                {
                    colSB.Append("," + BILL_TABLE.JFEE);
                    dataSB.Append("," + billTableModel.JFEE);
                }

                if (billTableModel.ZGJ.HasValue)
                {
                    colSB.Append("," + BILL_TABLE.ZGJ);
                    dataSB.Append("," + billTableModel.ZGJ);
                }

                // Statements are only collected in sqlCollection here; nothing in this method
                // executes them.
                sqlCollection.Add("INSERT INTO " + TABLE_NAME.OBE_BILL_TABLE + " (" + colSB + ") VALUES(" + dataSB +
                                  ")");
            }
        }


        /// <summary>
        /// 其他项目清单与计价表
        /// </summary>
        protected override void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Follows the same pattern for other-project rows: fixed quoted text columns plus
            // SORT_NO, then optional numbers appended in pairs.
            foreach (var addOtherModel in OtherList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append(OTHER_PROJECT.DISP_NO + "," + OTHER_PROJECT.EXTRA_NAME + "," +
                             OTHER_PROJECT.EXTRA_TABLE_ID + "," + OTHER_PROJECT.PROJECT_ID + "," +
                             OTHER_PROJECT.REMARK + "," + OTHER_PROJECT.SORT_NO);

                dataSB.Append("'" + SqlText(addOtherModel.DISP_NO) + "'," + "'" +
                              SqlText(addOtherModel.EXTRA_NAME) + "'," + "'" +
                              SqlText(addOtherModel.EXTRA_TABLE_ID) + "'," + "'" +
                              SqlText(addOtherModel.PROJECT_ID) + "'," + "'" +
                              SqlText(addOtherModel.REMARK) + "'," + (addOtherModel.SORT_NO));

                if (addOtherModel.TOTAL.HasValue)
                {
                    colSB.Append("," + OTHER_PROJECT.TOTAL);
                    dataSB.Append("," + addOtherModel.TOTAL);
                }

                if (addOtherModel.TOTAl_WITH_TAX.HasValue)
                {
                    // Uses a literal column name instead of an OTHER_PROJECT constant, spelled the
                    // same way as the model property.
                    colSB.Append(",TOTAl_WITH_TAX");
                    dataSB.Append("," + addOtherModel.TOTAl_WITH_TAX);
                }

                if (addOtherModel.JLDJ.HasValue)
                {
                    colSB.Append("," + OTHER_PROJECT.JLDJ);
                    dataSB.Append("," + addOtherModel.JLDJ);
                }


                sqlCollection.Add("INSERT INTO " + TABLE_NAME.OBE_EXTRA_TABLE + " (" + colSB +
                                  ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 暂列金额表
        /// </summary>
        protected override void AddProvisional(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Provisional-sum rows have six quoted text columns plus SORT_NO, and TOTAL is the
            // only optional value.
            foreach (var provisionalModel in ProvisiList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append(PROVISIONAL_SUMS.DISP_NO + "," + PROVISIONAL_SUMS.PROVISIONAL_NAME + "," +
                             PROVISIONAL_SUMS.REMARK + "," + PROVISIONAL_SUMS.PROVISIONAL_SUMS_ID + "," +
                             PROVISIONAL_SUMS.UNIT + "," + PROVISIONAL_SUMS.PROJECT_ID + "," +
                             PROVISIONAL_SUMS.SORT_NO);
                dataSB.Append("'" + SqlText(provisionalModel.DISP_NO) + "'," + "'" +
                              SqlText(provisionalModel.PROVISIONAL_NAME) + "'," + "'" +
                              SqlText(provisionalModel.REMARK) + "'," + "'" +
                              SqlText(provisionalModel.PROVISIONAL_SUMS_ID) + "'," + "'" +
                              SqlText(provisionalModel.UNIT) + "'," + "'" +
                              SqlText(provisionalModel.PROJECT_ID) + "'," + (provisionalModel.SORT_NO));

                if (provisionalModel.TOTAL.HasValue)
                {
                    colSB.Append("," + PROVISIONAL_SUMS.TOTAL);
                    dataSB.Append("," + provisionalModel.TOTAL);
                }

                sqlCollection.Add("INSERT INTO " + TABLE_NAME.OBE_PROVISIONAL_SUMS + " (" + colSB +
                                  ") VALUES(" + dataSB + ")");
            }
        }


        #endregion

        #region 执行导出功能
        /// <summary>
        /// 查询分部分项导出数据
        /// </summary>
        protected override void SelectBillData(string constructId)
        {
            // Selects only KIND '02' rows for one project, ordered by SORT_NO. The project id is
            // bound to the ? placeholder as an OleDb parameter, and a null id is sent as an empty
            // string.
            string strSql = "select * from " + TABLE_NAME.OBE_BILL_TABLE +
                            " where KIND = '02' and PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable tempBillTableData = WELRITEC.Bill.HB.DBUtility.AccessHelper.ExecuteDatable(strSql,
                new OleDbParameter("@PROJECT_ID", (object)constructId ?? string.Empty));
            // ZB_billList is replaced on each call, so calling this twice does not accumulate
            // rows.
            ZB_billList = new List<BillTable>();
            foreach (DataRow dr in tempBillTableData.Rows)
            {
                // RFEE is read here and copied onto the exported BillTable below.
                var rfee = ChangeData(dr, BILL_TABLE.RFEE);

                // DBNull text columns become "" and a DBNull SORT_NO becomes 0. Numeric columns go
                // through ChangeData, whose nullable result is passed straight through except for
                // RFEE, which falls back to 0.
                BillTable billTable = new BillTable
                {
                    SORT_NO = Convert.ToInt32(dr[BILL_TABLE.SORT_NO] is DBNull ? 0 : dr[BILL_TABLE.SORT_NO]),
                    BILL_CODE = dr[BILL_TABLE.BILL_CODE] is DBNull ? "" : dr[BILL_TABLE.BILL_CODE].ToString(),
                    BILL_NAME = dr[BILL_TABLE.BILL_NAME] is DBNull ? "" : dr[BILL_TABLE.BILL_NAME].ToString(),
                    PROJECT_ATTR = dr[BILL_TABLE.PROJECT_ATTR] is DBNull ? "" : dr[BILL_TABLE.PROJECT_ATTR].ToString(),
                    UNIT = dr[BILL_TABLE.UNIT] is DBNull ? "" : dr[BILL_TABLE.UNIT].ToString(),
                    QUANTITY = ChangeData(dr, BILL_TABLE.QUANTITY),
                    PRICE = ChangeData(dr, BILL_TABLE.PRICE),
                    TOTAL = ChangeData(dr, BILL_TABLE.TOTAL),
                    RFEE = rfee ?? 0,
                    BILL_TABLE_ID = dr[BILL_TABLE.BILL_TABLE_ID] is DBNull ? "" : dr[BILL_TABLE.BILL_TABLE_ID].ToString(),
                    DISP_NO = dr[BILL_TABLE.DISP_NO] is DBNull ? "" : dr[BILL_TABLE.DISP_NO].ToString(),
                    JFEE = ChangeData(dr, BILL_TABLE.JFEE),
                    ZGJ = ChangeData(dr, BILL_TABLE.ZGJ)
                };

                ZB_billList.Add(billTable);
            }
        }

        #region 处理措施项目
        /// <summary>
        /// 判断该措施项目是不是其他类
        /// </summary>
        /// <param name="code"></param>
        /// <param name="singleMeasure"></param>
        /// <returns></returns>
        private bool IsOtherMeasure(string code, Measure singleMeasure)
        {
            bool isMeasureBill = false;

            // The Find predicate has side effects. On the first row whose MEASURE_CODE equals
            // code, it copies that row's name and PROJECT_ATTR onto singleMeasure, forces KIND
            // "02" and sets the flag. Find stops there, so later rows with the same code are never
            // read.
            DataRow row = oldMeasureList.Find(tl =>
            {
                // The comparison is exact and case-sensitive with no trimming. A DBNull code
                // converts to "" and so matches only an empty code.
                if (!tl[MEASURE.MEASURE_CODE].ToString().Equals(code)) return false;
                singleMeasure.MEASURE_NAME = tl[MEASURE.MEASURE_NAME].ToString();
                singleMeasure.KIND = "02";
                singleMeasure.PROJECT_ATTR = tl["PROJECT_ATTR"].ToString();
                isMeasureBill = true;
                return true;

            });

            // Returns true only when a matching row was found, which is also the only case in
            // which singleMeasure was changed.
            return isMeasureBill;
        }
        #endregion

        #endregion
    }
}
