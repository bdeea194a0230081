/*
 * Shows a PDF inside this user control, either from a local path or after downloading it, as a
 * signing view (CtrlPDFSignature) or a read-only preview (CtrlPDFPreview) chosen by NeedSignType.
 * Both Init overloads store the path and type, set up the title buttons through InitButtonStyle,
 * and then call LoadPdfFile directly or via DownFile and its completion handler. Load and download
 * failures show a CtrlNetWarn over pnlMain whose retry callback is Refresh, and Refresh picks
 * reload or re-download from _refreshType. The submit click requires a new signature for some
 * types before raising Submit, and the VisibleChanged handlers keep the title buttons in a
 * right-aligned row.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Comm.Controls.VCL;

using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controller;
using WELRITEC.PDFAndSign.Common;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PDFSignModels;
using Comm.Library.FileTransferV3;

using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.PDFAndSign
{
    public partial class CtrlSignShowPdf : UserControl
    {
        /// <summary>
        /// Path of the PDF on disk. For the remote Init it is the download target, and both seal
        /// handlers do nothing unless its extension is ".pdf", so before any Init (empty path) they
        /// return silently.
        /// </summary>
        private string _pdfFilePath = "";

        /// <summary>
        /// 签章类型. None until Init, so a Load that comes first (the control added to a form already shown)
        /// leaves the buttons as they are.
        /// </summary>
        private PDFSignModels.NeedSignType NeedSignType = PDFSignModels.NeedSignType.None;

        public delegate void SubmitHandler();
        /// <summary>
        /// Raised by lblSubmit_Click inside its try block, so an exception from a handler is logged
        /// and the submit button is enabled again.
        /// </summary>
        public event SubmitHandler Submit;

        /// <summary>
        /// Created in the constructor and rebuilt by LoadPdfFile when null, but Init returns
        /// silently for signing types while it is null.
        /// </summary>
        public PDFSignatureLibrary.CtrlPDFSignature PDFSignature = null;

        public PDFSignatureLibrary.CtrlPDFPreview PDFPreview = null;

        /// <summary>
        /// Signature count read right after the PDF loads. Submit for COMMONSIGN and UploadProof
        /// needs the current count to exceed it: loaded with 2, user adds one, 3 &gt; 2 passes;
        /// still 2 is blocked.
        /// </summary>
        private int _signCount = 0;

        /// <summary>
        /// Decides what Refresh retries: "00" reloads the local file and any other value downloads
        /// again. Set to "01" only by a download failure and back to "00" by a load failure.
        /// </summary>
        private string _refreshType = "00";

        //是否需要显示提交按钮
        private bool needSubmit = false;

        /// <summary>
        /// Last URL given to the remote Init, kept so Refresh can retry the download.
        /// </summary>
        private string _downloadRrl = "";

        public CtrlSignShowPdf()
        {
            InitializeComponent();
            // If creating either child throws, the assignments after it are skipped, so PDFPreview
            // stays null when PDFSignature fails. The warning then offers Refresh as retry.
            try
            {
                this.PDFSignature = new CtrlPDFSignature();
                this.PDFPreview = new CtrlPDFPreview();
            }
            catch (System.Exception ex)
            {
                MessageInfo msg = new MessageInfo();
                LogHelper.WriteLog(ex.Message, ex);
                msg.MessageDesc = "初始化PDF文件失败！";
                CtrlNetWarn.NewInstance(pnlMain, msg, this.Refresh);
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the child controls exist before the
        /// submit button's visibility is set.
        /// </summary>
        public CtrlSignShowPdf(bool needSubmit)
            : this()
        {
            this.needSubmit = needSubmit;
            this.lblSubmit.Visible = needSubmit;
        }

        /// <summary>
        /// Centres the loading panel in pnlMain: with pnlMain 1000x572 and the panel 200x100, it
        /// lands at (400, 236).
        /// </summary>
        public void ShowPdfLoding()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.pnlLoading.Visible = true;
                this.pnlLoading.BringToFront();
                this.pnlLoading.Location = new System.Drawing.Point((this.pnlMain.Width - this.pnlLoading.Width) / 2, (this.pnlMain.Height - this.pnlLoading.Height) / 2);
            }));
        }

        public void HidePdfLoding()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.pnlLoading.Visible = false;
            }));
        }

        /// <summary>
        /// PDF文件初始化（本地）
        /// </summary>
        /// <param name="filePath">PDF文件路径</param>
        /// <param name="needSign">文件需要验证的类型</param>
        public void Init(string filePath, PDFSignModels.NeedSignType needSign)
        {
            // Returns without changing anything when the child control needed for the type is
            // null. Types not listed here (such as FileIsPDF or FileIsNotPDF) pass without a
            // check.
            switch (needSign)
            {
                case PDFSignModels.NeedSignType.UploadProof:
                case PDFSignModels.NeedSignType.NeedCA:
                    if (PDFSignature == null)
                        return;
                    break;
                case PDFSignModels.NeedSignType.COMMONSIGN:
                    {
                        if (PDFSignature == null)
                            return;
                        break;
                    }
                case PDFSignModels.NeedSignType.DownLoadProof:
                    if (PDFPreview == null)
                        return;
                    break;
            }

            this._pdfFilePath = filePath;
            // Both fields must be set before InitButtonStyle and LoadPdfFile, which read them.
            this.NeedSignType = needSign;

            this.InitButtonStyle();

            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlShowMain.Controls.Clear();
            }));

            LoadPdfFile();
        }
        public void SetPnlTitleVisible(bool b)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlTitle.Visible = b;
            }));

        }

        /// <summary>
        /// PDF文件初始化（远程）
        /// </summary>
        /// <param name="downloadRrl">PDF文件在远程服务器路径</param>
        /// <param name="fileSavePath">文件下载保存地址</param>
        /// <param name="needSign">文件是否需要验证</param>
        public void Init(string downloadRrl, string fileSavePath, PDFSignModels.NeedSignType needSign)
        {

            // Same guard as the local Init: a signing type needs PDFSignature and DownLoadProof
            // needs PDFPreview.
            switch (needSign)
            {
                case PDFSignModels.NeedSignType.UploadProof:
                case PDFSignModels.NeedSignType.NeedCA:
                    if (this.PDFSignature == null)
                        return;
                    break;
                case PDFSignModels.NeedSignType.COMMONSIGN:
                    {
                        if (this.PDFSignature == null)
                            return;
                        break;
                    }
                case PDFSignModels.NeedSignType.DownLoadProof:
                    if (this.PDFPreview == null)
                        return;
                    break;
            }

            this._downloadRrl = downloadRrl;
            // An empty URL stops here with a message, leaving the path and type from any earlier
            // Init in place.
            if (string.IsNullOrEmpty(downloadRrl))
            {
                MessageBox.Show(this, "文件下载失败！", "消息");
                LogHelper.WriteLog("PDF文件下载——文件Url为空。");
                return;
            }
            // DownFile checks this path first, so a file already saved there is loaded without
            // downloading.
            this._pdfFilePath = fileSavePath;
            this.NeedSignType = needSign;

            this.InitButtonStyle();

            DownFile(downloadRrl);
        }

        #region 添加控件
        /// <summary>
        /// 添加标题控件
        /// </summary>
        /// <param name="ctrl">添加的控件</param>
        /// <param name="locationX">控件显示的X坐标</param>
        public void AddTitleContrl(Control ctrl, int locationX = 1)
        {
            // Ignores null and controls already in the title bar. The control is centred
            // vertically: a 30-high control in the 40-high bar gets y = 5.
            if (ctrl == null || this.pnlTitle.Controls.Contains(ctrl))
                return;
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.pnlTitle.Controls.Add(ctrl);
                ctrl.Location = new System.Drawing.Point(locationX, (this.pnlTitle.Height - ctrl.Height) / 2);
            }));
        }

        /// <summary>
        /// Docks the control to the right of pnlMain. Bringing the Fill-docked pnlShowMain to the
        /// front makes it lay out last, so it takes only the width that remains.
        /// </summary>
        public void AddRightContrl(Control ctrl)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                ctrl.Dock = DockStyle.Right;
                this.pnlMain.Controls.Add(ctrl);
                this.pnlShowMain.BringToFront();
            }));
        }
        #endregion

        private void lblCASign_Click(object sender, EventArgs e)
        {
            try
            {
                // Path.GetExtension returns an empty string for the initial empty path, so this
                // check also blocks clicks before any Init.
                string ectension = Path.GetExtension(this._pdfFilePath).ToLower();
                if (ectension.ToLower() != ".pdf")
                {
                    return;
                }
                if (this.PDFSignature != null)
                {

                    this.PDFSignature.AddSealByCA();

                }
                else
                {
                    MessageBox.Show(this, "签章控件加载失败！", "消息");
                    LogHelper.WriteLog("签章控件加载失败");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "签章控件加载失败！", "消息");
                LogHelper.WriteLog("签章控件加载失败" + ex.Message, ex);
            }
        }

        private void lblSignature_Click(object sender, EventArgs e)
        {
            try
            {
                // Same extension gate as the CA handler. A null PDFSignature here only shows the
                // message, with no log entry.
                string ectension = Path.GetExtension(this._pdfFilePath).ToLower();
                if (ectension.ToLower() != ".pdf")
                {
                    return;
                }
                if (this.PDFSignature != null)
                {

                    this.PDFSignature.AddSealByQRCode();

                }
                else
                {
                    MessageBox.Show(this, "签章控件加载失败！", "消息");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "签章控件加载失败！", "消息");
                LogHelper.WriteLog("签章控件加载失败" + ex.Message, ex);
            }
        }

        private void lblSubmit_Click(object sender, EventArgs e)
        {
            // Disabled first so repeated clicks do nothing while Submit runs. After a successful
            // Submit it stays disabled until LoadPdfFile's finally block or a download failure
            // enables it again.
            this.lblSubmit.Enabled = false;
            try
            {
                switch (this.NeedSignType)
                {
                    case PDFSignModels.NeedSignType.COMMONSIGN:
                    case PDFSignModels.NeedSignType.UploadProof:
                        // A null PDFSignature throws here; the catch logs it and enables the
                        // button again without showing a message.
                        if (this.PDFSignature.GetSignatureCount() <= this._signCount)
                        {
                            MessageBox.Show(this, "请先签章后再提交！", "消息");
                            lblSubmit.Enabled = true;
                            return;
                        }
                        Submit?.Invoke();
                        break;
                    case PDFSignModels.NeedSignType.NeedCA:
                    // These types, and any type reaching default, raise Submit without a signature
                    // check.
                    case PDFSignModels.NeedSignType.DownLoadProof:
                        {

                            Submit?.Invoke();
                        }
                        break;
                    default:
                        Submit?.Invoke();
                        break;
                }

            }
            catch (Exception ex)
            {
                lblSubmit.Enabled = true;
                LogHelper.WriteLog("公共签章-提交失败", ex);
            }

        }

        private void LoadPdfFile()
        {
            MessageInfo msg = new MessageInfo();
            try
            {
                // Shows the loading panel, then clears the view and any earlier warning so a retry
                // starts from an empty area.
                this.ShowPdfLoding();
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlShowMain.Controls.Clear();
                    CtrlNetWarn.Clear(this.pnlMain);
                }));
                // A missing file shows a warning with Refresh as retry and leaves _refreshType as
                // it was, so the retry follows the earlier mode.
                if (!File.Exists(_pdfFilePath))
                {
                    msg.MessageDesc = "未找到PDF文件！";
                    CtrlNetWarn.NewInstance(this.pnlMain, msg, this.Refresh);
                    LogHelper.WriteLog("未找到PDF文件：" + _pdfFilePath);
                    return;
                }

                // Signing types and FileIsPDF get the signature view, while DownLoadProof and
                // FileIsNotPDF get the preview. Any other type adds no viewer.
                switch (this.NeedSignType)
                {
                    case PDFSignModels.NeedSignType.UploadProof:
                    case PDFSignModels.NeedSignType.NeedCA:
                    case PDFSignModels.NeedSignType.COMMONSIGN:
                    case PDFSignModels.NeedSignType.FileIsPDF:
                        {
                            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                if (PDFSignature == null)
                                {
                                    PDFSignature = new CtrlPDFSignature();
                                }
                                // SetSignView runs before LoadPDFFile, and the count on the next
                                // lines is read only after loading, so signatures already in the
                                // file count as the baseline.
                                PDFSignature.SetSignView();
                                PDFSignature.Dock = DockStyle.Fill;
                                this.pnlShowMain.Controls.Add(PDFSignature);
                                PDFSignature.BringToFront();
                                PDFSignature.LoadPDFFile(_pdfFilePath);
                                _signCount = PDFSignature.GetSignatureCount();
                            }));
                        }
                        break;
                    case PDFSignModels.NeedSignType.DownLoadProof:
                    case PDFSignModels.NeedSignType.FileIsNotPDF:
                        {
                            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                             {
                                 if (PDFPreview == null)
                                 {
                                     PDFPreview = new CtrlPDFPreview();
                                 }
                                 PDFPreview.Dock = DockStyle.Fill;
                                 this.pnlShowMain.Controls.Add(PDFPreview);
                                 PDFPreview.BringToFront();
                                 PDFPreview.LoadPDFFile(_pdfFilePath);
                             }));
                        }
                        break;
                }
                HidePdfLoding();
            }
            catch (System.Exception ex)
            {
                // Resets retry to a local reload, because the file is on disk at this point.
                this._refreshType = "00";
                LogHelper.WriteLog(ex.Message, ex);
                msg.MessageDesc = "初始化PDF文件失败！";
                CtrlNetWarn.NewInstance(this.pnlMain, msg, this.Refresh);
            }
            finally
            {
                // Runs on success, on failure and on the missing-file return, so Submit always
                // ends up enabled after a load attempt.
                this.lblSubmit.Enabled = true;
                HidePdfLoding();
            }

        }

        /// <summary>
        /// Overrides Control.Refresh without calling the base method, so any call to Refresh
        /// reloads or re-downloads the PDF rather than only repainting. It is also the retry
        /// callback given to CtrlNetWarn.
        /// </summary>
        public override void Refresh()
        {
            if (this._refreshType == "00")
            {
                LoadPdfFile();
            }
            else
            {
                DownFile(this._downloadRrl);
            }
        }

        #region 文件下载

        public void DownFile(string downloadRrl)
        {
            ShowPdfLoding();
            // A file already at the save path is loaded directly, so a retry after a partial
            // download that left a file skips the network.
            if (File.Exists(this._pdfFilePath))
            {
                LoadPdfFile();
                return;
            }
            // The download object comes from Consts with the signed-in account's access token.
            IDownloadFile downInf = Consts.Instance.GetDownloadFileInf(downloadRrl, this._pdfFilePath, Consts.MeberShip.LoginAccount.AccessToken);
            // Removing the handlers before adding them keeps exactly one subscription each if the
            // same download object is returned again, so completion does not run LoadPdfFile
            // twice.
            downInf.FileTranOver -= new FileTranOver(BiddingInfoFileTranOver);
            downInf.FileTransferException -= new FileTransferException(BiddingInfoFileTransferException);
            downInf.FileTranOver += new FileTranOver(BiddingInfoFileTranOver);
            downInf.FileTransferException += new FileTransferException(BiddingInfoFileTransferException);
            downInf.DownFile();
        }

        /// <summary>
        /// Called when the transfer finishes. The file, URL and response arguments are not used;
        /// LoadPdfFile reads the saved path from _pdfFilePath.
        /// </summary>
        private void BiddingInfoFileTranOver(object sender, string pdfFile, string url, ref object responseData)
        {
            LoadPdfFile();
            this.HidePdfLoding();
        }

        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // "01" makes the retry download again instead of reloading a file that never arrived.
            this._refreshType = "01";
            LogHelper.WriteLog("PDF文件下载-文件下载失败！", exception);
            this.HidePdfLoding();

            MessageInfo msg = new MessageInfo();
            msg.MessageDesc = "初始化PDF文件失败！";
            CtrlNetWarn.NewInstance(this.pnlMain, msg, this.Refresh);
            this.lblSubmit.Enabled = true;
            // Setting abort tells the transfer to stop instead of continuing after this error.
            abort = true;
        }

        #endregion

        private void InitButtonStyle()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // Looks up the localized text under the key "CtrlSignShowPdf_lblSubmit", using the
                // current text as the fallback.
                this.lblSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey(nameof(CtrlSignShowPdf) + "_" + nameof(this.lblSubmit), this.lblSubmit.Text);
            }));

            switch (this.NeedSignType)
            {
                case PDFSignModels.NeedSignType.NeedCA:
                case PDFSignModels.NeedSignType.UploadProof:
                    {
                        bool hasServiceCertDec = false;
                        //如果不允许服务器证书解密则隐藏CA盖章
                        //外网开标情况，即使采购设置不允许采用外网开标，但是开标该包件还是需要服务器证书解密，供应商需要签章
                        if (WELRITEC.ProjectManagerCommonInfo.Common.Consts.tenderProjectPacks != null)
                        {
                            // True when any pack has BidDocumentDecryptionMethod equal to "01".
                            // This line only runs when tenderProjectPacks is not null.
                            hasServiceCertDec = WELRITEC.ProjectManagerCommonInfo.Common.Consts.tenderProjectPacks.PackInfoList.Find(x => x.BidDocumentDecryptionMethod == "01") == null ? false : true;
                            this.lblSignature.Visible = false;

                        }
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            // When hardware signing is off, lblCASign keeps its earlier
                            // visibility, which is hidden unless something showed it before.
                            if (SettingConfig.SystemConfigManager().GetHasHardwareSign())
                            {
                                this.lblCASign.Visible = true;
                            }
                            // Runs after the hardware check, so it can hide a button that was just
                            // shown.
                            if (!SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec()
                            && hasServiceCertDec)
                            {
                                this.lblCASign.Visible = false;
                            }
                            // This setting has the final say on lblSignature, overriding the hide
                            // at the packs check above.
                            if (SettingConfig.SystemConfigManager().GetHasQRCodeSign())
                            {
                                this.lblSignature.Visible = true;
                            }
                            else
                            {
                                this.lblSignature.Visible = false;
                            }
                        }));


                    }
                    break;
                case PDFSignModels.NeedSignType.DownLoadProof:
                case PDFSignModels.NeedSignType.COMMONSIGN:
                    // Only the two seal buttons are hidden, and lblSubmit is left as it was. Types
                    // not handled by this switch leave all buttons unchanged.
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        this.lblCASign.Visible = false;
                        this.lblSignature.Visible = false;
                    }));

                    break;
            }
        }

        public void ClosePdfFile()
        {
            // Closes whichever child viewers exist; either may be null if its construction failed.
            this.PDFSignature?.ClosePDFFile();
            this.PDFPreview?.ClosePDFFile();
        }

        private void CtrlSignShowPdf_Load(object sender, EventArgs e)
        {
            // Runs when the control is first shown, applying the button rules for whatever
            // NeedSignType is set at that moment.
            this.InitButtonStyle();
        }

        private void lblSignature_VisibleChanged(object sender, EventArgs e)
        {
            if (lblSignature.Visible)
            {
                // Keeps the CA button 6 px left of its right-hand neighbour. With lblSignature at
                // x = 784 and lblCASign 110 wide, x = 784 - 6 - 110 = 668.
                lblCASign.Location = new System.Drawing.Point(lblSignature.Location.X - 6 - lblCASign.Width, lblCASign.Location.Y);
            }
            else
            {
                lblCASign.Location = new System.Drawing.Point(lblSubmit.Location.X - 6 - lblCASign.Width, lblCASign.Location.Y);
            }
        }

        /// <summary>
        /// Rebuilds the row from right to left: submit, then the QR button, then the CA button,
        /// each 6 px apart. When submit is hidden, the right edge of pnlTitle takes its place.
        /// </summary>
        private void lblSubmit_VisibleChanged(object sender, EventArgs e)
        {
            if (lblSubmit.Visible)
            {
                if (lblSignature.Visible)
                {
                    lblSignature.Location = new System.Drawing.Point(lblSubmit.Location.X - lblSignature.Width - 6, lblSignature.Location.Y);
                    lblCASign.Location = new System.Drawing.Point(lblSignature.Location.X - 6 - lblCASign.Width, lblCASign.Location.Y);
                }
                else
                {
                    lblCASign.Location = new System.Drawing.Point(lblSubmit.Location.X - lblCASign.Width - 6, lblCASign.Location.Y);
                }
            }
            else
            {
                if (lblSignature.Visible)
                {
                    // With pnlTitle 1000 wide and lblSignature 100 wide, x = 1000 - 100 - 6 = 894.
                    lblSignature.Location = new System.Drawing.Point(pnlTitle.Width - lblSignature.Width - 6, lblSignature.Location.Y);
                    lblCASign.Location = new System.Drawing.Point(lblSignature.Location.X - 6 - lblCASign.Width, lblCASign.Location.Y);
                }
                else
                {
                    lblCASign.Location = new System.Drawing.Point(pnlTitle.Width - lblCASign.Width - 6, lblCASign.Location.Y);
                }
            }
        }

        /// <summary>
        /// Sets the text directly. A later InitButtonStyle replaces it when a localized value
        /// exists for the key, and keeps it as the fallback otherwise.
        /// </summary>
        public void SetControlSubmitText(string text)
        {
            this.lblSubmit.Text = text;
        }
    }
}
