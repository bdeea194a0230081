/*
 * Imports a priced bill-of-quantities workbook into a project stored in an OleDb database, checks
 * it against the tender data already held there, and queues the SQL that replaces the old data.
 * The Select methods load reference rows into oldMeasureList, oldOthreProjList and ZB_billList,
 * and these must run before the row handlers and match methods that search them. Each parsed Excel
 * row is sorted into BillList, MeaList or MaterialList by AssignSpecialDeal or MeasureDeal.
 * MeasureMatch, SpecialDealMatch and TotalMatch compare the rows and the sheet totals with the
 * stored data, within AllowableError, and add each mismatch to the shared MatchErrorList.
 * DeletData, UpdateSpecialItem, AddSpecialItems and the Add methods only build DELETE, UPDATE and
 * INSERT strings into sqlCollection; nothing here runs them.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BaseHelper;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.Res;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// 浙江省清单计价导入实例类
    /// </summary>
    public class ZJNYExcelDalHelper : ExcelDALBase
    {
        #region 字段定义
        /// <summary>
        /// 旧其他项目数据集合
        /// </summary>
        protected static List<DataRow> oldOthreProjList;
        /// <summary>
        /// 静态防多次调用标识
        /// </summary>
        public static bool stcIsSuccess = false;

        /// <summary>
        /// 错误信息
        /// </summary>
        public static string errStr = string.Empty;
        /// <summary>
        /// 单据类型
        /// </summary>
        public override string BillType
        {
            get { return "13"; }
        }

        /// <summary>
        /// 导出Excel文件名
        /// </summary>
        public override string ExportBillFileName
        {

            get
            {
                return "ZJNYBillExModel.txt";
            }
        }

        /// <summary>
        /// FR模板数据库路径
        /// </summary>
        public override string BillTemplateDbPath
        {
            get
            {
                return BillCommonHelper.BillTemplateDbPath.ZjnybillTemplateDbPath;
            }
        }
        /// <summary>
        /// 页面报表路径
        /// </summary>
        public override string CreateReportPath
        {
            get { return "\\ZJNY"; }
        }
        #endregion
        #region 执行数据库删除
        /// <summary>
        /// 删除工程项目下的所有数据
        /// </summary>
        /// <param name="constructId">工程项目id</param>
        public override void DeletData(string constructId)
        {
            string sql = string.Empty;
            // Every table in this list loses all rows of the project. Measures are handled
            // separately below so that stored tender measures survive the import.
            string[] SqlArre = {
                                   "obe_project_summary",
                                   "obe_bill_table",
                                   "obe_extra_table",
                                   "obe_material_summary",
                                   "obe_provisional_sums",
                                   "obe_tax_fees",
                                   "obe_day_works",
                                   "obe_add_tax",
                                   "obe_jxs_tax"
                               };

            foreach (string item in SqlArre)
            {
                // The id goes through SqlText, so a quote inside it is doubled and cannot end the
                // literal early, e.g. a'b becomes 'a''b'.
                sql = string.Format("DELETE FROM {0} where {1} = '{2}'", item, "PROJECT_ID", SqlText(constructId));
                // The statement is only queued here; it runs whenever sqlCollection is executed
                // elsewhere.
                sqlCollection.Add(sql);
            }
            //只删除”删除“标识的措施项目
            sql = string.Format("DELETE FROM {0} where {1} = '{2}' and datasource=1", "obe_measure_table", "PROJECT_ID", SqlText(constructId));
            // AssignSpecialDeal stamps every imported measure with DAtASOURCE = 1 and AddMeasure
            // writes that value, so this removes the measures of an earlier import and keeps the
            // reference rows that SelectMeasureData reads.
            sqlCollection.Add(sql);
        }
        #endregion
        #region 查询数据库存数据
        /// <summary>
        /// 查询措施项目数据
        /// </summary>
        /// <param name="constructId">工程项目id</param>
        protected override void SelectMeasureData(string constructId)
        {
            // Excludes datasource 1, the rows an import writes, so oldMeasureList holds only the
            // reference measures that MeasureMatch and IsOtherMeasure compare against.
            string sql = "select * from obe_measure_table where PROJECT_ID = ? and datasource <> 1 ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId) });
            // A new list is built on each call, so rows from a previous project never mix with the
            // current one.
            oldMeasureList = new List<DataRow>();
            foreach (DataRow item in dt.Rows)
            {

                oldMeasureList.Add(item);
            }
        }
        /// <summary>
        /// 查询特殊单据信息
        /// </summary>
        /// <param name="constructId">工程项目id</param>
        protected override void SelectSpecialData(string constructId)
        {
            //重新查询其它项目
            string sql = "select * from obe_extra_table where PROJECT_ID = ? ORDER BY SORT_NO";
            // oldOthreProjList is static, so this load is shared by every instance, and the latest
            // call decides what CheckOtherInfo compares against.
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId) });
            // CheckOtherInfo skips all checks when this list ends up empty, so a project with no
            // stored extra rows passes the other-project check.
            oldOthreProjList = new List<DataRow>();
            foreach (DataRow item in dt.Rows)
            {

                oldOthreProjList.Add(item);
            }
        }
        /// <summary>
        /// 查询分部分项数据
        /// </summary>
        /// <param name="constructId"></param>
        protected override void SelectBillData(string constructId)
        {
            // Only rows of KIND '02' are loaded, in SORT_NO order, which are the same kind
            // AssignSpecialDeal gives to coded bill rows.
            string sql = "select * from obe_bill_table where KIND = '02' and PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId) });
            ZB_billList = new List<BillTable>();
            foreach (DataRow item in dt.Rows)
            {
                var itemBill = new BillTable();
                // A missing SORT_NO becomes 0, and missing text columns become empty strings
                // below, so later string comparisons never meet null.
                itemBill.SORT_NO = Convert.ToInt32(item["SORT_NO"] is DBNull ? 0 : item["SORT_NO"]);
                itemBill.BILL_CODE = item["BILL_CODE"] is DBNull ? "" : item["BILL_CODE"].ToString();
                itemBill.BILL_NAME = item["BILL_NAME"] is DBNull ? "" : item["BILL_NAME"].ToString();
                itemBill.PROJECT_ATTR = item["PROJECT_ATTR"] is DBNull ? "" : item["PROJECT_ATTR"].ToString();
                itemBill.UNIT = item["UNIT"] is DBNull ? "" : item["UNIT"].ToString();
                itemBill.QUANTITY = ChangeData(item, "QUANTITY");
                itemBill.PRICE = ChangeData(item, "PRICE");
                itemBill.TOTAL = ChangeData(item, "TOTAL");
                itemBill.BILL_TABLE_ID = item["BILL_TABLE_ID"] is DBNull ? "" : item["BILL_TABLE_ID"].ToString();
                itemBill.DISP_NO = item["DISP_NO"] is DBNull ? "" : item["DISP_NO"].ToString();
                // RFEE alone is forced to 0 when ChangeData gives null; QUANTITY, PRICE, TOTAL and
                // the other fees keep whatever ChangeData returns.
                itemBill.RFEE = ChangeData(item, "RFEE") ?? 0;
                itemBill.CFEE = ChangeData(item, "CFEE");
                itemBill.JFEE = ChangeData(item, "JFEE");
                itemBill.MANAGER_FEE = ChangeData(item, "MANAGER_FEE");
                itemBill.RFEE_PRICE = item["RFEE_PRICE"] is DBNull ? "" : item["RFEE_PRICE"].ToString();

                ZB_billList.Add(itemBill);
            }
        }
        #endregion
        #region Excel行数据处理
        /// <summary>
        /// 措施项目行处理
        /// </summary>
        /// <param name="data">匹配表</param>
        /// <param name="row">Excel行</param>
        /// <param name="dicExcelColumns">列映射</param>
        /// <param name="isTypeMatchFail">类型匹配失败标识</param>
        /// <returns>true：已处理，false:未处理</returns>
        protected override bool MeasureDeal(MatchSheet data, IRow row, Dictionary<string, List<int>> dicExcelColumns, ref bool isTypeMatchFail)
        {
            // Returning false hands the row back to the caller for other handling. Only sheets
            // whose match name contains 措施项目 are examined here.
            if (!data.MatchName.Contains("措施项目"))
            {
                return false;
            }
            // Each key's first comma-separated part is the target field, and its value lists the
            // Excel column indexes whose texts are joined to form the cell text.
            foreach (KeyValuePair<string, List<int>> column in dicExcelColumns)
            {
                string[] keys = column.Key.Split(',');
                string fieldName = keys[0];
                // A field with no mapped columns is skipped, so none of the checks below apply to
                // it.
                if (column.Value.Count < 1)
                {
                    continue;
                }
                string cellText = string.Empty;
                // Cells are concatenated in list order and a missing cell adds nothing, e.g.
                // columns [2,3] holding "A" and empty give "A".
                for (int k = 0; k < column.Value.Count; k++)
                {
                    ICell cell = row.GetCell(column.Value[k]);
                    cellText += cell == null ? string.Empty : cell.ToString();
                }
                // Together the checks below take only rows that have a name and no number, code or
                // fee amounts. Any mapped field that breaks this makes the method return false at
                // once. A field that is not mapped is never checked, so with no MEASURE_NAME
                // column a row with a blank name can still be taken.
                if (fieldName.Equals("DISP_NO") && !string.IsNullOrEmpty(cellText.Trim()))
                {
                    return false;
                }
                if (fieldName.Equals("MEASURE_CODE") && !string.IsNullOrEmpty(cellText.Trim()))
                {
                    return false;
                }
                if (fieldName.Equals("MEASURE_NAME") && string.IsNullOrEmpty(cellText.Trim()))
                {
                    return false;
                }
                if (fieldName.Equals("RFEE") && !string.IsNullOrEmpty(cellText.Trim()))
                {
                    return false;
                }
                if (fieldName.Equals("CFEE") && !string.IsNullOrEmpty(cellText.Trim()))
                {
                    return false;
                }
                if (fieldName.Equals("JFEE") && !string.IsNullOrEmpty(cellText.Trim()))
                {
                    return false;
                }
                if (fieldName.Equals("MANAGER_FEE") && !string.IsNullOrEmpty(cellText.Trim()))
                {
                    return false;
                }
            }
            // The row goes straight into MeaList, and the type-mismatch flag is passed through by
            // reference to the caller.
            AddRowData<Measure>(row, dicExcelColumns, MeaList, ref isTypeMatchFail);
            // Returning true tells the caller the row is consumed.
            return true;
        }
        /// <summary>
        /// 特殊单据行赋值处理
        /// </summary>
        /// <param name="row">Excel行</param>
        /// <param name="matchSheet">匹配表</param>
        /// <param name="dynamicModel">行数据对象</param>
        /// <param name="count">行序号</param>
        /// <param name="constructId">工程项目id</param>
        /// <returns>true：已处理，false:未处理</returns>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            // The model type string selects one of three branches. Any other type returns false at
            // the end so the caller handles the row itself.
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                BillTable bill = (BillTable)dynamicModel;
                string kind = string.Empty;
                // dataName and dataContent are shared fields, and IsOtherMeasure fills them from a
                // matched stored row. They are read right after IsOtherBill, so the bill takes
                // whatever values they hold at that moment.
                if (IsOtherBill(bill.BILL_CODE))
                {
                    kind = "02";
                    bill.BILL_NAME = dataName;
                    bill.PROJECT_ATTR = dataContent;
                }
                else
                {
                    // A row with no code is absorbed here. It returns true so no other
                    // handler adds it.
                    if (bill.BILL_CODE == null)
                    {
                        return true;
                    }
                    // The pattern accepts an optional sign, digits and one optional dot, and the
                    // length must be exactly 12. So "010101001001" gives kind 02, "01-01-001"
                    // gives 03, and any code containing 补充清单 gives 02 whatever its shape.
                    if ((Regex.IsMatch(bill.BILL_CODE, "^[+-]?\\d*[.]?\\d*$") && bill.BILL_CODE.Length == 12) || bill.BILL_CODE.Contains("补充清单"))
                    {
                        kind = "02";
                    }
                    else
                    {
                        kind = "03";
                    }
                }
                // Each bill gets a fresh 32-character hex id with no hyphens ("N" format), so
                // re-importing the same sheet never reuses ids.
                bill.BILL_TABLE_ID = Guid.NewGuid().ToString("N");
                // count is taken as the row's order but is not advanced here; the caller owns the
                // numbering.
                bill.SORT_NO = count;
                bill.PROJECT_ID = constructId;
                bill.KIND = kind;
                // Kind 02 rows go to TB_billList and all others to TBDE_billList. Every bill also
                // enters BillList, which is what AddBillTable inserts.
                if (kind.Equals("02"))
                {
                    TB_billList.Add(bill);
                }
                else
                {
                    TBDE_billList.Add(bill);
                }
                BillList.Add(bill);
                return true;
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Measure"))
            {
                // The counter is incremented before use, so the first measure gets SORT_NO 1. It
                // lives outside this method and keeps counting across measure sheets.
                measureCount++;
                Measure measure = (Measure)dynamicModel;
                string kind = string.Empty;
                // && binds tighter than ||. The test is either a code found among the stored
                // measures, or a number with no dot. Inside, a number that is empty or only line
                // breaks and spaces gives 03. E.g. a stored code with number "3" gives 02, number
                // "1.2" with an unknown code gives 03, and a stored code with number "\r\n" gives
                // 03.
                if (IsOtherMeasure(measure.MEASURE_CODE) || !string.IsNullOrEmpty(measure.DISP_NO) && !measure.DISP_NO.Contains("."))
                {
                    kind = string.IsNullOrEmpty(measure.DISP_NO) || measure.DISP_NO.Replace("\r", "").Replace("\n", "").Trim().Equals(string.Empty) ? "03" : "02";
                }
                else
                {
                    kind = "03";
                }
                // A null code becomes empty because MeasureMatch calls Equals on MEASURE_CODE for
                // every measure and would throw on null.
                measure.MEASURE_CODE = measure.MEASURE_CODE == null ? string.Empty : measure.MEASURE_CODE;
                measure.MEASURE_TABLE_ID = Guid.NewGuid().ToString("N");
                measure.SORT_NO = measureCount;
                measure.PROJECT_ID = constructId;
                measure.KIND = kind;
                measure.SheetName = matchSheet.SheetName;
                // These two exact strings are what MeasureMatch and MatchTotal filter on. Any
                // sheet whose match name lacks 单价措施项目 is treated as lump-sum.
                measure.CSHZMLB = matchSheet.MatchName.Contains("单价措施项目") ? "单价项目" : "总价项目";
                // Marks the row as imported, which lets DeletData remove it on the next import and
                // keeps SelectMeasureData from treating it as reference data.
                measure.DAtASOURCE = 1;
                MeaList.Add(measure);
                return true;
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Material"))
            {
                Material material = (Material)dynamicModel;
                // The sheet name picks the material category and flags. A material from any other
                // sheet is still added, with none of these fields set.
                if (matchSheet.ExcelDataMath.SheetName.Equals("主要材料、设备明细表"))
                {
                    material.KIND = "主材";
                    material.IS_ZGJ = "否";
                    material.DATA_TYPE = "02";
                }
                else if (matchSheet.ExcelDataMath.SheetName.Equals("招标人供应材料、设备明细表"))
                {
                    // On the supplied-materials sheet, rows with no name and subtotal or total
                    // rows are dropped. Returning true keeps them out of MaterialList and out of
                    // the caller's handling.
                    if (material.MATERIAL_NAME == null || material.MATERIAL_NAME.Contains("小计") || material.MATERIAL_NAME.Contains("合计"))
                    {
                        return true;
                    }
                    material.KIND = "其它";
                    material.PROVIDER = "1";
                    material.DATA_TYPE = "01";
                }
                else if (matchSheet.ExcelDataMath.SheetName.Equals("暂估价表"))
                {
                    material.KIND = "其它";
                    material.IS_ZGJ = "是";
                    material.DATA_TYPE = "03";
                }
                MaterialList.Add(material);
                return true;
            }
            return false;
        }
        #endregion
        #region 匹配判断方法
        /// <summary>
        /// 措施项目相关校验
        /// </summary>
        /// <param name="constructId"></param>
        /// <returns></returns>
        protected override BillCommonHelper.IMPORT_RESULT MeasureMatch(string constructId)
        {
            //校验措施项目工程量、单价、金额于新数据匹配
            foreach (Measure measureSingle in MeaList)
            {
                // Only kind 02 unit-price measures get the arithmetic check and the name override;
                // lump-sum and kind 03 rows pass untouched.
                if (measureSingle.KIND == "02" && measureSingle.CSHZMLB == "单价项目")
                {
                    Decimal tempPrice, tempQuantity, tempTotal;
                    // Values are parsed from their text, and any that does not parse stays 0, so a
                    // missing price turns the check into 0 against the Excel total.
                    Decimal.TryParse(measureSingle.PRICE.ToString(), out tempPrice);
                    Decimal.TryParse(measureSingle.QUANTITY.ToString(), out tempQuantity);
                    Decimal.TryParse(measureSingle.TOTAL.ToString(), out tempTotal);
                    //单价项目相关计算校验
                    Decimal cTotal = tempPrice * tempQuantity;
                    // Price × quantity is rounded to 2 places before comparing, e.g. 12.345 × 10 =
                    // 123.45. An Excel total of 123.46 differs by 0.01, which is an error only if
                    // that exceeds AllowableError.
                    decimal cTotalRound = Math.Round(cTotal, 2);
                    if (Convert.ToDecimal(Math.Abs(cTotalRound - tempTotal)) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Disp = measureSingle.DISP_NO,
                            Content = string.Format(" <{0}>  表存在算数性错误：\r\n 编号：{1}  总价校验值：{2}  Excel表中值：{3}", measureSingle.SheetName,
                                measureSingle.MEASURE_CODE, cTotalRound.ToString(), tempTotal.ToString()),
                            Code = ""
                        });
                    }

                    //EXCEL 措施项目同数据库中措施项目校验
                    var itemNew = oldMeasureList.Find(c => c["MEASURE_CODE"].ToString().Equals(measureSingle.MEASURE_CODE));
                    // A stored measure with the same code overrides the Excel name and features,
                    // so the stored text is what AddMeasure later inserts.
                    if (itemNew != null)
                    {
                        measureSingle.MEASURE_NAME = itemNew["MEASURE_NAME"].ToString();
                        measureSingle.PROJECT_ATTR = itemNew["PROJECT_ATTR"].ToString();
                    }
                }
            }
            //就旧数据措施项目与新数据措施项目  若缺失则报错
            var itemOld = oldMeasureList.FindAll(c => c["MEASURE_CODE"].ToString().Trim() != string.Empty);
            // A stored measure counts as present only when some imported measure of any kind has
            // the same code, not trimmed, and an exactly equal quantity. E.g. stored X with 5
            // matches Excel X with 5.0, but Excel X with 4 is reported as missing.
            itemOld = itemOld.FindAll(c => !MeaList.Any(d => d.MEASURE_CODE.Equals(c["MEASURE_CODE"].ToString()) && IsPriceEquals(d.QUANTITY, c["QUANTITY"].ToString())));
            if (itemOld.Count > 0)
            {
                string str = string.Empty;
                foreach (DataRow item in itemOld)
                {
                    // The stored row's category chooses the message: text containing 单价 names
                    // table 1-17, anything else names table 1-18 without features.
                    if (item["CSHZMLB"].ToString().Contains("单价"))
                    {
                        str = " 措施项目数量校验有误：<表1-17 单价措施项目工程量清单综合单价分析表> 缺少招标规定项目编码：" + item["MEASURE_CODE"].ToString() + "；项目名称：" + item["MEASURE_NAME"].ToString() + "；项目特征:" + item["PROJECT_ATTR"].ToString();
                    }
                    else
                    {
                        str = " 措施项目数量校验有误：<表1-18 总价措施项目费分析表> 缺少招标规定项目编码：" + item["MEASURE_CODE"].ToString() + "；项目名称：" + item["MEASURE_NAME"].ToString();
                    }

                    // These missing-item errors carry Code "1", while arithmetic errors above
                    // carry an empty Code.
                    MatchErrorList.Add(new MatchResult() { Disp = item["DISP_NO"].ToString(), Content = str, Code = "1" });
                }
            }

            // The whole shared list is checked, so errors added before this method also cause
            // MATCH_FAIL.
            if (MatchErrorList != null && MatchErrorList.Count > 0)
            {
                return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
            }
            return BillCommonHelper.IMPORT_RESULT.SUCCESS;
        }
        /// <summary>
        /// 特殊单据内容匹配
        /// </summary>
        /// <param name="constructId"></param>
        /// <returns></returns>
        protected override BillCommonHelper.IMPORT_RESULT SpecialDealMatch(string constructId)
        {
            //检测暂估价
            OtherProjectMatch();
            //未检测到错误
            if (MatchErrorList.Count > 0)
            {
                // As in MeasureMatch, any error already in the shared list fails this step, not
                // only those found by OtherProjectMatch.
                return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
            }
            return BillCommonHelper.IMPORT_RESULT.SUCCESS;
        }
        /// <summary>
        /// 核对统计项
        /// </summary>
        /// <param name="mathList"></param>
        /// <returns></returns>
        protected override BillCommonHelper.IMPORT_RESULT TotalMatch(List<MatchSheet> mathList)
        {
            // With no configured total checks the step succeeds without looking at any sheet.
            if (TotalCheckConfigList == null || TotalCheckConfigList.Count == 0)
            {
                return BillCommonHelper.IMPORT_RESULT.SUCCESS;
            }
            else
            {
                //进行各个统计项校验匹配不成功则返回
                int rsult = MatchTotal(mathList);
                // MatchTotal returns 1 whenever MatchErrorList holds any entry once its checks
                // finish, and 0 otherwise.
                if (rsult != 0)
                {
                    string msg = string.Empty;
                    if (rsult == 1)
                    {
                        return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
                    }
                    DicError[BillCommonHelper.IMPORT_RESULT.MATCH_FAIL_OTHER] = msg;
                    return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL_OTHER;
                }
                else
                {
                    return BillCommonHelper.IMPORT_RESULT.SUCCESS;
                }
            }
        }
        #endregion

        #region 更新数据

        /// <summary>
        /// 更新工程项目
        /// </summary>
        protected override void UpdateSpecialItem()
        {
            string sql = "update obe_construct_project set ";
            bool isUpdate = false;
            // Summary names are trimmed and must match exactly. Each row that is found adds one
            // "column = value ," assignment, with the total written as an unquoted number.
            ProjectSummary item = ProSumList.Find(c => c.SUMMARY_NAME.Trim() == "税前工程造价");
            if (item != null)
            {
                sql += "Pre_Tax_Construction_Cost = " + item.TOTAL.ToString() + " ,";//税前工程造价
                isUpdate = true;
            }
            item = ProSumList.Find(c => c.SUMMARY_NAME.Trim() == "其中：进项税额");
            if (item != null)
            {
                sql += "Input_Tax = " + item.TOTAL.ToString() + " ,";//进项税额
                isUpdate = true;
            }
            item = ProSumList.Find(c => c.SUMMARY_NAME.Trim() == "销项税额");
            if (item != null)
            {
                sql += "Substituted_Tax = " + item.TOTAL.ToString() + " ,"; //销项税额
                isUpdate = true;
            }

            item = ProSumList.Find(c => c.SUMMARY_NAME.Trim() == "增值税应纳税额");
            if (item != null)
            {
                sql += "Added_Value_Tax = " + item.TOTAL.ToString() + " ,";//增值税应纳税额
                isUpdate = true;
            }
            item = ProSumList.Find(c => c.SUMMARY_NAME.Trim() == "附加税费");
            if (item != null)
            {
                sql += "Additiona_Fees = " + item.TOTAL.ToString() + " ,";//附加税费
                isUpdate = true;
            }

            // Without any matching summary row no statement is queued, since an UPDATE with an
            // empty set list would be malformed.
            if (isUpdate)
            {
                // Only the trailing comma is cut, and the space before it stays, so "...Input_Tax
                // = 5 ," becomes "...Input_Tax = 5 " and "where" joins correctly.
                sql = sql.Substring(0, sql.Length - 1);
                // The project is chosen by ImportId, not by a parameter of this method.
                sql += "where CONSTRUCT_PROJECT_ID = '" + SqlText(ImportId) + "'";
                sqlCollection.Add(sql);
            }
        }

        #endregion

        #region 根据匹配数据生成可用的SQL语句

        /// <summary>
        /// 添加工程项目特征
        /// </summary>
        /// <param name="projectId">工程Id</param>
        /// <param name="colSB">列字符段</param>
        /// <param name="dataSB">数据字符段</param>
        protected override void AddSpecialItems(string projectId, ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            //添加工程项目特征
            //添加销项税额 
            ProjectSummary item = ProSumList.Find(c => c.SUMMARY_NAME.Contains("销项税额") && c.PROJECT_ID == projectId);
            if (item != null)
            {
                double rate;
                // A rate that does not parse is written as 0, so the column is always set when the
                // summary row exists.
                double.TryParse(item.RATE.ToString(), out rate);
                sqlCollection.Add("update obe_construct_project set Sales_Tax_Rate = " + rate + " where CONSTRUCT_PROJECT_ID='" + SqlText(projectId) + "'");
            }

            item = ProSumList.Find(c => c.SUMMARY_NAME.Contains("附加税费") && c.PROJECT_ID == projectId);
            if (item != null)
            {
                double rate;
                double.TryParse(item.RATE.ToString(), out rate);
                sqlCollection.Add("update obe_construct_project set Fee_Rate = " + rate + " where CONSTRUCT_PROJECT_ID='" + SqlText(projectId) + "'");
            }
        }
        /// <summary>
        /// 添加分部分项工程单
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (BillTable item in BillList)
            {
                // The builders are shared buffers passed by reference, so they are emptied for
                // every row to keep columns from piling up across INSERTs.
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                // These nine columns are always written. SqlText turns a null text into an empty
                // string, so they receive '' rather than NULL.
                colSB.Append("DISP_NO,BILL_CODE,BILL_NAME,UNIT,BILL_TABLE_ID,PROJECT_ID,KIND,PROJECT_ATTR,SORT_NO");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "'" + ",'" + SqlText(item.BILL_CODE) + "'" + ",'" + SqlText(item.BILL_NAME) + "'" + ",'" + SqlText(item.UNIT) + "'"
                    + ",'" + SqlText(item.BILL_TABLE_ID) + "'" + ",'" + SqlText(item.PROJECT_ID) + "','" + SqlText(item.KIND) + "','" + SqlText(item.PROJECT_ATTR) + "'," + item.SORT_NO.ToString());
                // Numeric columns are listed only when they have a value, so a null value leaves
                // the column out of the INSERT entirely. E.g. a bill with only QUANTITY 2.5 ends
                // "...,SORT_NO,QUANTITY) VALUES(...,3,2.5)".
                if (item.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY.ToString());
                }
                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE.ToString());
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }

                if (item.RFEE != null)
                {
                    colSB.Append(",RFEE");
                    dataSB.Append("," + item.RFEE.ToString());
                }
                if (item.CFEE != null)
                {
                    colSB.Append(",CFEE");
                    dataSB.Append("," + item.CFEE.ToString());
                }
                if (item.JFEE != null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + item.JFEE.ToString());
                }
                if (item.MANAGER_FEE != null)
                {
                    colSB.Append(",MANAGER_FEE");
                    dataSB.Append("," + item.MANAGER_FEE.ToString());
                }
                // RFEE_PRICE is stored as quoted text and is left out when empty as well as when
                // null.
                if (item.RFEE_PRICE != null && !item.RFEE_PRICE.Equals(string.Empty))
                {
                    colSB.Append(",RFEE_PRICE");
                    dataSB.Append("," + "'" + SqlText(item.RFEE_PRICE) + "'");
                }
                // One INSERT per bill is queued, in BillList order, which is the order the rows
                // were assigned.
                string sql = string.Format("INSERT INTO {0} ({1}) VALUES({2})", "obe_bill_table", colSB, dataSB);
                sqlCollection.Add(sql);

            }
        }
        /// <summary>
        /// 添加措施项目
        /// </summary>
        protected override void AddMeasure(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (Measure item in MeaList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                // Measures add CSHZMLB, the unit-price or lump-sum label, to the fixed columns
                // that bills use.
                colSB.Append("DISP_NO,MEASURE_CODE,MEASURE_NAME,UNIT,MEASURE_TABLE_ID,PROJECT_ID,CSHZMLB,KIND,PROJECT_ATTR,SORT_NO");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "'" + ",'" + SqlText(item.MEASURE_CODE) + "'" + ",'" + SqlText(item.MEASURE_NAME) + "'" + ",'" + SqlText(item.UNIT) + "'"
                    + ",'" + SqlText(item.MEASURE_TABLE_ID) + "'" + ",'" + SqlText(item.PROJECT_ID) + "','" + SqlText(item.CSHZMLB) + "','" + SqlText(item.KIND) + "','" + SqlText(item.PROJECT_ATTR) + "'," + item.SORT_NO.ToString());
                if (item.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY.ToString());
                }
                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE.ToString());
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }
                if (item.RFEE != null)
                {
                    colSB.Append(",RFEE");
                    dataSB.Append("," + item.RFEE.ToString());
                }
                if (item.CFEE != null)
                {
                    colSB.Append(",CFEE");
                    dataSB.Append("," + item.CFEE.ToString());
                }
                if (item.JFEE != null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + item.JFEE.ToString());
                }
                if (item.MANAGER_FEE != null)
                {
                    colSB.Append(",MANAGER_FEE");
                    dataSB.Append("," + item.MANAGER_FEE.ToString());
                }
                // SqlValue quotes and escapes a string and writes any other type bare. Unlike
                // AddBillTable, an empty RFEE_PRICE is still inserted as ''.
                if (item.RFEE_PRICE != null)
                {
                    colSB.Append(",RFEE_PRICE");
                    dataSB.Append("," + SqlValue(item.RFEE_PRICE));
                }
                if (item.FORMULA != null)
                {
                    colSB.Append(",FORMULA");
                    dataSB.Append("," + SqlValue(item.FORMULA));
                }
                if (item.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + item.RATE.ToString());
                }
                // Writing DAtASOURCE persists the import marker that DeletData and
                // SelectMeasureData rely on.
                if (item.DAtASOURCE != null)
                {
                    colSB.Append(",DAtASOURCE");
                    dataSB.Append("," + item.DAtASOURCE.ToString());
                }
                string sql = string.Format("INSERT INTO {0} ({1}) VALUES({2})", "obe_measure_table", colSB, dataSB);
                sqlCollection.Add(sql);

            }
        }
        /// <summary>
        /// 添加原  其他项目
        /// </summary>
        protected override void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (OtherProject item in OtherList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                // Other-project rows store only number, name, id, project and order, plus TOTAL
                // when it has a value.
                colSB.Append("DISP_NO,EXTRA_NAME,EXTRA_TABLE_ID,PROJECT_ID,SORT_NO");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "'" + ",'" + SqlText(item.EXTRA_NAME) + "'" + ",'" + SqlText(item.EXTRA_TABLE_ID) + "'" + ",'" + SqlText(item.PROJECT_ID) + "'," + item.SORT_NO.ToString());
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }
                string sql = string.Format("INSERT INTO {0} ({1}) VALUES({2})", "obe_extra_table", colSB, dataSB);
                sqlCollection.Add(sql);
            }

        }
        /// <summary>
        /// 添加原  材料明细
        /// </summary>
        protected override void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (Material item in MaterialList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                // All sixteen text columns are always written, with null becoming ''. Only
                // QUANTITY, PRICE and TOTAL are optional.
                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,MATERIAL_SUMMARY_ID,PROJECT_ID,KIND,IS_ZGJ,DATA_TYPE,ZLDJ,SDSJ,DELIVERY_PLACE,PROVIDER,SORT_NO");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "'" + ",'" + SqlText(item.MATERIAL_CODE) + "'" + ",'" + SqlText(item.MATERIAL_NAME) + "'"
                    + ",'" + SqlText(item.SPECIFICATION) + "'" + ",'" + SqlText(item.UNIT) + "'" + ",'" + SqlText(item.REMARK) + "'" + ",'" + SqlText(item.MATERIAL_SUMMARY_ID) + "'"
                    + ",'" + SqlText(item.PROJECT_ID) + "'" + ",'" + SqlText(item.KIND) + "'" + ",'" + SqlText(item.IS_ZGJ) + "'" + ",'" + SqlText(item.DATA_TYPE) + "'" + ",'" + SqlText(item.ZLDJ) + "'" + ",'" + SqlText(item.SDSJ) + "'" + ",'" + SqlText(item.DELIVERY_PLACE) + "'" + ",'" + SqlText(item.PROVIDER) + "'"
                    + "," + item.SORT_NO.ToString());
                if (item.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY.ToString());
                }
                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE.ToString());
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }
                string sql = string.Format("INSERT INTO {0} ({1}) VALUES({2})", "obe_material_summary", colSB, dataSB);
                sqlCollection.Add(sql);
            }
        }
        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns>可拼入SQL单引号内的字符串</returns>
        private static string SqlText(object value)
        {
            // Null becomes an empty string, and every single quote is doubled so the value can sit
            // inside a quoted SQL literal, e.g. a'b becomes a''b.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// 生成SQL值：字符串加单引号并转义，其他类型直接输出
        /// </summary>
        /// <param name="value">字段值</param>
        /// <returns>可拼入SQL的值</returns>
        private static string SqlValue(object value)
        {
            // Callers check for null first. Any non-string value is written through ToString
            // without quotes.
            if (value is string)
            {
                return "'" + SqlText(value) + "'";
            }
            return value.ToString();
        }
        #endregion

        #region “其他项目校验”之检测对象
        /// <summary>
        /// 判断是否是原措施
        /// </summary>
        /// <param name="code">编码</param>
        /// <returns>true：是,false:否</returns>
        private bool IsOtherMeasure(string code)
        {
            bool isOtherMeasure = false;
            //是否是原措施
            DataRow item = oldMeasureList.Find(tl =>
            {
                // Codes must match exactly, with no trimming. A null code never matches because
                // string Equals with null is false.
                if (tl["MEASURE_CODE"].ToString().Equals(code))
                    return true;
                else
                    return false;
            });
            // dataName and dataContent change only on a match. When no row matches they keep
            // values from an earlier call.
            if (item != null)
            {
                dataName = item["MEASURE_NAME"].ToString();
                dataContent = item["PROJECT_ATTR"].ToString();
                isOtherMeasure = true;
            }
            return isOtherMeasure;
        }
        /// <summary>
        /// 体现于“其他项目清单与计价表”中的匹配项
        /// </summary>
        private void OtherProjectMatch()
        {
            //对“暂估价”进行核对
            CheckOtherInfo("暂估价");
            //对“材料暂估价”进行核对
            CheckOtherInfo("材料暂估价");
            //对“设备暂估价”进行核对
            CheckOtherInfo("设备暂估价");
            //对“专业工程暂估价”进行核对
            CheckOtherInfo("专业工程暂估价");
            //对“暂列金额”进行核对
            CheckOtherInfo("暂列金额");
        }
        /// <summary>
        /// 核对规费与安全生产文明施工费的基数金额
        /// </summary>
        /// <param name="constructId"></param>
        private void CheckInputGFeeAndSafeFee(string constructId)
        {
            // Each gfee row whose BaseAmount rounds to 0.00, or does not parse, adds an error
            // naming that row's ProjectName, e.g. 0.004 rounds to 0.00 and is reported.
            var sql = "select * from obe_gfee where PROJECT_ID=?";
            var dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId) });
            foreach (DataRow item in dt.Rows)
            {
                double tempAmount;
                double.TryParse(item["BaseAmount"].ToString(), out tempAmount);
                if (Math.Round(tempAmount, 2).Equals(0d))
                {
                    MatchErrorList.Add(new MatchResult()
                    {
                        Content = string.Format(" 请输入 <规费计算表> \"{0}\" 基数金额后再导入。", item["ProjectName"].ToString())
                    });
                }
            }
            // The same zero-base rule is then applied to every safety-fee row of the project.
            sql = "select * from obe_safe_fee where PROJECT_ID=?";
            dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId) });
            foreach (DataRow item in dt.Rows)
            {
                double tempAmount;
                double.TryParse(item["BaseAmount"].ToString(), out tempAmount);
                if (Math.Round(tempAmount, 2).Equals(0d))
                {
                    MatchErrorList.Add(new MatchResult()
                    {
                        Content = string.Format(" 请输入 <安全生产文明施工费计算表> \"{0}\" 基数金额后再导入。", item["ProjectName"].ToString())
                    });
                }
            }


        }
        /// <summary>
        /// 核对其他项目
        /// </summary>
        /// <param name="checkItemName">其他项目中的项目名称</param>
        private void CheckOtherInfo(string checkItemName)
        {
            // Without stored extra rows there is nothing to compare, so no other-project error can
            // arise.
            if (oldOthreProjList == null || oldOthreProjList.Count == 0)
            {
                //当导入其他项目信息时，暂估价与计日工不导入与工程无关。
                return;
            }
            // Only the first stored row with exactly this name is used. A name absent from the
            // tender data is not checked at all.
            var item = oldOthreProjList.Find(c => c["EXTRA_NAME"].ToString().Equals(checkItemName));
            if (item == null)
            {
                return;
            }
            //定额模版对应导入数据
            var item2 = OtherList.Find(c => c.EXTRA_NAME.Equals(checkItemName));
            //判断其他项目表中是否存在此类
            if (item2 == null)
            {
                // A name in the tender data but missing from the import is one error, and no
                // amount comparison follows.
                MatchErrorList.Add(new MatchResult() { Code = "", Content = " 投标文件中缺少" + checkItemName + "。" });
                return;
            }
            //与清单中的“暂估价”数值进行比较 
            Double tempItemTatal, tempItemTatal2;
            // Both totals go through their text and default to 0 when unparsable. E.g. stored
            // 100000 and imported 99999.5 differ by 0.5, an error if that exceeds AllowableError.
            Double.TryParse(item2.TOTAL.ToString(), out tempItemTatal);
            Double.TryParse(item["TOTAL"].ToString(), out tempItemTatal2);
            if (Convert.ToDecimal(Math.Abs((tempItemTatal - tempItemTatal2))) > AllowableError)
            {
                // The error's Code carries the imported row's number so the message can point at
                // it.
                MatchErrorList.Add(new MatchResult() { Code = item2.DISP_NO, Content = " <其他项目清单与计价表> " + checkItemName + " 数据和招标不一致。" });
            }
        }
        #endregion

        #region 规费统计表与安全生产文明施工费统计表匹配
        /// <summary>
        /// 从“规费费率统计表”分析各项规费的费用信息并与相应“工程统计表”核对
        /// </summary>
        private void GFeeMatch()
        {
            #region 从“规费费率统计表”分析各项规费费用信息并与相应“工程统计表”核对

            //定位到“规费费率统计表”并验证有效性
            MatchSheet sheetItem = TotalList.Find(c => c.SheetName.Equals("各专业规费费率表"));
            // Without the rate sheet the whole fee check stops after a single error.
            if (sheetItem == null)
            {
                MatchErrorList.Add(new MatchResult() { Content = "导入Excel表缺少 <各专业规费费率表>" });
                return;
            }
            //找到标题头信息
            int startRowIndex = -1, columnNoIndex = -1, nameIndex = -1, baseCostIndex = -1, gFeeIndex = -1, totalIndex = -1;

            double calcTotalAmount = 0;
            // Every row except the last is scanned, with no early exit, because the five headers
            // may sit on different rows. Each index is the header's position in that row's Cells
            // list. startRowIndex is the first row where any header appears.
            for (int i = 0; i < sheetItem.Sheet.LastRowNum; i++)
            {
                IRow row = sheetItem.Sheet.GetRow(i);
                if (IsDataNull(row))
                {
                    continue;
                }
                ICell tempCell;
                {
                    tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals("序号"));
                    if (tempCell != null && columnNoIndex == -1)
                    {
                        columnNoIndex = row.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? i : startRowIndex;
                    }
                }
                {
                    tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals("名称"));
                    if (tempCell != null && nameIndex == -1)
                    {
                        nameIndex = row.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? i : startRowIndex;
                    }
                }
                {
                    tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals("基数"));
                    if (tempCell != null && baseCostIndex == -1)
                    {
                        baseCostIndex = row.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? i : startRowIndex;
                    }
                }
                {
                    tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals("费率(%)"));
                    if (tempCell != null && gFeeIndex == -1)
                    {
                        gFeeIndex = row.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? i : startRowIndex;
                    }
                }
                {
                    tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals("金额(元)"));
                    if (tempCell != null && totalIndex == -1)
                    {
                        totalIndex = row.Cells.IndexOf(tempCell);
                        startRowIndex = startRowIndex == -1 ? i : startRowIndex;
                    }
                }

            }
            // The count is taken first so that only the missing-column errors added just below
            // stop the method.
            var errCount = MatchErrorList.Count;
            if (columnNoIndex == -1)
            {
                MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：序号" });
            }
            if (nameIndex == -1)
            {
                MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：名称" });
            }
            if (baseCostIndex == -1)
            {
                MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：基数" });
            }
            if (gFeeIndex == -1)
            {
                MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：规费" });
            }
            if (totalIndex == -1)
            {
                MatchErrorList.Add(new MatchResult() { Content = " <各专业规费费率表>缺少列：金额" });
            }
            if (MatchErrorList.Count > errCount)
            {
                return;
            }
            // Summing starts at the header row and runs through the last row. Header text does not
            // parse, so it adds 0. E.g. base 100000 at rate 3.5 adds Math.Round(3500, 2) =
            // 3500.00.
            for (int i = startRowIndex; i < sheetItem.Sheet.LastRowNum + 1; i++)
            {
                IRow row = sheetItem.Sheet.GetRow(i);
                if (IsDataNull(row))
                {
                    continue;
                }
                double baseAmount, gfeeAmount, tAmount;
                double.TryParse(row.Cells[baseCostIndex].ToString(), out baseAmount);
                double.TryParse(row.Cells[gFeeIndex].ToString(), out gfeeAmount);
                double.TryParse(row.Cells[totalIndex].ToString(), out tAmount);
                var baseAmt = Math.Round(baseAmount * gfeeAmount / 100d, 2);
                calcTotalAmount += baseAmt;
            }
            //定位“单位工程统计表汇总表”取出“规费”



            double gFeeTotal = 0;
            // If the summary sheet is missing an error is added, but the method ends without
            // comparing.
            var singleTemSheet = TotalList.Find(c => c.SheetName.Equals("表1-5 单位工程费汇总表"));
            if (singleTemSheet == null)
            {
                MatchErrorList.Add(new MatchResult() { Content = "导入Excel中未找到金额校验表：<表1-5 单位工程费汇总表>" });
            }
            else
            {
                int stRowIndex = -1, nameColumnIndex = -1;
                // The first row holding 金额(元) fixes both the amount column and the row where the
                // search for the fee row starts.
                for (int i = 0; i < singleTemSheet.Sheet.LastRowNum; i++)
                {
                    IRow row = singleTemSheet.Sheet.GetRow(i);
                    if (IsDataNull(row))
                    {
                        continue;
                    }
                    ICell tempCell;
                    tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals("金额(元)"));
                    if (tempCell != null && nameColumnIndex == -1)
                    {
                        nameColumnIndex = row.Cells.IndexOf(tempCell);
                        stRowIndex = i;
                        break;
                    }
                }
                if (stRowIndex == -1 || nameColumnIndex == -1)
                {
                    MatchErrorList.Add(new MatchResult() { Content = "导入Excel金额校验表 <表1-5 单位工程费汇总表>中不存在列：金额(元)" });
                    return;
                }
                // The first row with a cell whose text is exactly 规费 supplies the amount. If no
                // such row exists, gFeeTotal stays 0 and is compared as 0.
                for (int i = stRowIndex; i < singleTemSheet.Sheet.LastRowNum; i++)
                {
                    IRow row = singleTemSheet.Sheet.GetRow(i);
                    if (IsDataNull(row))
                    {
                        continue;
                    }
                    List<ICell> tempCells = row.Cells.ToList();
                    bool isExist = tempCells.Any(c => c.ToString().Equals("规费"));
                    if (!isExist)
                    {
                        continue;
                    }
                    double.TryParse(row.Cells[nameColumnIndex].ToString(), out gFeeTotal);
                    gFeeTotal = Math.Round(gFeeTotal, 2);
                    break;
                }
                //是否两者匹配成功
                if (Convert.ToDecimal(Math.Abs(gFeeTotal - calcTotalAmount)) > AllowableError)
                {
                    MatchErrorList.Add(new MatchResult()
                    {
                        Content = " <单位工程费汇总表> 规费校验失败：\r\n 计算金额：" + calcTotalAmount.ToString() + "； 统计金额：" + gFeeTotal.ToString()
                    });
                }
            }
            #endregion
        }
        /// <summary>
        /// Only checks that the safety-fee sheet is present and records an error when it is not.
        /// </summary>
        private void SafeFeeMatch()
        {
            //从安全生产文明施工费计算表中取出相关信息
            MatchSheet matchSheetSafe = TotalList.Find(c => c.SheetName.Equals("安全生产文明施工费计算表"));
            if (matchSheetSafe == null)
            {
                MatchErrorList.Add(new MatchResult() { Content = "导入Excel表缺少 <安全生产文明施工费计算表>" });
                return;
            }

        }
        #endregion

        /// <summary>
        /// 判断用约定的字符函数替换
        /// </summary>
        /// <param name="pri">价格数值型</param>
        /// <param name="strPriCom">价格字符型用以和pri相等判断</param>
        /// <returns>ture：相等，false:不等</returns>
        private bool IsPriceEquals(double? pri, string strPriCom)
        {
            // A null number and an unparsable string both count as 0. Equality is exact on
            // doubles, so 5 and "5.0" are equal but 5 and "5.0001" are not.
            double priValue = pri.GetValueOrDefault();
            double priCom;
            double.TryParse(strPriCom, out priCom);
            return priValue.Equals(priCom);
        }

        /// <summary>
        /// 计算工程统计项
        /// </summary>
        /// <returns>0:校验成功  1:匹配失败 2：计算校验失败</returns>
        private int MatchTotal(List<MatchSheet> mathList)
        {
            int calcResult = 0;
            foreach (ReportTotalCheckConfigModel item in TotalCheckConfigList)
            {
                // The config objects are changed in place: full-width commas become ASCII so the
                // Split calls below work, and two fields are standardised to match
                // GetStandardValue of cell text.
                item.ChildStatisticsRowName = item.ChildStatisticsRowName == null ? null : item.ChildStatisticsRowName.Replace("，", ",");
                item.ChildStatisticsSheet = item.ChildStatisticsSheet == null ? null : item.ChildStatisticsSheet.Replace("，", ",");
                item.ChildStatisticsColumn = item.ChildStatisticsColumn == null ? null : GetStandardValue(item.ChildStatisticsColumn);
                item.StatisticsItem = item.StatisticsItem == null ? null : GetStandardValue(item.StatisticsItem);
            }
            //验证总表对应统计表项是否存在且金额存在
            //计算统计金额表中的值为后续比较做准备
            foreach (ReportTotalCheckConfigModel checkInfo in TotalCheckConfigList)
            {
                // The measure total gets its own three-way check. Every other config row uses the
                // generic main-sheet against child-sheet comparison below.
                if (checkInfo.StatisticsName.Trim().Contains("措施项目清单计价合计"))
                {
                    double tempTotalAmount = 0;//中间比较值
                    //定义Measure统计项的比较值
                    double[] measureTotal = new double[3];
                    //取出单价项目依据表1-17金额进行计算的值1.
                    double calcPriceTotal1 = MeaList.FindAll(c => c.KIND.Equals("02") && c.CSHZMLB.Equals("单价项目")).Sum(c => c.TOTAL) ?? 0;
                    //根据“安全生产、文明施工费，总价措施项目清单计价合计=表1-18金额-安全生产、文明施工费。”
                    var tempList = MeaList.FindAll(c => c.KIND.Equals("02") && c.CSHZMLB.Equals("总价项目"));
                    // Lump-sum total minus the safety measure, e.g. 50000 with safety 20000 gives
                    // 30000, which is compared with the "other lump-sum" line of the summary.
                    var totalNormalMeasAmount = tempList.Sum(c => c.TOTAL) ?? 0;
                    // Only the first kind 02 measure whose name equals 安全生产、文明施工费 exactly is
                    // subtracted. Without one, nothing is.
                    var safeMeasure = MeaList.Find(c => c.KIND.Equals("02") && "安全生产、文明施工费".Equals(c.MEASURE_NAME));
                    var totalSafeMeasAmount = safeMeasure == null ? 0d : safeMeasure.TOTAL ?? 0;
                    totalNormalMeasAmount = Math.Round(totalNormalMeasAmount - totalSafeMeasAmount, 2);

                    // This branch needs an exact match on MatchName, while the generic branch
                    // accepts any name containing MainSheetName.
                    MatchSheet tempMatchSheet = mathList.Find(c => c.MatchName == checkInfo.MainSheetName);
                    if (tempMatchSheet == null)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel中未找到金额校验表：<" + checkInfo.MainSheetName + ">" });
                        continue;
                    }
                    //找到标题头信息
                    int startRowIndex = -1, nameColumnIndex = -1;
                    // The first row holding a 金额(元) header fixes the amount column and the row
                    // where the label search starts.
                    for (int i = 0; i < tempMatchSheet.Sheet.LastRowNum; i++)
                    {
                        IRow row = tempMatchSheet.Sheet.GetRow(i);
                        if (IsDataNull(row))
                        {
                            continue;
                        }
                        ICell tempCell;
                        {
                            tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()) == "金额(元)");
                            if (tempCell != null && nameColumnIndex == -1)
                            {
                                nameColumnIndex = row.Cells.IndexOf(tempCell);
                                startRowIndex = i;
                                break;
                            }
                        }
                    }
                    if (startRowIndex == -1 || nameColumnIndex == -1)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel金额校验表<表1-5 单位工程费汇总表>中不存在列：金额(元)" });
                        continue;
                    }
                    //根据相应条件取出金额  列名-行名-取值行名-取值列名及定位
                    for (int i = startRowIndex; i < tempMatchSheet.Sheet.LastRowNum; i++)
                    {
                        IRow row = tempMatchSheet.Sheet.GetRow(i);
                        if (IsDataNull(row))
                        {
                            continue;
                        }
                        List<ICell> tempCells = row.Cells.ToList();
                        // A slot is filled only while it still equals 0. So the first labelled row
                        // whose value parses non-zero fixes it, and a row parsing to 0 leaves it
                        // open. Labels must equal the cell text exactly, and one row fills at most
                        // one slot.
                        if (tempCells.Any(c => c.ToString() == "措施项目清单计价合计") && measureTotal[0].Equals(tempTotalAmount))
                        {
                            double.TryParse(row.Cells[nameColumnIndex].ToString(), out measureTotal[0]);
                        }
                        else if (tempCells.Any(c => c.ToString() == "单价措施项目工程量清单计价合计") && measureTotal[1].Equals(tempTotalAmount))
                        {
                            double.TryParse(row.Cells[nameColumnIndex].ToString(), out measureTotal[1]);
                        }
                        else if (tempCells.Any(c => c.ToString() == "其他总价措施项目清单计价合计") && measureTotal[2].Equals(tempTotalAmount))
                        {
                            double.TryParse(row.Cells[nameColumnIndex].ToString(), out measureTotal[2]);
                        }
                    }
                    var listMeaTatal = measureTotal.ToList();
                    //四舍五入
                    listMeaTatal = listMeaTatal.Select(c => Math.Round(c, 2)).ToList();
                    calcPriceTotal1 = Math.Round(calcPriceTotal1, 2);
                    totalNormalMeasAmount = Math.Round(totalNormalMeasAmount, 2);
                    // Slot 1 must match the computed unit-price total and slot 2 the lump-sum
                    // total less safety. Then slot 0 must equal their rounded sum, e.g. 1200.00 +
                    // 800.00 = 2000.00.
                    if (Convert.ToDecimal(Math.Abs(calcPriceTotal1 - listMeaTatal[1])) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Content = " <单位工程费汇总表> 单价措施项目工程量清单计价合计金额校验有误：" + Environment.NewLine + " 合计值：" + listMeaTatal[1].ToString() + ",  校验值：" + calcPriceTotal1.ToString()
                        });
                    }
                    if (Convert.ToDecimal(Math.Abs(totalNormalMeasAmount - listMeaTatal[2])) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Content = " <单位工程费汇总表> 其他总价措施项目清单计价合计金额校验有误：" + Environment.NewLine + " 合计值：" + listMeaTatal[2].ToString() + ",  校验值：" + totalNormalMeasAmount.ToString()
                        });
                    }
                    //当两值相加与总价值不相等则报错
                    double tempPartAmount = Math.Round(listMeaTatal[2] + listMeaTatal[1], 2);
                    if (Convert.ToDecimal(Math.Abs(tempPartAmount - listMeaTatal[0])) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Content = " <单位工程费汇总表> 措施项目清单计价合计金额校验有误：" + Environment.NewLine + " 合计值：" + listMeaTatal[0].ToString() + ",  校验值：" + tempPartAmount.ToString()
                        });
                    }
                }
                else
                {
                    //非部分项目小计是:统计金额来源方单个数值；
                    double dicTotalAmount = 0;
                    //根据匹配“单位工程统计表汇总表“取出相应的金额值
                    MatchSheet tempMatchSheet = mathList.Find(c => c.MatchName.Contains(checkInfo.MainSheetName));
                    if (tempMatchSheet == null)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel中未找到金额校验表：<" + checkInfo.MainSheetName + ">" });
                        continue;
                    }
                    //找到标题头“金额(元)”信息
                    int startRowIndex = -1, columnNoIndex = -1;
                    for (int i = 0; i < tempMatchSheet.Sheet.LastRowNum; i++)
                    {
                        IRow row = tempMatchSheet.Sheet.GetRow(i);
                        if (IsDataNull(row))
                        {
                            continue;
                        }
                        ICell tempCell;
                        {
                            tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()) == checkInfo.StatisticsItem);

                            if (tempCell != null && columnNoIndex == -1)
                            {
                                columnNoIndex = row.Cells.IndexOf(tempCell);
                                startRowIndex = i;
                                break;
                            }
                        }
                    }
                    if (startRowIndex == -1 || columnNoIndex == -1)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = "导入Excel金额校验表<" + checkInfo.MainSheetName + ">中不存在列：" + checkInfo.StatisticsItem });
                        continue;
                    }
                    //定位取值列
                    for (int i = startRowIndex; i < tempMatchSheet.Sheet.LastRowNum; i++)
                    {
                        IRow row = tempMatchSheet.Sheet.GetRow(i);
                        if (IsDataNull(row))
                        {
                            continue;
                        }
                        List<ICell> tempCells = row.Cells.ToList();

                        // Cell text has its spaces removed before comparing with StatisticsName.
                        // If no row matches, dicTotalAmount stays 0.
                        if (tempCells.Any(c => c.ToString().Replace(" ", "") == checkInfo.StatisticsName))
                        {
                            double.TryParse(row.Cells[columnNoIndex].ToString(), out dicTotalAmount);
                            dicTotalAmount = Math.Round(dicTotalAmount, 2);
                            break;
                        }
                    }
                    //根据统计信息求和 
                    string[]
                        childSheetItems = checkInfo.ChildStatisticsSheet.Split(',');
                    // Sheet j is paired with column j, so in this branch both settings must be
                    // present and the column list must be at least as long as the sheet list.
                    string[] childStatisticsValue = checkInfo.ChildStatisticsColumn.Split(',');
                    //初始化集合存储值
                    double[] listTotalAmountValues = new double[childSheetItems.Length];
                    //定义相加值的项名
                    string[]
                        addRowNameList = new string[0];
                    //判断是否允许相加
                    bool canAdd;

                    // An empty row name means every row from the header down is summed. Otherwise
                    // each child sheet yields the single value in the row holding
                    // addRowNameList[j], so that list must also pair one name with each sheet.
                    if (string.IsNullOrEmpty(checkInfo.ChildStatisticsRowName))
                    {
                        //相加校验 直接累加
                        canAdd = true;
                    }
                    else
                    {
                        //判断在相应子表中是否有行项中有"合计"
                        canAdd = false;
                        addRowNameList = checkInfo.ChildStatisticsRowName.Split(',');
                    }
                    for (int j = 0; j < childSheetItems.Length; j++)
                    {
                        //找到相应的工作表
                        MatchSheet tempChildMatSheet = TotalList.Find(c =>
                        {
                            // Child sheets are looked up in TotalList by partial name, and the
                            // first sheet whose name contains the item is used.
                            if (c.SheetName.Contains(childSheetItems[j]))
                                return true;
                            return false;
                        });
                        if (tempChildMatSheet == null)
                        {
                            MatchErrorList.Add(new MatchResult() { Content = "导入Excel中未找到金额校验子表：<" + childSheetItems[j] + ">" });
                            continue;
                        }
                        //找到标题头后相应确定列项并求和
                        //找到标题头“金额(元)”信息
                        int startRowIndex2 = -1, columnNoIndex2 = -1;
                        for (int i = 0; i < tempChildMatSheet.Sheet.LastRowNum; i++)
                        {
                            IRow row = tempChildMatSheet.Sheet.GetRow(i);
                            if (IsDataNull(row))
                            {
                                continue;
                            }
                            ICell tempCell;
                            {
                                tempCell = row.Cells.Find(c => GetStandardValue(c.ToString()) == childStatisticsValue[j]);
                                if (tempCell != null && columnNoIndex2 == -1)
                                {
                                    columnNoIndex2 = row.Cells.IndexOf(tempCell);
                                    startRowIndex2 = i;
                                    break;
                                }
                            }
                        }

                        // A child sheet without the column adds an error and contributes 0 to the
                        // sum.
                        if (columnNoIndex2 == -1)
                        {
                            MatchErrorList.Add(new MatchResult()
                            {
                                Content = "导入Excel金额校验子表<" + childSheetItems[j] + ">中不存在列：" + childStatisticsValue[j]
                            });
                            continue;
                        }
                        //设置取值行的行数
                        var tempRowNum = tempChildMatSheet.Sheet.LastRowNum;
                        // LastRowNum is the zero-based index of the last row, so the usual < bound
                        // skips it. When the wanted row is 合计 the bound is raised by one so a
                        // total on the last row is still read.
                        if (!canAdd && GetStandardValue(checkInfo.ChildStatisticsRowName).Equals("合计"))
                        {
                            tempRowNum++;
                        }
                        //定位取值列;
                        for (int i = startRowIndex2; i < tempRowNum; i++)
                        {
                            IRow row = tempChildMatSheet.Sheet.GetRow(i);
                            if (IsDataNull(row))
                            {
                                continue;
                            }
                            // In summing mode the header row itself parses to 0, and the rest add
                            // up unrounded, e.g. 100 and 200.5 give 300.5.
                            if (canAdd)
                            {
                                //取子表中合计值
                                double tempValue;
                                double.TryParse(row.Cells[columnNoIndex2].ToString(), out tempValue);
                                listTotalAmountValues[j] += tempValue;
                            }
                            else
                            {
                                // Only the first row whose standardised cell equals the name is
                                // read, rounded, and then the search stops.
                                ICell tempCell =
                                    row.Cells.Find(c =>
                                        GetStandardValue(c.ToString()) == addRowNameList[j]);
                                if (tempCell != null)
                                {
                                    double.TryParse(row.Cells[columnNoIndex2].ToString(),
                                        out listTotalAmountValues[j]);
                                    listTotalAmountValues[j] = Math.Round(listTotalAmountValues[j], 2);
                                    break;
                                }
                            }

                        }
                    }
                    double calcTotalAmount = 0;
                    listTotalAmountValues.ToList().ForEach(c => calcTotalAmount += c);
                    // The children's sum must equal the main sheet's figure within AllowableError.
                    // The message names both values.
                    if (Convert.ToDecimal(Math.Abs(calcTotalAmount - dicTotalAmount)) > AllowableError)
                    {
                        var msg = " <" + checkInfo.MainSheetName + "> 金额校验出错：\r\n ";
                        msg += checkInfo.StatisticsName + "值：" + dicTotalAmount.ToString() + "; ";
                        msg += checkInfo.ChildStatisticsRowName + "之和：" + calcTotalAmount.ToString();
                        MatchErrorList.Add(new MatchResult()
                        {
                            Content = msg
                        });
                    }
                }
            }

            // The result reflects the whole shared error list, so errors recorded before this
            // method also produce 1.
            if (MatchErrorList.Count > 0) calcResult = 1;

            return calcResult;

        }




    }
}
