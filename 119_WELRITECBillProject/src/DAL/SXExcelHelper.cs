/*
 * Imports spreadsheet sheets for bill type "06" into a project. AssignSpecialDeal sorts each
 * parsed row into bill, measure or material lists held on ExcelDALBase. The check methods compare
 * those lists with stored data, and the Add and Delet methods queue SQL text in sqlCollection
 * rather than running it. SelectSpecialData fills the static oldMaterialList from stored rows with
 * DATASOURCE 0 and ISJUDGE 1. AssignSpecialDeal and MeasureMatch both read that list, so it must
 * be loaded before either runs. SpecialDealMatch re-checks totals, and any entry in MatchErrorList
 * turns the result into MATCH_FAIL.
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
    public class SXExcelHelper : ExcelDALBase
    {
        /// <summary>
        /// Static, so every instance shares it. Each SelectSpecialData call replaces it wholesale,
        /// and it stays null until the first such call.
        /// </summary>
        private static List<DataRow> oldMaterialList;

        /// <summary>
        /// Returns an empty string for null; otherwise it doubles each single quote, so it's
        /// becomes it''s when placed inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        ///  清单中的措施项目是老措施项目匹配
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool IsOtherMeasure(string code)
        {
            bool blTrue = false;
            // A linear search of oldMeasureList by exact, case-sensitive MEASURE_CODE, where the
            // first matching row wins.
            DataRow oldMeasureRow = ExcelDALBase.oldMeasureList.Find(tl =>
            {
                if (tl["MEASURE_CODE"].ToString().Equals(code))
                    return true;
                return false;
            });
            // On a match, the shared fields dataName and dataContent are overwritten with the
            // stored name and attribute text. With no match, they keep whatever an earlier call
            // left in them.
            if (oldMeasureRow != null)
            {
                dataName = oldMeasureRow["MEASURE_NAME"].ToString();
                dataContent = oldMeasureRow["PROJECT_ATTR"].ToString();
                blTrue = true;
            }

            return blTrue;
        }

        #region 重要匹配

        private void DeviceMatch()
        {
            // Passes the sheet title plus the headers of the index, quantity, unit price and
            // amount columns to CheckTotalItems.
            CheckTotalItems("表1-15 主要材料、设备明细表", "序号", "数量", "单价(元)", "合价(元)");
        }

        private void SingleMeasureMatch()
        {
            // Only measures tagged "单价项目" by AssignSpecialDeal are checked, which means rows from
            // sheets whose match name contains "单价措施项目".
            var list = ExcelDALBase.MeaList.FindAll(c => c.CSHZMLB.Equals("单价项目"));
            foreach (var item in list)
            {
                double quantity;
                // A value that does not parse leaves the variable at 0, so a blank price makes the
                // expected amount 0.
                double.TryParse(item.QUANTITY.ToString(), out quantity);
                double price;
                double.TryParse(item.PRICE.ToString(), out price);
                double total;
                double.TryParse(item.TOTAL.ToString(), out total);
                // The expected amount is quantity times price rounded to two places. For quantity
                // 4 and price 2.5 it is 10, and a stated total of 10.2 gives a difference of 0.2,
                // which is compared with AllowableError.
                double disp_total = Math.Round(quantity * price, 2);
                if (Convert.ToDecimal(Math.Abs(disp_total - total)) > AllowableError)
                {
                    MatchErrorList.Add(new MatchResult { Disp = item.DISP_NO, Content = " <单价措施项目清单与计价表> 金额校验失败：\r\n 统计金额：" + total.ToString() + "; 校验金额：" + disp_total.ToString() });
                }
            }
        }


        #endregion

        #region 公用类
        /// <summary>
        /// SXExcelHelper identifies itself as "06", while TDExcelHelper returns "05".
        /// </summary>
        public override string BillType
        {
            get
            {
                return "06";
            }
        }
        public override string ExportBillFileName
        {
            get
            {
                return "SXBillExModel.txt";
            }
        }
        public override string BillTemplateDbPath
        {
            get
            {
                return BillCommonHelper.BillTemplateDbPath.SxbillTemplateDbPath;
            }
        }
        public override string CreateReportPath
        {
            get
            {
                return @"\Sx";
            }
        }
        protected override void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Both builders are emptied at the start of each pass, so one pair serves every
            // material. Each material yields one INSERT added to sqlCollection.
            foreach (var item in ExcelDALBase.MaterialList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                // Text columns are escaped and quoted, and SORT_NO follows unquoted as a number.
                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,MATERIAL_SUMMARY_ID,PROJECT_ID,KIND,IS_ZGJ,DATA_TYPE,ZLDJ,SDSJ,DELIVERY_PLACE,PROVIDER,SORT_NO");
                dataSB.Append("'" + EscapeSql(item.DISP_NO) + "','" + EscapeSql(item.MATERIAL_CODE) + "','" + EscapeSql(item.MATERIAL_NAME) + "','"
                    + EscapeSql(item.SPECIFICATION) + "','" + EscapeSql(item.UNIT) + "','" + EscapeSql(item.REMARK) + "','" + EscapeSql(item.MATERIAL_SUMMARY_ID) + "','" + EscapeSql(item.PROJECT_ID) + "','"
                    + EscapeSql(item.KIND) + "','" + EscapeSql(item.IS_ZGJ) + "','" + EscapeSql(item.DATA_TYPE) + "','" + EscapeSql(item.ZLDJ) + "','" + EscapeSql(item.SDSJ) + "','" + EscapeSql(item.DELIVERY_PLACE) + "','" + EscapeSql(item.PROVIDER) + "'" +
                    "," + item.SORT_NO.ToString());

                // A nullable numeric column is added to both lists only when it has a value, so a
                // missing quantity leaves QUANTITY out of the statement entirely.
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
                if (item.DATASOURCE != null)
                {
                    colSB.Append(",DATASOURCE");
                    dataSB.Append("," + item.DATASOURCE.ToString());
                }
                if (item.ISJUDGE != null)
                {
                    colSB.Append(",ISJUDGE");
                    dataSB.Append("," + item.ISJUDGE.ToString());
                }
                sqlCollection.Add("INSERT INTO obe_material_summary (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }
        public override void DeletData(string constructId)
        {
            string sql = string.Empty;
            // Every row of these eight tables that belongs to the project is removed.
            string[] otherTables = { "obe_project_summary", "obe_bill_table", "obe_extra_table", "obe_provisional_sums", "obe_tax_fees", "obe_day_works", "obe_add_tax", "obe_jxs_tax" };
            foreach (string table in otherTables)
            {
                sql = "DELETE FROM " + table + " where PROJECT_ID = '" + EscapeSql(constructId) + "'";
                sqlCollection.Add(sql);
            }
            // Only rows with datasource 1 are removed here, which is the value AssignSpecialDeal
            // gives imported materials and measures. Rows with datasource 0, which
            // SelectSpecialData reads as reference, are kept.
            sql = "DELETE FROM obe_material_summary where PROJECT_ID = '" + EscapeSql(constructId) + "' and datasource=1";
            sqlCollection.Add(sql);
            sql = "DELETE FROM obe_measure_table where PROJECT_ID = '" + EscapeSql(constructId) + "' and datasource=1";
            sqlCollection.Add(sql);
        }
        protected override void SelectBillData(string constructId)
        {
            // OleDb binds the ? placeholder by position, so the parameter name has no effect. A
            // null project id is sent as an empty string.
            string sql = "select * from obe_bill_table where KIND = '02' and PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            // The list is replaced rather than appended to, so it holds only this project's stored
            // KIND 02 rows in SORT_NO order.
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
                // The labour fee is copied into the bill item.
                bt.RFEE = ChangeData(item, "RFEE") ?? 0;
                bt.CFEE = ChangeData(item, "CFEE");
                bt.JFEE = ChangeData(item, "JFEE");
                bt.MANAGER_FEE = ChangeData(item, "MANAGER_FEE");
                bt.RFEE_PRICE = item["RFEE_PRICE"] is DBNull ? "" : item["RFEE_PRICE"].ToString();
                ExcelDALBase.ZB_billList.Add(bt);
            }
        }
        protected override void SelectSpecialData(string constructId)
        {
            // Only stored rows with DATASOURCE 0 and ISJUDGE 1 are kept. Imported rows carry
            // DATASOURCE 1, so they never enter this list.
            string sql = "select * from obe_material_summary where PROJECT_ID = ? and DATASOURCE=0 and ISJUDGE=1 ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            oldMaterialList = new List<DataRow>();
            foreach (DataRow item in dt.Rows)
            {
                oldMaterialList.Add(item);
            }
        }

        /// <summary>
        /// Excel解析的特殊处理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="matchSheet"></param>
        /// <param name="dynamicModel"></param>
        /// <param name="count"></param>
        /// <param name="constructId"></param>
        /// <returns></returns>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, dynamic dynamicModel, ref int count, string constructId)
        {
            //分部分项部分
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                // A true result means the row was dealt with here, either stored or dropped. Only
                // a model type that matches none of the three branches returns false.
                BillTable billTemp = (BillTable)dynamicModel;

                string kind = string.Empty;

                // A row with a bill code but no display number is dropped. So is a row whose
                // normalized display number contains 小计 or 合计.
                if (string.IsNullOrEmpty(billTemp.DISP_NO) && !string.IsNullOrEmpty(billTemp.BILL_CODE))
                {
                    return true;
                }
                else if (!string.IsNullOrEmpty(billTemp.DISP_NO) && (GetStandardValue(billTemp.DISP_NO).Contains("小计") || GetStandardValue(billTemp.DISP_NO).Contains("合计")))
                {
                    return true;
                }
                else
                {
                    // When IsOtherBill accepts the code, the row becomes kind 02. Its name and
                    // attribute text are then replaced with the current dataName and dataContent
                    // values.
                    if (IsOtherBill(billTemp.BILL_CODE))
                    {
                        kind = "02";
                        billTemp.BILL_NAME = dataName;
                        billTemp.PROJECT_ATTR = dataContent;
                    }
                    else if ((Regex.IsMatch(billTemp.BILL_CODE, @"^[+-]?\d*[.]?\d*$") && billTemp.BILL_CODE.Length == 12) || billTemp.BILL_CODE.Contains("补充清单"))
                    {
                        // A 12-character code made of digits with an optional sign and point, such
                        // as 010101001001, is kind 02. So is any code containing 补充清单. An 11-digit
                        // code such as 01010100100 falls through to kind 03.
                        kind = "02";
                    }
                    else
                    {
                        kind = "03";
                    }
                }
                // Each stored row gets a new 32-digit hex id without hyphens. SORT_NO takes count
                // as passed in, and this method does not change count.
                billTemp.BILL_TABLE_ID = Guid.NewGuid().ToString("N");
                billTemp.SORT_NO = count;
                billTemp.PROJECT_ID = constructId;
                billTemp.KIND = kind;
                // Kind 02 rows go to TB_billList and all others to TBDE_billList, and every stored
                // row is also added to BillList.
                if (kind.Equals("02"))
                    ExcelDALBase.TB_billList.Add(billTemp);
                else
                    TBDE_billList.Add(billTemp);
                ExcelDALBase.BillList.Add(billTemp);

                return true;
            }
            //措施项目
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Measure"))
            {
                // The counter rises before the skip checks, so dropped rows still use up a sort
                // number. With two measures, then a total row, then another measure, the kept rows
                // get 1, 2 and 4.
                measureCount++;
                Measure drTemp = (Measure)dynamicModel;

                string kind = string.Empty;

                // Three kinds of row are dropped: rows with a code but no display number, rows
                // that CheckStringChinese flags, and subtotal or total rows.
                if (string.IsNullOrEmpty(drTemp.DISP_NO) && !string.IsNullOrEmpty(drTemp.MEASURE_CODE))
                {
                    return true;
                }
                else if (CheckStringChinese(drTemp.DISP_NO))
                {
                    return true;
                }
                else if (!string.IsNullOrEmpty(drTemp.DISP_NO) && (GetStandardValue(drTemp.DISP_NO).Contains("小计") || GetStandardValue(drTemp.DISP_NO).Contains("合计")))
                {
                    return true;
                }
                else
                {
                    // A measure line becomes kind 02 if its code is in oldMeasureList or its
                    // display number has no point, such as "1". It is still 03 if that number is
                    // blank once line breaks and spaces are removed. "1.1" with an unknown code
                    // becomes 03.
                    if (IsOtherMeasure(drTemp.MEASURE_CODE) || (!string.IsNullOrEmpty(drTemp.DISP_NO) && !drTemp.DISP_NO.Contains(".")))
                    {
                        kind = drTemp.DISP_NO.Replace("\r", "").Replace("\n", "").Trim().Equals(string.Empty) ? "03" : "02";
                    }
                    else
                    {
                        kind = "03";
                    }

                    // A null code is stored as an empty string.
                    drTemp.MEASURE_CODE = drTemp.MEASURE_CODE == null ? string.Empty : drTemp.MEASURE_CODE;
                    drTemp.MEASURE_TABLE_ID = Guid.NewGuid().ToString("N");
                    drTemp.SORT_NO = measureCount;//序号
                    drTemp.PROJECT_ID = constructId;
                    drTemp.KIND = kind;
                    drTemp.SheetName = matchSheet.SheetName;
                    // This tag decides which rows SingleMeasureMatch checks later.
                    drTemp.CSHZMLB = matchSheet.MatchName.Contains("单价措施项目") ? "单价项目" : "总价项目";
                    // The value 1 matches the datasource=1 filter that DeletData uses on
                    // obe_measure_table.
                    drTemp.DAtASOURCE = 1;
                    ExcelDALBase.MeaList.Add(drTemp);
                    return true;
                }
            }
            //材料费部分
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Material"))
            {
                Material materialTemp = (Material)dynamicModel;
                if (matchSheet.ExcelDataMath.SheetName.Equals("主要材料、设备明细表"))
                {
                    // On the main material sheet, a row missing either its code or its name is
                    // dropped.
                    if (string.IsNullOrEmpty(materialTemp.MATERIAL_CODE) || string.IsNullOrEmpty(materialTemp.MATERIAL_NAME))
                    {
                        return true;
                    }
                    // ISJUDGE is 1 only when a reference row has both the same code and the same
                    // name.
                    materialTemp.ISJUDGE = oldMaterialList.Exists(c => c["MATERIAL_CODE"].ToString().Equals(materialTemp.MATERIAL_CODE) && c["MATERIAL_NAME"].ToString().Equals(materialTemp.MATERIAL_NAME)) ? 1 : 0;
                    // KIND 04 is the value MeasureMatch filters on.
                    materialTemp.KIND = "04";
                    materialTemp.IS_ZGJ = "否";
                    materialTemp.DATA_TYPE = "02";
                    materialTemp.DATASOURCE = 1;
                }
                else
                {
                    // Rows from every other material sheet are kept without a code or name check
                    // and with ISJUDGE 0.
                    materialTemp.KIND = "00";
                    materialTemp.IS_ZGJ = "是";
                    materialTemp.DATA_TYPE = "03";
                    materialTemp.ISJUDGE = 0;
                    materialTemp.DATASOURCE = 1;
                }
                ExcelDALBase.MaterialList.Add(materialTemp);
                return true;
            }

            return false;
        }



        protected override BillCommonHelper.IMPORT_RESULT MeasureMatch(string constructId)
        {
            List<Material> materialMainItem = ExcelDALBase.MaterialList.FindAll(c => c.KIND == "04");
            // Every reference row in oldMaterialList must have a KIND 04 imported row with the
            // same code. Unlike the ISJUDGE test, names are not compared here.
            List<DataRow> noItem = oldMaterialList.FindAll(c => !materialMainItem.Exists(d => d.MATERIAL_CODE.Equals(c["MATERIAL_CODE"].ToString())));//主要材料 
            // An empty reference list gives SUCCESS at once.
            if (noItem == null || noItem.Count == 0)
            {
                return BillCommonHelper.IMPORT_RESULT.SUCCESS;
            }
            else
            {
                // Each missing reference material adds one error that names the material and its
                // code but carries no display number.
                noItem.ForEach(c => MatchErrorList.Add(new MatchResult { Content = " 《主要材料、设备明细表》 缺少项：" + c["MATERIAL_NAME"].ToString() + "，项目编码：" + c["MATERIAL_CODE"].ToString() }));
                return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
            }
        }
        protected override BillCommonHelper.IMPORT_RESULT SpecialDealMatch(string constructId)
        {
            //重要校验
            DeviceMatch();
            SingleMeasureMatch();

            // MatchErrorList is not cleared here, so entries added by earlier steps also produce
            // MATCH_FAIL.
            if (MatchErrorList.Count > 0)
            {
                return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
            }

            return BillCommonHelper.IMPORT_RESULT.SUCCESS;
        }

        #endregion

    }
}
