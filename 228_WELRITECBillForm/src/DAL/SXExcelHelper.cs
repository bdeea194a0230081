/*
 * Excel import helper for bill type "06". AssignSpecialDeal is called per sheet row: it drops
 * ordinal-less, subtotal and total rows, assigns kinds, ids and sort numbers, and adds bill,
 * measure and material entities to the shared ExcelDALBase lists. SelectSpecialData first loads
 * stored materials into oldMaterialList, which both the material branch and MeasureMatch read.
 * MeasureMatch and SpecialDealMatch then add any mismatches to mrList. DeletData and AddMaterial
 * queue SQL text in sqlCollection, and SelectBillData reloads stored KIND "02" bills into
 * ZB_billList.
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
    public class SXExcelHelper : ExcelDALBase
    {
        public override string BillType
        {
            get { return "06"; }
        }

        public override string ExportBillFileName
        {
            get { return "SXBillExModel.txt"; }
        }

        public override string BillTemplateDbPath
        {
            get { return CommonHelper.BillTemplateDbPath.SxbillTemplateDbPath; }
        }

        public override string CreateReportPath
        {
            get { return @"\Sx"; }
        }

        /// <summary>
        /// Static, so it is shared by every instance. It is filled only by SelectSpecialData with
        /// stored rows having DATASOURCE=0 and ISJUDGE=1.
        /// </summary>
        private static List<DataRow> oldMaterialList;

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, e.g. a'b becomes a''b; a null
        /// object becomes an empty string.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 判断原有措施项目中是否存在该编码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool IsOtherMeasure(string code)
        {
            // Find returns the first row of ExcelDALBase.oldMeasureList whose MEASURE_CODE equals
            // code exactly, with case and spaces counted; a null code matches nothing.
            bool r = false;
            DataRow tempModel = ExcelDALBase.oldMeasureList.Find((tl) =>
            {
                if (tl["MEASURE_CODE"].ToString().Equals(code))
                    return true;
                else
                    return false;
            });
            if (tempModel != null)
            {
                // On a hit, the stored measure's name and attribute text are copied into the
                // dataName and dataContent members.
                dataName = tempModel["MEASURE_NAME"].ToString();
                dataContent = tempModel["PROJECT_ATTR"].ToString();
                r = true;
            }
            return r;
        }

        /// <summary>
        /// 设备匹配
        /// </summary>
        private void DeviceMatch()
        {
            // Delegates the check to the inherited CheckTotalItems, naming the equipment sheet and
            // its ordinal, quantity, unit price and total column headers.
            CheckTotalItems("表1-15 主要材料、设备明细表", "序号", "数量", "单价(元)", "合价(元)");
        }

        private void SingleMeasureMatch()
        {
            // Only measures marked "单价项目" by AssignSpecialDeal are checked.
            List<Measure> singleMeasureList = MeaList.FindAll((c) => { return c.CSHZMLB.Equals("单价项目"); });

            foreach (Measure entity in singleMeasureList)
            {
                double quantity;
                double price;
                double total;
                // A null nullable prints as "", so TryParse fails and the value is treated as 0.
                double.TryParse(entity.QUANTITY.ToString(), out quantity);
                double.TryParse(entity.PRICE.ToString(), out price);
                double.TryParse(entity.TOTAL.ToString(), out total);

                // Example: quantity 2 and price 10.5 give a check total of 21.00; a stored total
                // of 21.5 differs by 0.5 and is reported if that exceeds AllowableError.
                double checkTotal = Math.Round(quantity * price, 2);

                if (Convert.ToDecimal(Math.Abs(checkTotal - total)) > AllowableError)
                {
                    mrList.Add(new MatchResult
                                                {
                                                    Disp = entity.DISP_NO,
                                                    Content = " <单价措施项目清单与计价表> 金额校验失败：\r\n 统计金额：" + total + "; 校验金额：" + checkTotal,
                                                });
                }
            }
        }

        /// <summary>
        /// Returns true once a bill, measure or material row has been skipped or stored; any other
        /// model type returns false.
        /// </summary>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                BillTable entity = (BillTable)dynamicModel;
                string kind = string.Empty;
                string dataName = string.Empty;
                string dataContent = string.Empty;

                #region 非清单项、分部分项的取消
                // A code with no DISP_NO marks a row that is not a bill item, so it is skipped.
                if (string.IsNullOrEmpty(entity.DISP_NO) && !string.IsNullOrEmpty(entity.BILL_CODE))
                {
                    return true;
                }
                else if (!string.IsNullOrEmpty(entity.DISP_NO) && (GetStandardValue(entity.DISP_NO).Contains("小计") || GetStandardValue(entity.DISP_NO).Contains("合计")))
                {
                    // DISP_NO is normalised by GetStandardValue before the "小计" / "合计" test, and
                    // subtotal and total rows are skipped.
                    return true;
                }
                #endregion
                else
                {
                    // When IsOtherBill accepts the code, the row is kind 02, and its name and
                    // attribute are replaced by ExcelDALBase.dataName and dataContent instead of
                    // the sheet text.
                    if (IsOtherBill(entity.BILL_CODE))
                    {
                        kind = "02";
                        entity.BILL_NAME = ExcelDALBase.dataName;
                        entity.PROJECT_ATTR = ExcelDALBase.dataContent;
                    }
                    else if (Regex.IsMatch(entity.BILL_CODE, @"^[+-]?\d*[.]?\d*$") && entity.BILL_CODE.Length == 12 || entity.BILL_CODE.Contains("补充清单"))
                    {
                        // && binds before ||, so either a 12-character numeric code or any code
                        // containing "补充清单" gives kind 02, e.g. "010101001001"; other codes give
                        // 03.
                        kind = "02";
                    }
                    else
                    {
                        kind = "03";
                    }
                    // SORT_NO takes count as passed in; this branch does not change count.
                    entity.BILL_TABLE_ID = Guid.NewGuid().ToString("N");
                    entity.SORT_NO = count;
                    entity.PROJECT_ID = constructId;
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
                // measureCount rises before any skip test, so skipped rows use up numbers. For
                // example, a kept row gets 1, a following subtotal uses 2, and the next kept row
                // gets 3.
                measureCount += 1;
                Measure entity = (Measure)dynamicModel;
                string kind = string.Empty;
                string dataName = string.Empty;
                string dataContent = string.Empty;

                #region 项目编码为空的取消

                // A code with no ordinal is skipped, as in the bill branch.
                if (string.IsNullOrEmpty(entity.DISP_NO) && !string.IsNullOrEmpty(entity.MEASURE_CODE))
                {
                    return true;
                } 
                #endregion
                else if (CheckStringChinese(entity.DISP_NO))
                {
                    // Rows for which CheckStringChinese reports true on DISP_NO are skipped.
                    return true;
                }
                #region 小计、合计取消
                else if (!string.IsNullOrEmpty(entity.DISP_NO) && (GetStandardValue(entity.DISP_NO).Contains("小计") || GetStandardValue(entity.DISP_NO).Contains("合计")))
                {
                    return true;
                }
                #endregion
                else
                {
                    // Kind 02 needs a code found among the stored measures, or a non-empty DISP_NO
                    // without a dot: for example "1" qualifies, while "1.1" qualifies only through
                    // its code.
                    if (IsOtherMeasure(entity.MEASURE_CODE) || (!string.IsNullOrEmpty(entity.DISP_NO) && !entity.DISP_NO.Contains(".")))
                    {
                        // A DISP_NO made only of line breaks and spaces still counts as non-empty
                        // above, but here it trims to empty and gives 03; e.g. "\r\n" yields 03.
                        kind = entity.DISP_NO.Replace("\r", "").Replace("\n", "").Trim().Equals(string.Empty) ? "03" : "02";
                    }
                    else
                    {
                        kind = "03";
                    }

                    // A null code is stored as an empty string.
                    entity.MEASURE_CODE = entity.MEASURE_CODE == null ? string.Empty : entity.MEASURE_CODE;
                    entity.MEASURE_TABLE_ID = Guid.NewGuid().ToString("N");
                    entity.SORT_NO = measureCount;
                    entity.PROJECT_ID = constructId;
                    entity.KIND = kind;
                    entity.SheetName = matchSheet.SheetName;

                    // Sheets whose match name contains "单价措施项目" become "单价项目", which is the only
                    // group SingleMeasureMatch checks; all other sheets become "总价项目".
                    entity.CSHZMLB = matchSheet.MatchName.Contains("单价措施项目") ? "单价项目" : "总价项目";

                    // 1 marks imported rows; DeletData removes only measure rows with
                    // datasource=1.
                    entity.DAtASOURCE = 1;

                    ExcelDALBase.MeaList.Add(entity);
                    return true;
                }
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Material"))
            {
                Material materialTemp = (Material)dynamicModel;

                // Rows from "主要材料、设备明细表" need both a code and a name, otherwise they are skipped.
                if (matchSheet.ExcelDataMath.SheetName.Equals("主要材料、设备明细表"))
                {
                    if (string.IsNullOrEmpty(materialTemp.MATERIAL_CODE) || string.IsNullOrEmpty(materialTemp.MATERIAL_NAME))
                    {
                        return true;
                    }

                    // ISJUDGE is 1 when a stored row in oldMaterialList has the same code and
                    // name, otherwise 0, so oldMaterialList must already be loaded.
                    materialTemp.ISJUDGE = !oldMaterialList.Exists((c) => c["MATERIAL_CODE"].ToString().Equals(materialTemp.MATERIAL_CODE) && c["MATERIAL_NAME"].ToString().Equals(materialTemp.MATERIAL_NAME)) ? 0 : 1;
                    // KIND "04" marks main-material rows; MeasureMatch selects imported main items
                    // by this value.
                    materialTemp.KIND = "04";
                    materialTemp.IS_ZGJ = "否";
                    materialTemp.DATA_TYPE = "02";
                    materialTemp.DATASOURCE = 1;
                }
                else
                {
                    // Rows from any other material sheet get KIND "00", IS_ZGJ "是" and ISJUDGE 0.
                    materialTemp.KIND = "00";
                    materialTemp.IS_ZGJ = "是";
                    materialTemp.DATA_TYPE = "03";
                    materialTemp.ISJUDGE = 0;
                    materialTemp.DATASOURCE = 1;
                }
                ExcelDALBase.MaterialList.Add(materialTemp);

                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 主材匹配(增加判断)
        /// </summary>
        protected override IMPORT_RESULT MeasureMatch(string constructId)
        {
            // Despite its name, this checks materials: each stored material must reappear among
            // the imported KIND "04" rows.
            List<Material> materialMainItem = MaterialList.FindAll((c) => { return c.KIND == "04"; });

            // Matching here uses the code alone, whereas ISJUDGE uses code and name. Example:
            // stored codes A and B with only A imported leaves B in oldData.
            List<DataRow> oldData = oldMaterialList.FindAll(c => !materialMainItem.Exists(d => d.MATERIAL_CODE.Equals(c["MATERIAL_CODE"].ToString())));
            if (oldData == null || oldData.Count == 0)
            {
                return IMPORT_RESULT.SUCCESS;
            }
            // Each stored material missing from the import becomes a MatchResult naming its
            // material name and code, and the result is MATCH_FAIL.
            oldData.ForEach(c => mrList.Add(new MatchResult
            {
                Content = " 《主要材料、设备明细表》 缺少项：" + c["MATERIAL_NAME"].ToString() + "，项目编码：" + c["MATERIAL_CODE"].ToString()
            }));

            return IMPORT_RESULT.MATCH_FAIL;
        }

        /// <summary>
        /// 设备及单价措施项目金额校验
        /// </summary>
        protected override IMPORT_RESULT SpecialDealMatch(string constructId)
        {
            // Both checks run before the count test, and mrList is not cleared here, so any entry
            // in it, whether added now or earlier, gives MATCH_FAIL.
            DeviceMatch();
            SingleMeasureMatch();
            if (mrList.Count > 0)
            {
                return IMPORT_RESULT.MATCH_FAIL;
            }
            else
            {
                return IMPORT_RESULT.SUCCESS;
            }
        }

        /// <summary>
        /// 材料汇总
        /// </summary>
        protected override void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Each material gives one INSERT. The two builders are cleared per entity, and the
            // fixed 16 columns are always written.
            foreach (Material entity in ExcelDALBase.MaterialList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,MATERIAL_SUMMARY_ID,PROJECT_ID,KIND,IS_ZGJ,DATA_TYPE,ZLDJ,SDSJ,DELIVERY_PLACE,PROVIDER,SORT_NO");
                // Fifteen text values are quoted and escaped through SqlValue; SORT_NO is written
                // unquoted.
                dataSB.Append("'" + SqlValue(entity.DISP_NO) + "'" + ",'" + SqlValue(entity.MATERIAL_CODE) + "'" + ",'" + SqlValue(entity.MATERIAL_NAME) + "'" + ",'" + SqlValue(entity.SPECIFICATION) + "'" + ",'" + SqlValue(entity.UNIT) + "'" + ",'" + SqlValue(entity.REMARK) + "'" + ",'"
                            + SqlValue(entity.MATERIAL_SUMMARY_ID) + "'" + ",'" + SqlValue(entity.PROJECT_ID) + "'" + ",'" + SqlValue(entity.KIND) + "'" + ",'" + SqlValue(entity.IS_ZGJ) + "'" + ",'" + SqlValue(entity.DATA_TYPE) + "'" + ",'" + SqlValue(entity.ZLDJ) + "'" + ",'" + SqlValue(entity.SDSJ) + "'" + ",'" + SqlValue(entity.DELIVERY_PLACE) + "'" + ",'" + SqlValue(entity.PROVIDER) + "'" + "," + entity.SORT_NO);
                // Nullable numeric columns are added only when set, so a null drops the column
                // from the INSERT.
                if (entity.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + entity.QUANTITY);
                }
                if (entity.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + entity.PRICE);
                }
                if (entity.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + entity.TOTAL);
                }
                if (entity.DATASOURCE != null)
                {
                    colSB.Append(",DATASOURCE");
                    dataSB.Append("," + entity.DATASOURCE);
                }
                if (entity.ISJUDGE != null)
                {
                    colSB.Append(",ISJUDGE");
                    dataSB.Append("," + entity.ISJUDGE);
                }
                // Only queued in sqlCollection; nothing is executed here.
                sqlCollection.Add("INSERT INTO obe_material_summary (" + colSB.ToString() + ") VALUES(" + dataSB.ToString() + ")");
            }
        }

        /// <summary>
        /// Queues a DELETE by project for each of the eight tables in tbArr. Material summary and
        /// measure rows are deleted only where datasource=1, so stored rows with another
        /// datasource, such as the DATASOURCE=0 materials SelectSpecialData reads, stay.
        /// </summary>
        public override void DeletData(string constructId)
        {
            string sql1 = string.Empty;
            string[] tbArr = new string[] { "obe_project_summary", "obe_bill_table", "obe_extra_table", "obe_provisional_sums", "obe_tax_fees", "obe_day_works", "obe_add_tax", "obe_jxs_tax" };
            foreach (string tbName in tbArr)
            {
                sql1 = "DELETE FROM " + tbName + " where PROJECT_ID = '" + SqlValue(constructId) + "'";
                this.sqlCollection.Add(sql1);
            }
            sql1 = "DELETE FROM obe_material_summary where PROJECT_ID = '" + SqlValue(constructId) + "' and datasource=1";
            this.sqlCollection.Add(sql1);
            sql1 = "DELETE FROM obe_measure_table where PROJECT_ID = '" + SqlValue(constructId) + "' and datasource=1";
            this.sqlCollection.Add(sql1);

        }

        /// <summary>
        /// Replaces ExcelDALBase.ZB_billList with the project's stored KIND "02" bills in SORT_NO
        /// order. DBNull text becomes "" and a DBNull SORT_NO becomes 0; RFEE_PRICE is kept as
        /// text.
        /// </summary>
        protected override void SelectBillData(string constructId)
        {
            string sqlKind02 = "select * from obe_bill_table where KIND = '02' and PROJECT_ID = '" + SqlValue(constructId) + "' ORDER BY SORT_NO";
            DataTable kind02 = AccessHelper.ExecuteDatable(sqlKind02, null);
            ExcelDALBase.ZB_billList = new List<BillTable>();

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
                billtable.TOTAL = ChangeData(temp, "TOTAL");
                billtable.BILL_TABLE_ID = temp["BILL_TABLE_ID"] is DBNull ? "" : temp["BILL_TABLE_ID"].ToString();
                billtable.DISP_NO = temp["DISP_NO"] is DBNull ? "" : temp["DISP_NO"].ToString();

                ChangeData(temp, "RFEE");
                billtable.CFEE = ChangeData(temp, "CFEE");
                billtable.JFEE = ChangeData(temp, "JFEE");
                billtable.MANAGER_FEE = ChangeData(temp, "MANAGER_FEE");
                billtable.RFEE_PRICE = temp["RFEE_PRICE"] is DBNull ? "" : temp["RFEE_PRICE"].ToString();

                ExcelDALBase.ZB_billList.Add(billtable);
            }
        }

        /// <summary>
        /// Rebuilds oldMaterialList on each call from the project's stored materials with
        /// DATASOURCE=0 and ISJUDGE=1, in SORT_NO order.
        /// </summary>
        protected override void SelectSpecialData(string constructId)
        {
            string sqlKind04 = "select * from obe_material_summary where PROJECT_ID = '" + SqlValue(constructId) + "'and DATASOURCE=0 and ISJUDGE=1 ORDER BY SORT_NO";
            DataTable kind04 = AccessHelper.ExecuteDatable(sqlKind04, null);
            oldMaterialList = new List<DataRow>();
            foreach (DataRow temp in kind04.Rows)
                oldMaterialList.Add(temp);
        }
    }
}
