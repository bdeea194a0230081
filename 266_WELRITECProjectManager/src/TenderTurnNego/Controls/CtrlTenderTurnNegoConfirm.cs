/*
 * Shows one tender-to-negotiation item as a row with its name, response deadline and two buttons,
 * and sends the supplier's answer to the server. Reject asks for confirmation and calls
 * ResponseTenderTurnNego with "02" straight away. Confirm builds a confirmation letter from a Word
 * template through Aspose marks, asks for authentication if needed, and lets the user view and
 * sign the letter. It then zips and uploads the letter on a background thread, and only when the
 * upload reports completion is ResponseTenderTurnNego called with "01". InitWord sets _filePath,
 * and the sign dialog, zip and upload steps all read it; on a "0" result either path raises
 * RemoveCtrlEvent.
 */
namespace WELRITEC.ProjectManager.TenderTurnNego.Controls
{
    using Comm.Controls.VCL;
    using Comm.Library;
    using Comm.Library.AsposeHelper;
    using Comm.Library.FileTransfer;
    using Comm.Library.Zip;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel.User;
    using WELRITEC.Membership;
    using WELRITEC.Membership.AuthenticationMethod;
    using WELRITEC.ProjectService.Model;
    using WELRITEC.ProjectManager;
    using WELRITEC.ProjectManager.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using WELRITEC.ProjectManager.Common;
    using Consts = WELRITEC.ProjectManager.Common.Consts;
    using Application = WELRITEC.BaseLibrary.Application;
    using ProgressChangedEventHandler = Comm.Library.FileTransfer.ProgressChangedEventHandler;
    using WELRITEC.FrmMessageBox;

    public class CtrlTenderTurnNegoConfirm : UserControl
    {
        private Label lblTenderName;
        public PanelEx panLeft;
        private Label lblEndTime;
        public LabelRound lblConfirm;
        public LabelRound lblReject;
        /// <summary>
        /// Raised with this control after either answer returns "0"; no other step in this control
        /// raises it.
        /// </summary>
        public event delRemoveCtrl RemoveCtrlEvent;
        public PanelEx pnlTop;
        public PanelEx panelEx1;
        private Label lblEndTimeName;
        /// <summary>
        /// File name of the letter; InitWord sets it before building _filePath from it.
        /// </summary>
        private string _confirmationLetterName;
        /// <summary>
        /// Full path of the letter; after a successful InitWord it holds the .pdf name, not the
        /// copied .docx.
        /// </summary>
        private string _filePath;
        private TenderTurnNegoInfo _tenderTurnNegoInfo = null;

        public CtrlTenderTurnNegoConfirm(TenderTurnNegoInfo tenderTurnNegoInfo)
        {
            this.InitializeComponent();
            // The labels are filled on Load, not here, so the designer placeholder texts show
            // until the control loads.
            this._tenderTurnNegoInfo = tenderTurnNegoInfo;
        }

        private void Initialization(TenderTurnNegoInfo tenderTurnNegoInfo)
        {
            // The pack name is added in brackets only when present, e.g. TenderName "Road" and
            // PackName "Lot 1" give "Road(Lot 1)".
            if (!string.IsNullOrEmpty(tenderTurnNegoInfo.PackName))
                this.lblTenderName.Text = tenderTurnNegoInfo.TenderName + "(" + tenderTurnNegoInfo.PackName + ")";
            else
                this.lblTenderName.Text = tenderTurnNegoInfo.TenderName;

            this.lblEndTime.Text = tenderTurnNegoInfo.ResponseEndTime;
        }
        
        private void CtrlTenderTurnNegoConfirm_Load(object sender, EventArgs e)
        {
             // A null info leaves the designer placeholder texts in place.
             if (_tenderTurnNegoInfo != null)
             {
                Initialization(this._tenderTurnNegoInfo);
             }
        }

        private void lblReject_Click(object sender, EventArgs e)
        {
            if (FrmMessage.Show("确认拒绝响应该项目或标段？", FrmMessageType.YES_NO) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    string msg = "";
                    // Account name, token and password come from the shared login, and "02" is the
                    // code this reject path sends; the server's reply text is written into msg.
                    string result = FrmMainControl.FrmMainControlManager().ResponseTenderTurnNego(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword,
                        this._tenderTurnNegoInfo.TenderNo,
                        this._tenderTurnNegoInfo.TenderNoNumber,
                        this._tenderTurnNegoInfo.PackCode,
                        this._tenderTurnNegoInfo.StageId,
                        "02", ref msg);

                    // Only the string "0" counts as success; any other result is shown as a
                    // failure and logged with msg.
                    if (result == "0")
                    {
                        FrmMessage.Show("拒绝响应成功！");
                        if (RemoveCtrlEvent != null)
                        {
                            RemoveCtrlEvent(this);
                        }
                    }
                    else
                    {
                        FrmMessage.Show("拒绝响应失败！");
                        LogHelper.WriteLog("拒绝响应失败:" + msg);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged, so the user sees no message and the row stays.
                    LogHelper.WriteLog("拒绝响应失败：",ex);
                }
            }
        }

        /// <summary>
        /// 生成确认函
        /// </summary>
        public bool InitWord()
        {
            // Any exception in the steps below is reported to the user as a missing letter file,
            // and the method returns false.
            try
            {
                // The template is looked up one folder above the bid-maker template path, in a
                // TenderTurnNego folder.
                string tempFile = string.Format("{0}\\..\\TenderTurnNego\\确认函.docx", Application.GetBidMakerTemplatePath());
                this._confirmationLetterName = "tenderTurnNegoConfirmationLetterFile.docx";
                if (!string.IsNullOrEmpty(this._tenderTurnNegoInfo.PackName))
                {
                    // Each account, tender and pack gets its own folder under the temp path, so
                    // letters for different items do not overwrite each other. Characters not
                    // allowed in file names are replaced in the tender and pack names.
                    this._filePath = Path.Combine(Path.GetTempPath(), string.Format("{0}\\{1}\\{2}", Consts.MeberShip.LoginAccount.LoginAccount, ToSafeFileName(this._tenderTurnNegoInfo.TenderName), ToSafeFileName(this._tenderTurnNegoInfo.PackName)));
                }
                else
                {
                    this._filePath = Path.Combine(Path.GetTempPath(), string.Format("{0}\\{1}", Consts.MeberShip.LoginAccount.LoginAccount, ToSafeFileName(this._tenderTurnNegoInfo.TenderName)));
                }
                if (!Directory.Exists(this._filePath))
                {
                    Directory.CreateDirectory(this._filePath);
                }
                this._filePath = Path.Combine(this._filePath, this._confirmationLetterName);

                if (File.Exists(tempFile))
                {
                    // Overwrite is on, so each run starts from a fresh template copy even when an
                    // earlier letter is already in the folder.
                    File.Copy(tempFile, this._filePath, true);
                }
                // The keys are the mark names handed to TenderTurnNegoReplaceMark; both
                // TenderNameAndTenderNo keys get the same text, e.g. "Road(T001)".
                Dictionary<string, string> buyerResponseInfo = new Dictionary<string, string>();
                string tenderNameAndTenderNo = string.Format("{0}({1})", _tenderTurnNegoInfo.TenderName, _tenderTurnNegoInfo.TenderNo);
                string supplierName = "";
                string corporation = "";
                // Null or empty names become empty strings, so no mark gets a null value.
                if (!string.IsNullOrEmpty(_tenderTurnNegoInfo.SupplierName)) supplierName = _tenderTurnNegoInfo.SupplierName;
                if (!string.IsNullOrEmpty(_tenderTurnNegoInfo.Corporation)) corporation = _tenderTurnNegoInfo.Corporation;
                buyerResponseInfo.Add("SupplierName", supplierName);
                // "D" is the long date pattern of the current culture.
                buyerResponseInfo.Add("Time", DateTime.Now.ToString("D"));
                buyerResponseInfo.Add("TenderNameAndTenderNo1", tenderNameAndTenderNo);
                buyerResponseInfo.Add("TenderNameAndTenderNo", tenderNameAndTenderNo);
                // Unit reuses the supplier name.
                buyerResponseInfo.Add("Unit", supplierName);
                buyerResponseInfo.Add("Corporation", corporation);
                // The license check comes first; without it no mark is replaced and the user is
                // told.
                if (AsposeHelper.AuthorizationLicense())
                {
                    if (AsposeHelper.TenderTurnNegoReplaceMark(buyerResponseInfo, _filePath))
                    {
                        // Example: ...\tenderTurnNegoConfirmationLetterFile.docx becomes
                        // ...\tenderTurnNegoConfirmationLetterFile.pdf in the same folder, and
                        // lblConfirm_Click then tests that the .pdf exists.
                        string dir = Path.GetDirectoryName(this._filePath);
                        string pdfName = Path.GetFileNameWithoutExtension(this._filePath) + ".pdf";
                        this._filePath = Path.Combine(dir, pdfName);                        
                        return true;
                    }
                    // Marking returned false; no message is shown here, and the caller just stops.
                    return false;
                }
                else
                {
                    FrmMessage.Show("Aspose证书验证失败！");
                    LogHelper.WriteLog("Aspose证书验证失败！");
                    return false;
                }
            }
            catch (Exception e1)
            {
                FrmMessage.Show("缺少确认函文件！");
                LogHelper.WriteLog("确认函文档生成错误：", e1);
                return false;
            }
        }

        /// <summary>
        /// Replaces each character listed by Path.GetInvalidFileNameChars with an underscore, e.g.
        /// "A/B:C" becomes "A_B_C" on Windows; null or empty input is returned unchanged.
        /// </summary>
        internal static string ToSafeFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        private void lblConfirm_Click(object sender, EventArgs e)
        {
            // InitWord shows its own messages on failure, so this method just stops.
            if (!InitWord())
            {
                return;
            }
            // Tests the .pdf path set by InitWord.
            if (File.Exists(this._filePath))
            {
                AuthenticationInfo authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
                // An unauthenticated user must pick a method; Cancel ends the flow, and any other
                // result goes on to signing.
                if (!authenticationInfo.IsAuthenticated)
                {
                    //如果没通过认证，弹出选择认证方式对话框。
                    DialogResult dialogResult;
                    using (FrmSelectAuthenticationMethod frmSelectAuthenticationMethod = new FrmSelectAuthenticationMethod(true))
                    {
                        dialogResult = frmSelectAuthenticationMethod.ShowDialog(this);
                    }
                    if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                var url = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl();
                DialogResult signResult;
                // The dialog gets the letter path, the login account and the title; only an OK
                // result starts the upload.
                using (FrmShowPDFAndSign signPdf = new FrmShowPDFAndSign(this._filePath, Consts.MeberShip.LoginAccount, true, "招标转谈判确认函"))
                {
                    signResult = signPdf.ShowDialog(this);
                }
                if (signResult == DialogResult.OK)
                {
                    // The upload runs on a background thread so the UI stays responsive; as a
                    // background thread it does not keep the process alive on exit.
                    Thread thread = new Thread(UpAttachment);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            else
            {
                FrmMessage.Show("缺少招标转谈判确认函文件！");
                LogHelper.WriteLog("缺少招标转谈判确认函文件");
            }
        }

        /// <summary>
        /// Runs off the UI thread, so every control change goes through Invoke or BeginInvoke. It
        /// zips the signed letter, wires the upload events and starts the transfer; the answer
        /// itself is sent later in FileUpload_FileTranOver.
        /// </summary>
        private void UpAttachment()
        {
            try
            {
                string dir = Path.GetDirectoryName(this._filePath);
                string zipFileName = Path.Combine(dir, "tenderTurnNegoConfirmationLetterFile.zip");
                // If the folder is gone, nothing happens and the control stays enabled.
                if (Directory.Exists(dir))
                {
                    // A zip left from an earlier attempt is deleted first, so the archive holds
                    // only the current letter.
                    if (File.Exists(zipFileName))
                    {
                        File.Delete(zipFileName);
                    }
                    List<string> files = new List<string>();
                    files.Add(this._filePath);
                    ZipFile zipFile = new ZipFile();
                    zipFile.ZipFiles(files, zipFileName);

                    IUploadFile uploadFile = null;
                    // A new GUID per upload, written as 32 hex digits with no hyphens ("N"
                    // format).
                    string bidderID = Guid.NewGuid().ToString("N");
                    uploadFile = FrmMainControl.FrmMainControlManager().UploadInquireCompareFile("tenderTurnNegoConfirmationLetterFile", zipFileName, Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword,
                        bidderID,
                        this._tenderTurnNegoInfo.TenderNo,
                        this._tenderTurnNegoInfo.TenderNoNumber,
                        this._tenderTurnNegoInfo.StageId);
                    // The handlers are attached before UploadFile, so completion and error events
                    // reach this control.
                    uploadFile.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                    uploadFile.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                    uploadFile.ProgressChanged += new ProgressChangedEventHandler(uploadFile_ProgressChanged);
                    // Invoke waits for the UI thread, so the control is disabled before the
                    // transfer begins.
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        this.Enabled = false;
                        FrmMessage.Show("正在上传确认函！");
                    }));
                    uploadFile.UploadFile();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传确认函失败：", ex);
                // BeginInvoke is posted only while the handle exists and the control is not
                // disposed; otherwise the failure is only logged.
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        FrmMessage.Show("上传确认函失败！");
                        this.Enabled = true;
                    }));
                }
            }
        }

        /// <summary>
        /// Runs on each progress report and only keeps the control disabled on the UI thread; the
        /// byte counts and speed are not shown.
        /// </summary>
        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                try
                {
                    this.Enabled = false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }));
        }

        /// <summary>
        /// Called when the upload finishes; the answer call runs inside Invoke on the UI thread, so
        /// the calling thread waits until it returns.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {                   
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                string msg = string.Empty;
                // The same call as reject but with "01", made only after the letter has been
                // uploaded.
                string result = FrmMainControl.FrmMainControlManager().ResponseTenderTurnNego(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword,
                    this._tenderTurnNegoInfo.TenderNo,
                    this._tenderTurnNegoInfo.TenderNoNumber,
                    this._tenderTurnNegoInfo.PackCode,
                    this._tenderTurnNegoInfo.StageId,
                    "01", ref msg);

                if (result == "0")
                {
                    FrmMessage.Show("招标转谈判响应成功！");
                    if (RemoveCtrlEvent != null)
                    {
                        RemoveCtrlEvent(this);
                    }
                }
                else
                {
                    FrmMessage.Show("招标转谈判响应失败!");
                    LogHelper.WriteLog("招标转谈判响应失败：" + msg);
                    // Re-enabled so the user can try again; on success the control stays disabled
                    // and is handed to RemoveCtrlEvent.
                    this.Enabled = true;
                }
            }));
        }

        /// <summary>
        /// Shows the failure on the UI thread, re-enables the row, and sets abort so the transfer
        /// stops.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
           MethodInvoker delegateDealXMLResult = new MethodInvoker(() =>
            {
                FrmMessage.Show("上传确认函失败！");
                this.Enabled = true;
                LogHelper.WriteLog("上传确认函失败：" + exception.Message);
            });
            this.Invoke(delegateDealXMLResult);
            abort = true;
        }
        #region Component Designer generated code


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created.
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
        
		/// <summary>
		/// pnlTop fills the 750x75 control. panelEx1 is docked right at x 558 with width 192 (558 +
		/// 192 = 750) and holds Confirm and Reject. panLeft fills the rest with the name and
		/// deadline labels. Both buttons' Click handlers and the Load handler are wired here.
		/// </summary>
		private void InitializeComponent()
		{
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            this.pnlTop = new PanelEx();
            this.panLeft = new PanelEx();
            this.lblEndTimeName = new Label();
            this.lblEndTime = new Label();
            this.lblTenderName = new Label();
            this.panelEx1 = new PanelEx();
            this.lblReject = new LabelRound();
            this.lblConfirm = new LabelRound();
            this.pnlTop.SuspendLayout();
            this.panLeft.SuspendLayout();
            this.panelEx1.SuspendLayout();
            base.SuspendLayout();
            this.pnlTop.BackColor = Color.Transparent;
            tBorderRenderStyle1.LineColor = Color.FromArgb(0xee, 0xee, 0xee);
            tBorderRenderStyle1.LineWidth = 1f;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTop.Controls.Add(this.panLeft);
            this.pnlTop.Controls.Add(this.panelEx1);
            this.pnlTop.Dock = DockStyle.Fill;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(750, 0x4b);
            this.pnlTop.TabIndex = 2;
            this.panLeft.BackColor = Color.Transparent;
            tBorderRenderStyle2.LineColor = Color.Transparent;
            tBorderRenderStyle2.LineWidth = 0f;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panLeft.BorderRenderStyle = tBorderRenderStyle2;
            this.panLeft.Controls.Add(this.lblEndTimeName);
            this.panLeft.Controls.Add(this.lblEndTime);
            this.panLeft.Controls.Add(this.lblTenderName);
            this.panLeft.Dock = DockStyle.Fill;
            this.panLeft.Location = new Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Padding = new Padding(0, 0, 0, 1);
            this.panLeft.Size = new Size(0x22e, 0x4b);
            this.panLeft.TabIndex = 3;
            this.lblEndTimeName.AutoEllipsis = true;
            this.lblEndTimeName.AutoSize = true;
            this.lblEndTimeName.Font = new Font("宋体", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblEndTimeName.ForeColor = Color.Black;
            this.lblEndTimeName.Location = new Point(0x19, 0x29);
            this.lblEndTimeName.Name = "lblEndTimeName";
            this.lblEndTimeName.Size = new Size(0x62, 14);
            this.lblEndTimeName.TabIndex = 1;
            this.lblEndTimeName.Text = "确认截止时间:";
            this.lblEndTime.AutoEllipsis = true;
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new Font("宋体", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = Color.Black;
            this.lblEndTime.Location = new Point(0x7b, 0x29);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new Size(0x7e, 14);
            this.lblEndTime.TabIndex = 1;
            this.lblEndTime.Text = "2019-05-02 18：00";
            this.lblTenderName.AutoEllipsis = true;
            this.lblTenderName.Font = new Font("宋体", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTenderName.ForeColor = Color.Black;
            this.lblTenderName.Location = new Point(0x18, 0x13);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new Size(0x213, 14);
            this.lblTenderName.TabIndex = 0;
            this.lblTenderName.Text = "项目名称";
            this.panelEx1.BackColor = Color.Transparent;
            tBorderRenderStyle3.LineColor = Color.Transparent;
            tBorderRenderStyle3.LineWidth = 0f;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.lblReject);
            this.panelEx1.Controls.Add(this.lblConfirm);
            this.panelEx1.Dock = DockStyle.Right;
            this.panelEx1.Location = new Point(0x22e, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new Padding(0, 0, 0, 1);
            this.panelEx1.Size = new Size(0xc0, 0x4b);
            this.panelEx1.TabIndex = 5;
            this.lblReject.BorderColor = Color.FromArgb(0x16, 0x6c, 0xd9);
            this.lblReject.Cursor = Cursors.Hand;
            this.lblReject.Font = new Font("宋体", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblReject.ForeColor = Color.Black;
            this.lblReject.Image = Resources.拒绝;
            this.lblReject.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblReject.Location = new Point(0x60, 0x17);
            this.lblReject.Margin = new Padding(0);
            this.lblReject.Name = "lblReject";
            this.lblReject.Padding = new Padding(4);
            this.lblReject.Radius = 8;
            this.lblReject.RoundeStyle = LabelRound.RoundStyle.Round;
            this.lblReject.Size = new Size(0x44, 0x20);
            this.lblReject.TabIndex = 4;
            this.lblReject.Text = "拒绝";
            this.lblReject.TextAlign = ContentAlignment.MiddleRight;
            this.lblReject.Click += new EventHandler(this.lblReject_Click);
            this.lblConfirm.BorderColor = Color.FromArgb(0x16, 0x6c, 0xd9);
            this.lblConfirm.Cursor = Cursors.Hand;
            this.lblConfirm.Font = new Font("宋体", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblConfirm.ForeColor = Color.Black;
            this.lblConfirm.Image = Resources.确认;
            this.lblConfirm.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblConfirm.Location = new Point(11, 0x17);
            this.lblConfirm.Margin = new Padding(0);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Padding = new Padding(4);
            this.lblConfirm.Radius = 8;
            this.lblConfirm.RoundeStyle = LabelRound.RoundStyle.Round;
            this.lblConfirm.Size = new Size(0x44, 0x20);
            this.lblConfirm.TabIndex = 4;
            this.lblConfirm.Text = "确认";
            this.lblConfirm.TextAlign = ContentAlignment.MiddleRight;
            this.lblConfirm.Click += new EventHandler(this.lblConfirm_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.Controls.Add(this.pnlTop);
            base.Margin = new Padding(0);
            base.Name = "CtrlTenderTurnNegoConfirm";
            base.Size = new Size(750, 0x4b);
            base.Load += new EventHandler(this.CtrlTenderTurnNegoConfirm_Load);
            this.pnlTop.ResumeLayout(false);
            this.panLeft.ResumeLayout(false);
            this.panLeft.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            base.ResumeLayout(false);
		}

		#endregion
	}
}
