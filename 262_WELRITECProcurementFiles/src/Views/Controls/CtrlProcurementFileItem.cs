using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.FormBase.Controller;
using WELRITEC.ProcurementFiles.Controller;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerCommonInfo.Controller;

namespace WELRITEC.ProcurementFiles.Views.Controls
{
    /// <summary>
    /// 一个采购文件：序号、文件名和“下载”（下载到项目目录 _pathFile，已下载则打开）；
    /// 鼠标在“下载”上时通知父窗体显示“另存为”按钮（ShowDownload）。
    /// </summary>
    public class CtrlProcurementFileItem : UserControl
    {
        public event Action<CtrlProcurementFileItem, bool> ShowDownload;

        public ProcurementFile _procurementFile;
        public string _pathFile = "";

        private readonly Label lblNo = new Label();
        private readonly Label lblTitle = new Label();
        private readonly Label lblLook = new Label();

        public CtrlProcurementFileItem()
        {
            Size = new Size(740, 90);
            BackColor = Color.White;
            lblNo.SetBounds(20, 30, 40, 24);
            lblTitle.SetBounds(70, 30, 500, 24);
            lblLook.SetBounds(600, 30, 120, 24);
            lblLook.ForeColor = Color.FromArgb(0, 122, 204);
            lblLook.Cursor = Cursors.Hand;
            lblLook.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblLook.Click += lblLook_Click;
            lblLook.MouseEnter += (s, e) => OnShowDownload(true);
            lblLook.MouseLeave += (s, e) => OnShowDownload(false);
            Controls.AddRange(new Control[] { lblNo, lblTitle, lblLook });
        }

        public void Init(string no, ProcurementFile procurementFile, NonTenderTenderProjectPacks tenderProjectPacks)
        {
            _procurementFile = procurementFile;
            _pathFile = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), tenderProjectPacks.PackId ?? "", "ProcurementFiles", Path.GetFileName(procurementFile.TitleStr));
            lblNo.Text = no;
            lblTitle.Text = procurementFile.TitleStr;
            lblLook.Text = File.Exists(_pathFile) ? "打开" : "下载";
        }

        /// <summary>
        /// 显示“另存为”按钮所对齐的控件
        /// </summary>
        public Control CtrlLook()
        {
            return lblLook;
        }

        private void OnShowDownload(bool show)
        {
            if (ShowDownload != null)
                ShowDownload(this, show);
        }

        private void lblLook_Click(object sender, EventArgs e)
        {
            if (File.Exists(_pathFile))
            {
                try { System.Diagnostics.Process.Start(_pathFile); }
                catch (Exception ex) { LogHelper.WriteLog("打开采购文件失败", ex); }
                return;
            }
            lblLook.Text = "下载中...";
            string uri = ProcurementFilesController.Instance.DownloadProcurementFile(_procurementFile.FileId, _procurementFile.FileType);
            ThreadPool.QueueUserWorkItem(x =>
            {
                bool done = false;
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_pathFile));
                    using (System.Net.WebClient wc = new System.Net.WebClient())
                        wc.DownloadFile(uri, _pathFile);
                    done = File.Exists(_pathFile);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载采购文件失败", ex);
                    try { File.Delete(_pathFile); } catch (Exception) { }
                }
                FormController.Instance.ControlInvoke(this, () => lblLook.Text = done ? "打开" : "下载失败，重新下载");
            });
        }
    }

    /// <summary>
    /// 采购文件列表的表头
    /// </summary>
    public class CtrlProcurementFileTitle : UserControl
    {
        public CtrlProcurementFileTitle()
        {
            Size = new Size(740, 40);
            BackColor = Color.FromArgb(245, 245, 245);
            Label no = new Label { Text = "序号" };
            no.SetBounds(20, 10, 40, 24);
            Label name = new Label { Text = "文件名称" };
            name.SetBounds(70, 10, 300, 24);
            Label oper = new Label { Text = "操作", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            oper.SetBounds(600, 10, 120, 24);
            Controls.AddRange(new Control[] { no, name, oper });
        }
    }
}
