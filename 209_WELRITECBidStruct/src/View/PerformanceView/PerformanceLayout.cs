using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.Bid.Struct.View.PerformanceView
{
    /// <summary>
    /// Lays the performances (Performance.xml) into a form's card panel.
    /// </summary>
    public class PerformanceLayout
    {
        private FlowLayoutPanel _container;
        public delegate void upDataDelegate();
        public static upDataDelegate UpStatus;

        public PerformanceLayout(FlowLayoutPanel container)
        {
            _container = container;
        }

        public void LayoutCard(List<Performance> viewList, bool isRefrence)
        {
            if (isRefrence)
            {
                for (int i = _container.Controls.Count - 1; i >= 0; i--)
                    _container.Controls[i].Dispose();
                _container.Controls.Clear();
            }
            foreach (Performance performance in viewList)
            {
                _container.Controls.Add(new RecordCard<Performance>(performance, OperationData.PerforListSTC, "Performances", "Performance.xml",
                    (string)performance.ProjectName,
                    new[] { new[] { "签约日期", (string)performance.SingningDate }, new[] { "采购人", (string)performance.PurchasingUnit } },
                    performance.ScanCertificateList, () => { if (UpStatus != null) UpStatus(); }));
            }
        }
    }
}
