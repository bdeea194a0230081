/*
 * Reads one project part's bill data from the OleDb database into the Excel model objects used for
 * bill type "05", and subtracts a deleted row's amounts from its construct project's totals.
 * SetProctPart fills each section of a part from its Id; UnitSum, BQitem, Othr and MaterialOther
 * come from base-class methods, and Msure comes from the SetMeasure override here. That override
 * reads measure rows in SORT_NO order and keeps the header created most recently, so each detail
 * row is handed on together with the header row that comes before it. UpdateConstructProjectInfo
 * works on its own and sends a single UPDATE for the given construct project id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BaseModel.Factory;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using ObjectListViewEx;
using WELRITEC.BillForm.DataModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using WELRITEC.BillForm.ExcelModel;

namespace WELRITEC.BillForm.DAL.AdapterDAL
{
    public class TDDataAdapter<T> : WELRITEC.BillForm.DAL.BillDataAdapterBase<T> where T : WELRITEC.BaseModel.Factory.IExcelHelper
    {
        public TDDataAdapter(T ttype)
        {
            excelHelper = ttype;
        }
        /// <summary>
        /// 控制导出表样有几个Job，
        /// </summary>
        public override string BillType
        {
            get { return "05"; }
        }
        protected override ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            // Every section is looked up by the same part Id, so the Id must already be set on
            // partInfo before this is called.
            partInfo.UnitSum = this.SetUnitSumItem(partInfo.Id);
            partInfo.BQitem = this.SetBQItem(partInfo.Id);
            partInfo.Msure = this.SetMeasure(partInfo.Id);
            partInfo.Othr = this.SetOther(partInfo.Id);
            partInfo.MaterialOther = this.SetMaterialSumItem(partInfo.Id);
            return partInfo;
        }
        protected override MeasureProjectEx SetMeasure(string id)
        {
            // SORT_NO order is required, because detail rows are matched to the last header row
            // read and not to any key.
            string sqlText = "select * from obe_measure_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlText, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
            MeasureProjectEx measureEx = new MeasureProjectEx();
            PriceMeasure priceMeasure=new PriceMeasure();
            TotalMeasure totalMeasure=new TotalMeasure();
            List<PriceMeasureBill> PriceMsureList=new List<PriceMeasureBill>();
            List<TotalMeasureBill> TotalMsureList = new List<TotalMeasureBill>();
            // These start as placeholder objects that are in neither list, so a detail row read
            // before any header is passed along with a placeholder, and nothing from it reaches
            // the returned lists.
            TotalMeasureBill t_msure= new TotalMeasureBill();
            PriceMeasureBill p_msure=new PriceMeasureBill();
            foreach (DataRow row in dataTable.Rows)
            {
                // When the CSHZMLB column is missing, or its trimmed value is anything else, the
                // row goes to the unit-price branch below.
                if (dataTable.Columns.Contains("CSHZMLB") && row["CSHZMLB"].ToString().Trim() == "总价项目")
                {
                    // A code without a dash starts a new total-price header. For example, "1"
                    // becomes a header and the "1-1" row after it is treated as its detail.
                    if (dataTable.Columns.Contains("MEASURE_CODE") && (!row["MEASURE_CODE"].ToString().Contains("-")))
                    {
                        t_msure = new TotalMeasureBill();
                        t_msure.Code = dataTable.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        t_msure.MoneyAmount = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        t_msure.Name = dataTable.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        t_msure.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        t_msure.Rate = dataTable.Columns.Contains("RATE") ? row["RATE"].ToString() : string.Empty;
                        t_msure.Labour = dataTable.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                        t_msure.Material = dataTable.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                        t_msure.Equiment = dataTable.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;

                        t_msure.TotalDEList = new List<TotalDEBill>();
                        TotalMsureList.Add(t_msure);
                    }
                    else
                    {
                        // The row and the current total-price header are passed to TotalDEBill.
                        this.TotalDEBill(t_msure, row);
                    }
                }
                else
                {
                    //单价措施     明细
                    if (row["MEASURE_CODE"].ToString().Contains("-")||string.IsNullOrEmpty(row["DISP_NO"].ToString())||row["DISP_NO"].ToString().Contains("."))
                    {
                        // A row is a unit-price detail when its code contains a dash, its DISP_NO
                        // is empty, or its DISP_NO contains a dot. For example, DISP_NO "2.1" is a
                        // detail of the header above it, while DISP_NO "2" with code "A01" opens a
                        // new header.
                        this.PriceDEBill(p_msure, row);
                    }
                    else
                    {
                        p_msure = new PriceMeasureBill();
                        p_msure.Code = dataTable.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        p_msure.Content = dataTable.Columns.Contains("CONTENT") ? row["CONTENT"].ToString() : string.Empty;
                        p_msure.Equiment = dataTable.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;
                        p_msure.Estimate = dataTable.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : string.Empty;
                        p_msure.Feature = dataTable.Columns.Contains("PROJECT_ATTR") ? row["PROJECT_ATTR"].ToString() : string.Empty;
                        p_msure.Labour = dataTable.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                        p_msure.Manage = dataTable.Columns.Contains("MANAGER_FEE") ? row["MANAGER_FEE"].ToString() : string.Empty;
                        p_msure.Material = dataTable.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                        p_msure.Name = dataTable.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        p_msure.OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        // Other is always set to an empty string, because this table supplies no
                        // value for it.
                        p_msure.Other = "";
                        p_msure.Price = dataTable.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty;
                        p_msure.Profit = dataTable.Columns.Contains("PROFIT_FEE") ? row["PROFIT_FEE"].ToString() : string.Empty;
                        p_msure.Quantity = dataTable.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty;
                        p_msure.Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        p_msure.Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;

                        // Each header gets its own empty detail list to hold the detail rows that
                        // follow it.
                        p_msure.PriceDEList = new List<PriceDEBill>();
                        PriceMsureList.Add(p_msure);
                    }
                }
                
            }
            // The lists are attached only after the loop ends, so a part with no rows returns both
            // measure groups with empty lists.
            priceMeasure.PriceMsureBillList =PriceMsureList;
            totalMeasure.TotalMsureBillList = TotalMsureList;
            measureEx.PriceMsure = priceMeasure;
            measureEx.TotalMsure = totalMeasure;
            return measureEx;
        }
        protected override void UpdateConstructProjectInfo(DataRow row, string constructProjectId)
        {
            // The row must have all eleven amount columns. A value that fails to parse, including
            // a DBNull that turns into "", leaves temp at 0, so that column is reduced by 0 and
            // does not change.
            double temp = 0;
            string sqlText = "update obe_construct_project set ";
            // For example, a TOTAL of "1500.25" adds "TOTAL=TOTAL-1500.25" to the statement, and
            // each later column is added after a comma.
            double.TryParse(row["TOTAL"].ToString(), out temp);
            // The number is put into the SQL text in the invariant format, so it always uses a
            // dot as the decimal sign.
            sqlText = sqlText + "TOTAL=TOTAL-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["ZGJ"].ToString(), out temp);
            sqlText = sqlText + ",ZGJ=ZGJ-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHITI_TOTAL"].ToString(), out temp);
            sqlText = sqlText + ",SHITI_TOTAL=SHITI_TOTAL-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["CUOSHI_TOTAL"].ToString(), out temp);
            sqlText = sqlText + ",CUOSHI_TOTAL=CUOSHI_TOTAL-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["TOTAL_MEASURE"].ToString(), out temp);
            sqlText = sqlText + ",TOTAL_MEASURE=TOTAL_MEASURE-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SINGLE_MEASURE"].ToString(), out temp);
            sqlText = sqlText + ",SINGLE_MEASURE=SINGLE_MEASURE-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["QTXM_TOTAL"].ToString(), out temp);
            sqlText = sqlText + ",QTXM_TOTAL=QTXM_TOTAL-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["GFEE"].ToString(), out temp);
            sqlText = sqlText + ",GFEE=GFEE-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SAFE_FEE"].ToString(), out temp);
            sqlText = sqlText + ",SAFE_FEE=SAFE_FEE-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHUIJIN_TOTAL"].ToString(), out temp);
            sqlText = sqlText + ",SHUIJIN_TOTAL=SHUIJIN_TOTAL-" + temp.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHEBEIFEI_TOTAL"].ToString(), out temp);
            sqlText = sqlText + ",SHEBEIFEI_TOTAL=SHEBEIFEI_TOTAL-" + temp.ToString(CultureInfo.InvariantCulture);

            // The project id is bound as an OleDb parameter, matched by position to the "?", while
            // the amounts are written into the SQL text as literals.
            sqlText = sqlText + " where CONSTRUCT_PROJECT_ID=?";
            AccessHelper.ExecuteNonQuery(sqlText, new OleDbParameter[] { new OleDbParameter("@CONSTRUCT_PROJECT_ID", constructProjectId ?? string.Empty) });

        }
        
    }
}
