using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LinQManage.Models;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 添加业绩: the older library's add dialog of a performance (209's 业绩 editor opens it).
    /// </summary>
    public class FrmAddP : FrmAddRecord
    {
        public delegate void ReturnPerformance(Performance performance);
        public event ReturnPerformance EventReturnPerformance;

        private TextBox txtProject, txtBuyer, txtTotal;
        private DateTimePicker dtpSigning;

        /// <param name="uploadType">the scan types the 业绩 chapter allows, as a file dialog's filter, "*.jpg;*.pdf" (empty: any file)</param>
        public FrmAddP(string uploadType) : base("添加业绩", "Performance", uploadType)
        {
            txtProject = AddText("项目名称", true);
            txtBuyer = AddText("采购人", false);
            txtTotal = AddText("合同金额", false);
            dtpSigning = AddDate("签订日期");
            AddScansAndButtons();
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            Performance performance = new Performance
            {
                ChapterType = "EQ_Achievements",
                ProjectName = txtProject.Text.Trim(),
                PurchasingUnit = txtBuyer.Text.Trim(),
                SingningTotal = txtTotal.Text.Trim(),
                SingningDate = dtpSigning.Value.ToString("yyyy-MM-dd"),
                UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ScanCertificateList = scans
            };
            if (EventReturnPerformance != null)
                EventReturnPerformance(performance);
        }
    }
}
