/*
 * Imports spreadsheet sheets for bill type "05". MeasureDeal and AssignSpecialDeal sort parsed
 * bill rows into TB_billList, TBDE_billList and BillList on ExcelDALBase, and SelectBillData loads
 * the project's stored KIND 02 bills into ZB_billList. The Add methods then turn ProSumList,
 * BillList, MeaList, MaterialList and OtherList into INSERT statements queued in sqlCollection,
 * one per item. Each Add method clears the two builders it is given before every item and adds a
 * nullable numeric column only when it has a value.
 */
using WELRITEC.Bill.HB.DBUtility;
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
    public class TDExcelHelper : ExcelDALBase
    {
        /// <summary>
        /// Returns an empty string for null; otherwise it doubles every single quote so the text
        /// can sit inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        #region 公用类
        public override string BillType
        {
            get
            {
                // SXExcelHelper returns "06" for the same property.
                return "05";
            }
        }
        public override string ExportBillFileName
        {
            get
            {
                return "TDBillExModel.txt";
            }
        }
        public override string BillTemplateDbPath
        {
            get
            {
                return BillCommonHelper.BillTemplateDbPath.TdbillTemplateDbPath;
            }
        }
        public override string CreateReportPath
        {
            get
            {
                return @"\TD";
            }
        }

        /// <summary>
        /// A bill row with blank first two cells and text in the third is added straight to
        /// TB_billList. A cell that was never created counts as blank.
        /// </summary>
        protected override bool MeasureDeal(MatchSheet data, IRow row, Dictionary<string, List<int>> dicAnalySis, ref bool isTypeMatchFail)
        {
            // Only sheets whose match name contains 分部分项 are examined. For every other sheet, and
            // for rows that fail the blank-cell test, false is returned and this method adds
            // nothing.
            if (data.MatchName.Contains("分部分项"))
            {
                if (string.IsNullOrEmpty(Convert.ToString(row.GetCell(0))) && string.IsNullOrEmpty(Convert.ToString(row.GetCell(1))) && !string.IsNullOrEmpty(Convert.ToString(row.GetCell(2))))
                {
                    AddRowData<BillTable>(row, dicAnalySis, ExcelDALBase.TB_billList, ref isTypeMatchFail);
                    return true;
                }
            }
            return false;
        }
        protected override void SelectBillData(string constructId)
        {
            string sql = "select * from obe_bill_table where KIND = '02' and PROJECT_ID = ? ORDER BY SORT_NO";
            // OleDb binds ? by position, and a null project id is sent as an empty string.
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            // The list is rebuilt on each call. Unlike SXExcelHelper, this reads ZGJ and skips
            // CFEE, MANAGER_FEE and RFEE_PRICE.
            ExcelDALBase.ZB_billList = new List<BillTable>();
            foreach (DataRow item in dt.Rows)
            {
                BillTable bt = new BillTable();
                // A DBNull SORT_NO becomes 0, and DBNull text columns become empty strings.
                bt.SORT_NO = Convert.ToInt32(item["SORT_NO"] is DBNull ? 0 : item["SORT_NO"]);
                bt.BILL_CODE = item["BILL_CODE"] is DBNull ? "" : item["BILL_CODE"].ToString();
                bt.BILL_NAME = item["BILL_NAME"] is DBNull ? "" : item["BILL_NAME"].ToString();
                bt.PROJECT_ATTR = item["PROJECT_ATTR"] is DBNull ? "" : item["PROJECT_ATTR"].ToString();
                bt.UNIT = item["UNIT"] is DBNull ? "" : item["UNIT"].ToString();
                bt.QUANTITY = ChangeData(item, "QUANTITY");
                bt.PRICE = ChangeData(item, "PRICE");
                bt.TOTAL = ChangeData(item, "TOTAL");
                bt.BILL_TABLE_ID = item["BILL_TABLE_ID"] is DBNull ? "" : item["BILL_TABLE_ID"].ToString();
                bt.DISP_NO = item["DISP_NO"] is DBNull ? "" : item["DISP_NO"].ToString();
                // A null labour fee becomes 0, while JFEE and ZGJ may stay null.
                bt.RFEE = ChangeData(item, "RFEE") ?? 0;
                bt.JFEE = ChangeData(item, "JFEE");
                bt.ZGJ = ChangeData(item, "ZGJ");
                ExcelDALBase.ZB_billList.Add(bt);

            }
        }
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, dynamic dynamicModel, ref int count, string constructId)
        {
            //分部分项部分
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                BillTable billTemp = (BillTable)dynamicModel;

                string kind = string.Empty;
                string str = string.Empty;
                // Kind is decided before the skip checks. A 12-character numeric code, a code
                // IsOtherBill accepts, or one containing 补充清单 gives 02, and anything else gives
                // 03.
                if ((Regex.IsMatch(billTemp.BILL_CODE, @"^[+-]?\d*[.]?\d*$") && billTemp.BILL_CODE.Length == 12) || IsOtherBill(billTemp.BILL_CODE) || billTemp.BILL_CODE.Contains("补充清单"))
                {
                    kind = "02";
                }
                else
                {
                    kind = "03";
                }
                // A row is dropped as a page or sheet total if its trimmed display number is 本页小计,
                // 本页合计 or 合计. It is also dropped if the number contains "表-" or reads 合计 once
                // inner spaces are removed, as in "合 计".
                if (!string.IsNullOrEmpty(billTemp.DISP_NO) && ((billTemp.DISP_NO.Trim() == "本页小计" || billTemp.DISP_NO.Trim() == "本页合计" || billTemp.DISP_NO.Trim() == "合计" || billTemp.DISP_NO.Contains("表-")) ||
                                                               (billTemp.DISP_NO.Trim().Replace(" ", "") == "合计")))
                {
                    return true;
                }
                else if (string.IsNullOrEmpty(billTemp.DISP_NO) && billTemp.BILL_NAME.Trim() == ("分部小计"))
                {
                    // A blank display number with the name 分部小计 marks a section subtotal, which is
                    // also dropped.
                    return true;
                }
                else
                {
                    billTemp.SORT_NO = count;
                    billTemp.PROJECT_ID = constructId;
                    // str is never changed, so PROJECT_ATTR is always set to an empty string here.
                    billTemp.PROJECT_ATTR = str;
                    billTemp.KIND = kind;
                }
                // Kind 02 rows go to TB_billList and others to TBDE_billList. Every kept row is
                // also added to BillList, which AddBillTable writes.
                if (kind.Equals("02"))
                    ExcelDALBase.TB_billList.Add(billTemp);
                else
                    TBDE_billList.Add(billTemp);
                ExcelDALBase.BillList.Add(billTemp);
                return true;
            }

            return false;
        }

        //添加主要费用合计信息
        protected override void AddProjectSummary(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Inserts one row per ProSumList item. Unlike the numeric columns in the other Add
            // methods, TOTAL and SORT_NO are written inside quotes as text literals.
            foreach (var item in ExcelDALBase.ProSumList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,SUMMARY_NAME,FORMULA_REMARK,TOTAL,PROJECT_SUMMARY_ID,PROJECT_ID,SORT_NO");
                dataSB.Append("'" + EscapeSql(item.DISP_NO) + "','" + EscapeSql(item.SUMMARY_NAME) + "','" + EscapeSql(item.FORMULA_REMARK) + "','" + item.TOTAL.ToString() + "','"
                    + EscapeSql(item.PROJECT_SUMMARY_ID) + "','" + EscapeSql(item.PROJECT_ID) + "','" + item.SORT_NO.ToString() + "'");
                sqlCollection.Add("INSERT INTO obe_project_summary (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }


        protected override void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Walks BillList, so both kind 02 and kind 03 rows are inserted. SORT_NO is quoted,
            // and QUANTITY, PRICE and TOTAL follow only when set.
            foreach (var item in ExcelDALBase.BillList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,BILL_CODE,BILL_NAME,UNIT,BILL_TABLE_ID,SORT_NO,PROJECT_ID,KIND");
                dataSB.Append("'" + EscapeSql(item.DISP_NO) + "','" + EscapeSql(item.BILL_CODE) + "','" + EscapeSql(item.BILL_NAME) + "','" + EscapeSql(item.UNIT) + "','" + EscapeSql(item.BILL_TABLE_ID) + "','"
                    + item.SORT_NO.ToString() + "','" + EscapeSql(item.PROJECT_ID) + "','" + EscapeSql(item.KIND) + "'");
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
                sqlCollection.Add("INSERT INTO obe_bill_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }
        protected override void AddMeasure(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Measures carry no code or kind column here. Only display number, name, id, unit,
            // sort number and project are written before the optional numbers.
            foreach (var item in ExcelDALBase.MeaList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,MEASURE_NAME,MEASURE_TABLE_ID,UNIT,SORT_NO,PROJECT_ID");
                dataSB.Append("'" + EscapeSql(item.DISP_NO) + "','" + EscapeSql(item.MEASURE_NAME) + "','" + EscapeSql(item.MEASURE_TABLE_ID) + "','" +
                    EscapeSql(item.UNIT) + "','" + item.SORT_NO.ToString() + "','" + EscapeSql(item.PROJECT_ID) + "'");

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
                sqlCollection.Add("INSERT INTO obe_measure_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        protected override void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (var item in ExcelDALBase.MaterialList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,PROJECT_ID,SORT_NO,MATERIAL_SUMMARY_ID");
                // MATERIAL_SUMMARY_ID takes the model's Guid property. The material insert has no
                // TOTAL column, only an optional QUANTITY and PRICE.
                dataSB.Append("'" + EscapeSql(item.DISP_NO) + "','" + EscapeSql(item.MATERIAL_CODE) + "','" + EscapeSql(item.MATERIAL_NAME) + "','" + EscapeSql(item.SPECIFICATION) + "','" + EscapeSql(item.UNIT) + "','" +
                    EscapeSql(item.REMARK) + "','" + EscapeSql(item.PROJECT_ID) + "','" + item.SORT_NO.ToString() + "','" + EscapeSql(item.Guid) + "'");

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

                sqlCollection.Add("INSERT INTO obe_material_summary (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }
        protected override void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Each extra item is written with six quoted columns, then up to four optional
            // numbers.
            foreach (var item in ExcelDALBase.OtherList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,EXTRA_NAME,UNIT,SORT_NO,EXTRA_TABLE_ID,PROJECT_ID");
                dataSB.Append("'" + EscapeSql(item.DISP_NO) + "','" + EscapeSql(item.EXTRA_NAME) + "','" + EscapeSql(item.UNIT) + "','" +
                    item.SORT_NO.ToString() + "','" + EscapeSql(item.EXTRA_TABLE_ID) + "','" + EscapeSql(item.PROJECT_ID) + "'");

                // The column is spelled TOTAl_WITH_TAX, the same as the model property. A row with
                // none of the four amounts inserts just the six text columns.
                if (item.TOTAl_WITH_TAX != null)
                {
                    colSB.Append(",TOTAl_WITH_TAX");
                    dataSB.Append("," + item.TOTAl_WITH_TAX.ToString());
                }
                if (item.JLDJ != null)
                {
                    colSB.Append(",JLDJ");
                    dataSB.Append("," + item.JLDJ.ToString());
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL.ToString());
                }

                if (item.PROJECT_AMOUNT != null)
                {
                    colSB.Append(",PROJECT_AMOUNT");
                    dataSB.Append("," + item.PROJECT_AMOUNT.ToString());
                }

                sqlCollection.Add("INSERT INTO obe_extra_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }
        #endregion
    }
}
