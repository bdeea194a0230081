/*
 * Imports a bill-of-quantities workbook for bill type "03" through the shared ExcelDALBase flow.
 * PropSpecialDeal pulls the provisional sum amount out of summary rows. AssignSpecialDeal
 * classifies each measure, material and bill row and appends it to MeaList, MaterialList, or
 * TB_billList/TBDE_billList plus BillList. The Add* overrides then turn BillList, OtherList and
 * ProvisiList into INSERT statements on the inherited sqlCollection, with single quotes doubled in
 * text and nullable amounts added only when set. SelectBillData reloads the project's KIND "02"
 * bills into ZB_billList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using WELRITEC.BaseLibrary.Model;
using WELRITEC.BillForm.Controller;
using WELRITEC.BaseLibrary;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BillForm.Model;

namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// Description:装饰工程Excel导入Helper
    /// Create date:2016年3月21日
    /// </summary>
    public class YtExcelDalHelper : ExcelDALBase
    {
        # region 基类参数
        /// <summary>
        /// Static, so the value is shared by every instance of the helper rather than held per
        /// import.
        /// </summary>
        public static bool stcIsSuccess = false;
        public static String errStr = String.Empty;
        /// <summary>
        /// Shared, read-only array of control and line-separator characters. It can be passed to
        /// String.Trim or Split as a character set.
        /// </summary>
        public static readonly char[] WhiteSpaceChars =
       {
            (char)0x0, (char)0x1, (char)0x2, (char)0x3, (char)0x4,
            (char)0x5, (char)0x6, (char)0x7, (char)0x8, (char)0x9,
            (char)0xA, (char)0xB, (char)0xC, (char)0xD, (char)0xE,
            (char)0xF, (char)0x10, (char)0x11, (char)0x12, (char)0x13,
            (char)0x14, (char)0x15, (char)0x16, (char)0x17, (char)0x18,
            (char)0x19, (char)0x20, (char)0x1A, (char)0x1B, (char)0x1C,
            (char)0x1D, (char)0x1E, (char)0x1F, (char)0x7F, (char)0x85,
            (char)0x2028, (char)0x2029
        };
        public override string BillType
        {
            get { return "03"; }
        }
        public override string ExportBillFileName
        {
            get { return "YTBillExModel.txt"; }
        }

        public override string BillTemplateDbPath
        {
            get
            {
                return CommonHelper.BillTemplateDbPath.YtBillTemplateDbPath;
            }
        }

        public override string CreateReportPath
        {
            get { return "\\YT"; }
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so text fits inside a quoted SQL literal: a'b is written as
        /// 'a''b'. A null value stays null, which concatenates as nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region override

        /// <summary>
        /// For ProjectSummary rows whose matched cell reads "暂列金额", fills Zlje from that row's
        /// TOTAL column. The column index is found in dicAnalySis under the key "TOTAL,double".
        /// </summary>
        protected override void PropSpecialDeal(IRow row, MatchSheet matchSheet, string cellValue, Dictionary<string, int> dicAnalySis, object dynamicModel)
        {
            if (matchSheet.ExcelDataMath.ModelType.Equals(typeof(ProjectSummary).Name))
            {
                if (cellValue == "暂列金额")
                {
                    int colNo = -1;
                    // If the key is missing or the cell is absent, Zlje is left as it was.
                    if (dicAnalySis.TryGetValue("TOTAL,double", out colNo))
                    {
                        if (colNo != -1 && row.GetCell(colNo) != null)
                        {
                            if (row.GetCell(colNo).CellType == CellType.Numeric && !string.IsNullOrEmpty(row.GetCell(colNo).NumericCellValue.ToString()))
                            {
                                ((ProjectSummary)dynamicModel).Zlje = Convert.ToDouble(row.GetCell(colNo).NumericCellValue.ToString());
                            }
                            else if (row.GetCell(colNo).CellType == CellType.String && !string.IsNullOrEmpty(row.GetCell(colNo).ToString()))
                            {
                                ((ProjectSummary)dynamicModel).Zlje = Convert.ToDouble(row.GetCell(colNo).ToString());
                            }
                            else if (!string.IsNullOrEmpty(row.GetCell(colNo).ToString()))
                            {
                                ((ProjectSummary)dynamicModel).Zlje = Convert.ToDouble(row.GetCell(colNo).ToString());
                            }
                            else
                            {
                                ((ProjectSummary)dynamicModel).Zlje = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Classifies rows for three model types, each of which ends with true: Measure, Material
        /// and BillTable. Any other model type returns false.
        /// </summary>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            if (matchSheet.ExcelDataMath.ModelType.Equals(typeof(Measure).Name))
            {
                Measure me = (Measure)dynamicModel;
                #region 分类
                // A measure code that is 12 characters after trimming gets KIND "02". An empty or
                // other-length code gets "03".
                if ((!string.IsNullOrEmpty(me.MEASURE_CODE) && me.MEASURE_CODE.Trim().Length == 12))
                {

                    me.KIND = "02";
                }
                else
                {
                    me.KIND = "03";
                }
                #endregion

                // Count is advanced before it is assigned, so the first measure gets SORT_NO 1.
                // The caller sees the new count through the ref parameter.
                count = (count + 1);
                me.SORT_NO = count;

                // Only the sheet "总价措施项目清单与计价表" yields "总价项目". Measures from every other sheet are
                // tagged "单价项目".
                me.CSHZMLB = matchSheet.MatchName.Equals("总价措施项目清单与计价表") ? "总价项目" : "单价项目";
                MeaList.Add(me);



                return true;

            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals(typeof(Material).Name))
            {
                Material ma = (Material)dynamicModel;
                // The two named sheets set KIND, IS_ZGJ and DATA_TYPE. A material from any other
                // sheet is still added, but keeps whatever values those fields already had.
                if (matchSheet.MatchName.Equals("专业工程暂估价及结算价表"))//暂估价
                {
                    ma.KIND = "00";
                    ma.IS_ZGJ = "是";
                    ma.DATA_TYPE = "03";
                }
                else if (matchSheet.MatchName.Equals("主要材料价格表"))//甲指材料
                {
                    ma.KIND = "04";
                    ma.IS_ZGJ = "否";
                    ma.DATA_TYPE = "02";
                }
                MaterialList.Add(ma);
                return true;
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals(typeof(BillTable).Name))
            {
                BillTable bt = (BillTable)dynamicModel;
                string kind = string.Empty;
                string proAttr = string.Empty;
                string billName = string.Empty;



                // Bills are split as in the other helpers: the IsOtherBill check, a 12-character
                // numeric code, or a code containing "补充清单" gives KIND "02". Both branches replace
                // BILL_NAME with the inherited dataName. Only KIND "02" bills take dataContent as
                // PROJECT_ATTR; others get "".
                if (IsOtherBill(bt.BILL_CODE) == true || (Regex.IsMatch(bt.BILL_CODE, @"^[+-]?\d*[.]?\d*$") && bt.BILL_CODE.Length == 12) || bt.BILL_CODE.Contains("补充清单"))
                {
                    kind = "02";
                    billName = dataName;
                    proAttr = dataContent;
                }
                else
                {
                    kind = "03";
                    billName = dataName;
                }
                // Unlike the measure branch, the count is not advanced here, so bills reuse the
                // current count as SORT_NO.
                bt.SORT_NO = count;
                bt.PROJECT_ID = constructId;
                bt.PROJECT_ATTR = proAttr;
                bt.KIND = kind;
                bt.BILL_NAME = billName;
                if (kind.Equals("02"))
                    TB_billList.Add(bt);
                else
                    TBDE_billList.Add(bt);
                BillList.Add(bt);
                return true;
            }
            return false;
        }
        #endregion
        #region 循环添加各个类
        /// <summary>
        /// Builds one INSERT into obe_bill_table per BillList entry. Compared with the other bill
        /// helpers, it also writes PROJECT_ATTR, and it writes SORT_NO unquoted as the last fixed
        /// column. QUANTITY, PRICE, TOTAL, JFEE and ZGJ are each added unquoted only when set.
        /// </summary>
        protected override void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (BillTable bill in BillList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,BILL_CODE,BILL_NAME,UNIT,BILL_TABLE_ID,PROJECT_ID,KIND,PROJECT_ATTR,SORT_NO");
                dataSB.Append("'" + EscapeSql(bill.DISP_NO) +
                             "','" + EscapeSql(bill.BILL_CODE) +
                             "','" + EscapeSql(bill.BILL_NAME) +
                             "','" + EscapeSql(bill.UNIT) +
                             "','" + bill.BILL_TABLE_ID +
                             "','" + EscapeSql(bill.PROJECT_ID) +
                             "','" + bill.KIND +
                             "','" + EscapeSql(bill.PROJECT_ATTR) +
                             "'," + bill.SORT_NO);
                if (bill.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + bill.QUANTITY);
                }
                if (bill.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + bill.PRICE);
                }
                if (bill.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + bill.TOTAL);
                }
                colSB.Append(",RFEE");
                dataSB.Append("," + bill.RFEE);
                if (bill.JFEE != null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + bill.JFEE);
                }
                if (bill.ZGJ != null)
                {
                    colSB.Append(",ZGJ");
                    dataSB.Append("," + bill.ZGJ);
                }
                sqlCollection.Add("INSERT INTO obe_bill_table (" + colSB.ToString() +
                ") VALUES(" + dataSB.ToString() + ")");
            }
        }

        /// <summary>
        /// Builds one INSERT into obe_extra_table per OtherList entry, with REMARK and an unquoted
        /// SORT_NO among the fixed columns. TOTAL, TOTAl_WITH_TAX and JLDJ follow only when
        /// non-null.
        /// </summary>
        protected override void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (OtherProject model in OtherList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,EXTRA_NAME,EXTRA_TABLE_ID,PROJECT_ID,REMARK,SORT_NO");
                dataSB.Append("'" + EscapeSql(model.DISP_NO) +
                              "','" + EscapeSql(model.EXTRA_NAME) +
                              "','" + model.EXTRA_TABLE_ID +
                              "','" + model.PROJECT_ID +
                              "','" + EscapeSql(model.REMARK) + "'," + model.SORT_NO);
                if (model.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + model.TOTAL);
                }
                if (model.TOTAl_WITH_TAX != null)
                {
                    colSB.Append(",TOTAl_WITH_TAX");
                    dataSB.Append("," + model.TOTAl_WITH_TAX);
                }
                if (model.JLDJ != null)
                {
                    colSB.Append(",JLDJ");
                    dataSB.Append("," + model.JLDJ);
                }
                sqlCollection.Add("INSERT INTO obe_extra_table (" + colSB.ToString() +
                ") VALUES(" + dataSB.ToString() + ")");
            }
        }

        /// <summary>
        /// Builds one INSERT into obe_provisional_sums per ProvisiList entry. Text fields are
        /// escaped, SORT_NO is unquoted, and TOTAL is appended only when set.
        /// </summary>
        protected override void AddProvisional(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (Provisional model in ProvisiList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,PROVISIONAL_NAME,REMARK,PROVISIONAL_SUMS_ID,UNIT,PROJECT_ID,SORT_NO");
                dataSB.Append("'" + EscapeSql(model.DISP_NO) +
                              "','" + EscapeSql(model.PROVISIONAL_NAME) +
                              "','" + EscapeSql(model.REMARK) +
                              "','" + model.PROVISIONAL_SUMS_ID +
                              "','" + EscapeSql(model.UNIT) +
                              "','" + model.PROJECT_ID +
                              "'," + model.SORT_NO);
                if (model.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + model.TOTAL);
                }
                sqlCollection.Add("INSERT INTO obe_provisional_sums (" + colSB.ToString() +
                ") VALUES(" + dataSB.ToString() + ")");
            }
        }



        /// <summary>
        /// Rebuilds ZB_billList from the project's KIND "02" bills ordered by SORT_NO. DBNull
        /// values become 0 or "".
        /// </summary>
        protected override void SelectBillData(string constructId)
        {
            string strSql = "select * from obe_bill_table where KIND = '02' "
              +"and PROJECT_ID = '" + EscapeSql(constructId) + "' ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(strSql);
            ZB_billList = new List<BillTable>();
            foreach (DataRow dr in dt.Rows)
            {
                BillTable bt = new BillTable();
                bt.SORT_NO = Convert.ToInt32(dr["SORT_NO"] is DBNull ? 0 : dr["SORT_NO"]);
                bt.BILL_CODE = dr["BILL_CODE"] is DBNull ? "" : dr["BILL_CODE"].ToString();
                bt.BILL_NAME = dr["BILL_NAME"] is DBNull ? "" : dr["BILL_NAME"].ToString();
                bt.PROJECT_ATTR = dr["PROJECT_ATTR"] is DBNull ? "" : dr["PROJECT_ATTR"].ToString();
                bt.UNIT = dr["UNIT"] is DBNull ? "" : dr["UNIT"].ToString();
                bt.QUANTITY = ChangeData(dr, "QUANTITY");
                bt.PRICE = ChangeData(dr, "PRICE");
                bt.TOTAL = ChangeData(dr, "TOTAL");
                bt.BILL_TABLE_ID = dr["BILL_TABLE_ID"] is DBNull ? "" : dr["BILL_TABLE_ID"].ToString();
                bt.DISP_NO = dr["DISP_NO"] is DBNull ? "" : dr["DISP_NO"].ToString();
                ChangeData(dr, "RFEE");
                bt.JFEE = ChangeData(dr, "JFEE");
                bt.ZGJ = ChangeData(dr, "ZGJ");
                ZB_billList.Add(bt);
            }
        }
        #endregion

        #region 一些方法
        /// <summary>
        /// Looks up a measure code in the inherited static oldMeasureList. On a match, it copies
        /// that entry's MEASURE_NAME and PROJECT_ATTR into singleMeasure, sets its KIND to "02" and
        /// returns true. With no match, singleMeasure is left unchanged and the result is false.
        /// </summary>
        private bool IsOtherMeasure(string code, Measure singleMeasure)
        {
            var isMeasureBill = false;
            // The result of Find is ignored; the outcome is carried by the flag the lambda
            // captures. Returning true from the predicate makes Find stop at the first entry with
            // an equal code.
            ExcelDALBase.oldMeasureList.Find(tl =>
            {
                if (tl["MEASURE_CODE"].ToString().Equals(code))
                {
                    singleMeasure.MEASURE_NAME = tl["MEASURE_NAME"].ToString();
                    singleMeasure.KIND = "02";
                    singleMeasure.PROJECT_ATTR = tl["PROJECT_ATTR"].ToString();
                    isMeasureBill = true;
                    return true;
                }
                return false;
            });
            return isMeasureBill;
        }
        #endregion




    }
}
