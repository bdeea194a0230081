/*
 * Reads bill data of type "02" from an OLE DB database into the project model, and sets how double
 * columns are shown in an ObjectListView. Project, single-project and unit-project summary rows
 * arrive as DataTables and are copied field by field, with null for any column the table lacks.
 * For each unit project, SetProctPart passes the part's Id to one reader per section (bill items,
 * measures, devices, plus SetOther, SetUnitSumItem and SetJxsTaxItem). Each reader runs its own
 * query, bound to that Id through ProjectIdParameters. All values are kept as the cell's ToString
 * text.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.ExcelModel;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// Specializes BillDataAdapterBase for this database layout by overriding its column styling,
    /// summary mapping and per-section readers.
    /// </summary>
    public class RALVOBEXDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        public RALVOBEXDataAdapter(T ttype)
        {
            // Since T is constrained to IExcelHelper, the as-cast yields the same object, and null
            // only when ttype is null.
            excelHelper = ttype as IExcelHelper;
        }

        protected override string XmlVersion => "V1.1";

        public override string BillType
        {
            // "02" is this adapter's bill type code; SXDataAdapter returns "06" and YTDataAdapter
            // "03".
            get { return "02"; }
        }

        protected override void LoadSpecialDeal(OLVColumn olvColumn, OlvColumnStyle columStyle)
        {
            // Only columns whose style is "double" get a format; all others keep their default
            // text.
            if (columStyle.FieldType == "double")
            {
                // F2 gives two decimals, so 1234.5 shows as 1234.50 and 3.14159 as 3.14.
                olvColumn.AspectToStringFormat = "{0:F2}";
            }
        }

        /// <summary>
        /// Only the first row is read, so the table must have at least one row, because Rows[0]
        /// throws on an empty table.
        /// </summary>
        protected override void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            //明细表字段
            DataRow _row = dataTable.Rows[0];
            // Each field is null when the column is absent; a present column holding DBNull yields
            // an empty string, since that is what DBNull.ToString returns.
            projectInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
            projectInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            projectInfo.Explain = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            projectInfo.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
            projectInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
            projectInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
            projectInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
            projectInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
            projectInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
            projectInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
            //表内db的表格各头部列名不一致
            projectInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
            projectInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
            projectInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
        }

        /// <summary>
        /// Builds one entry from the row the caller passes in and appends it. dataTable is used
        /// only to check which columns exist, so the row must have the same columns.
        /// </summary>
        protected override void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
        {
            SingelProjectInformation singleProjectInfo = new SingelProjectInformation();
            singleProjectInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
            singleProjectInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
            singleProjectInfo.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
            singleProjectInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
            singleProjectInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
            singleProjectInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
            singleProjectInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
            singleProjectInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
            singleProjectInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
            singleProjectInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
            singleProjectInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
            singleProjectInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
            singelInfoList.Add(singleProjectInfo);
        }
        /// <summary>
        /// Adds one part per row, in table order; an empty table adds nothing and leaves the list
        /// as it was.
        /// </summary>
        protected override void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> PartInfoList)
        {
            foreach (DataRow _row in dataTable.Rows)
            {
                ProjectPartInformation projectPartInfo = new ProjectPartInformation();

                projectPartInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
                projectPartInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
                projectPartInfo.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null;
                projectPartInfo.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
                projectPartInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
                projectPartInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
                projectPartInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
                // These two fields are read only at unit-project level; the project and
                // single-project mappings above do not set them.
                projectPartInfo.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _row["TOTAL_MEASURE"].ToString() : null;
                projectPartInfo.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _row["SINGLE_MEASURE"].ToString() : null;
                projectPartInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
                projectPartInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
                projectPartInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
                //表内db的表格各部
                projectPartInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
                projectPartInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
                projectPartInfo.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : null;
                projectPartInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
                PartInfoList.Add(projectPartInfo);
            }
        }

        /// <summary>
        /// Fills the sections of the same object and returns it. A part whose Id is null, as when
        /// CONSTRUCT_PROJECT_ID was missing, queries with an empty string.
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

        /// <summary>
        /// OLE DB binds parameters by position to the ? placeholders, so the name only labels the
        /// value, and each query here has exactly one placeholder. A null id is sent as an empty
        /// string.
        /// </summary>
        private static OleDbParameter[] ProjectIdParameters(string id)
        {
            return new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) };
        }

        /// <summary>
        /// 查询主材信息
        /// </summary>
        protected override MaterialOther SetMaterialSumItem(string id)
        {
            // Only rows of kind 主材 are read; unlike the other readers here, there is no ORDER BY,
            // so rows come in the database's own order.
            string firstselectSql = "select * from obe_material_summary where KIND='主材' and PROJECT_ID = ?";

            DataTable dataTable = AccessHelper.ExecuteDatable(firstselectSql, ProjectIdParameters(id));
            MaterialOther materialOther = new MaterialOther();

            List<MaterialBill> materialBillList = new List<MaterialBill>();
            foreach (DataRow _row in dataTable.Rows)
            {
                MaterialBill materialBill = new MaterialBill();
                // These columns are read without a Contains check, so a table lacking any of them
                // makes the indexer throw.
                materialBill.DisNo = _row["DISP_NO"].ToString();
                materialBill.Name = _row["MATERIAL_NAME"].ToString();
                materialBill.Code = _row["MATERIAL_CODE"].ToString();
                materialBill.Specification = _row["SPECIFICATION"].ToString();
                materialBill.Total = _row["TOTAL"].ToString();
                materialBill.Unit = _row["UNIT"].ToString();
                materialBill.Qty = _row["QUANTITY"].ToString();
                materialBill.Price = _row["PRICE"].ToString();
                materialBill.Remark = _row["REMARK"].ToString();
                materialBillList.Add(materialBill);

            }
            materialOther.MaterialList = materialBillList;
            return materialOther;

        }
        /// <summary>
        /// Groups rows into sections: a row whose KIND is "01" starts a new BQItemPartial, and
        /// every other row joins the section started most recently. Rows come in SORT_NO order, so
        /// the first row is expected to be a "01" row and each item must follow its section's row.
        /// </summary>
        protected override BQItem SetBqItem(string id)
        {
            string firstselectSql = "select * from obe_bill_table where PROJECT_ID = ? ORDER BY SORT_NO";

            DataTable dataTable = AccessHelper.ExecuteDatable(firstselectSql, ProjectIdParameters(id));
            BQItem bqItem = new BQItem();

            bqItem.ProjectBill = new List<BQItemPartial>();
            // Holds the section being filled; it is added to ProjectBill only when the next
            // section starts, or after the loop.
            BQItemPartial bqitemPart = null;
            BQItemBill bqitemBill = new BQItemBill();
            foreach (DataRow _row in dataTable.Rows)
            {
                bqitemBill = new BQItemBill();
                bqitemBill.OrderNumber = _row["DISP_NO"].ToString();
                bqitemBill.Code = _row["BILL_CODE"].ToString();
                bqitemBill.Name = _row["BILL_NAME"].ToString();
                bqitemBill.Feature = _row["PROJECT_ATTR"].ToString();
                bqitemBill.Unit = _row["UNIT"].ToString();
                bqitemBill.Quantity = _row["QUANTITY"].ToString();
                bqitemBill.Content = _row["CONTENT"].ToString();
                bqitemBill.Price = _row["PRICE"].ToString();
                bqitemBill.Total = _row["TOTAL"].ToString();
                bqitemBill.Labour = _row["RFEE"].ToString();
                bqitemBill.Material = _row["CFEE"].ToString();
                bqitemBill.Equiment = _row["JFEE"].ToString();
                bqitemBill.Manage = _row["MANAGER_FEE"].ToString();
                // Profit has no source column here and is always set to an empty string.
                bqitemBill.Profit = "";
                bqitemBill.DeBillList = new List<BQDEBill>();
                // For KIND values 01, 02, 02, 01, 02 this yields two sections, holding two items
                // and one item.
                if (_row["KIND"].ToString().Equals("01"))
                {
                    // Closes the previous section before the new one replaces it.
                    if (bqitemPart != null)
                    {
                        bqItem.ProjectBill.Add(bqitemPart);

                    }
                    bqitemPart = new BQItemPartial();
                    bqitemPart.BQitemBillList = new List<BQItemBill>();
                    // Copies each public instance property of the header row to the section
                    // wherever BQItemBill has a property of the same name. Values read into
                    // bqitemBill above thus carry over, and the header row itself is not added to
                    // BQitemBillList.
                    var props = bqitemPart.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                    foreach (PropertyInfo prop in props)
                    {
                        var pro = bqitemBill.GetType().GetProperties().ToList().Find(c => c.Name == prop.Name);
                        if (pro != null)
                        {
                            prop.SetValue(bqitemPart, bqitemBill.GetType().GetProperty(prop.Name).GetValue(bqitemBill));
                        }
                    }
                }
                else
                {
                    bqitemPart.BQitemBillList.Add(bqitemBill);
                }
            }
            // With no rows at all, bqitemPart is still null and no section is added.
            if (bqitemPart != null)
            {
                // Adds the last section, which no later "01" row closed.
                bqItem.ProjectBill.Add(bqitemPart);
            }
            return bqItem;
        }

        /// <summary>
        /// Splits rows by CSHZMLB: rows equal to 单价项目 become priced measures, and every other value
        /// becomes a total measure. Both lists keep SORT_NO order, and each entry starts with an
        /// empty sub-list.
        /// </summary>
        protected override MeasureProjectEx SetMeasure(string id)
        {
            string firstselectSql = "select * from obe_measure_table where PROJECT_ID = ? ORDER BY SORT_NO";

            DataTable dataTable = AccessHelper.ExecuteDatable(firstselectSql, ProjectIdParameters(id));
            MeasureProjectEx otherProject = new MeasureProjectEx();
            PriceMeasure priceMsure = new PriceMeasure();
            TotalMeasure totalMsure = new TotalMeasure();

            List<PriceMeasureBill> priceMsureBill = new List<PriceMeasureBill>();
            List<TotalMeasureBill> totalMsureBill = new List<TotalMeasureBill>();
            TotalMeasureBill totalmBill = new TotalMeasureBill();
            PriceMeasureBill priceBill = new PriceMeasureBill();
            foreach (DataRow _row in dataTable.Rows)
            {
                string type = _row["CSHZMLB"].ToString();
                if (type.Equals("单价项目"))
                {
                    priceBill = new PriceMeasureBill();
                    // Priced rows check each column and fall back to an empty string, while the
                    // total branch below reads its columns directly and throws if one is missing.
                    priceBill.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
                    priceBill.Code = dataTable.Columns.Contains("MEASURE_CODE") ? _row["MEASURE_CODE"].ToString() : string.Empty;
                    priceBill.Name = dataTable.Columns.Contains("MEASURE_NAME") ? _row["MEASURE_NAME"].ToString() : string.Empty;
                    priceBill.Feature = dataTable.Columns.Contains("PROJECT_ATTR") ? _row["PROJECT_ATTR"].ToString() : string.Empty;
                    priceBill.Unit = dataTable.Columns.Contains("UNIT") ? _row["UNIT"].ToString() : string.Empty;
                    priceBill.Quantity = dataTable.Columns.Contains("QUANTITY") ? _row["QUANTITY"].ToString() : string.Empty;
                    priceBill.Price = dataTable.Columns.Contains("PRICE") ? _row["PRICE"].ToString() : string.Empty;
                    priceBill.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
                    priceBill.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : string.Empty;
                    priceBill.PriceDEList = new List<PriceDEBill>();
                    priceMsureBill.Add(priceBill);
                }
                else
                {
                    totalmBill = new TotalMeasureBill();
                    totalmBill.Code = _row["MEASURE_CODE"].ToString();
                    totalmBill.MoneyAmount = _row["TOTAL"].ToString();
                    totalmBill.Name = _row["MEASURE_NAME"].ToString();
                    totalmBill.OrderNumber = _row["DISP_NO"].ToString();
                    totalmBill.Rate = _row["RATE"].ToString();
                    totalmBill.Labour = _row["RFEE"].ToString();
                    totalmBill.Material = _row["CFEE"].ToString();
                    totalmBill.Equiment = _row["JFEE"].ToString();
                    totalmBill.TotalDEList = new List<TotalDEBill>();
                    totalMsureBill.Add(totalmBill);
                }
            }
            // With no rows both lists are empty, but PriceMsure and TotalMsure are still set.
            priceMsure.PriceMsureBillList = priceMsureBill;
            totalMsure.TotalMsureBillList = totalMsureBill;
            otherProject.PriceMsure = priceMsure;
            otherProject.TotalMsure = totalMsure;
            return otherProject;
        }

        /// <summary>
        /// Called only from SetProctPart in this file; it maps one DeviceBill per row, in SORT_NO
        /// order.
        /// </summary>
        private DeviceOther SetDevice(string id)
        {
            string firstselectSql = "select * from obe_device_table where PROJECT_ID = ? ORDER BY SORT_NO";

            DataTable dataTable = AccessHelper.ExecuteDatable(firstselectSql, ProjectIdParameters(id));
            DeviceOther deviceOther = new DeviceOther();

            List<DeviceBill> deviceBillList = new List<DeviceBill>();
            DeviceBill devicebillmod = new DeviceBill();
            foreach (DataRow _row in dataTable.Rows)
            {
                devicebillmod = new DeviceBill();
                // This table's columns are read by their mixed-case names, and none is checked for
                // presence.
                devicebillmod.DispNo = _row["DispNo"].ToString();
                devicebillmod.DeviceName = _row["DeviceName"].ToString();
                devicebillmod.Param = _row["Param"].ToString();
                devicebillmod.Unit = _row["Unit"].ToString();
                devicebillmod.Quantity = _row["Quantity"].ToString();
                devicebillmod.UnitPrice = _row["UnitPrice"].ToString();
                devicebillmod.TotalPrice = _row["TotalPrice"].ToString();
                devicebillmod.Remark = _row["Remark"].ToString();
                deviceBillList.Add(devicebillmod);
            }
            deviceOther.DeviceBillList = deviceBillList;
            return deviceOther;
        }
    }
}
