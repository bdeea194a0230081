using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.XML;
using LinQManage.Models;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 添加财务报告: the older library's add dialog of a finance report (209's 财务状况 editor opens it; the library's
    /// list FrmFinance too, and the report is then stored in the library).
    /// </summary>
    public class FrmAddF : FrmAddRecord
    {
        public delegate void ReturnFinance(Finance finance);
        public event ReturnFinance EventReturnFinance;
        public delegate void delFinance(Finance finance);
        public event delFinance EventGetFinance;

        private TextBox txtCompany, txtAnnual, txtTotal, txtIncome, txtProfits, txtLiabilitiesRate, txtCurrentAssets, txtCurrentLiabilities, txtCurrentRate;

        /// <param name="token">the scan types the 财务报告 chapter allows, as a file dialog's filter, "*.jpg;*.pdf" (empty: any file)</param>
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

        /// <param name="frmControllist">the list form's fields (FinanceFrm.xml); the dialog shows its own</param>
        /// <param name="upLoadFileType">the scan types allowed, as a file dialog's filter, "*.jpg;*.pdf" (empty: any file)</param>
        public FrmAddF(List<FrmControl> frmControllist, string filePath, string upLoadFileType) : this(upLoadFileType)
        {
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            Finance finance = ReadRecord(scans);
            if (EventGetFinance != null)
            {
                finance.Id = Guid.NewGuid().ToString("N");
                finance.ScanCertificateList = CopyScansToLibrary(scans);
                List<Finance> list = OperationData.GetFinancelist(LibraryXmlPath);
                list.Add(finance);
                XmlSerializerHelper.SerializerToFile(list, "Finances", LibraryXmlPath);
                EventGetFinance(finance);
            }
            if (EventReturnFinance != null)
                EventReturnFinance(finance);
        }

        /// <summary>
        /// The report the fields and the scans make.
        /// </summary>
        protected Finance ReadRecord(List<TEQAttachment> scans)
        {
            return new Finance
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
        }

        /// <summary>
        /// A stored report in the fields (an edit).
        /// </summary>
        protected void ShowRecord(Finance finance)
        {
            txtCompany.Text = finance.JsonCompanyName;
            txtAnnual.Text = finance.JsonAnnual;
            txtTotal.Text = finance.JsonTotal;
            txtIncome.Text = finance.JsonOperatingIncome;
            txtProfits.Text = finance.JsonRetainedProfits;
            txtLiabilitiesRate.Text = finance.JsonLiabilitiesRate;
            txtCurrentAssets.Text = finance.JsonCurrentAssets;
            txtCurrentLiabilities.Text = finance.JsonCurrentLiabilities;
            txtCurrentRate.Text = finance.JsonCurrentRate;
            LoadScans(finance.ScanCertificateList);
        }
    }
}
