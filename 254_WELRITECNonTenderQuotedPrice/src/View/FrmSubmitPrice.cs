/*
 * Shows a generated quotation PDF, lets the user stamp it with a hardware-CA or QR-code seal,
 * uploads the file and then submits the quote. The constructor embeds the PDF signature control
 * and picks which seal buttons to show from configuration. The Load handler checks the file,
 * starts the deadline countdown and opens the PDF. Submitting uploads the file through the hidden
 * transfer control. Its completion event starts a background thread that calls the controller and
 * sends the outcome back to the UI thread with Invoke. The three action buttons stay disabled
 * while work is in progress and are re-enabled on failure or cancel.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CountdownTime;
using WELRITEC.FrmMessageBox;
using WELRITEC.NonTenderQuotedPrice.Common;
using WELRITEC.NonTenderQuotedPrice.Controller;
using System;
using WELRITEC.NonTenderQuotedPrice.View.Controls;
using WELRITEC.PDFSignatureLibrary;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Comm.Library.Log;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;
using Comm.Controls.VCL;
using Newtonsoft.Json;

namespace WELRITEC.NonTenderQuotedPrice.View
{
    public partial class FrmSubmitPrice : Form
    {
        /// <summary>
        /// Source of OfferId for both the upload and the submission, of the subject list sent as
        /// JSON, and of the two deadline strings. It is read from the UI thread and from the
        /// submission thread.
        /// </summary>
        private BasePriceInfo _basePriceInfo = null;

        /// <summary>
        /// The path is not checked here; the Load handler closes the form if the file does not
        /// exist. isMustSign decides whether an unsigned file blocks submission outright or only
        /// asks for confirmation.
        /// </summary>
        public FrmSubmitPrice(string pdfFullPathName, BasePriceInfo basePriceInfo, bool isMustSign)
        {
            InitializeComponent();
            _basePriceInfo = basePriceInfo;
            _isMustSign = isMustSign;

            _pdfFile = pdfFullPathName;

            // The control is docked to fill pnlPDF beside the hidden transfer control. The
            // Contains check keeps it from being added twice.
            PDFShow = new CtrlPDFSignature();
            if (PDFShow != null)
            {
                if (!pnlPDF.Controls.Contains(PDFShow))
                {
                    pnlPDF.Controls.Add(PDFShow);
                    PDFShow.Dock = DockStyle.Fill;
                }
            }
            InitIsSign();
        }

        /// <summary>
        /// Each seal button is shown only when its configured PDF type string is non-empty, so a
        /// null or empty setting hides that signing method.
        /// </summary>
        private void InitIsSign()
        {
            if (string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetPlatformPDFType()))
            {
                lblCASign.Visible = false;
            }
            else
            {
                lblCASign.Visible = true;
            }

            if (string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetQRCodePDFType()))
            {
                lblSignature.Visible = false;
            }
            else
            {
                lblSignature.Visible = true;
            }
        }

        /// <summary>
        /// 提交报价倒计时
        /// </summary>
        /// <param name="time"></param>
        private void CountDown(string time)
        {
            try
            {
                DateTime dt = DateTime.MinValue;
                // Parsing uses the current culture. If parsing fails, the failure is only logged
                // and panCountDown stays empty.
                if (DateTime.TryParse(time, out dt))
                {
                    // Clearing first means a repeated call replaces the old countdown instead of
                    // stacking a second one.
                    panCountDown.Controls.Clear();
                    CtrlCountdown countdown = new CtrlCountdown();
                    countdown.Dock = DockStyle.Fill;
                    countdown.Width = panCountDown.Width;
                    countdown.StartCountDown(dt, this.Name, true);
                    panCountDown.Controls.Add(countdown);
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog("采购报价-初始化倒计时失败,不能正确转换时间" + time);
                }
            }
            catch (Exception e)
            {
                Comm.Library.Log.LogHelper.WriteLog("采购项目报价提交-添加倒计时失败", e);
            }
        }

        /// <summary>
        /// Hardware-CA seal uses sign type "00"; the QR-code button below passes "01".
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)
        {
            AddSeal("00");
        }

        /// <summary>
        /// The PDF file is closed before the control is disposed, then the form closes with
        /// whatever DialogResult it already has.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            if (PDFShow != null)
            {
                PDFShow.ClosePDFFile(); //关闭系统时，关闭pdf文件  
                PDFShow.Dispose();
            }

            //关闭窗体
            this.Close();
        }

        private void lblSubmitPrice_Click(object sender, EventArgs e)
        {
            // With no signature yet, a mandatory-sign form refuses outright. Otherwise the user is
            // asked, and answering No stops the submission.
            if (((CtrlPDFPreview)(PDFShow)).GetSignatureCount() < 1)
            {
                if (_isMustSign == true)
                {
                    System.Windows.Forms.MessageBox.Show("文件还没有签章！");
                    return;
                }
                else
                {
                    if (FrmMessage.Show("文件还没有签章，是否继续？", FrmMessageType.CONFIRM) == DialogResult.No)
                        return;
                }

            }
            if (File.Exists(_pdfFile))//如果报价文档存在  
            {
                // A fresh GUID in "N" format (32 hex digits, no hyphens) becomes the upload's file
                // name, so every submission attempt gets a distinct name.
                string fileName = Guid.NewGuid().ToString("N");
                //报价提交文件上传服务器
                lblCASign.Enabled = false;
                // Buttons are disabled so a second click cannot start another upload. The
                // exception and cancel handlers, or SubmitingUI(true) after submission, enable
                // them again.
                lblSignature.Enabled = false;
                lblSubmitPrice.Enabled = false;

                _ctrlFileUpAndDowm.Visible = true;
                _ctrlFileUpAndDowm.Init("00");
                _ctrlFileUpAndDowm.UploadFile("", Consts.FileTypeNnum.prot_procurement_offer_template_base, _pdfFile, "01", this._basePriceInfo.OfferId, fileName);
                // Removing each handler before adding it keeps repeated submissions from stacking
                // subscriptions, so each transfer event runs its handler once.
                _ctrlFileUpAndDowm.DeleFileUploadTranOverEvent -= FrmFileUpAndDowm_DeleFileTranOverEvent;
                _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= FrmFileUpAndDowm_DeleFileTranExceptionEvent;
                _ctrlFileUpAndDowm.DeleFileTranCancelEvent -= FrmFileUpAndDowm_DeleFileTranCancelEvent;
                _ctrlFileUpAndDowm.DeleFileUploadTranOverEvent += FrmFileUpAndDowm_DeleFileTranOverEvent;
                _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += FrmFileUpAndDowm_DeleFileTranExceptionEvent;
                _ctrlFileUpAndDowm.DeleFileTranCancelEvent += FrmFileUpAndDowm_DeleFileTranCancelEvent;

            }
            else
            {
                MessageBox.Show(this, "报价单文件生成失败，请稍后再试。", "消息");
                this.Close();
            }
        }

        /// <summary>
        /// Acts only for transfer type "00", the type passed to Init before uploading. It shows the
        /// loading panel, then runs the submission on a background thread so the UI stays
        /// responsive. IsBackground keeps that thread from holding the process open after exit.
        /// </summary>
        private void FrmFileUpAndDowm_DeleFileTranOverEvent(string fileName, string fileTransferType)
        {
            if (fileTransferType == "00")
            {
                SubmitingUI(false);
                Thread thread = new Thread(new ThreadStart(SubmitPriceInfo));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// The transfer control is left visible; only the buttons are restored so the user can
        /// retry.
        /// </summary>
        private void FrmFileUpAndDowm_DeleFileTranExceptionEvent(string fileTransferType)
        {
            //打开报价单文件上传失败则返回界面
            if (fileTransferType == "00")
            {
                lblCASign.Enabled = true;
                lblSignature.Enabled = true;
                lblSubmitPrice.Enabled = true;
                MessageBox.Show(this, "报价单文件上传失败，请稍后重试。", "消息");
            }
        }

        private void FrmFileUpAndDowm_DeleFileTranCancelEvent(string fileTransferType, string fileName)
        {
            if (fileTransferType == "00")
            {
                lblCASign.Enabled = true;
                lblSignature.Enabled = true;
                lblSubmitPrice.Enabled = true;
            }

        }

        /// <summary>
        /// false shows the loading panel and disables all three buttons; true hides the panel and
        /// enables them.
        /// </summary>
        private void SubmitingUI(bool isEnable)
        {
            pnlFormLoading.Visible = !isEnable;
            lblCASign.Enabled = isEnable;
            lblSignature.Enabled = isEnable;
            lblSubmitPrice.Enabled = isEnable;
        }

        /// <summary>
        /// 提交报价信息
        /// </summary>
        private void SubmitPriceInfo()
        {
            // Runs off the UI thread, so every UI change goes through Invoke. The
            // IsHandleCreated/IsDisposed checks skip the Invoke when the form has already closed.
            try
            {
                string msgInfo = "";
				WELRITEC.CommonMessage.MessageInfo msgType = new CommonMessage.MessageInfo();
                // The subject list is sent to the controller as a JSON string together with
                // OfferId and the action code "01".
                string offerListModelListJson = Newtonsoft.Json.JsonConvert.SerializeObject(this._basePriceInfo.SubjectInfoList);

                if (NonTenderQuotedPriceController.Instance.SubmitOrUndoOffer(_basePriceInfo.OfferId, offerListModelListJson, "01", ref msgInfo, ref msgType))
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SubmitingUI(true);
                        // If the form was opened with ShowDialog, setting OK closes it once this
                        // delegate returns. The failure paths set None so the form stays open for
                        // another try.
                        this.DialogResult = DialogResult.OK;
                        FrmMessage.Show("报价信息提交成功。");
 
                    }));
                }
                else
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SubmitingUI(true);
                        this.DialogResult = DialogResult.None;
                        // msgInfo is filled by the controller through ref and is logged here, not
                        // shown; the user sees a generic message.
                        Comm.Library.Log.LogHelper.WriteLog("报价信息提交失败:" + msgInfo);
                        MessageBox.Show(this, "报价信息提交失败，请稍后重试。", "消息");
                    }));
                }
            }
            catch (Exception ex)
            {
                if (!this.IsHandleCreated || this.IsDisposed) return;
                this.Invoke((MethodInvoker)(() =>
                {
                    SubmitingUI(true);
                    this.DialogResult = DialogResult.None;
                    Comm.Library.Log.LogHelper.WriteLog("报价信息提交失败:", ex);
                    MessageBox.Show(this, "报价信息提交失败，请稍后重试。", "消息");
                }));
            }
        }

        /// <summary>
        /// Validation runs before anything is loaded, and each failed check closes the form
        /// immediately.
        /// </summary>
        private void FrmSubmitPrice_Load(object sender, EventArgs e)
        {
            if (PDFShow == null)
            {
                System.Windows.Forms.MessageBox.Show("PDF控件创建失败！");
                this.Close();
                return;
            }

            if (File.Exists(_pdfFile) == false)
            {
                System.Windows.Forms.MessageBox.Show("报价单文件不存在！");
                this.Close();
                return;
            }

            // Without a quote end time, the countdown label and panel are hidden instead of left
            // empty.
            if (!string.IsNullOrEmpty(_basePriceInfo.QuoteEndTime))
                CountDown(_basePriceInfo.QuoteEndTime);
            else
            {
                labelRound1.Visible = false;
                panCountDown.Visible = false;
            }


            //报价截止到分钟
            if (!string.IsNullOrEmpty(_basePriceInfo.QuoteEndTimeToMinute))
                lblPriceEndTime.Text = "(截止：" + _basePriceInfo.QuoteEndTimeToMinute + ")";
            else
                lblPriceEndTime.Text = "";


            ((CtrlPDFPreview)(PDFShow)).LoadPDFFile(_pdfFile);
        }

        /// <summary>
        /// SC_MOVE + HTCAPTION gives 0xF010 + 0x0002 = 0xF012. Sent as a system command, this lets
        /// the user move the borderless form as if dragging its caption.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;


        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]

        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Wired to the MouseDown of the top bar, panelEx2. ReleaseCapture frees the mouse capture
        /// taken by the click so the system move can track the drag.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        //PDF预览
        CtrlPDFSignature PDFShow = null;
        string _pdfFile = "";
        bool _isMustSign = false;

        private void lblSignature_Click(object sender, EventArgs e)
        {
            AddSeal("01");
        }

        /// <summary>
        /// Only files whose extension is ".pdf" in any letter case are sealed; anything else
        /// returns silently. The seal methods' results are not used, and any exception they throw
        /// is caught without a message.
        /// </summary>
        private void AddSeal(string signType)
        {
            string extension = Path.GetExtension(_pdfFile);

            if (extension.ToLower() != ".pdf") //判断打开的是否是PDF文档  
            {
                return;
            }

            if (PDFShow != null)
            {
                try
                {
                    if (signType == "01") //二维码
                    {
                        bool isBack = PDFShow.AddSealByQRCode();
                    }
                    else
                    {
                        //签章  
                        bool isBack = PDFShow.AddSealByCA();
                    }

                }
                catch (Exception)
                {

                }

                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("签章控件加载失败！");
            }
        }
    }
}
