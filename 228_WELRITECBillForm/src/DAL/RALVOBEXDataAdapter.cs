/*
 * Reads a tendering control price bill (bill type "02", serialization version "V1.1") from the
 * OleDb database into Excel model objects. The overrides fill the whole project from the first row
 * of a table, one single project per row passed in, and one unit part for each row of a table.
 * Each part's sections are then filled by part Id: this class provides its own readers for bill
 * items, measures and devices, and the other sections come from base methods. Bill items are
 * grouped into sections by reading rows in SORT_NO order, and measures are split only by their
 * CSHZMLB value, with no detail rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BaseModel.Factory;
using System.Data;
using System.Data.OleDb;
using ObjectListViewEx;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BillForm.ExcelModel;


namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// 招标控制价
    /// </summary>
    public class RALVOBEXDataAdapter<T> : WELRITEC.BillForm.DAL.BillDataAdapterBase<T> where T : WELRITEC.BaseModel.Factory.IExcelHelper
    {
        public RALVOBEXDataAdapter(T ttype)
        {
            excelHelper = ttype;
        }
        /// <summary>
        /// 设计序列化版本
        /// </summary>
        protected override string xmlVersion
        {
            get { return "V1.1"; }
        }
        /// <summary>
        /// 控制导出表样有几个Job，
        /// </summary>
        public override string BillType
        {
            get { return "02"; }
        }
        protected override void LoadSpecialDeal(OLVColumn olvColumn, OlvColumnStyle columStyle)
        {
            // Only columns whose style says "double" get two-decimal formatting. For example,
            // 3.14159 is shown as "3.14", and all other field types keep the default text.
            if (columStyle.FieldType == "double")
            {
                olvColumn.AspectToStringFormat = "{0:F2}";
            }
        }

        protected override void SetAllProjInfo(ExcelModel.ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            // Only the first row is read, so the table must hold at least one row. An empty table
            // makes Rows[0] throw.
            DataRow _row = dataTable.Rows[0];
            // A missing column gives null here. The measure readers use string.Empty instead, so
            // code that reads these fields must handle null.
            projectInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
            projectInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            projectInfo.Explain = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            projectInfo.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
            projectInfo.EstimateTotal =dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
            projectInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
            projectInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
            projectInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
            projectInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
            projectInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
            projectInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
            projectInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;

            projectInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
        }
        /// <summary>
        /// Builds exactly one single project from the row it is given, so the caller decides which
        /// rows of dataTable are passed in.
        /// </summary>
        protected override void SetSingleProjInfo(List<ExcelModel.SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
        {
            SingelProjectInformation singlePro = new SingelProjectInformation();
            singlePro.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
            singlePro.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            singlePro.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
            singlePro.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
            singlePro.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
            singlePro.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
            singlePro.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
            singlePro.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
            singlePro.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
            singlePro.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
            singlePro.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
            singlePro.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
            
            singelInfoList.Add(singlePro);//一个单项工程
        }
        protected override void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> PartInfoList)
        {
            ProjectPartInformation partInfo;
            // One part is created and appended for every row, in the table's row order. Rows are
            // not merged or checked for duplicates.
            foreach (DataRow row in dataTable.Rows)
            {
                partInfo = new ProjectPartInformation();
                partInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? row["PROJECT_CODE"].ToString() : null;
                partInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? row["PROJECT_NAME"].ToString() : null;
                // ProjectStyle is never read from the row. It is an empty string when the
                // PROJECT_CODE column exists and null when it does not.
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
        /// This sets DeviceOther and JxsTax in place of MaterialOther, so MaterialOther is left as
        /// whatever partInfo already held.
        /// </summary>
        protected override ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            partInfo.BQitem = this.SetBQItem(partInfo.Id);
            partInfo.Msure = this.SetMeasure(partInfo.Id);
            partInfo.Othr = this.SetOther(partInfo.Id);
            partInfo.UnitSum = this.SetUnitSumItem(partInfo.Id);
            partInfo.DeviceOther = this.SetDevice(partInfo.Id);
            partInfo.JxsTax= this.SetJxsTaxItem(partInfo.Id);
            return partInfo;
        }
        protected override ExcelModel.MaterialOther SetMaterialSumItem(string id)
        {
            // Only summary rows with KIND '主材' are read. The query has no ORDER BY, so the rows
            // come back in the order the database returns them.
            string sqlText = "select * from obe_material_summary where KIND='主材' and PROJECT_ID = ?";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlText, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
            ExcelModel.MaterialOther other = new ExcelModel.MaterialOther();
            List<MaterialBill> MaterialList = new List<MaterialBill>();
            MaterialBill material;
            foreach (DataRow row in dataTable.Rows)
            {
                 material = new MaterialBill();
                 // These columns are read without checking that they exist, and the DataRow
                 // indexer throws ArgumentException if any of them is missing.
                 material.DisNo = row["DISP_NO"].ToString();
                 material.Name = row["MATERIAL_NAME"].ToString();
                 material.Code = row["MATERIAL_CODE"].ToString();
                 material.Specification = row["SPECIFICATION"].ToString();
                 material.Total = row["TOTAL"].ToString();
                 material.Unit = row["UNIT"].ToString();
                 material.Qty = row["QUANTITY"].ToString();
                 material.Price = row["PRICE"].ToString();
                 material.Remark = row["REMARK"].ToString();
                MaterialList.Add(material);
            }
            other.MaterialList = MaterialList;
            return other;
        }
        protected override BQItem SetBQItem(string id)
        {
            // Rows must come in SORT_NO order, because each item is added to the most recently
            // opened section.
            string sqlText = "select * from obe_bill_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlText, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
            BQItem bqItem = new BQItem();
            bqItem.ProjectBill = new List<BQItemPartial>();
            // This holds the section that is being filled. It is added to ProjectBill only when
            // the next section row appears, or after the loop ends.
            BQItemPartial bqItemPartial = null;
            BQItemBill bill = new BQItemBill();
            foreach (DataRow row in dataTable.Rows)
            {
                bill = new BQItemBill();
                bill.OrderNumber = row["DISP_NO"].ToString();
                bill.Code = row["BILL_CODE"].ToString();
                bill.Name = row["BILL_NAME"].ToString();
                bill.Feature = row["PROJECT_ATTR"].ToString();
                bill.Unit = row["UNIT"].ToString();
                bill.Quantity = row["QUANTITY"].ToString();
                bill.Content = row["CONTENT"].ToString();
                bill.Price = row["PRICE"].ToString();
                bill.Total = row["TOTAL"].ToString();
                bill.Labour = row["RFEE"].ToString();
                bill.Material = row["CFEE"].ToString();
                bill.Equiment = row["JFEE"].ToString();
                bill.Manage = row["MANAGER_FEE"].ToString();
                // Profit is always empty here, while Manage is taken from MANAGER_FEE.
                bill.Profit = "";
                bill.DeBillList = new List<BQDEBill>();

                // A KIND of "01" opens a new section, and any other KIND is an item of the open
                // section. For example, the KIND sequence 01, 02, 02, 01, 02 gives two sections
                // holding two items and one item. This needs a section row to come before the
                // first item row.
                if (row["KIND"].ToString().Equals("01")) //分部             
                {
                    if (bqItemPartial != null)
                    {
                        bqItem.ProjectBill.Add(bqItemPartial);
                    }
                    bqItemPartial = new BQItemPartial();
                    bqItemPartial.BQitemBillList = new List<BQItemBill>();
                    // The section's header fields are copied from the section row by reflection.
                    // Each public instance property of BQItemPartial takes the value of the
                    // BQItemBill property with the same name, so the two properties must have
                    // assignable types.
                    var infos = bqItemPartial.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                    foreach (var item in infos)
                    {
                        // Properties of BQItemPartial that have no match on BQItemBill are skipped
                        // and keep their defaults.
                        var ss = bill.GetType().GetProperties().ToList().Find(c => c.Name == item.Name);
                        if (ss != null)
                            item.SetValue(bqItemPartial, bill.GetType().GetProperty(item.Name).GetValue(bill, null), null);
                    }
                }
                else
                {
                    bqItemPartial.BQitemBillList.Add(bill);
                }
             
            }
            // Adds the last open section, if there is one.
            if (bqItemPartial != null)
                bqItem.ProjectBill.Add(bqItemPartial);
            return bqItem;
        }
        /// <summary>
        /// 措施费
        /// </summary>
        protected override MeasureProjectEx SetMeasure(string id)
        {
            // Unlike the measure reader for bill type "05", this one does not group rows into
            // headers and details, so every row becomes its own bill.
            string sqlText = "select * from obe_measure_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlText, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
            MeasureProjectEx measureEx = new MeasureProjectEx();
            PriceMeasure priceMeasure = new PriceMeasure();
            TotalMeasure totalMeasure = new TotalMeasure();
            List<PriceMeasureBill> PriceMsureList = new List<PriceMeasureBill>();
            List<TotalMeasureBill> TotalMsureList = new List<TotalMeasureBill>();
            TotalMeasureBill t_msure = new TotalMeasureBill();
            PriceMeasureBill p_msure = new PriceMeasureBill();
            string s_Type;
            foreach (DataRow row in dataTable.Rows)
            {
                // CSHZMLB is read without checking that the column exists and without trimming.
                s_Type = row["CSHZMLB"].ToString();
                // Only an exact match of "单价项目" creates a unit-price measure. Any other value,
                // including the same text with spaces around it, becomes a total-price measure.
                if (s_Type.Equals("单价项目"))
                {
                     p_msure = new PriceMeasureBill();
                     p_msure.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        p_msure.Code = dataTable.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        p_msure.Name = dataTable.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        p_msure.Feature = dataTable.Columns.Contains("PROJECT_ATTR") ? row["PROJECT_ATTR"].ToString() : string.Empty;
                        p_msure.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                        p_msure.Quantity = dataTable.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty;
                        p_msure.Price = dataTable.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty;
                        p_msure.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        p_msure.Remark = dataTable.Columns.Contains("REMARK") ? row["REMARK"].ToString() : string.Empty;
                        // The detail list is left empty, because no rows are attached to a
                        // unit-price measure here.
                        p_msure.PriceDEList = new List<PriceDEBill>();
                        PriceMsureList.Add(p_msure);
                }
                else
                {
                    // Unlike the unit-price branch, every column here is read directly, so a
                    // missing column throws instead of giving an empty string.
                    t_msure = new TotalMeasureBill();
                    t_msure.Code = row["MEASURE_CODE"].ToString();
                    t_msure.MoneyAmount = row["TOTAL"].ToString();
                    t_msure.Name = row["MEASURE_NAME"].ToString();
                    t_msure.OrderNumber = row["DISP_NO"].ToString();
                    t_msure.Rate = row["RATE"].ToString();
                    t_msure.Labour = row["RFEE"].ToString();
                    t_msure.Material = row["CFEE"].ToString();
                    t_msure.Equiment = row["JFEE"].ToString();
                    t_msure.TotalDEList = new List<TotalDEBill>();
                    TotalMsureList.Add(t_msure);
                }
            }
            // Both lists are attached even when they are empty, so callers get non-null lists for
            // a part with no measure rows.
            priceMeasure.PriceMsureBillList = PriceMsureList;
            totalMeasure.TotalMsureBillList = TotalMsureList;
            measureEx.PriceMsure = priceMeasure;
            measureEx.TotalMsure = totalMeasure;
            return measureEx;
        }
        private DeviceOther SetDevice(string id)
        {
            // Device rows are read in SORT_NO order, and each row gives one DeviceBill.
            string sqlText = "select * from obe_device_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlText, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
            DeviceOther deviceOther = new DeviceOther();
            List<DeviceBill> MaterialList = new List<DeviceBill>();
            DeviceBill device = new DeviceBill();
            foreach (DataRow row in dataTable.Rows)
            {
                device = new DeviceBill();
                // The column names here are mixed-case, unlike the upper-case columns of the other
                // tables, and each one is read without checking that it exists.
                device.DispNo = row["DispNo"].ToString();
                device.DeviceName = row["DeviceName"].ToString();
                device.Param = row["Param"].ToString();
                device.Unit = row["Unit"].ToString();
                device.Quantity = row["Quantity"].ToString();
                device.UnitPrice = row["UnitPrice"].ToString();
                device.TotalPrice = row["TotalPrice"].ToString();
                device.Remark = row["Remark"].ToString();

                MaterialList.Add(device);
            }
            deviceOther.DeviceBillList = MaterialList;
            return deviceOther;
        }
    }
}
