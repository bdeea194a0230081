using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.XML;
using LinQManage.Models;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 添加营业执照: the older library's add dialog of a business licence (209's 营业执照 editor opens it; the library's
    /// list FrmBusinessLicense too, and the licence is then stored in the library).
    /// </summary>
    public class FrmAddBusinessLicense : FrmAddRecord
    {
        public delegate void ReturnBusinessLicense(BusinessLicense businessLicense);
        public event ReturnBusinessLicense EventReturnBusinessLicense;
        public delegate void delBusinessLicense(BusinessLicense businessLicense);
        public event delBusinessLicense EventGetBusinessLicense;

        private TextBox txtCompany, txtNumber, txtAddress, txtLegal, txtCapital, txtScope, txtInstitution;
        private DateTimePicker dtpEstablish, dtpTerm;
        private CheckBox chkPerpetual;

        /// <param name="upLoadFileType">the scan types allowed, as a file dialog's filter, "*.jpg;*.pdf" (empty: any file)</param>
        public FrmAddBusinessLicense(string filePath, string upLoadFileType) : this(upLoadFileType)
        {
        }

        /// <param name="fileFormat">the scan types the 营业执照 chapter allows, as a file dialog's filter, "*.jpg;*.pdf" (empty: any file)</param>
        public FrmAddBusinessLicense(string fileFormat) : base("添加营业执照", "BusinessLicense", fileFormat)
        {
            txtCompany = AddText("名称", true);
            txtNumber = AddText("统一社会信用代码", true);
            txtAddress = AddText("住所", false);
            txtLegal = AddText("法定代表人", false);
            txtCapital = AddText("注册资本", false);
            dtpEstablish = AddDate("成立日期");
            dtpTerm = AddDate("营业期限");
            chkPerpetual = AddCheck("长期");
            chkPerpetual.CheckedChanged += (s, e) => dtpTerm.Enabled = !chkPerpetual.Checked;
            txtScope = AddText("经营范围", false);
            txtInstitution = AddText("登记机关", false);
            AddScansAndButtons();
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            BusinessLicense license = ReadRecord(scans);
            if (EventGetBusinessLicense != null)
            {
                license.Id = Guid.NewGuid().ToString("N");
                license.ScanCertificateList = CopyScansToLibrary(scans);
                List<BusinessLicense> list = OperationData.GetBusinessLicenselist(LibraryXmlPath);
                list.Add(license);
                XmlSerializerHelper.SerializerToFile(list, "BusinessLicenses", LibraryXmlPath);
                EventGetBusinessLicense(license);
            }
            if (EventReturnBusinessLicense != null)
                EventReturnBusinessLicense(license);
        }

        /// <summary>
        /// The licence the fields and the scans make.
        /// </summary>
        protected BusinessLicense ReadRecord(List<TEQAttachment> scans)
        {
            return new BusinessLicense
            {
                AuthorityName = txtCompany.Text.Trim(),
                CompanyName = txtCompany.Text.Trim(),
                RegisterNumber = txtNumber.Text.Trim(),
                CompanyAddress = txtAddress.Text.Trim(),
                LegalRepresentative = txtLegal.Text.Trim(),
                RegisterCapital = txtCapital.Text.Trim(),
                EstablishDate = dtpEstablish.Value.ToString("yyyy-MM-dd"),
                IsPerpetual = chkPerpetual.Checked,
                BusnissTermDate = chkPerpetual.Checked ? "" : dtpTerm.Value.ToString("yyyy-MM-dd"),
                BusinessScope = txtScope.Text.Trim(),
                RegisterInstitution = txtInstitution.Text.Trim(),
                UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ScanCertificateList = scans
            };
        }

        /// <summary>
        /// A stored licence in the fields (an edit).
        /// </summary>
        protected void ShowRecord(BusinessLicense license)
        {
            DateTime date;
            txtCompany.Text = license.CompanyName;
            txtNumber.Text = license.RegisterNumber;
            txtAddress.Text = license.CompanyAddress;
            txtLegal.Text = license.LegalRepresentative;
            txtCapital.Text = license.RegisterCapital;
            if (DateTime.TryParse(license.EstablishDate, out date))
                dtpEstablish.Value = date;
            chkPerpetual.Checked = license.IsPerpetual;
            if (DateTime.TryParse(license.BusnissTermDate, out date))
                dtpTerm.Value = date;
            txtScope.Text = license.BusinessScope;
            txtInstitution.Text = license.RegisterInstitution;
            LoadScans(license.ScanCertificateList);
        }
    }
}
