/*
 * An attachment row whose size caption can be refreshed off the UI thread.
 * AsyncUpdateFileSizeAndActionStatus starts a thread that computes the size for the item held in
 * lblTitle.Tag, then posts the caption back to the UI thread.
 */
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using System.IO;
using System.Threading;
using Html2Pdf;

namespace WELRITEC.ProjectManager.Controls
{
    public partial class CtrlBiddingAttachmentItem : System.Windows.Forms.UserControl
    {
        public CtrlBiddingAttachmentItem()
        {
            InitializeComponent();
        }

        private void UpdateFileSizeAndActionStatus()
        {
            FileIndexItemInfo fileindex = this.lblTitle.Tag as FileIndexItemInfo;
            string tmpFileSize = "";
            // The size is computed only when the item's path is an existing directory; otherwise
            // it stays empty and the caption reads not downloaded.
            if (Directory.Exists(fileindex.FullFilePath))
                tmpFileSize = FrmMainControl.FrmMainControlManager().GetFileSize(fileindex.FullFilePath);

            // BeginInvoke queues the caption change on the UI thread without waiting for it.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if (string.IsNullOrEmpty(tmpFileSize))
                    lblSubTitle.Text = "未下载";
                else
                    lblSubTitle.Text = "大小：" + tmpFileSize;
            }));
        }

        public void AsyncUpdateFileSizeAndActionStatus()
        {
            Thread minorThread = new Thread(UpdateFileSizeAndActionStatus);
            minorThread.Start();
        }
    }
}
