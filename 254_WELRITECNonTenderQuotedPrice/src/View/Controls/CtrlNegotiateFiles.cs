using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WELRITEC.NonTenderQuotedPrice.Common;
using WELRITEC.NonTenderQuotedPrice.Controller;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;

namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    /// <summary>
    /// 谈判文件（评审报告）：列出文件与签章状态，双击下载到本轮的谈判文件目录并打开
    /// </summary>
    public class CtrlNegotiateFiles : UserControl
    {
        private readonly ListView lvFiles = new ListView();
        private readonly CtrlFileUpAndDowm ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
        private BasePriceInfo _basePriceInfo;

        public CtrlNegotiateFiles()
        {
            lvFiles.View = System.Windows.Forms.View.Details;
            lvFiles.FullRowSelect = true;
            lvFiles.Dock = DockStyle.Fill;
            lvFiles.Columns.Add("序号", 60);
            lvFiles.Columns.Add("文件名称", 420);
            lvFiles.Columns.Add("签章状态", 120);
            lvFiles.DoubleClick += lvFiles_DoubleClick;
            ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += (fileName, type) => Process.Start(fileName);
            ctrlFileUpAndDowm.DeleFileTranExceptionEvent += type => MessageBox.Show(this, "文件下载失败，请稍后重试。", "消息");
            Controls.Add(ctrlFileUpAndDowm);
            Controls.Add(lvFiles);
        }

        public void InitializeData(BasePriceInfo basePriceInfo, List<NegotiateFile> negotiateFiles)
        {
            _basePriceInfo = basePriceInfo;
            lvFiles.Items.Clear();
            if (negotiateFiles == null) return;
            foreach (NegotiateFile file in negotiateFiles)
            {
                ListViewItem item = new ListViewItem(new[] { file.Index, file.PdfName, file.SignatureStatusStr }) { Tag = file };
                lvFiles.Items.Add(item);
            }
        }

        private void lvFiles_DoubleClick(object sender, System.EventArgs e)
        {
            if (lvFiles.SelectedItems.Count == 0 || _basePriceInfo == null) return;
            NegotiateFile file = (NegotiateFile)lvFiles.SelectedItems[0].Tag;
            string savePath = Path.Combine(NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(
                _basePriceInfo.PackId, _basePriceInfo.stageId, "", Consts.negFile), Path.GetFileName(file.PdfName ?? file.reportFileId));
            ctrlFileUpAndDowm.Visible = true;
            ctrlFileUpAndDowm.Init("01");
            ctrlFileUpAndDowm.DownLoadFile(savePath, file.PdfUrl);
        }
    }
}
