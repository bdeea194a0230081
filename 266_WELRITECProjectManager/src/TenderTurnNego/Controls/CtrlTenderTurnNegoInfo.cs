/*
 * A WinForms user control that shows one tender-to-negotiation record: the title with an optional
 * pack name, a status icon, a time label, and a button to view the confirmation letter. The
 * constructor only stores the record; the control fills its labels on Load. Load also builds a
 * temp path for the letter PDF, scoped to the login account, and creates its folder. A click opens
 * the cached PDF if it exists; otherwise it starts a download, and the download's completion and
 * error events marshal back to the UI thread to show the PDF or remove the partial file.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManager.Properties;
using WELRITEC.ProjectService.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.TenderTurnNego.Controls
{
    public class CtrlTenderTurnNegoInfo : UserControl
    {
        /// <summary>
        /// When this is null, Load skips Initialization and the designer placeholder texts stay
        /// visible.
        /// </summary>
        private TenderTurnNegoInfo _tenderTurnNegoInfo = null;
        /// <summary>
        /// Holds the folder path first, then the full PDF path once Initialization finishes.
        /// </summary>
        private string _filePath;
        private IDownloadFile _fileDownload;
        /// <summary>
        /// The file name is fixed, so each account/tender/pack folder holds at most one letter, and
        /// later clicks reuse it.
        /// </summary>
        private string _confirmationLetterName = "tenderTurnNegoConfirmationLetterFile.pdf";

        private IContainer components = null;
        public PanelEx pnlTop;
        private Label lblTenderName;
        public PanelEx panLeft;
        public PanelEx panelEx1;
        private Label lblTimeName;
        private Label lblEndTime;
        private PanelEx panelEx2;
        public LabelRound lblLookFile;
        private PictureBox picResp;

        /// <summary>
        /// Nothing is rendered here; rendering waits for the Load event.
        /// </summary>
        public CtrlTenderTurnNegoInfo(TenderTurnNegoInfo tenderTurnNegoInfo)
        {
            InitializeComponent();
            _tenderTurnNegoInfo = tenderTurnNegoInfo;
        }

        private void Initialization(TenderTurnNegoInfo tenderTurnNegoInfo)
        {
            if (!string.IsNullOrEmpty(tenderTurnNegoInfo.PackName))
                this.lblTenderName.Text = tenderTurnNegoInfo.TenderName + "(" + tenderTurnNegoInfo.PackName + ")";
            else
                this.lblTenderName.Text = tenderTurnNegoInfo.TenderName;

            // "01" shows the confirmation time and reveals the view button, and "02" shows the
            // refusal time with the reject icon. Any other value, including null, is treated as
            // pending and shows the response deadline with the wait icon.
            if (tenderTurnNegoInfo.TenderTurnNegoResponseStatus == "01")
            {
                this.lblTimeName.Text = "确认时间:";
                this.lblEndTime.Text = tenderTurnNegoInfo.TenderTurnNegoResponseOrRefuseTime;
                this.lblLookFile.Visible = true;
            }
            else if (tenderTurnNegoInfo.TenderTurnNegoResponseStatus == "02")
            {
                this.lblTimeName.Text = "拒绝时间:";
                this.lblEndTime.Text = tenderTurnNegoInfo.TenderTurnNegoResponseOrRefuseTime;
                this.picResp.Image = Resources.reject;
            }
            else
            {
                this.lblTimeName.Text = "确认截止时间:";
                this.lblEndTime.Text = tenderTurnNegoInfo.ResponseEndTime;
                this.picResp.Image = Resources.wait;
            }
            

            // The path is built from the stored field rather than the parameter, but the two are
            // the same object when called from Load. For example, account "a1", tender "T" and
            // pack "P" give <temp>\a1\T\P, and with no pack the path is <temp>\a1\T.
            if(!string.IsNullOrEmpty(_tenderTurnNegoInfo.PackName))
            {
                _filePath = Path.Combine(Path.GetTempPath(), string.Format("{0}\\{1}\\{2}", Consts.MeberShip.LoginAccount.LoginAccount, CtrlTenderTurnNegoConfirm.ToSafeFileName(_tenderTurnNegoInfo.TenderName), CtrlTenderTurnNegoConfirm.ToSafeFileName(_tenderTurnNegoInfo.PackName)));
            }
            else
            {
                _filePath = Path.Combine(Path.GetTempPath(), string.Format("{0}\\{1}", Consts.MeberShip.LoginAccount.LoginAccount, CtrlTenderTurnNegoConfirm.ToSafeFileName(_tenderTurnNegoInfo.TenderName)));
            }
            // The folder must exist before the downloader writes the PDF into it.
            if (!Directory.Exists(_filePath))
            {
                Directory.CreateDirectory(_filePath);
            }
            _filePath = Path.Combine(_filePath, _confirmationLetterName);
        }

        private void CtrlTenderTurnNegoInfo_Load(object sender, EventArgs e)
        {
            if (_tenderTurnNegoInfo != null)
            {
                Initialization(_tenderTurnNegoInfo);
            }
        }

        private void lblLookFile_Click(object sender, EventArgs e)
        {
            // A file already on disk counts as a finished download and opens immediately. The
            // failure paths delete the file, so a broken download is not reused.
            if (File.Exists(_filePath))
            {
                FrmShowPDF frm = new FrmShowPDF(_filePath, "招标转谈判确认函");
                frm.ShowDialog(this);
            }
            else
            {
                FrmMessage.Instance.ShowMessageBox("确认函正在下载，请稍后...");

                try
                {
                    // Detaching before attaching keeps each handler attached at most once on the
                    // returned downloader.
                    IDownloadFile down = GetDownloadFileInf(_tenderTurnNegoInfo.ConfirmationLetterUrl, _filePath);
                    down.FileTranOver -= downLoadReceipt_FileTranOver;
                    down.FileTransferException -= downLoadReceipt_FileTransferException;
                    down.FileTranOver += downLoadReceipt_FileTranOver;
                    down.FileTransferException += downLoadReceipt_FileTransferException;
                    down.DownFile();
                }
                catch (Exception ex)
                {
                    // A synchronous failure also removes any partial file, so the next click
                    // retries the download.
                    LogHelper.WriteLog(ex.Message);
                    if (File.Exists(_filePath)) System.IO.File.Delete(_filePath);
                    FrmMessage.Show("下载确认函失败！");
                }
            }
        }

        /// <summary>
        /// Invoke runs the dialog on the UI thread and blocks the raising thread until the modal
        /// dialog closes.
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker methodInvoker = new MethodInvoker(delegate
            {
                if (File.Exists(fileName))
                {
                    FrmShowPDF frm = new FrmShowPDF(fileName, "招标转谈判确认函");
                    frm.ShowDialog(this);
                }
            });
            this.Invoke(methodInvoker);
        }

        /// <summary>
        /// The cleanup runs on the UI thread first; abort is set to true only after Invoke returns.
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker methodInvoker = new MethodInvoker(delegate
            {
                try
                {
                    if (File.Exists(_filePath)) System.IO.File.Delete(_filePath);
                    FrmMessage.Show("下载确认函失败！");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
            this.Invoke(methodInvoker);
            abort = true;
        }

        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // The thread count and the retry count per range are read from system settings on
            // every call.
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int maxRetryTimesPerRange = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            // The new downloader also replaces the one stored in _fileDownload.
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, maxRetryTimesPerRange);

            return _fileDownload;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TBorderRenderStyle topBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle leftBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle timeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle rightBorderStyle = new TBorderRenderStyle();
            this.pnlTop = new PanelEx();
            this.panLeft = new PanelEx();
            this.picResp = new PictureBox();
            this.panelEx2 = new PanelEx();
            this.lblEndTime = new Label();
            this.lblTimeName = new Label();
            this.lblTenderName = new Label();
            this.panelEx1 = new PanelEx();
            this.lblLookFile = new LabelRound();
            this.pnlTop.SuspendLayout();
            this.panLeft.SuspendLayout();
            ((ISupportInitialize)(this.picResp)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.Transparent;
            topBorderStyle.LineColor = Color.FromArgb(238, 238, 238);
            topBorderStyle.LineWidth = 1F;
            topBorderStyle.ShowLeftLine = false;
            topBorderStyle.ShowRightLine = false;
            topBorderStyle.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = topBorderStyle;
            this.pnlTop.Controls.Add(this.panLeft);
            this.pnlTop.Controls.Add(this.panelEx1);
            this.pnlTop.Dock = DockStyle.Fill;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(750, 75);
            this.pnlTop.TabIndex = 2;
            // 
            // panLeft
            // 
            this.panLeft.BackColor = Color.Transparent;
            leftBorderStyle.LineColor = Color.Transparent;
            leftBorderStyle.LineWidth = 0F;
            leftBorderStyle.ShowBottomLine = false;
            leftBorderStyle.ShowLeftLine = false;
            leftBorderStyle.ShowRightLine = false;
            leftBorderStyle.ShowTopLine = false;
            this.panLeft.BorderRenderStyle = leftBorderStyle;
            this.panLeft.Controls.Add(this.picResp);
            this.panLeft.Controls.Add(this.panelEx2);
            this.panLeft.Controls.Add(this.lblTenderName);
            this.panLeft.Dock = DockStyle.Fill;
            this.panLeft.Location = new Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Padding = new Padding(0, 0, 0, 1);
            this.panLeft.Size = new Size(615, 75);
            this.panLeft.TabIndex = 3;
            // 
            // picResp
            // 
            this.picResp.Image = Resources.形状9;
            this.picResp.Location = new Point(32, 22);
            this.picResp.Name = "picResp";
            this.picResp.Size = new Size(32, 32);
            this.picResp.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picResp.TabIndex = 5;
            this.picResp.TabStop = false;
            // 
            // panelEx2
            // 
            timeBorderStyle.LineColor = Color.Transparent;
            timeBorderStyle.LineWidth = 0F;
            timeBorderStyle.ShowBottomLine = false;
            timeBorderStyle.ShowLeftLine = false;
            timeBorderStyle.ShowRightLine = false;
            timeBorderStyle.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = timeBorderStyle;
            this.panelEx2.Controls.Add(this.lblEndTime);
            this.panelEx2.Controls.Add(this.lblTimeName);
            this.panelEx2.Location = new Point(75, 40);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(469, 19);
            this.panelEx2.TabIndex = 4;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoEllipsis = true;
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Dock = DockStyle.Left;
            this.lblEndTime.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = Color.Black;
            this.lblEndTime.Location = new Point(98, 0);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new Size(126, 14);
            this.lblEndTime.TabIndex = 3;
            this.lblEndTime.Text = "2019-05-02 18：00";
            // 
            // lblTimeName
            // 
            this.lblTimeName.AutoEllipsis = true;
            this.lblTimeName.AutoSize = true;
            this.lblTimeName.Dock = DockStyle.Left;
            this.lblTimeName.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTimeName.ForeColor = Color.Black;
            this.lblTimeName.Location = new Point(0, 0);
            this.lblTimeName.Name = "lblTimeName";
            this.lblTimeName.Size = new Size(98, 14);
            this.lblTimeName.TabIndex = 2;
            this.lblTimeName.Text = "确认截止时间:";
            // 
            // lblTenderName
            // 
            this.lblTenderName.AutoEllipsis = true;
            this.lblTenderName.Font = new Font("宋体", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTenderName.ForeColor = Color.Black;
            this.lblTenderName.Location = new Point(74, 19);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new Size(534, 14);
            this.lblTenderName.TabIndex = 0;
            this.lblTenderName.Text = "项目名称";
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.Transparent;
            rightBorderStyle.LineColor = Color.Transparent;
            rightBorderStyle.LineWidth = 0F;
            rightBorderStyle.ShowBottomLine = false;
            rightBorderStyle.ShowLeftLine = false;
            rightBorderStyle.ShowRightLine = false;
            rightBorderStyle.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = rightBorderStyle;
            this.panelEx1.Controls.Add(this.lblLookFile);
            this.panelEx1.Dock = DockStyle.Right;
            this.panelEx1.Location = new Point(615, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new Padding(0, 0, 0, 1);
            this.panelEx1.Size = new Size(135, 75);
            this.panelEx1.TabIndex = 5;
            // 
            // lblLookFile
            // 
            this.lblLookFile.BorderColor = Color.FromArgb(22, 108, 217);
            this.lblLookFile.Cursor = Cursors.Hand;
            this.lblLookFile.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLookFile.ForeColor = Color.FromArgb(22, 108, 217);
            this.lblLookFile.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblLookFile.Location = new Point(3, 22);
            this.lblLookFile.Margin = new Padding(0);
            this.lblLookFile.Name = "lblLookFile";
            this.lblLookFile.Padding = new Padding(4);
            this.lblLookFile.Radius = 8;
            this.lblLookFile.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblLookFile.Size = new Size(106, 32);
            this.lblLookFile.TabIndex = 5;
            this.lblLookFile.Text = " 查看确认文件";
            this.lblLookFile.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLookFile.Visible = false;
            this.lblLookFile.Click += new EventHandler(this.lblLookFile_Click);
            // 
            // CtrlTenderTurnNegoInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlTop);
            this.Margin = new Padding(0);
            this.Name = "CtrlTenderTurnNegoInfo";
            this.Size = new Size(750, 75);
            this.Load += new EventHandler(this.CtrlTenderTurnNegoInfo_Load);
            this.pnlTop.ResumeLayout(false);
            this.panLeft.ResumeLayout(false);
            this.panLeft.PerformLayout();
            ((ISupportInitialize)(this.picResp)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
