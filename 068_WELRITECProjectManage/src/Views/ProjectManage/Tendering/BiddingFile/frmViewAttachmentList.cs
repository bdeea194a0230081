using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile
{
    /// <summary>
    /// 招标文件的附件（attrationid）：双击一项下载到临时目录并打开
    /// </summary>
    public class frmViewAttachmentList : Form
    {
        private readonly ObjectListView olvAttachmentList = new ObjectListView();

        public frmViewAttachmentList(List<Attachments> attachmentList)
        {
            Text = "附件列表";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 320);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            olvAttachmentList.Dock = DockStyle.Fill;
            olvAttachmentList.FullRowSelect = true;
            olvAttachmentList.Columns.Add(new OLVColumn { Text = "文件名", AspectName = "FileName", Width = 500, FillsFreeSpace = true });
            olvAttachmentList.DoubleClick += (sender, e) => OpenAttachment(olvAttachmentList.SelectedObject as Attachments);
            Controls.Add(olvAttachmentList);
            olvAttachmentList.SetObjects(attachmentList ?? new List<Attachments>());
        }

        private void OpenAttachment(Attachments attachment)
        {
            if (attachment == null)
                return;
            string savePath = Path.Combine(Path.GetTempPath(), attachment.FileId + "." + attachment.Extend);
            new Thread(() =>
            {
                if (File.Exists(savePath) || WebHelper.DownLoadFile(attachment.FileId, "attrationid", savePath))
                {
                    Process.Start(savePath);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
