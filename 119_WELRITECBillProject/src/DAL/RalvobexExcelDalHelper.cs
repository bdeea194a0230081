/*
 * Turns rows read from an Excel workbook into database rows for one project, and checks them
 * against data already stored for that project. AssignSpecialDeal sorts each mapped row by its
 * model type into bill, measure, material or device lists, and sets kinds, IDs and sort numbers on
 * the way. The Add* overrides turn those lists, and others such as ProSumList, into INSERT strings
 * queued on sqlCollection. SelectMeasureData must fill oldMeasureList before measure rows are
 * assigned, because both classification and the count check read it. The match methods compare
 * imported measures by position with the stored ones, and recompute the summary sheet's fee totals
 * from the detail sheets; errors go to the shared MatchErrorList and failure is decided from its
 * total count. DeviceList is static, so every instance shares it and each InitParam call replaces
 * it.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace WELRITEC.BillProject.DAL
{
    public class RalvobexExcelDalHelper : ExcelDALBase
    {

        public static bool stcIsSuccess = false;
        public static string errStr = string.Empty;

        /// <summary>
        ///  零星设备List
        /// </summary>
        protected static List<Device> DeviceList;

        public override string BillType
        {
            get
            {
                return "02";
            }
        }

        public override string ExportBillFileName
        {
            get
            {
                return "RALVOBEXBillExModel.txt";
            }
        }

        public override string BillTemplateDbPath
        {
            get
            {
                // Comes from BillCommonHelper's template path settings rather than from a literal
                // here.
                return BillCommonHelper.BillTemplateDbPath.RalvobexBillTemplateDbPath;
            }
        }

        /// <summary>
        /// Runs the base reset first, then clears the device state so device SORT_NO numbering
        /// starts again at 1 for each import.
        /// </summary>
        protected override void InitParam()
        {
            base.InitParam();
            DeviceList = new List<Device>();
            deviceCount = 0;
        }

        /// <summary>
        /// 生成报告文件路径
        /// </summary>
        public override string CreateReportPath
        {
            get
            {
                // A relative segment that starts with a backslash.
                return @"\RALVOBEX";
            }
        }

        /// <summary>
        /// 按照表类型 处理数据
        /// </summary>
        /// <returns></returns>
        protected override bool MeasureDeal(MatchSheet data, IRow row, Dictionary<string, List<int>> dicAnalySis, ref bool isTypeMatchFail)
        {
            return false;
        }

        /// <summary>
        /// 特殊数据 汇总处理
        /// </summary>
        /// <returns></returns>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId)
        {
            //计价工程量清单
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                // A row with neither code nor name is taken as a continuation of the bill above
                // it: its text is merged into the last bill by billListAdd and no new bill is
                // created.
                BillTable bilInfo = (BillTable)dynamicModel;
                string kind = string.Empty;
                string ItemCode = string.Empty;
                string lable_3 = string.Empty;

                if (string.IsNullOrEmpty(bilInfo.BILL_CODE) && string.IsNullOrEmpty(bilInfo.BILL_NAME))
                {
                    billListAdd(bilInfo);
                    return true;
                }

                // The branches are tried in order and the first match sets KIND. "01" needs a
                // DISP_NO that CheckStringChinese accepts, an empty code and a name. "02" goes to
                // codes that IsOtherBill accepts, or that match the number-like pattern with
                // exactly 12 characters, or that contain "补充清单". Anything else gets "03".
                if (CheckStringChinese(bilInfo.DISP_NO) && string.IsNullOrEmpty(bilInfo.BILL_CODE)
                    && !string.IsNullOrEmpty(bilInfo.BILL_NAME))
                {
                    kind = "01";
                }
                else if (IsOtherBill(bilInfo.BILL_CODE))
                {
                    kind = "02";
                }
                else if ((Regex.IsMatch(bilInfo.BILL_CODE, @"^[+-]?\d*[.]?\d*$") && bilInfo.BILL_CODE.Length == 12) || bilInfo.BILL_CODE.Contains("补充清单"))
                {
                    kind = "02";
                }
                else
                {
                    kind = "03";
                }
                
                // Each bill gets a fresh 32-character hex GUID ("N" format, no hyphens) and the
                // caller's running count as SORT_NO. This method never changes count itself.
                bilInfo.KIND = kind;
                bilInfo.BILL_TABLE_ID = Guid.NewGuid().ToString("N");
                bilInfo.SORT_NO = count;
                bilInfo.PROJECT_ID = constructId;
                // The same object goes into both lists. TB_billList is where continuation rows are
                // merged through Last(), and BillList feeds AddBillTable, so a merge shows up in
                // both.
                TB_billList.Add(bilInfo);
                BillList.Add(bilInfo);
                return true;
            }//措施项目费清单
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Measure"))
            {
                // The counter rises before any row is filtered out. For rows A, "合计", B, A gets 1,
                // the dropped total row uses 2 and B gets 3, so the stored SORT_NO values can have
                // gaps.
                measureCount++;
                Measure measureInfo = (Measure)dynamicModel;
                measureInfo.MEASURE_TABLE_ID = Guid.NewGuid().ToString("N");
                measureInfo.SORT_NO = measureCount;
                measureInfo.PROJECT_ID = constructId;
                // Marks the row as imported. SelectMeasureData excludes datasource 1, so rows
                // written by AddMeasure are never reloaded as stored tender measures.
                measureInfo.DAtASOURCE = 1;

                if (matchSheet.MatchName.Equals("措施项目清单与计价表（二）"))
                {
                    string kind = string.Empty;
                    string ItemCode = string.Empty;
                    string lable_3 = string.Empty;
                    // KIND becomes "02" when IsOtherMeasure finds a stored row whose MEASURE_NAME
                    // equals this row's MEASURE_CODE, or when DISP_NO is non-empty and has no dot:
                    // "3" gives "02", while "3.1" or an empty DISP_NO gives "03". IsOtherMeasure
                    // also overwrites dataName and dataContent on a hit.
                    if (IsOtherMeasure(measureInfo.MEASURE_CODE) || (!string.IsNullOrEmpty(measureInfo.DISP_NO) && !measureInfo.DISP_NO.Contains(".")))
                    {
                        kind = "02";
                    }
                    else
                    {
                        kind = "03";
                    }
                    measureInfo.KIND = kind;
                    measureInfo.CSHZMLB = "单价项目";

                }
                else if (matchSheet.MatchName.Equals("措施项目清单与计价汇总表（一）"))
                {
                    // This sheet's rows bypass the subtotal filter below while MeaList, which also
                    // holds rows from the other measure sheet, is shorter than the stored measure
                    // list. With 4 stored rows and an empty MeaList, the first 4 rows here are
                    // kept as they are, even total rows; only later rows are filtered.
                    measureInfo.CSHZMLB = "总价项目";
                    //解决计划表与实际表 数据不一致问题
                    if (MeaList.Count < oldMeasureList.Count)
                    {
                        MeaList.Add(measureInfo);
                        return true;
                    }
                }

                // The name is trimmed and has every space removed before the comparison, so "合 计"
                // and " 本页小计 " are both dropped. The method still returns true, so the row counts
                // as handled.
                if (!string.IsNullOrEmpty(measureInfo.MEASURE_NAME) && (measureInfo.MEASURE_NAME.Trim().Replace(" ", "") == "本页小计" || measureInfo.MEASURE_NAME.Trim().Replace(" ", "") == "合计"))
                {
                    return true;
                }
                else
                {
                    MeaList.Add(measureInfo);
                    return true;
                }
            }
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Material"))
            {
                // The sheet name decides KIND, IS_ZGJ, PROVIDER and DATA_TYPE; rows from any other
                // Material sheet keep their mapped values. Every Material row is added, with no
                // subtotal filtering.
                Material material = (Material)dynamicModel;
                if (matchSheet.MatchName.Equals("主要材料、设备明细表"))
                {
                    material.KIND = "主材";
                    material.IS_ZGJ = "否";
                    material.DATA_TYPE = "02";
                }
                else if (matchSheet.MatchName.Equals("招标人供应材料、设备明细表"))
                {
                    material.KIND = "其它";
                    material.PROVIDER = "1";
                    material.DATA_TYPE = "01";
                }
                else if (matchSheet.MatchName.Equals("暂估价表"))
                {
                    material.KIND = "其它";
                    material.IS_ZGJ = "是";
                    material.DATA_TYPE = "03";
                }

                MaterialList.Add(material);
                return true;
            }
            //零星设备
            else if (matchSheet.ExcelDataMath.ModelType.Equals("Device"))
            {
                // Devices are numbered 1, 2, 3… in the order they arrive. InitParam resets the
                // counter, and no rows are filtered out.
                Device device = (Device)dynamicModel;
                {
                    deviceCount++;
                    device.SORT_NO = deviceCount;
                    DeviceList.Add(device);
                    return true;
                }
            }
            // No other ModelType is handled here, so false is returned for it.
            return false;
        }

        public override void DeletData(string constructId)
        {
            // The base deletes are queued first, and the device-table delete is added to the same
            // sqlCollection. This pairs with AddSpecialItems, which inserts into obe_device_table
            // by PROJECT_ID.
            base.DeletData(constructId);
            sqlCollection.Add("DELETE FROM obe_device_table where PROJECT_ID = '" + SqlText(constructId) + "'");
        }

        /// <summary>
        /// SQL文本值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(object value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: it's
            // becomes it''s. A null value gives null, and string concatenation turns that into
            // nothing, so a null field is written as ''.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 单位工程汇总表
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddProjectSummary(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Both builders are cleared for each item, and the fixed text columns are always
            // written. Each nullable numeric column is added to both the column list and the value
            // list only when it has a value, so the two lists stay aligned and a missing value is
            // simply left out of the INSERT.
            foreach (ProjectSummary item in ProSumList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,SUMMARY_NAME,FORMULA_REMARK,TOTAL,PROJECT_SUMMARY_ID,PROJECT_ID,SORT_NO,ZGJ,REMARK");
                // Numeric fields such as TOTAL, SORT_NO and ZGJ go in unquoted through their
                // string form. Text fields are quoted and pass through SqlText.
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.SUMMARY_NAME) + "','" + SqlText(item.FORMULA_REMARK) + "'," + item.TOTAL + ",'" + SqlText(item.PROJECT_SUMMARY_ID) + "','" + SqlText(item.PROJECT_ID) + "'," + item.SORT_NO + "," + item.ZGJ + ",'" + SqlText(item.REMARK) + "'");
                if (item.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + item.RATE);
                }
                if (item.ARTIFICIAL_TOTAL != null)
                {
                    colSB.Append(",ARTIFICIAL_TOTAL");
                    dataSB.Append("," + item.ARTIFICIAL_TOTAL);
                }
                if (item.MATERIAL_TOTAL != null)
                {
                    colSB.Append(",MATERIAL_TOTAL");
                    dataSB.Append("," + item.MATERIAL_TOTAL);
                }
                if (item.MECHANICAL_TOTAL != null)
                {
                    colSB.Append(",MECHANICAL_TOTAL");
                    dataSB.Append("," + item.MECHANICAL_TOTAL);
                }
                // For DISP_NO "1", TOTAL 100.5 and only RATE set, this gives INSERT INTO
                // obe_project_summary (DISP_NO,…,REMARK,RATE) VALUES('1',…,100.5,…,'…',<rate>).
                sqlCollection.Add("INSERT INTO obe_project_summary (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 计价(工程量)清单
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Writes the bills built by AssignSpecialDeal, with the same optional-column pattern
            // as AddProjectSummary; the merged continuation text is already in PROJECT_ATTR, UNIT
            // and REMARK.
            foreach (BillTable item in BillList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                
                colSB.Append("DISP_NO,BILL_CODE,BILL_NAME,UNIT,BILL_TABLE_ID,PROJECT_ID,KIND,PROJECT_ATTR,SORT_NO,REMARK");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.BILL_CODE) + "','" + SqlText(item.BILL_NAME) + "','" + SqlText(item.UNIT) + "','" + SqlText(item.BILL_TABLE_ID) + "','" + SqlText(item.PROJECT_ID) + "','" + SqlText(item.KIND) + "','" + SqlText(item.PROJECT_ATTR) + "'," + item.SORT_NO + ",'" + SqlText(item.REMARK) + "'");
                if (item.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY);
                }
                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE);
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL);
                }
                if (item.RFEE != null)
                {
                    colSB.Append(",RFEE");
                    dataSB.Append("," + item.RFEE);
                }
                if (item.CFEE != null)
                {
                    colSB.Append(",CFEE");
                    dataSB.Append("," + item.CFEE);
                }
                if (item.JFEE != null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + item.JFEE);
                }
                if (item.MANAGER_FEE != null)
                {
                    colSB.Append(",MANAGER_FEE");
                    dataSB.Append("," + item.MANAGER_FEE);
                }
                // RFEE_PRICE is text, so it is quoted and escaped. It is left out when it is empty
                // as well as when it is null, unlike AddMeasure, which writes an empty RFEE_PRICE
                // as ''.
                if (item.RFEE_PRICE != null && !item.RFEE_PRICE.Equals(string.Empty))
                {
                    colSB.Append(",RFEE_PRICE");
                    dataSB.Append(",'" + SqlText(item.RFEE_PRICE) + "'");
                }
                sqlCollection.Add("INSERT INTO obe_bill_table (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 计算税明细
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddJxsTax(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // RATE is always written unquoted; only JXS_TOTAL is optional.
            foreach (JxsTax item in JxsTaxList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,JXS_NAME,JXS_ID,PROJECT_ID,SORT_NO,FORMULA,JSJS,RATE");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.JXS_NAME) + "','" + SqlText(item.JXS_ID) + "','" + SqlText(item.PROJECT_ID) + "'," + item.SORT_NO + ",'" + SqlText(item.FORMULA) + "','" + SqlText(item.JSJS) + "'," + item.RATE);
                if (item.JXS_TOTAL != null)
                {
                    colSB.Append(",JXS_TOTAL");
                    dataSB.Append("," + item.JXS_TOTAL);
                }
                sqlCollection.Add("INSERT INTO obe_jxs_tax (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 材料汇总 主要材料表 1.投标人采购主要材料表 2.投标人（我方）供应暂估及中标后确认材料表
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // KIND, IS_ZGJ, DATA_TYPE and PROVIDER set per sheet in AssignSpecialDeal reach the
            // database here, next to the mapped text fields.
            foreach (Material item in MaterialList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,MATERIAL_SUMMARY_ID,PROJECT_ID,KIND,IS_ZGJ,DATA_TYPE,ZLDJ,SDSJ,DELIVERY_PLACE,PROVIDER,SORT_NO");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.MATERIAL_CODE) + "','" + SqlText(item.MATERIAL_NAME) + "','" + SqlText(item.SPECIFICATION) + "','" + SqlText(item.UNIT) + "','" + SqlText(item.REMARK) + "','" + SqlText(item.MATERIAL_SUMMARY_ID) 
					+ "','" + SqlText(item.PROJECT_ID) + "','" + SqlText(item.KIND) + "','" + SqlText(item.IS_ZGJ) + "','" + SqlText(item.DATA_TYPE) + "','" + SqlText(item.ZLDJ) + "','" + SqlText(item.SDSJ) + "','" + SqlText(item.DELIVERY_PLACE) + "','" 
                    + SqlText(item.PROVIDER) + "'," + item.SORT_NO);
                if (item.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY);
                }
                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE);
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL);
                }
                sqlCollection.Add("INSERT INTO obe_material_summary (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 安全文明施工费 措施项目表
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddMeasure(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // CSHZMLB and KIND come from AssignSpecialDeal's per-sheet branch, and SORT_NO from
            // measureCount.
            foreach (Measure item in MeaList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,MEASURE_CODE,MEASURE_NAME,UNIT,MEASURE_TABLE_ID,PROJECT_ID,CSHZMLB,KIND,PROJECT_ATTR,SORT_NO,JSJC,REMARK");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.MEASURE_CODE) + "','" + SqlText(item.MEASURE_NAME) + "','" + SqlText(item.UNIT) + "','" + SqlText(item.MEASURE_TABLE_ID) + "','" + SqlText(item.PROJECT_ID) + "','" + SqlText(item.CSHZMLB) + "','" + SqlText(item.KIND) + "','" + SqlText(item.PROJECT_ATTR) + "'," + item.SORT_NO + ",'" + SqlText(item.JSJC) + "','" + SqlText(item.REMARK) + "'");
                if (item.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY);
                }
                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE);
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL);
                }
                if (item.RFEE != null)
                {
                    colSB.Append(",RFEE");
                    dataSB.Append("," + item.RFEE);
                }
                if (item.CFEE != null)
                {
                    colSB.Append(",CFEE");
                    dataSB.Append("," + item.CFEE);
                }
                if (item.JFEE != null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + item.JFEE);
                }
                if (item.MANAGER_FEE != null)
                {
                    colSB.Append(",MANAGER_FEE");
                    dataSB.Append("," + item.MANAGER_FEE);
                }
                // Unlike in AddBillTable, an empty RFEE_PRICE still counts as present and is
                // written as ''.
                if (item.RFEE_PRICE != null)
                {
                    colSB.Append(",RFEE_PRICE");
                    dataSB.Append(",'" + SqlText(item.RFEE_PRICE) + "'");
                }

                if (item.FORMULA != null)
                {
                    colSB.Append(",FORMULA");
                    dataSB.Append(",'" + SqlText(item.FORMULA) + "'");
                }
                if (item.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + item.RATE);
                }
                // Rows created in AssignSpecialDeal carry DAtASOURCE 1, and that value is what
                // keeps them out of SelectMeasureData's query later.
                if (item.DAtASOURCE != null)
                {
                    colSB.Append(",DAtASOURCE");
                    dataSB.Append("," + item.DAtASOURCE);
                }

                sqlCollection.Add("INSERT INTO obe_measure_table (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 其它项目表
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Only TOTAL is optional; the other columns are always written.
            foreach (OtherProject item in OtherList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,EXTRA_NAME,EXTRA_TABLE_ID,PROJECT_ID,SORT_NO,UNIT,REMARK");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.EXTRA_NAME) + "','" + SqlText(item.EXTRA_TABLE_ID) + "','" + SqlText(item.PROJECT_ID) + "'," + item.SORT_NO + ",'" + SqlText(item.UNIT) + "','" + SqlText(item.REMARK) + "'");
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL);
                }
                sqlCollection.Add("INSERT INTO obe_extra_table (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 暂列金额表
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddProvisional(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Only TOTAL is optional; the other columns are always written.
            foreach (Provisional item in ProvisiList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DISP_NO,PROVISIONAL_NAME,REMARK,PROVISIONAL_SUMS_ID,PROJECT_ID,SORT_NO,UNIT");
                dataSB.Append("'" + SqlText(item.DISP_NO) + "','" + SqlText(item.PROVISIONAL_NAME) + "','" + SqlText(item.REMARK) + "','" + SqlText(item.PROVISIONAL_SUMS_ID) + "','" + SqlText(item.PROJECT_ID) + "'," + item.SORT_NO + ",'" + SqlText(item.UNIT) + "'");
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL);
                }
                sqlCollection.Add("INSERT INTO obe_provisional_sums (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 特殊项目
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected override void AddSpecialItems(string projectId, ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Device rows take their PROJECT_ID from the projectId argument, not from the device
            // object. Column names here use the Device property spellings (DispNo, Unit, …), and
            // SORT_NO is the counter value set during assignment.
            foreach (Device de in DeviceList)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                colSB.Append("DispNo,DeviceName,Param,Unit,Remark,Project_Id");
                dataSB.Append("'" + SqlText(de.DispNo) + "','" + SqlText(de.DeviceName) + "','" + SqlText(de.Param) + "','" + SqlText(de.Unit) + "','" + SqlText(de.Remark) + "','" + SqlText(projectId) + "'");
                if (de.Quantity != null)
                {
                    colSB.Append(",Quantity");
                    dataSB.Append("," + de.Quantity);
                }
                if (de.UnitPrice != null)
                {
                    colSB.Append(",UnitPrice");
                    dataSB.Append("," + de.UnitPrice);
                }
                if (de.TotalPrice != null)
                {
                    colSB.Append(",TotalPrice");
                    dataSB.Append("," + de.TotalPrice);
                }
                if (de.SORT_NO != null)
                {
                    colSB.Append(",SORT_NO");
                    dataSB.Append("," + de.SORT_NO);
                }
                sqlCollection.Add("INSERT INTO obe_device_table (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 查询招标清单数据
        /// </summary>
        /// <param name="constructId"></param>
        protected override void SelectBillData(string constructId)
        {
            // Replaces ZB_billList with the stored bills, ordered by SORT_NO. DBNull text becomes
            // "" and a DBNull SORT_NO becomes 0; numeric columns go through ChangeData.
            string sqlStr = "select * from obe_bill_table where PROJECT_ID = '" + SqlText(constructId) + "' ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sqlStr, null);
            ZB_billList = new List<BillTable>();
            foreach (DataRow row in dt.Rows)
            {
                BillTable bilInfo = new BillTable();
                bilInfo.SORT_NO = Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]);
                bilInfo.BILL_CODE = row["BILL_CODE"] is DBNull ? "" : row["BILL_CODE"].ToString();
                bilInfo.BILL_NAME = row["BILL_NAME"] is DBNull ? "" : row["BILL_NAME"].ToString();
                bilInfo.PROJECT_ATTR = row["PROJECT_ATTR"] is DBNull ? "" : row["PROJECT_ATTR"].ToString();
                bilInfo.UNIT = row["UNIT"] is DBNull ? "" : row["UNIT"].ToString();
                bilInfo.QUANTITY = ChangeData(row, "QUANTITY");
                bilInfo.PRICE = ChangeData(row, "PRICE");
                bilInfo.TOTAL = ChangeData(row, "TOTAL");
                bilInfo.BILL_TABLE_ID = row["BILL_TABLE_ID"] is DBNull ? "" : row["BILL_TABLE_ID"].ToString();
                bilInfo.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();

                // Of the fee columns, only RFEE falls back to 0 when ChangeData returns null;
                // CFEE, JFEE and MANAGER_FEE keep whatever ChangeData returns.
                bilInfo.RFEE = ChangeData(row, "RFEE") ?? 0;
                bilInfo.CFEE = ChangeData(row, "CFEE");
                bilInfo.JFEE = ChangeData(row, "JFEE");
                bilInfo.MANAGER_FEE = ChangeData(row, "MANAGER_FEE");
                bilInfo.RFEE_PRICE = row["RFEE_PRICE"] is DBNull ? "" : row["RFEE_PRICE"].ToString();
                bilInfo.REMARK = row["REMARK"] is DBNull ? "" : row["REMARK"].ToString();
                bilInfo.ZGJ = ChangeData(row, "ZGJ");
                ZB_billList.Add(bilInfo);
            }
        }

        /// <summary>
        /// 查询招标措施项目数据
        /// </summary>
        /// <param name="constructId"></param>
        protected override void SelectMeasureData(string constructId)
        {
            // Excludes rows this import writes (datasource 1). Under SQL comparison rules a NULL
            // datasource also fails "<> 1", so such rows are left out as well.
            string sqlStr = "select * from obe_measure_table where PROJECT_ID = '" + SqlText(constructId) + "' and datasource <> 1 ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sqlStr, null);
            // The raw DataRows are kept. IsOtherMeasure, the count guard in AssignSpecialDeal and
            // MatchMeasure all read them by column name.
            oldMeasureList = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                oldMeasureList.Add(row);
            }
        }

        /// <summary>
        /// 校验措施项目
        /// </summary>
        /// <returns></returns>
        protected override BillCommonHelper.IMPORT_RESULT MeasureMatch(string constructId)
        {
            // MatchMeasure returns only 0, 1 or 2. A 1 means MatchErrorList holds the details. A 2
            // means there are no stored measures while measures were imported; that message goes
            // into DicError under MATCH_FAIL_OTHER.
            int matchRet = MatchMeasure(constructId);

            if (matchRet != 0)
            {
                string errStr = string.Empty;
                if (matchRet == 1)
                {
                    return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
                }
                else
                {
                    if (matchRet == 2)
                        errStr = "没有此单位工程的措施项目招标清单信息";
                    DicError[BillCommonHelper.IMPORT_RESULT.MATCH_FAIL_OTHER] = errStr;
                    return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL_OTHER;
                }
            }
            else
            {
                return BillCommonHelper.IMPORT_RESULT.SUCCESS;
            }
        }

        /// <summary>
        /// 汇总校验
        /// </summary>
        /// <param name="mathList"></param>
        /// <returns></returns>
        protected override BillCommonHelper.IMPORT_RESULT TotalMatch(List<MatchSheet> mathList)
        {
            // MatchTotal returns the full MatchErrorList count, so errors added by earlier checks
            // also make this return MATCH_FAIL.
            int matchRet = MatchTotal();
            if (matchRet != 0)
            {
                return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
            }
            else
            {
                return BillCommonHelper.IMPORT_RESULT.SUCCESS;
            }
        }

        /// <summary>
        /// 特殊处理校验
        /// </summary>
        /// <param name="constructId"></param>
        /// <returns></returns>
        protected override BillCommonHelper.IMPORT_RESULT SpecialDealMatch(string constructId)
        {
            // Both checks run before the decision, and the result comes from the whole
            // MatchErrorList, so an error left by any earlier check also yields MATCH_FAIL here.
            DeviceMatch();// 零星设备
            SingleMeasureMatch();//单位工程措施
            
            if (MatchErrorList.Count > 0)
            {
                return BillCommonHelper.IMPORT_RESULT.MATCH_FAIL;
            }
            else
            {
                return BillCommonHelper.IMPORT_RESULT.SUCCESS;
            }
        }

        /// <summary>
        /// 是否为措施项目
        /// </summary>
        /// <param name="NAME"></param>
        /// <returns></returns>
        private bool IsOtherMeasure(string NAME)
        {
            bool ret = false;
            // Linear search for the first stored row whose MEASURE_NAME equals the argument
            // exactly (ordinal, case-sensitive). A null argument never matches.
            DataRow dr = oldMeasureList.Find(tl =>
            {
                if (tl["MEASURE_NAME"].ToString().Equals(NAME)) return true;
                return false;
            });
            if (dr != null)
            {
                // On a hit these shared fields are overwritten with that row's name and feature
                // text, and the values stay until the next hit.
                dataName = dr["MEASURE_NAME"].ToString();
                dataContent = dr["PROJECT_ATTR"].ToString();
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 表格添加数据进程
        /// </summary>
        /// <param name="bilInfo"></param>
        private void billListAdd(BillTable bilInfo)
        {
            // Last() throws InvalidOperationException when TB_billList is empty, so a continuation
            // row that comes before any real bill stops the import.
            BillTable lastData = TB_billList.Last();
            if (!string.IsNullOrEmpty(bilInfo.PROJECT_ATTR))
            {
                // Text is joined with no separator: "A" followed by "B" gives "AB". A null target
                // is treated as empty, so null + "B" gives "B".
                lastData.PROJECT_ATTR = lastData.PROJECT_ATTR + bilInfo.PROJECT_ATTR;
            }
            if (!string.IsNullOrEmpty(bilInfo.UNIT))
            {
                lastData.UNIT = lastData.UNIT + bilInfo.UNIT;
            }
            if (!string.IsNullOrEmpty(bilInfo.REMARK))
            {
                lastData.REMARK = lastData.REMARK + bilInfo.REMARK;
            }
        }

        /// <summary>
        /// 数据错误
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool isDataInvalid(IRow row)
        {
            if (row.Cells.Count >= 2)
            {
                if (string.IsNullOrEmpty(row.GetCell(0).ToString()) && string.IsNullOrEmpty(row.GetCell(1).ToString()))
                {
                    return true;
                }
            }

            for (int i = 0; i < row.Cells.Count; i++)
            {
                string cellValue = row.GetCell(i).ToString().Trim();
                if (cellValue == @"/" || (cellValue.Contains("小") && cellValue.Contains("计")) || (cellValue.Contains("合") && cellValue.Contains("计")))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 校验措施项目
        /// </summary>
        /// <returns></returns>
        private int MatchMeasure(string constructId)
        {
            int Ret = 0;
            // Pairs rows by position: tender row i against imported row i. A shorter MeaList is
            // reported as a count mismatch. Extra imported rows are not compared.
            int sum = oldMeasureList.Count;
            // If there are no stored measures but measures were imported, this returns 2 without
            // adding an entry. If both lists are empty, the loop does nothing and the result
            // depends only on existing errors.
            if (sum == 0 && MeaList.Count > 0) return 2;

            int i = 0;
            foreach (DataRow ZBms in oldMeasureList)
            {
                if (i >= MeaList.Count)
                {
                    // Only one entry is added for a short list. With 5 stored and 3 imported rows,
                    // rows 0–2 are compared, and then one "招标条数：5,投标条数：3" entry is recorded before
                    // the break.
                    MatchErrorList.Add(new MatchResult() { Disp = ZBms["DISP_NO"].ToString(), Content = "措施项目条数不匹配，招标条数：" + sum + ",投标条数：" + MeaList.Count + ";", Code = "" });
                    break;
                }
                Measure TBms = MeaList[i];
                MatchResult ret = MatchMeasureSingle(ZBms, TBms);
                if (ret != null)
                    MatchErrorList.Add(ret);
                i++;
            }
            // The result reflects the whole shared list, so errors from earlier checks also
            // produce 1.
            if (MatchErrorList.Count > 0) Ret = 1;
            return Ret;
        }

        /// <summary>
        /// 单个比较：招标 单位工程措施项目 vs 提交文件 措施项目
        /// </summary>
        /// <param name="ZBms"></param>
        /// <param name="TBms"></param>
        /// <returns></returns>
        private MatchResult MatchMeasureSingle(DataRow ZBms, Measure TBms)
        {

            // DISP_NO and MEASURE_NAME are compared with exact string equality. A DBNull column
            // turns into "", so an imported null does not equal a stored empty value.
            string z_disp_no = ZBms["DISP_NO"].ToString();
            string t_dips_no = TBms.DISP_NO;
            bool dispno_equal = z_disp_no.Equals(t_dips_no);

            string z_bill_name = ZBms["MEASURE_NAME"].ToString();
            string t_bill_name = TBms.MEASURE_NAME;
            bool z_bil_name_equal = z_bill_name.Equals(t_bill_name);

            string err = "";
            if (dispno_equal && z_bil_name_equal) return null;

            int index = 0;

            // Each mismatch is numbered in order: if both differ, the content reads
            // "(1)…序号…;(2)…名称…;". The result carries the imported DISP_NO, and null means the pair
            // matched.
            if (!dispno_equal)
            {
                index++;
                err += "(" + index + ")措施项目序号值不匹配，招标值：\"" + z_disp_no + "\",投标值：\"" + t_dips_no + "\" ;";
            }

            if (!z_bil_name_equal)
            {
                index++;
                err += "(" + index + ")措施项目清单名称值不匹配，招标值：\"" + z_bill_name + "\",投标值：\"" + t_bill_name + "\";";
            }

            return new MatchResult() { Disp = TBms.DISP_NO, Content = err, Code = "" };
        }

        /// <summary>
        /// 汇总表校验
        /// </summary>
        /// <returns></returns>
        private int MatchTotal()
        {
            // Each of the three headline fees collects its summary-sheet total (TotalAmount), its
            // child rows (names in ItemInfo, stated amounts in CheckValue) and, later, a total
            // recomputed from the detail sheets (CalcTotalAmount).
            Dictionary<string, sheetInfo> checkItemValueDic = new Dictionary<string, sheetInfo>()
            {
                {"分部分项工程费",new sheetInfo(){ ItemInfo = new List<sheetItemInfo>(),CheckValue =new Dictionary<string, double>()}},
                {"措施项目费",new sheetInfo(){ ItemInfo = new List<sheetItemInfo>(),CheckValue = new Dictionary<string, double>()}},
                {"其他项目费",new sheetInfo(){ ItemInfo = new List<sheetItemInfo>(),CheckValue =new Dictionary<string, double>()}}
            };
            Dictionary<string, string> dispNoList = new Dictionary<string, string>();
            List<IRow> sheetHasValue = new List<IRow>();
            // The summary sheet must be in TotalList; Find returns null otherwise and the Sheet
            // access throws.
            MatchSheet sheetInfo = TotalList.Find(c => c.SheetName == "单位工程投标报价汇总表");
            for (int i = 0; i < sheetInfo.Sheet.LastRowNum + 1; i++)
            {
                IRow excelRow = sheetInfo.Sheet.GetRow(i);
                if (IsDataNull(excelRow)) continue;
                sheetHasValue.Add(excelRow);

                double amount;
                // Column 2 is read as the row amount. Text that does not parse leaves amount at 0,
                // and the value is rounded to 2 decimals.
                double.TryParse(excelRow.Cells[2].ToString(), out amount);
                amount = Math.Round(amount, 2);
                // A row becomes a headline row when any of its cells, after GetStandardValue,
                // equals one of the three fee names. Its column 0 is then recorded as the prefix
                // for that fee's child rows.
                var ss = excelRow.Cells.Select(c =>
                GetStandardValue(c.ToString())).ToList().Find(c => checkItemValueDic.ContainsKey(c));
                if (ss != null)
                {
                    // Dictionary.Add throws ArgumentException if the same headline appears twice.
                    dispNoList.Add(ss, excelRow.Cells[0].ToString());
                    checkItemValueDic[ss].TotalAmount = amount;
                }
                else if (dispNoList.Count > 0)
                {
                    // A child belongs to the headline whose number plus "." starts its column 0.
                    // With "1" recorded, "1.1" belongs to it, but "10.1" does not, because it does
                    // not start with "1.". Rows that belong to no headline are skipped.
                    var station = dispNoList.ToList().Find(c => excelRow.Cells[0].ToString().StartsWith(c.Value + "."));
                    if (station.Key == null) continue;
                    checkItemValueDic[station.Key].ItemInfo.Add(new sheetItemInfo()
                    {
                        PartialName = excelRow.Cells[1].ToString()
                    });
                    // The name and the stated amount go into two collections under the same key,
                    // which the comparison loop below relies on. A duplicate child name under one
                    // headline throws from Add.
                    checkItemValueDic[station.Key].CheckValue.Add(excelRow.Cells[1].ToString(), amount);
                }
            }

            // dispNoList keys can only be the three fee names, so a count difference means that at
            // least one of them is missing. The missing names are joined with commas and the
            // trailing comma is cut off.
            if (dispNoList.Count != checkItemValueDic.Count)//如果计数工程汇总表里少了哪项其中你一项，就记录
            {
                var lack = checkItemValueDic.ToList().FindAll(c => !dispNoList.ContainsKey(c.Key));
                string lackStr = "";
                lack.ForEach(c => lackStr += c.Key + ",");
                MatchErrorList.Add(new MatchResult() { Content = " <单位工程投标报价汇总表> 汇总内容缺少：\r\n" + lackStr.Substring(0, lackStr.Length - 1) });
            }

            // The following three calls fill in each child's ItemAmount and each headline's
            // CalcTotalAmount from its own detail sheets.
            GetSinglePartialValue(checkItemValueDic, "分部分项工程费", "分部分项工程量清单与计价表", "合价");

            Dictionary<string, string> measureSheetColumnName = new Dictionary<string, string>()
            {
                {"措施项目清单与计价汇总表（一）","金额(元)" },{"措施项目清单与计价表（二）","合价"}
            };
            GetMeasureValue(checkItemValueDic, "措施项目费", measureSheetColumnName);

            GetOtherProjValue(checkItemValueDic, "其他项目费", "其他项目清单与计价汇总表", "金额(元)");

            foreach (var mainCheckItem in checkItemValueDic)
            {
                foreach (var childCheckItem in mainCheckItem.Value.CheckValue)
                {
                    // The lookup always succeeds, because every CheckValue key was added together
                    // with a matching ItemInfo. excelAmount is the amount recomputed from the
                    // detail sheet, and checkValue is the amount stated on the summary sheet.
                    sheetItemInfo cit = mainCheckItem.Value.ItemInfo.Find(c => c.PartialName == childCheckItem.Key);
                    double excelAmount = cit.ItemAmount;
                    double checkValue = childCheckItem.Value;
                    // A gap larger than AllowableError is reported; if AllowableError were 0.01,
                    // stated 100.02 against computed 100.00 would be reported.
                    if (Convert.ToDecimal(Math.Abs(excelAmount - checkValue)) > AllowableError)
                    {
                        MatchErrorList.Add(new MatchResult() { Content = " <单位工程投标报价汇总表> " + childCheckItem.Key + " 金额校验有误：\r\n统计值：" + checkValue + "， 校验值" + excelAmount });
                    }
                }
                var calcTotal = Math.Round(mainCheckItem.Value.CalcTotalAmount, 2);
                // The headline check compares the recomputed total with the summary-sheet total,
                // both rounded to 2 decimals, against the same tolerance.
                if (Convert.ToDecimal(Math.Abs(calcTotal - Math.Round(mainCheckItem.Value.TotalAmount, 2))) > AllowableError)
                {
                    MatchErrorList.Add(new MatchResult() { Content = " <单位工程投标报价汇总表> " + mainCheckItem.Key + " 金额校验有误：\r\n统计值：" + mainCheckItem.Value.TotalAmount + "， 校验值" + calcTotal });
                }
            }
            // This returns the whole shared list's count, including entries added before this
            // method ran.
            int rets = MatchErrorList.Count;
            return rets;
        }

        /// <summary>
        /// 设备费明细
        /// </summary>
        private void DeviceMatch()
        {
            #region 计价表（四）设备费清单

            // Passes the device sheet's name and the header texts of its number, quantity,
            // unit-price and total columns to CheckTotalItems.
            CheckTotalItems("设备费用清单计价表", "编号", "工程量", "单价(元)", "合价(元)");

            #endregion
        }

        /// <summary>
        /// 单位工程明细表
        /// </summary>
        private void SingleMeasureMatch()
        {
            #region 计价表（二）单位工程措施项目清单与计价表

            // Same check as DeviceMatch, run on the second measure sheet with its own header
            // texts.
            CheckTotalItems("措施项目清单与计价表（二）", "序号", "工程量", "综合单价", "合价");

            #endregion
        }

        /// <summary>
        /// 赋值分部工程费
        /// </summary>
        private void GetSinglePartialValue(Dictionary<string, sheetInfo> checkItemNameValue, string mainStatisticsName, string childSheetName, string statisticsColumNName)
        {
            #region 分部分项工程量清单与计价表
            // The detail sheet must be in TotalList, or the Sheet access throws.
            MatchSheet sheetInfo = TotalList.Find(c => c.SheetName == childSheetName);

            int statisticsColumnIndex = -1;
            string partialChildName = string.Empty;
            for (int i = 0; i < sheetInfo.Sheet.LastRowNum + 1; i++)
            {
                IRow excelRow = sheetInfo.Sheet.GetRow(i);
                if (IsDataNull(excelRow)) continue;
                // Rows before the header row are ignored. The first row whose cell equals the
                // header text fixes the column index and is then skipped itself.
                if (statisticsColumnIndex == -1)
                {
                    var Column = excelRow.Cells.Find(c => GetStandardValue(c.ToString()) == statisticsColumNName);
                    if (Column != null)
                    {
                        statisticsColumnIndex = excelRow.Cells.IndexOf(Column);
                    }
                    continue;
                }

                // A group heading row is one where CheckStringChinese accepts column 0, column 1
                // is empty and column 2 has text. If that text names a child from the summary
                // sheet, it becomes the current group; an unknown heading leaves the previous
                // group current.
                if (CheckStringChinese(excelRow.Cells[0].ToString()) && string.IsNullOrEmpty(excelRow.Cells[1].ToString())
                    && !string.IsNullOrEmpty(excelRow.Cells[2].ToString()))
                {
                    string cellValue = GetStandardValue(excelRow.Cells[2].ToString());
                    //记录小计项，用于统计最后费用
                    var all = checkItemNameValue[mainStatisticsName].ItemInfo.Find(c => c.PartialName == cellValue);
                    if (all != null)
                    {
                        all.RowNumber = i;
                        partialChildName = cellValue;
                    }
                }
                else if (!string.IsNullOrEmpty(partialChildName))
                {
                    // Once a group is current, every later non-heading row adds its header-column
                    // value to that group. The lookup cannot fail, because partialChildName is
                    // only set after a successful find. Text that does not parse adds 0, and the
                    // sum is rounded after each step.
                    var item = checkItemNameValue[mainStatisticsName].ItemInfo.Find(c => c.PartialName == partialChildName);
                    double value;
                    double.TryParse(excelRow.Cells[statisticsColumnIndex].ToString(), out value);
                    item.ItemAmount += value;
                    item.ItemAmount = Math.Round(item.ItemAmount, 2);
                }
            }

            // The headline total is the sum of all child amounts, rounded. For groups of 120.5 +
            // 79.5 and 50, that gives 200 + 50 = 250.
            checkItemNameValue[mainStatisticsName].ItemInfo.ForEach(c => checkItemNameValue[mainStatisticsName].CalcTotalAmount += c.ItemAmount);
            checkItemNameValue[mainStatisticsName].CalcTotalAmount = Math.Round(checkItemNameValue[mainStatisticsName].CalcTotalAmount, 2);

            #endregion
        }

        /// <summary>
        /// 赋值措施项目费
        /// </summary>
        private void GetMeasureValue(Dictionary<string, sheetInfo> checkItemNameValue, string mainStatisticsName, Dictionary<string, string> childSheetColumnDicList)
        {
            List<MatchSheet> measureSheetList = new List<MatchSheet>();
            // Only the measure sheets present in TotalList are read, so a missing sheet is simply
            // skipped.
            measureSheetList.AddRange(TotalList.FindAll(c => childSheetColumnDicList.ContainsKey(c.SheetName)));
            foreach (MatchSheet measureSheet in measureSheetList)
            {
                int statisticsColumnIndex = -1;
                double calcTotalAmount = 0;
                double excelTotalAmount = 0;
                for (int i = 0; i < measureSheet.Sheet.LastRowNum + 1; i++)
                {
                    IRow excelRow = measureSheet.Sheet.GetRow(i);
                    if (IsDataNull(excelRow)) continue;
                    // Until the header is found, rows are only searched for it. The header row
                    // itself never reaches the summing branch.
                    if (statisticsColumnIndex == -1)
                    {
                        var Column = excelRow.Cells.Find(c => GetStandardValue(c.ToString()) == childSheetColumnDicList[measureSheet.SheetName]);
                        if (Column != null)
                        {
                            statisticsColumnIndex = excelRow.Cells.IndexOf(Column);
                        }
                    }
                    else
                    {
                        if (excelRow.Cells.Exists(c => GetStandardValue(c.ToString()).Equals("合计")))
                        {
                            // On the row holding "合计", the first non-empty cell without quotes or
                            // slashes that CheckStringChinese rejects is taken as the sheet's
                            // stated total; if there is none, the total is 0.
                            var totalAmount = excelRow.Cells.Find(c => !string.IsNullOrEmpty(c.ToString()) && !c.ToString().Contains("\"") && !c.ToString().Contains("/") && !CheckStringChinese(c.ToString()));
                            if (totalAmount == null)
                            {
                                excelTotalAmount = 0;
                            }
                            else
                            {
                                double.TryParse(totalAmount.ToString(), out excelTotalAmount);
                                excelTotalAmount = Math.Round(excelTotalAmount, 2);
                            }

                        }

                        string disNo = GetStandardValue(excelRow.Cells[0].ToString());
                        string projectName = GetStandardValue(excelRow.Cells[2].ToString());
                        string amount = GetStandardValue(excelRow.Cells[statisticsColumnIndex].ToString());
                        if (projectName.Contains("小计") || projectName.Contains("合计"))
                        {
                            continue;
                        }
                        // Only top-level rows with a number, a name and an amount are summed: "1"
                        // with "安全文明施工费" and 3000 counts, while "1.1" or a row with a blank amount
                        // is skipped.
                        if (disNo.Contains(".") || string.IsNullOrEmpty(disNo) || string.IsNullOrEmpty(projectName) || string.IsNullOrEmpty(amount))
                        {
                            continue;
                        }
                        double value;
                        double.TryParse(amount, out value);
                        value = Math.Round(value, 2);

                        // A child matches when its summary name contains this row's name. Only the
                        // first non-zero value sticks, so when both sheets match, the sheet read
                        // first wins, and a zero can still be replaced later.
                        var item = checkItemNameValue[mainStatisticsName].ItemInfo.Find(c => c.PartialName.Contains(projectName));
                        if (item != null && item.ItemAmount == 0)
                        {
                            item.ItemAmount = value;
                        }
                        // Every summed row counts toward the sheet total, whether or not it
                        // matched a child.
                        calcTotalAmount += value;
                    }
                }

                calcTotalAmount = Math.Round(calcTotalAmount, 2);

                // Both values are rounded to 2 decimals and then compared exactly, without
                // AllowableError.
                if (!calcTotalAmount.Equals(excelTotalAmount))
                {
                    MatchErrorList.Add(new MatchResult() { Content = " <" + measureSheet.SheetName + ">  合计金额校验有误：\r\n合计值：" + excelTotalAmount + "， 校验值" + calcTotalAmount });
                }
                // The measure headline total adds up across the sheets: 5000 from one sheet and
                // 1200 from the other give 6200.
                checkItemNameValue[mainStatisticsName].CalcTotalAmount += calcTotalAmount;
            }
        }

        /// <summary>
        /// 赋值其他项目
        /// </summary>
        private void GetOtherProjValue(Dictionary<string, sheetInfo> checkItemNameValue, string mainStatisticsName, string childSheetName, string statisticsColumNName)
        {
            #region 其他项目清单与计价汇总表
            // The sheet must be in TotalList, or the Sheet access throws.
            MatchSheet sheetInfo = TotalList.Find(c => c.SheetName == childSheetName);

            int statisticsColumnIndex = -1;
            for (int i = 0; i < sheetInfo.Sheet.LastRowNum + 1; i++)
            {
                IRow excelRow = sheetInfo.Sheet.GetRow(i);
                if (IsDataNull(excelRow))
                    continue;
                // Rows before the header row are ignored, and the header row is skipped once its
                // column index is known.
                if (statisticsColumnIndex == -1)
                {
                    var Column = excelRow.Cells.Find(c => GetStandardValue(c.ToString()) == statisticsColumNName);
                    if (Column != null)
                    {
                        statisticsColumnIndex = excelRow.Cells.IndexOf(Column);
                        continue;
                    }
                }
                else
                {
                    // The headline total is taken straight from column 3 of a "合计" row rather than
                    // summed. If several such rows exist, the last one wins, and text that does
                    // not parse gives 0.
                    if (excelRow.Cells.Exists(c => GetStandardValue(c.ToString()).Equals("合计")))
                    {
                        double totalAmount;
                        double.TryParse(excelRow.Cells[3].ToString(), out totalAmount);
                        totalAmount = Math.Round(totalAmount, 2);
                        checkItemNameValue[mainStatisticsName].CalcTotalAmount = totalAmount;
                    }

                    string disNo = excelRow.Cells[0].ToString();
                    string projName = excelRow.Cells[1].ToString();
                    // Only top-level rows (a number without a dot and a name) are looked at.
                    // Unlike the measure sheets, the child name must match exactly, and the last
                    // matching row sets its amount.
                    if (string.IsNullOrEmpty(disNo) || disNo.Contains(".") || string.IsNullOrEmpty(projName))
                        continue;

                    var item = checkItemNameValue[mainStatisticsName].ItemInfo.Find(c => c.PartialName == projName);
                    if (item != null)
                    {
                        double amount;
                        double.TryParse(excelRow.Cells[statisticsColumnIndex].ToString(), out amount);
                        item.ItemAmount = Math.Round(amount, 2);
                    }
                }
            }
            #endregion
        }

        // 零星设备序号计数
        private int deviceCount = 0;

        /// <summary>
        /// 分部分项工程 明细 
        /// </summary>
        private class sheetItemInfo
        {
            public int RowNumber { get; set; }//【暂时无用】excel里所在行
            /// <summary>
            /// Child name from column 1 of the summary sheet; it is the key used to find this child
            /// in the detail sheets.
            /// </summary>
            public string PartialName { get; set; }// 名称
            /// <summary>
            /// Amount recomputed from the detail sheets and compared with the CheckValue entry of
            /// the same name.
            /// </summary>
            public double ItemAmount { get; set; }//实际值
        }

        /// <summary>
        /// 汇总表 明细
        /// </summary>
        private class sheetInfo
        {
            /// <summary>
            /// Filled by the three Get*Value methods: summed, accumulated across sheets, or taken
            /// from a "合计" row, depending on the fee.
            /// </summary>
            public double CalcTotalAmount { get; set; }//计算值
            /// <summary>
            /// Read from column 2 of the headline row on the summary sheet, rounded to 2 decimals.
            /// </summary>
            public double TotalAmount { get; set; }//实际值
            /// <summary>
            /// Child rows in summary-sheet order; each PartialName is also a key in CheckValue.
            /// </summary>
            public List<sheetItemInfo> ItemInfo { get; set; }//组成内容
            /// <summary>
            /// Stated amounts from the summary sheet, keyed by the same names as ItemInfo, so every
            /// key has a matching ItemInfo entry.
            /// </summary>
            public Dictionary<string, double> CheckValue { get; set; }//统计值 <工程量>项目名称，统计值
        }
    }
}
