using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LinQManage.Models;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 添加财务报告: the older library's add dialog of a finance report (209's 财务状况 editor opens it).
    /// </summary>
    public class FrmAddF : FrmAddRecord
    {
        public delegate void ReturnFinance(Finance finance);
        public event ReturnFinance EventReturnFinance;

        private TextBox txtCompany, txtAnnual, txtTotal, txtIncome, txtProfits, txtLiabilitiesRate, txtCurrentAssets, txtCurrentLiabilities, txtCurrentRate;

        /// <param name="token">the scan types the 财务报告 chapter allows, as "jpg,png,pdf" (empty: any file)</param>
        public FrmAddF(string token) : base("添加财务报告", "Finance", token)
        {
            txtCompany = AddText("单位名称", false);
            txtAnnual = AddText("年度", true);
            txtTotal = AddText("资产总计(万元)", false);
            txtIncome = AddText("营业收入(万元)", false);
            txtProfits = AddText("净利润(万元)", false);
            txtLiabilitiesRate = AddText("资产负债率(%)", false);
            txtCurrentAssets = AddText("流动资产(万元)", false);
            txtCurrentLiabilities = AddText("流动负债(万元)", false);
            txtCurrentRate = AddText("流动比率(%)", false);
            AddScansAndButtons();
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            Finance finance = new Finance
            {
                JsonCompanyName = txtCompany.Text.Trim(),
                JsonAnnual = txtAnnual.Text.Trim(),
                JsonTotal = txtTotal.Text.Trim(),
                JsonOperatingIncome = txtIncome.Text.Trim(),
                JsonRetainedProfits = txtProfits.Text.Trim(),
                JsonLiabilitiesRate = txtLiabilitiesRate.Text.Trim(),
                JsonCurrentAssets = txtCurrentAssets.Text.Trim(),
                JsonCurrentLiabilities = txtCurrentLiabilities.Text.Trim(),
                JsonCurrentRate = txtCurrentRate.Text.Trim(),
                UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ScanCertificateList = scans
            };
            if (EventReturnFinance != null)
                EventReturnFinance(finance);
        }
    }
}
