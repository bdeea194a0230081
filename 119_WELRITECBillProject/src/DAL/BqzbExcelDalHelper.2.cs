/*
 * Collects rows read from an Excel bill-of-quantities sheet into bill and measure lists, writes
 * project summaries out as SQL INSERT statements, and reloads stored bill rows through
 * AccessHelper. AssignSpecialDeal is called once per sheet row with an already filled model. It
 * drops total rows, merges continuation rows into the previous bill entry, and sets KIND from the
 * item code before filing each entry into the lists it shares with the base class.
 * AddProjectSummary turns ProSumList into statements queued in sqlCollection. SelectBillData
 * rebuilds ZB_billList from the table rows whose KIND is '02'.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BaseHelper;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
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
    public class BqzbExcelDalHelper: ExcelDALBase
    {
        public override string BillType
        {
            get { return "04"; }
        }

        public override string ExportBillFileName
        {
            get { return "YTBillExModel.txt"; }
        }

        public override string BillTemplateDbPath
        {
            get { return BillCommonHelper.BillTemplateDbPath.BqzbBillTemplateDbPath; }
        }

        public override string CreateReportPath
        {
            get { return "\\BQZB"; }
        }

        public static bool stcIsSuccess = false;
        public static string errStr = string.Empty;

        public static string dataName;
        public static string dataContent;

        /// <summary>
        /// Returns true whenever the row has been handled, including rows that are skipped or
        /// merged. It returns false only when the model type is neither BillTable nor Measure. The
        /// count value is advanced only for Measure rows.
        /// </summary>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                BillTable billTable = (BillTable)dynamicModel;
                string kind = string.Empty;
                // The pattern allows only an optional sign, digits and an optional dot, so
                // "010101001001" (12 digits) becomes "02" and "A1-1" becomes "03". Any code
                // containing 补充清单 is also "02", whatever its length.
                if ((Regex.IsMatch(billTable.BILL_CODE, @"^[+-]?\d*[.]?\d*$")
                     && billTable.BILL_CODE.Length == 12) || billTable.BILL_CODE.Contains("补充清单"))
                {
                    kind = "02"; //十二位编码的为招标清单
                }
                else
                {
                    kind = "03"; //否则归为招标定额
                }

                //上一行与当前行属性分摊
                if (!string.IsNullOrEmpty(billTable.DISP_NO) && (billTable.DISP_NO.Trim() == "本页小计" || billTable.DISP_NO.Trim() == "合计" || billTable.DISP_NO.Contains("表-") ||
                    billTable.DISP_NO.Trim().Replace(" ", "") == "合计"))
                {
                    // Page subtotals, grand totals and rows whose DISP_NO contains "表-" are
                    // swallowed here, so they never reach any list.
                    return true;
                }
                else
                {
                    // A row that has only PROJECT_ATTR and all-zero amounts continues the previous
                    // item's description, so its text is appended to the last BillList entry. If
                    // BillList is empty, the row falls through and is stored as an entry of its
                    // own.
                    if (string.IsNullOrEmpty(billTable.DISP_NO) && string.IsNullOrEmpty(billTable.BILL_CODE) && string.IsNullOrEmpty(billTable.BILL_NAME) && !string.IsNullOrEmpty(billTable.PROJECT_ATTR) && string.IsNullOrEmpty(billTable.UNIT)
                        && billTable.QUANTITY == 0 && billTable.PRICE == 0 && billTable.TOTAL == 0 && billTable.ZGJ == 0)
                    {
                        if (BillList != null && BillList.Count > 0)
                        {
                            BillTable tempmeasure = BillList[BillList.Count - 1];
                            tempmeasure.PROJECT_ATTR = tempmeasure.PROJECT_ATTR +
                                                       billTable.PROJECT_ATTR;
                            return true;
                        }
                    }
                    // This is the same continuation case, except BILL_NAME is also present, so
                    // both the name and the attribute text are carried onto the previous entry.
                    if (string.IsNullOrEmpty(billTable.DISP_NO) && string.IsNullOrEmpty(billTable.BILL_CODE) && !string.IsNullOrEmpty(billTable.BILL_NAME) && !string.IsNullOrEmpty(billTable.PROJECT_ATTR)
                    && string.IsNullOrEmpty(billTable.UNIT) && billTable.QUANTITY == 0 && billTable.PRICE == 0 && billTable.TOTAL == 0 && billTable.ZGJ == 0)
                    {
                        if (BillList != null && BillList.Count > 0)
                        {
                            BillTable tempmeasure = BillList[BillList.Count - 1];
                            tempmeasure.PROJECT_ATTR = tempmeasure.PROJECT_ATTR +
                                                       billTable.PROJECT_ATTR;
                            tempmeasure.BILL_NAME = tempmeasure.BILL_NAME +
                                billTable.BILL_NAME;
                            return true;
                        }
                    }
                    // KIND is assigned only to rows that become real entries; merged rows never
                    // get one.
                    billTable.KIND = kind;

                    if (kind.Equals("02"))
                    {
                        // Each entry goes into exactly one of TB_billList or TBDE_billList. It is
                        // also added to BillList, which therefore holds every entry in sheet order
                        // and serves as the merge target above.
                        TB_billList.Add(billTable);
                    }
                    else
                    {
                        TBDE_billList.Add(billTable);
                    }
                    BillList.Add(billTable);
                    return true;
                }
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Measure"))
            {
                Measure measure = (Measure)dynamicModel;
                // The counter is incremented before use, so with count starting at 0 the first
                // measure gets SORT_NO 1.
                count = count + 1;
                // Only the trimmed length is checked here, with no numeric test as for bill codes,
                // so "A00000000001" counts as "02". A null or empty code gives "03".
                if (!string.IsNullOrEmpty(measure.MEASURE_CODE) && measure.MEASURE_CODE.Trim().Length == 12)
                {
                    measure.KIND = "02";
                }
                else
                {
                    measure.KIND = "03";
                }

                // The "N" format yields 32 hex digits without hyphens.
                measure.MEASURE_TABLE_ID = Guid.NewGuid().ToString("N");
                measure.SORT_NO = count;
                measure.PROJECT_ID = constructId;
                measure.CSHZMLB = (matchSheet.MatchName.Equals("施工组织措施项目清单计价表") ? "总价项目" : "单价项目");
                MeaList.Add(measure);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes so that literals survive inside '...'; for example, O'Neil becomes
        /// O''Neil. A null input stays null, and it then concatenates as an empty string between
        /// the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void AddProjectSummary(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (ProjectSummary model in ProSumList)
            {
                // Both builders are cleared for each model, so every statement carries only that
                // model's own columns.
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,SUMMARY_NAME,FORMULA_REMARK,TOTAL,PROJECT_SUMMARY_ID,PROJECT_ID,SORT_NO");
                // Numeric values are appended unquoted in their string form, while text values are
                // escaped and quoted.
                dataSB.Append("'" + EscapeSql(model.DISP_NO) + "','" + EscapeSql(model.SUMMARY_NAME) + "','" + EscapeSql(model.FORMULA_REMARK) + "'," + model.TOTAL + ",'" + EscapeSql(model.PROJECT_SUMMARY_ID) + "','" + EscapeSql(model.PROJECT_ID) + "'," + model.SORT_NO);

                // A column name and its value are appended together only when the value is
                // non-null, so the two lists stay aligned. For example, if only RATE is set, the
                // statement ends with ",SORT_NO,RATE" and ",7,0.03".
                if (model.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + model.RATE);
                }
                if (model.ARTIFICIAL_TOTAL != null)
                {
                    colSB.Append(",ARTIFICIAL_TOTAL");
                    dataSB.Append("," + model.ARTIFICIAL_TOTAL);
                }
                if (model.MATERIAL_TOTAL != null)
                {
                    colSB.Append(",MATERIAL_TOTAL");
                    dataSB.Append("," + model.MATERIAL_TOTAL);
                }
                if (model.MECHANICAL_TOTAL != null)
                {
                    colSB.Append(",MECHANICAL_TOTAL");
                    dataSB.Append("," + model.MECHANICAL_TOTAL);
                }
                if (model.JXSE != null)
                {
                    colSB.Append(",JXSE");
                    dataSB.Append("," + model.JXSE);
                }
                // Statements are only queued here; they are executed elsewhere, together with the
                // rest of sqlCollection.
                sqlCollection.Add("INSERT INTO obe_project_summary (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        protected override void SelectBillData(string constructId)
        {
            // OleDb binds '?' placeholders by position, so the parameter name is not used for
            // matching. A null constructId is passed as DBNull.
            string zbsql = @"select * from obe_bill_table where KIND = '02' and PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable zbdt = AccessHelper.ExecuteDatable(zbsql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", (object)constructId ?? DBNull.Value) });
            // The list is replaced rather than appended to, so repeated calls do not accumulate
            // rows.
            ZB_billList = new List<BillTable>();
            foreach (DataRow row in zbdt.Rows)
            {
                BillTable billTable = new BillTable();
                // Null database values become 0 for the sort number and "" for text fields, so
                // later string handling never meets null.
                billTable.SORT_NO = Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]);
                billTable.BILL_CODE = row["BILL_CODE"] is DBNull ? "" : row["BILL_CODE"].ToString();
                billTable.BILL_NAME = row["BILL_NAME"] is DBNull ? "" : row["BILL_NAME"].ToString();
                billTable.PROJECT_ATTR = row["PROJECT_ATTR"] is DBNull ? "" : row["PROJECT_ATTR"].ToString();
                billTable.UNIT = row["UNIT"] is DBNull ? "" : row["UNIT"].ToString();
                billTable.QUANTITY = ChangeData(row, "QUANTITY");
                billTable.PRICE = ChangeData(row, "PRICE");
                billTable.LIMITED_PRICE = ChangeData(row, "LIMITED_PRICE");
                billTable.TOTAL = ChangeData(row, "TOTAL");
                billTable.BILL_TABLE_ID = row["BILL_TABLE_ID"] is DBNull ? "" : row["BILL_TABLE_ID"].ToString();
                billTable.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();
                ChangeData(row, "RFEE");
                billTable.JFEE = ChangeData(row, "JFEE");
                billTable.ZGJ = ChangeData(row, "ZGJ");
                ZB_billList.Add(billTable);
            }
        }
    }
}
