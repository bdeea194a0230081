/*
 * Imports a bill-of-quantities workbook for bill type "05" and turns its rows into SQL for one
 * project. The property overrides give the shared ExcelDALBase import its type code, export file
 * name, template database path and report subfolder. While sheets are read, MeasureDeal and
 * AssignSpecialDeal place bill rows into TB_billList or TBDE_billList, and also into BillList, and
 * skip page and section total rows. The Add* methods turn the inherited ProSumList, BillList,
 * MeaList, MaterialList and OtherList into INSERT statements appended to sqlCollection.
 * SelectBillData reloads the project's KIND "02" bills from the database into ZB_billList.
 */
using WELRITEC.BillForm.Model;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Model;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// Description:工程Excel导入Helper
    /// Create date:2017年3月23日
    /// </summary>
    public class TDExcelHelper : ExcelDALBase
    {
        public override string BillType
        {

            get { return "05"; }
        }
        public override string ExportBillFileName
        {
            get { return "TDBillExModel.txt"; }
        }
        public override string BillTemplateDbPath
        {
            get
            {
                return CommonHelper.BillTemplateDbPath.TdbillTemplateDbPath;
            }
        }

        public override string CreateReportPath
        {
            get
            {
                return "\\TD";
            }
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal: a'b becomes a''b,
        /// giving 'a''b' once wrapped. A null value stays null, and concatenating null adds
        /// nothing, so it produces the literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Handles rows on any sheet whose MatchName contains "分部分项" when columns 0 and 1 are blank
        /// and column 2 has text. Such a row is read straight into TB_billList through AddRowData,
        /// and the method returns true to mark it as handled. Convert.ToString turns a missing cell
        /// (null) into "", so an absent cell counts as blank. Every other row returns false.
        /// </summary>
        protected override bool MeasureDeal(MatchSheet data, IRow row, Dictionary<string, int> dicAnalySis, ref bool isTypeMatchFail)
        {
            if (data.MatchName.Contains("分部分项") && string.IsNullOrEmpty(Convert.ToString(row.GetCell(0)))
            && string.IsNullOrEmpty(Convert.ToString(row.GetCell(1))) && !string.IsNullOrEmpty(Convert.ToString(row.GetCell(2))))
            {
                this.AddRowData<BillTable>(row, dicAnalySis, TB_billList, ref isTypeMatchFail);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds ZB_billList from scratch with the project's KIND "02" bills, in SORT_NO order,
        /// so that earlier contents are discarded. The project id is quote-escaped before it is
        /// placed in the query.
        /// </summary>
        protected override void SelectBillData(string constructId)
        {
            string strSql = "select * from obe_bill_table where KIND = '02' "
              + "and PROJECT_ID = '" + EscapeSql(constructId) + "' ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(strSql);
            ZB_billList = new List<BillTable>();
            foreach (DataRow dr in dt.Rows)
            {
                BillTable bt = new BillTable();
                // A DBNull SORT_NO becomes 0, and DBNull text columns become "", so no field is
                // left null by a missing database value.
                bt.SORT_NO =Convert.ToInt32( dr["SORT_NO"] is DBNull ? 0 : dr["SORT_NO"]);
                bt.BILL_CODE = dr["BILL_CODE"] is DBNull ? "" : dr["BILL_CODE"].ToString();
                bt.BILL_NAME = dr["BILL_NAME"] is DBNull ? "" : dr["BILL_NAME"].ToString();
                bt.PROJECT_ATTR = dr["PROJECT_ATTR"] is DBNull ? "" : dr["PROJECT_ATTR"].ToString();
                bt.UNIT = dr["UNIT"] is DBNull ? "" : dr["UNIT"].ToString();
                bt.QUANTITY = ChangeData(dr, "QUANTITY");
                bt.PRICE = ChangeData(dr, "PRICE");
                bt.TOTAL = ChangeData(dr, "TOTAL");
                bt.BILL_TABLE_ID = dr["BILL_TABLE_ID"] is DBNull ? "" : dr["BILL_TABLE_ID"].ToString();
                bt.DISP_NO = dr["DISP_NO"] is DBNull ? "" : dr["DISP_NO"].ToString();
                bt.RFEE = ChangeData(dr, "RFEE");
                bt.JFEE = ChangeData(dr, "JFEE");
                bt.ZGJ = ChangeData(dr, "ZGJ");
                ZB_billList.Add(bt);
            }
        }

        /// <summary>
        /// Acts only when the sheet maps to BillTable; for any other model it returns false. Every
        /// BillTable row returns true, including the total rows it drops, so none of them are
        /// processed further by this path.
        /// </summary>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            if (matchSheet.ExcelDataMath.ModelType.Equals(typeof(BillTable).Name))
            {
                BillTable bt = (BillTable)dynamicModel;
                string kind = string.Empty;
                string proAttr = string.Empty;
                // KIND "02" applies when IsOtherBill accepts the code, when the code is exactly 12
                // characters of digits with an optional sign and point (e.g. "010101001001"), or
                // when the code contains "补充清单". Any other code, for example "01-02", gets KIND
                // "03".
                if (IsOtherBill(bt.BILL_CODE) || (Regex.IsMatch(bt.BILL_CODE, @"^[+-]?\d*[.]?\d*$") && bt.BILL_CODE.Length == 12)||bt.BILL_CODE.Contains("补充清单"))
                {
                    kind = "02";
                }
                else
                {
                    kind = "03";
                }
                // Page and grand total rows are recognised by DISP_NO and dropped without being
                // stored. Examples are "本页小计", "合计", "合 计" (spaces removed before comparing) and
                // anything containing "表-", such as "表-08".
                if (!string.IsNullOrEmpty(bt.DISP_NO) &&
                    (bt.DISP_NO.Trim() == "本页小计" ||
                    bt.DISP_NO.Trim() == "本页合计" ||
                    bt.DISP_NO.Trim() == "合计" ||
                    bt.DISP_NO.Contains("表-")||bt.DISP_NO.Trim().Replace(" ","")=="合计"))
                {
                    return true;
                }
                else if (string.IsNullOrEmpty(bt.DISP_NO) && bt.BILL_NAME.Trim() == "分部小计")
                {
                    return true;
                }
                else
                {
                    // SORT_NO takes the current count without advancing it. PROJECT_ATTR is always
                    // set to the empty proAttr in this helper.
                    bt.SORT_NO = count;
                    bt.PROJECT_ID = constructId;
                    bt.PROJECT_ATTR = proAttr;
                    bt.KIND = kind;
                    // Code-like bills (KIND "02") go to TB_billList and the rest to TBDE_billList.
                    // BillList receives every kept row of either kind, and it is the list
                    // AddBillTable writes out.
                    if (kind.Equals("02"))
                        TB_billList.Add(bt);
                    else
                        TBDE_billList.Add(bt);
                    BillList.Add(bt);
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// Both builders are shared across iterations and cleared at the top of each loop. This
        /// keeps each INSERT limited to the current record's columns and values.
        /// </summary>
        protected override void AddProjectSummary(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (ProjectSummary summary in ProSumList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,SUMMARY_NAME,FORMULA_REMARK,TOTAL,PROJECT_SUMMARY_ID,PROJECT_ID,SORT_NO");
                // Text fields are escaped. TOTAL, the ids and SORT_NO are wrapped in quotes but
                // inserted as they are.
                dataSB.Append("'" + EscapeSql(summary.DISP_NO) +
                         "','" + EscapeSql(summary.SUMMARY_NAME) +
                         "','" + EscapeSql(summary.FORMULA_REMARK) +
                         "','" + summary.TOTAL +
                         "','" + summary.PROJECT_SUMMARY_ID +
                         "','" + summary.PROJECT_ID +
                         "','" + summary.SORT_NO + "'");
                sqlCollection.Add("INSERT INTO obe_project_summary (" + colSB.ToString() +
                ") VALUES(" + dataSB.ToString() + ")");
            }
        }

        /// <summary>
        /// Builds one INSERT into obe_bill_table per BillList entry, in list order. The eight fixed
        /// columns are quoted text; the nullable amounts follow.
        /// </summary>
        protected override void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (BillTable bill in BillList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,BILL_CODE,BILL_NAME,UNIT,BILL_TABLE_ID,SORT_NO,PROJECT_ID,KIND");
                dataSB.Append("'" + EscapeSql(bill.DISP_NO) +
                             "','" + EscapeSql(bill.BILL_CODE) +
                             "','" + EscapeSql(bill.BILL_NAME) +
                             "','" + EscapeSql(bill.UNIT) +
                             "','" + bill.BILL_TABLE_ID +
                             "','" + bill.SORT_NO +//用来标记excel导入时的顺序
                             "','" + EscapeSql(bill.PROJECT_ID) +
                             "','" + bill.KIND + "'");
                // QUANTITY, PRICE and TOTAL are added unquoted, and only when they have a value.
                // For QUANTITY 2.5 and PRICE null, the statement gains ",QUANTITY" and ",2.5", and
                // the PRICE column is left out of the statement entirely.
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
                sqlCollection.Add("INSERT INTO obe_bill_table (" + colSB.ToString() +
                ") VALUES(" + dataSB.ToString() + ")");
            }
        }
        /// <summary>
        /// Builds one INSERT into obe_measure_table per MeaList entry. The quoted text columns come
        /// first, then QUANTITY, PRICE and TOTAL when they are set.
        /// </summary>
        protected override void AddMeasure(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (Measure measure in MeaList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,MEASURE_NAME,MEASURE_TABLE_ID,UNIT,SORT_NO,PROJECT_ID");
                dataSB.Append("'" + EscapeSql(measure.DISP_NO) +
                         "','" + EscapeSql(measure.MEASURE_NAME) +
                         "','" + measure.MEASURE_TABLE_ID +
                         "','" + EscapeSql(measure.UNIT) +
                         "','" + measure.SORT_NO +
                         "','" + measure.PROJECT_ID + "'");
                if (measure.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + measure.QUANTITY);
                }
                if (measure.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + measure.PRICE);
                }
                if (measure.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + measure.TOTAL);
                }
                sqlCollection.Add("INSERT INTO obe_measure_table (" + colSB.ToString() +
                ") VALUES(" + dataSB.ToString() + ")");
            }
        }
        /// <summary>
        /// Builds one INSERT into obe_material_summary per material, writing the model's Guid into
        /// MATERIAL_SUMMARY_ID. Only QUANTITY and PRICE are optional numeric columns here.
        /// </summary>
        protected override void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (Material model in MaterialList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,PROJECT_ID,SORT_NO,MATERIAL_SUMMARY_ID");
                dataSB.Append("'" + EscapeSql(model.DISP_NO) +
                         "','" + EscapeSql(model.MATERIAL_CODE) +
                         "','" + EscapeSql(model.MATERIAL_NAME) +
                         "','" + EscapeSql(model.SPECIFICATION) +
                         "','" + EscapeSql(model.UNIT) +
                         "','" + EscapeSql(model.REMARK) +
                         "','" + model.PROJECT_ID +
                         "','" + model.SORT_NO + "','" + model.Guid + "'");
                if (model.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + model.QUANTITY);
                }
                if (model.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + model.PRICE);
                }
                sqlCollection.Add("INSERT INTO obe_material_summary (" + colSB.ToString() +
                ") VALUES(" + dataSB.ToString() + ")");
            }
        }
        /// <summary>
        /// Builds one INSERT into obe_extra_table per OtherList entry. Up to four optional amounts
        /// are appended unquoted, each one only if it is non-null.
        /// </summary>
        protected override void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            foreach (OtherProject model in OtherList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,EXTRA_NAME,UNIT,SORT_NO,EXTRA_TABLE_ID,PROJECT_ID");
                dataSB.Append("'" + EscapeSql(model.DISP_NO) +
                         "','" + EscapeSql(model.EXTRA_NAME) +
                         "','" + EscapeSql(model.UNIT) +
                         "','" + model.SORT_NO +
                         "','" + model.EXTRA_TABLE_ID +
                         "','" + model.PROJECT_ID + "'");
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
                if (model.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + model.TOTAL);
                }
                if (model.PROJECT_AMOUNT != null)
                {
                    colSB.Append(",PROJECT_AMOUNT");
                    dataSB.Append("," + model.PROJECT_AMOUNT);
                }

                sqlCollection.Add("INSERT INTO obe_extra_table (" + colSB.ToString() +
                ") VALUES(" + dataSB.ToString() + ")");
            }
        }
    }
}
