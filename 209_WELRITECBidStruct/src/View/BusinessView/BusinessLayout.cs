using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.Bid.Struct.View.BusinessView
{
    /// <summary>
    /// Lays the business licences (BusinessLicense.xml) into a form's card panel.
    /// </summary>
    public class BusinessLayout
    {
        private FlowLayoutPanel _container;
        public delegate void upDataDelegate();
        public static upDataDelegate UpStatus;

        public BusinessLayout(FlowLayoutPanel container)
        {
            _container = container;
        }

        public void LayoutCard(List<BusinessLicense> viewList, bool isRefrence)
        {
            if (isRefrence)
            {
                for (int i = _container.Controls.Count - 1; i >= 0; i--)
                    _container.Controls[i].Dispose();
                _container.Controls.Clear();
            }
            foreach (BusinessLicense business in viewList)
            {
                _container.Controls.Add(new RecordCard<BusinessLicense>(business, OperationData.BusinessListSTC, "BusinessLicenses", "BusinessLicense.xml",
                    business.AuthorityName,
                    new[] { new[] { "单位名称", business.CompanyName }, new[] { "证书编号", business.CertificateNumber } },
                    business.ScanCertificateList, () => { if (UpStatus != null) UpStatus(); }));
            }
        }
    }
}
