/*
 * Excel import helper for bill type "04". AssignSpecialDeal is called once per sheet row and sorts
 * bill and measure rows into the shared ExcelDALBase lists. Bill rows can also be skipped, or
 * merged into the bill row before them. AddProjectSummary turns each entry of
 * ExcelDALBase.ProSumList into INSERT text, and SelectBillData reloads the project's stored KIND
 * "02" bill rows into ZB_billList. SQL is built as text: values pass through SqlValue, and inserts
 * are queued in sqlCollection, not run here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NPOI.HSSF.UserModel;
using WELRITEC.BillForm.Model;
using CommonHelper;
using NPOI.SS.UserModel;
using WELRITEC.BillForm.DataModel;
using System.Text.RegularExpressions;
using WELRITEC.BaseLibrary.Log;
using System.Data;
using WELRITEC.BillForm.BLL;

namespace WELRITEC.BillForm.DAL
{
    public class BqzbExcelDalHelper : ExcelDALBase
    {
        public static bool stcIsSuccess = false;

        public static string dataName;

        public static string dataContent;

        public static string errStr = string.Empty;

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
            get { return CommonHelper.BillTemplateDbPath.BqzbBillTemplateDbPath; }
        }

        public override string CreateReportPath
        {
            get { return @"\BQZB"; }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// a'b becomes a''b; Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns true once a row of a handled model type has been skipped, merged or stored. Only
        /// "BillTable" and "Measure" are handled here; any other model type returns false
        /// untouched.
        /// </summary>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                BillTable entity = (BillTable)dynamicModel;
                string kind = string.Empty;
                string dataName = string.Empty;
                string dataContent = string.Empty;

                // 正则表达式验证是否为12位数字
                if (Regex.IsMatch(entity.BILL_CODE, @"^[+-]?\d*[.]?\d*$") && entity.BILL_CODE.Length == 12 || entity.BILL_CODE.Contains("补充清单"))
                {
                    // && binds before ||, so kind "02" needs either a 12-character code of digits
                    // (with an optional sign and one optional dot) or a code containing "补充清单".
                    // For example, "010101001001" gives 02, while an 11-digit code falls through
                    // to 03.
                    kind = "02";
                }
                else
                {
                    kind = "03";
                }

                string billName = entity.BILL_NAME;
                string strPROJECT_ATTR = entity.PROJECT_ATTR;
                double? dQUANTITY = entity.QUANTITY;
                double? dPRICE = entity.PRICE;
                double? dTOTAL = entity.TOTAL;
                string strDISP_NO = entity.DISP_NO;
                double? dZGJ = entity.ZGJ;

                // Rows whose DISP_NO is "本页小计" or "合计" (also after removing inner spaces, so "合 计"
                // matches) or contains "表-" are dropped by returning true without storing
                // anything.
                if (!string.IsNullOrEmpty(entity.DISP_NO) && (entity.DISP_NO.Trim() == "本页小计" || entity.DISP_NO.Trim() == "合计" || entity.DISP_NO.Contains("表-") || entity.DISP_NO.Trim().Replace(" ","") =="合计"))
                {
                    return true;
                }
                #region 前续工序描述
                else if (string.IsNullOrEmpty(strDISP_NO) && string.IsNullOrEmpty(entity.BILL_CODE) && string.IsNullOrEmpty(entity.BILL_NAME) && !string.IsNullOrEmpty(strPROJECT_ATTR) && string.IsNullOrEmpty(entity.UNIT) &&
                        dQUANTITY == 0 && dPRICE == 0 && dTOTAL == 0 && dZGJ == 0 && ExcelDALBase.BillList != null && ExcelDALBase.BillList.Count > 0)
                {
                    // A row holding only PROJECT_ATTR, with every number exactly 0, continues the
                    // previous bill row, so its text is appended to the last entry of BillList. A
                    // null amount is not equal to 0, so such rows fail this test.
                    BillTable model = BillList[BillList.Count - 1];
                    model.PROJECT_ATTR += strPROJECT_ATTR;
                    return true;
                }
                else if (string.IsNullOrEmpty(strDISP_NO) && string.IsNullOrEmpty(entity.BILL_CODE) && !string.IsNullOrEmpty(entity.BILL_NAME) && !string.IsNullOrEmpty(strPROJECT_ATTR) && string.IsNullOrEmpty(entity.UNIT) &&
                        dQUANTITY == 0 && dPRICE == 0 && dTOTAL == 0 && dZGJ == 0 && ExcelDALBase.BillList != null && ExcelDALBase.BillList.Count > 0)
                {
                    // Same continuation case, but the row also carries a name, so both the name
                    // and the attribute text are appended to the previous bill row.
                    BillTable model = BillList[BillList.Count - 1];
                    model.PROJECT_ATTR += strPROJECT_ATTR;
                    model.BILL_NAME += billName;
                    return true;
                }
                #endregion
                else
                {
                    // Each ordinary row goes into BillList and also into TB_billList (kind 02) or
                    // TBDE_billList (kind 03).
                    entity.KIND = kind;

                    if (kind.Equals("02"))
                        ExcelDALBase.TB_billList.Add(entity);
                    else
                        ExcelDALBase.TBDE_billList.Add(entity);
                    ExcelDALBase.BillList.Add(entity);
                    return true;
                }
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Measure"))
            {
                Measure entity = (Measure)dynamicModel;
                // count is passed by ref, so each Measure row raises the caller's counter and
                // takes the new value as SORT_NO, e.g. the third measure row gets 3.
                count += 1;
                // Measure kind depends only on the trimmed code being 12 characters long; unlike
                // bill codes, there is no digit check here.
                if (!string.IsNullOrEmpty(entity.MEASURE_CODE) && entity.MEASURE_CODE.Trim().Length == 12)
                {
                    entity.KIND = "02";
                }
                else
                {
                    entity.KIND = "03";
                }
                // "N" format gives 32 hex digits without hyphens.
                entity.MEASURE_TABLE_ID = Guid.NewGuid().ToString("N");
                entity.SORT_NO = count;
                entity.PROJECT_ID = constructId;

                // Only the sheet matched as "施工组织措施项目清单计价表" is marked "总价项目"; every other measure
                // sheet becomes "单价项目".
                entity.CSHZMLB = matchSheet.MatchName.Equals("施工组织措施项目清单计价表") ? "总价项目" : "单价项目";


                ExcelDALBase.MeaList.Add(entity);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 项目汇总
        /// </summary>
        protected override void AddProjectSummary(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // colSB and dataSB are cleared for each entry and refilled, so each summary gives one
            // INSERT with its own column list.
            foreach (ProjectSummary entity in ExcelDALBase.ProSumList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,SUMMARY_NAME,FORMULA_REMARK,TOTAL,PROJECT_SUMMARY_ID,PROJECT_ID,SORT_NO");
                // Text columns are quoted and escaped. TOTAL and SORT_NO are written unquoted as
                // numbers.
                dataSB.Append("'" + SqlValue(entity.DISP_NO) + "'" + ",'" + SqlValue(entity.SUMMARY_NAME) + "'" + ",'" + SqlValue(entity.FORMULA_REMARK) + "'" + "," + entity.TOTAL + ",'"
                            + SqlValue(entity.PROJECT_SUMMARY_ID) + "'" + ",'" + SqlValue(entity.PROJECT_ID) + "'" + "," + entity.SORT_NO);

                // Nullable columns are named only when they hold a value, so a null leaves that
                // column out of the INSERT entirely.
                if (entity.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + entity.RATE);
                }
                if (entity.ARTIFICIAL_TOTAL != null)
                {
                    colSB.Append(",ARTIFICIAL_TOTAL");
                    dataSB.Append("," + entity.ARTIFICIAL_TOTAL);
                }
                if (entity.MATERIAL_TOTAL != null)
                {
                    colSB.Append(",MATERIAL_TOTAL");
                    dataSB.Append("," + entity.MATERIAL_TOTAL);
                }
                if (entity.MECHANICAL_TOTAL != null)
                {
                    colSB.Append(",MECHANICAL_TOTAL");
                    dataSB.Append("," + entity.MECHANICAL_TOTAL);
                }
                if (entity.JXSE != null)
                {
                    colSB.Append(",JXSE");
                    dataSB.Append("," + entity.JXSE);
                }
                // The statement is only queued; running it is left to whatever consumes
                // sqlCollection.
                sqlCollection.Add("INSERT INTO obe_project_summary (" + colSB.ToString() + ") VALUES(" + dataSB.ToString() + ")");
            }
        }

        /// <summary>
        /// Replaces ZB_billList with the project's stored KIND "02" bill rows, in SORT_NO order.
        /// DBNull text columns become "" and a DBNull SORT_NO becomes 0.
        /// </summary>
        protected override void SelectBillData(string constructId)
        {
            string sqlKind02 = "select * from obe_bill_table where KIND = '02' and PROJECT_ID = '" + SqlValue(constructId) + "' ORDER BY SORT_NO";
            DataTable kind02 = AccessHelper.ExecuteDatable(sqlKind02, null);
            ZB_billList = new List<BillTable>();

            foreach (DataRow temp in kind02.Rows)
            {
                BillTable billtable = new BillTable();
                billtable.SORT_NO = Convert.ToInt32(temp["SORT_NO"] is DBNull ? 0 : temp["SORT_NO"]);
                billtable.BILL_CODE = temp["BILL_CODE"] is DBNull ? "" : temp["BILL_CODE"].ToString();
                billtable.BILL_NAME = temp["BILL_NAME"] is DBNull ? "" : temp["BILL_NAME"].ToString();
                billtable.PROJECT_ATTR = temp["PROJECT_ATTR"] is DBNull ? "" : temp["PROJECT_ATTR"].ToString();
                billtable.UNIT = temp["UNIT"] is DBNull ? "" : temp["UNIT"].ToString();
                billtable.QUANTITY = ChangeData(temp, "QUANTITY");
                billtable.PRICE = ChangeData(temp, "PRICE");
                billtable.LIMITED_PRICE = ChangeData(temp, "LIMITED_PRICE");
                billtable.TOTAL = ChangeData(temp, "TOTAL");
                billtable.BILL_TABLE_ID = temp["BILL_TABLE_ID"] is DBNull ? "" : temp["BILL_TABLE_ID"].ToString();
                billtable.DISP_NO = temp["DISP_NO"] is DBNull ? "" : temp["DISP_NO"].ToString();

                ChangeData(temp, "RFEE");
                billtable.JFEE = ChangeData(temp, "JFEE");
                billtable.ZGJ = ChangeData(temp, "ZGJ");

                ZB_billList.Add(billtable);
            }
        }

    }
}
