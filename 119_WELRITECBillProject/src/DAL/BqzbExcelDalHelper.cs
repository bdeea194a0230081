/*
 * Turns rows read from an NPOI Excel sheet into bill and measure records for bill type "04", and
 * turns project summaries into SQL insert text. Each AssignSpecialDeal call handles one row whose
 * model is already filled. It either drops a summary row, merges a wrapped continuation row into
 * the bill stored last, or classifies the record and appends it to the static lists shared through
 * ExcelDALBase. Because continuation rows attach to the last element of BillList, rows must arrive
 * in sheet order. AddProjectSummary fills sqlCollection from ProSumList, and SelectBillData
 * reloads a project's kind "02" bills from the database into ZB_billList.
 */
using NPOI.SS.UserModel;
using System;
using WELRITEC.Bill.HB.DBUtility;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// Supplies ExcelDALBase with this bill type's code, export file name, template database path
    /// and report folder, and overrides its row, summary and reload hooks.
    /// </summary>
    public class BqzbExcelDalHelper : ExcelDALBase
    {
        public static string dataName;
        public static string dataContent;

        public override string BillType
        {
            get
            {
                return "04";
            }
        }

        public override string ExportBillFileName
        {
            get 
            {
                return "YTBillExModel.txt";
            }
        }
        public override string BillTemplateDbPath
        {
            get
            {
                return BillCommonHelper.BillTemplateDbPath.BqzbBillTemplateDbPath;
            }
        }

        /// <summary>
        /// 创建XML/FX目录
        /// </summary>
        public override string CreateReportPath
        {
            get
            {
                return "\\BQZB";
            }
        }
        public static bool stcIsSuccess = false;
        public static string errStr = String.Empty;

        /// <summary>
        /// Returns true once the row has been stored, merged or deliberately dropped, and returns
        /// false only when the model type is neither "BillTable" nor "Measure". count is raised
        /// only for measures and becomes their SORT_NO, and constructId becomes each measure's
        /// PROJECT_ID.
        /// </summary>
        protected override bool AssignSpecialDeal(IRow row, WELRITEC.BillProject.Model.MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                DataModel.BillTable billTable = (DataModel.BillTable)dynamicModel;
                string kind = string.Empty;
                string specialDeal01 = string.Empty;
                string specialDeal03 = string.Empty;
                // && binds tighter than ||, so the length test applies only to the regex branch: a
                // signed or decimal digit string of exactly 12 characters, or any code containing
                // "补充清单", gives kind "02". For example, "010101001001" gives "02" and "A1-1" gives
                // "03".
                if(Regex.IsMatch(billTable.BILL_CODE ,"^[+-]?\\d*[.]?\\d*$") && billTable.BILL_CODE.Length == 12 || billTable.BILL_CODE.Contains("补充清单"))
                {
                    kind = "02";
                }
                else
                {
                    kind = "03";
                }
                // Rows whose DISP_NO is "本页小计" or "合计" (also after removing inner spaces), or
                // whose DISP_NO contains "表-", count as handled but are never stored, so they
                // never become the last bill that later continuation rows attach to.
                if (!string.IsNullOrEmpty(billTable.DISP_NO) &&
                    (billTable.DISP_NO.Trim().Equals("本页小计") ||
                     billTable.DISP_NO.Trim().Equals("合计") ||
                     billTable.DISP_NO.Contains("表-") ||
                     billTable.DISP_NO.Trim().Replace(" ","") == "合计"))
                {
                    return true;
                }
                //20160919增：增加“空白行项目特征的特殊处理”
                else if (string.IsNullOrEmpty(billTable.DISP_NO) &&
                    string.IsNullOrEmpty(billTable.BILL_CODE) &&
                    string.IsNullOrEmpty(billTable.BILL_NAME) &&
                    !string.IsNullOrEmpty(billTable.PROJECT_ATTR) &&
                    string.IsNullOrEmpty(billTable.UNIT) &&
                    billTable.QUANTITY == 0 &&
                    billTable.PRICE == 0 &&
                    billTable.TOTAL == 0 &&
                    billTable.ZGJ == 0)
                {
                    // A row with only PROJECT_ATTR filled and every amount zero is a wrapped
                    // feature line, and its text is appended to the bill stored last. When
                    // BillList is null or empty, control falls through and the row is stored as a
                    // new bill of the kind computed above.
                    if (ExcelDALBase.BillList != null && ExcelDALBase.BillList.Count > 0)
                    {
                        DataModel.BillTable bTable01 = ExcelDALBase.BillList[ExcelDALBase.BillList.Count - 1];
                        bTable01.PROJECT_ATTR += billTable.PROJECT_ATTR;
                        return true;
                    }
                }
                //20160919增：增加“名称和项目特征折行后的空白行项目特征的特殊处理”
                else if(string.IsNullOrEmpty(billTable.DISP_NO) &&
                    string.IsNullOrEmpty(billTable.BILL_CODE) &&
                    !string.IsNullOrEmpty(billTable.BILL_NAME) &&
                    !string.IsNullOrEmpty(billTable.PROJECT_ATTR) &&
                    string.IsNullOrEmpty(billTable.UNIT) &&
                    billTable.QUANTITY == 0 &&
                    billTable.PRICE == 0 &&
                    billTable.TOTAL == 0 &&
                    billTable.ZGJ == 0)
                {
                    // This is the same merge for a wrapped row that carries both name and feature
                    // text: both are appended to the previous bill, and the row falls through the
                    // same way when no bill is stored yet.
                    if (ExcelDALBase.BillList != null && ExcelDALBase.BillList.Count > 0)
                    {
                        DataModel.BillTable bTable02 = ExcelDALBase.BillList[ExcelDALBase.BillList.Count - 1];
                        bTable02.PROJECT_ATTR += billTable.PROJECT_ATTR;
                        bTable02.BILL_NAME += billTable.BILL_NAME;
                        return true;
                    }
                }

                // Kind "02" bills go to TB_billList and kind "03" bills go to TBDE_billList. Every
                // stored bill also goes to BillList, which the continuation rules above read.
                billTable.KIND = kind;
                if(kind.Equals("02"))
                    ExcelDALBase.TB_billList.Add(billTable);
                else
                    ExcelDALBase.TBDE_billList.Add(billTable);
                ExcelDALBase.BillList.Add(billTable);
                return true;
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Measure"))
            {
                DataModel.Measure measure = (DataModel.Measure)dynamicModel;
                count = count + 1;
                // A measure is kind "02" when its trimmed MEASURE_CODE has exactly 12 characters,
                // with no digit check, and is "03" otherwise, including when the code is null or
                // empty.
                if(!string.IsNullOrEmpty(measure.MEASURE_CODE) && measure.MEASURE_CODE.Trim().Length == 12)
                {
                    measure.KIND = "02";
                }
                else
                {
                    measure.KIND = "03";
                }
                // The "N" format gives 32 hex digits with no hyphens.
                measure.MEASURE_TABLE_ID = Guid.NewGuid().ToString("N");

                measure.SORT_NO = count;
                measure.PROJECT_ID = constructId;
                // Only the sheet named exactly "施工组织措施项目清单计价表" marks its measures "总价项目", and
                // every other sheet gives "单价项目". That is the literal
                // RALVOBEXDataAdapter.SetMeasure tests in the CSHZMLB column.
                measure.CSHZMLB = matchSheet.MatchName.Equals("施工组织措施项目清单计价表") ? "总价项目" : "单价项目";
                ExcelDALBase.MeaList.Add(measure);
                return true;
            }
            return false;
        }

        /// <summary>
        /// colSB and dataSB are reused and cleared for each summary, so every INSERT lists only its
        /// own columns. The seven fixed columns are always present, while RATE, ARTIFICIAL_TOTAL,
        /// MATERIAL_TOTAL, MECHANICAL_TOTAL and JXSE are written only when not null and are
        /// otherwise left out of the statement.
        /// </summary>
        protected override void AddProjectSummary(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (DataModel.ProjectSummary proSumInfo in ExcelDALBase.ProSumList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,SUMMARY_NAME,FORMULA_REMARK,TOTAL,PROJECT_SUMMARY_ID,PROJECT_ID,SORT_NO");
                // Text fields are quoted after EscapeSql, and a null text turns into '' because
                // concatenating null adds nothing. Numeric fields are appended unquoted in their
                // ToString form.
                dataSB.Append("'" + EscapeSql(proSumInfo.DISP_NO) + "','" + EscapeSql(proSumInfo.SUMMARY_NAME) +
                    "','" + EscapeSql(proSumInfo.FORMULA_REMARK) + "'," + (proSumInfo.TOTAL) + ",'" + EscapeSql(proSumInfo.PROJECT_SUMMARY_ID) + "','" + EscapeSql(proSumInfo.PROJECT_ID) + "'," + proSumInfo.SORT_NO);
                if ((proSumInfo.RATE != null))
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + proSumInfo.RATE);
                }
                if ((proSumInfo.ARTIFICIAL_TOTAL != null))
                {
                    colSB.Append(",ARTIFICIAL_TOTAL");
                    dataSB.Append("," + proSumInfo.ARTIFICIAL_TOTAL);
                }
                if ((proSumInfo.MATERIAL_TOTAL != null))
                {
                    colSB.Append(",MATERIAL_TOTAL");
                    dataSB.Append("," + proSumInfo.MATERIAL_TOTAL);
                }
                if ((proSumInfo.MECHANICAL_TOTAL != null))
                {
                    colSB.Append(",MECHANICAL_TOTAL");
                    dataSB.Append("," + proSumInfo.MECHANICAL_TOTAL);
                }
                if ((proSumInfo.JXSE != null))
                {
                    colSB.Append(",JXSE");
                    dataSB.Append("," + proSumInfo.JXSE);
                }
                sqlCollection.Add("INSERT INTO obe_project_summary (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        //20161017增：重载从数据库里拿“分部分项信息”的方法。
        protected override void SelectBillData(string constructId)
        {
            // Only kind "02" rows of the given project are loaded, ordered by SORT_NO.
            string sqlBillCmd = "select * from obe_bill_table where KIND = '02' and PROJECT_ID = '" + EscapeSql(constructId) + "' ORDER BY SORT_NO";
            System.Data.DataTable dtBill = AccessHelper.ExecuteDatable(sqlBillCmd, null);
            WELRITEC.BillProject.DataModel.BillTable bt = null;
            // ZB_billList is replaced on every call, so bills from an earlier project are
            // discarded rather than appended to.
            ExcelDALBase.ZB_billList = new List<DataModel.BillTable>();
            foreach (System.Data.DataRow dr in dtBill.Rows)
            {
                bt = new DataModel.BillTable();
                // A DBNull value becomes 0 for SORT_NO and "" for text columns, and the numeric
                // columns go through ExcelDALBase.ChangeData.
                bt.SORT_NO = Convert.ToInt32(dr["SORT_NO"] is DBNull ? 0 : dr["SORT_NO"]);
                bt.BILL_CODE = dr["BILL_CODE"] is DBNull ? "" : dr["BILL_CODE"].ToString();
                bt.BILL_NAME = dr["BILL_NAME"] is DBNull ? "" : dr["BILL_NAME"].ToString();
                bt.PROJECT_ATTR = dr["PROJECT_ATTR"] is DBNull ? "" : dr["PROJECT_ATTR"].ToString();
                bt.UNIT = dr["UNIT"] is DBNull ? "" : dr["UNIT"].ToString();
                bt.QUANTITY = ExcelDALBase.ChangeData(dr, "QUANTITY");
                bt.PRICE = ExcelDALBase.ChangeData(dr, "PRICE");
                bt.LIMITED_PRICE = ExcelDALBase.ChangeData(dr, "LIMITED_PRICE");
                bt.TOTAL = ExcelDALBase.ChangeData(dr, "TOTAL");
                bt.BILL_TABLE_ID = dr["BILL_TABLE_ID"] is DBNull ? "" : dr["BILL_TABLE_ID"].ToString();
                bt.DISP_NO = dr["DISP_NO"] is DBNull ? "" : dr["DISP_NO"].ToString();
                ExcelDALBase.ChangeData(dr, "RFEE");
                bt.JFEE = ExcelDALBase.ChangeData(dr, "JFEE");
                bt.ZGJ = ExcelDALBase.ChangeData(dr, "ZGJ");
                ExcelDALBase.ZB_billList.Add(bt);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, so a'b
        /// becomes a''b. A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
