/*
 * Reads a project's stored bill data through AccessHelper.ExecuteDatable and builds the object
 * model for bill type "02" with XmlVersion "V1.1". The Set*Info methods copy columns from
 * DataTables the caller passes in, and they write null for any column the table lacks.
 * SetProctPart takes a part's Id and fills its child collections, and each of those helpers runs
 * its own query filtered on PROJECT_ID and maps the rows to model objects. SetBqItem also groups
 * bill rows into sections by KIND, and SetMeasure splits measure rows into price and total
 * measures by CSHZMLB.
 */
using WELRITEC.BillProject.BLL;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.ExcelModel;
using ObjectListViewEx;
using System;
using WELRITEC.Bill.HB.DBUtility;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace WELRITEC.BillProject.DAL
{
    public class RALVOBEXDataAdapter<T> : BillDataAdapterBase<T> where T: IExcelHelper
    {
        /// <summary>
        /// Keeps the given helper in the inherited excelHelper field.
        /// </summary>
        public RALVOBEXDataAdapter(T ttype) 
        {
            this.excelHelper = ttype;
        }
        protected override string XmlVersion
        {
            get
            {
                return "V1.1";
            }
        }
        public override string BillType
        {
            get
            {
                return "02";
            }
        }

        /// <summary>
        /// Changes only columns whose style FieldType is "double", which then show two decimal
        /// places, so 3.14159 shows as 3.14.
        /// </summary>
        protected override void LoadSpecialDeal(OLVColumn olvColumn, OlvColumnStyle columStyle)
        { 
            if (columStyle.FieldType == "double")
            {
                olvColumn.AspectToStringFormat = "{0:F2}";
            }
        }

        /// <summary>
        /// Reads only the first row, so the table must hold at least one row because Rows[0] throws
        /// on an empty table. A column the table lacks gives null, while a present column holding
        /// DBNull gives "" because DBNull.ToString returns an empty string. Explain is filled from
        /// PROJECT_NAME, the same column as Name.
        /// </summary>
        protected override void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            DataRow row = dataTable.Rows[0];
            projectInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? row["PROJECT_CODE"].ToString() : null;
            projectInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null;
            projectInfo.Explain = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null;
            projectInfo.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : null;
            projectInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : null;
            projectInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? row["SHITI_TOTAL"].ToString() : null;
            projectInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? row["CUOSHI_TOTAL"].ToString() : null;
            projectInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? row["QTXM_TOTAL"].ToString() : null;
            projectInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? row["SAFE_FEE"].ToString() : null;
            projectInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? row["GFEE"].ToString() : null;
            projectInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? row["SHUIJIN_TOTAL"].ToString() : null;
            projectInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? row["SHEBEIFEI_TOTAL"].ToString() : null;
            projectInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? row["CONSTRUCT_PROJECT_ID"].ToString() : null;
        }

        /// <summary>
        /// Builds one SingelProjectInformation from _row and appends it. dataTable is used only to
        /// check which columns exist, with the same null and "" rules as SetAllProjInfo.
        /// </summary>
        protected override void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, 
                                                DataTable dataTable, 
                                                    DataRow _row)
        {
            SingelProjectInformation spInfo = new SingelProjectInformation();
            spInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
            spInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            spInfo.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
            spInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
            spInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
            spInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
            spInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
            spInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
            spInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
            spInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
            spInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
            spInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
            singelInfoList.Add(spInfo);
        }

        /// <summary>
        /// Adds one ProjectPartInformation per row to PartInfoList in row order. Besides the shared
        /// columns, a part also reads TOTAL_MEASURE, SINGLE_MEASURE and REMARK when they exist.
        /// </summary>
        protected override void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> PartInfoList)
        {          
            foreach (DataRow  row in dataTable.Rows)
            {
                ProjectPartInformation partInfo = new ProjectPartInformation();
                partInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? row["PROJECT_CODE"].ToString() : null;
                partInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null;
                // No value is read from the row here: ProjectStyle is "" when a PROJECT_CODE
                // column exists and null when it does not.
                partInfo.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null;
                partInfo.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : null;
                partInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : null;
                partInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? row["SHITI_TOTAL"].ToString() : null;
                partInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? row["CUOSHI_TOTAL"].ToString() : null;
                partInfo.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? row["TOTAL_MEASURE"].ToString() : null;
                partInfo.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? row["SINGLE_MEASURE"].ToString() : null;
                partInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? row["QTXM_TOTAL"].ToString() : null;
                partInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? row["SAFE_FEE"].ToString() : null;
                partInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? row["GFEE"].ToString() : null;
                partInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? row["SHUIJIN_TOTAL"].ToString() : null;
                partInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? row["SHEBEIFEI_TOTAL"].ToString() : null;
                partInfo.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : null;
                partInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? row["CONSTRUCT_PROJECT_ID"].ToString() : null;

                PartInfoList.Add(partInfo);
            }
        }

        /// <summary>
        /// Changes the given object in place and returns it. Each child collection comes from its
        /// own query keyed on partInfo.Id, so a part with no Id gets collections built from no
        /// matching rows.
        /// </summary>
        protected override ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            partInfo.BQitem = SetBqItem(partInfo.Id);
            partInfo.Msure = SetMeasure(partInfo.Id);
            partInfo.Othr = SetOther(partInfo.Id);
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            partInfo.DeviceOther = SetDevice(partInfo.Id);
            partInfo.JxsTax = SetJxsTaxItem(partInfo.Id);

            return partInfo;
        }

        protected override MaterialOther SetMaterialSumItem(string id)
        {
            // 主材表
            string sqlMatCmd = "select * from obe_material_summary where KIND='主材' and PROJECT_ID = '" + EscapeSql(id) + "'";
            DataTable dtMat = AccessHelper.ExecuteDatable(sqlMatCmd, null);
            MaterialOther matOther = new MaterialOther();
            List<MaterialBill> matBillList = new List<MaterialBill>();
            foreach (DataRow dr in dtMat.Rows)
            {
                MaterialBill matBill = new MaterialBill();
                matBill.DisNo = dr["DISP_NO"].ToString();
                matBill.Name = dr["MATERIAL_NAME"].ToString();
                matBill.Code = dr["MATERIAL_CODE"].ToString();
                matBill.Specification = dr["SPECIFICATION"].ToString();
                matBill.Total = dr["TOTAL"].ToString();
                matBill.Unit = dr["UNIT"].ToString();
                matBill.Qty = dr["QUANTITY"].ToString();
                matBill.Price = dr["PRICE"].ToString();
                matBill.Remark = dr["REMARK"].ToString();
                matBillList.Add(matBill);
            }
            matOther.MaterialList = matBillList;

            return matOther;
        }
        /// <summary>
        /// Rows are taken in SORT_NO order and grouped. A KIND "01" row opens a new section and
        /// closes the previous one into ProjectBill, and every other row joins the open section as
        /// a bill. For example, kinds 01, 02, 03, 01, 02 give two sections, the first holding two
        /// bills and the second holding one.
        /// </summary>
        protected override BQItem SetBqItem(string id)
        {
            // 分部项目表表 
            string sqlBillCmd = "select * from obe_bill_table where PROJECT_ID = '" + EscapeSql(id) + "' ORDER BY SORT_NO";
            DataTable dtBill = AccessHelper.ExecuteDatable(sqlBillCmd, null);
            BQItem bqItemInfo = new BQItem();
            bqItemInfo.ProjectBill = new List<BQItemPartial>();
            BQItemPartial bqItemPartialInfo = null;
            // This first instance is replaced on every pass of the loop, so only the objects built
            // inside the loop reach the result.
            BQItemBill bqItemBillInfo = new BQItemBill();
            foreach (DataRow dr in dtBill.Rows)
            {
                bqItemBillInfo = new BQItemBill();
                bqItemBillInfo.OrderNumber = dr["DISP_NO"].ToString();
                bqItemBillInfo.Code = dr["BILL_CODE"].ToString();
                bqItemBillInfo.Name = dr["BILL_NAME"].ToString();
                bqItemBillInfo.Feature = dr["PROJECT_ATTR"].ToString();
                bqItemBillInfo.Unit = dr["UNIT"].ToString();
                bqItemBillInfo.Quantity = dr["QUANTITY"].ToString();
                bqItemBillInfo.Content = dr["CONTENT"].ToString();
                bqItemBillInfo.Price = dr["PRICE"].ToString();
                bqItemBillInfo.Total = dr["TOTAL"].ToString();
                bqItemBillInfo.Labour = dr["RFEE"].ToString();
                bqItemBillInfo.Material = dr["CFEE"].ToString();
                bqItemBillInfo.Equiment = dr["JFEE"].ToString();
                bqItemBillInfo.Manage = dr["MANAGER_FEE"].ToString();
                // Profit is always "" and DeBillList always starts empty in this method, because
                // neither is read from the row.
                bqItemBillInfo.Profit = "";
                bqItemBillInfo.DeBillList = new List<BQDEBill>();
                if (dr["KIND"].ToString().Equals("01"))
                {
                    if (bqItemPartialInfo != null)
                    {
                        bqItemInfo.ProjectBill.Add(bqItemPartialInfo);
                    }
                    bqItemPartialInfo = new BQItemPartial();
                    bqItemPartialInfo.BQitemBillList = new List<BQItemBill>();
                    // The section header comes from its own row. Each public instance property of
                    // BQItemPartial whose name also exists on BQItemBill receives that property's
                    // value from bqItemBillInfo. The header row itself is not added to
                    // BQitemBillList.
                    System.Reflection.PropertyInfo[] properties = bqItemPartialInfo.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                    foreach (PropertyInfo prop in properties)//当bqItemBillInfo类有相同属性名时，对其进行赋值
                    {
                        var sameItem = bqItemBillInfo.GetType().GetProperties().ToList().Find(c=>c.Name == prop.Name);
                        if (sameItem != null)
                        {
                            prop.SetValue(bqItemPartialInfo, bqItemBillInfo.GetType().GetProperty(prop.Name).GetValue(bqItemBillInfo, null), null);
                        }
                    }
                }
                else
                {
                    bqItemPartialInfo.BQitemBillList.Add(bqItemBillInfo);
                }
            }
            // The loop never stores the section still open at the end, so the last one is added
            // here, if there is one.
            if (bqItemPartialInfo != null)
                bqItemInfo.ProjectBill.Add(bqItemPartialInfo);

            return bqItemInfo;

        }
        /// <summary>
        /// Each row is placed by its CSHZMLB value. Exactly "单价项目" gives a PriceMeasureBill, and
        /// any other value, including empty, gives a TotalMeasureBill. Both lists keep SORT_NO
        /// order.
        /// </summary>
        protected override MeasureProjectEx SetMeasure(string id)
        {
            //措施表 
            string sqlMeasureCmd = "select * from obe_measure_table where PROJECT_ID = '" + EscapeSql(id) + "' ORDER BY SORT_NO";
            DataTable dtMeasure = AccessHelper.ExecuteDatable(sqlMeasureCmd, null);
            MeasureProjectEx measureProjectEx = new MeasureProjectEx();
            PriceMeasure priceMeasure = new PriceMeasure();
            TotalMeasure totalMeasure = new TotalMeasure();
            List<PriceMeasureBill> priceMeasureBill = new List<PriceMeasureBill>();
            List<TotalMeasureBill> totalMeasureBill = new List<TotalMeasureBill>();
            TotalMeasureBill totalMsureBill = new TotalMeasureBill();
            PriceMeasureBill priceMsureBill = new PriceMeasureBill();
            foreach (DataRow dr in dtMeasure.Rows)
            {
                string cshzmlb = dr["CSHZMLB"].ToString();
                if (cshzmlb.Equals("单价项目"))
                {
                    priceMsureBill = new PriceMeasureBill();
                    // Price measure fields fall back to string.Empty when the column is missing.
                    // The total measure branch below reads MEASURE_CODE, TOTAL, MEASURE_NAME,
                    // DISP_NO, RATE, RFEE, CFEE and JFEE without that check, so those columns must
                    // exist.
                    priceMsureBill.OrderNumber = dtMeasure.Columns.Contains("DISP_NO") ? dr["DISP_NO"].ToString() : string.Empty;
                    priceMsureBill.Code = dtMeasure.Columns.Contains("MEASURE_CODE") ? dr["MEASURE_CODE"].ToString() : string.Empty;
                    priceMsureBill.Name = dtMeasure.Columns.Contains("MEASURE_NAME") ? dr["MEASURE_NAME"].ToString() : string.Empty;
                    priceMsureBill.Feature = dtMeasure.Columns.Contains("PROJECT_ATTR") ? dr["PROJECT_ATTR"].ToString() : string.Empty;
                    priceMsureBill.Unit = dtMeasure.Columns.Contains("UNIT") ? dr["UNIT"].ToString() : string.Empty;
                    priceMsureBill.Quantity = dtMeasure.Columns.Contains("QUANTITY") ? dr["QUANTITY"].ToString() : string.Empty;
                    priceMsureBill.Price = dtMeasure.Columns.Contains("PRICE") ? dr["PRICE"].ToString() : string.Empty;
                    priceMsureBill.Total = dtMeasure.Columns.Contains("TOTAL") ? dr["TOTAL"].ToString() : string.Empty;
                    priceMsureBill.Remark = dtMeasure.Columns.Contains("REMARK") ? dr["REMARK"].ToString() : string.Empty;
                    // The DE sub-lists start empty here and are not filled anywhere in this file.
                    priceMsureBill.PriceDEList = new List<PriceDEBill>();
                    priceMeasureBill.Add(priceMsureBill);
                }
                else
                {
                    totalMsureBill = new TotalMeasureBill();
                    totalMsureBill.Code = dr["MEASURE_CODE"].ToString();
                    totalMsureBill.MoneyAmount = dr["TOTAL"].ToString();
                    totalMsureBill.Name = dr["MEASURE_NAME"].ToString();
                    totalMsureBill.OrderNumber = dr["DISP_NO"].ToString();
                    totalMsureBill.Rate = dr["RATE"].ToString();
                    totalMsureBill.Labour = dr["RFEE"].ToString();  //人工单价
                    totalMsureBill.Material = dr["CFEE"].ToString();//材料单价
                    totalMsureBill.Equiment = dr["JFEE"].ToString();//机械单价 
                    totalMsureBill.TotalDEList = new List<TotalDEBill>();
                    totalMeasureBill.Add(totalMsureBill);
                }
            }
            // Both wrappers are always assigned, so callers get non-null lists even when the
            // project has no measures.
            priceMeasure.PriceMsureBillList = priceMeasureBill;
            totalMeasure.TotalMsureBillList = totalMeasureBill;
            measureProjectEx.PriceMsure = priceMeasure;
            measureProjectEx.TotalMsure = totalMeasure;
            return measureProjectEx;
        }
        /// <summary>
        /// Called only from SetProctPart. It maps each device row, reading mixed-case columns such
        /// as DispNo and UnitPrice without any Columns.Contains check, and returns an empty
        /// DeviceBillList when no rows match.
        /// </summary>
        private DeviceOther SetDevice(string id)
        {
            //设备  
            string sqlDeviceCmd = "select * from obe_device_table where PROJECT_ID = '" + EscapeSql(id) + "' ORDER BY SORT_NO";
            DataTable dtDevice = AccessHelper.ExecuteDatable(sqlDeviceCmd, null);
            DeviceOther deviceOtherInfo = new DeviceOther();
            List<DeviceBill> deviceBillList = new List<DeviceBill>();
            DeviceBill deviceBillInfo = new DeviceBill();
            foreach (DataRow dr in dtDevice.Rows)
            {
                deviceBillInfo = new DeviceBill();
                deviceBillInfo.DispNo = dr["DispNo"].ToString();
                deviceBillInfo.DeviceName = dr["DeviceName"].ToString();
                deviceBillInfo.Param = dr["Param"].ToString();
                deviceBillInfo.Unit = dr["Unit"].ToString();
                deviceBillInfo.Quantity = dr["Quantity"].ToString();
                deviceBillInfo.UnitPrice = dr["UnitPrice"].ToString();
                deviceBillInfo.TotalPrice = dr["TotalPrice"].ToString();
                deviceBillInfo.Remark = dr["Remark"].ToString();
                deviceBillList.Add(deviceBillInfo);
            }
            deviceOtherInfo.DeviceBillList = deviceBillList;
            return deviceOtherInfo;
        }

        /// <summary>
        /// Uses the same escaping as BqzbExcelDalHelper: each single quote is doubled for use
        /// inside a quoted SQL literal, and null stays null, which the concatenated query then
        /// writes as nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
