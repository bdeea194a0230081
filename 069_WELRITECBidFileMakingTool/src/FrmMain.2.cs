/*
 * Runs the main window of the bid file tool. It hosts the editing, factor, signature and export
 * child forms in panelMain and switches between them from a navigation strip. It also drives
 * import, export, save and shutdown. Import unzips a package on a thread-pool delegate, checks its
 * BidFileBaseInfo.xml against the local copy, swaps it in as the edit folder and then rebuilds
 * price, index and factor state. Generation merges each root node's children into one PDF, records
 * where each child starts, and MergeFactor then moves response items onto those merged pages. The
 * constructor hands delegates from this form to several static controllers, so background work
 * reports its progress and enables or disables the UI through this form. Most shared state lives
 * in the static Consts and BidFileIndexHelper members rather than in fields here.
 */
namespace WELRITEC.BidFileMakingTool
{
    using Comm.Controls.Asynchronous;
    using Comm.Controls.VCL;
    using Comm.Library.AsposeHelper;
    using Comm.Library.AsposeHelper.View;
    using Comm.Library.Log;
    using Comm.Library.XML;
    using WELRITEC.AppFrame.RunParamInfo;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.BaseModel.BidFile;
    using WELRITEC.BidFileBaseData;
    using WELRITEC.BidFileBaseData.Common;
    using WELRITEC.BidFileBaseData.Controller;
    using WELRITEC.BidFileBaseData.View;
    using WELRITEC.BidFileBaseData.View.Control;
    using WELRITEC.BidFileBuilder.Controller;
    using WELRITEC.BidFileBuilder.Interface;
    using WELRITEC.BidFileBuilder.Model;
    using WELRITEC.BidFileBuilder.View;
    using WELRITEC.BidFileMakingTool;
    using WELRITEC.BidFileMakingTool.Common;
    using WELRITEC.BidFileMakingTool.Controller;
    using WELRITEC.BidFileMakingTool.View.Controls;
    using WELRITEC.EditorPlugins;
    using WELRITEC.EncryptAndExport;
    using WELRITEC.EncryptFiles;
    using WELRITEC.EvalFactor.Control;
    using WELRITEC.EvalFactor.View;
    using WELRITEC.EvaluationFactorsModels;
    using WELRITEC.FrmMessageBox;
    using WELRITEC.PDFSignatureLibrary.Control;
    using WELRITEC.Res.Language;
    using WELRITEC.Signatures.View;
    using WELRITEC.UserService;
    using SkinForm.FormUI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using Document = Aspose.Pdf.Document;
    using Page = Aspose.Pdf.Page;

    public partial class FrmMain : FrmSkin
    {
        /// <summary>
        /// Points at ReceiveBidInfo once the constructor runs. It is public so other code can tell
        /// the finish form that files are encrypted without reaching into this form's private
        /// members.
        /// </summary>
        public ReceiveBidInfoHandle receiveBidInfo;
        private Label labTenderNameAndCode;
        private Label lblPrjAndPackName;
        public static bool isInitPriceInfoSuccess = false;
        private PanelEx panelMain;
        private PanelEx pnlBidFileBuilderNavigation;
        private PanelEx pnlEvalNavigation;
        private PanelEx pnlNaviSign;
        private PanelEx pnlEncyAndExport;
        private PanelBuffer panel1;
        private PictureBox pbLogo;
        private Panel panelTop;
        private Panel pnlSave;
        private Panel panel4;
        private Panel panel3;
        private Panel pnlImportFile;
        private Label lblSave;
        private Label label3;
        private Label lblExportBidFile;
        private Label lblImportFile;
        private AsynchLoader ExportFileLoding;
        private ContextMenuStrip menuExport;
        private ToolStripMenuItem tMenuCAExport;
        private PanelEx pnlRed;
        private PanelRound pnlSaveTip;
        private PictureBox pbCloseTip;
        private Label lblSaveTip;
        private PanelEx panelEx3;
        private PanelEx panelEx2;
        private PanelEx panelEx1;
        private ToolStripMenuItem tMenuNoPassExport;
        private PictureBox picBidBuild;
        private Label label2;
        private PictureBox pictureBox4;
        private Label label7;
        private PictureBox pictureBox3;
        private Label label6;
        private PictureBox pictureBox2;
        private Label label5;
        private PanelEx pnlOverAllOper;
        private PanelEx pnlMes;
        private PanelEx pnlOtherMes;
        private Label label1;
        private ContextMenuStrip menuTool;
        private ToolStripMenuItem tsmbBidFileSet;
        /// <summary>
        /// Lock object used by Instance when it constructs the form.
        /// </summary>
        private static readonly object _obj = new object();
        private static FrmMain instance = null;
        /// <summary>
        /// Embedded child forms. Each stays null until something creates it, which is why every use
        /// below is guarded by a null check. The builder form is created on the first
        /// builder-navigation click.
        /// </summary>
        private FrmBidFileBuilderMain frmBidFileBuilderMain = null;
        private FrmFactorMain frmFactorMain = null;
        private FrmSignatureMain frmSignatureMain = null;
        private FrmFinish frmFinish = null;
        /// <summary>
        /// String key of the page being shown. WndProc tests it against "BidFileBuilder" before
        /// hiding the factor search popup. ShowClickForm overwrites it with the target form key.
        /// </summary>
        private string currentForm = string.Empty;
        /// <summary>
        /// Set once a confirmed close starts, so a second close request is refused while the first
        /// one is still saving.
        /// </summary>
        private bool isClosingInProcess = false;
        private System.Timers.Timer timerNetState = null;
        /// <summary>
        /// Tracks which page the user is leaving; IsFormFinish receives it before each switch. The
        /// builder navigation sets it to FrmEncryptionMain, and lblSave_Click only acts when it
        /// holds that value. Import also compares against that value to decide whether to recompose
        /// the PDFs.
        /// </summary>
        private WELRITEC.BidFileBaseData.Common.EnumHelper.FormNameEnum currentFormName = WELRITEC.BidFileBaseData.Common.EnumHelper.FormNameEnum.FrmSignatureModifyView;
        /// <summary>
        /// When false, the import callback runs MergeFactorAndRefreshForm after its compose check.
        /// IsFileNeedCompose resets it to false after it generates.
        /// </summary>
        private bool isWantGenerateWhileImport = false;
        /// <summary>
        /// True while CreateRootNodeAndAppendFile runs. FrmMain_FormClosing refuses to close while
        /// it is set, and the finally block of that method always clears it.
        /// </summary>
        private bool isGenerateInProcess = false;
        /// <summary>
        /// Reusable holder for tip text, which MergeFactorAndRefreshForm replaces with a translated
        /// value when the language helper supports one.
        /// </summary>
        private string lagValue = "";
        private ToolTip tt = new ToolTip();
        /// <summary>
        /// When true, FrmMain_FormClosing skips its confirmation and save path entirely. DefWndProc
        /// sets it when another process reports a BID_SUCCESS status, so that close is silent.
        /// </summary>
        public bool IsBidToolCloseForm = false;
        /// <summary>
        /// Holds the full file path chosen in PreExport's save dialog. The export thread and
        /// asynchLoader_OnThreadMethod both read it afterwards.
        /// </summary>
        private string fileDirectory = "";

        private IContainer components = null;

        /// <summary>
        /// Status token compared against the first segment of the second '|' field of a WM_COPYDATA
        /// payload in DefWndProc.
        /// </summary>
        public const string BID_SUCCESS = "BID_SUCCESS";

        /// <summary>
        /// Win32 imports used by the two MouseDown handlers. Releasing mouse capture and then
        /// sending a system move command lets the borderless form be dragged by its title labels
        /// and panels.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Standard Win32 values. WM_SYSCOMMAND with SC_MOVE + HTCAPTION in wParam starts a window
        /// move as if the caption bar were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Windows sends WM_PARENTNOTIFY to a parent when the mouse is pressed on a child control.
        /// WndProc uses it to notice clicks anywhere in the form.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x0210;

        /// <summary>
        /// WM_COPYDATA carries a string from another process. Only wParam WParam_RUN (0) is decoded
        /// by DefWndProc; any other wParam goes to the base handler.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        private const int WParam_RUN = 0;

        /// <summary>
        /// Lazily creates the single form on first access. The constructor is private, so this
        /// property is the only way to obtain a FrmMain.
        /// </summary>
        public static FrmMain Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new FrmMain();
                    }
                }
                return instance;
            }
        }

        #region 构造函数
        /// <summary>
        /// Order matters here. The designer controls must exist before callbacks that touch them
        /// are handed out. The price info is loaded before the builder page opens, and ShowErrorMsg
        /// ends the process if that load fails. IsNeedCompose runs last because it reads the index
        /// list the builder relies on. Any exception is only logged, so the form can still be shown
        /// in a partly initialised state.
        /// </summary>
        private FrmMain()
        {
            InitializeComponent();
            LogHelper.WriteLog("进入窗口构造函数");
            // Marks the data as changed from the start, so later checks that look at HasDataChange
            // treat the session as modified until ResetLocalVar clears it.
            Consts.HasDataChange = true;
            try
            {
                // Removes a library file from the startup folder if one is present, before any
                // callback is registered.
                string dllPath = Path.Combine(Application.StartupPath, "WELRITEC.BidLibrary.dll");
                if (File.Exists(dllPath))
                {
                    File.Delete(dllPath);
                }
                // Each controller below keeps a delegate into this form. Their background work
                // then reports progress, shows items or toggles the whole UI through these methods
                // rather than through direct references.
                FileGenerateController.ShowAppendFileMessage = ShowAppendFileMessage;
                ExportFileLoding.OnThreadMethod += asynchLoader_OnThreadMethod;
                EncryptFilesHelper.ShowFileNameInEncrypting = ShowFileNameInEncrypting;
                this.receiveBidInfo = ReceiveBidInfo;

                DataCheckController.ShowItem = ShowItem;
                MainFormController.SetMainFormEnabled = SetFormEnabled;

                CtrlBaseTip.SetParentC = SetTipsParent;
                CtrlEncryptTip.SetParentC = SetTipsParent;
                CtrlOpenOtherFileTip.SetParentC = SetTipParent;
                // Centres the form on the primary work area when either coordinate is zero. For
                // example, a 1920x1040 work area and a 1188x819 form give the point
                // ((1920-1188)/2, (1040-819)/2) = (366, 110).
                if (this.Location.X == 0 || this.Location.Y == 0)
                    this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);

                // Runs synchronously despite its name, so the constructor waits for the price
                // tables to load before opening any page.
                InitPriceInfoThread();
                HidePrepareForm();
                // May start a background compose thread if the saved index shows an ungenerated
                // root PDF.
                IsNeedCompose();

                // Old-file cleanup runs on a background thread so it neither delays startup nor
                // keeps the process alive on exit.
                new Thread(new ThreadStart(BidFileIndexHelper.DeleOldFile)) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("主窗体初始化失败！", ex);
            }
        }
        #endregion
        #region 窗体事件和窗体方法
        /// <summary>
        /// Closes the preparation splash once the main form loads. The images folder can override
        /// the designer icon and logo: each file is applied only if it exists, so a missing file
        /// keeps the embedded resource.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            FrmDataPrepare.StopShow();
            this.ControlInvoke(() => this.BringToFront());

            if (File.Exists(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.ico")))
            {
                this.Icon = new Icon(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.ico"));
            }
            if (File.Exists(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.png")))
            {
                pbLogo.BackgroundImage = Image.FromFile(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.png"));
            }
        }

        /// <summary>
        /// The designer sets TopMost so the window first appears above the splash. Clearing it
        /// after the first show lets other windows cover it again.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            this.TopMost = false;
        }

        /// <summary>
        /// Recomputes every layout that depends on width: the navigation strip is centred, the
        /// title labels are re-fitted, and the message panel is centred. For example, a width of
        /// 1188 and the fixed 428-pixel pnlMes put it at x = 380.
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            SetCaptionLocation();
            ShowTitle(Consts.TenderNo, Consts.TenderName, Consts.PackCode, Consts.PackName);
            this.pnlMes.Location = new Point((this.Width - this.pnlMes.Width) / 2, (this.Height - this.pnlMes.Height) / 2);
        }

        /// <summary>
        /// Keeps the builder child informed of the main window's position, which it uses through
        /// ChangeLocation.
        /// </summary>
        private void FrmMain_LocationChanged(object sender, EventArgs e)
        {
            if (this.frmBidFileBuilderMain != null)
                this.frmBidFileBuilderMain.ChangeLocation(this.Location);
        }
        /// <summary>
        /// Unless another process asked for a silent close, the user must confirm. Cancel is set to
        /// true first, so every early return leaves the window open. After the busy checks, the
        /// current node and every other child with OperType "03" are run through IsNodeFinish on
        /// the builder's thread. The index tree is then saved and the process is killed. Saving
        /// must come first because Kill ends the process at once.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IsBidToolCloseForm)
            {
                if (System.Windows.Forms.DialogResult.OK == FrmMessage.Show("您确定要关闭投标文件制作工具吗？", "提示"))
                {
                    e.Cancel = true;

                    // Refuses to close while a close, a PDF generation or a plugin operation is
                    // already running.
                    if (isClosingInProcess || isGenerateInProcess || Consts.IsOperInProcess)
                    {
                        this.ControlInvoke(() => FrmMessage.ShowModal("操作正在进行中，请等待完成后再关闭程序"));
                        return;
                    }
                    isClosingInProcess = true;
                    Consts.CurrentOperType = WELRITEC.BidFileBaseData.MainOperType.退出退出操作;
                    LogHelper.WriteLog("关闭窗体" + BidFileIndexHelper.WantToSaveList.Count);
                    frmBidFileBuilderMain.ControlInvoke(() =>
                    {
                        try
                        {
                            BidFileIndexItem bii = frmBidFileBuilderMain.GetCurrentNode();
                            if (bii != null)
                            {
                                Consts.CurrentOperType = WELRITEC.BidFileBaseData.MainOperType.退出退出操作;
                                bool result = DataCheckController.IsNodeFinish(bii, Consts.CurrentOperType, true);
                            }
                            foreach (BidFileIndexItem bi in BidFileIndexHelper.BidFileIndexItemList)
                            {
                                List<BidFileIndexItem> modified = new List<BidFileIndexItem>();
                                foreach (BidFileIndexItem child in bi.BidFileIndexItemList)
                                {
                                    // Only "03" children other than the current node are checked
                                    // here, because the current node was handled just above with
                                    // the exit operation type. If there is no current node, none
                                    // of the children are checked.
                                    if (child.OperType == "03" && bii != null && bii.Id != child.Id)
                                    {
                                        bool enBold = false;
                                        if (frmBidFileBuilderMain.bidFileIndexItem.Id == child.Id)
                                        {
                                            enBold = true;
                                        }
                                        DataCheckController.IsNodeFinish(child, MainOperType.切换界面操作, enBold);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("关闭窗体时判断编辑栏是否有更改失败", ex);
                        }
                    });
                    // Runs after the checks so that any state they change is persisted before the
                    // process ends.
                    BidFileIndexHelper.SaveBidFileIndexItemTreeList();
                    Process.GetCurrentProcess().Kill();
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.ControlInvoke(FrmDataPrepare.StopShow);
        }

        /// <summary>
        /// The skin passes the tools button's rectangle as the sender, relative to the form. The
        /// menu opens 2 pixels under it. For example, Left 100, Top 50 and a rectangle at (900,10)
        /// sized 24x24 give screen point (1000, 86).
        /// </summary>
        private void FrmMain_ToolsClick(object sender, EventArgs e)
        {
            int splitHeight = 2;
            Rectangle rect = (Rectangle)sender;
            this.menuTool.Show(this.Left + rect.Left, this.Top + rect.Y + rect.Height+ splitHeight);
        }

        /// <summary>
        /// The style dialog's Init runs inside the loading dialog, with the PDF control set up on
        /// the UI thread. If the user accepts, only the first root that has children is marked not
        /// generated before the loop breaks. That single flag is enough for CheckBidListIsChanged
        /// and ShowClickForm to recompose the PDF on the next page switch.
        /// </summary>
        private void tsmbBidFileSet_Click(object sender, EventArgs e)
        {
            FrmBidFileStyle frm = new FrmBidFileStyle();
            FrmLoading.GetInstance.ShowDialog("正在加载配置", () =>
            {
                frm.Init();
                this.ControlInvoke(frm.InitPdfControl);
                FrmLoading.GetInstance.Close();
            }, null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                foreach (BidFileIndexItem item in BidFileIndexHelper.BidFileIndexItemList.Where(c => c.BidFileIndexItemList != null && c.BidFileIndexItemList.Count > 0))
                {
                    item.IsGeneratePDF = false;
                    BidFileIndexHelper.SetFileListIsChange();
                    break;
                }
            }
        }

        /// <summary>
        /// Each navigation handler passes a form key and a Chinese page name, which is used only in
        /// the failure log, to ShowClickForm, where all switch checks happen.
        /// </summary>
        private void lblEvalNavigation_Click(object sender, EventArgs e)
        {
            ShowClickForm(nameof(FrmFactorMain), "指标");

        }

        private void lblSignNavigation_Click(object sender, EventArgs e)
        {
            ShowClickForm(nameof(FrmSignatureMain), "电子签章");
        }

        /// <summary>
        /// Returns to the editing page. On the first call the builder form is created and embedded
        /// in panelMain. Later calls refresh factor bindings if factors changed, reopen each
        /// chapter's file, select the first node and bring the form forward. The save, export and
        /// import buttons are shown only on this page. The finally block always hides the tip that
        /// SwitchPageTips may have opened.
        /// </summary>
        private void lblBidFileBuilderNavigation_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormFinish(currentFormName))
                {
                    return;
                }
                SetActivateStyle(1);
                if (frmBidFileBuilderMain == null)
                {
                    SwitchPageTips("初始化标书制作界面中...");
                    // TopLevel must be false before a Form can be added as a child control of a
                    // panel.
                    frmBidFileBuilderMain = new FrmBidFileBuilderMain
                    {
                        TopLevel = false,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill,
                        Visible = true,
                    };
                    if (!this.panelMain.Controls.Contains(frmBidFileBuilderMain))
                    {
                        this.panelMain.Controls.Add(frmBidFileBuilderMain);
                    }
                }
                else
                {
                    // Factor bindings are rebuilt only when the factor page deleted or modified a
                    // response item; otherwise the existing binding is kept.
                    if (Consts.IsFactorDeleRespItem || Consts.IsFactorModifyRespItem)
                    {
                        frmBidFileBuilderMain.RefreshFactorBind();
                    }
                    OpenBidBuilderMainPDF();
                    frmBidFileBuilderMain.SetSelectFrist();
                    frmBidFileBuilderMain.BringToFront();
                }
                lblSave.Visible = true;
                lblExportBidFile.Visible = true;
                lblImportFile.Visible = true;
                currentForm = "BidFileBuilder";
                currentFormName = WELRITEC.BidFileBaseData.Common.EnumHelper.FormNameEnum.FrmEncryptionMain;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("切换文件制作失败", ex);
            }
            finally
            {
                SetTipHide();
            }
        }
        /// <summary>
        /// Import runs in stages. A busy check comes first, then a file dialog on the UI thread.
        /// The package is unzipped through a delegate's BeginInvoke, so the check, directory swap
        /// and reload all run on a pool thread. Every UI call in the callback therefore goes
        /// through ControlInvoke. The main form stays disabled from here until the callback's
        /// finally block re-enables it, and early returns inside the try still reach that block.
        /// </summary>
        private void lblImportFile_Click(object sender, EventArgs e)
        {
            try
            {

                if (HasOperInProcess())
                {
                    this.ControlInvoke(() => FrmMessage.ShowModal("当前还有操作在进行中，请完成后再执行导入"));
                    return;
                }
                OpenFileDialog openFileDialog = BidFileIndexHelper.OpenFileSelectDialog();
              
                if (openFileDialog == null || string.IsNullOrEmpty(openFileDialog.FileName)) return;
                string fileName = openFileDialog.FileName;
                // Unzips into a sibling of the edit folder, named by the current time down to
                // ten-thousandths of a second and ending with a separator. The live edit folder is
                // left untouched until the package has been checked.
                string unZipFile = Path.Combine(Path.GetDirectoryName(Consts.BidEditPath), DateTime.Now.ToString("yyyyMMddHHmmssffff")) + Path.DirectorySeparatorChar;
                CtrlBaseTip.Instance.ShowMes("正在打开文件，请稍后...");
                MainFormController.SetMainFormEnable(false);
                Func<string, string, bool> action = UnZipFiles;
                action.BeginInvoke(openFileDialog.FileName, unZipFile, (ar) =>
                {
                    bool completeResult = action.EndInvoke(ar);
                    CtrlBaseTip.Instance.ShowMes("解压文件成功");
                    if (!completeResult)
                    {
                        this.ControlInvoke(() => FrmMessage.ShowModal("投标文件打开失败，请确保导入的是正确的投标文件。"));
                        SetTipHide();
                        MainFormController.SetMainFormEnable(true);
                    }
                    else
                    {
                        try
                        {
                            // A DocProps.xml at the top of the unzipped folder is what marks the
                            // package as a bid file; without it the user is told no system file
                            // was found.
                            if (File.Exists(Path.Combine(unZipFile, "DocProps.xml")))
                            {
                                CtrlBaseTip.Instance.ShowMes("校验文件中...");
                                string filePath = Path.Combine(unZipFile, "BidFileBaseInfo.xml");
                                string filePathLocal = Path.Combine(Consts.BidEditPath, "BidFileBaseInfo.xml");
                                // Both the package's and the local BidFileBaseInfo.xml are needed,
                                // because the import is allowed only when they describe the same
                                // project.
                                if (!File.Exists(filePath) || !File.Exists(filePathLocal))
                                {

                                    this.ControlInvoke(() => FrmMessage.ShowModal("导入失败！" + Environment.NewLine + "原因：用于校验文件信息的文件缺失，无法判断您导入的文件与本项目（包件）的信息相符！"));
                                    return;
                                }
                                BidFileBaseInfo bidFileBaseInfo = XmlSerializerHelper.DeserializerFromFile<BidFileBaseInfo>(filePath);
                                BidFileBaseInfo localBaseInfo = XmlSerializerHelper.DeserializerFromFile<BidFileBaseInfo>(filePathLocal);
                                // Tender number, pack id, pack flag, make type and stage must all
                                // match. If either file fails to deserialise, the import is
                                // rejected through the else branch below.
                                if (bidFileBaseInfo != null && localBaseInfo != null && bidFileBaseInfo.TenderNoNumber == localBaseInfo.TenderNoNumber
                                    && bidFileBaseInfo.PackId == localBaseInfo.PackId && bidFileBaseInfo.IsPack == localBaseInfo.IsPack
                                    && bidFileBaseInfo.BidFileMakeType == localBaseInfo.BidFileMakeType && bidFileBaseInfo.StageId == localBaseInfo.StageId)
                                {
                                    CtrlBaseTip.Instance.ShowMes("校验文件成功");
                                    // When CompareFile reports that newer local files exist, the
                                    // user must answer Yes. The answer is read on the UI thread
                                    // and captured through the closure so the pool thread can act
                                    // on it.
                                    if (BidFileIndexHelper.CompareFile(unZipFile))
                                    {
                                        DialogResult result = DialogResult.No;
                                        this.ControlInvoke(() =>
                                        {
                                            result = FrmMessage.Show("当前存在比将要导入的文件更新的文件，是否继续？", "提示", FrmMessageType.YesNo);
                                        });
                                        if (!(DialogResult.Yes == result))
                                        {
                                            return;
                                        }
                                    }
                                    CtrlBaseTip.Instance.ShowMes("关闭界面引用中...");
                                    // Open PDF views are closed before the folders are moved, so
                                    // no file inside the edit folder is still held open during the
                                    // move.
                                    this.ControlInvoke(CloseMainFormPDF);
                                    CtrlBaseTip.Instance.ShowMes("关闭界面引用成功");
                                    CtrlBaseTip.Instance.ShowMes("拷贝文件到编辑目录中...");
                                    // The current edit folder is renamed to a sibling named by the
                                    // time to the second, not deleted. The unzipped folder then
                                    // takes over the edit path, so the previous data stays on disk
                                    // beside it.
                                    Directory.Move(Consts.BidEditPath, Path.Combine(Path.GetDirectoryName(Consts.BidEditPath), DateTime.Now.ToString("yyyyMMddHHmmss")));
                                    Directory.Move(unZipFile, Consts.BidEditPath);
                                    CtrlBaseTip.Instance.ShowMes("拷贝文件到编辑目录成功");
                                    CtrlBaseTip.Instance.ShowMes("重新设置链表绑定中...");
                                    BidFileIndexHelper.ReBindList();
                                    BidFileIndexHelper.ReBindComposeList();
                                    CtrlBaseTip.Instance.ShowMes("重新设置链表绑定成功");
                                    //重新设置启动参数
                                    ResetStartArgs();
                                    CtrlBaseTip.Instance.ShowMes("导入报价信息中...");
                                    // Price tables are reloaded from the new folder. On failure
                                    // ShowErrorMsg shows a dialog and terminates the application,
                                    // so import does not continue with missing prices.
                                    if (!StartUpController.InitializePriceInfo(Consts.BidEditPath + "\\BidPriceTableIndex.xml", out string pinfo, out string ptype))
                                    {
                                        ShowErrorMsg(pinfo, ptype);
                                    }
                                    //判断是否包含价格的标段文件
                                    foreach (var rootNode in BidFileIndexHelper.BidFileIndexItemList.Where(c => c.IsRootContainPrice))
                                    {
                                        foreach (var child in rootNode.BidFileIndexItemList.Where(c => c.IsBidPriceFile && c.ChapterType == "BidPrice" && !c.IsOtherFile))
                                        {
                                            IPluginInterfaceBase plugin = child.Editor as IPluginInterfaceBase;
                                            if (plugin != null)
                                            {
                                                Consts.BidPriceEditor = child.Editor;
                                            }
                                            if (Consts.BidPriceEditor != null && plugin != null)
                                            {
                                                this.ControlInvoke(() =>
                                                {
                                                    string dllIndex = MainController.GetDllName("price", out string localfilePath);
                                                    Dictionary<string, string> paramaterDict = new Dictionary<string, string>();
                                                    MainController.transferMessage = TransferMessage;
                                                    MainController.SetupDllParams(localfilePath, paramaterDict, 1);
                                                    if (!plugin.InitData(Consts.BidEditPath, child, paramaterDict, new TransferMessageHandle(TransferMessage), null))
                                                    {
                                                        this.ControlInvoke(() => FrmMessage.ShowModal("报价表初始化失败！"));
                                                        LogHelper.WriteLog("报价表初始化失败");
                                                        return;
                                                    }
                                                    CtrlBaseTip.Instance.ShowMes("导入报价信息成功...");
                                                    this.ControlInvoke(() => FrmMessage.ShowModal("导入完成后请确认报价信息！"));
                                                    Consts.EditorsDic.Add(Guid.NewGuid().ToString("N"), plugin);
                                                    child.Editor = plugin;
                                                });
                                            }
                                        }
                                    }
                                    //没问题了，可以正式赋值
                                    ResetLocalVar();
                                    // Recomposing runs synchronously on this pool thread when the
                                    // page being left is not the one the builder navigation marks.
                                    // Otherwise the builder page handles its own state.
                                    if (currentFormName != EnumHelper.FormNameEnum.FrmEncryptionMain)
                                    {
                                        IsFileNeedCompose();
                                    }
                                    if (!isWantGenerateWhileImport)
                                    {
                                        MergeFactorAndRefreshForm();
                                    }
                                }
                                else
                                {
                                    this.ControlInvoke(() =>
                                    {
                                        // Picks the most specific reason. Any mismatch in tender,
                                        // pack, pack flag or stage gives the project message. A
                                        // make-type-only mismatch names both types through
                                        // GetBidTypeName. Missing base info gives the generic
                                        // message.
                                        if (bidFileBaseInfo != null && localBaseInfo != null)
                                        {
                                            if ((bidFileBaseInfo.TenderNoNumber != localBaseInfo.TenderNoNumber) ||
                                                (bidFileBaseInfo.PackId != localBaseInfo.PackId) ||
                                                (bidFileBaseInfo.IsPack != localBaseInfo.IsPack) ||
                                                (bidFileBaseInfo.StageId != localBaseInfo.StageId))
                                            {
                                                FrmMessage.ShowModal("导入失败！" + Environment.NewLine + "只能导入与本项目（包件）信息相符的文件,请检查项目编号、标段编号等信息是否相符！");
                                            }
                                            else if (bidFileBaseInfo.BidFileMakeType != localBaseInfo.BidFileMakeType)
                                            {
                                                FrmMessage.ShowModal("导入失败！" + Environment.NewLine +"【"+ GetBidTypeName(localBaseInfo.BidFileMakeType) + "】中不能导入【" + GetBidTypeName(bidFileBaseInfo.BidFileMakeType) + "】文件，请核对后再试！");
                                            }
                                        }
                                        else
                                        {
                                            FrmMessage.ShowModal("导入失败！" + Environment.NewLine + "只能导入与本项目（包件）信息相符的文件！");
                                        }
                                    });
                                }
                            }
                            else
                            {
                                this.ControlInvoke(() => FrmMessage.ShowModal("未找到系统文件，请重试或选择其他文件"));
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("校验投标文件失败", ex);
                        }
                        finally
                        {
                            SetTipHide();
                            MainFormController.SetMainFormEnable(true);
                        }
                    }
                }, null);

            }
            catch (PathTooLongException pathEx)
            {
                // Reached when building the unzip path or opening the dialog throws before the
                // background work starts; the user is asked to choose a shorter working path.
                LogHelper.WriteLog("解压时出错：", pathEx);
                this.ControlInvoke(() => FrmMessage.ShowModal("您当前的工作路径太长，导致您无法导入，请重新设置工作路径后再试。"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("解压时出错：", ex);
                this.ControlInvoke(() => FrmMessage.ShowModal("当前还有操作在进行中，请完成后再执行导入"));
            }
        }

       

        /// <summary>
        /// Export runs on a new foreground thread so the UI stays responsive. When a service fee is
        /// required, it must have status "01" or "02". The working drive needs at least 1 GB free.
        /// PreExport must return a target path, then ExportFiles writes the package. Every early
        /// return in the try still passes through the finally block, which re-enables the form and
        /// hides the tip.
        /// </summary>
        private void lblExportBidFile_Click(object sender, EventArgs e)
        {
            CtrlBaseTip.Instance.ShowMes("准备中...");
            MainFormController.SetMainFormEnable(false);
            new System.Threading.Thread(()=> {
                try
                {
                    if (Consts.IsNeedBidServiceFee == "01")
                    {
                        if (Consts.BidServiceFeeStatus != "01" && Consts.BidServiceFeeStatus != "02")
                        {
                            this.ControlInvoke(() => { FrmMessage.ShowModal("投标服务费未缴纳，请关闭此窗口程序，到 ‘我的项目’ 完成支付后再执行导出！"); });
                            MainFormController.SetMainFormEnable(true);
                            CtrlBaseTip.Instance.HideMes();
                            return;
                        }
                    }


                    if (!IsHaveEnoughSize())
                    {
                        string disName = Directory.GetDirectoryRoot(Consts.BidEditPath);
                        this.ControlInvoke(() => FrmMessage.ShowModal("您的工作磁盘区“" + disName + "”剩余空间已不足1GB，无法正常导出！"));
                        MainFormController.SetMainFormEnable(true);
                        CtrlBaseTip.Instance.HideMes();
                        return;
                    }
                    if (!PreExport())
                        return;
                    CtrlBaseTip.Instance.ShowMes("执行导出中...");
                    bool result = BidFileIndexHelper.ExportFiles(fileDirectory);
                    CtrlBaseTip.Instance.ShowMes("导出完成...");
                    if (result)
                    {
                        this.ControlInvoke(() => FrmMessage.ShowModal("导出成功!"));
                    }
                    else
                    {
                        this.ControlInvoke(() => FrmMessage.ShowModal("导出失败！"));
                    }
                }
                catch (Exception ex) 
                {
                    LogHelper.WriteLog("主界面导出失败！", ex);
                    this.ControlInvoke(() => FrmMessage.ShowModal("导出失败!"));
                }
                finally
                {
                    MainFormController.SetMainFormEnable(true);
                    CtrlBaseTip.Instance.HideMes();
                }
            }).Start();

        }

        /// <summary>
        /// Saves the chapter open in the builder. It does nothing unless the builder page is active
        /// and no plugin operation is running. A successful SaveData marks the file list and data
        /// as changed. It also resets the merged root's signature, watermark and generated flags
        /// and saves them, which forces the merged PDF to be rebuilt and signed again. If the
        /// editor is not a plugin, nothing is saved, but the form is still re-enabled.
        /// </summary>
        private void lblSave_Click(object sender, EventArgs e)
        {
            if (Consts.IsOperInProcess)
            {
                this.ControlInvoke(() => FrmMessage.ShowModal("操作正在进行中，请等待完成后再关闭程序"));
                return;
            }
            if (this.currentFormName != WELRITEC.BidFileBaseData.Common.EnumHelper.FormNameEnum.FrmEncryptionMain)
                return;
            MainFormController.SetMainFormEnable(false);
            Consts.CurrentOperType = WELRITEC.BidFileBaseData.MainOperType.章节保存操作;
            BidFileIndexItem bii = null;
            if (frmBidFileBuilderMain != null)
            {
                bii = frmBidFileBuilderMain.GetCurrentNode();
            }
            if (bii == null)
            {
                MainFormController.SetMainFormEnable(true);
                return;
            }
            if (bii.Editor != null)
            {
                IPluginInterfaceBase editor = bii.Editor as IPluginInterfaceBase;
                if (editor != null)
                {
                    if (editor.SaveData())
                    {
                        BidFileIndexHelper.SetFileListIsChange();
                        Consts.HasDataChange = true;
                        //保存后需要将根节点的签章、水印和生成状态重置，重新生成时需要重新判断
                        BidFileIndexItem rootItem = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.IsRootNode);
                        if (rootItem != null)
                        {
                            rootItem.IsHaveSignature = "false";
                            rootItem.IsHaveWaterMark = "false";
                            rootItem.IsGeneratePDF = false;
                            BidFileIndexHelper.SaveBidComposeFileIndexItemList();
                        }
                    }
                }
            }
            MainFormController.SetMainFormEnable(true);
        }

        private void pbCloseTip_Click(object sender, EventArgs e)
        {
            timerNetState.Stop();
        }

        /// <summary>
        /// Shows the pack code and name when a pack id exists, otherwise the tender code and name,
        /// for 3 seconds. An active tooltip is hidden first so the new text replaces it.
        /// </summary>
        private void lblPrjAndPackName_MouseHover(object sender, EventArgs e)
        {
            string tip = !string.IsNullOrEmpty(Consts.PackId) ? Consts.PackCode + Consts.PackName : Consts.TenderNo + Consts.TenderName;
            if (tt.Active)
            {
                tt.Hide(lblPrjAndPackName);
            }
            tt.Show(tip, lblPrjAndPackName, 3000);
        }

        private void label4_MouseHover(object sender, EventArgs e)
        {
            if (tt.Active)
            {
                tt.Hide(labTenderNameAndCode);
            }
            tt.Show(Consts.TenderNo + Consts.TenderName, labTenderNameAndCode, 3000);
        }

        /// <summary>
        /// Loads the saved merged-file index at startup. An empty or unreadable list triggers a
        /// background compose. Otherwise the first root item with a .pdf file that is not marked
        /// generated triggers one compose and stops the scan. If the index file is missing, nothing
        /// is composed.
        /// </summary>
        private void IsNeedCompose()
        {
            try
            {
                string indexPath = Path.Combine(Consts.BidEditPath, Consts.BidFileIndexXml);
                if (File.Exists(indexPath))
                {
                    BidFileIndexHelper.RootItemAndAttachmentItemList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(indexPath, Consts.BidFileRootName);
                    if (BidFileIndexHelper.RootItemAndAttachmentItemList == null || BidFileIndexHelper.RootItemAndAttachmentItemList.Count <= 0)
                    {
                        ComposePdf();
                    }
                    else
                    {
                        foreach (BidFileIndexItem bii in BidFileIndexHelper.RootItemAndAttachmentItemList)
                        {
                            if (Path.GetExtension(bii.FileName.Value).ToLower().Contains(".pdf") && !bii.IsGeneratePDF && bii.IsRootNode)
                            {
                                ComposePdf();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("程序初始化判断是否需要合成文件出错！", ex);
            }
        }
        #endregion
        /// <summary>
        /// Runs on the AsynchLoader's worker. ExportBidFiles writes to fileDirectory and returns a
        /// message on failure. The loader is hidden and the result is shown on the UI thread, which
        /// is also where the form is re-enabled.
        /// </summary>
        private void asynchLoader_OnThreadMethod()
        {
            bool result = true;
            string message = "";

            result = ExportBidFiles(true, fileDirectory, ref message);
            this.ControlInvoke(() =>
            {
                this.ExportFileLoding.Visible = false;
                if (result)
                {
                    FrmMessage.Instance.ShowMessageBox("您好，您已成功导出电子投标文件", Consts.ApplicationName);
                }
                else
                {
                    FrmMessage.Instance.ShowMessageBox("导出失败：" + message);
                }
                WELRITEC.BidFileBaseData.View.Control.CtrlBaseTip.Instance.HideMes();
                WELRITEC.BidFileBaseData.Controller.MainFormController.SetMainFormEnable(true);
            });
        }
        private void ShowAppendFileMessage(string tips)
        {
            this.ControlInvoke(() => CtrlBaseTip.Instance.ShowMes(tips));
        }
        private void ShowFileNameInEncrypting(string fileName, int encryptFileCount)
        {
            this.ControlInvoke(() => CtrlBaseTip.Instance.ShowMes("正在导出：" + fileName));
        }
        /// <summary>
        /// The message text is not read; the call only tells an existing finish form that files are
        /// now encrypted.
        /// </summary>
        private void ReceiveBidInfo(string mes)
        {
            if (this.frmFinish != null)
            {
                frmFinish.SetFilesEncrypted();
            }
        }
        private void ShowItem(BidFileIndexItem bii) { if (this.frmBidFileBuilderMain != null) this.frmBidFileBuilderMain.ShowItem(bii); }
        /// <summary>
        /// Handed to MainFormController. It toggles the navigation strip, the operation buttons and
        /// the builder's side panels together, and each toggle is marshalled to its control's
        /// thread.
        /// </summary>
        private void SetFormEnabled(bool isShow)
        {
            SetNavigatePanelEnable(isShow);
            SetOperButtonEnabled(isShow);
            SetBidFileBuilderEnabled(isShow);
        }
        /// <summary>
        /// Tip controls call these to find their host panel. The base and encrypt tips live in
        /// pnlMes, while the open-other-file tip adds itself to pnlOtherMes when a control is
        /// passed.
        /// </summary>
        private Control SetTipsParent() {
            return this.pnlMes;
        }
        private Control SetTipParent(Control cc) {
            if(cc != null)
            this.pnlOtherMes.Controls.Add(cc);
            return this.pnlOtherMes;
        }
        /// <summary>
        /// Both handlers start a native window move so the caption-less form can be dragged by its
        /// title labels.
        /// </summary>
        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #region 帮助方法
        #region 窗口右上角布局方法


        /// <summary>
        /// Centres the fixed 542-pixel navigation strip, so a 1188-pixel form puts it at x = 323.
        /// </summary>
        private void SetCaptionLocation()
        {
            panel1.Location = new Point((Width - panel1.Width) / 2, panel1.Location.Y);
        }

        /// <summary>
        /// Fits the project (and, for packs, the pack) title into the header, leaving a 150-pixel
        /// margin. Overflow is measured in widths of one CJK glyph, and that many characters are
        /// cut from the middle of the name and replaced by "...". The width is never taken below
        /// MinimumSize, so the layout is computed for at least 1024 pixels even when the form is
        /// narrower.
        /// </summary>
        private void ShowTitle(string prjcode, string prjname, string packcode, string packname)
        {

            int currentWidth = (this.Width < this.MinimumSize.Width ? this.MinimumSize.Width : this.Width);
            string prjcodename = "[" + prjcode + "]" + prjname;

            Graphics measureString = this.labTenderNameAndCode.CreateGraphics();
            SizeF wordSize = measureString.MeasureString("文", this.labTenderNameAndCode.Font);
            SizeF prjSize = measureString.MeasureString(prjcodename, this.labTenderNameAndCode.Font);

            // With IsPack "00" only the project label is used, centred across the width. For
            // example, a 1038-pixel label and a 1200-pixel text with 12-pixel glyphs give an
            // overflow of 162/12 = 13.5, which Convert.ToInt32 rounds to even as 14. In a
            // 40-character name, characters 13 to 26 become "...".
            if (Consts.IsPack == "00")
            {
                labTenderNameAndCode.Width = currentWidth - 150;
                labTenderNameAndCode.Left = 50;
                lblPrjAndPackName.Visible = false;
                labTenderNameAndCode.TextAlign = ContentAlignment.MiddleCenter;
                if (prjSize.Width >= labTenderNameAndCode.Width - 10)
                {
                    int prjcodeLength = prjcode.Length + 2;//加2是为了一个空格和补充一个字符
                    float textLengthOverX = prjSize.Width - labTenderNameAndCode.Width;
                    int count = Math.Min(Convert.ToInt32(textLengthOverX / wordSize.Width), prjname.Length);
                    string need = count > 0 ? prjname.Substring((prjname.Length - count) / 2, count) : string.Empty;
                    labTenderNameAndCode.Text = count > 0 ? prjcodename.Replace(need, "...") : prjcodename;
                }
                else
                {
                    labTenderNameAndCode.Text = prjcodename;
                }
            }
            else
            {
                string packcodename = "[" + packcode + "]" + packname;
                SizeF pacSize = measureString.MeasureString(packcodename, this.labTenderNameAndCode.Font);

                // When both texts do not fit, the pack label first gets two thirds of the space,
                // e.g. (1188-150)/3*2 = 692. Its name is cut by the overflow plus 3 characters,
                // and the label is shrunk to the measured result. The project label gets whatever
                // width remains and is trimmed the same way. If the two widths add up exactly to
                // the space, neither branch runs and the labels keep their previous text and
                // width.
                if (pacSize.Width + prjSize.Width > currentWidth - 150)
                {
                    this.lblPrjAndPackName.Width = (currentWidth - 150) / 3 * 2;
                    float textLengthOverX = pacSize.Width - lblPrjAndPackName.Width;
                    int count = Convert.ToInt32(textLengthOverX / wordSize.Width);
                    if (count > 0)
                    {
                        int length = packname.Length - count - 3;
                        if (count > 0 && length > 0)
                        {
                            int startIndex = (packname.Length - count - 3) / 2;
                            if ((packname.Length - startIndex - count - 3) > 0)
                            {
                                string need = packname.Substring(startIndex, count + 3);
                                this.lblPrjAndPackName.Text = packcodename.Replace(need, "...");
                            }
                            else
                            {
                                this.lblPrjAndPackName.Text = packcodename;
                            }
                        }
                        else
                        {
                            this.lblPrjAndPackName.Text = packcodename;
                        }
                    }
                    else
                    {
                        this.lblPrjAndPackName.Text = packcodename;
                    }
                    SizeF shSize = measureString.MeasureString(this.lblPrjAndPackName.Text, this.lblPrjAndPackName.Font);
                    this.lblPrjAndPackName.Width = Convert.ToInt32(shSize.Width);

                    labTenderNameAndCode.Width = currentWidth - 150 - this.lblPrjAndPackName.Width;

                    float textLengthOverX0 = prjSize.Width - labTenderNameAndCode.Width;
                    int count0 = Convert.ToInt32(textLengthOverX0 / wordSize.Width);
                    if (count0 > 0)
                    {
                        int length = prjname.Length - count0 - 3;
                        if (count0 > 0 && length > 0)
                        {
                            int startIndex = (prjname.Length - count0 - 3) / 2;
                            if ((prjname.Length - startIndex - count0 - 3) > 0)
                            {
                                string need = prjname.Substring(startIndex, count0 + 3);
                                this.labTenderNameAndCode.Text = prjcodename.Replace(need, "...");
                                this.labTenderNameAndCode.Text = this.labTenderNameAndCode.Text.Substring(0, this.labTenderNameAndCode.Text.Length);
                            }
                            else
                            {
                                this.labTenderNameAndCode.Text = prjcodename;
                            }
                        }
                        else
                        {
                            this.labTenderNameAndCode.Text = prjcodename;
                        }
                    }
                    else
                    {
                        this.labTenderNameAndCode.Text = prjcodename;
                    }
                }
                else if (pacSize.Width + prjSize.Width < currentWidth - 150)
                {
                    this.labTenderNameAndCode.Text = prjcodename;
                    this.labTenderNameAndCode.Width = Convert.ToInt32(prjSize.Width);
                    lblPrjAndPackName.Text = packcodename;
                    lblPrjAndPackName.Width = Convert.ToInt32(pacSize.Width) + 10;
                }
                // The pair is centred when more than 50 pixels would be left on each side, e.g.
                // (1038-300-200)/2 = 269. If the right edge plus 21 pixels would pass the form
                // width, or the gap is smaller, both labels are pinned to start at x = 50.
                if ((currentWidth - 150 - labTenderNameAndCode.Width - lblPrjAndPackName.Width) / 2 > 50)
                {
                    labTenderNameAndCode.Location = new Point((currentWidth - 150 - labTenderNameAndCode.Width - lblPrjAndPackName.Width) / 2, labTenderNameAndCode.Location.Y);
                    lblPrjAndPackName.Location = new Point(labTenderNameAndCode.Location.X + labTenderNameAndCode.Width, labTenderNameAndCode.Location.Y - 1);
                    if ((labTenderNameAndCode.Location.X + labTenderNameAndCode.Width + lblPrjAndPackName.Width + 21) > currentWidth)//21是描述的偏移量大概这样，2和1
                    {
                        labTenderNameAndCode.Location = new Point(50, labTenderNameAndCode.Location.Y);
                        lblPrjAndPackName.Location = new Point(50 + labTenderNameAndCode.Width, labTenderNameAndCode.Location.Y);
                    }
                }
                else
                {
                    labTenderNameAndCode.Location = new Point(50, labTenderNameAndCode.Location.Y);
                    lblPrjAndPackName.Location = new Point(50 + labTenderNameAndCode.Width, labTenderNameAndCode.Location.Y);
                }
            }
            // The measuring Graphics comes from CreateGraphics and must be disposed here.
            measureString.Dispose();
        }
        #endregion
        #region 价格文件
        /// <summary>
        /// Price tables load only when the make-type parameter includes "03". A failed load shows
        /// an error and ends the application through ShowErrorMsg.
        /// </summary>
        private void InitPriceInfoThread()
        {
            if (!Consts.ParamMakeType.Contains("03"))
            {
                return;
            }
            string reslult;
            if (!StartUpController.InitializePriceInfo(Consts.BidEditPath + "\\BidPriceTableIndex.xml", out reslult, out string type))
            {
                ShowErrorMsg(reslult, type);
            }
            LogHelper.WriteLog(" 初始化报价报表  ——   完成");
        }
        /// <summary>
        /// Clears TopMost on the preparation window so the modal error is not hidden behind it. The
        /// dialog shown depends on the failure type, and an unknown type shows no dialog.
        /// Environment.Exit always follows, so any price-init failure ends the application.
        /// </summary>
        private void ShowErrorMsg(string msg, string type)
        {
            this.ControlInvoke(() =>
            {
                if (FrmDataPrepare.Instance != null) FrmDataPrepare.Instance.TopMost = false;
                switch (type)
                {
                    case "Remake":
                        FrmErrorMessage.ShowFileLoseErrorModal(msg);
                        break;
                    case "NotfindIndex":
                        FrmErrorMessage.ShowPriceErrorModal(msg);
                        break;
                    case "XMLDataCreate":
                        FrmErrorMessage.ShowXMLErrorModal(msg);
                        break;
                }
                Environment.Exit(0);
            });
        }
        #endregion
        #region 等待本地响应文件解析窗口
        /// <summary>
        /// Opens the editing page by calling its navigation handler directly. The builder then
        /// exists, so it receives the TransferMessage callback, and the title is laid out for the
        /// first time.
        /// </summary>
        private void HidePrepareForm()
        {
            this.ControlInvoke(() =>
            {
                lblBidFileBuilderNavigation_Click(null, null);
                if (this.frmBidFileBuilderMain != null)
                {
                    this.frmBidFileBuilderMain.transferMessage = TransferMessage;
                }
                SetCaptionLocation();
                ShowTitle(Consts.TenderNo, Consts.TenderName, Consts.PackCode, Consts.PackName);
            });
        }
        /// <summary>
        /// Plugins report their state as text, compared case-insensitively. "processing" disables
        /// the whole UI and marks an operation in progress, which blocks save, import and close.
        /// "success" also persists the change through SetAttrAfterPluginHasChange. "failed",
        /// "initsuccess" and "initfailed" only re-enable the form. "closebindfactorview" closes the
        /// builder's bind view. Any other message is ignored.
        /// </summary>
        private void TransferMessage(object message)
        {
            if (message != null)
            {
                if ((message.ToString().ToLower() == "success"))
                {
                    SetAttrAfterPluginHasChange();
                    MainFormController.SetMainFormEnable(true);
                    Consts.IsOperInProcess = false;
                }
                else if ((message.ToString().ToLower() == "failed"))
                {
                    MainFormController.SetMainFormEnable(true);
                    Consts.IsOperInProcess = false;
                }
                else if ((message.ToString().ToLower() == "processing"))
                {
                    MainFormController.SetMainFormEnable(false);
                    Consts.IsOperInProcess = true;
                }
                else if ((message.ToString().ToLower() == "initsuccess"))
                {
                    MainFormController.SetMainFormEnable(true);
                    Consts.IsOperInProcess = false;
                }
                else if ((message.ToString().ToLower() == "initfailed"))
                {
                    MainFormController.SetMainFormEnable(true);
                    Consts.IsOperInProcess = false;
                }
                else if (message.ToString().ToLower() == "closebindfactorview")
                {
                    if (frmBidFileBuilderMain != null)
                        frmBidFileBuilderMain.CloseBindView();
                }
            }
        }
        /// <summary>
        /// After a plugin saves, the data is marked changed and flagged for encryption. The merged
        /// root is marked unsigned, unwatermarked and not generated, and both the compose list and
        /// the tree are written out, so the next page switch rebuilds the merged PDF.
        /// </summary>
        private static void SetAttrAfterPluginHasChange()
        {
            Consts.HasDataChange = true;
            BidFileIndexHelper.SetDocPropEncryptAttr(true);
            BidFileIndexItem rootNode = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.IsRootNode);
            if (rootNode != null)
            {
                rootNode.IsHaveSignature = "false";
                rootNode.IsHaveWaterMark = "false";
                rootNode.IsGeneratePDF = false;
                BidFileIndexHelper.SaveBidComposeFileIndexItemList();
            }
            BidFileIndexHelper.SaveBidFileIndexItemTreeList();
            BidFileIndexHelper.SetFileListIsChange();
        }
        #endregion
        #region 处理投标状态
        /// <summary>
        /// Each setter marshals to the thread that owns its control, so controllers may call these
        /// from worker threads.
        /// </summary>
        private void SetNavigatePanelEnable(bool p)
        {
            this.panelTop.ControlInvoke(() => this.panelTop.Enabled = p);
        }
        private void SetOperButtonEnabled(bool isShow)
        {
            this.pnlOverAllOper.ControlInvoke(() => this.pnlOverAllOper.Enabled = isShow);
        }
        private void SetBidFileBuilderEnabled(bool isShow)
        {
            if (this.frmBidFileBuilderMain != null)
            {
                this.frmBidFileBuilderMain.ControlInvoke(() => this.frmBidFileBuilderMain.SetLeftAndRightControlEnabled(isShow));
            }
        }
        #endregion
        #region 生成PDF文件并保存相关数据
        /// <summary>
        /// Progress text is shown only when the caller asked for tips; otherwise generation runs
        /// silently.
        /// </summary>
        private void SetGenerateTip(bool isShowTip, string text)
        {
            if (isShowTip)
            {
                this.ControlInvoke(() => CtrlBaseTip.Instance.ShowMes(text));
            }
        }
        private void SetTipHide()
        {
            this.ControlInvoke(() => CtrlBaseTip.Instance.HideMes());
        }
        /// <summary>
        /// 创建根节点并追加文件，然后保存相关文件
        /// </summary>
        /// <param name="isShowTip"></param>
        /// <returns></returns>
        private bool CreateRootNodeAndAppendFile(bool isShowTip)
        {
            // Rebuilds RootItemAndAttachmentItemList from scratch. For each root with children,
            // the open PDFs are closed, the children are appended in order to a new document, and
            // bookmarks are added. The document is saved as <FileId>.pdf in the edit folder,
            // disposed, and the root's entry is recorded. Roots without children add no entry.
            // Afterwards the index XML and tree are rewritten, response items are collected if a
            // list exists, and MergeFactor remaps them onto the new page numbers. Any exception
            // becomes a message and a false result.
            try
            {
                isGenerateInProcess = true;
                Consts.IsRespItemChanged = true;
                BidFileIndexHelper.RootItemAndAttachmentItemList = new List<BidFileIndexItem>();
                int bidCoverPageCount = 0;
                foreach (BidFileIndexItem rootNode in BidFileIndexHelper.BidFileIndexItemList)
                {
                    //处理根节点，生成根节点的PDF文件，并进行文件追加，生成文件
                    #region 1
                    SetGenerateTip(isShowTip, string.Format("正在生成{0}文件中", rootNode.Name));
                    // A root keeps its FileId across rebuilds, so the merged file is overwritten
                    // in place. A new 32-character GUID is used only the first time.
                    rootNode.FileId = string.IsNullOrEmpty(rootNode.FileId) ? Guid.NewGuid().ToString("N") : rootNode.FileId;
                    int gfPageNum = 0;
                    string gfFilePath = Path.Combine(Consts.BidEditPath, rootNode.FileId + ".pdf");
                    rootNode.PageNumInGenerateFile = 1;
                    if (rootNode.BidFileIndexItemList != null && rootNode.BidFileIndexItemList.Count > 0)
                    {
                        this.ControlInvoke(CloseMainFormPDF);
                        Document generateDoc = AsposePdfHelper.CreatePdf();
                        if (generateDoc == null) { return false; }
                        // Fails before appending anything if the children's recorded page counts
                        // add up to more than the limit. For example, chapters of 1,500 and 600
                        // pages total 2,100, which fails against a limit of 2,000.
                        if (rootNode.BidFileIndexItemList.Sum(c => c.PageCount) > Consts.GenerateFileCountLimit)
                        {
                            SetGenerateFailed(string.Format("文件总页数超过{0}页，合成文档失败。请重新整合数据后再重试", Consts.GenerateFileCountLimit), generateDoc);
                            return false;
                        }
                        #region 1.1
                        int nodeIndex = 0;
                        IAsposePdfController pdfCtrl = new ProxyPdfController(PdfController.Instance);
                        #endregion
                        try
                        {
                        #region 1.2
                        // The Where predicate does the work: enumerating it calls AppendFileToPdf
                        // for each child in order. The first child whose append fails is yielded,
                        // so the loop body returns false at once. Children after it are never
                        // touched, and when all succeed the body never runs.
                        foreach (BidFileIndexItem item in rootNode.BidFileIndexItemList.Where(c => !AppendFileToPdf(rootNode, c, generateDoc, ref nodeIndex, ref gfPageNum, ref bidCoverPageCount)))
                        {
                            return false;
                        }
                        #endregion
                        #region 1.5
                        //添加书签
                        BidFileIndexItem rootNodeClone = BidFileIndexItem.Clone(rootNode);
                        if (!GenerateBookMark(rootNodeClone, generateDoc, pdfCtrl, isShowTip))
                        {
                            return false;
                        }
                        #endregion 
                        #region 1.7
                        SetGenerateTip(isShowTip, "正在将文件保存到本地");
                        generateDoc.Save(gfFilePath, Aspose.Pdf.SaveFormat.Pdf);
                        }
                        catch
                        {
                            generateDoc.Dispose();
                            throw;
                        }
                        if (generateDoc != null)
                            generateDoc.Dispose();
                        // Memory is reclaimed after each root, before the next merged document is
                        // built.
                        EmptyMemory.ClearMemory();
                        // gfPageNum now holds the page count after the last append, and that value
                        // becomes the root's PageCount.
                        RefreshRootInfo(rootNode, gfFilePath, gfPageNum);
                        #endregion
                    }
                    #endregion
                }
                #region 调整编制信息XML
                SetGenerateTip(isShowTip, "请稍后...");
                ItemListController.RegenerateBidFileIndexXml();
                BidFileIndexHelper.SaveBidFileIndexItemTreeList();
                // The response-item list is rebuilt from the factors and saved only when one is
                // already loaded.
                if (Consts.ListRespItem != null)
                {
                    Consts.ListRespItem = GetAllItemResp();
                    EvalFactorHelper.Instance().SaveRespItemList(Consts.ListRespItem);
                }
                //合并响应点和指标
                MergeFactor();
                #endregion
                return true;
            }
            catch (OutOfMemoryException oex)
            {
                // Very large merges surface as OutOfMemoryException and get their own message
                // asking the user to reduce PDF size or pages.
                LogHelper.WriteLog("合成PDF失败", oex);
                this.ControlInvoke(() => FrmMessage.ShowModal("您当前的投标文档总页数太多或章节中PDF文件太大，请适当减少PDF的页数或大小。"));
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合成PDF失败", ex);
                this.ControlInvoke(() => FrmMessage.ShowModal("合成PDF失败,请关闭投标文件制作工具再试"));
                return false;
            }
            finally
            {
                // Always clears the generation flag and hides the tip, whichever return path was
                // taken.
                isGenerateInProcess = false;
                SetTipHide();
            }
        }
        /// <summary>
        /// 在最终生成的PDF文件追加文件，如果追加的是PDF，则直接追加；如果是附件，则只追加一个封面
        /// </summary>
        /// <param name="rootNode">根节点</param>
        /// <param name="item">要追加的节点</param>
        /// <param name="targetPdf">生成文件</param>
        /// <param name="nodeIndex">文件插入的页数</param>
        /// <param name="gfPageNum">文件在生成文件中的位置</param>
        /// <returns></returns>
        private bool AppendFileToPdf(BidFileIndexItem rootNode, BidFileIndexItem item, Document targetPdf, ref int nodeIndex, ref int gfPageNum, ref int bidCoverPageCount)
        {
            // Closes the child's editor document on the UI thread first, so its file can be read.
            // A child with no file name or FileId throws, and the caller's handler turns that into
            // a failure message. PDF chapters and "EQ_" chapters are merged from <FileId>.pdf.
            // Other files are added as attachments, and a deep copy with its mapped Type joins
            // RootItemAndAttachmentItemList. A missing source file is skipped without failing and
            // without setting a start page.
            this.ControlInvoke(() => { (item.Editor as IPluginInterfaceBase)?.CloseDoc(); });
            if (string.IsNullOrEmpty(item.FileName.Value) || string.IsNullOrEmpty(item.FileId))
            {
                throw new Exception((string)item.Name + " 相关文件无法对应，请重新编辑数据导入或者生成");
            }
            string fileName;
            string sourceFile;
            string fileEx = Path.GetExtension(item.FileName).ToLower();
            if (fileEx == ".pdf" || (item.ChapterType != null && item.ChapterType.StartsWith("EQ_")))
            {
                fileName = item.FileId + ".pdf";
                sourceFile = Path.Combine(Consts.BidEditPath, fileName);
                if (File.Exists(sourceFile))
                {
                    if (FileGenerateController.AddFileToDocument(targetPdf, nodeIndex, sourceFile, item, rootNode, true))
                    {
                        nodeIndex++;
                        item.IsNeedMerge = "false";
                        // The child starts on the page after everything merged so far. For
                        // example, with 12 pages already present it starts on page 13, and after
                        // appending 5 pages gfPageNum becomes 17 for the next child.
                        item.PageNumInGenerateFile = gfPageNum + 1;
                    }
                    else
                    {
                        SetGenerateFailed("追加" + item.Name.Value + "失败", targetPdf);
                        return false;
                    }
                }
            }
            else
            {
                fileName = item.FileId + fileEx;
                sourceFile = Path.Combine(Consts.BidEditPath, fileName);
                if (File.Exists(sourceFile))
                {
                    if (FileGenerateController.AddAttachmentFile(targetPdf, nodeIndex, sourceFile, item, rootNode, true))
                    {
                        BidFileIndexItem attachmentNode = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(item);
                        attachmentNode.Type = BidFileIndexHelper.GetTypeFromPType(attachmentNode.Type);
                        BidFileIndexHelper.RootItemAndAttachmentItemList.Add(attachmentNode);
                        item.PageNumInGenerateFile = gfPageNum + 1;
                        nodeIndex++;
                    }
                    else
                    {
                        SetGenerateFailed("追加附件" + item.Name.Value + "失败", targetPdf);
                        return false;
                    }
                }
            }
            // Reads the document's real page count after each child rather than adding up the
            // items' PageCount values.
            gfPageNum = targetPdf.Pages == null ? 0 : targetPdf.Pages.Count;
            return true;
        }
        /// <summary>
        /// 生成目录
        /// </summary>
        /// <param name="rootNode">目录</param>
        /// <param name="targetPdf">目录页数</param>
        /// <param name="iAsposePdf">pdf接口</param>
        /// <param name="isShowTip">是否显示tip</param>
        /// <param name="gfPageNum">当前文件页数</param>
        /// <param name="bidCoverPageCount"></param>
        /// <param name="tocPageCount"></param>
        /// <returns></returns>
        private bool GenerateCatalogue(BidFileIndexItem rootNode, Document targetPdf, IAsposePdfController iAsposePdf, bool isShowTip, int gfPageNum, int bidCoverPageCount, out int tocPageCount)
        {
            // Inserts the table of contents after the cover pages. ProcessParagraphs lays out the
            // inserted content so the page count is real. The TOC size is the new count minus the
            // pages present before, e.g. 43 - 40 = 3.
            SetGenerateTip(isShowTip, "开始生成目录");
            tocPageCount = 0;
            //增加目录
            string message;
            if (iAsposePdf.InsertPageHeading(targetPdf, rootNode.BidFileIndexItemList, bidCoverPageCount + 1, 1, out message))
            {
                targetPdf.ProcessParagraphs();
                tocPageCount = targetPdf.Pages.Count - gfPageNum;
                SetGenerateTip(isShowTip, "设置目录页成功");
            }
            else
            {
                SetGenerateFailed("设置目录页失败", targetPdf);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 生成书签
        /// </summary>
        /// <returns></returns>
        private bool GenerateBookMark(BidFileIndexItem rootNode, Document targetPdf, IAsposePdfController iAsposePdf, bool isShowTip)
        {
            // Bookmarks need at least one child. An empty list fails with a message and disposes
            // the document through SetGenerateFailed.
            SetGenerateTip(isShowTip, "开始设置书签");
            var childList = BidFileIndexItem.Clone(rootNode.BidFileIndexItemList);
            if (childList.Count == 0)
            {
                SetGenerateFailed("设置书签成功失败：招标文件无数据", targetPdf);
                return false;
            }
            string message;
            if (iAsposePdf.AddBookmarkToFile(targetPdf, childList, out message))
            {
                SetGenerateTip(isShowTip, "设置书签成功");
            }
            else
            {
                SetGenerateFailed("设置书签成功失败：" + message, targetPdf);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置页眉页脚
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="targetPdf"></param>
        /// <param name="isShowTip"></param>
        /// <param name="bidCoverPageCount"></param>
        /// <param name="tocPageCount"></param>
        /// <returns></returns>
        private bool GenerateHeaderFooter(BidFileIndexItem rootNode, Document targetPdf, bool isShowTip, int bidCoverPageCount, int tocPageCount)
        {
            // Builds page-keyed first-level and second-level title maps, then stamps headers and
            // footers. Any failure disposes the document and returns false.
            Dictionary<int, string> firstLevelTitle = new Dictionary<int, string>();
            Dictionary<int, string> secondLevelTitle = new Dictionary<int, string>();
            GetTitleInfo(rootNode.BidFileIndexItemList, tocPageCount, firstLevelTitle, secondLevelTitle, bidCoverPageCount);
            SetGenerateTip(isShowTip, "正在设置页眉页脚");
            if (SetHeaderFooterInfo(targetPdf, firstLevelTitle, secondLevelTitle))
            {
                SetGenerateTip(isShowTip, "设置页眉页脚成功");
            }
            else
            {
                SetGenerateFailed("设置页眉页脚失败", targetPdf);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取各页眉内容
        /// </summary>
        /// <param name="bidFileIndexItemList">子项目列表</param>
        /// <param name="tocPageCount">目录占的页</param>
        /// <param name="firstLevelTitle">一级页眉内容</param>
        /// <param name="secondLevelTitle">二级页眉内容</param>
        private void GetTitleInfo(List<BidFileIndexItem> bidFileIndexItemList, int tocPageCount, Dictionary<int, string> firstLevelTitle, Dictionary<int, string> secondLevelTitle,int bidCoverCount)
        {
            // Chapter numbers start after the TOC and cover, each counting one when present. Each
            // chapter's start page is shifted by the TOC length in place, so calling this twice
            // shifts it twice. Numbering uses the item's position in the full list, including
            // skipped cover and catalogue items. For example, index 1 with both present gives
            // "3.". Sub-item titles are numbered by the running count of all second-level titles,
            // so the numbering continues across chapters. Two titles on the same page make
            // Dictionary.Add throw.
            int startNumber = (tocPageCount > 0 ? 1 : 0) + (bidCoverCount > 0 ? 1 : 0);
            foreach (var item in bidFileIndexItemList)
            {
                if (item.ChapterType != Consts.BidCoverNodeName && item.ChapterType != Consts.BidCatalogueNodeName)
                {
                    item.PageNumInGenerateFile += tocPageCount;
                    if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                    {
                        string firstTitle = (bidFileIndexItemList.IndexOf(item) + startNumber) + ".";
                        firstLevelTitle.Add(item.PageNumInGenerateFile, firstTitle + " " + (string)item.Name);

                        if (item.ChapterType != Consts.EnterpriseQualificationNodeName)
                        {
                            foreach (var subItem in item.BidFileIndexItemList)
                            {
                                if (subItem.PageNumInGenerateFile > 0)
                                {
                                    // A sub-item's page is relative to its parent chapter, so
                                    // parent start 20 and sub-item page 4 put its header on page
                                    // 23.
                                    int gfPageNumber = item.PageNumInGenerateFile + subItem.PageNumInGenerateFile - 1;
                                    secondLevelTitle.Add(gfPageNumber, firstTitle + (secondLevelTitle.Count + 1) + ".  " + (string)subItem.Name);
                                }
                            }
                        }
                    }
                    else
                    {
                        //目录肯定是有子项的，因此这里不再考虑目录节点，再需要的时候，可以用(tocPageCount > 0 ? 1 : 0)来代替startNumber
                        firstLevelTitle.Add(item.PageNumInGenerateFile, (bidFileIndexItemList.IndexOf(item) + startNumber) + ". " + (string)item.Name);
                    }
                }
            }
        }

        /// <summary>
        /// 设置页眉页脚
        /// </summary>
        /// <param name="generateDoc">生成的文档</param>
        /// <param name="firstLevelTitle">一级页眉</param>
        /// <param name="secondLevelTitle">二级页眉</param>
        /// <returns></returns>
        private bool SetHeaderFooterInfo(Document generateDoc, Dictionary<int, string> firstLevelTitle, Dictionary<int, string> secondLevelTitle)
        {
            // Pages up to the page before the first chapter title, such as the cover and TOC, get
            // neither header nor footer. For example, a first title on page 5 leaves pages 1 to 4
            // bare. The first pass writes headers, with F001 for the chapter title and F002 for
            // the section title. The second pass writes footers with the page number and the total
            // page count.
            try
            {
                //目录
                int tocEndPageNumber = 0;
                int pageCount = generateDoc.Pages.Count;
                if (firstLevelTitle != null && firstLevelTitle.Count > 0)
                {
                    tocEndPageNumber = firstLevelTitle.Keys.First() - 1;
                }

                foreach (Page currentPage in generateDoc.Pages)
                {//先生成其余章节的页眉
                    int pagenumber = generateDoc.Pages.IndexOf(currentPage);
                    Dictionary<string, string> headerContent = new Dictionary<string, string>();
                    if (firstLevelTitle.ContainsKey(pagenumber))
                    {
                        headerContent.Add("F001", firstLevelTitle[pagenumber]);
                        if (secondLevelTitle.ContainsKey(pagenumber))
                        {
                            headerContent.Add("F002", secondLevelTitle[pagenumber]);
                        }
                    }
                    else if (secondLevelTitle.ContainsKey(pagenumber))
                    {
                        headerContent.Add("F002", secondLevelTitle[pagenumber]);
                    }
                    if (currentPage.Number > tocEndPageNumber)
                    {
                        AsposePdfHelper.SetHeaderInfo(currentPage, headerContent);
                    }
                }
                foreach (Page currentPage in generateDoc.Pages)
                {
                    int pagenumber = currentPage.Number;
                    Dictionary<string, string> headerContent = new Dictionary<string, string>();
                    if (firstLevelTitle.ContainsKey(pagenumber))
                    {
                        headerContent.Add("F001", firstLevelTitle[pagenumber]);
                        if (secondLevelTitle.ContainsKey(pagenumber))
                        {
                            headerContent.Add("F002", secondLevelTitle[pagenumber]);
                        }
                    }
                    else if (secondLevelTitle.ContainsKey(pagenumber))
                    {
                        headerContent.Add("F002", secondLevelTitle[pagenumber]);
                    }
                    if (currentPage.Number > tocEndPageNumber)
                    {
                        int currentPageNumber = generateDoc.Pages.IndexOf(currentPage);
                        AsposePdfHelper.SetFooterInfo(currentPage, pagenumber, pageCount);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置页眉页脚出错", ex);
                return false;
            }
        }

        private void RefreshRootInfo(BidFileIndexItem rootNode, string filePath, int pageCount)
        {
            // When the merged file exists, the root takes its size, name and page count, is marked
            // generated but unsigned and unwatermarked, and joins the list. Passing the same
            // FileId twice changes no ids, but ChangeFactorFileId still drops entries without
            // OriginalFileId and rewrites the response file. If the file is missing, the root and
            // any root entry of the same Type already listed are cleared, with FileSize set to -1.
            if (File.Exists(filePath))
            {
                #region 同步响应点的FileId
                ChangeFactorFileId(rootNode.FileId, rootNode.FileId);
                #endregion
                rootNode.PageCount = pageCount;
                rootNode.FileSize = new FileInfo(filePath).Length;
                rootNode.FileName = Path.GetFileName(filePath);
                rootNode.IsHaveWaterMark = "false";
                rootNode.IsHaveSignature = "false";
                rootNode.IsGeneratePDF = true;
                BidFileIndexHelper.RootItemAndAttachmentItemList.Add(rootNode);
            }
            else
            {
                rootNode.FileId = string.Empty;
                rootNode.FileSize = -1;
                rootNode.FileName = string.Empty;
                rootNode.PageCount = 0;
                if (BidFileIndexHelper.RootItemAndAttachmentItemList != null && BidFileIndexHelper.RootItemAndAttachmentItemList.Count > 0)
                {
                    BidFileIndexItem bii = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(c => c.Type == rootNode.Type && c.IsRootNode);
                    if (bii != null)
                    {
                        bii.FileId = string.Empty;
                        bii.FileSize = -1;
                        bii.FileName = string.Empty;
                        bii.PageCount = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Flattens the response items of every factor bound to any child node into one list, in
        /// tree order.
        /// </summary>
        private List<RespItemInfo> GetAllItemResp()
        {
            List<RespItemInfo> result = new List<RespItemInfo>();
            foreach (var rootNode in BidFileIndexHelper.BidFileIndexItemList)
            {
                foreach (var childNode in rootNode.BidFileIndexItemList)
                {
                    List<EvaluationFactors.Factor> evalgFactors = EvalFactorHelper.Instance().GetFactors(childNode);
                    if (evalgFactors != null && evalgFactors.Count > 0)
                    {
                        foreach (var evalFactor in evalgFactors)
                        {
                            if (evalFactor.RespItemsList != null && evalFactor.RespItemsList.Count > 0)
                            {
                                result.AddRange(evalFactor.RespItemsList);
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Shows the failure on the UI thread, then disposes the document, so a caller that returns
        /// false afterwards must not use the document again.
        /// </summary>
        public void SetGenerateFailed(string msg, Document generateDoc)
        {
            this.ControlInvoke(() => FrmMessage.ShowModal(msg));
            if (generateDoc != null)
                generateDoc.Dispose();
        }
        /// <summary>
        /// 改变响应点的FileId
        /// </summary>
        /// <param name="oldFileId">原来的文件FiledId</param>
        /// <param name="newFileId">最终大文件的FileId</param>
        private void ChangeFactorFileId(string oldFileId, string newFileId)
        {
            // Reads the response-item XML, drops every item with no OriginalFileId, rewrites
            // FileId values equal to the old id, and saves the file. If the file is missing,
            // nothing happens. Any error, including a file that does not deserialise, is only
            // logged.
            try
            {
                string path = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                if (!File.Exists(path))
                {
                    return;
                }
                List<RespItemInfo> respItemInfos = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(path, "respItems");
                respItemInfos.RemoveAll(c => string.IsNullOrEmpty(c.OriginalFileId));
                foreach (var respItem in respItemInfos)
                {
                    if (respItem.FileId == oldFileId)
                    {
                        respItem.FileId = newFileId;
                    }
                }
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(respItemInfos, "respItems", path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合并响应点失败", ex);
            }
        }
        #endregion
        #region 导入PDF文件完成解析文件并刷新窗口
        /// <summary>
        /// After an import, the stored launch arguments are parsed again and recorded, so values
        /// that StartUpController derives from them are refreshed. Nothing runs when there are no
        /// arguments.
        /// </summary>
        private static void ResetStartArgs()
        {
            if (Consts.StartArgs != null && Consts.StartArgs.Length > 0)
            {
                CtrlBaseTip.Instance.ShowMes("初始化启动参数中...");

                UrlProtocolParams.Params.Clear();
                UrlProtocolParams.ParseUrlProtocolParams(Consts.StartArgs);
                StartUpController.RecordStartupParameters();
                CtrlBaseTip.Instance.ShowMes("初始化启动参数成功");
            }
        }

        /// <summary>
        /// Each tip uses the translated text under ShowMes1 or ShowMes2 when the language helper
        /// supports translation, and falls back to the built-in Chinese text otherwise. MergeFactor
        /// runs before the child forms are refreshed, so the refreshed views see remapped pages.
        /// </summary>
        private void MergeFactorAndRefreshForm()
        {
            lagValue = "重新设置指标绑定中...";
            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("ShowMes1", lagValue);
            }
            CtrlBaseTip.Instance.ShowMes(lagValue);
            MergeFactor();
            lagValue = "重新设置指标绑定成功";
            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("ShowMes2", lagValue);
            }
            CtrlBaseTip.Instance.ShowMes(lagValue);
            CtrlBaseTip.Instance.ShowMes("刷新窗体中...");
            RefreshForm();
            CtrlBaseTip.Instance.ShowMes("刷新窗体成功");
        }
        /// <summary>
        /// Runs on the import callback thread. If no root item has a .pdf file, or a root PDF is
        /// not marked generated, it disables the form, composes synchronously, remaps factors,
        /// refreshes the views and re-enables the form.
        /// </summary>
        private void IsFileNeedCompose()
        {
            bool result = false;
            foreach (BidFileIndexItem bii in BidFileIndexHelper.RootItemAndAttachmentItemList)
            {
                if (!Path.GetExtension(bii.FileName.Value).ToLower().Contains(".pdf"))
                {
                    continue;
                }
                if (bii.IsRootNode)
                {
                    result = true;
                    break;
                }
            }
            if (!result)
            {//没有生成PDF
                MainFormController.SetMainFormEnable(false);
                CreateRootNodeAndAppendFile(true);
                isWantGenerateWhileImport = false;
                MergeFactorAndRefreshForm();
                MainFormController.SetMainFormEnable(true);
            }
            else
            {//生成了PDF
                foreach (BidFileIndexItem bii in BidFileIndexHelper.RootItemAndAttachmentItemList)
                {
                    if (!Path.GetExtension(bii.FileName.Value).ToLower().Contains(".pdf"))
                    {
                        continue;
                    }
                    if (!bii.IsGeneratePDF && bii.IsRootNode)
                    {
                        MainFormController.SetMainFormEnable(false);
                        CreateRootNodeAndAppendFile(true);
                        isWantGenerateWhileImport = false;
                        MergeFactorAndRefreshForm();
                        MainFormController.SetMainFormEnable(true);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 刷新窗体
        /// </summary>
        private void RefreshForm()
        {
            // Reinitialises only the child forms that already exist, on the UI thread.
            this.ControlInvoke(() =>
            {
                if (this.frmBidFileBuilderMain != null)
                    this.frmBidFileBuilderMain.Init(false);
                if (this.frmFactorMain != null)
                    this.frmFactorMain.InitFactor(false);
                if (this.frmSignatureMain != null)
                    this.frmSignatureMain.InitSignature(false);
            });
        }
        /// <summary>
        ///  解压
        /// </summary>
        /// <param name="zipPath"></param>
        /// <param name="unZipPath"></param>
        private bool UnZipFiles(string zipPath, string unZipPath)
        {
            CtrlBaseTip.Instance.ShowMes("开始解压文件...");
            return BidFileIndexHelper.UnZipFile(zipPath, unZipPath);
        }

        /// <summary>
        /// 是否存在在执行的操作
        /// </summary>
        /// <returns></returns>
        private bool HasOperInProcess()
        {
            return Consts.IsOperInProcess;
        }
        /// <summary>
        /// 导入文件后，重新初始化变量
        /// </summary>
        private void ResetLocalVar()
        {
            // Clears the pending-init list and the change flags after a successful import, so the
            // imported data counts as unmodified and the next page switch starts clean.
            BidFileIndexHelper.WantInitAfterFileListChangeList.Clear();
            Consts.HasDataChange = false;
            Consts.HasBandFactorInEditor = false;
            Consts.IsFactorDeleRespItem = false;
            Consts.IsBillChange = false;
            Consts.QualNotShowSaveMes = false;
            Consts.IsBillNotShowSaveMes = false;
            Consts.IsBillInitInNaviSwitch = false;
            Consts.IsFactorModifyRespItem = false;
            Consts.IsRespItemChanged = false;
            Consts.CurrentOperType = WELRITEC.BidFileBaseData.MainOperType.切换界面操作;
        }
        #endregion
        #region 根据投标状态切换窗体
        /// <summary>
        /// Closes the document views of the factor, signature and builder forms that exist.
        /// </summary>
        private void CloseMainFormPDF()
        {
            if (this.frmFactorMain != null)
                this.frmFactorMain.CloseDoc();
            if (this.frmSignatureMain != null)
                this.frmSignatureMain.CloseDoc();
            if (this.frmBidFileBuilderMain != null)
                this.frmBidFileBuilderMain.CloseDoc();
        }
        private void CloseAllPDF()
        {
            // For every root with children, it closes the three form views and each child editor's
            // document on the UI thread. The form views are closed again for each such root.
            foreach (BidFileIndexItem item in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                {
                    this.ControlInvoke(CloseMainFormPDF);
                    item.BidFileIndexItemList.ForEach(c => this.ControlInvoke(() => { (c.Editor as IPluginInterfaceBase)?.CloseDoc(); }));
                }
            }
        }
        /// <summary>
        /// Asks each chapter plugin to reopen its file, which undoes CloseAllPDF when returning to
        /// the editing page.
        /// </summary>
        private void OpenBidBuilderMainPDF()
        {
            foreach (var rootNode in BidFileIndexHelper.BidFileIndexItemList.Where(c => c.BidFileIndexItemList != null && c.BidFileIndexItemList.Count > 0))
            {
                foreach (var item in rootNode.BidFileIndexItemList)
                {
                    this.ControlInvoke(() =>
                   {
                       IPluginInterfaceBase plugin = item.Editor as IPluginInterfaceBase;
                       if (plugin != null)
                       {
                           plugin.SendMessage(new BroadcastMsg { Action = WELRITEC.EditorPlugins.ActionTypeEnum.OpenFile });
                       }
                   });
                }
            }
        }
        /// <summary>
        /// Turns a make-type code into a display name. Any code not listed, including an empty one,
        /// falls back to the full combined name.
        /// </summary>
        private string GetBidTypeName(string bidMakeType)
        {
            string result = "";
            switch (bidMakeType)
            {
                case "01":
                    result = "商务标";
                    break;
                case "02":
                    result = "技术标";
                    break;
                case "03":
                    result = "价格标";
                    break;
                case "01,02":
                    result = "商务技术标";
                    break;
                default:
                    result = "商务技术价格标";
                    break;
            }
            return result;
        }
        #endregion
        #endregion
        #region 重写WndProc方法用于关闭相应功能的提示
        protected override void WndProc(ref Message m)
        {
            // Only WM_PARENTNOTIFY for this form's own handle is handled. On the editing page, the
            // factor search popup is hidden unless the mouse is inside its search box or its
            // button rectangle, so a click elsewhere dismisses it. The message is always passed on
            // to the base handler.
            if (m.HWnd == this.Handle)
            {
                if (m.Msg == WM_PARENTNOTIFY)//切换的时候，
                {
                    if (this.currentForm == "BidFileBuilder" && this.frmBidFileBuilderMain != null)
                    {
                        if (!(this.frmBidFileBuilderMain.RFSearchRectangle.Contains(MousePosition) || this.frmBidFileBuilderMain.RFButtonRectangle.Contains(MousePosition)))
                            this.frmBidFileBuilderMain.ctrlFactorAndResp1.ctrlFactorToSearch1.Visible = false;
                    }
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        protected override void DefWndProc(ref Message m)
        {
            // Reads WM_COPYDATA sent by another process. The string is split at '!' (the text
            // after it is kept separately), then at '|'. The status is the text before '/' in the
            // second field. For example, "x|BID_SUCCESS/1|y" gives status BID_SUCCESS, which sets
            // the silent-close flag and closes the form. Errors such as a null payload are only
            // logged.
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    try
                    {
                        switch (m.WParam.ToInt32())
                        {
                            case WParam_RUN:
                                WindowsMessageItem messageItem = new WindowsMessageItem();
                                Type messageType = messageItem.GetType();
                                messageItem = (WindowsMessageItem)m.GetLParam(messageType);
                                string data = messageItem.lpData;
                                string[] parts = null;
                                string extraInfo = "";
                                if (data.Contains("!"))
                                {
                                    parts = data.Split('!')[0].Split('|');
                                    extraInfo = data.Split('!')[1];
                                }
                                else
                                {
                                    parts = data.Split('|');
                                }
                                string part1 = "";
                                string part2 = "";
                                string part3 = "";
                                string part4 = "";
                                if (parts.Length >= 1) part1 = parts[0];
                                if (parts.Length >= 2) part2 = parts[1];
                                if (parts.Length >= 3) part3 = parts[2];
                                if (parts.Length >= 4) part4 = parts[3];
                                string bidStatus = "";
                                if (part2.Trim().Contains("/"))
                                {
                                    bidStatus = part2.Trim().Split('/')[0];
                                }
                                if (bidStatus.Equals(BID_SUCCESS))
                                {
                                    IsBidToolCloseForm = true;
                                    this.Close();
                                }
                                break;
                            default:
                                base.DefWndProc(ref m);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("异常", ex);
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        #region 投标文件导出
        #region 导出预检查
        /// <summary>
        /// 判断硬盘空间是否足够
        /// </summary>
        /// <returns></returns>
        private bool IsHaveEnoughSize()
        {
            // Export needs at least 1 GB free on the drive that holds the edit folder.
            string disk = Directory.GetDirectoryRoot(Consts.BidEditPath);
            float size = GetHardDiskFreeSpace(disk);
            if (size < 1.0f)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Matches the root path, e.g. "C:\", against each drive name case-insensitively and
        /// converts the free bytes to gigabytes, e.g. 5,368,709,120 / 1,073,741,824 = 5.0. A root
        /// that matches no drive, such as a network share, yields 0, so IsHaveEnoughSize refuses
        /// the export.
        /// </summary>
        private static float GetHardDiskFreeSpace(string str_HardDiskName)
        {
            float GB = 1024 * 1024 * 1024;
            float freeSpace = 0;
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                if (drive.Name.Equals(str_HardDiskName, StringComparison.CurrentCultureIgnoreCase))
                {
                    freeSpace = drive.TotalFreeSpace / GB;
                    break;
                }
            }
            return freeSpace;
        }
        #endregion
        #region 导出委托方法及功能方法块
        private bool PreExport()
        {
            // The save dialog runs on the UI thread through ControlInvoke, and its outcome comes
            // back through the captured result. The default name joins tender, pack and bid type
            // names with '-', skipping empty parts, and uses "投标文件" when all are empty. Cancelling
            // returns false and leaves fileDirectory unchanged.
            bool result = false;
            this.ControlInvoke(() =>
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "电子投标文件 (*.etb)|*.etb";
                saveFileDialog.FilterIndex = 1;

                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Title = "请您选择电子投标文件的导出位置";
                string projectName = Consts.TenderName ?? string.Empty;
                if (!string.IsNullOrEmpty(Consts.PackName))
                {
                    projectName = projectName + "-" + Consts.PackName;
                }
                if (!string.IsNullOrEmpty(Consts.BidTypeName))
                {
                    projectName = projectName + "-" + Consts.BidTypeName;
                }
                saveFileDialog.FileName = string.IsNullOrEmpty(projectName) ? "投标文件" : projectName;
                if (saveFileDialog.ShowDialog() == DialogResult.Cancel) return;
                fileDirectory = saveFileDialog.FileName;
                result = true;
            });
            return result;
        }
        private void ShowExportProgress(string info)
        {
            CtrlBaseTip.Instance.ShowMes(info);
        }
        private void DelENCFile()
        {
            // Walks the edit folder's files from last to first and deletes those whose lowercased
            // extension equals the configured encryption extension. A failure on one file is
            // logged and does not stop the rest.
            string[] gfFilePaths = Directory.GetFiles(Consts.BidEditPath);
            for (int i = gfFilePaths.Length - 1; i >= 0; --i)
            {
                try
                {
                    string fileex = SettingConfig.SystemConfigManager().GetEncryptExtension();
                    if (Path.GetExtension(gfFilePaths[i]).ToLower() == fileex)
                    {
                        File.Delete(gfFilePaths[i]);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                }
            }
        }
        #endregion
        #endregion

        #region 动态切换窗体外观状态

        private void SetActivateStyle(int step)
        {
            // Resets all four navigation items to the inactive look, then highlights the one
            // chosen by step (1 to 4). Any other value leaves all four inactive.
            ChangeNavigateBG();
            switch (step)
            {
                case 1:
                    {
                        this.picBidBuild.Image = Properties.Resources._1;
                        this.label2.ForeColor = Color.White;
                        this.pnlBidFileBuilderNavigation.BackgroundImage = Properties.Resources.title;
                        break;
                    }
                case 2:
                    {
                        this.pictureBox2.Image = Properties.Resources._2__2_;
                        this.label5.ForeColor = Color.White;
                        this.pnlEvalNavigation.BackgroundImage = Properties.Resources.title;
                        break;
                    }
                case 3:
                    {
                        this.pictureBox3.Image = Properties.Resources._3_3_;
                        this.label6.ForeColor = Color.White;
                        this.pnlNaviSign.BackgroundImage = Properties.Resources.title;
                        break;
                    }
                case 4:
                    {
                        this.pictureBox4.Image = Properties.Resources._4_4_;
                        this.label7.ForeColor = Color.White;
                        this.pnlEncyAndExport.BackgroundImage = Properties.Resources.title;
                        break;
                    }
            }
        }

        private void ChangeNavigateBG()
        {
            this.picBidBuild.Image = Properties.Resources._1__2_;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(84, 94, 109);
            this.pnlBidFileBuilderNavigation.BackgroundImage = Properties.Resources.title_n;

            this.pictureBox2.Image = Properties.Resources._2;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(84, 94, 109);
            this.pnlEvalNavigation.BackgroundImage = Properties.Resources.title_n;

            this.pictureBox3.Image = Properties.Resources._3;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(84, 94, 109);
            this.pnlNaviSign.BackgroundImage = Properties.Resources.title_n;

            this.pictureBox4.Image = Properties.Resources._4;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(84, 94, 109);
            this.pnlEncyAndExport.BackgroundImage = Properties.Resources.title_n;
        }


        private void SwitchForm(string currentForm)
        {
            // Falls back to the editing page when no form is waiting for reinitialisation.
            // Otherwise it shows the requested page with its changed flag set.
            if (BidFileIndexHelper.WantInitAfterFileListChangeList == null || BidFileIndexHelper.WantInitAfterFileListChangeList.Count <= 0)
            {
                lblBidFileBuilderNavigation_Click(null, null);
            }
            else
            {
                switch (currentForm)
                {
                    case (nameof(FrmFactorMain)):
                        ShowFactor(currentForm, true);
                        break;
                    case (nameof(FrmSignatureMain)):
                        ShowSignatureMain(currentForm, true);
                        break;
                    case ("Export"):
                        ShowExport(currentForm, true);
                        break;
                }
            }
        }

        private void SwitchPageTips(string tip)
        {
            CtrlBaseTip.Instance.ShowMes(tip);
        }
        #endregion

        #region 生成PDF  图片 Excel 用于分栏

        /// <summary>
        /// 当文件列表发生变化的时候，后台合成文件
        /// </summary>
        private void ComposePdf()
        {
            // Composition runs on a background thread, so page switches that need new PDFs return
            // immediately while GenerateFileFinishReLoadRespAndFactor works.
            new Thread(GenerateFileFinishReLoadRespAndFactor) { IsBackground = true }.Start();
        }
        /// <summary>
        /// 判断文件列表是否发生了变化
        /// </summary>
        /// <returns></returns>
        private bool CheckBidListIsChanged(string formName)
        {
            try
            {
                // The checks run in order. A form waiting in the pending-init list counts as
                // changed. An empty merged list, or a root PDF not marked generated, marks the
                // list changed and counts as well. Otherwise the result is false, and so is any
                // error, which is only logged.
                if (string.IsNullOrEmpty(formName))
                {
                    return false;
                }
                if (BidFileIndexHelper.WantInitAfterFileListChangeList != null &&
                    BidFileIndexHelper.WantInitAfterFileListChangeList.Count > 0 &&
                    BidFileIndexHelper.WantInitAfterFileListChangeList.Contains(formName))
                {
                    return true;
                }
                if (BidFileIndexHelper.RootItemAndAttachmentItemList == null || BidFileIndexHelper.RootItemAndAttachmentItemList.Count <= 0)
                {
                    BidFileIndexHelper.SetFileListIsChange();
                    return true;
                }
                foreach (BidFileIndexItem bii in BidFileIndexHelper.RootItemAndAttachmentItemList)
                {
                    if (!Path.GetExtension(bii.FileName.Value).ToLower().Contains(".pdf"))
                    {
                        continue;
                    }
                    if (!bii.IsGeneratePDF && bii.IsRootNode)
                    {
                        BidFileIndexHelper.SetFileListIsChange();
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("主界面判断文件列表是否改变失败！", ex);
                return false;
            }
        }
        private void ShowClickForm(string formName, string formChineseName)
        {
            // A page switch must pass each gate in order. Every root needs imported children, the
            // constraint check must pass, and every child node must be finished, with unfinished
            // ones listed per root in OperType order "01", "02", "03", then others. The
            // data-sameness dialog must not be cancelled, and leaving the current page must be
            // allowed. The PDFs are then recomposed in the background if anything changed, or the
            // target page opens directly with all PDF views closed.
            try
            {
                #region 文件缺失、价格标完成度判断
                foreach (BidFileIndexItem parentNode in BidFileIndexHelper.BidFileIndexItemList)
                {
                    if (parentNode.BidFileIndexItemList != null && parentNode.BidFileIndexItemList.Count == 0)
                    {
                        FrmMessage.ShowModal(string.Format("{0}下未导入文件，请导入文件后再继续。", parentNode.Name));
                        return;
                    }
                }

                Consts.CurrentOperType = MainOperType.切换界面操作;
                bool isConstraints = DataCheckController.CheckConstraintsItem();
                if (!isConstraints)
                {
                    return;
                }
                Dictionary<string, List<BidFileIndexItem>> dict = new Dictionary<string, List<BidFileIndexItem>>();
                foreach (BidFileIndexItem parentNode in BidFileIndexHelper.BidFileIndexItemList)
                {
                    List<BidFileIndexItem> list = new List<BidFileIndexItem>();
                    foreach (BidFileIndexItem child in parentNode.BidFileIndexItemList)
                    {
                        bool enBold = false;
                        if (frmBidFileBuilderMain.bidFileIndexItem.Id == child.Id)
                        {
                            enBold = true;
                        }
                        bool isNodeFinish = DataCheckController.IsNodeFinish(child, MainOperType.切换界面操作, enBold);
                        if (!isNodeFinish)
                        {
                            list.Add(child);
                        }
                    }
                    if (list.Count > 0)
                    {
                        dict.Add((string)parentNode.Name, list);
                    }
                }
                #region 处理价格标 且 是否有价格节点且 未填写
                BillSpecialCheck(dict);
                #endregion
                if (dict.Count > 0)
                {
                    string str = string.Empty;
                    foreach (KeyValuePair<string, List<BidFileIndexItem>> kv in dict)
                    {
                        List<BidFileIndexItem> list = kv.Value;
                        string str1 = string.Empty; ;
                        string str2 = string.Empty;
                        string str3 = string.Empty;
                        string str4 = string.Empty;
                        foreach (BidFileIndexItem p in list)
                        {
                            if (p != null)
                            {
                                switch (p.OperType)
                                {
                                    case "01":
                                        str1 = str1 + "[" + p.Name.Value + "]" + Environment.NewLine;
                                        break;
                                    case "02":
                                        str2 = str2 + "[" + p.Name.Value + "]" + Environment.NewLine;
                                        break;
                                    case "03":
                                        str3 = str3 + "[" + p.Name.Value + "]" + Environment.NewLine;
                                        break;
                                    default:
                                        str4 = str4 + "[" + p.Name.Value + "]" + Environment.NewLine;
                                        break;
                                }
                            }
                        }
                        // Builds one block per root. For example, a root "商务" with unfinished "a"
                        // (01) and "b" (03) yields "请完善[商务]以下节点的内容!" followed by "[a]" and "[b]"
                        // on their own lines. Trailing line-break characters are trimmed after
                        // each block.
                        str = str + (str.Length > 0 ? Environment.NewLine : string.Empty) + "请完善[" + kv.Key + "]以下节点的内容!" + Environment.NewLine + str1 + str2 + str3 + str4;
                        str = str.TrimEnd(Environment.NewLine.ToCharArray());
                    }
                    FrmMessage.ShowModal(str);
                    return;
                }
                #endregion

                #region 检查数据是否相同
                FrmCheckMinTemplateDataIsSame frmMsg = new FrmCheckMinTemplateDataIsSame();
                if (frmMsg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                #endregion

                if (!IsFormFinish(this.currentFormName))
                {
                    return;
                }
                if (!string.IsNullOrEmpty(formName))
                {
                    currentForm = formName;
                }
                lblSave.Visible = false;
                lblExportBidFile.Visible = false;
                lblImportFile.Visible = false;
                //判断页面加载状态
                bool isChanged = CheckBidListIsChanged(formName);
                if (isChanged)
                {
                    ComposePdf();
                }
                else
                {
                    // Even when nothing is reported as changed, any root not marked generated,
                    // such as the one reset by the style dialog, forces a recompose.
                    if (BidFileIndexHelper.BidFileIndexItemList.FindAll(c => c.IsGeneratePDF == false).Count > 0)
                    {
                        ComposePdf();
                    }
                    else
                    {
                        #region 页面存在但是不需要合成
                        CloseAllPDF();
                        switch (formName)
                        {
                            case nameof(FrmFactorMain):
                                ShowFactor(formName, isChanged);
                                break;
                            case "Export":
                                ShowExport(formName, isChanged);
                                break;
                            case nameof(FrmSignatureMain):
                                ShowSignatureMain(formName, isChanged);
                                break;
                        }

                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("切换到" + formChineseName + "界面失败", ex);
            }
        }

        private void BillSpecialCheck(Dictionary<string, List<BidFileIndexItem>> dict)
        {
            //找到是否包含价格文件
            //往dict中填写数据
            BidFileIndexItem priceIndex = null;
            // If the first price node is not fully filled, it is reported under its root's name.
            // It is added only when that root has no entry yet; otherwise the existing entry is
            // kept.
            BidFileIndexItem priceRootNode = null;
            foreach (BidFileIndexItem node in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (node.IsBidPriceFile)
                {
                    priceIndex = node;
                    priceRootNode = node;
                    break;
                }
                // The search stops at the first price node, either a root itself or a child. A
                // price root found directly is used as its own root.
                BidFileIndexItem index = node.BidFileIndexItemList.Find(c => c.IsBidPriceFile);
                if (index != null)
                {
                    priceIndex = index;
                    priceRootNode = node;
                    break;
                }
            }
            if (priceIndex != null && !priceIndex.IsFillSuccess && !dict.ContainsValue(new List<BidFileIndexItem>() { priceIndex }))
                if (!dict.ContainsKey(priceRootNode.Name))
                    dict.Add(priceRootNode.Name, new List<BidFileIndexItem>() { priceIndex });
        }
        /// <summary>
        /// Only leaving the signature page can block a switch. If any root is unsigned, the user
        /// must answer Yes to the list that IsAllSignature builds. All other pages always allow
        /// leaving.
        /// </summary>
        private bool IsFormFinish(EnumHelper.FormNameEnum currentFormName)
        {
            switch (currentFormName)
            {

                case EnumHelper.FormNameEnum.FrmEncryptionMain:
                    break;
                case EnumHelper.FormNameEnum.FrmFactorMain:
                    break;
                case EnumHelper.FormNameEnum.FrmSignatureMain:
                    #region 电子签章
                    string message = IsAllSignature();
                    if (!String.IsNullOrEmpty(message))
                    {
                        if (!(DialogResult.Yes == FrmMessage.Show(message, "提示", FrmMessageType.YesNo)))
                        {
                            return false;
                        }
                        currentFormName = EnumHelper.FormNameEnum.FrmSignatureModifyView;
                    }

                    #endregion
                    break;
                case EnumHelper.FormNameEnum.FrmFinish:
                    break;
                case EnumHelper.FormNameEnum.FrmSignatureModifyView:
                    break;
            }
            return true;
        }
        private string IsAllSignature()
        {
            // Lists each root whose IsHaveSignature is missing or not "true" (case-insensitive),
            // one per line, and appends a question. An empty result means every root is signed.
            string message = "";
            foreach (BidFileIndexItem work in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (String.IsNullOrEmpty(work.IsHaveSignature) || !(work.IsHaveSignature.ToLower() == "true"))
                {
                    message += "[" + (string)work.Name + "]" + Environment.NewLine;
                }
            }
            if (!String.IsNullOrEmpty(message))
            {
                message += "还未签章，是否继续?";
            }
            return message;
        }

        #endregion
        #region 重新设置响应点和指标绑定关系
        private void MergeFactor()
        {
            // Moves each response item from its source chapter onto the merged root file. An item
            // whose OriginalFileId equals a child's FileId gets page = child start + original page
            // - 1, e.g. start 13 and original page 3 give page 15. An item marked NoPdfFileItem
            // lands on the child's start page. Its FileId becomes the root's id and it stops
            // counting as new. A missing or empty response file means nothing is done, and any
            // error is logged without writing.
            try
            {
                string path = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                if (!File.Exists(path))
                {
                    return;
                }
                List<RespItemInfo> respItemInfos = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(path, "respItems");
                if (respItemInfos == null || respItemInfos.Count <= 0)
                {
                    return;
                }
                foreach (var respItem in respItemInfos)
                {
                    foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        if (item.BidFileIndexItemList == null)
                        {
                            continue;
                        }
                        foreach (var childItem in item.BidFileIndexItemList)
                        {
                            if (!string.IsNullOrEmpty(respItem.OriginalFileId)
                                && !string.IsNullOrEmpty(respItem.OriginalPageNum)
                                && respItem.OriginalFileId == childItem.FileId
                                )
                            {
                                if (respItem.OriginalPageNum != WELRITEC.BidFileBaseData.Consts.NoPdfFileItem)
                                {
                                    respItem.PageNumber = (childItem.PageNumInGenerateFile + Convert.ToInt32(respItem.OriginalPageNum) - 1).ToString();
                                }
                                else
                                {
                                    respItem.PageNumber = childItem.PageNumInGenerateFile.ToString();
                                }
                                respItem.FileId = item.FileId;
                                respItem.IsNewRespItemInEditor = false;
                            }
                        }
                    }
                }
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(respItemInfos, "respItems", path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合并指标失败", ex);
            }
        }

        #endregion
        private void lblEncryptionExportNavigation_Click(object sender, EventArgs e)
        {
            ShowClickForm("Export", "加密");
        }

        /// <summary>
        /// Releases the designer component container, which owns the two context menus, before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The form starts maximised and TopMost, which FrmMain_Shown clears, and
        /// has a 1024x768 minimum that ShowTitle uses as its narrowest layout width. The navigation
        /// strip is a fixed 542x53 panel with four 113-pixel items joined by dotted separators. The
        /// two title labels and the ExportFileLoding overlay are placed here and repositioned at
        /// run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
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
            this.labTenderNameAndCode = new System.Windows.Forms.Label();
            this.lblPrjAndPackName = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.menuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tMenuCAExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tMenuNoPassExport = new System.Windows.Forms.ToolStripMenuItem();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuTool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmbBidFileSet = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new Comm.Controls.VCL.PanelEx();
            this.pnlOverAllOper = new Comm.Controls.VCL.PanelEx();
            this.pnlSave = new System.Windows.Forms.Panel();
            this.lblSave = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblExportBidFile = new System.Windows.Forms.Label();
            this.ExportFileLoding = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlImportFile = new System.Windows.Forms.Panel();
            this.lblImportFile = new System.Windows.Forms.Label();
            this.pnlSaveTip = new Comm.Controls.VCL.PanelRound();
            this.pbCloseTip = new System.Windows.Forms.PictureBox();
            this.lblSaveTip = new System.Windows.Forms.Label();
            this.pnlRed = new Comm.Controls.VCL.PanelEx();
            this.pnlMes = new Comm.Controls.VCL.PanelEx();
            this.pnlOtherMes = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new WELRITEC.BidFileMakingTool.View.Controls.PanelBuffer();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlBidFileBuilderNavigation = new Comm.Controls.VCL.PanelEx();
            this.picBidBuild = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlEncyAndExport = new Comm.Controls.VCL.PanelEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlNaviSign = new Comm.Controls.VCL.PanelEx();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlEvalNavigation = new Comm.Controls.VCL.PanelEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            this.menuExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.menuTool.SuspendLayout();
            this.pnlOverAllOper.SuspendLayout();
            this.pnlSave.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlImportFile.SuspendLayout();
            this.pnlSaveTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseTip)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlBidFileBuilderNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBidBuild)).BeginInit();
            this.pnlEncyAndExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlNaviSign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlEvalNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // labTenderNameAndCode
            // 
            this.labTenderNameAndCode.AutoEllipsis = true;
            this.labTenderNameAndCode.BackColor = System.Drawing.Color.Transparent;
            this.labTenderNameAndCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.labTenderNameAndCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTenderNameAndCode.ForeColor = System.Drawing.Color.White;
            this.labTenderNameAndCode.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labTenderNameAndCode.Location = new System.Drawing.Point(77, 16);
            this.labTenderNameAndCode.Name = "labTenderNameAndCode";
            this.labTenderNameAndCode.Size = new System.Drawing.Size(400, 19);
            this.labTenderNameAndCode.TabIndex = 9;
            this.labTenderNameAndCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTenderNameAndCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.labTenderNameAndCode.MouseHover += new System.EventHandler(this.label4_MouseHover);
            // 
            // lblPrjAndPackName
            // 
            this.lblPrjAndPackName.AutoEllipsis = true;
            this.lblPrjAndPackName.BackColor = System.Drawing.Color.Transparent;
            this.lblPrjAndPackName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPrjAndPackName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrjAndPackName.ForeColor = System.Drawing.Color.White;
            this.lblPrjAndPackName.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPrjAndPackName.Location = new System.Drawing.Point(477, 17);
            this.lblPrjAndPackName.Name = "lblPrjAndPackName";
            this.lblPrjAndPackName.Size = new System.Drawing.Size(500, 18);
            this.lblPrjAndPackName.TabIndex = 10;
            this.lblPrjAndPackName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrjAndPackName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.lblPrjAndPackName.MouseHover += new System.EventHandler(this.lblPrjAndPackName_MouseHover);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.pnlOverAllOper);
            this.panelTop.Controls.Add(this.panel1);
            this.panelTop.Controls.Add(this.pnlSaveTip);
            this.panelTop.Controls.Add(this.pnlRed);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(1, 49);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1186, 53);
            this.panelTop.TabIndex = 0;
            // 
            // menuExport
            // 
            this.menuExport.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tMenuCAExport,
            this.tMenuNoPassExport});
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new System.Drawing.Size(139, 52);
            // 
            // tMenuCAExport
            // 
            this.tMenuCAExport.Name = "tMenuCAExport";
            this.tMenuCAExport.Size = new System.Drawing.Size(138, 24);
            this.tMenuCAExport.Text = "加密导出";
            // 
            // tMenuNoPassExport
            // 
            this.tMenuNoPassExport.Name = "tMenuNoPassExport";
            this.tMenuNoPassExport.Size = new System.Drawing.Size(138, 24);
            this.tMenuNoPassExport.Text = "明文导出";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.BackgroundImage = global::WELRITEC.BidFileMakingTool.Properties.Resources.logo2;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(12, 11);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(32, 32);
            this.pbLogo.TabIndex = 12;
            this.pbLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 23);
            this.label1.TabIndex = 15;
            // 
            // menuTool
            // 
            this.menuTool.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmbBidFileSet});
            this.menuTool.Name = "menuTool";
            this.menuTool.Size = new System.Drawing.Size(203, 30);
            // 
            // tsmbBidFileSet
            // 
            this.tsmbBidFileSet.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.bidFileSet;
            this.tsmbBidFileSet.Name = "tsmbBidFileSet";
            this.tsmbBidFileSet.Size = new System.Drawing.Size(202, 26);
            this.tsmbBidFileSet.Text = "投标文件样式设置";
            this.tsmbBidFileSet.Click += new System.EventHandler(this.tsmbBidFileSet_Click);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.panelMain.BorderRenderStyle = tBorderRenderStyle1;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(1, 102);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(1);
            this.panelMain.Size = new System.Drawing.Size(1186, 715);
            this.panelMain.TabIndex = 11;
            // 
            // pnlOverAllOper
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlOverAllOper.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlOverAllOper.Controls.Add(this.pnlSave);
            this.pnlOverAllOper.Controls.Add(this.panel4);
            this.pnlOverAllOper.Controls.Add(this.panel3);
            this.pnlOverAllOper.Controls.Add(this.pnlImportFile);
            this.pnlOverAllOper.Location = new System.Drawing.Point(3, 0);
            this.pnlOverAllOper.Name = "pnlOverAllOper";
            this.pnlOverAllOper.Size = new System.Drawing.Size(212, 53);
            this.pnlOverAllOper.TabIndex = 8;
            // 
            // pnlSave
            // 
            this.pnlSave.Controls.Add(this.lblSave);
            this.pnlSave.Location = new System.Drawing.Point(0, 0);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(53, 53);
            this.pnlSave.TabIndex = 1;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.Transparent;
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(120)))), ((int)(((byte)(193)))));
            this.lblSave.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.Save;
            this.lblSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSave.Location = new System.Drawing.Point(0, 0);
            this.lblSave.Name = "lblSave";
            this.lblSave.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblSave.Size = new System.Drawing.Size(53, 53);
            this.lblSave.TabIndex = 7;
            this.lblSave.Text = "保存";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Location = new System.Drawing.Point(159, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(53, 53);
            this.panel4.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(134)))), ((int)(((byte)(148)))));
            this.label3.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.Print;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(1, 6, 1, 6);
            this.label3.Size = new System.Drawing.Size(53, 53);
            this.label3.TabIndex = 7;
            this.label3.Text = "打印";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label3.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblExportBidFile);
            this.panel3.Controls.Add(this.ExportFileLoding);
            this.panel3.Location = new System.Drawing.Point(53, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(53, 53);
            this.panel3.TabIndex = 1;
            // 
            // lblExportBidFile
            // 
            this.lblExportBidFile.BackColor = System.Drawing.Color.Transparent;
            this.lblExportBidFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportBidFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExportBidFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(120)))), ((int)(((byte)(193)))));
            this.lblExportBidFile.Image = ((System.Drawing.Image)(resources.GetObject("lblExportBidFile.Image")));
            this.lblExportBidFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblExportBidFile.Location = new System.Drawing.Point(0, 0);
            this.lblExportBidFile.Name = "lblExportBidFile";
            this.lblExportBidFile.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblExportBidFile.Size = new System.Drawing.Size(53, 53);
            this.lblExportBidFile.TabIndex = 7;
            this.lblExportBidFile.Text = "导出";
            this.lblExportBidFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblExportBidFile.Click += new System.EventHandler(this.lblExportBidFile_Click);
            // 
            // ExportFileLoding
            // 
            this.ExportFileLoding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ExportFileLoding.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ExportFileLoding.IsShowButton = false;
            this.ExportFileLoding.IsShowInCenter = true;
            this.ExportFileLoding.ISShowLodding = true;
            this.ExportFileLoding.IsShowWindow = true;
            this.ExportFileLoding.LoadingInfo = "正在导出投标文件...";
            this.ExportFileLoding.Location = new System.Drawing.Point(-163, -53);
            this.ExportFileLoding.Name = "ExportFileLoding";
            this.ExportFileLoding.Size = new System.Drawing.Size(380, 103);
            this.ExportFileLoding.TabIndex = 27;
            this.ExportFileLoding.Visible = false;
            // 
            // pnlImportFile
            // 
            this.pnlImportFile.Controls.Add(this.lblImportFile);
            this.pnlImportFile.Location = new System.Drawing.Point(106, 0);
            this.pnlImportFile.Name = "pnlImportFile";
            this.pnlImportFile.Size = new System.Drawing.Size(53, 53);
            this.pnlImportFile.TabIndex = 0;
            // 
            // lblImportFile
            // 
            this.lblImportFile.BackColor = System.Drawing.Color.Transparent;
            this.lblImportFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(120)))), ((int)(((byte)(193)))));
            this.lblImportFile.Image = ((System.Drawing.Image)(resources.GetObject("lblImportFile.Image")));
            this.lblImportFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblImportFile.Location = new System.Drawing.Point(0, 0);
            this.lblImportFile.Name = "lblImportFile";
            this.lblImportFile.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblImportFile.Size = new System.Drawing.Size(53, 53);
            this.lblImportFile.TabIndex = 6;
            this.lblImportFile.Text = "导入";
            this.lblImportFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblImportFile.Click += new System.EventHandler(this.lblImportFile_Click);
            // 
            // pnlSaveTip
            // 
            this.pnlSaveTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSaveTip.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(94)))));
            this.pnlSaveTip.BorderLineWidth = 1;
            this.pnlSaveTip.Controls.Add(this.pbCloseTip);
            this.pnlSaveTip.Controls.Add(this.lblSaveTip);
            this.pnlSaveTip.ForeColor = System.Drawing.Color.White;
            this.pnlSaveTip.Location = new System.Drawing.Point(868, 9);
            this.pnlSaveTip.MaximumSize = new System.Drawing.Size(314, 35);
            this.pnlSaveTip.Name = "pnlSaveTip";
            this.pnlSaveTip.Radius = 5;
            this.pnlSaveTip.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(94)))));
            this.pnlSaveTip.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSaveTip.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlSaveTip.Size = new System.Drawing.Size(314, 35);
            this.pnlSaveTip.TabIndex = 0;
            this.pnlSaveTip.Visible = false;
            // 
            // pbCloseTip
            // 
            this.pbCloseTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCloseTip.BackColor = System.Drawing.Color.Transparent;
            this.pbCloseTip.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.close;
            this.pbCloseTip.Location = new System.Drawing.Point(288, 10);
            this.pbCloseTip.Name = "pbCloseTip";
            this.pbCloseTip.Size = new System.Drawing.Size(16, 16);
            this.pbCloseTip.TabIndex = 1;
            this.pbCloseTip.TabStop = false;
            this.pbCloseTip.Click += new System.EventHandler(this.pbCloseTip_Click);
            // 
            // lblSaveTip
            // 
            this.lblSaveTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaveTip.AutoEllipsis = true;
            this.lblSaveTip.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSaveTip.Location = new System.Drawing.Point(3, 8);
            this.lblSaveTip.Name = "lblSaveTip";
            this.lblSaveTip.Size = new System.Drawing.Size(279, 19);
            this.lblSaveTip.TabIndex = 0;
            this.lblSaveTip.Text = "为了防止文件泄露，请断开网络进行制作！";
            // 
            // pnlRed
            // 
            this.pnlRed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlRed.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlRed.Location = new System.Drawing.Point(341, 21);
            this.pnlRed.Name = "pnlRed";
            this.pnlRed.Size = new System.Drawing.Size(50, 2);
            this.pnlRed.TabIndex = 0;
            this.pnlRed.Visible = false;
            // 
            // pnlMes
            // 
            this.pnlMes.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlMes.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMes.Location = new System.Drawing.Point(53, 1);
            this.pnlMes.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMes.MaximumSize = new System.Drawing.Size(428, 64);
            this.pnlMes.MinimumSize = new System.Drawing.Size(428, 64);
            this.pnlMes.Name = "pnlMes";
            this.pnlMes.Size = new System.Drawing.Size(428, 64);
            this.pnlMes.TabIndex = 13;
            // 
            // pnlOtherMes
            // 
            this.pnlOtherMes.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlOtherMes.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlOtherMes.Location = new System.Drawing.Point(652, 11);
            this.pnlOtherMes.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOtherMes.MaximumSize = new System.Drawing.Size(428, 64);
            this.pnlOtherMes.MinimumSize = new System.Drawing.Size(428, 64);
            this.pnlOtherMes.Name = "pnlOtherMes";
            this.pnlOtherMes.Size = new System.Drawing.Size(428, 64);
            this.pnlOtherMes.TabIndex = 14;
            this.pnlOtherMes.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panelEx3);
            this.panel1.Controls.Add(this.pnlBidFileBuilderNavigation);
            this.panel1.Controls.Add(this.panelEx2);
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Controls.Add(this.pnlEncyAndExport);
            this.panel1.Controls.Add(this.pnlNaviSign);
            this.panel1.Controls.Add(this.pnlEvalNavigation);
            this.panel1.Location = new System.Drawing.Point(233, 0);
            this.panel1.MaximumSize = new System.Drawing.Size(542, 53);
            this.panel1.MinimumSize = new System.Drawing.Size(542, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(542, 53);
            this.panel1.TabIndex = 9;
            // 
            // panelEx3
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx3.Location = new System.Drawing.Point(113, 25);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(30, 1);
            this.panelEx3.TabIndex = 9;
            // 
            // pnlBidFileBuilderNavigation
            // 
            this.pnlBidFileBuilderNavigation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlBidFileBuilderNavigation.BackgroundImage = global::WELRITEC.BidFileMakingTool.Properties.Resources.title_n;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlBidFileBuilderNavigation.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlBidFileBuilderNavigation.Controls.Add(this.picBidBuild);
            this.pnlBidFileBuilderNavigation.Controls.Add(this.label2);
            this.pnlBidFileBuilderNavigation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBidFileBuilderNavigation.Location = new System.Drawing.Point(0, 10);
            this.pnlBidFileBuilderNavigation.Name = "pnlBidFileBuilderNavigation";
            this.pnlBidFileBuilderNavigation.Size = new System.Drawing.Size(113, 32);
            this.pnlBidFileBuilderNavigation.TabIndex = 12;
            this.pnlBidFileBuilderNavigation.Click += new System.EventHandler(this.lblBidFileBuilderNavigation_Click);
            // 
            // picBidBuild
            // 
            this.picBidBuild.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBidBuild.Image = ((System.Drawing.Image)(resources.GetObject("picBidBuild.Image")));
            this.picBidBuild.Location = new System.Drawing.Point(8, 4);
            this.picBidBuild.Name = "picBidBuild";
            this.picBidBuild.Size = new System.Drawing.Size(24, 24);
            this.picBidBuild.TabIndex = 1;
            this.picBidBuild.TabStop = false;
            this.picBidBuild.Click += new System.EventHandler(this.lblBidFileBuilderNavigation_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(94)))), ((int)(((byte)(109)))));
            this.label2.Location = new System.Drawing.Point(38, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "标书制作";
            this.label2.Click += new System.EventHandler(this.lblBidFileBuilderNavigation_Click);
            // 
            // panelEx2
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx2.Location = new System.Drawing.Point(256, 25);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(30, 1);
            this.panelEx2.TabIndex = 8;
            // 
            // panelEx1
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            tBorderRenderStyle9.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx1.Location = new System.Drawing.Point(399, 25);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(30, 1);
            this.panelEx1.TabIndex = 7;
            // 
            // pnlEncyAndExport
            // 
            this.pnlEncyAndExport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlEncyAndExport.BackColor = System.Drawing.Color.Transparent;
            this.pnlEncyAndExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlEncyAndExport.BackgroundImage")));
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlEncyAndExport.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlEncyAndExport.Controls.Add(this.pictureBox4);
            this.pnlEncyAndExport.Controls.Add(this.label7);
            this.pnlEncyAndExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlEncyAndExport.Location = new System.Drawing.Point(429, 10);
            this.pnlEncyAndExport.Name = "pnlEncyAndExport";
            this.pnlEncyAndExport.Size = new System.Drawing.Size(113, 32);
            this.pnlEncyAndExport.TabIndex = 15;
            this.pnlEncyAndExport.Click += new System.EventHandler(this.lblEncryptionExportNavigation_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(9, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.lblEncryptionExportNavigation_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(94)))), ((int)(((byte)(109)))));
            this.label7.Location = new System.Drawing.Point(39, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 19);
            this.label7.TabIndex = 2;
            this.label7.Text = "加密投标";
            this.label7.Click += new System.EventHandler(this.lblEncryptionExportNavigation_Click);
            // 
            // pnlNaviSign
            // 
            this.pnlNaviSign.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNaviSign.BackColor = System.Drawing.Color.Transparent;
            this.pnlNaviSign.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNaviSign.BackgroundImage")));
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlNaviSign.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlNaviSign.Controls.Add(this.pictureBox3);
            this.pnlNaviSign.Controls.Add(this.label6);
            this.pnlNaviSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlNaviSign.Location = new System.Drawing.Point(286, 10);
            this.pnlNaviSign.Name = "pnlNaviSign";
            this.pnlNaviSign.Size = new System.Drawing.Size(113, 32);
            this.pnlNaviSign.TabIndex = 14;
            this.pnlNaviSign.Click += new System.EventHandler(this.lblSignNavigation_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(9, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.lblSignNavigation_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(94)))), ((int)(((byte)(109)))));
            this.label6.Location = new System.Drawing.Point(39, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 19);
            this.label6.TabIndex = 2;
            this.label6.Text = "电子签章";
            this.label6.Click += new System.EventHandler(this.lblSignNavigation_Click);
            // 
            // pnlEvalNavigation
            // 
            this.pnlEvalNavigation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlEvalNavigation.BackColor = System.Drawing.Color.Transparent;
            this.pnlEvalNavigation.BackgroundImage = global::WELRITEC.BidFileMakingTool.Properties.Resources.title_n;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlEvalNavigation.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlEvalNavigation.Controls.Add(this.pictureBox2);
            this.pnlEvalNavigation.Controls.Add(this.label5);
            this.pnlEvalNavigation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlEvalNavigation.Location = new System.Drawing.Point(143, 10);
            this.pnlEvalNavigation.Name = "pnlEvalNavigation";
            this.pnlEvalNavigation.Size = new System.Drawing.Size(113, 32);
            this.pnlEvalNavigation.TabIndex = 13;
            this.pnlEvalNavigation.Click += new System.EventHandler(this.lblEvalNavigation_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(9, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.lblEvalNavigation_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(94)))), ((int)(((byte)(109)))));
            this.label5.Location = new System.Drawing.Point(39, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "评审响应";
            this.label5.Click += new System.EventHandler(this.lblEvalNavigation_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(64)))), ((int)(((byte)(173)))));
            this.CaptionHeight = 48;
            this.ClientSize = new System.Drawing.Size(1188, 819);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblPrjAndPackName);
            this.Controls.Add(this.labTenderNameAndCode);
            this.Controls.Add(this.pnlMes);
            this.Controls.Add(this.pnlOtherMes);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowCaption = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "FrmMain";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投标文件制作工具";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ToolsClick += new System.EventHandler(this.FrmMain_ToolsClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.LocationChanged += new System.EventHandler(this.FrmMain_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.panelTop.ResumeLayout(false);
            this.menuExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.menuTool.ResumeLayout(false);
            this.pnlOverAllOper.ResumeLayout(false);
            this.pnlSave.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlImportFile.ResumeLayout(false);
            this.pnlSaveTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseTip)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlBidFileBuilderNavigation.ResumeLayout(false);
            this.pnlBidFileBuilderNavigation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBidBuild)).EndInit();
            this.pnlEncyAndExport.ResumeLayout(false);
            this.pnlEncyAndExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlNaviSign.ResumeLayout(false);
            this.pnlNaviSign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlEvalNavigation.ResumeLayout(false);
            this.pnlEvalNavigation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Signature of the receiveBidInfo callback; the string it carries is not read by
        /// ReceiveBidInfo.
        /// </summary>
        public delegate void ReceiveBidInfoHandle(string mes);
    }
}
