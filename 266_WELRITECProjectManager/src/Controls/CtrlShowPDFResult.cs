using System;
using System.Windows.Forms;
using PDF.Helper;
using WELRITEC.BaseLibrary;
using WELRITEC.BidResultService.Model;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 下载的结果通知书（PDF），在结果通知列表的位置显示（预览用的 PDF 控件，同 FrmShowPDF）
    /// </summary>
    public class CtrlShowPDFResult : UserControl
    {
        public CtrlShowPDFResult(string fileName, string stageType, BidNoticeInfo bidNoticeInfo, TenderProjectPacks tenderProjectPacks)
        {
            PDF.Interface.IPdf pdfShow = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetPreviewPdfId());
            if (pdfShow == null)
            {
                Controls.Add(new Label { Text = "PDF控件创建失败！", Dock = DockStyle.Fill });
                return;
            }
            Controls.Add(pdfShow.Control);
            pdfShow.SetPreview();
            pdfShow.ShowScrollBarButton = 1;
            pdfShow.ShowView = 0;
            pdfShow.ShowDefMenu = false;
            pdfShow.ShowToolBar = false;
            pdfShow.Control.Dock = DockStyle.Fill;
            pdfShow.LoadFile(fileName);
        }

        /// <summary>
        /// 在结果通知书上报名成功
        /// </summary>
        public event EventHandler ApplySuccess;
    }
}
