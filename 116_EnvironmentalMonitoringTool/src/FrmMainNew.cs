/*
 * Runs a set of workstation environment checks in a borderless WinForms window and shows a pass,
 * fail or warning icon with a message for each check. The checks cover network, RPC service, CA
 * and PDF signing drivers, QR-code CA and signing drivers, HTML-to-PDF conversion, free disk
 * space, disk encryption and an optional .NET Framework version check. The Shown event starts
 * timer1, and its first tick calls RunCheck1. RunCheck1 starts five background threads, each of
 * which sets one slot of autoEvents when it finishes, and runs the configured CA, PDF, QR-code and
 * framework checks on the calling thread. CompleteCheckAll then waits on all five events and
 * restores the controls. Results pass through paired flag and message fields into the Show*
 * methods, which store a bool in each row's PictureBox Tag. AllCheckIsOk reads those Tags to
 * decide whether to close with DialogResult.OK.
 */
using System;
using Base.HtmlToPdf;
using CA.Helper;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.FormBase.Controller;
using Html2Pdf;
using PDF.Helper;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using System.Reflection;
using System.ComponentModel;

namespace EnvironmentalMonitoringTool {
    /// <summary>
    /// Holds both the check logic and the designer-built layout. Controls are created in
    /// InitializeComponent, which the constructor calls, so every method here assumes the controls
    /// already exist.
    /// </summary>
    public class FrmMainNew : Form {
        /// <summary>
        /// Used together with SendMessage in panel1_MouseDown, the header panel's mouse-down
        /// handler. The form has no border, so header presses are handled there.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Images are read from the resource class on each access. WaitImage and LoadingImage
        /// return the same resource, so a row that is waiting and a row that is loading look the
        /// same.
        /// </summary>
        public Bitmap WaitImage {
            get { return Properties.Resources.wait; }
        }

        public Bitmap RightImage {
            get { return Properties.Resources.right; }
        }

        public Bitmap ErrorImage {
            get { return Properties.Resources.Error; }
        }

        /// <summary>
        /// Used only by ShowDiskEncryptionCheckResult. A failed encryption check therefore shows a
        /// warning rather than the error icon.
        /// </summary>
        public Bitmap WarningImage {
            get { return Properties.Resources.BRADEMEX; }
        }

        public Bitmap LoadingImage {
            get { return Properties.Resources.wait; }
        }

        /// <summary>
        /// The folder that DetectionDSOFramer and DetectionDSOFile combine with the control file
        /// names before asking for the registration check.
        /// </summary>
        public string OCXPath {
            get { return ApplicationConsts.GetApplicationResOcxfilesPath(); }
        }

        /// <summary>
        /// Set by LoadHasWhichCheck from whether the platform CA type setting is non-empty.
        /// RunCheck and RunCheck1 read it to decide whether to run the CA row.
        /// </summary>
        private bool hasCaType = false;
        private bool hasEvtaLinPDF = false;

        private bool hasQRCodeCaType = false;

        private bool hasQRCodePDFType = false;

        private bool hasFrameworkCheck;

        /// <summary>
        /// Running total used only by the *Orign detection methods. Each success adds 10 and copies
        /// the total into progressBar1.Value. The RunCheck paths add to progressBar1.Value directly
        /// instead.
        /// </summary>
        private int progress = 0;

        /// <summary>
        /// Set to true at the start of RunCheck and RunCheck1 and cleared when a run completes.
        /// btnImmediateDetection_Click starts a run only while this is false.
        /// </summary>
        private bool IsRunning = false;

        /// <summary>
        /// Each check stores its result in a flag and message pair: the Detection* methods write
        /// them, possibly on a worker thread, and the matching Show* method reads them on the form.
        /// A Show* method must run after its detection has finished, or it shows the previous run's
        /// values.
        /// </summary>
        private bool NetWorkflag = false;

        private bool RPCServiceflag = false;

        private bool EvsaVelCAflag = false;

        private bool EvtaLinPDFflag = false;

        private bool QRCodeSignflag = false;

        private bool QRCodeCAflag = false;

        private bool ConvertToPdfflag = false;

        private bool FreeDiskCheckflag = false;

        private bool DiskEncryptionCheckflag = false;

        /// <summary>
        /// Starts as an empty string so that the Length test in ShowDiskEncryptionCheckResult does
        /// not dereference null, even if the check threw before assigning it.
        /// </summary>
        private string DiskEncryptionCheckmessage = "";

        private bool FrameWorkVersionCheckflag = false;

        private string ConvertToPdfmessage = "";

        /// <summary>
        /// Written by ConvertToPdf. CheckHtml, RunCheck and the progress handler test it with
        /// File.Exists before the conversion runs, so they see whatever path the last conversion
        /// stored.
        /// </summary>
        private string sourceFilePath = "";


        private string QRCodeCAmessage = "";

        private string EvtaLinPDFmessage = "";

        private string QRCodeSignmessage = "";

        private string RPCServicemessage = "";

        private string NetWorkmessage = "";

        private string EvsaVelCAmessage = "";

        private string FreeDiskCheckmessage = "";

        private string FrameworkCheckmessage = "";
        /// <summary>
        /// Copy of the Office detection result kept by DetectionOffice. DetectionWPS reads the same
        /// value from lblOfficeMessage.Tag instead.
        /// </summary>
        private bool _hasOfficeIns = false;
        /// <summary>
        /// Created by StartCheck and handed to the thread-pool work item, which sets it when done.
        /// The calling thread blocks on WaitOne until then.
        /// </summary>
        private AutoResetEvent htmlToWordReset;
        /// <summary>
        /// RunCheck creates these events fresh on each run. Each is passed as the thread-pool state
        /// object, and the worker overload sets it when it finishes.
        /// </summary>
        private AutoResetEvent DetectionNetWorkReset;
        private AutoResetEvent DetectionRPCServiceReset;
        private AutoResetEvent DetectionEvsaVelCAReset;
        private AutoResetEvent DetectionEvtaLinPDFReset;
        private AutoResetEvent DetectionQRCodeCAReset;
        private AutoResetEvent DetectionQRCodeSignReset;
        private AutoResetEvent DetectionHtmlToWordReset;
        private AutoResetEvent FreeDiskCheckReset;
        private AutoResetEvent DiskEncryptionCheckReset;
        /// <summary>
        /// False after construction. When a caller sets it to true, a run whose required checks all
        /// pass sets DialogResult.OK and closes the form.
        /// </summary>
        public bool SuccessAutoOkClose { get; set; }
        private Panel panel1;
        private Panel panel2;
        private Button btnImmediateDetection;
        private ProgressBar progressBar1;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        private Label label1;
        private Label label2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Panel panel8;
        private Label label5;
        private Panel panel7;
        private Label label4;
        private Panel panel6;
        private Label label3;
        private Comm.Controls.VCL.PanelEx pnlDSOFramer;
        private Label lblDSOFramerMessage;
        private Label lblDSOFramerResult;
        private PictureBox pbDSOFramer;
        private Comm.Controls.VCL.PanelEx pnlRPC;
        private Label lblRPCMessage;
        private Label lblRPCResult;
        private PictureBox pbRPC;
        private Comm.Controls.VCL.PanelEx pnlNetWork;
        private Label lblNetWorkMessage;
        private Label lblNetWorkResult;
        private PictureBox pbNetWork;
        private Comm.Controls.VCL.PanelEx pnlDSOFile;
        private Label lblDSOFileMessage;
        private Label lblDSOFileResult;
        private PictureBox pbDSOFile;
        private Comm.Controls.VCL.PanelEx pnlWPS;
        private Label lblWPSMessage;
        private Label lblWPSResult;
        private PictureBox pbWPS;
        private Comm.Controls.VCL.PanelEx pnlOffice;
        private Label lblOfficeMessage;
        private Label lblOfficeResult;
        private PictureBox pbOffice;
        private Comm.Controls.VCL.PanelEx pnlHtmlToWord;
        private Label lblHtmlToWordMessage;
        private Label lblHtmlToWordResult;
        private PictureBox pbHtmlToWord;
        private Comm.Controls.VCL.PanelEx pnlHardwarePDF;
        private Label lblEvtaLinMessage;
        private Label lblEvtaLinResult;
        private PictureBox pbEvtaLin;
        private Comm.Controls.VCL.PanelEx pnlHardwareCA;
        private Label lblEvsaVelCAMessage;
        private Label lblEvsaVelCAResult;
        private PictureBox pbEvsaVelCA;
        private PictureBox picClose;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox4;
        private Comm.Controls.VCL.LabelRound btnTestCA;
        private Comm.Controls.VCL.LabelRound btnCASetHelp;
        private Comm.Controls.VCL.LabelRound btnEvtaLinDriverDown;
        private Comm.Controls.VCL.LabelRound btnTestSIgnature;
        private Comm.Controls.VCL.LabelRound btnEvsaVelCADriverDown;
        private System.Windows.Forms.Timer timer1;
        private Comm.Controls.VCL.PanelEx pnlQRCodeSign;
        private Comm.Controls.VCL.LabelRound btnQRCodeSign;
        private Comm.Controls.VCL.LabelRound btnTestQRCodeSign;
        private Label lblQRCodeSignMessage;
        private Label lblQRCodeSignResult;
        private PictureBox pbQRCodeSign;
        private Comm.Controls.VCL.PanelEx pnlQRCodeCA;
        private Comm.Controls.VCL.LabelRound btnQRCodeCA;
        private Comm.Controls.VCL.LabelRound btnTestQRCodeCA;
        private Label lblQRCodeMessage;
        private Label lblQRCodeEncResult;
        private PictureBox pbQRCodeCA;
        private Panel panel9;
        private Panel panel10;
        private PictureBox pictureBox5;
        private Comm.Controls.VCL.PanelEx pnlFreeDiskSpace;
        private Comm.Controls.VCL.LabelRound labelRound8;
        private Label lblFreeDiskSpaceMessage;
        private Label lblFreeDiskSpaceResult;
        private PictureBox pbFreeDiskSpace;
        private Panel panel11;
        private Label label16;
        private Panel panel12;
        private Comm.Controls.VCL.PanelEx pnlDiskEncryption;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private Comm.Controls.VCL.LabelRound labelRound2;
        private Label lblDiskEncryptionMessage;
        private Label lblDiskEncryptionResult;
        private PictureBox pbDiskEncryption;
        private BackgroundWorker Prograss_bW;
        private Comm.Controls.VCL.LabelRound btnSwitchWorkFile;
        private Comm.Controls.VCL.PanelEx pnlFramework;
        private Label lblFrameworkMessage;
        private Label lblFrameWorkCheck;
        private PictureBox picFrameWorkCheck;
        private Comm.Controls.VCL.LabelRound btnInstallFramework;
        /// <summary>
        /// Five events, one per background check started by RunCheck1: 0 network, 1 RPC, 2 PDF
        /// conversion, 3 free disk, 4 disk encryption. The array is replaced on each run, and
        /// CompleteCheckAll waits on all of them.
        /// </summary>
        public AutoResetEvent[] autoEvents = null;
        private IContainer components = null;
        /// <summary>
        /// Created on first use with the form's components container, so one tooltip is reused
        /// across runs and is disposed together with the form.
        /// </summary>
        private ToolTip freeDiskTip;


        /// <summary>
        /// InitializeComponent must run first because every later line touches designer-created
        /// controls. The form does not auto-close until a caller sets SuccessAutoOkClose.
        /// </summary>
        public FrmMainNew() {
            InitializeComponent();
            SuccessAutoOkClose = false;
        }

        private void picClose_MouseEnter(object sender, EventArgs e) {

        }

        private void picClose_MouseLeave(object sender, EventArgs e) {

        }

        /// <summary>
        /// The form has no system border, so this picture box is its only close control.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// If InitForm returns false, the user is told and the form closes before Shown, so timer1
        /// never starts a run.
        /// </summary>
        private void FrmMainNew_Load(object sender, EventArgs e) {
            LogHelper.WriteLog("初始化检测环境");

            if (!InitForm()) {
                MessageBox.Show(this, "初始化环境检测工具发生错误，请关闭后重试，若再次失败请联系相关人员！");
                Close();
            }
        }

        /// <summary>
        /// Resets every row to its waiting state and reads the four optional driver types from
        /// configuration. The looked-up type info is stored in the result labels' Tags, where the
        /// detection and button handlers read it. Any exception is logged and returns false, which
        /// makes FrmMainNew_Load close the form.
        /// </summary>
        private bool InitForm() {
            try {
                this.btnImmediateDetection.Enabled = true;
                this.btnImmediateDetection.Text = "立即检测";
                this.btnEvsaVelCADriverDown.Enabled = true;
                this.btnEvtaLinDriverDown.Enabled = true;
                this.pbNetWork.Image = WaitImage;
                this.pbRPC.Image = WaitImage;
                this.pbDSOFramer.Image = WaitImage;
                this.pbDSOFile.Image = WaitImage;
                this.pbOffice.Image = WaitImage;
                this.pbWPS.Image = WaitImage;
                this.pbEvsaVelCA.Image = WaitImage;
                this.pbEvtaLin.Image = WaitImage;
                this.pbHtmlToWord.Image = WaitImage;

                this.lblNetWorkResult.Text = "网络连接检测";
                this.lblRPCResult.Text = "RPC服务检测";
                this.lblDSOFramerResult.Text = "dsoframer.ocx控件检测";
                this.lblDSOFileResult.Text = "dsofile.ocx控件检测";
                this.lblOfficeResult.Text = "office版本检测";
                this.lblWPSResult.Text = "wps版本检测";
                // An empty or null CA type leaves the label's Tag unset, and LoadHasWhichCheck
                // then hides the row. A type with no matching info keeps the generic caption and
                // stores null in the Tag.
                var caType = SettingConfig.SystemConfigManager().GetPlatformCaType();
                if (!string.IsNullOrEmpty(caType)) {
                    var tinfo = CA.Helper.CAHelper.GetCATypeInfo(caType);
                    this.lblEvsaVelCAResult.Text = "CA驱动检测";
                    if (tinfo != null) {
                        this.lblEvsaVelCAResult.Text = tinfo.Name + "检测";
                    }

                    // This Tag is read back by DetectionEvsaVelCA and by the driver and test
                    // buttons.
                    this.lblEvsaVelCAResult.Tag = tinfo;
                }

                var pdfType = SettingConfig.SystemConfigManager().GetPlatformPDFType();
                if (!string.IsNullOrEmpty(pdfType)) {
                    var tinfo = PDF.Helper.PdfHelper.GetPDFTypeInfo(pdfType);
                    this.lblEvtaLinResult.Text = "签章驱动检测";
                    if (tinfo != null) {
                        this.lblEvtaLinResult.Text = "PDF控件 - " + tinfo.Name + "检测";
                    }

                    this.lblEvtaLinResult.Tag = tinfo;
                }

                // Unlike the platform CA row, the QR-code CA caption is fixed and does not include
                // the looked-up name. An empty setting hides the panel here, and LoadHasWhichCheck
                // hides it again.
                var qRCodeCaType = SettingConfig.SystemConfigManager().GetQRCodeCaType();
                if (!string.IsNullOrEmpty(qRCodeCaType)) {
                    var tinfo = CA.Helper.CAHelper.GetCATypeInfo(qRCodeCaType);

                    this.lblQRCodeEncResult.Text = "扫码加密驱动检测";

                    this.lblQRCodeEncResult.Tag = tinfo;
                } else {
                    this.pnlQRCodeCA.Visible = false;
                }

                var qRCodePDFType = SettingConfig.SystemConfigManager().GetQRCodePDFType();
                if (!string.IsNullOrEmpty(qRCodePDFType)) {
                    var tinfo = PDF.Helper.PdfHelper.GetPDFTypeInfo(qRCodePDFType);
                    this.lblQRCodeSignResult.Text = "扫码签章驱动检测";

                    this.lblQRCodeSignResult.Tag = tinfo;
                } else {
                    this.pnlQRCodeSign.Visible = false;
                }
                // pnlFramework sits at y=135 and is 30 tall inside panel3. A height of 174 shows
                // it, while 134 cuts it off just above its top edge.
                if (Consts.Instance.HasNetFrameWorkCheck()) {
                    this.panel3.Height = 174;
                }else {
                    this.panel3.Height = 134;
                }
                // Must come after the Tags are set and panel3 is sized, because it fixes
                // progressBar1.Maximum and collapses the hidden rows in panel5.
                LoadHasWhichCheck();


                this.lblHtmlToWordResult.Text = "PDF转换检测";
                this.lblNetWorkMessage.Text = "未检测";
                this.lblRPCMessage.Text = "未检测";
                this.lblDSOFramerMessage.Text = "未检测";
                this.lblDSOFileMessage.Text = "未检测";
                this.lblOfficeMessage.Text = "未检测";
                this.lblWPSMessage.Text = "未检测";
                this.lblEvsaVelCAMessage.Text = "未检测";
                this.lblEvtaLinMessage.Text = "未检测";
                this.lblQRCodeSignMessage.Text = "未检测";
                this.lblQRCodeMessage.Text = "未检测";
                this.lblHtmlToWordMessage.Text = "未检测";
                this.lblFreeDiskSpaceMessage.Text = "未检测";
                this.lblDiskEncryptionMessage.Text = "未检测";
                return true;
            } catch (Exception ex) {
                LogHelper.WriteLog("初始化界面发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// The text "检测中……" set here is the exact string that StartCheck, RunCheck and RunCheck1
        /// compare against to refuse a second start. Changing it in one place only breaks that
        /// guard. The detect button itself stays enabled.
        /// </summary>
        private void DetectioningFromControl() {
            this.btnImmediateDetection.Text = "检测中……";
            this.btnEvsaVelCADriverDown.Enabled = false;
            this.btnEvtaLinDriverDown.Enabled = false;
            progressBar1.Value = 0;
            progress = 0;
        }

        /// <summary>
        /// Undoes DetectioningFromControl. The caption changes to "检测" rather than the "立即检测" that
        /// InitForm sets.
        /// </summary>
        private void DetectionedFromControl() {
            this.btnImmediateDetection.Text = "检测";
            this.btnImmediateDetection.Enabled = true;
            this.btnImmediateDetection.Focus();
            this.btnEvsaVelCADriverDown.Enabled = true;
            this.btnEvtaLinDriverDown.Enabled = true;
        }

        /// <summary>
        /// Runs the network check synchronously on the calling thread and paints the row from the
        /// returned flag and message. pnlNetWork.Refresh forces a repaint so the row updates before
        /// the next blocking check starts.
        /// </summary>
        private void DetectionNetWorkOrign() {
            pbNetWork.Image = LoadingImage;
            lblNetWorkMessage.Text = "检测中……";
            string message = "";
            var flag = FrmMainControl.FrmMainControlManager().CheckIsNetWorking(out message);
            pbNetWork.Tag = false;
            if (flag) {
                progress += 10;
                progressBar1.Value = progress;
                pbNetWork.Image = RightImage;
                lblNetWorkMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbNetWork.Image = ErrorImage;
                lblNetWorkMessage.ForeColor = Color.OrangeRed;
            }

            lblNetWorkMessage.Text = message;
            pnlNetWork.Refresh();
        }

        /// <summary>
        /// Calls CheckFIPS and touches no control and stores nothing, so this step adds no row and
        /// no progress.
        /// </summary>
        private void DetectionFIPSOrign() {
            FrmMainControl.FrmMainControlManager().CheckFIPS();
        }

        /// <summary>
        /// Same pattern as the network row. The CheckAndSetRPCService result is also kept in
        /// pbRPC.Tag for AllCheckIsOk.
        /// </summary>
        private void DetectionRPCServiceOrign() {
            pbRPC.Image = LoadingImage;
            lblRPCMessage.Text = "检测中……";
            string message = "";
            bool flag = FrmMainControl.FrmMainControlManager().CheckAndSetRPCService(out message);
            pbRPC.Tag = flag;
            if (flag) {
                progress += 10;
                progressBar1.Value = progress;
                pbRPC.Image = RightImage;
                lblRPCMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbRPC.Image = ErrorImage;
                lblRPCMessage.ForeColor = Color.OrangeRed;
            }

            lblRPCMessage.Text = message;
            pnlRPC.Refresh();
        }


        /// <summary>
        /// Asks the control layer whether the fixed class id is registered, passing the
        /// dsoframer.ocx path under OCXPath. The panel for this row is hidden in the designer.
        /// </summary>
        private void DetectionDSOFramer() {
            pbDSOFramer.Image = LoadingImage;
            lblDSOFramerMessage.Text = "检测中……";
            string message = "";
            bool flag = FrmMainControl.FrmMainControlManager().CheckRegistredOcx("{00460182-9E5E-11d5-B7C8-B8269041DD57}", Path.Combine(OCXPath, "dsoframer.ocx"), out message);
            pbDSOFramer.Tag = flag;
            if (flag) {
                progress += 10;
                progressBar1.Value = progress;
                pbDSOFramer.Image = RightImage;
                lblDSOFramerMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbDSOFramer.Image = ErrorImage;
                lblDSOFramerMessage.ForeColor = Color.OrangeRed;
            }

            lblDSOFramerMessage.Text = message;
            pnlDSOFramer.Refresh();
        }

        private void DetectionDSOFile() {
            pbDSOFile.Image = LoadingImage;
            lblDSOFileMessage.Text = "检测中……";
            string message = "";
            // Same check as DetectionDSOFramer, using a different fixed class id and the
            // dsofile.dll path. This row's panel is also hidden in the designer.
            bool flag = FrmMainControl.FrmMainControlManager().CheckRegistredOcx("{58968145-CF05-4341-995F-2EE093F6ABA3}", Path.Combine(OCXPath, "dsofile.dll"), out message);
            pbDSOFile.Tag = flag;
            if (flag) {
                progress += 10;
                progressBar1.Value = progress;
                pbDSOFile.Image = RightImage;
                lblDSOFileMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbDSOFile.Image = ErrorImage;
                lblDSOFileMessage.ForeColor = Color.OrangeRed;
            }

            lblDSOFileMessage.Text = message;
            pnlDSOFile.Refresh();
        }

        /// <summary>
        /// The Word-installed flag goes into both lblOfficeMessage.Tag and pbOffice.Tag.
        /// DetectionWPS later unboxes lblOfficeMessage.Tag, so this method must run before it, or
        /// unboxing a null Tag throws.
        /// </summary>
        private void DetectionOffice() {
            pbOffice.Image = LoadingImage;
            lblOfficeMessage.Text = "检测中……";
            string message = "";
            var hasOfficeIns = FrmMainControl.FrmMainControlManager().GetInstalledWordVersionName(out message);
            _hasOfficeIns = hasOfficeIns;
            this.lblOfficeMessage.Tag = hasOfficeIns;
            this.pbOffice.Tag = hasOfficeIns;
            if (hasOfficeIns) {
                progress += 10;
                progressBar1.Value = progress;
                pbOffice.Image = RightImage;
                lblOfficeMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbOffice.Image = ErrorImage;
                lblOfficeMessage.ForeColor = Color.OrangeRed;
            }

            // The numeric version overrides the first result. 0 means not installed and fails.
            // Exactly 12 passes with advice to upgrade. Below 12 fails and also clears the label
            // Tag. Anything higher keeps the name message. For example, version 14 keeps the first
            // icon and shows the name message alone.
            var officeVersion = FrmMainControl.FrmMainControlManager().GetInstalledWordVersion();
            if (officeVersion == 0) {
                lblOfficeMessage.Text = "未安装,建议安装Office 2010或以上版本";
                pbOffice.Image = ErrorImage;
                this.pbOffice.Tag = false;
            } else if (officeVersion == 12) {
                lblOfficeMessage.Text = "已安装" + message + " 建议安装Office 2010或以上版本";
                pbOffice.Image = RightImage;
                this.pbOffice.Tag = true;
            } else if (officeVersion < 12) {
                lblOfficeMessage.Text = "已安装" + message + " 建议安装Office 2010或以上版本";
                pbOffice.Image = ErrorImage;
                this.lblOfficeMessage.Tag = false;
                this.pbOffice.Tag = false;
            } else {
                lblOfficeMessage.Text = message;
            }

            pnlOffice.Refresh();
        }

        /// <summary>
        /// Checks for WPS and cross-checks it with the Office result stored earlier in
        /// lblOfficeMessage.Tag. It can rewrite the Office row, so it must run after
        /// DetectionOffice. The settings help button is shown whenever WPS is found.
        /// </summary>
        private void DetectionWPS() {
            pbWPS.Image = LoadingImage;
            lblWPSMessage.Text = "检测中……";
            string message = "";
            var hasWps = FrmMainControl.FrmMainControlManager().GetInstalledWpsVersionName(out message);
            this.btnCASetHelp.Visible = hasWps;
            lblWPSMessage.Text = message;
            var hasOffice = (bool) this.lblOfficeMessage.Tag;
            this.pbWPS.Tag = hasWps;
            if (hasWps) {
                progress += 10;
                progressBar1.Value = progress;
                pbWPS.Image = RightImage;
                // With WPS present, the row fails and points to the settings help when the Office
                // flag and CheckIsWpsCompatiable agree: true with true, or false with false.
                // Otherwise, if Office is absent, the Office row is switched to passed because WPS
                // covers it.
                if ((hasOffice && FrmMainControl.FrmMainControlManager().CheckIsWpsCompatiable()) || (!hasOffice && !FrmMainControl.FrmMainControlManager().CheckIsWpsCompatiable())) {
                    pbWPS.Image = ErrorImage;
                    this.pbWPS.Tag = false;
                    lblWPSMessage.Text = "已安装" + message + " 请参考“设置说明”进行设置";
                    lblWPSMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                } else {
                    if (!hasOffice) {
                        lblOfficeMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                        lblOfficeMessage.Text = "已安装WPS，无需安装";
                        pbOffice.Image = RightImage;
                        this.pbOffice.Tag = true;
                    }
                }

            } else {
                // Without WPS, the row still passes when Office is present. If neither is
                // installed, both rows keep their error icons.
                pbWPS.Image = ErrorImage;
                if (hasOffice) {
                    pbWPS.Image = RightImage;
                    this.pbWPS.Tag = true;
                    lblWPSMessage.Text = "已安装微软office,无需安装";
                    lblWPSMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                }
            }

            pnlWPS.Refresh();
        }


        /// <summary>
        /// Casts lblEvsaVelCAResult.Tag to the CA type info set by InitForm. The repair button is
        /// shown on both outcomes, while the test button is shown only on success.
        /// </summary>
        private void DetectionEvsaVelCAOrign() {
            pbEvsaVelCA.Image = LoadingImage;
            lblEvsaVelCAMessage.Text = "检测中……";
            string message = "";
            var flag = FrmMainControl.FrmMainControlManager().CheckEvsaVelCA((CA.Helper.Model.CATypeInfo) lblEvsaVelCAResult.Tag, out message);
            this.pbEvsaVelCA.Tag = flag;
            if (flag) {
                progress += 10;
                progressBar1.Value = progress;
                pbEvsaVelCA.Image = RightImage;
                this.btnEvsaVelCADriverDown.Visible = true;
                this.btnTestCA.Visible = true;
                lblEvsaVelCAMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbEvsaVelCA.Image = ErrorImage;
                this.btnEvsaVelCADriverDown.Visible = true;
                this.btnTestCA.Visible = false;
                lblEvsaVelCAMessage.ForeColor = Color.OrangeRed;
            }

            lblEvsaVelCAMessage.Text = message;
            this.pnlHardwareCA.Refresh();
        }

        private void DetectionEvtaLinPDFOrign() {
            pbEvtaLin.Image = LoadingImage;
            lblEvtaLinMessage.Text = "检测中……";
            string message = "";
            var flag = FrmMainControl.FrmMainControlManager().CheckEvtaLinPDF((PDF.Helper.Model.PDFTypeInfo) lblEvtaLinResult.Tag, out message);
            this.pbEvtaLin.Tag = flag;
            if (flag) {
                progress += 10;
                progressBar1.Value = progress;
                pbEvtaLin.Image = RightImage;
                this.btnEvtaLinDriverDown.Visible = true;
                this.btnTestSIgnature.Visible = true;
                lblEvtaLinMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbEvtaLin.Image = ErrorImage;
                this.btnEvtaLinDriverDown.Visible = true;
                this.btnTestSIgnature.Visible = false;
                lblEvtaLinMessage.ForeColor = Color.OrangeRed;
            }

            lblEvtaLinMessage.Text = message;
            this.pnlHardwarePDF.Refresh();
        }

        /// <summary>
        /// The QR CA row reuses CheckEvsaVelCA with the QR CA type info from
        /// lblQRCodeEncResult.Tag.
        /// </summary>
        private void DetectionQRCodeCAOrign() {
            pbQRCodeCA.Image = LoadingImage;
            lblQRCodeMessage.Text = "检测中……";
            string message = "";
            var flag = FrmMainControl.FrmMainControlManager().CheckEvsaVelCA((CA.Helper.Model.CATypeInfo) lblQRCodeEncResult.Tag, out message);
            this.pbQRCodeCA.Tag = flag;
            if (flag) {
                progress += 10;
                progressBar1.Value = progress;
                pbQRCodeCA.Image = RightImage;
                lblQRCodeMessage.Text = "CA驱动已安装";
                this.btnQRCodeCA.Visible = true;
                this.btnTestQRCodeCA.Visible = true;
                lblQRCodeMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbQRCodeCA.Image = ErrorImage;
                this.btnQRCodeCA.Visible = true;
                this.btnTestQRCodeCA.Visible = false;
                lblQRCodeMessage.ForeColor = Color.OrangeRed;
            }

            lblQRCodeMessage.Text = message;
            this.pnlQRCodeSign.Refresh();
        }

        /// <summary>
        /// The QR sign row reuses CheckEvtaLinPDF with the PDF type info from
        /// lblQRCodeSignResult.Tag.
        /// </summary>
        private void DetectionQRCodeSignOrign() {
            pbQRCodeSign.Image = LoadingImage;
            lblQRCodeSignMessage.Text = "检测中……";
            string message = "";
            var flag = FrmMainControl.FrmMainControlManager().CheckEvtaLinPDF((PDF.Helper.Model.PDFTypeInfo) lblQRCodeSignResult.Tag, out message);
            this.pbQRCodeSign.Tag = flag;
            if (flag) {
                progress += 10;
                progressBar1.Value = progress;
                pbQRCodeSign.Image = RightImage;
                lblQRCodeSignMessage.Text = "CA驱动已安装";
                this.btnQRCodeSign.Visible = true;
                this.btnTestQRCodeSign.Visible = true;
                lblQRCodeSignMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbQRCodeSign.Image = ErrorImage;
                this.btnQRCodeSign.Visible = true;
                this.btnTestQRCodeSign.Visible = false;
                lblQRCodeSignMessage.ForeColor = Color.OrangeRed;
            }

            lblQRCodeSignMessage.Text = message;
            this.pnlQRCodeSign.Refresh();
        }

        /// <summary>
        /// Runs the conversion on the calling thread. The progress step and success color are
        /// posted with BeginInvoke, so they apply after ConvertToPdfOrign's own posted update,
        /// which is queued first.
        /// </summary>
        private void DetectionHtmlToWord1() {
            try {
                ConvertToPdfOrign();
                this.BeginInvoke(new MethodInvoker(() => {
                    progress += 10;
                    progressBar1.Value = progress;
                    lblHtmlToWordMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                }));
            } catch (Exception ex) {
                LogHelper.WriteLog("html转pdf失败", ex);
            }
        }

        /// <summary>
        /// Thread-pool variant. The inner catch logs conversion failures. The finally posts
        /// CompleteCheck to the form thread when called off it, and runs it directly otherwise. The
        /// state event is set only after that, so a waiter resumes after completion has been
        /// scheduled.
        /// </summary>
        private void DetectionHtmlToWordOrign(object stateInfo) {
            try {
                try {
                    ConvertToPdfOrign();
                    this.BeginInvoke(new MethodInvoker(() => {
                        progress += 10;
                        progressBar1.Value = progress;
                        lblHtmlToWordMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                    }));
                } catch (Exception ex) {
                    LogHelper.WriteLog("html转pdf失败", ex);
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
            } finally {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new MethodInvoker(() => {
                        CompleteCheck();
                    }));
                } else {
                    CompleteCheck();
                }
            }

            ((AutoResetEvent) stateInfo).Set();
        }

        /// <summary>
        /// The configured value must be a two-element array, and both elements go to the factory.
        /// The assert fires only in debug builds, so a shorter array in a release build throws
        /// IndexOutOfRange here, which is caught by the callers' try blocks.
        /// </summary>
        public static IHtmlToPdf GetHtmlToPdfInterface() {
            var tmpvalue = SettingConfig.SystemConfigManager().GetAppSettingsHtmlToPdfType();
            System.Diagnostics.Debug.Assert(tmpvalue.Length == 2, "获取转换PDF配置类型失败！");
            LogHelper.WriteLog(string.Format("HTMl to pdf reflection class:{0};{1}", tmpvalue[0], tmpvalue[1]));
            return Html2Pdf.HtmlToPdfFactory.GetHtmlToPdf(tmpvalue[0], tmpvalue[1]);
        }

        /// <summary>
        /// Converts a fixed test.doc in the resource config folder to test.pdf. Any exception
        /// becomes a false flag with the exception text appended to the message.
        /// </summary>
        private void ConvertToPdfOrign() {
            bool flag = false;
            string message = "";
            try {
                var iHtmlToPdf = GetHtmlToPdfInterface();
                // This local hides the sourceFilePath field, so this path does not update the
                // field that the other conversion paths read.
                var sourceFilePath = Path.Combine(ApplicationConsts.GetApplicationResConfigPath(), "test.doc");
                var targetFilePath = Path.Combine(ApplicationConsts.GetApplicationResConfigPath(), "test.pdf");
                if (!File.Exists(sourceFilePath)) {
                    this.pbHtmlToWord.Image = ErrorImage;
                }

                flag = iHtmlToPdf.ToPdf(sourceFilePath, out message, targetFilePath);
                this.pbHtmlToWord.Tag = flag;

            } catch (Exception ex) {
                LogHelper.WriteLog("", ex);
                flag = false;
                message = "转换PDF失败!" + Environment.NewLine + ex.Message;
            }

            // The icon, color and message are applied through BeginInvoke, which lets this method
            // be called from a worker thread as well as the form thread.
            this.BeginInvoke(new MethodInvoker(() => {
                if (flag) {
                    this.pbHtmlToWord.Image = RightImage;
                    lblHtmlToWordMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                } else {
                    this.pbHtmlToWord.Image = ErrorImage;
                    lblHtmlToWordMessage.ForeColor = Color.OrangeRed;
                }

                this.lblHtmlToWordMessage.Text = message;
                this.pnlHtmlToWord.Refresh();
            }));
        }

        /// <summary>
        /// Tags on the row picture boxes are null when a row never ran and a boxed bool after it
        /// ran. Network, RPC and PDF conversion must be true. The optional CA, PDF, QR-code and
        /// free-disk rows pass when null. Disk encryption and the framework row are not consulted.
        /// A null required Tag throws on unboxing and is reported as false.
        /// </summary>
        private bool AllCheckIsOk() {
            try {
                return (bool) this.pbNetWork.Tag && (bool) this.pbRPC.Tag &&
                       (this.pbEvsaVelCA.Tag == null || (bool) this.pbEvsaVelCA.Tag)
                       && (this.pbEvtaLin.Tag == null || (bool) this.pbEvtaLin.Tag)
                       && (this.pbQRCodeCA.Tag == null || (bool) this.pbQRCodeCA.Tag)
                       && (this.pbQRCodeSign.Tag == null || (bool) this.pbQRCodeSign.Tag)
                       && (bool) this.pbHtmlToWord.Tag
                       && (this.pbFreeDiskSpace.Tag == null || (bool) this.pbFreeDiskSpace.Tag);
            } catch (Exception ex) {
                LogHelper.WriteLog("判断是否检测成功时发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// Runs most checks synchronously on the calling thread. It then queues the free-disk check
        /// on the thread pool with htmlToWordReset as its signal, blocks until it finishes, pumps
        /// messages once and sleeps one second.
        /// </summary>
        private void StartCheck() {
            if (btnImmediateDetection.Text == "检测中……") {
                return;
            }

            DetectioningFromControl();

            DetectionNetWorkOrign();

            DetectionRPCServiceOrign();
            DetectionFIPSOrign();

            if (!string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetPlatformCaType())) {
                DetectionEvsaVelCAOrign();
                this.pnlHardwareCA.Visible = true;
            } else {
                this.pnlHardwareCA.Visible = false;
            }

            if (!string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetPlatformPDFType())) {
                DetectionEvtaLinPDFOrign();
                this.pnlHardwarePDF.Visible = true;
            } else {
                this.pnlHardwarePDF.Visible = false;
            }

            if (!string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetQRCodeCaType())) {
                DetectionQRCodeCAOrign();
                this.pnlQRCodeCA.Visible = true;
            } else {
                this.pnlQRCodeCA.Visible = false;
            }

            if (!string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetQRCodePDFType())) {
                DetectionQRCodeSignOrign();
                this.pnlQRCodeSign.Visible = true;
            } else {
                this.pnlQRCodeSign.Visible = false;
            }

            FrmMainControl.FrmMainControlManager().CheckIECompatiable();

            htmlToWordReset = new AutoResetEvent(false);
            pbHtmlToWord.Image = LoadingImage;
            lblHtmlToWordMessage.Text = "检测中……";
            lblHtmlToWordMessage.ForeColor = Color.Black;
            pbHtmlToWord.Tag = false;

            DetectionHtmlToWord1();

            lblFreeDiskSpaceMessage.Text = "检测中……";
            // FreeDiskCheck(object) sets the event in its finally, so WaitOne returns even if the
            // check throws.
            ThreadPool.QueueUserWorkItem(new WaitCallback(FreeDiskCheck), htmlToWordReset);
            htmlToWordReset.WaitOne();
            Application.DoEvents();
            Thread.Sleep(1000);

        }

        /// <summary>
        /// Restores the controls and, only when every required check passed and SuccessAutoOkClose
        /// is set, closes the form with DialogResult.OK.
        /// </summary>
        private void CompleteCheck() {
            DetectionedFromControl();
            if (AllCheckIsOk()) {
                if (SuccessAutoOkClose) {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Runs the free-disk check on the calling thread and posts the row update with
        /// BeginInvoke. The finally always schedules CompleteCheck, even when the check throws.
        /// </summary>
        private void FreeDiskCheck1() {
            try {
                {
                    string message = "";
                    pbFreeDiskSpace.Image = LoadingImage;

                    var flag = FrmMainControl.FrmMainControlManager().CheckFreeDiskSpace(out message);
                    this.pbFreeDiskSpace.Tag = flag;
                    this.BeginInvoke(new MethodInvoker(() => {
                        if (flag) {
                            progress += 10;
                            progressBar1.Value = progress;
                            pbFreeDiskSpace.Image = RightImage;
                            lblFreeDiskSpaceMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                        } else {
                            pbFreeDiskSpace.Image = ErrorImage;
                            lblFreeDiskSpaceMessage.ForeColor = Color.OrangeRed;
                        }

                        lblFreeDiskSpaceMessage.Text = message;
                        pnlFreeDiskSpace.Refresh();
                    }));
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
            } finally {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new MethodInvoker(() => {
                        CompleteCheck();
                    }));
                } else {
                    CompleteCheck();
                }
            }
        }

        /// <summary>
        /// Moving focus to the header panel takes it off the button before the run starts. Clicks
        /// during a run are ignored through IsRunning.
        /// </summary>
        private void btnImmediateDetection_Click(object sender, EventArgs e) {
            if (!IsRunning) {
                panel1.Focus();
                RunCheck1();
            }
        }

        /// <summary>
        /// timer1 has a 500 ms interval, so the first automatic run starts about half a second
        /// after the form is first shown.
        /// </summary>
        private void FrmMainNew_Shown(object sender, EventArgs e) {
            this.timer1.Start();
            Application.DoEvents();
        }

        /// <summary>
        /// Uses the CA type's DriverName under the startup folder's drivers directory when the Tag
        /// has one; for example, DriverName "a.exe" gives &lt;StartupPath&gt;\drivers\a.exe.
        /// Otherwise it falls back to a default installer in the same folder. A missing file shows
        /// a message instead of starting anything.
        /// </summary>
        private void btnEvsaVelCADriverDown_Click(object sender, EventArgs e) {
            string driverPath = "";
            if (lblEvsaVelCAResult.Tag != null) {
                CA.Helper.Model.CATypeInfo tmpCa = lblEvsaVelCAResult.Tag as CA.Helper.Model.CATypeInfo;
                if (tmpCa != null && !string.IsNullOrEmpty(tmpCa.DriverName)) {
                    string tmpPath = Path.Combine(Application.StartupPath, "drivers");
                    driverPath = Path.Combine(tmpPath, tmpCa.DriverName);
                }
            }

            if (string.IsNullOrEmpty(driverPath)) {
                string defDriverPath = Path.Combine(Application.StartupPath, "drivers\\CA.exe");
                if (File.Exists(defDriverPath)) {
                    Process.Start(defDriverPath);
                } else {
                    MessageBox.Show("驱动文件不存在。", "提示");
                }
            } else {
                if (File.Exists(driverPath)) {
                    Process.Start(driverPath);
                } else {
                    MessageBox.Show("驱动文件不存在。", "提示");
                }
            }
        }


        /// <summary>
        /// Opens the help page under the startup folder's html directory with its default handler,
        /// without first checking that the file exists.
        /// </summary>
        private void btnCASetHelp_Click(object sender, EventArgs e) {
            string tmpPath = Application.StartupPath;
            string driverPath = Path.Combine(tmpPath, "html\\wpsSetHelp\\WpsSetHelp.htm");
            Process.Start(driverPath);
        }

        /// <summary>
        /// Loads CATest.exe as an assembly and creates its form by type name. Its Tag has the form
        /// "CA&amp;&lt;caId&gt;&amp;&lt;pdfId&gt;". The CA label Tag must hold type info; a null CA
        /// Tag makes reading Id throw, while a null PDF Tag gives an empty pdfId.
        /// </summary>
        private void btnTestCA_Click(object sender, EventArgs e) {
            string tmpPath = CA.Helper.CAHelper.GetCALibPath();
            string testPath = Path.Combine(tmpPath, "CATest.exe");
            Form f = Assembly.LoadFile(testPath).CreateInstance("CATest.FrmMain", false) as Form;
            f.Tag = "CA&" + ((CA.Helper.Model.CATypeInfo) lblEvsaVelCAResult.Tag).Id + "&" +
                    (lblEvtaLinResult.Tag != null ? (object) ((PDF.Helper.Model.PDFTypeInfo) lblEvtaLinResult.Tag).Id : "");
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Builds the Tag "PDF&amp;&lt;caId&gt;&amp;&lt;pdfId&gt;" for the test form. Both the CA
        /// and PDF label Tags must hold type info, because each is cast and its Id read directly.
        /// </summary>
        private void btnTestSIgnature_Click(object sender, EventArgs e) {
            string tmpPath = CA.Helper.CAHelper.GetCALibPath();
            string testPath = Path.Combine(tmpPath, "CATest.exe");
            Form f = Assembly.LoadFile(testPath).CreateInstance("CATest.FrmMain", false) as Form;
            f.Tag = "PDF&" + ((CA.Helper.Model.CATypeInfo) lblEvsaVelCAResult.Tag).Id + "&" +
                    ((PDF.Helper.Model.PDFTypeInfo) lblEvtaLinResult.Tag).Id;
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Same lookup as the CA driver button, using the PDF type's DriverName and a different
        /// default installer.
        /// </summary>
        private void btnEvtaLinDriverDown_Click(object sender, EventArgs e) {
            string driverPath = "";
            if (lblEvtaLinResult.Tag != null) {
                PDF.Helper.Model.PDFTypeInfo tmpCa = lblEvtaLinResult.Tag as PDF.Helper.Model.PDFTypeInfo;
                if (tmpCa != null && !string.IsNullOrEmpty(tmpCa.DriverName)) {
                    string tmpPath = Path.Combine(Application.StartupPath, "drivers");
                    driverPath = Path.Combine(tmpPath, tmpCa.DriverName);
                }
            }

            if (string.IsNullOrEmpty(driverPath)) {
                string defDriverPath = Path.Combine(Application.StartupPath, "drivers\\iSignature.msi");
                if (File.Exists(defDriverPath)) {
                    Process.Start(defDriverPath);
                } else {
                    MessageBox.Show("驱动文件不存在。", "提示");
                }
            } else {
                if (File.Exists(driverPath)) {
                    Process.Start(driverPath);
                } else {
                    MessageBox.Show("驱动文件不存在。", "提示");
                }
            }
        }


        /// <summary>
        /// On a press in the header panel, releases the mouse capture and sends a fixed message to
        /// the form's own window handle.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(this.Handle, 0x0112, 0xF012, 0);
        }

        /// <summary>
        /// The timer is stopped before the run, so it fires only once per Shown event.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            this.timer1.Stop();
            RunCheck1();
        }

        private void FrmMainNew_FormClosed(object sender, FormClosedEventArgs e) {
        }

        private void lblEvtaLinResult_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Starts a batch file from the startup folder's ocxfiles directory, with no existence
        /// check.
        /// </summary>
        private void lblQRCodeCA_Click(object sender, EventArgs e) {
            string tmpPath = Application.StartupPath;
            string driverPath = Path.Combine(tmpPath, "ocxfiles\\注册插件QRCode1.bat");
            Process.Start(driverPath);
        }

        /// <summary>
        /// A driver path is used only when the Tag is a PDFTypeInfo with a DriverName. Otherwise the
        /// default installer is used.
        /// </summary>
        private void lblQRCodeSign_Click(object sender, EventArgs e) {
            string driverPath = "";
            if (lblQRCodeSignResult.Tag != null) {
                PDF.Helper.Model.PDFTypeInfo tmpCa = lblQRCodeSignResult.Tag as PDF.Helper.Model.PDFTypeInfo;
                if (tmpCa != null && !string.IsNullOrEmpty(tmpCa.DriverName)) {
                    string tmpPath = Path.Combine(Application.StartupPath, "drivers");
                    driverPath = Path.Combine(tmpPath, tmpCa.DriverName);
                }
            }

            if (string.IsNullOrEmpty(driverPath)) {
                string defDriverPath = Path.Combine(Application.StartupPath, "drivers\\TrustSignPDFPlugin.Standard.exe");
                if (File.Exists(defDriverPath)) {
                    Process.Start(defDriverPath);
                } else {
                    MessageBox.Show("驱动文件不存在。", "提示");
                }
            } else {
                if (File.Exists(driverPath)) {
                    Process.Start(driverPath);
                } else {
                    MessageBox.Show("驱动文件不存在。", "提示");
                }
            }
        }

        /// <summary>
        /// Same as btnTestCA_Click but uses the QR-code labels. A missing QR-code sign Tag gives an
        /// empty third field, for example "CA&amp;7&amp;".
        /// </summary>
        private void btnTestQRCodeCA_Click(object sender, EventArgs e) {
            string tmpPath = CA.Helper.CAHelper.GetCALibPath();
            string testPath = Path.Combine(tmpPath, "CATest.exe");
            Form f = Assembly.LoadFile(testPath).CreateInstance("CATest.FrmMain", false) as Form;
            f.Tag = "CA&" + ((CA.Helper.Model.CATypeInfo) lblQRCodeEncResult.Tag).Id + "&" +
                    (lblQRCodeSignResult.Tag != null ? (object) ((PDF.Helper.Model.PDFTypeInfo) lblQRCodeSignResult.Tag).Id : "");
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Both QR-code label Tags must hold type info, since each Id is read after a direct cast.
        /// </summary>
        private void btnTestQRCodeSign_Click(object sender, EventArgs e) {
            string tmpPath = CA.Helper.CAHelper.GetCALibPath();
            string testPath = Path.Combine(tmpPath, "CATest.exe");
            Form f = Assembly.LoadFile(testPath).CreateInstance("CATest.FrmMain", false) as Form;
            f.Tag = "PDF&" + ((CA.Helper.Model.CATypeInfo) lblQRCodeEncResult.Tag).Id + "&" +
                    ((PDF.Helper.Model.PDFTypeInfo) lblQRCodeSignResult.Tag).Id;
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// 加载需要执行的检测项
        /// 注：修改此处需要修改进度来源
        /// </summary>
        private void LoadHasWhichCheck() {
            // The base maximum, 50 or 60 with the framework check, covers the fixed steps of a
            // RunCheck1 run. Each configured optional row adds 10. For example, with the framework
            // check and only the platform CA and PDF types set, the maximum is 80 and eight
            // 10-point steps fill it. ProgressBar.Value throws above Maximum, so the steps must
            // stay matched to this total.
            try {
                if (Consts.Instance.HasNetFrameWorkCheck()) {
                    progressBar1.Maximum = 60;
                } else {
                    progressBar1.Maximum = 50;
                }

                //天威CA检测
                var platformCaType = SettingConfig.SystemConfigManager().GetPlatformCaType();
                if (!string.IsNullOrEmpty(platformCaType)) {
                    progressBar1.Maximum += 10;
                    this.hasCaType = true;
                    this.pnlHardwareCA.Visible = true;
                } else {
                    this.hasCaType = false;
                    this.pnlHardwareCA.Visible = false;
                    // Each hidden row's height is taken off panel5 so that the later top-docked
                    // panel closes the gap. For example, 297 minus two hidden 45-pixel rows gives
                    // 207.
                    this.panel5.Height -= this.pnlHardwareCA.Height;
                }

                var platformPDFType = SettingConfig.SystemConfigManager().GetPlatformPDFType();
                if (!string.IsNullOrEmpty(platformPDFType)) {
                    progressBar1.Maximum += 10;
                    this.hasEvtaLinPDF = true;
                    this.pnlHardwarePDF.Visible = true;
                } else {
                    this.hasEvtaLinPDF = false;
                    this.pnlHardwarePDF.Visible = false;
                    this.panel5.Height -= this.pnlHardwarePDF.Height;
                }

                var qrCodeCaType = SettingConfig.SystemConfigManager().GetQRCodeCaType();
                if (!string.IsNullOrEmpty(qrCodeCaType)) {
                    progressBar1.Maximum += 10;
                    this.hasQRCodeCaType = true;
                    this.pnlQRCodeCA.Visible = true;
                } else {
                    this.hasQRCodeCaType = false;
                    this.pnlQRCodeCA.Visible = false;
                    this.panel5.Height -= this.pnlQRCodeCA.Height;
                }

                var qrCodePDFType = SettingConfig.SystemConfigManager().GetQRCodePDFType();
                if (!string.IsNullOrEmpty(qrCodePDFType)) {
                    progressBar1.Maximum += 10;
                    this.hasQRCodePDFType = true;
                    this.pnlQRCodeSign.Visible = true;
                } else {
                    this.hasQRCodePDFType = false;
                    this.pnlQRCodeSign.Visible = false;
                    this.panel5.Height -= this.pnlQRCodeSign.Height;
                }

                // panel10 is moved to sit directly below the resized panel5.
                panel10.Top = panel5.Bottom;
            } catch (Exception ex) {
                LogHelper.WriteLog("初始化加载哪些检测配置项时发生错误", ex);
            }
        }


        /// <summary>
        /// Runs each check in sequence. The network, RPC, conversion, free-disk and encryption
        /// checks go to the thread pool, and the calling thread blocks on each event before showing
        /// that result. The CA, PDF and QR-code checks run inline. IsRunning is set before the
        /// guard, so it stays set if the guard returns early.
        /// </summary>
        private void RunCheck() {
            IsRunning = true;
            if (btnImmediateDetection.Text == "检测中……") {
                return;
            }

            DetectioningFromControl();

            DetectionNetWorkReset = new AutoResetEvent(false);
            DetectionRPCServiceReset = new AutoResetEvent(false);
            DetectionEvsaVelCAReset = new AutoResetEvent(false);
            DetectionEvtaLinPDFReset = new AutoResetEvent(false);
            
            DetectionQRCodeCAReset = new AutoResetEvent(false);
            DetectionQRCodeSignReset = new AutoResetEvent(false);
            DetectionHtmlToWordReset = new AutoResetEvent(false);
            FreeDiskCheckReset = new AutoResetEvent(false);
            DiskEncryptionCheckReset = new AutoResetEvent(false);

            pbNetWork.Image = LoadingImage;
            lblNetWorkMessage.Text = "检测中……";
            // The worker writes NetWorkflag and NetWorkmessage and then sets the event, so the
            // Show call after WaitOne reads completed values.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DetectionNetWork), DetectionNetWorkReset);
            DetectionNetWorkReset.WaitOne();
            progressBar1.Value += 10;
            ShowNetWorkResult();

            pbRPC.Image = LoadingImage;
            lblRPCMessage.Text = "检测中……";
            ThreadPool.QueueUserWorkItem(new WaitCallback(DetectionRPCService), DetectionRPCServiceReset);
            DetectionRPCServiceReset.WaitOne();
            ShowRPCServiceResult();
            progressBar1.Value += 10;

            if (hasCaType) {
                pbEvsaVelCA.Image = LoadingImage;
                lblEvsaVelCAMessage.Text = "检测中……";
                DetectionEvsaVelCA();
                ShowEvsaVelCAResult();
                progressBar1.Value += 10;
            }

            if (hasEvtaLinPDF) {
                pbEvtaLin.Image = LoadingImage;
                lblEvtaLinMessage.Text = "检测中……";
                DetectionEvtaLinPDF();
                ShowEvtaLinPDFResult();
                progressBar1.Value += 10;
            }

            if (hasQRCodeCaType) {
                pbQRCodeCA.Image = LoadingImage;
                lblQRCodeMessage.Text = "检测中……";
                DetectionQRCodeCA();
                ShowQRCodeCAResult();
                progressBar1.Value += 10;
            }

            if (hasQRCodePDFType) {
                pbQRCodeSign.Image = LoadingImage;
                lblQRCodeSignMessage.Text = "检测中……";
                DetectionQRCodeSign();
                ShowQRCodeSignResult();
                progressBar1.Value += 10;
            }

            pbHtmlToWord.Image = LoadingImage;
            lblHtmlToWordMessage.Text = "检测中……";
            lblHtmlToWordMessage.ForeColor = Color.Black;
            pbHtmlToWord.Tag = false;



            // sourceFilePath is the field filled by ConvertToPdf, so this test uses the path
            // stored by an earlier conversion, or an empty string, for which File.Exists returns
            // false.
            if (!File.Exists(sourceFilePath)) {
                pbHtmlToWord.Image = ErrorImage;
            }

            ThreadPool.QueueUserWorkItem(new WaitCallback(DetectionHtmlToWord), DetectionHtmlToWordReset);
            DetectionHtmlToWordReset.WaitOne();
            ShowConvertToPdfResult();
            progressBar1.Value += 10;

            //磁盘剩余空间
            lblFreeDiskSpaceMessage.Text = "检测中……";
            pbFreeDiskSpace.Image = LoadingImage;
            ThreadPool.QueueUserWorkItem(new WaitCallback(FreeDiskCheck), FreeDiskCheckReset);
            FreeDiskCheckReset.WaitOne();
            ShowFreeDiskCheckResult();
            progressBar1.Value += 10;

            //磁盘加密
            lblDiskEncryptionMessage.Text = "检测中……";
            pbDiskEncryption.Image = LoadingImage;
            ThreadPool.QueueUserWorkItem(new WaitCallback(DiskEncryptionCheck), DiskEncryptionCheckReset);
            DiskEncryptionCheckReset.WaitOne();
            ShowDiskEncryptionCheckResult();
            progressBar1.Value += 10;

            CompleteCheck();
            IsRunning = false;
        }

        /// <summary>
        /// Thread body for autoEvents[0]. The loading state and the result display go through
        /// ControlBeginInvoke, while the check itself runs on this thread. The 100 ms sleep comes
        /// before the event is set.
        /// </summary>
        private void StartCheckNetwork() {
            FormController.Instance.ControlBeginInvoke(this, new MethodInvoker(() => {
                pbNetWork.Image = LoadingImage;
                lblNetWorkMessage.Text = "检测中……";
            }));
            DetectionNetWork();
            FormController.Instance.ControlBeginInvoke(this, new MethodInvoker(() => {
                progressBar1.Value += 10;
                ShowNetWorkResult();
            }));
            Thread.Sleep(100);
            autoEvents[0].Set();
        }

        /// <summary>
        /// Thread body for autoEvents[1]. Same shape as StartCheckNetwork, with a one-second sleep
        /// before signalling.
        /// </summary>
        private void CheckRFCService() {
            FormController.Instance.ControlBeginInvoke(this, new MethodInvoker(() => {
                pbRPC.Image = LoadingImage;
                lblRPCMessage.Text = "检测中……";
            }));

            DetectionRPCService();
            FormController.Instance.ControlBeginInvoke(this, new MethodInvoker(() => {
                ShowRPCServiceResult();
                progressBar1.Value += 10;
            }));

            Thread.Sleep(1000);
            autoEvents[1].Set();
        }

        /// <summary>
        /// Thread body for autoEvents[2]. Unlike the other workers, the conversion itself runs
        /// inside the delegate passed to ControlInvoke, together with its display and progress
        /// step.
        /// </summary>
        private void CheckHtml() {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => {
                pbHtmlToWord.Image = LoadingImage;
                lblHtmlToWordMessage.Text = "检测中……";
                lblHtmlToWordMessage.ForeColor = Color.Black;
                pbHtmlToWord.Tag = false;
                if (!File.Exists(sourceFilePath)) {
                    pbHtmlToWord.Image = ErrorImage;
                }
            }));
            //转PDF检测
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => {
                DetectionHtmlToWord();
                ShowConvertToPdfResult();
                progressBar1.Value += 10;
            }));

            Thread.Sleep(1000);
            autoEvents[2].Set();
        }

        /// <summary>
        /// Thread body for autoEvents[3]. The check runs on this thread, between two ControlInvoke
        /// calls for the loading state and the result.
        /// </summary>
        private void CheckFreeDisk() {
            //磁盘剩余空间
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => {
                lblFreeDiskSpaceMessage.Text = "检测中……";
                pbFreeDiskSpace.Image = LoadingImage;
            }));

            FreeDiskCheck();

            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => {
                ShowFreeDiskCheckResult();
                progressBar1.Value += 10;
            }));

            Thread.Sleep(1000);
            autoEvents[3].Set();
        }

        /// <summary>
        /// Thread body for autoEvents[4]. It signals without a sleep. ShowDiskEncryptionCheckResult
        /// can open a message box inside the ControlInvoke call, and the event is set only after
        /// that call returns.
        /// </summary>
        private void CheckDiskEncryption() {
            //磁盘加密
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => {
                lblDiskEncryptionMessage.Text = "检测中……";
                pbDiskEncryption.Image = LoadingImage;
            }));

            DiskEncryptionCheck();

            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => {
                ShowDiskEncryptionCheckResult();
                progressBar1.Value += 10;
            }));

            autoEvents[4].Set();
        }

        /// <summary>
        /// Starts one background thread per event in autoEvents, runs the configured CA, framework,
        /// PDF and QR-code rows on the calling thread, and then hands completion to a separate
        /// thread. Because the workers and the inline checks all add 10 to progressBar1.Value, the
        /// total matches the maximum set by LoadHasWhichCheck.
        /// </summary>
        private void RunCheck1() {
            IsRunning = true;
            if (btnImmediateDetection.Text == "检测中……") {
                return;
            }

            DetectioningFromControl();

            // A new array for each run, so CompleteCheckAll never waits on events left signalled
            // by an earlier run.
            autoEvents = new[] {new AutoResetEvent(false), new AutoResetEvent(false), new AutoResetEvent(false), new AutoResetEvent(false), new AutoResetEvent(false)};

            // Background threads do not keep the process alive if the form closes while a check is
            // still running.
            Thread t1=new Thread(StartCheckNetwork);
            t1.IsBackground = true;
            t1.Start();
            Thread t2 = new Thread(CheckRFCService);
            t2.IsBackground = true;
            t2.Start();
            Thread t3 = new Thread(CheckHtml);
            t3.IsBackground = true;
            t3.Start();
            Thread t4 = new Thread(CheckFreeDisk);
            t4.IsBackground = true;
            t4.Start();
            Thread t5 = new Thread(CheckDiskEncryption);
            t5.IsBackground = true;
            t5.Start();

            // Inline rows run while the worker threads may also be updating their rows through
            // FormController.
            if (hasCaType) {
                pbEvsaVelCA.Image = LoadingImage;
                lblEvsaVelCAMessage.Text = "检测中……";
                DetectionEvsaVelCA();
                ShowEvsaVelCAResult();
                progressBar1.Value += 10;
            }
            if (Consts.Instance.HasNetFrameWorkCheck()) {
                picFrameWorkCheck.Image = LoadingImage;
                lblFrameworkMessage.Text = "检测中……";
                CheckFrameWorkVersion();
                ShowCheckFrameWorkResult();
                progressBar1.Value += 10;
            }

            if (hasEvtaLinPDF) {
                pbEvtaLin.Image = LoadingImage;
                lblEvtaLinMessage.Text = "检测中……";
                DetectionEvtaLinPDF();
                ShowEvtaLinPDFResult();
                progressBar1.Value += 10;
            }
            if (hasQRCodeCaType) {
                pbQRCodeCA.Image = LoadingImage;
                lblQRCodeMessage.Text = "检测中……";
                DetectionQRCodeCA();
                ShowQRCodeCAResult();
                progressBar1.Value += 10;
            }

            if (hasQRCodePDFType) {
                pbQRCodeSign.Image = LoadingImage;
                lblQRCodeSignMessage.Text = "检测中……";
                DetectionQRCodeSign();
                ShowQRCodeSignResult();
                progressBar1.Value += 10;
            }

            // A separate thread is needed because WaitAll blocks until all five workers have
            // signalled.
            Thread completeCheck = new Thread(CompleteCheckAll);
            completeCheck.Start();

        }

        /// <summary>
        /// Blocks this thread until every worker has set its event, then restores the controls,
        /// applies the auto-close rule and clears IsRunning through ControlInvoke on the form.
        /// </summary>
        private void CompleteCheckAll() {
            WaitHandle[] waitHandles = this.autoEvents;
            WaitHandle.WaitAll(waitHandles);
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => {
                DetectionedFromControl();
                if (AllCheckIsOk()) {
                    if (SuccessAutoOkClose) {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                IsRunning = false;
            }));
        }


        private void Prograss_bW_DoWork(object sender, DoWorkEventArgs e) {
        }

        /// <summary>
        /// ProgressPercentage is used both as the bar value and as a step code. 0 starts a run
        /// unless one is already marked in progress. Codes 1, 2, 7, 8 and 9 only show stored
        /// results, while 3 to 6 run their check inline first. Any exception is logged and
        /// swallowed.
        /// </summary>
        private void Prograss_bW_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            try {
                int tmpPV = e.ProgressPercentage;
                progressBar1.Value = tmpPV;
                if (tmpPV == 0) {
                    if (this.btnImmediateDetection.Text == "检测中……") {
                        return;
                    } else {
                        DetectioningFromControl();
                    }
                } else if (tmpPV == 1) {
                    pbNetWork.Image = LoadingImage;
                    lblNetWorkMessage.Text = "检测中……";

                    ShowNetWorkResult();
                } else if (tmpPV == 2) {
                    pbRPC.Image = LoadingImage;
                    lblRPCMessage.Text = "检测中……";
                    ShowRPCServiceResult();
                } else if (tmpPV == 3) {
                    pbEvsaVelCA.Image = LoadingImage;
                    lblEvsaVelCAMessage.Text = "检测中……";
                    DetectionEvsaVelCA();
                    ShowEvsaVelCAResult();
                } else if (tmpPV == 4) {
                    pbEvtaLin.Image = LoadingImage;
                    lblEvtaLinMessage.Text = "检测中……";
                    DetectionEvtaLinPDF();
                    ShowEvtaLinPDFResult();
                } else if (tmpPV == 5) {
                    pbQRCodeCA.Image = LoadingImage;
                    lblQRCodeMessage.Text = "检测中……";
                    DetectionQRCodeCA();
                    ShowQRCodeCAResult();
                } else if (tmpPV == 6) {
                    pbQRCodeSign.Image = LoadingImage;
                    lblQRCodeSignMessage.Text = "检测中……";
                    DetectionQRCodeSign();
                    ShowQRCodeSignResult();
                } else if (tmpPV == 7) {
                    pbHtmlToWord.Image = LoadingImage;
                    lblHtmlToWordMessage.Text = "检测中……";
                    lblHtmlToWordMessage.ForeColor = Color.Black;
                    pbHtmlToWord.Tag = false;
                    if (!File.Exists(sourceFilePath)) {
                        pbHtmlToWord.Image = ErrorImage;
                    }

                    ShowConvertToPdfResult();
                } else if (tmpPV == 8) {
                    //磁盘剩余空间
                    lblFreeDiskSpaceMessage.Text = "检测中……";
                    pbFreeDiskSpace.Image = LoadingImage;
                    ShowFreeDiskCheckResult();
                } else if (tmpPV == 9) {
                    //磁盘加密
                    lblDiskEncryptionMessage.Text = "检测中……";
                    pbDiskEncryption.Image = LoadingImage;
                    ShowDiskEncryptionCheckResult();
                }
            } catch (Exception ex) {
                LogHelper.WriteLog("增长进度条时发生错误", ex);
            }
        }

        /// <summary>
        /// Final step of the worker-based flow: complete the run and allow a new one.
        /// </summary>
        private void Prograss_bW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            CompleteCheck();
            IsRunning = false;
        }

        /// <summary>
        /// 显示网络连接结果
        /// </summary>
        private void ShowNetWorkResult() {
            this.pbNetWork.Tag = this.NetWorkflag;
            if (this.NetWorkflag) {
                pbNetWork.Image = RightImage;
                lblNetWorkMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbNetWork.Image = ErrorImage;
                lblNetWorkMessage.ForeColor = Color.OrangeRed;
            }

            lblNetWorkMessage.Text = NetWorkmessage;
            pnlNetWork.Refresh();
        }

        /// <summary>
        /// Thread-pool overload. It sets the event passed as state after storing the result. The
        /// parameterless overload below does the same without signalling.
        /// </summary>
        private void DetectionNetWork(Object State) {
            NetWorkflag = FrmMainControl.FrmMainControlManager().CheckIsNetWorking(out NetWorkmessage);
            ((AutoResetEvent) State).Set();
        }

        private void DetectionNetWork() {
            NetWorkflag = FrmMainControl.FrmMainControlManager().CheckIsNetWorking(out NetWorkmessage);
        }

        /// <summary>
        /// 显示RPC服务
        /// </summary>
        private void ShowRPCServiceResult() {
            this.pbRPC.Tag = this.RPCServiceflag;
            if (RPCServiceflag) {
                pbRPC.Image = RightImage;
                lblRPCMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbRPC.Image = ErrorImage;
                lblRPCMessage.ForeColor = Color.OrangeRed;
            }

            lblRPCMessage.Text = RPCServicemessage;
            pnlRPC.Refresh();
        }

        /// <summary>
        /// Both RPC overloads write the same two fields, so only one should run at a time for a
        /// given Show call.
        /// </summary>
        private void DetectionRPCService(Object State) {
            RPCServiceflag = FrmMainControl.FrmMainControlManager().CheckAndSetRPCService(out RPCServicemessage);
            ((AutoResetEvent) State).Set();
        }

        private void DetectionRPCService() {
            RPCServiceflag = FrmMainControl.FrmMainControlManager().CheckAndSetRPCService(out RPCServicemessage);
        }

        private void DetectionFIPS() {
            FrmMainControl.FrmMainControlManager().CheckFIPS();
        }

        /// <summary>
        /// The CA overloads read lblEvsaVelCAResult.Tag at call time, so InitForm must have set it;
        /// a null Tag is passed through as null.
        /// </summary>
        private void DetectionEvsaVelCA(Object State) {
            EvsaVelCAflag = FrmMainControl.FrmMainControlManager().CheckEvsaVelCA((CA.Helper.Model.CATypeInfo) lblEvsaVelCAResult.Tag, out EvsaVelCAmessage);
            ((AutoResetEvent) State).Set();
        }

        private void DetectionEvsaVelCA() {
            EvsaVelCAflag = FrmMainControl.FrmMainControlManager().CheckEvsaVelCA((CA.Helper.Model.CATypeInfo) lblEvsaVelCAResult.Tag, out EvsaVelCAmessage);
        }

        /// <summary>
        /// 显示天威CA
        /// </summary>
        private void ShowEvsaVelCAResult() {
            this.pbEvsaVelCA.Tag = this.EvsaVelCAflag;
            if (EvsaVelCAflag) {
                pbEvsaVelCA.Image = RightImage;
                this.btnEvsaVelCADriverDown.Visible = true;
                this.btnTestCA.Visible = true;
                lblEvsaVelCAMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbEvsaVelCA.Image = ErrorImage;
                this.btnEvsaVelCADriverDown.Visible = true;
                this.btnTestCA.Visible = false;
                lblEvsaVelCAMessage.ForeColor = Color.OrangeRed;
            }

            lblEvsaVelCAMessage.Text = EvsaVelCAmessage;
            this.pnlHardwareCA.Refresh();
        }

        private void ShowEvtaLinPDFResult() {
            this.pbEvtaLin.Tag = this.EvtaLinPDFflag;
            if (EvtaLinPDFflag) {
                pbEvtaLin.Image = RightImage;

                this.btnEvtaLinDriverDown.Visible = true;
                this.btnTestSIgnature.Visible = true;
                lblEvtaLinMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbEvtaLin.Image = ErrorImage;
                this.btnEvtaLinDriverDown.Visible = true;
                this.btnTestSIgnature.Visible = false;
                lblEvtaLinMessage.ForeColor = Color.OrangeRed;
            }

            lblEvtaLinMessage.Text = EvtaLinPDFmessage;
            this.pnlHardwarePDF.Refresh();
        }

        private void DetectionEvtaLinPDF(Object State) {
            EvtaLinPDFflag = FrmMainControl.FrmMainControlManager().CheckEvtaLinPDF((PDF.Helper.Model.PDFTypeInfo) lblEvtaLinResult.Tag, out EvtaLinPDFmessage);
            ((AutoResetEvent) State).Set();
        }

        private void DetectionEvtaLinPDF() {
            EvtaLinPDFflag = FrmMainControl.FrmMainControlManager().CheckEvtaLinPDF((PDF.Helper.Model.PDFTypeInfo) lblEvtaLinResult.Tag, out EvtaLinPDFmessage);
        }

        /// <summary>
        /// The QR-code CA row reuses CheckEvsaVelCA with the type info stored in
        /// lblQRCodeEncResult.Tag.
        /// </summary>
        private void DetectionQRCodeCA(Object State) {
            QRCodeCAflag = FrmMainControl.FrmMainControlManager().CheckEvsaVelCA((CA.Helper.Model.CATypeInfo) lblQRCodeEncResult.Tag, out QRCodeCAmessage);
            ((AutoResetEvent) State).Set();
        }

        private void DetectionQRCodeCA() {
            QRCodeCAflag = FrmMainControl.FrmMainControlManager().CheckEvsaVelCA((CA.Helper.Model.CATypeInfo) lblQRCodeEncResult.Tag, out QRCodeCAmessage);
        }

        /// <summary>
        /// The fixed success text is replaced a few lines later by QRCodeCAmessage, so the label
        /// always ends with the detection message.
        /// </summary>
        private void ShowQRCodeCAResult() {
            this.pbQRCodeCA.Tag = this.QRCodeCAflag;
            if (QRCodeCAflag) {
                pbQRCodeCA.Image = RightImage;
                lblQRCodeMessage.Text = "CA驱动已安装";
                this.btnQRCodeCA.Visible = true;
                this.btnTestQRCodeCA.Visible = true;
                lblQRCodeMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbQRCodeCA.Image = ErrorImage;
                this.btnQRCodeCA.Visible = true;
                this.btnTestQRCodeCA.Visible = false;
                lblQRCodeMessage.ForeColor = Color.OrangeRed;
            }

            lblQRCodeMessage.Text = QRCodeCAmessage;
            this.pnlQRCodeCA.Refresh();
        }

        /// <summary>
        /// The QR-code sign row reuses CheckEvtaLinPDF with the type info stored in
        /// lblQRCodeSignResult.Tag.
        /// </summary>
        private void DetectionQRCodeSign(Object State) {
            QRCodeSignflag = FrmMainControl.FrmMainControlManager().CheckEvtaLinPDF((PDF.Helper.Model.PDFTypeInfo) lblQRCodeSignResult.Tag, out QRCodeSignmessage);
            ((AutoResetEvent) State).Set();
        }

        private void DetectionQRCodeSign() {
            QRCodeSignflag = FrmMainControl.FrmMainControlManager().CheckEvtaLinPDF((PDF.Helper.Model.PDFTypeInfo) lblQRCodeSignResult.Tag, out QRCodeSignmessage);
        }

        private void ShowQRCodeSignResult() {
            this.pbQRCodeSign.Tag = this.QRCodeSignflag;
            if (QRCodeSignflag) {
                pbQRCodeSign.Image = RightImage;
                lblQRCodeSignMessage.Text = "CA驱动已安装";
                this.btnQRCodeSign.Visible = true;
                this.btnTestQRCodeSign.Visible = true;
                lblQRCodeSignMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbQRCodeSign.Image = ErrorImage;
                this.btnQRCodeSign.Visible = true;
                this.btnTestQRCodeSign.Visible = false;
                lblQRCodeSignMessage.ForeColor = Color.OrangeRed;
            }

            lblQRCodeSignMessage.Text = QRCodeSignmessage;
            this.pnlQRCodeSign.Refresh();
        }

        /// <summary>
        /// Sets the event in finally, so the waiter resumes even when ConvertToPdf throws.
        /// ConvertToPdf catches its own errors, so the outer catch only sees failures from the
        /// color assignment.
        /// </summary>
        private void DetectionHtmlToWord(Object State) {
            try {
                ConvertToPdf();
                lblHtmlToWordMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } catch (Exception ex) {
                LogHelper.WriteLog("html转pdf失败", ex);
            } finally {
                ((AutoResetEvent) State).Set();
            }
        }

        private void DetectionHtmlToWord() {
            try {
                ConvertToPdf();
                lblHtmlToWordMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } catch (Exception ex) {
                LogHelper.WriteLog("html转pdf失败", ex);
            }
        }




        /// <summary>
        /// Stores the source path in the field, then converts through the configured interface. A
        /// null interface gives a false flag with a config-missing message, and an exception gives
        /// a false flag with the exception text.
        /// </summary>
        private void ConvertToPdf() {
            try {
                IHtmlToPdf iHtmlToPdf = GetHtmlToPdfInterface();
                sourceFilePath = Path.Combine(ApplicationConsts.GetApplicationResConfigPath(), "test.doc");
                var targetFilePath = Path.Combine(ApplicationConsts.GetApplicationResConfigPath(), "test.pdf");
                if (iHtmlToPdf != null) {
                    ConvertToPdfflag = iHtmlToPdf.ToPdf(sourceFilePath, out ConvertToPdfmessage, targetFilePath);
                } else {
                    ConvertToPdfflag = false;
                    ConvertToPdfmessage = "配置文件丢失";
                }
            } catch (Exception ex) {
                LogHelper.WriteLog("转换为PDF发生错误", ex);
                ConvertToPdfflag = false;
                ConvertToPdfmessage = "转换PDF失败!" + Environment.NewLine + ex.Message;
            }

        }

        /// <summary>
        /// The flag goes into pbHtmlToWord.Tag, and AllCheckIsOk requires it to be true.
        /// </summary>
        private void ShowConvertToPdfResult() {
            this.pbHtmlToWord.Tag = this.ConvertToPdfflag;

            if (ConvertToPdfflag) {
                pbHtmlToWord.Image = RightImage;
                lblHtmlToWordMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbHtmlToWord.Image = ErrorImage;
                lblHtmlToWordMessage.ForeColor = Color.OrangeRed;
            }

            this.lblHtmlToWordMessage.Text = ConvertToPdfmessage;
            this.pnlHtmlToWord.Refresh();
        }

        /// <summary>
        /// A thrown check is logged and leaves the previous flag and message as they were. The
        /// event is still set in finally.
        /// </summary>
        private void FreeDiskCheck(Object State) {
            try {
                {
                    FreeDiskCheckflag = FrmMainControl.FrmMainControlManager().CheckFreeDiskSpace(out FreeDiskCheckmessage);
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
            } finally {
                ((AutoResetEvent) State).Set();
            }
        }

        /// <summary>
        /// Asks the control layer whether release 4.5 or newer is present. On an exception the
        /// message is replaced, but the flag keeps its last value, which starts as false.
        /// </summary>
        private void CheckFrameWorkVersion() {
            try {
                {   
                    string message = "";
                    FrameWorkVersionCheckflag= FrmMainControl.FrmMainControlManager().GetDotNetRelease(Convert.ToDouble(4.5), out message);
                    FrameworkCheckmessage = message;
                }
            }
            catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
                FrameworkCheckmessage = ".Net Framework 版本检查发生错误!";
            }
        }

        /// <summary>
        /// On success, fixed text replaces the returned message and the install button is hidden.
        /// On failure, the returned or error message is shown with the install button.
        /// </summary>
        private void ShowCheckFrameWorkResult() {
            this.picFrameWorkCheck.Tag = this.FrameWorkVersionCheckflag;
            if (FrameWorkVersionCheckflag) {
                picFrameWorkCheck.Image = RightImage;
                lblFrameworkMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                lblFrameworkMessage.Text = "已安装.net framework 4.5或更高版本";
                this.btnInstallFramework.Visible = false;
            }
            else {
                picFrameWorkCheck.Image = ErrorImage;
                lblFrameworkMessage.ForeColor = Color.OrangeRed;
                lblFrameworkMessage.Text = FrameworkCheckmessage;
                this.btnInstallFramework.Visible = true;
            }
            this.pnlFramework.Refresh();
        }


        /// <summary>
        /// Same as the thread-pool overload, without an event to signal.
        /// </summary>
        private void FreeDiskCheck() {
            try {
                {
                    FreeDiskCheckflag = FrmMainControl.FrmMainControlManager().CheckFreeDiskSpace(out FreeDiskCheckmessage);
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// The free-disk Tag is optional in AllCheckIsOk but is always set here, so a false result
        /// blocks auto-close. The switch-folder button shows only on failure.
        /// </summary>
        private void ShowFreeDiskCheckResult() {
            this.pbFreeDiskSpace.Tag = this.FreeDiskCheckflag;
            if (FreeDiskCheckflag) {
                pbFreeDiskSpace.Image = RightImage;
                lblFreeDiskSpaceMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
                this.btnSwitchWorkFile.Visible = false;
            } else {
                pbFreeDiskSpace.Image = ErrorImage;
                lblFreeDiskSpaceMessage.ForeColor = Color.OrangeRed;
                this.btnSwitchWorkFile.Visible = true;
            }

            // A message of 30 or more characters goes in full into the reused tooltip, and the
            // label shows its first 10 characters plus "...". For example, a 35-character message
            // displays as 13 characters.
            if (FreeDiskCheckmessage.Length >= 30) {
                ToolTip tip = freeDiskTip ?? (freeDiskTip = new ToolTip(this.components));
                tip.SetToolTip(this.lblFreeDiskSpaceMessage, FreeDiskCheckmessage);
                FreeDiskCheckmessage = FreeDiskCheckmessage.Substring(0, 10) + "...";
            }
            lblFreeDiskSpaceMessage.Text = FreeDiskCheckmessage;
            this.pnlFreeDiskSpace.Refresh();
        }

        private void DiskEncryptionCheck(Object State) {
            try {
                {
                    DiskEncryptionCheckflag = FrmMainControl.FrmMainControlManager().CheckEncryption(out DiskEncryptionCheckmessage);
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
            } finally {
                ((AutoResetEvent) State).Set();
            }
        }

        /// <summary>
        /// Unlike the thread-pool overload, a failure here also replaces the message with a fixed
        /// error text.
        /// </summary>
        private void DiskEncryptionCheck() {
            try {
                DiskEncryptionCheckflag = FrmMainControl.FrmMainControlManager().CheckEncryption(out DiskEncryptionCheckmessage);
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
                DiskEncryptionCheckmessage = "加密检测发生错误!";
            }
        }

        /// <summary>
        /// Failure is shown as a warning with an amber color rather than the error icon. This row
        /// is not part of AllCheckIsOk.
        /// </summary>
        private void ShowDiskEncryptionCheckResult() {
            this.pbDiskEncryption.Tag = this.DiskEncryptionCheckflag;
            if (DiskEncryptionCheckflag) {
                pbDiskEncryption.Image = RightImage;
                lblDiskEncryptionMessage.ForeColor = Color.FromArgb(0xA1, 0xC5, 0x0E);
            } else {
                pbDiskEncryption.Image = WarningImage;
                lblDiskEncryptionMessage.ForeColor = Color.FromArgb(0xFF, 0xC0, 0x4F);
            }

            // Same truncation as the free-disk row, but a new tooltip is created on each call
            // instead of reusing a field.
            if (DiskEncryptionCheckmessage.Length >= 30) {
                ToolTip tip = new ToolTip();
                tip.SetToolTip(this.lblDiskEncryptionMessage, DiskEncryptionCheckmessage);
                DiskEncryptionCheckmessage = DiskEncryptionCheckmessage.Substring(0, 10) + "...";
            }
            lblDiskEncryptionMessage.Text = DiskEncryptionCheckmessage;
            // The message box shows the label text, so a long message appears in its shortened
            // 10-character form.
            if (!DiskEncryptionCheckflag) {
                MessageBox.Show(this, DiskEncryptionCheckmessage);
            }
            this.pnlDiskEncryption.Refresh();
        }

        private void btnSwitchWorkFile_Click(object sender, EventArgs e) {
        }

        private void panel3_Paint(object sender, PaintEventArgs e) {

        }

        /// <summary>
        /// Starts the framework installer from the startup folder's drivers directory only if the
        /// file exists, and otherwise does nothing.
        /// </summary>
        private void btnInstallFramework_Click(object sender, EventArgs e) {
            string tmpPath = Application.StartupPath;
            string driverPath = Path.Combine(tmpPath, "drivers\\.netframework_full_x86_x64.exe");
            if (File.Exists(driverPath)) {
                Process.Start(driverPath);
            } 
        }

        /// <summary>
        /// Disposing components also disposes timer1 and freeDiskTip, which were created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 900×741 borderless, centered form. The header panel1 holds the title,
        /// close box and detect button. panel2 stacks the progress bar, the base, Office, CA and
        /// disk sections, docked to the top. timer1 is set to 500 ms, and the DSO rows start
        /// hidden. LoadHasWhichCheck later resizes panel5 and moves panel10 at run time.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainNew));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnlDiskEncryption = new Comm.Controls.VCL.PanelEx();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.labelRound2 = new Comm.Controls.VCL.LabelRound();
            this.lblDiskEncryptionMessage = new System.Windows.Forms.Label();
            this.lblDiskEncryptionResult = new System.Windows.Forms.Label();
            this.pbDiskEncryption = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pnlFreeDiskSpace = new Comm.Controls.VCL.PanelEx();
            this.btnSwitchWorkFile = new Comm.Controls.VCL.LabelRound();
            this.labelRound8 = new Comm.Controls.VCL.LabelRound();
            this.lblFreeDiskSpaceMessage = new System.Windows.Forms.Label();
            this.lblFreeDiskSpaceResult = new System.Windows.Forms.Label();
            this.pbFreeDiskSpace = new System.Windows.Forms.PictureBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pnlHtmlToWord = new Comm.Controls.VCL.PanelEx();
            this.lblHtmlToWordMessage = new System.Windows.Forms.Label();
            this.lblHtmlToWordResult = new System.Windows.Forms.Label();
            this.pbHtmlToWord = new System.Windows.Forms.PictureBox();
            this.pnlQRCodeSign = new Comm.Controls.VCL.PanelEx();
            this.btnQRCodeSign = new Comm.Controls.VCL.LabelRound();
            this.btnTestQRCodeSign = new Comm.Controls.VCL.LabelRound();
            this.lblQRCodeSignMessage = new System.Windows.Forms.Label();
            this.lblQRCodeSignResult = new System.Windows.Forms.Label();
            this.pbQRCodeSign = new System.Windows.Forms.PictureBox();
            this.pnlQRCodeCA = new Comm.Controls.VCL.PanelEx();
            this.btnQRCodeCA = new Comm.Controls.VCL.LabelRound();
            this.btnTestQRCodeCA = new Comm.Controls.VCL.LabelRound();
            this.lblQRCodeMessage = new System.Windows.Forms.Label();
            this.lblQRCodeEncResult = new System.Windows.Forms.Label();
            this.pbQRCodeCA = new System.Windows.Forms.PictureBox();
            this.pnlHardwarePDF = new Comm.Controls.VCL.PanelEx();
            this.btnEvtaLinDriverDown = new Comm.Controls.VCL.LabelRound();
            this.btnTestSIgnature = new Comm.Controls.VCL.LabelRound();
            this.lblEvtaLinMessage = new System.Windows.Forms.Label();
            this.lblEvtaLinResult = new System.Windows.Forms.Label();
            this.pbEvtaLin = new System.Windows.Forms.PictureBox();
            this.pnlHardwareCA = new Comm.Controls.VCL.PanelEx();
            this.btnEvsaVelCADriverDown = new Comm.Controls.VCL.LabelRound();
            this.btnTestCA = new Comm.Controls.VCL.LabelRound();
            this.lblEvsaVelCAMessage = new System.Windows.Forms.Label();
            this.lblEvsaVelCAResult = new System.Windows.Forms.Label();
            this.pbEvsaVelCA = new System.Windows.Forms.PictureBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlWPS = new Comm.Controls.VCL.PanelEx();
            this.btnCASetHelp = new Comm.Controls.VCL.LabelRound();
            this.lblWPSMessage = new System.Windows.Forms.Label();
            this.lblWPSResult = new System.Windows.Forms.Label();
            this.pbWPS = new System.Windows.Forms.PictureBox();
            this.pnlOffice = new Comm.Controls.VCL.PanelEx();
            this.lblOfficeMessage = new System.Windows.Forms.Label();
            this.lblOfficeResult = new System.Windows.Forms.Label();
            this.pbOffice = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlFramework = new Comm.Controls.VCL.PanelEx();
            this.btnInstallFramework = new Comm.Controls.VCL.LabelRound();
            this.lblFrameworkMessage = new System.Windows.Forms.Label();
            this.lblFrameWorkCheck = new System.Windows.Forms.Label();
            this.picFrameWorkCheck = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlDSOFile = new Comm.Controls.VCL.PanelEx();
            this.lblDSOFileMessage = new System.Windows.Forms.Label();
            this.lblDSOFileResult = new System.Windows.Forms.Label();
            this.pbDSOFile = new System.Windows.Forms.PictureBox();
            this.pnlDSOFramer = new Comm.Controls.VCL.PanelEx();
            this.lblDSOFramerMessage = new System.Windows.Forms.Label();
            this.lblDSOFramerResult = new System.Windows.Forms.Label();
            this.pbDSOFramer = new System.Windows.Forms.PictureBox();
            this.pnlRPC = new Comm.Controls.VCL.PanelEx();
            this.lblRPCMessage = new System.Windows.Forms.Label();
            this.lblRPCResult = new System.Windows.Forms.Label();
            this.pbRPC = new System.Windows.Forms.PictureBox();
            this.pnlNetWork = new Comm.Controls.VCL.PanelEx();
            this.lblNetWorkMessage = new System.Windows.Forms.Label();
            this.lblNetWorkResult = new System.Windows.Forms.Label();
            this.pbNetWork = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImmediateDetection = new System.Windows.Forms.Button();
            this.Prograss_bW = new System.ComponentModel.BackgroundWorker();
            this.panelEx1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlDiskEncryption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDiskEncryption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.pnlFreeDiskSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFreeDiskSpace)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlHtmlToWord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHtmlToWord)).BeginInit();
            this.pnlQRCodeSign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQRCodeSign)).BeginInit();
            this.pnlQRCodeCA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQRCodeCA)).BeginInit();
            this.pnlHardwarePDF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEvtaLin)).BeginInit();
            this.pnlHardwareCA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEvsaVelCA)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlWPS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWPS)).BeginInit();
            this.pnlOffice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOffice)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnlFramework.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFrameWorkCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlDSOFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDSOFile)).BeginInit();
            this.pnlDSOFramer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDSOFramer)).BeginInit();
            this.pnlRPC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRPC)).BeginInit();
            this.pnlNetWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNetWork)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx1.Controls.Add(this.panel2);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(900, 741);
            this.panelEx1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel10);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 100);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(898, 639);
            this.panel2.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.pnlDiskEncryption);
            this.panel10.Controls.Add(this.pictureBox5);
            this.panel10.Controls.Add(this.pnlFreeDiskSpace);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Controls.Add(this.label16);
            this.panel10.Controls.Add(this.panel12);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 484);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel10.Size = new System.Drawing.Size(898, 287);
            this.panel10.TabIndex = 4;
            // 
            // pnlDiskEncryption
            // 
            this.pnlDiskEncryption.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlDiskEncryption.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlDiskEncryption.Controls.Add(this.labelRound1);
            this.pnlDiskEncryption.Controls.Add(this.labelRound2);
            this.pnlDiskEncryption.Controls.Add(this.lblDiskEncryptionMessage);
            this.pnlDiskEncryption.Controls.Add(this.lblDiskEncryptionResult);
            this.pnlDiskEncryption.Controls.Add(this.pbDiskEncryption);
            this.pnlDiskEncryption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDiskEncryption.Location = new System.Drawing.Point(5, 97);
            this.pnlDiskEncryption.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlDiskEncryption.Name = "pnlDiskEncryption";
            this.pnlDiskEncryption.Size = new System.Drawing.Size(893, 45);
            this.pnlDiskEncryption.TabIndex = 43;
            // 
            // labelRound1
            // 
            this.labelRound1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.labelRound1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.labelRound1.Location = new System.Drawing.Point(786, 10);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.Radius = 3;
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(80, 24);
            this.labelRound1.TabIndex = 10;
            this.labelRound1.Text = "切换工作目录";
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRound1.Visible = false;
            // 
            // labelRound2
            // 
            this.labelRound2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.labelRound2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRound2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.labelRound2.Location = new System.Drawing.Point(696, 10);
            this.labelRound2.Name = "labelRound2";
            this.labelRound2.Radius = 3;
            this.labelRound2.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound2.Size = new System.Drawing.Size(80, 24);
            this.labelRound2.TabIndex = 9;
            this.labelRound2.Text = "测试CA";
            this.labelRound2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRound2.Visible = false;
            // 
            // lblDiskEncryptionMessage
            // 
            this.lblDiskEncryptionMessage.AutoSize = true;
            this.lblDiskEncryptionMessage.Location = new System.Drawing.Point(490, 16);
            this.lblDiskEncryptionMessage.Name = "lblDiskEncryptionMessage";
            this.lblDiskEncryptionMessage.Size = new System.Drawing.Size(65, 12);
            this.lblDiskEncryptionMessage.TabIndex = 5;
            this.lblDiskEncryptionMessage.Text = "已检测完毕";
            // 
            // lblDiskEncryptionResult
            // 
            this.lblDiskEncryptionResult.AutoSize = true;
            this.lblDiskEncryptionResult.Location = new System.Drawing.Point(71, 16);
            this.lblDiskEncryptionResult.Name = "lblDiskEncryptionResult";
            this.lblDiskEncryptionResult.Size = new System.Drawing.Size(77, 12);
            this.lblDiskEncryptionResult.TabIndex = 4;
            this.lblDiskEncryptionResult.Text = "磁盘加密检测";
            // 
            // pbDiskEncryption
            // 
            this.pbDiskEncryption.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbDiskEncryption.Location = new System.Drawing.Point(38, 11);
            this.pbDiskEncryption.Name = "pbDiskEncryption";
            this.pbDiskEncryption.Size = new System.Drawing.Size(24, 24);
            this.pbDiskEncryption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDiskEncryption.TabIndex = 3;
            this.pbDiskEncryption.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::EnvironmentalMonitoringTool.Properties.Resources.disk;
            this.pictureBox5.Location = new System.Drawing.Point(20, 14);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(24, 24);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 41;
            this.pictureBox5.TabStop = false;
            // 
            // pnlFreeDiskSpace
            // 
            this.pnlFreeDiskSpace.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlFreeDiskSpace.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlFreeDiskSpace.Controls.Add(this.btnSwitchWorkFile);
            this.pnlFreeDiskSpace.Controls.Add(this.labelRound8);
            this.pnlFreeDiskSpace.Controls.Add(this.lblFreeDiskSpaceMessage);
            this.pnlFreeDiskSpace.Controls.Add(this.lblFreeDiskSpaceResult);
            this.pnlFreeDiskSpace.Controls.Add(this.pbFreeDiskSpace);
            this.pnlFreeDiskSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFreeDiskSpace.Location = new System.Drawing.Point(5, 52);
            this.pnlFreeDiskSpace.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlFreeDiskSpace.Name = "pnlFreeDiskSpace";
            this.pnlFreeDiskSpace.Size = new System.Drawing.Size(893, 45);
            this.pnlFreeDiskSpace.TabIndex = 37;
            // 
            // btnSwitchWorkFile
            // 
            this.btnSwitchWorkFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnSwitchWorkFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSwitchWorkFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSwitchWorkFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnSwitchWorkFile.Location = new System.Drawing.Point(786, 10);
            this.btnSwitchWorkFile.Name = "btnSwitchWorkFile";
            this.btnSwitchWorkFile.Radius = 3;
            this.btnSwitchWorkFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnSwitchWorkFile.Size = new System.Drawing.Size(80, 24);
            this.btnSwitchWorkFile.TabIndex = 10;
            this.btnSwitchWorkFile.Text = "切换工作目录";
            this.btnSwitchWorkFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSwitchWorkFile.Visible = false;
            this.btnSwitchWorkFile.Click += new System.EventHandler(this.btnSwitchWorkFile_Click);
            // 
            // labelRound8
            // 
            this.labelRound8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.labelRound8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRound8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.labelRound8.Location = new System.Drawing.Point(696, 10);
            this.labelRound8.Name = "labelRound8";
            this.labelRound8.Radius = 3;
            this.labelRound8.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound8.Size = new System.Drawing.Size(80, 24);
            this.labelRound8.TabIndex = 9;
            this.labelRound8.Text = "测试CA";
            this.labelRound8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRound8.Visible = false;
            // 
            // lblFreeDiskSpaceMessage
            // 
            this.lblFreeDiskSpaceMessage.AutoSize = true;
            this.lblFreeDiskSpaceMessage.Location = new System.Drawing.Point(490, 16);
            this.lblFreeDiskSpaceMessage.Name = "lblFreeDiskSpaceMessage";
            this.lblFreeDiskSpaceMessage.Size = new System.Drawing.Size(65, 12);
            this.lblFreeDiskSpaceMessage.TabIndex = 5;
            this.lblFreeDiskSpaceMessage.Text = "已检测完毕";
            // 
            // lblFreeDiskSpaceResult
            // 
            this.lblFreeDiskSpaceResult.AutoSize = true;
            this.lblFreeDiskSpaceResult.Location = new System.Drawing.Point(71, 16);
            this.lblFreeDiskSpaceResult.Name = "lblFreeDiskSpaceResult";
            this.lblFreeDiskSpaceResult.Size = new System.Drawing.Size(101, 12);
            this.lblFreeDiskSpaceResult.TabIndex = 4;
            this.lblFreeDiskSpaceResult.Text = "磁盘剩余空间检测";
            // 
            // pbFreeDiskSpace
            // 
            this.pbFreeDiskSpace.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbFreeDiskSpace.Location = new System.Drawing.Point(38, 11);
            this.pbFreeDiskSpace.Name = "pbFreeDiskSpace";
            this.pbFreeDiskSpace.Size = new System.Drawing.Size(24, 24);
            this.pbFreeDiskSpace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFreeDiskSpace.TabIndex = 3;
            this.pbFreeDiskSpace.TabStop = false;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(235)))));
            this.panel11.Location = new System.Drawing.Point(26, 42);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(845, 1);
            this.panel11.TabIndex = 36;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(50, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 25);
            this.label16.TabIndex = 35;
            this.label16.Text = "磁盘检测";
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(5, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(893, 52);
            this.panel12.TabIndex = 42;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pictureBox3);
            this.panel5.Controls.Add(this.pnlHtmlToWord);
            this.panel5.Controls.Add(this.pnlQRCodeSign);
            this.panel5.Controls.Add(this.pnlQRCodeCA);
            this.panel5.Controls.Add(this.pnlHardwarePDF);
            this.panel5.Controls.Add(this.pnlHardwareCA);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 187);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel5.Size = new System.Drawing.Size(898, 297);
            this.panel5.TabIndex = 3;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::EnvironmentalMonitoringTool.Properties.Resources.ca;
            this.pictureBox3.Location = new System.Drawing.Point(20, 14);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 41;
            this.pictureBox3.TabStop = false;
            // 
            // pnlHtmlToWord
            // 
            this.pnlHtmlToWord.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlHtmlToWord.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlHtmlToWord.Controls.Add(this.lblHtmlToWordMessage);
            this.pnlHtmlToWord.Controls.Add(this.lblHtmlToWordResult);
            this.pnlHtmlToWord.Controls.Add(this.pbHtmlToWord);
            this.pnlHtmlToWord.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHtmlToWord.Location = new System.Drawing.Point(5, 232);
            this.pnlHtmlToWord.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlHtmlToWord.Name = "pnlHtmlToWord";
            this.pnlHtmlToWord.Size = new System.Drawing.Size(893, 45);
            this.pnlHtmlToWord.TabIndex = 39;
            // 
            // lblHtmlToWordMessage
            // 
            this.lblHtmlToWordMessage.AutoSize = true;
            this.lblHtmlToWordMessage.Location = new System.Drawing.Point(490, 16);
            this.lblHtmlToWordMessage.Name = "lblHtmlToWordMessage";
            this.lblHtmlToWordMessage.Size = new System.Drawing.Size(65, 12);
            this.lblHtmlToWordMessage.TabIndex = 5;
            this.lblHtmlToWordMessage.Text = "已优化完毕";
            // 
            // lblHtmlToWordResult
            // 
            this.lblHtmlToWordResult.AutoSize = true;
            this.lblHtmlToWordResult.Location = new System.Drawing.Point(71, 16);
            this.lblHtmlToWordResult.Name = "lblHtmlToWordResult";
            this.lblHtmlToWordResult.Size = new System.Drawing.Size(59, 12);
            this.lblHtmlToWordResult.TabIndex = 4;
            this.lblHtmlToWordResult.Text = "转PDF检测";
            // 
            // pbHtmlToWord
            // 
            this.pbHtmlToWord.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbHtmlToWord.Location = new System.Drawing.Point(38, 11);
            this.pbHtmlToWord.Name = "pbHtmlToWord";
            this.pbHtmlToWord.Size = new System.Drawing.Size(24, 24);
            this.pbHtmlToWord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHtmlToWord.TabIndex = 3;
            this.pbHtmlToWord.TabStop = false;
            // 
            // pnlQRCodeSign
            // 
            this.pnlQRCodeSign.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlQRCodeSign.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlQRCodeSign.Controls.Add(this.btnQRCodeSign);
            this.pnlQRCodeSign.Controls.Add(this.btnTestQRCodeSign);
            this.pnlQRCodeSign.Controls.Add(this.lblQRCodeSignMessage);
            this.pnlQRCodeSign.Controls.Add(this.lblQRCodeSignResult);
            this.pnlQRCodeSign.Controls.Add(this.pbQRCodeSign);
            this.pnlQRCodeSign.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQRCodeSign.Location = new System.Drawing.Point(5, 187);
            this.pnlQRCodeSign.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlQRCodeSign.Name = "pnlQRCodeSign";
            this.pnlQRCodeSign.Size = new System.Drawing.Size(893, 45);
            this.pnlQRCodeSign.TabIndex = 38;
            // 
            // btnQRCodeSign
            // 
            this.btnQRCodeSign.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnQRCodeSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQRCodeSign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQRCodeSign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnQRCodeSign.Location = new System.Drawing.Point(782, 9);
            this.btnQRCodeSign.Name = "btnQRCodeSign";
            this.btnQRCodeSign.Radius = 3;
            this.btnQRCodeSign.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnQRCodeSign.Size = new System.Drawing.Size(80, 24);
            this.btnQRCodeSign.TabIndex = 10;
            this.btnQRCodeSign.Text = "立即修复";
            this.btnQRCodeSign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQRCodeSign.Visible = false;
            this.btnQRCodeSign.Click += new System.EventHandler(this.lblQRCodeSign_Click);
            // 
            // btnTestQRCodeSign
            // 
            this.btnTestQRCodeSign.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTestQRCodeSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestQRCodeSign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTestQRCodeSign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTestQRCodeSign.Location = new System.Drawing.Point(696, 9);
            this.btnTestQRCodeSign.Name = "btnTestQRCodeSign";
            this.btnTestQRCodeSign.Radius = 3;
            this.btnTestQRCodeSign.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnTestQRCodeSign.Size = new System.Drawing.Size(80, 24);
            this.btnTestQRCodeSign.TabIndex = 9;
            this.btnTestQRCodeSign.Text = "测试签章";
            this.btnTestQRCodeSign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTestQRCodeSign.Visible = false;
            this.btnTestQRCodeSign.Click += new System.EventHandler(this.btnTestQRCodeSign_Click);
            // 
            // lblQRCodeSignMessage
            // 
            this.lblQRCodeSignMessage.AutoSize = true;
            this.lblQRCodeSignMessage.Location = new System.Drawing.Point(490, 16);
            this.lblQRCodeSignMessage.Name = "lblQRCodeSignMessage";
            this.lblQRCodeSignMessage.Size = new System.Drawing.Size(65, 12);
            this.lblQRCodeSignMessage.TabIndex = 5;
            this.lblQRCodeSignMessage.Text = "已优化完毕";
            // 
            // lblQRCodeSignResult
            // 
            this.lblQRCodeSignResult.AutoSize = true;
            this.lblQRCodeSignResult.Location = new System.Drawing.Point(71, 16);
            this.lblQRCodeSignResult.Name = "lblQRCodeSignResult";
            this.lblQRCodeSignResult.Size = new System.Drawing.Size(101, 12);
            this.lblQRCodeSignResult.TabIndex = 4;
            this.lblQRCodeSignResult.Text = "扫码签章环境检测";
            // 
            // pbQRCodeSign
            // 
            this.pbQRCodeSign.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbQRCodeSign.Location = new System.Drawing.Point(38, 11);
            this.pbQRCodeSign.Name = "pbQRCodeSign";
            this.pbQRCodeSign.Size = new System.Drawing.Size(24, 24);
            this.pbQRCodeSign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbQRCodeSign.TabIndex = 3;
            this.pbQRCodeSign.TabStop = false;
            // 
            // pnlQRCodeCA
            // 
            this.pnlQRCodeCA.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlQRCodeCA.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlQRCodeCA.Controls.Add(this.btnQRCodeCA);
            this.pnlQRCodeCA.Controls.Add(this.btnTestQRCodeCA);
            this.pnlQRCodeCA.Controls.Add(this.lblQRCodeMessage);
            this.pnlQRCodeCA.Controls.Add(this.lblQRCodeEncResult);
            this.pnlQRCodeCA.Controls.Add(this.pbQRCodeCA);
            this.pnlQRCodeCA.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQRCodeCA.Location = new System.Drawing.Point(5, 142);
            this.pnlQRCodeCA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlQRCodeCA.Name = "pnlQRCodeCA";
            this.pnlQRCodeCA.Size = new System.Drawing.Size(893, 45);
            this.pnlQRCodeCA.TabIndex = 37;
            // 
            // btnQRCodeCA
            // 
            this.btnQRCodeCA.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnQRCodeCA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQRCodeCA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQRCodeCA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnQRCodeCA.Location = new System.Drawing.Point(782, 10);
            this.btnQRCodeCA.Name = "btnQRCodeCA";
            this.btnQRCodeCA.Radius = 3;
            this.btnQRCodeCA.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnQRCodeCA.Size = new System.Drawing.Size(80, 24);
            this.btnQRCodeCA.TabIndex = 10;
            this.btnQRCodeCA.Text = "立即修复";
            this.btnQRCodeCA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQRCodeCA.Visible = false;
            this.btnQRCodeCA.Click += new System.EventHandler(this.lblQRCodeCA_Click);
            // 
            // btnTestQRCodeCA
            // 
            this.btnTestQRCodeCA.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTestQRCodeCA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestQRCodeCA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTestQRCodeCA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTestQRCodeCA.Location = new System.Drawing.Point(696, 10);
            this.btnTestQRCodeCA.Name = "btnTestQRCodeCA";
            this.btnTestQRCodeCA.Radius = 3;
            this.btnTestQRCodeCA.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnTestQRCodeCA.Size = new System.Drawing.Size(80, 24);
            this.btnTestQRCodeCA.TabIndex = 9;
            this.btnTestQRCodeCA.Text = "测试CA";
            this.btnTestQRCodeCA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTestQRCodeCA.Visible = false;
            this.btnTestQRCodeCA.Click += new System.EventHandler(this.btnTestQRCodeCA_Click);
            // 
            // lblQRCodeMessage
            // 
            this.lblQRCodeMessage.AutoSize = true;
            this.lblQRCodeMessage.Location = new System.Drawing.Point(490, 16);
            this.lblQRCodeMessage.Name = "lblQRCodeMessage";
            this.lblQRCodeMessage.Size = new System.Drawing.Size(65, 12);
            this.lblQRCodeMessage.TabIndex = 5;
            this.lblQRCodeMessage.Text = "已优化完毕";
            // 
            // lblQRCodeEncResult
            // 
            this.lblQRCodeEncResult.AutoSize = true;
            this.lblQRCodeEncResult.Location = new System.Drawing.Point(71, 16);
            this.lblQRCodeEncResult.Name = "lblQRCodeEncResult";
            this.lblQRCodeEncResult.Size = new System.Drawing.Size(125, 12);
            this.lblQRCodeEncResult.TabIndex = 4;
            this.lblQRCodeEncResult.Text = "扫码加密驱动环境检测";
            // 
            // pbQRCodeCA
            // 
            this.pbQRCodeCA.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbQRCodeCA.Location = new System.Drawing.Point(38, 11);
            this.pbQRCodeCA.Name = "pbQRCodeCA";
            this.pbQRCodeCA.Size = new System.Drawing.Size(24, 24);
            this.pbQRCodeCA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbQRCodeCA.TabIndex = 3;
            this.pbQRCodeCA.TabStop = false;
            // 
            // pnlHardwarePDF
            // 
            this.pnlHardwarePDF.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlHardwarePDF.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlHardwarePDF.Controls.Add(this.btnEvtaLinDriverDown);
            this.pnlHardwarePDF.Controls.Add(this.btnTestSIgnature);
            this.pnlHardwarePDF.Controls.Add(this.lblEvtaLinMessage);
            this.pnlHardwarePDF.Controls.Add(this.lblEvtaLinResult);
            this.pnlHardwarePDF.Controls.Add(this.pbEvtaLin);
            this.pnlHardwarePDF.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHardwarePDF.Location = new System.Drawing.Point(5, 97);
            this.pnlHardwarePDF.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlHardwarePDF.Name = "pnlHardwarePDF";
            this.pnlHardwarePDF.Size = new System.Drawing.Size(893, 45);
            this.pnlHardwarePDF.TabIndex = 38;
            // 
            // btnEvtaLinDriverDown
            // 
            this.btnEvtaLinDriverDown.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnEvtaLinDriverDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvtaLinDriverDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEvtaLinDriverDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnEvtaLinDriverDown.Location = new System.Drawing.Point(782, 9);
            this.btnEvtaLinDriverDown.Name = "btnEvtaLinDriverDown";
            this.btnEvtaLinDriverDown.Radius = 3;
            this.btnEvtaLinDriverDown.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnEvtaLinDriverDown.Size = new System.Drawing.Size(80, 24);
            this.btnEvtaLinDriverDown.TabIndex = 10;
            this.btnEvtaLinDriverDown.Text = "立即修复";
            this.btnEvtaLinDriverDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEvtaLinDriverDown.Visible = false;
            this.btnEvtaLinDriverDown.Click += new System.EventHandler(this.btnEvtaLinDriverDown_Click);
            // 
            // btnTestSIgnature
            // 
            this.btnTestSIgnature.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTestSIgnature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestSIgnature.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTestSIgnature.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTestSIgnature.Location = new System.Drawing.Point(696, 9);
            this.btnTestSIgnature.Name = "btnTestSIgnature";
            this.btnTestSIgnature.Radius = 3;
            this.btnTestSIgnature.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnTestSIgnature.Size = new System.Drawing.Size(80, 24);
            this.btnTestSIgnature.TabIndex = 9;
            this.btnTestSIgnature.Text = "测试签章";
            this.btnTestSIgnature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTestSIgnature.Visible = false;
            this.btnTestSIgnature.Click += new System.EventHandler(this.btnTestSIgnature_Click);
            // 
            // lblEvtaLinMessage
            // 
            this.lblEvtaLinMessage.AutoSize = true;
            this.lblEvtaLinMessage.Location = new System.Drawing.Point(490, 16);
            this.lblEvtaLinMessage.Name = "lblEvtaLinMessage";
            this.lblEvtaLinMessage.Size = new System.Drawing.Size(65, 12);
            this.lblEvtaLinMessage.TabIndex = 5;
            this.lblEvtaLinMessage.Text = "已优化完毕";
            // 
            // lblEvtaLinResult
            // 
            this.lblEvtaLinResult.AutoSize = true;
            this.lblEvtaLinResult.Location = new System.Drawing.Point(71, 16);
            this.lblEvtaLinResult.Name = "lblEvtaLinResult";
            this.lblEvtaLinResult.Size = new System.Drawing.Size(101, 12);
            this.lblEvtaLinResult.TabIndex = 4;
            this.lblEvtaLinResult.Text = "金格签章环境检测";
            this.lblEvtaLinResult.Click += new System.EventHandler(this.lblEvtaLinResult_Click);
            // 
            // pbEvtaLin
            // 
            this.pbEvtaLin.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbEvtaLin.Location = new System.Drawing.Point(38, 11);
            this.pbEvtaLin.Name = "pbEvtaLin";
            this.pbEvtaLin.Size = new System.Drawing.Size(24, 24);
            this.pbEvtaLin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEvtaLin.TabIndex = 3;
            this.pbEvtaLin.TabStop = false;
            // 
            // pnlHardwareCA
            // 
            this.pnlHardwareCA.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlHardwareCA.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlHardwareCA.Controls.Add(this.btnEvsaVelCADriverDown);
            this.pnlHardwareCA.Controls.Add(this.btnTestCA);
            this.pnlHardwareCA.Controls.Add(this.lblEvsaVelCAMessage);
            this.pnlHardwareCA.Controls.Add(this.lblEvsaVelCAResult);
            this.pnlHardwareCA.Controls.Add(this.pbEvsaVelCA);
            this.pnlHardwareCA.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHardwareCA.Location = new System.Drawing.Point(5, 52);
            this.pnlHardwareCA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlHardwareCA.Name = "pnlHardwareCA";
            this.pnlHardwareCA.Size = new System.Drawing.Size(893, 45);
            this.pnlHardwareCA.TabIndex = 37;
            // 
            // btnEvsaVelCADriverDown
            // 
            this.btnEvsaVelCADriverDown.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnEvsaVelCADriverDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvsaVelCADriverDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEvsaVelCADriverDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnEvsaVelCADriverDown.Location = new System.Drawing.Point(782, 10);
            this.btnEvsaVelCADriverDown.Name = "btnEvsaVelCADriverDown";
            this.btnEvsaVelCADriverDown.Radius = 3;
            this.btnEvsaVelCADriverDown.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnEvsaVelCADriverDown.Size = new System.Drawing.Size(80, 24);
            this.btnEvsaVelCADriverDown.TabIndex = 10;
            this.btnEvsaVelCADriverDown.Text = "立即修复";
            this.btnEvsaVelCADriverDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEvsaVelCADriverDown.Visible = false;
            this.btnEvsaVelCADriverDown.Click += new System.EventHandler(this.btnEvsaVelCADriverDown_Click);
            // 
            // btnTestCA
            // 
            this.btnTestCA.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTestCA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestCA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTestCA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTestCA.Location = new System.Drawing.Point(696, 10);
            this.btnTestCA.Name = "btnTestCA";
            this.btnTestCA.Radius = 3;
            this.btnTestCA.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnTestCA.Size = new System.Drawing.Size(80, 24);
            this.btnTestCA.TabIndex = 9;
            this.btnTestCA.Text = "测试CA";
            this.btnTestCA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTestCA.Visible = false;
            this.btnTestCA.Click += new System.EventHandler(this.btnTestCA_Click);
            // 
            // lblEvsaVelCAMessage
            // 
            this.lblEvsaVelCAMessage.AutoSize = true;
            this.lblEvsaVelCAMessage.Location = new System.Drawing.Point(490, 16);
            this.lblEvsaVelCAMessage.Name = "lblEvsaVelCAMessage";
            this.lblEvsaVelCAMessage.Size = new System.Drawing.Size(65, 12);
            this.lblEvsaVelCAMessage.TabIndex = 5;
            this.lblEvsaVelCAMessage.Text = "已优化完毕";
            // 
            // lblEvsaVelCAResult
            // 
            this.lblEvsaVelCAResult.AutoSize = true;
            this.lblEvsaVelCAResult.Location = new System.Drawing.Point(71, 16);
            this.lblEvsaVelCAResult.Name = "lblEvsaVelCAResult";
            this.lblEvsaVelCAResult.Size = new System.Drawing.Size(89, 12);
            this.lblEvsaVelCAResult.TabIndex = 4;
            this.lblEvsaVelCAResult.Text = "天威CA环境检测";
            // 
            // pbEvsaVelCA
            // 
            this.pbEvsaVelCA.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbEvsaVelCA.Location = new System.Drawing.Point(38, 11);
            this.pbEvsaVelCA.Name = "pbEvsaVelCA";
            this.pbEvsaVelCA.Size = new System.Drawing.Size(24, 24);
            this.pbEvsaVelCA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEvsaVelCA.TabIndex = 3;
            this.pbEvsaVelCA.TabStop = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(235)))));
            this.panel8.Location = new System.Drawing.Point(26, 42);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(845, 1);
            this.panel8.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(50, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 25);
            this.label5.TabIndex = 35;
            this.label5.Text = "CA环境检测";
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(5, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(893, 52);
            this.panel9.TabIndex = 42;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.pnlWPS);
            this.panel4.Controls.Add(this.pnlOffice);
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 177);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(898, 10);
            this.panel4.TabIndex = 2;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::EnvironmentalMonitoringTool.Properties.Resources.office;
            this.pictureBox2.Location = new System.Drawing.Point(20, 17);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            // 
            // pnlWPS
            // 
            this.pnlWPS.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlWPS.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlWPS.Controls.Add(this.btnCASetHelp);
            this.pnlWPS.Controls.Add(this.lblWPSMessage);
            this.pnlWPS.Controls.Add(this.lblWPSResult);
            this.pnlWPS.Controls.Add(this.pbWPS);
            this.pnlWPS.Location = new System.Drawing.Point(5, 101);
            this.pnlWPS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlWPS.Name = "pnlWPS";
            this.pnlWPS.Size = new System.Drawing.Size(890, 30);
            this.pnlWPS.TabIndex = 38;
            // 
            // btnCASetHelp
            // 
            this.btnCASetHelp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnCASetHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCASetHelp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCASetHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnCASetHelp.Location = new System.Drawing.Point(782, 3);
            this.btnCASetHelp.Name = "btnCASetHelp";
            this.btnCASetHelp.Radius = 3;
            this.btnCASetHelp.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnCASetHelp.Size = new System.Drawing.Size(80, 24);
            this.btnCASetHelp.TabIndex = 8;
            this.btnCASetHelp.Text = "设置说明";
            this.btnCASetHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCASetHelp.Visible = false;
            this.btnCASetHelp.Click += new System.EventHandler(this.btnCASetHelp_Click);
            // 
            // lblWPSMessage
            // 
            this.lblWPSMessage.AutoSize = true;
            this.lblWPSMessage.Location = new System.Drawing.Point(490, 8);
            this.lblWPSMessage.Name = "lblWPSMessage";
            this.lblWPSMessage.Size = new System.Drawing.Size(65, 12);
            this.lblWPSMessage.TabIndex = 5;
            this.lblWPSMessage.Text = "已优化完毕";
            // 
            // lblWPSResult
            // 
            this.lblWPSResult.AutoSize = true;
            this.lblWPSResult.Location = new System.Drawing.Point(71, 10);
            this.lblWPSResult.Name = "lblWPSResult";
            this.lblWPSResult.Size = new System.Drawing.Size(47, 12);
            this.lblWPSResult.TabIndex = 4;
            this.lblWPSResult.Text = "WPS版本";
            // 
            // pbWPS
            // 
            this.pbWPS.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbWPS.Location = new System.Drawing.Point(38, 3);
            this.pbWPS.Name = "pbWPS";
            this.pbWPS.Size = new System.Drawing.Size(24, 24);
            this.pbWPS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWPS.TabIndex = 3;
            this.pbWPS.TabStop = false;
            // 
            // pnlOffice
            // 
            this.pnlOffice.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlOffice.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlOffice.Controls.Add(this.lblOfficeMessage);
            this.pnlOffice.Controls.Add(this.lblOfficeResult);
            this.pnlOffice.Controls.Add(this.pbOffice);
            this.pnlOffice.Location = new System.Drawing.Point(5, 57);
            this.pnlOffice.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlOffice.Name = "pnlOffice";
            this.pnlOffice.Size = new System.Drawing.Size(890, 30);
            this.pnlOffice.TabIndex = 37;
            // 
            // lblOfficeMessage
            // 
            this.lblOfficeMessage.AutoSize = true;
            this.lblOfficeMessage.Location = new System.Drawing.Point(490, 8);
            this.lblOfficeMessage.Name = "lblOfficeMessage";
            this.lblOfficeMessage.Size = new System.Drawing.Size(65, 12);
            this.lblOfficeMessage.TabIndex = 5;
            this.lblOfficeMessage.Text = "已优化完毕";
            // 
            // lblOfficeResult
            // 
            this.lblOfficeResult.AutoSize = true;
            this.lblOfficeResult.Location = new System.Drawing.Point(71, 10);
            this.lblOfficeResult.Name = "lblOfficeResult";
            this.lblOfficeResult.Size = new System.Drawing.Size(65, 12);
            this.lblOfficeResult.TabIndex = 4;
            this.lblOfficeResult.Text = "office版本";
            // 
            // pbOffice
            // 
            this.pbOffice.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbOffice.Location = new System.Drawing.Point(38, 3);
            this.pbOffice.Name = "pbOffice";
            this.pbOffice.Size = new System.Drawing.Size(24, 24);
            this.pbOffice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbOffice.TabIndex = 3;
            this.pbOffice.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(235)))));
            this.panel7.Location = new System.Drawing.Point(26, 47);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(845, 1);
            this.panel7.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(45, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 25);
            this.label4.TabIndex = 35;
            this.label4.Text = "office环境检测";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnlFramework);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.pnlDSOFile);
            this.panel3.Controls.Add(this.pnlDSOFramer);
            this.panel3.Controls.Add(this.pnlRPC);
            this.panel3.Controls.Add(this.pnlNetWork);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(898, 174);
            this.panel3.TabIndex = 1;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // pnlFramework
            // 
            this.pnlFramework.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlFramework.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlFramework.Controls.Add(this.btnInstallFramework);
            this.pnlFramework.Controls.Add(this.lblFrameworkMessage);
            this.pnlFramework.Controls.Add(this.lblFrameWorkCheck);
            this.pnlFramework.Controls.Add(this.picFrameWorkCheck);
            this.pnlFramework.Location = new System.Drawing.Point(5, 135);
            this.pnlFramework.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlFramework.Name = "pnlFramework";
            this.pnlFramework.Size = new System.Drawing.Size(890, 30);
            this.pnlFramework.TabIndex = 41;
            // 
            // btnInstallFramework
            // 
            this.btnInstallFramework.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnInstallFramework.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstallFramework.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInstallFramework.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnInstallFramework.Location = new System.Drawing.Point(781, 3);
            this.btnInstallFramework.Name = "btnInstallFramework";
            this.btnInstallFramework.Radius = 3;
            this.btnInstallFramework.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnInstallFramework.Size = new System.Drawing.Size(80, 24);
            this.btnInstallFramework.TabIndex = 11;
            this.btnInstallFramework.Text = "立即安装";
            this.btnInstallFramework.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnInstallFramework.Visible = false;
            this.btnInstallFramework.Click += new System.EventHandler(this.btnInstallFramework_Click);
            // 
            // lblFrameworkMessage
            // 
            this.lblFrameworkMessage.AutoSize = true;
            this.lblFrameworkMessage.Location = new System.Drawing.Point(490, 11);
            this.lblFrameworkMessage.Name = "lblFrameworkMessage";
            this.lblFrameworkMessage.Size = new System.Drawing.Size(65, 12);
            this.lblFrameworkMessage.TabIndex = 5;
            this.lblFrameworkMessage.Text = "已优化完毕";
            // 
            // lblFrameWorkCheck
            // 
            this.lblFrameWorkCheck.AutoSize = true;
            this.lblFrameWorkCheck.Location = new System.Drawing.Point(71, 11);
            this.lblFrameWorkCheck.Name = "lblFrameWorkCheck";
            this.lblFrameWorkCheck.Size = new System.Drawing.Size(161, 12);
            this.lblFrameWorkCheck.TabIndex = 4;
            this.lblFrameWorkCheck.Text = ".Net Framework 4.5是否安装";
            // 
            // picFrameWorkCheck
            // 
            this.picFrameWorkCheck.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.picFrameWorkCheck.Location = new System.Drawing.Point(38, 3);
            this.picFrameWorkCheck.Name = "picFrameWorkCheck";
            this.picFrameWorkCheck.Size = new System.Drawing.Size(24, 24);
            this.picFrameWorkCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFrameWorkCheck.TabIndex = 3;
            this.picFrameWorkCheck.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EnvironmentalMonitoringTool.Properties.Resources._base;
            this.pictureBox1.Location = new System.Drawing.Point(20, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            // 
            // pnlDSOFile
            // 
            this.pnlDSOFile.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlDSOFile.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlDSOFile.Controls.Add(this.lblDSOFileMessage);
            this.pnlDSOFile.Controls.Add(this.lblDSOFileResult);
            this.pnlDSOFile.Controls.Add(this.pbDSOFile);
            this.pnlDSOFile.Location = new System.Drawing.Point(5, 214);
            this.pnlDSOFile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlDSOFile.Name = "pnlDSOFile";
            this.pnlDSOFile.Size = new System.Drawing.Size(890, 30);
            this.pnlDSOFile.TabIndex = 39;
            this.pnlDSOFile.Visible = false;
            // 
            // lblDSOFileMessage
            // 
            this.lblDSOFileMessage.AutoSize = true;
            this.lblDSOFileMessage.Location = new System.Drawing.Point(490, 11);
            this.lblDSOFileMessage.Name = "lblDSOFileMessage";
            this.lblDSOFileMessage.Size = new System.Drawing.Size(65, 12);
            this.lblDSOFileMessage.TabIndex = 5;
            this.lblDSOFileMessage.Text = "已优化完毕";
            // 
            // lblDSOFileResult
            // 
            this.lblDSOFileResult.AutoSize = true;
            this.lblDSOFileResult.Location = new System.Drawing.Point(71, 11);
            this.lblDSOFileResult.Name = "lblDSOFileResult";
            this.lblDSOFileResult.Size = new System.Drawing.Size(119, 12);
            this.lblDSOFileResult.TabIndex = 4;
            this.lblDSOFileResult.Text = "dsofile.oxc是否注册";
            // 
            // pbDSOFile
            // 
            this.pbDSOFile.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbDSOFile.Location = new System.Drawing.Point(38, 3);
            this.pbDSOFile.Name = "pbDSOFile";
            this.pbDSOFile.Size = new System.Drawing.Size(24, 24);
            this.pbDSOFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDSOFile.TabIndex = 3;
            this.pbDSOFile.TabStop = false;
            // 
            // pnlDSOFramer
            // 
            this.pnlDSOFramer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlDSOFramer.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlDSOFramer.Controls.Add(this.lblDSOFramerMessage);
            this.pnlDSOFramer.Controls.Add(this.lblDSOFramerResult);
            this.pnlDSOFramer.Controls.Add(this.pbDSOFramer);
            this.pnlDSOFramer.Location = new System.Drawing.Point(9, 174);
            this.pnlDSOFramer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlDSOFramer.Name = "pnlDSOFramer";
            this.pnlDSOFramer.Size = new System.Drawing.Size(890, 30);
            this.pnlDSOFramer.TabIndex = 38;
            this.pnlDSOFramer.Visible = false;
            // 
            // lblDSOFramerMessage
            // 
            this.lblDSOFramerMessage.AutoSize = true;
            this.lblDSOFramerMessage.Location = new System.Drawing.Point(490, 9);
            this.lblDSOFramerMessage.Name = "lblDSOFramerMessage";
            this.lblDSOFramerMessage.Size = new System.Drawing.Size(65, 12);
            this.lblDSOFramerMessage.TabIndex = 5;
            this.lblDSOFramerMessage.Text = "已优化完毕";
            // 
            // lblDSOFramerResult
            // 
            this.lblDSOFramerResult.AutoSize = true;
            this.lblDSOFramerResult.Location = new System.Drawing.Point(71, 11);
            this.lblDSOFramerResult.Name = "lblDSOFramerResult";
            this.lblDSOFramerResult.Size = new System.Drawing.Size(155, 12);
            this.lblDSOFramerResult.TabIndex = 4;
            this.lblDSOFramerResult.Text = "dsoframer.ocx控件是否注册";
            // 
            // pbDSOFramer
            // 
            this.pbDSOFramer.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbDSOFramer.Location = new System.Drawing.Point(38, 4);
            this.pbDSOFramer.Name = "pbDSOFramer";
            this.pbDSOFramer.Size = new System.Drawing.Size(24, 24);
            this.pbDSOFramer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDSOFramer.TabIndex = 3;
            this.pbDSOFramer.TabStop = false;
            // 
            // pnlRPC
            // 
            this.pnlRPC.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlRPC.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlRPC.Controls.Add(this.lblRPCMessage);
            this.pnlRPC.Controls.Add(this.lblRPCResult);
            this.pnlRPC.Controls.Add(this.pbRPC);
            this.pnlRPC.Location = new System.Drawing.Point(5, 95);
            this.pnlRPC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlRPC.Name = "pnlRPC";
            this.pnlRPC.Size = new System.Drawing.Size(890, 30);
            this.pnlRPC.TabIndex = 37;
            // 
            // lblRPCMessage
            // 
            this.lblRPCMessage.AutoSize = true;
            this.lblRPCMessage.Location = new System.Drawing.Point(490, 9);
            this.lblRPCMessage.Name = "lblRPCMessage";
            this.lblRPCMessage.Size = new System.Drawing.Size(65, 12);
            this.lblRPCMessage.TabIndex = 5;
            this.lblRPCMessage.Text = "已优化完毕";
            // 
            // lblRPCResult
            // 
            this.lblRPCResult.AutoSize = true;
            this.lblRPCResult.Location = new System.Drawing.Point(71, 9);
            this.lblRPCResult.Name = "lblRPCResult";
            this.lblRPCResult.Size = new System.Drawing.Size(83, 12);
            this.lblRPCResult.TabIndex = 4;
            this.lblRPCResult.Text = "RPC服务不可用";
            // 
            // pbRPC
            // 
            this.pbRPC.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbRPC.Location = new System.Drawing.Point(38, 3);
            this.pbRPC.Name = "pbRPC";
            this.pbRPC.Size = new System.Drawing.Size(24, 24);
            this.pbRPC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRPC.TabIndex = 3;
            this.pbRPC.TabStop = false;
            // 
            // pnlNetWork
            // 
            this.pnlNetWork.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlNetWork.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlNetWork.Controls.Add(this.lblNetWorkMessage);
            this.pnlNetWork.Controls.Add(this.lblNetWorkResult);
            this.pnlNetWork.Controls.Add(this.pbNetWork);
            this.pnlNetWork.Location = new System.Drawing.Point(5, 52);
            this.pnlNetWork.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlNetWork.Name = "pnlNetWork";
            this.pnlNetWork.Size = new System.Drawing.Size(890, 30);
            this.pnlNetWork.TabIndex = 36;
            // 
            // lblNetWorkMessage
            // 
            this.lblNetWorkMessage.AutoSize = true;
            this.lblNetWorkMessage.Location = new System.Drawing.Point(490, 9);
            this.lblNetWorkMessage.Name = "lblNetWorkMessage";
            this.lblNetWorkMessage.Size = new System.Drawing.Size(65, 12);
            this.lblNetWorkMessage.TabIndex = 5;
            this.lblNetWorkMessage.Text = "已优化完毕";
            // 
            // lblNetWorkResult
            // 
            this.lblNetWorkResult.AutoSize = true;
            this.lblNetWorkResult.Location = new System.Drawing.Point(71, 9);
            this.lblNetWorkResult.Name = "lblNetWorkResult";
            this.lblNetWorkResult.Size = new System.Drawing.Size(53, 12);
            this.lblNetWorkResult.TabIndex = 4;
            this.lblNetWorkResult.Text = "网络连接";
            // 
            // pbNetWork
            // 
            this.pbNetWork.Image = global::EnvironmentalMonitoringTool.Properties.Resources.wait;
            this.pbNetWork.Location = new System.Drawing.Point(38, 3);
            this.pbNetWork.Name = "pbNetWork";
            this.pbNetWork.Size = new System.Drawing.Size(24, 24);
            this.pbNetWork.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNetWork.TabIndex = 3;
            this.pbNetWork.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(235)))));
            this.panel6.Location = new System.Drawing.Point(26, 48);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(845, 1);
            this.panel6.TabIndex = 35;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(45, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(126, 25);
            this.label3.TabIndex = 34;
            this.label3.Text = "基础环境检测";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(898, 3);
            this.progressBar1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnImmediateDetection);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(898, 100);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Image = global::EnvironmentalMonitoringTool.Properties.Resources.check;
            this.pictureBox4.Location = new System.Drawing.Point(10, 9);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(17, 17);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 34;
            this.pictureBox4.TabStop = false;
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::EnvironmentalMonitoringTool.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(870, 2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 3;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            this.picClose.MouseEnter += new System.EventHandler(this.picClose_MouseEnter);
            this.picClose.MouseLeave += new System.EventHandler(this.picClose_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(17, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(335, 28);
            this.label2.TabIndex = 33;
            this.label2.Text = "对软件基础环境、CA环境进行检测";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(29, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 17);
            this.label1.TabIndex = 32;
            this.label1.Text = "环境检测及优化工具";
            // 
            // btnImmediateDetection
            // 
            this.btnImmediateDetection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImmediateDetection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(197)))), ((int)(((byte)(14)))));
            this.btnImmediateDetection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImmediateDetection.FlatAppearance.BorderSize = 0;
            this.btnImmediateDetection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImmediateDetection.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImmediateDetection.ForeColor = System.Drawing.Color.White;
            this.btnImmediateDetection.Location = new System.Drawing.Point(726, 36);
            this.btnImmediateDetection.Name = "btnImmediateDetection";
            this.btnImmediateDetection.Size = new System.Drawing.Size(140, 38);
            this.btnImmediateDetection.TabIndex = 31;
            this.btnImmediateDetection.Text = "检测";
            this.btnImmediateDetection.UseVisualStyleBackColor = false;
            this.btnImmediateDetection.Click += new System.EventHandler(this.btnImmediateDetection_Click);
            // 
            // Prograss_bW
            // 
            this.Prograss_bW.WorkerReportsProgress = true;
            this.Prograss_bW.WorkerSupportsCancellation = true;
            this.Prograss_bW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Prograss_bW_DoWork);
            this.Prograss_bW.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Prograss_bW_ProgressChanged);
            this.Prograss_bW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Prograss_bW_RunWorkerCompleted);
            // 
            // FrmMainNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 741);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMainNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "环境检测及优化工具";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainNew_FormClosed);
            this.Load += new System.EventHandler(this.FrmMainNew_Load);
            this.Shown += new System.EventHandler(this.FrmMainNew_Shown);
            this.panelEx1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pnlDiskEncryption.ResumeLayout(false);
            this.pnlDiskEncryption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDiskEncryption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.pnlFreeDiskSpace.ResumeLayout(false);
            this.pnlFreeDiskSpace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFreeDiskSpace)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlHtmlToWord.ResumeLayout(false);
            this.pnlHtmlToWord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHtmlToWord)).EndInit();
            this.pnlQRCodeSign.ResumeLayout(false);
            this.pnlQRCodeSign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQRCodeSign)).EndInit();
            this.pnlQRCodeCA.ResumeLayout(false);
            this.pnlQRCodeCA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQRCodeCA)).EndInit();
            this.pnlHardwarePDF.ResumeLayout(false);
            this.pnlHardwarePDF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEvtaLin)).EndInit();
            this.pnlHardwareCA.ResumeLayout(false);
            this.pnlHardwareCA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEvsaVelCA)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlWPS.ResumeLayout(false);
            this.pnlWPS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWPS)).EndInit();
            this.pnlOffice.ResumeLayout(false);
            this.pnlOffice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOffice)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlFramework.ResumeLayout(false);
            this.pnlFramework.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFrameWorkCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlDSOFile.ResumeLayout(false);
            this.pnlDSOFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDSOFile)).EndInit();
            this.pnlDSOFramer.ResumeLayout(false);
            this.pnlDSOFramer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDSOFramer)).EndInit();
            this.pnlRPC.ResumeLayout(false);
            this.pnlRPC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRPC)).EndInit();
            this.pnlNetWork.ResumeLayout(false);
            this.pnlNetWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNetWork)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
