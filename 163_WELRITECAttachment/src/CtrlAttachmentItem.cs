/*
 * Shows one attachment as an icon and a clickable name, and opens or saves its file. Clicking
 * looks for a working copy in the attachment folder, then for the file at FullFileName, and
 * downloads into the working folder only when neither is there. The Save As menu copies whichever
 * local file exists, or downloads first and copies when the download completes. The fields
 * isSaveAs and saveAsFilePath are shared between the menu handler and FileTransOver, and decide
 * whether a finished download is opened or copied. Init must run before any click or menu use,
 * because both read af.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.AttachmentModels;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.FormBase.Controller;
using Comm.Library.Log;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Common;
using Comm.Library.Graphics;
using Comm.Library.FileTransferV3;

namespace WELRITEC.Attachment
{
    public partial class CtrlAttachmentItem : UserControl
    {
        /// <summary>
        /// Stays null until Init, and the click, menu and download handlers all read it.
        /// </summary>
        private AttachmentFile af = null;
        /// <summary>
        /// Set to true only by the Save As download path, just before the download starts.
        /// FileTransOver reads it to copy instead of open, and it is cleared again after the copy
        /// or on failure.
        /// </summary>
        private bool isSaveAs = false;
        /// <summary>
        /// Destination picked in the Save As dialog, later used by FileTransOver when a download
        /// finishes.
        /// </summary>
        private string saveAsFilePath = "";

        public CtrlAttachmentItem()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it resizes the designer's controls. It must
            // stay one call below the constructor for its stack-frame check to see the caller.
            this.loadUI();
        }

        public void Init(AttachmentFile attachmentFile)
        {
            this.af = attachmentFile;
            // Adds a leading dot to the shared AttachmentFile itself, so "pdf" becomes ".pdf". Any
            // dot anywhere is accepted, so "tar.gz" is left unchanged.
            if (!this.af.Ext.Contains("."))
            {
                this.af.Ext = "." + this.af.Ext;
            }
            this.lblName.ForeColor = Color.FromArgb(18, 67, 133);
            this.lblName.Text = attachmentFile.Name;
            this.pbIcon.Image = GetSystemIcon(attachmentFile.Ext);
            // Only shrinks, never grows. With the label at X 25 and a preferred width of 100, the
            // control becomes 25 + 100 + 6 = 131 wide. Longer names keep the designer width.
            if (this.lblName.PreferredWidth < this.lblName.Width)
            {
                this.lblName.Width = this.lblName.PreferredWidth;
                this.Width = this.lblName.Location.X + this.lblName.Width + 6;
            }
        }

        private Image GetSystemIcon(string ext)
        {
            return FileIconUtil.GetIconForFileExtension(ext, false, false).ToBitmap();
        }

        private void lblName_Click(object sender, EventArgs e)
        {
            // The working copy is named by Id and Ext, not by Name. For example, Id "42" with Ext
            // ".pdf" gives "42.pdf" in Consts.AttachmentFilePath.
            string filePath = Path.Combine(Consts.AttachmentFilePath, this.af.Id + this.af.Ext);
            //判断文件是否在工作目录，不在则下载
            if (!File.Exists(filePath))
            {
                //判断是否是版本更新的文件
                if (File.Exists(af.FullFileName))
                {
                    // A local file at FullFileName is opened without downloading. A PDF is shown
                    // modally, and any other type is opened with the default program only after
                    // confirmation. The return skips the download below.
                    if (Path.GetExtension(af.FullFileName).ToLower() == ".pdf")
                    {
                        using (FrmShowPDF frm = new FrmShowPDF(af.FullFileName, af.Name))
                        {
                            frm.ShowDialog(this);
                        }
                    }
                    else
                    {
                        if (DialogResult.OK == MessageBox.Show(this, "使用系统默认程序打开此文件？", "提示", MessageBoxButtons.OKCancel))
                        {
                            System.Diagnostics.Process.Start(af.FullFileName);
                        }
                    }
                    return;

                }
                // Blocks further clicks and the menu while a download runs. FileTransOver,
                // FileTransException or the catch below turn it back on.
                Enabled = false;

                try
                {
                    IDownloadFile downloadfile = DownloadFileController.Instance.GetDownloadFileInf(af.DownloadUrl, filePath, WELRITEC.ProjectManagerCommonInfo.Common.Consts.MeberShip.LoginAccount.AccessToken);
                    LogHelper.WriteLog("附件下载地址：" + af.DownloadUrl);
                    // Removing each handler before adding it keeps a single subscription of each,
                    // even if the download object returned already carries them.
                    downloadfile.FileTranOver -= new FileTranOver(FileTransOver);
                    downloadfile.FileTransferException -= new FileTransferException(FileTransException);
                    downloadfile.ProgressChanged -= new ProgressChangedEventHandler(ProgressChanged);
                    downloadfile.FileTranOver += new FileTranOver(FileTransOver);
                    downloadfile.FileTransferException += new FileTransferException(FileTransException);
                    downloadfile.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
                    // Showing the bar fires progressBar1_VisibleChanged, which moves the label up
                    // to make room.
                    this.progressBar1.Value = 0;
                    this.progressBar1.Visible = true;
                    downloadfile.DownFile();
                }
                catch (Exception ex)
                {
                    // A partial file is removed because the next click decides only by
                    // File.Exists, and would otherwise open it as a finished working copy.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    LogHelper.WriteLog("下载附件发生错误", ex);
                    this.progressBar1.Visible = false;
                    Enabled = true;
                    MessageBox.Show(this, "文件下载失败，请重试！");
                }
            }
            else
            {
                // The working copy is opened without the confirmation asked for the FullFileName
                // case. Open failures are logged and reported here.
                if (Path.GetExtension(filePath).ToLower() == ".pdf")
                {
                    using (FrmShowPDF frm = new FrmShowPDF(filePath, af.Name))
                    {
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    try
                    {
                        System.Diagnostics.Process.Start(filePath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "打开附件失败!");
                        LogHelper.WriteLog("招标公告-下载附件后打开失败", ex);
                    }
                }
            }
        }

        private void ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            FormController.Instance.ControlInvoke(this, new System.Windows.Forms.MethodInvoker(() =>
            {
                try
                {
                    // Convert.ToInt32 rounds to the nearest even integer, so 99.5 becomes 100. A
                    // value outside the bar's 0–100 range throws, and it is logged so the bar
                    // keeps its last value.
                    this.progressBar1.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载附件展示进度失败", ex);
                }
            }));
        }

        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            // Clears the flag so the next completed download opens the file instead of copying it.
            isSaveAs = false;
            FormController.Instance.ControlInvoke(this,new MethodInvoker(()=> {
                progressBar1.Visible = false;
                Enabled = true;
                MessageBox.Show(this, "文件下载失败，请重试！");
            }));
            LogHelper.WriteLog("公告附件下载失败", exception);
            // Passed back by ref to tell the transfer to stop.
            abort = true;
        }

        /// <summary>
        /// fileName is the downloaded local path. isSaveAs decides whether it is opened or copied
        /// to saveAsFilePath.
        /// </summary>
        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => {
                progressBar1.Visible = false;
                Enabled = true;

            }));
            if (!isSaveAs)
            {
                if (Path.GetExtension(fileName).ToLower() == ".pdf")
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        using (FrmShowPDF frm = new FrmShowPDF(fileName, af.Name))
                        {
                            frm.ShowDialog(this);
                        }
                    }));
                }
                else
                {
                    // Unlike the PDF branch, a non-PDF file is started directly, with no prompt.
                    System.Diagnostics.Process.Start(fileName);
                }
            }
            else
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    try
                    {
                        // Overwrite is allowed because the dialog already confirmed the target.
                        // The working copy stays in place for later clicks.
                        File.Copy(fileName,saveAsFilePath,true);
                        if (DialogResult.OK == MessageBox.Show(this, "保存完成，是否打开所在目录?", "提示",MessageBoxButtons.OKCancel))
                        {
                            System.Diagnostics.Process.Start(Path.GetDirectoryName(saveAsFilePath));
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "文件保存失败！");
                        LogHelper.WriteLog("文件另存为失败", ex);
                    }
                }));
                // Reset so a later plain click opens its download.
                isSaveAs = false;
            }
        }

        public void ShowFile()
        {
            // Runs the same open-or-download path as clicking the name.
            this.lblName_Click(this.lblName, new EventArgs());
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu holds only the Save As item, so any non-null clicked item starts the save.
            if(e==null||e.ClickedItem==null)
            {

            }else
            {
                //显示保存文件的对话框
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = af.Name;
                // For Ext ".pdf", the filter becomes "文件|*.pdf".
                saveFileDialog.Filter = "文件|*"+af.Ext;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FilterIndex = 1;
                //判断按钮是不是保存
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    saveAsFilePath = saveFileDialog.FileName;
                    string filePath = Path.Combine(Consts.AttachmentFilePath, af.Id + af.Ext);
                    // Downloads only when neither local file exists. The copy branch prefers
                    // FullFileName over the working copy, which is the reverse of the click
                    // handler's order.
                    if(!File.Exists(af.FullFileName)&&!File.Exists(filePath))
                    {
                        Enabled = false;

                        try
                        {
                            // Set before DownFile so FileTransOver copies to saveAsFilePath
                            // instead of opening.
                            isSaveAs = true;
                            IDownloadFile downloadfile = DownloadFileController.Instance.GetDownloadFileInf(af.DownloadUrl, filePath, WELRITEC.ProjectManagerCommonInfo.Common.Consts.MeberShip.LoginAccount.AccessToken);
                            downloadfile.FileTranOver -= new FileTranOver(FileTransOver);
                            downloadfile.FileTransferException -= new FileTransferException(FileTransException);
                            downloadfile.ProgressChanged -= new ProgressChangedEventHandler(ProgressChanged);
                            downloadfile.FileTranOver += new FileTranOver(FileTransOver);
                            downloadfile.FileTransferException += new FileTransferException(FileTransException);
                            downloadfile.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
                            this.progressBar1.Value = 0;
                            this.progressBar1.Visible = true;
                            downloadfile.DownFile();
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("文件另存为下载失败", ex);
                            this.progressBar1.Visible = false;
                            Enabled = true;
                            MessageBox.Show(this, "文件下载失败，请重试！");
                            isSaveAs = false;
                            // Removes any partial working copy for the same reason as in
                            // lblName_Click.
                            if (File.Exists(filePath))
                            {
                                File.Delete(filePath);
                            }
                        }
                    }else
                    {
                        try
                        {
                            if (!File.Exists(af.FullFileName)) {
                                File.Copy(filePath,saveAsFilePath,true);
                            }
                            else {
                                File.Copy(af.FullFileName, saveAsFilePath,true);
                            }
                            if (DialogResult.OK == MessageBox.Show(this, "保存完成，是否打开所在目录?", "提示", MessageBoxButtons.OKCancel))
                            {
                                System.Diagnostics.Process.Start(Path.GetDirectoryName(saveAsFilePath));
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "文件保存失败！");
                            LogHelper.WriteLog("文件另存为失败", ex);
                        }
                    }
                }
            }
        }

        private void progressBar1_VisibleChanged(object sender, EventArgs e)
        {
            if (this.progressBar1.Visible)
            {
                // Centers the label in the space above the bar. With height 25, label 17 and bar
                // 5, the label's Y becomes (25 − 17 − 5) / 2 = 1. With the bar hidden, it becomes
                // (25 − 17) / 2 = 4, using integer division.
                this.lblName.Location = new Point(this.lblName.Location.X, (this.Height - this.lblName.Height - this.progressBar1.Height) / 2);
            }
            else
            {
                this.lblName.Location = new Point(this.lblName.Location.X, (this.Height - this.lblName.Height) / 2);
            }
        }

        /// <summary>
        /// 加载UI
        /// </summary>
        private void loadUI()
        {
            //如果是鑫智链系统且调用的页面是在项目招商中，界面就修改为对应的内容
            if (SettingConfig.SystemConfigManager().GetVersions().Contains("鑫智链")) {
                // Frame 2 is the constructor's caller, so the larger layout applies only when the
                // item is created from a type in WELRITEC.InventInfo.View. Frames shift if the
                // call chain from the constructor changes.
                StackTrace t = new StackTrace();
                string useNameSpace = t.GetFrame(2).GetMethod().DeclaringType.FullName;
                if (useNameSpace.Contains("WELRITEC.InventInfo.View")){
                    // The larger layout uses a control 35 high, an 18-pixel icon and a 25-high
                    // label. The bar sits at Y 29 so that its 5 pixels fit inside the new height.
                    this.Size = new Size(200,35);
                    this.pbIcon.Location = new Point(3,8);
                    this.pbIcon.Size = new Size(18,18);
                    this.lblName.Size = new Size(172, 25);
                    // Bold 18-pixel text in the control's font family, instead of the designer's
                    // regular 12 pixels.
                    this.lblName.Font = new Font(this.Font.FontFamily, 18, FontStyle.Bold,GraphicsUnit.Pixel);
                    this.lblName.Location = new Point(25,3);
                    this.progressBar1.Size = new Size(176,5);
                    this.progressBar1.Location = new Point(21, 29);
                }
            }
        }

    }
}
