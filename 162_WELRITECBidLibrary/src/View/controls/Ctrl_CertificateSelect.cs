using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View.controls
{
    /// <summary>
    /// 证书类别
    /// </summary>
    public class CertificateCategory
    {
        public string certificateCategoryName { get; set; }

        public List<CertificateGrade> certificateGradeList { get; set; }
    }

    /// <summary>
    /// 证书等级
    /// </summary>
    public class CertificateGrade
    {
        public string certificateGradeName { get; set; }
    }

    /// <summary>
    /// 证书选择框：选择证书类别后回传该类别的证书等级
    /// </summary>
    public class Ctrl_CertificateSelect : UserControl
    {
        public delegate void LoadCertifiCateGrade(List<CertificateGrade> certifiCateGradeList);

        /// <summary>
        /// 证书等级查询事件
        /// </summary>
        public event LoadCertifiCateGrade LoadCertifiCateGradeEvent;

        private readonly ComboBox cmbCertificate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private List<CertificateCategory> categories = new List<CertificateCategory>();

        public Ctrl_CertificateSelect()
        {
            Controls.Add(cmbCertificate);
            cmbCertificate.SelectedIndexChanged += (s, e) =>
            {
                certificateModel = categories.Find(c => c.certificateCategoryName == cmbCertificate.Text);
                if (certificateModel != null && LoadCertifiCateGradeEvent != null)
                {
                    LoadCertifiCateGradeEvent(certificateModel.certificateGradeList ?? new List<CertificateGrade>());
                }
            };
        }

        /// <summary>
        /// 选中的证书类别
        /// </summary>
        public CertificateCategory certificateModel { get; set; }

        /// <summary>
        /// 证书类别
        /// </summary>
        public List<CertificateCategory> certificateCategories
        {
            get { return categories; }
            set
            {
                categories = value ?? new List<CertificateCategory>();
                cmbCertificate.Items.Clear();
                categories.ForEach(c => cmbCertificate.Items.Add(c.certificateCategoryName));
            }
        }

        public int CertificateSelectWidth
        {
            get { return Width; }
            set { Width = value; }
        }

        public string SelectedItem
        {
            get { return cmbCertificate.Text; }
            set { cmbCertificate.SelectedItem = value; }
        }
    }
}
