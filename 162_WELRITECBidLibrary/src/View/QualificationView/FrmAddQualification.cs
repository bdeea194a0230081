using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LinQManage.Models;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidLibrary.View.QualificationView
{
    /// <summary>
    /// 添加资质: the older library's add dialog of a qualification (209's editors open it).
    /// </summary>
    public class FrmAddQualification : FrmAddRecord
    {
        public delegate void ReturnQualification(Qualification qualification);
        public event ReturnQualification EventReturnQualification;

        private readonly string _folder;
        private TextBox txtName, txtNumber, txtAuthority, txtCompany;
        private DateTimePicker dtpIssue, dtpValidity;
        private CheckBox chkPerpetual;

        /// <param name="folder">the library folder the record belongs to (Qualification, ...)</param>
        /// <param name="uploadType">the scan types allowed, as a file dialog's filter, "*.jpg;*.pdf" (empty: any file)</param>
        public FrmAddQualification(string folder, string uploadType) : base("添加资质", folder, uploadType)
        {
            _folder = folder;
            txtName = AddText("证书名称", true);
            txtNumber = AddText("证书编号", true);
            txtAuthority = AddText("发证单位", false);
            txtCompany = AddText("单位名称", false);
            dtpIssue = AddDate("发证日期");
            dtpValidity = AddDate("有效期至");
            chkPerpetual = AddCheck("长期");
            chkPerpetual.CheckedChanged += (s, e) => dtpValidity.Enabled = !chkPerpetual.Checked;
            AddScansAndButtons();
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            Qualification qualification = new Qualification
            {
                ChapterType = "EQ_" + _folder,
                CertificateName = txtName.Text.Trim(),
                CertificateNumber = txtNumber.Text.Trim(),
                IssueAuthority = txtAuthority.Text.Trim(),
                CompanyName = txtCompany.Text.Trim(),
                IssueDate = dtpIssue.Value.ToString("yyyy-MM-dd"),
                IsPerpetual = chkPerpetual.Checked,
                PeriodValidity = chkPerpetual.Checked ? "" : dtpValidity.Value.ToString("yyyy-MM-dd"),
                UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ScanCertificateList = scans
            };
            if (EventReturnQualification != null)
                EventReturnQualification(qualification);
        }
    }
}
