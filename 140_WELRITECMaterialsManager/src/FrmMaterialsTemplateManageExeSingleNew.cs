/*
 * Runs the window that manages a library of templates or materials in two modes, local files and
 * network files. Each mode has its own object list and its own row of round button panels. The
 * constructor sets the captions from a start-type argument. The Load handler reads a configuration
 * list, posts LoadInfos to run later, lays out panels, and calls FormToInit for the current mode.
 * FormToInit lines the buttons up from right to left, builds the grid columns and, except on first
 * load, turns the search box and industry combo into query filters. currentFileManageType,
 * _NetButtonVisible and ExeStartType are shared between these steps, so _NetButtonVisible must be
 * read before FormToInit runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Comm.Controls.VCL;
using ObjectListViewEx;
using System.Web;
using WELRITEC.MaterialsManager.Properties;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.BaseLibrary;
using ft = System.Windows.Forms.FormBorderStyle;
using Comm.Library;
using WELRITEC.MaterialsManagerForChoice;
using System.Web.Script.Serialization;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;



namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManageExeSingleNew : System.Windows.Forms.Form
    {
        private String _referencedFileDir;
        private FileManage_NetType _currentState;
        private TemplateCategory _selectedTemplateCategory;
        /// <summary>
        /// Passed with _selectedTemplateCategory to AddListViewColumn whenever SetGridColumnVisible
        /// builds columns for either list.
        /// </summary>
        private List<TemplateCategory> listTemplateType = null;
        private List<TemplateCategoryItem> localListItem = null;
        private System.Windows.Forms.SplitContainer splitForm;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlWhiteLine;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLeftTitl;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.PictureBox picMax;
        private System.Windows.Forms.PictureBox picMin;
        private System.Windows.Forms.Panel pnlMainForm;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Local-mode buttons: FormToInit keeps pnl_btCopy as the anchor and places the other local
        /// buttons to its left.
        /// </summary>
        private Comm.Controls.VCL.PanelRound pnl_btCopy;
        private Comm.Controls.VCL.PanelRound pnl_btLeadOut;
        private Comm.Controls.VCL.PanelRound pnl_btLeadIn;
        private Comm.Controls.VCL.PanelRound pnl_btDelete;
        private Comm.Controls.VCL.PanelRound pnl_btFileAdd;
        private Comm.Controls.VCL.PanelRound panelBtnSearch;
        private System.Windows.Forms.Panel pnlGridMain;
        private System.Windows.Forms.Panel pnlFenye;
        private System.Windows.Forms.Panel pnlSearchName;
        private System.Windows.Forms.TextBox txtQueryName;
        private System.Windows.Forms.Panel pnlTemplateALLList;
        private System.Windows.Forms.Panel pnlTemplateTypeTitle;
        private System.Windows.Forms.Label lblCurrentFrmType;
        private Comm.Controls.Asynchronous.AsynchLoader progressbar;
        private System.Windows.Forms.Panel pnl_MaiDataFram;
        private System.Windows.Forms.Panel pnlLeftFrame;
        private Comm.Controls.VCL.PanelRound pnl_btUpload;
        private System.Windows.Forms.Panel pnlFrame;
        /// <summary>
        /// Network-mode buttons, made visible only by the NetWorkFile branch of FormToInit and
        /// hidden in local mode.
        /// </summary>
        private Comm.Controls.VCL.PanelRound pnl_btNetDelete;
        private Comm.Controls.VCL.PanelRound pnl_btNetCopy;
        private Comm.Controls.VCL.PanelRound pnl_btNetLeadOut;
        private Comm.Controls.VCL.PanelRound pnl_btNetAbolish;
        private Comm.Controls.VCL.PanelRound pnl_btNetDownLoad;
        private Comm.Controls.VCL.PanelRound pnl_btnNetEffect;
        private System.Windows.Forms.Panel pnlTemplateHeader;
        private System.Windows.Forms.Panel pnlButtonLine;
        private System.Windows.Forms.Panel panelUpload;
        private System.Windows.Forms.Label lblUploadMessage;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblTig;
        private System.Windows.Forms.Panel pnlTig;
        private System.Windows.Forms.Panel pnlBorder_tableType;
        private System.Windows.Forms.Timer timer1;
        private Comm.Controls.VCL.PanelRound btnListUpload;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx pnlSpecialConstract2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblSpecialConstract2;
        private Comm.Controls.VCL.PanelEx pnlGeneralConstract2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblGeneralConstract2;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private Comm.Controls.VCL.PanelEx pnlLocalMain;
        /// <summary>
        /// Only one of the two lists is visible at a time; SetOLVViewByType switches between them
        /// and docks the visible one to fill.
        /// </summary>
        private ObjectListViewEx.FastObjectListView olvLocalList;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private ObjectListViewEx.FastObjectListView olvNetWordList;
        private System.Windows.Forms.ContextMenuStrip toolBoxMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmFeedback;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox ckbUploadPDF;
        private Comm.Controls.VCL.PanelRound pnlBatchUpdate;
        /// <summary>
        /// Pager control inside pnlFenye; pnlLocalMain is sized to leave pnlFenye's height free for
        /// it.
        /// </summary>
        private WELRITEC.MaterialsManager.Controls.CtrlPage ctrlPage1;
        private System.Windows.Forms.Label btQuery;
        private System.Windows.Forms.Label lblBatchUpdate;
        private System.Windows.Forms.Label btFileAdd;
        private System.Windows.Forms.Label btDelete;
        private System.Windows.Forms.Label btUpload;
        private System.Windows.Forms.Label btLeadIn;
        private System.Windows.Forms.Label btLeadOut;
        private System.Windows.Forms.Label btCopy;
        private System.Windows.Forms.Label btnBatchUpload;
        private System.Windows.Forms.Label btnBatchDown;
        private System.Windows.Forms.Label btnNetEffect;
        private System.Windows.Forms.Label btNetDownLoad;
        private System.Windows.Forms.Label btNetDelete;
        private System.Windows.Forms.Label btNetAbolish;
        private System.Windows.Forms.Label btNetLeadOut;
        private System.Windows.Forms.Label btNetCopy;
        /// <summary>
        /// Holds four fixed entries added by InstalCmbIndustryType; FormToInit maps the selected
        /// text to a one-letter industry code.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbIndustryType;
        /// <summary>
        /// Page-size choices 10, 20 and 30 are added in the Load handler, with 10 as the starting
        /// text.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbEveryOne;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ToolTip toolTipController1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Win32 imports from user32.dll: ReleaseCapture releases mouse capture held by a window of
        /// the calling thread, and SendMessage delivers a message to a window synchronously. Both
        /// are declared with a bool return.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Starts as LocalFile, so the Load handler shows the local list and local buttons first.
        /// SetGridColumnVisible also reads this field to choose which list gets columns.
        /// </summary>
        private FileManageType currentFileManageType = FileManageType.LocalFile;
        public string ExeStartType = string.Empty;  //exe启动类型，参数<multi>和<single>
        #region ini设置标题栏和表头栏
        /// <summary>
        /// These three colours are applied by SetBtnRoundBackColor: one to every round button, and
        /// the other two to the category title area and its label.
        /// </summary>
        private Color btnRoundBackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
        private Color btnlblCurrentFrmTypeBackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG2;
        private Color btnlblCurrentFrmTypeForeColor = Color.FromArgb(51, 51, 51);
        #endregion
        /// <summary>
        /// Starts true and is replaced in the Load handler by GetNetButtonVisibleStatus before
        /// FormToInit runs. In local mode it decides whether pnl_btUpload is shown and where
        /// pnl_btDelete and pnl_btFileAdd land.
        /// </summary>
        bool _NetButtonVisible = true;
        public string beforeSelectedChapter = string.Empty;
        private string BeforeTypeCode = string.Empty;
        private string currentTypeCode = string.Empty;
        private Point mousePoint = default(Point);
        public Color ChapterBorderColor = Color.FromArgb(224, 224, 224);
        public List<WelritecScglConfigItem> listConfig = null;
        private List<TemplateCategoryItem> dtALL = null;
        public string cmbTemplateTypeText = string.Empty;
        private Color btPageEnableColor = Color.FromArgb(0, 124, 204);
        private Color btPageUnenableColor = Color.FromArgb(32, 31, 53);
        public NetTemplateTempClass NetDownRow = null;
        public string DownFunc = string.Empty;
        public TemplateCategory DownTemplateType = null;
        public string DownFileFullName = string.Empty;
        public string DownLeadOutFullName = string.Empty;
        public bool _isDownLoading = true;
        public TemplateCategoryItem UpDownRow = null;
        public string fileRelationIdUpload = string.Empty;
        public string fileTemplateTypeUpload = string.Empty;
        public string cofirmFileName = string.Empty;
        public string rarUpFile = string.Empty;
        public NetTemplateTempClass downLoadRow = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. ExeStartType stays empty, so the captions keep their designer
        /// text and both header panels keep their designer visibility.
        /// </summary>
        public FrmMaterialsTemplateManageExeSingleNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="isShowHeaderPanel">是否显示标题栏，默认显示,true为显示，false为隐藏</param>
        public FrmMaterialsTemplateManageExeSingleNew(string _userName,string _exeStartType,bool isShowHeaderPanel = true)
        {
            // Any exception, including one from InitializeComponent, is only logged, so the form
            // can still be created with part of its setup done.
            try
            {
                InitializeComponent();
                this.ExeStartType = _exeStartType;
                if (!string.IsNullOrEmpty(this.ExeStartType))
                {
                    string strRplace = string.Empty;
                    // Matched without regard to case. "multi" gives the word 文件 and "single" gives
                    // 素材. Any other non-empty value leaves strRplace empty, so updateInfosByPara
                    // changes nothing and lblCurrentFrmType keeps its designer text.
                    switch (this.ExeStartType.ToLower())
                    {
                        case "multi":
                            strRplace = "文件";
                            lblCurrentFrmType.Text = "范本分类";
                            break;
                        case "single":
                            strRplace = "素材";
                            lblCurrentFrmType.Text = "素材分类";
                            break;
                    }
                    // Example: with "single", the window and left title become 素材知识库, and the
                    // buttons read 导入素材, 导出素材 and 复制素材.
                    this.updateInfosByPara(strRplace);
                }
                // Limits maximizing to the primary screen's working area, so the taskbar stays
                // uncovered. The Load handler sets the same bounds again.
                this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
                // One flag controls both the title bar panel and the top panel.
                this.pnlHeader.Visible = isShowHeaderPanel;
                this.pnlTop.Visible = isShowHeaderPanel;
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("程序加载基本信息异常：" + exc.Message, exc);
            }
            
        }

        private void InitAccountInfo()
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                LogHelper.WriteLog("初始化登录基本信息异常：" + exc.Message, exc);
            }

        }

        private void updateInfosByPara(string matchReplace)
        {
            try
            {
                if (!string.IsNullOrEmpty(matchReplace))
                {
                    // The chained assignment gives the form caption and lblLeftTitl the same
                    // formatted string.
                    this.Text = this.lblLeftTitl.Text = string.Format("{0}知识库", matchReplace);
                    this.btLeadIn.Text = string.Format("导入{0}", matchReplace);
                    this.btLeadOut.Text = string.Format("导出{0}", matchReplace);
                    this.btCopy.Text = string.Format("复制{0}", matchReplace);
                }
            }
            catch (System.Exception exc)
            {
                LogHelper.WriteLog("根据参数替换界面上的显示信息异常：" + exc.Message, exc);
            }
        }

        private void FrmMaterialsTemplateManageExe_Load(object sender, EventArgs e)
        {
            // Maximizes at once within the working area. Because of this, the Normal-state branch
            // further down only runs if the state has been reset.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = FormWindowState.Maximized;
            ////设置是否可以忽略线程间的异常操作
            CheckForIllegalCrossThreadCalls = false;
            // Marks the general tab as the active one: its label takes the skin colour and panel4
            // is shown. The special tab keeps the default text colour and panel3 is hidden.
            this.lblGeneralConstract2.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            this.panel4.Visible = true;
            this.panel3.Visible = false;
            this.lblSpecialConstract2.ForeColor = btnlblCurrentFrmTypeForeColor;

            SetBtnRoundBackColor();

            try
            {
                try
                {
                    // Configuration entries are looked up by key without regard to case. Each
                    // lookup below has its own try, so a failure in one does not skip the other.
                    List<WelritecScglConfigItem> cfgList = MaterialsTemplateController.Manager.GetConfigList();
                    if (cfgList != null && cfgList.Count > 0)
                    {
                        try
                        {
                            WelritecScglConfigItem cfgItem = cfgList.Find(
                                delegate(WelritecScglConfigItem c) { return (!string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("templatetypelistupdadte")); });
                            // Acts only when the value, trimmed and lower-cased, is exactly
                            // "true". A missing key or any other value leaves the type file alone.
                            if (cfgItem != null && !string.IsNullOrEmpty(cfgItem.value) && cfgItem.value.Trim().ToLower().Equals("true"))
                            {
                                string path = MaterialsTemplateController.Manager.getMaterialsTypeFilePath();
                                string pathZero = MaterialsTemplateController.Manager.getMaterialsTypeFileZeroPath();
                                // Overwrites the category type file with the file at pathZero if
                                // it exists. If pathZero is absent, nothing is copied, but the
                                // flag below is still cleared.
                                if (File.Exists(pathZero))
                                {
                                    File.Copy(pathZero, path, true);
                                }
                                //左边树的节点内容更新后，恢复更新状态
                                for (int pathCount = 0; pathCount < cfgList.Count; pathCount++)
                                {
                                    if (!string.IsNullOrEmpty(cfgList[pathCount].key) && cfgList[pathCount].key.ToLower().Equals("templatetypelistupdadte"))
                                    {
                                        cfgList[pathCount].value = "false";
                                        break;
                                    }
                                }


                                MaterialsTemplateController.Manager.UpdateConfigList(cfgList);
                            }
                        }
                        catch (Exception exc)
                        {
                            LogHelper.WriteLog("判断共享文件是否有更新异常，异常原因：" + exc.Message, exc);
                        }
                        try
                        {
                            WelritecScglConfigItem cfgItem = cfgList.Find(
                               delegate(WelritecScglConfigItem c) { return (!string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("templatelibapproveuserchoicemethod")); });
                            // Set to true only for a trimmed, case-insensitive "true". A missing
                            // entry or any other value sets the shared controller flag to false.
                            if (cfgItem != null && !string.IsNullOrEmpty(cfgItem.value) && cfgItem.value.Trim().ToLower().Equals("true"))
                            {
                                MaterialsTemplateController.Manager.isTemplateLibApproveUserChoiceFormShowForEveryOne = true;
                            }
                            else
                            {
                                MaterialsTemplateController.Manager.isTemplateLibApproveUserChoiceFormShowForEveryOne = false;
                            }
                        }
                        catch (Exception exc)
                        {
                            LogHelper.WriteLog("范本库启动工作流审批后，审批用户选择是否每次都弹出选择框异常，异常原因：" + exc.Message, exc);
                        }


                    }
                }
                catch (Exception exc)
                {
                    // Covers a failure of GetConfigList itself. Loading carries on without the
                    // configuration-driven updates.
                    LogHelper.WriteLog("判断共享文件是否有更新时发生异常，异常信息：" + exc.Message, exc);
                }
                if (this.progressbar.Visible)
                {
                    this.progressbar.Visible = false;
                }
                // Hides the horizontal scroll bar of the category list panel while keeping the
                // vertical one.
                this.pnlTemplateALLList.HorizontalScroll.Visible = false;
                this.pnlTemplateALLList.VerticalScroll.Visible = true;
                {
                    FrmStartSplash.StopShow();
                    // LoadInfos runs on the UI thread once this Load handler returns and the
                    // thread pumps messages again (Mono runs a worker thread's Invoke from inside
                    // Load in place, on that thread, as the handle's thread is not yet known).
                    this.BeginInvoke(new MethodInvoker(
                            delegate()
                            {
                                LoadInfos(this.ExeStartType);
                            }));
                }
                // Has to be read here, before FormToInit, because the local button layout branches
                // on it.
                _NetButtonVisible = MaterialsTemplateController.Manager.GetNetButtonVisibleStatus();
                // Forces Normal back to Maximized. The next block then chooses the caption icon:
                // Exe_Normal when maximized and NewExe_Max when normal.
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                    picMax.Image = Resources.Exe_Normal;
                }
                if (this.WindowState == FormWindowState.Normal)
                {
                    picMax.Image = Resources.NewExe_Max;
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    picMax.Image = Resources.Exe_Normal;
                }

                // Fills the grid panel except for the pager strip. Example: with pnlGridMain at
                // 800×600 and pnlFenye 40 high, pnlLocalMain becomes 800×560 at (0,0). Anchoring
                // to all four sides keeps those margins when the window resizes.
                this.pnlLocalMain.Size = new System.Drawing.Size(this.pnlGridMain.Width, this.pnlGridMain.Height - this.pnlFenye.Height);
                this.pnlLocalMain.Location = new Point(0, 0);
                this.pnlLocalMain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right;


                #region 初始化默认选择的批量下载文件值
                SetOLVViewByType(currentFileManageType);

                // The items are added as integers, and the starting text is set to the string
                // "10".
                this.cmbEveryOne.Items.Add(10);
                this.cmbEveryOne.Items.Add(20);
                this.cmbEveryOne.Items.Add(30);
                this.cmbEveryOne.Text = "10";
                ContextMenu mnuRun2005Window = new ContextMenu();
                //为当前的textbox赋于一个不返回菜单，空菜单可以禁用emedit本身的菜单
                this.cmbEveryOne.ContextMenu = mnuRun2005Window;
                #endregion

                // isFirstLoad is true, so FormToInit arranges buttons and columns but skips the
                // query and binds no data here.
                FormToInit(currentFileManageType, false, true);
                InstalCmbIndustryType();
                if (this.progressbar.Visible)
                {
                    this.progressbar.Visible = false;
                }
                this.Activate();
            }
            catch (Exception exc)
            {
                // Stops the splash and activates the window even on failure, so the form does not
                // stay hidden behind the splash.
                FrmStartSplash.StopShow();
                this.Activate();
                LogHelper.WriteLog("窗体初始化数据加载异常,异常信息:" + exc.Message, exc);
            }
        }

        #region 切换视图
        /// <summary>
        /// The parameter hides the field of the same name. Enum values other than the two handled
        /// here change nothing.
        /// </summary>
        public void SetOLVViewByType(FileManageType currentFileManageType)
        {
            if (currentFileManageType == FileManageType.LocalFile)
            {
                olvLocalList.Visible = true;
                olvLocalList.BringToFront();
                olvLocalList.Dock = DockStyle.Fill;
                olvNetWordList.Visible = false;
            }
            else if (currentFileManageType == FileManageType.NetWorkFile)
            {
                olvLocalList.Visible = false;
                olvNetWordList.Visible = true;
                olvNetWordList.BringToFront();
                olvNetWordList.Dock = DockStyle.Fill;
            }
        }
        #endregion

        /// <summary>
        /// Empties only the list that belongs to the given mode. The other list keeps its objects.
        /// </summary>
        public void SetOLVViewClearByType(FileManageType currentFileManageType)
        {
            switch (currentFileManageType)
            {
                case FileManageType.LocalFile: olvLocalList.ClearObjects(); break;
                case FileManageType.NetWorkFile: olvNetWordList.ClearObjects(); break;
            }
        }
        #region 给OLV对象赋值数据集合
        /// <summary>
        /// Only the list for the given mode is filled, so the other data argument is not read and
        /// may be null. After filling, the first row is selected. Exceptions from either step are
        /// logged and not rethrown.
        /// </summary>
        public void SetOLVViewDataSourceByType(FileManageType currentFileManageType, List<TemplateCategoryItem> localDataList, List<NetTemplateTempClass> netDataList)
        {
            try
            {

                if (currentFileManageType == FileManageType.LocalFile)
                {
                    olvLocalList.SetObjects(localDataList);
                    olvLocalList.SelectedIndex = 0;
                }
                else if (currentFileManageType == FileManageType.NetWorkFile)
                {
                    olvNetWordList.SetObjects(netDataList);
                    olvNetWordList.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                Comm.Library.LogHelper.WriteLog(exp.Message, exp);

            }

        }
        #endregion

        #region 修改按钮背景色
        /// <summary>
        /// 修改按钮背景色
        /// </summary>
        private void SetBtnRoundBackColor()
        {
            // Paints all fourteen round button panels, local and network, with the same skin
            // colour. The mode switch only changes visibility and position, not colour.
            try
            {
                panelBtnSearch.RoundBackColor = btnRoundBackColor;
                pnl_btFileAdd.RoundBackColor = btnRoundBackColor;
                pnl_btDelete.RoundBackColor = btnRoundBackColor;
                pnl_btUpload.RoundBackColor = btnRoundBackColor;
                pnl_btLeadIn.RoundBackColor = btnRoundBackColor;
                pnl_btLeadOut.RoundBackColor = btnRoundBackColor;
                pnl_btCopy.RoundBackColor = btnRoundBackColor;
                pnlBatchUpdate.RoundBackColor = btnRoundBackColor;
                pnl_btnNetEffect.RoundBackColor = btnRoundBackColor;             
                pnl_btNetDownLoad.RoundBackColor = btnRoundBackColor;
                pnl_btNetDelete.RoundBackColor = btnRoundBackColor;
                pnl_btNetAbolish.RoundBackColor = btnRoundBackColor;
                pnl_btNetLeadOut.RoundBackColor = btnRoundBackColor;
                pnl_btNetCopy.RoundBackColor = btnRoundBackColor;
                pnlTemplateTypeTitle.BackColor = btnlblCurrentFrmTypeBackColor;
                this.panelEx7.BackColor = btnlblCurrentFrmTypeBackColor;
                lblCurrentFrmType.ForeColor = btnlblCurrentFrmTypeForeColor;
            }
            catch (Exception exc)
            {
                Comm.Library.LogHelper.WriteLog(exc.Message, exc);
            }
        }
        #endregion
        #region 初始化专业类型下拉列表
        /// <summary>
        /// Runs on the UI thread through Invoke. It refills the industry combo with 全部 first and
        /// then the three industry words that FormToInit turns into codes A, B and C. 全部 matches
        /// none of them and so means no filter.
        /// </summary>
        private void InstalCmbIndustryType()
        {
            try
            {
                this.Invoke(new MethodInvoker(
                   delegate()
                   {
                       cmbIndustryType.Items.Clear();

                       cmbIndustryType.Items.Add("全部");
                       cmbIndustryType.Items.Add("工程类");
                       cmbIndustryType.Items.Add("货物类");
                       cmbIndustryType.Items.Add("服务类");

                       ContextMenu mnuRun2005Window = new ContextMenu();
                       //为当前的textbox赋于一个不返回菜单，空菜单可以禁用emedit本身的菜单
                       this.cmbIndustryType.ContextMenu = mnuRun2005Window;


                       int currentMinPositionX = this.panelBtnSearch.Location.X + this.panelBtnSearch.Size.Width;

                       // Starts at panel2's width so that any visible round button inside the
                       // panel lowers it. After the loop, it holds the leftmost X among those
                       // buttons, not counting panelBtnSearch, and newPositionY holds that
                       // button's Y. Example: buttons at X 600 and 480 leave 480.
                       int currentYPosition = panel2.Width;
                       int newPositionY = 0;
                       foreach (System.Windows.Forms.Control cont in panel2.Controls)
                       {
                           if (cont is Comm.Controls.VCL.PanelRound)
                           {
                               if (cont.Visible)
                               {
                                   if (!string.IsNullOrEmpty(cont.Name))
                                   {
                                       if (!cont.Name.Equals("panelBtnSearch"))
                                       {
                                           if (cont.Location.X < currentYPosition)
                                           {
                                               currentYPosition = cont.Location.X;
                                               newPositionY = cont.Location.Y;
                                           }
                                       }
                                   }
                               }

                           }
                       }

                       int positionX = 10;
                       int positionY = this.pnlSearchName.Location.Y;//default y
                       // The found Y replaces pnlSearchName's Y only when it is positive and
                       // different from it.
                       if (newPositionY > 0)
                       {
                           if (newPositionY != pnlSearchName.Location.Y)
                           {
                               positionY = newPositionY;
                           }
                       }


                   }));
            }
            catch (Exception exc)
            {
                Comm.Library.LogHelper.WriteLog(exc.Message, exc);
            }
        }
        #endregion
        /// <summary>
        /// 窗体初始化加载数据
        /// </summary>
        private void FormToInit(FileManageType fmType, bool isLocalbidopeninglistChange = false, bool isFirstLoad = false, bool isbookmarkmanagerChange = false)
        {
            // The progress bar steps through 10, 30 and 80 percent, then is hidden as the method
            // ends.
            UpdateProgressBarInfo(true, 10, "数据加载中...");
            // Marshals the button layout onto the UI thread. When called from that thread, Invoke
            // runs the delegate at once.
            this.Invoke(new MethodInvoker(delegate()
            {
                // Buttons are placed right to left from pnl_btCopy's current spot, each one its
                // own width plus 9 px left of the previous one. Example: copy at X 900 and export
                // 80 wide gives export X 811; import 80 wide then gives 722.
                int intervalLocX = 9;
                Point newPoint = this.pnl_btCopy.Location;
                if (fmType == FileManageType.LocalFile)
                {
                    #region 控制pnlLeftFrame下面pnlFrame中Panel的Location

                    this.pnl_btCopy.Visible = true;
                    this.pnl_btCopy.Location = newPoint;

                    this.pnl_btLeadOut.Visible = true;
                    this.pnl_btLeadOut.Location = new Point(newPoint.X - this.pnl_btLeadOut.Width - intervalLocX, newPoint.Y);

                    this.pnl_btLeadIn.Visible = true;
                    this.pnl_btLeadIn.Location = new Point(this.pnl_btLeadOut.Location.X - this.pnl_btLeadIn.Width - intervalLocX, newPoint.Y);
                    if (_NetButtonVisible)
                    {

                        // Bookmark mode hides import, export and copy. It puts upload 25 px right
                        // of copy's old spot, with delete and add following at 5 px gaps.
                        if (isbookmarkmanagerChange)
                        {
                            this.pnl_btLeadIn.Visible = false;
                            this.pnl_btLeadOut.Visible = false;
                            this.pnl_btCopy.Visible = false;
                            this.pnl_btUpload.Visible = true;
                            this.pnl_btUpload.Location = new Point(this.pnl_btCopy.Location.X+25, newPoint.Y);
                            this.pnl_btDelete.Visible = true;
                            this.pnl_btDelete.Location = new Point(this.pnl_btUpload.Location.X - this.pnl_btDelete.Width - 5, newPoint.Y);

                            this.pnl_btFileAdd.Visible = true;
                            this.pnl_btFileAdd.Location = new Point(this.pnl_btDelete.Location.X - this.pnl_btFileAdd.Width - 5, newPoint.Y);
                        }
                        else {
                            this.pnl_btUpload.Visible = true;
                            this.pnl_btUpload.Location = new Point(this.pnl_btLeadIn.Location.X - this.pnl_btUpload.Width - intervalLocX, newPoint.Y);

                            this.pnl_btDelete.Visible = true;
                            this.pnl_btDelete.Location = new Point(this.pnl_btUpload.Location.X - this.pnl_btDelete.Width - intervalLocX, newPoint.Y);

                            this.pnl_btFileAdd.Visible = true;
                            this.pnl_btFileAdd.Location = new Point(this.pnl_btDelete.Location.X - this.pnl_btFileAdd.Width - intervalLocX, newPoint.Y);
                        }
                    }
                    else
                    {
                        // Upload stays hidden but takes import's position. This makes delete land
                        // directly left of import, in the slot upload would otherwise use.
                        this.pnl_btUpload.Visible = false;
                        this.pnl_btUpload.Location = new Point(this.pnl_btLeadIn.Location.X, this.pnl_btLeadIn.Location.Y);

                        this.pnl_btDelete.Visible = true;
                        this.pnl_btDelete.Location = new Point(this.pnl_btUpload.Location.X - this.pnl_btDelete.Width - intervalLocX, newPoint.Y);

                        this.pnl_btFileAdd.Visible = true;
                        this.pnl_btFileAdd.Location = new Point(this.pnl_btDelete.Location.X - this.pnl_btFileAdd.Width - intervalLocX, newPoint.Y);
 
                    }

                    // Compared in lower case. For "multi", batch update is hidden; otherwise it is
                    // placed 5 px left of the add button, and its visibility is not changed here.
                    if (this.ExeStartType.ToLower() == "multi")
                    {
                        this.pnlBatchUpdate.Visible = false;
                    }
                    else
                    {
                        this.pnlBatchUpdate.Location = new Point(this.pnl_btFileAdd.Location.X - this.pnlBatchUpdate.Width-5 , newPoint.Y);
                    }
                    #endregion

                    #region 网络文件按钮不显示
                    // Pnl_btNetAbolish is hidden in local mode, but the network branch below
                    // neither shows it nor moves it.
                    this.pnl_btNetCopy.Visible = false;
                    this.pnl_btNetLeadOut.Visible = false;                    
                    this.pnl_btnNetEffect.Visible = false;
                    this.pnl_btNetAbolish.Visible = false;
                    this.pnl_btNetDelete.Visible = false;
                    this.pnl_btNetDownLoad.Visible = false;
                    #endregion
                }
                else if (fmType == FileManageType.NetWorkFile)
                {
                    #region 本地文件按钮不显示
                    this.pnl_btCopy.Visible = false;
                    this.pnl_btLeadOut.Visible = false;
                    this.pnl_btLeadIn.Visible = false;
                    this.pnl_btUpload.Visible = false;
                    this.pnl_btDelete.Visible = false;
                    this.pnl_btFileAdd.Visible = false;
                    this.pnlBatchUpdate.Visible = false;
                    #endregion

                    #region 控制pnlLeftFrame下面pnlFrame中Panel的Location                
                    // The network copy button is moved to the anchor spot but kept hidden. Export
                    // then takes that same spot as the visible rightmost button, followed by
                    // effect, delete and download.
                    this.pnl_btNetCopy.Visible = false;
                    this.pnl_btNetCopy.Location = newPoint;

                    this.pnl_btNetLeadOut.Visible = true;
                    this.pnl_btNetLeadOut.Location = newPoint;

                    this.pnl_btnNetEffect.Visible = true;
                    this.pnl_btnNetEffect.Location = new Point(this.pnl_btNetLeadOut.Location.X - this.pnl_btnNetEffect.Width - intervalLocX, newPoint.Y);

                    this.pnl_btNetDelete.Visible = true;
                    this.pnl_btNetDelete.Location = new Point(this.pnl_btnNetEffect.Location.X - this.pnl_btNetDelete.Width - intervalLocX, newPoint.Y);

                    this.pnl_btNetDownLoad.Visible = true;
                    this.pnl_btNetDownLoad.Location = new Point(this.pnl_btNetDelete.Location.X - this.pnl_btNetDownLoad.Width - intervalLocX, newPoint.Y);

                   

                    #endregion
                }
            }));

            UpdateProgressBarInfo(true, 30, "数据加载中...");
            // The text is read before SetGridColumnVisible runs, because that method resets the
            // search box to its placeholder.
            string queryNameText = this.txtQueryName.Text;
            SetGridColumnVisible(fmType, isLocalbidopeninglistChange);
            if (!isFirstLoad)
            {
                #region 拼接查询条件
                string queryFileNameStr = string.Empty;
                string queryIndustryTypeStr = string.Empty;
                // The placeholder text counts as an empty filter, so only real input narrows the
                // file-name query.
                if (!string.IsNullOrEmpty(queryNameText) && !queryNameText.Equals("请输入文件名称"))
                {
                    queryFileNameStr = queryNameText.Trim();
                }
                // The industry filter applies only while pnlBorder_tableType is visible. Example:
                // 货物类 contains 货物 and gives "B", while 全部 or an empty text gives "".
                if (pnlBorder_tableType.Visible)
                {
                    if (!string.IsNullOrEmpty(this.cmbIndustryType.Text))
                    {
                        string tempInsutryTypeText = this.cmbIndustryType.Text.Trim();
                        if (tempInsutryTypeText.Contains("工程"))
                            queryIndustryTypeStr = "A";
                        else if (tempInsutryTypeText.Contains("货物"))
                            queryIndustryTypeStr = "B";
                        else if (tempInsutryTypeText.Contains("服务"))
                            queryIndustryTypeStr = "C";
                        else
                            queryIndustryTypeStr = "";
                    }
                    else
                        queryIndustryTypeStr = "";
                }
                else
                    queryIndustryTypeStr = "";
                #endregion

                // Binds page 1 on the UI thread: local mode uses BindDataToGrid, and network mode
                // uses AsyncBindDataToGridNetWork with a null first argument.
                this.Invoke(new MethodInvoker(delegate()
                {
                    if (fmType == FileManageType.LocalFile)
                    {
                        BindDataToGrid(fmType, queryFileNameStr, false, 1, 1, queryIndustryTypeStr);
                    }
                    else if (fmType == FileManageType.NetWorkFile)
                    {
                        AsyncBindDataToGridNetWork(null, queryFileNameStr, false, 1, 1, queryIndustryTypeStr);
                    }
                }));
            }

            // The 80 percent step is followed at once by hiding the bar, so no intermediate state
            // stays on screen.
            UpdateProgressBarInfo(true, 80, "数据加载中...");
            UpdateProgressBarInfo(false, 5, "数据加载中...");
        }

        /// <summary>
        /// 设置本地文件和网络文件数据Grid的Column状态
        /// </summary>
        private void SetGridColumnVisible(FileManageType fmType, bool isLocalbidopeninglistChange = false)
        {
            // Resets the search box to its placeholder and builds columns through
            // AddListViewColumn. The list is chosen by the field currentFileManageType, while the
            // fmType argument is passed to AddListViewColumn. Any failure is logged, not rethrown.
            try
            {
                this.Invoke(new MethodInvoker(
                    delegate()
                    {

                        txtQueryName.Text = "请输入文件名称";

                        switch (currentFileManageType)
                        {
                            case FileManageType.LocalFile:
                                {
                                    MaterialsTemplateController.Manager.AddListViewColumn(this.olvLocalList, fmType, headerFormatStyle, this.listTemplateType, _selectedTemplateCategory, isLocalbidopeninglistChange, false);
                                    break;
                                }
                            case FileManageType.NetWorkFile:
                                {
                                    MaterialsTemplateController.Manager.AddListViewColumn(this.olvNetWordList, fmType, headerFormatStyle, this.listTemplateType, _selectedTemplateCategory, isLocalbidopeninglistChange, false);
                                    break;
                                }
                        }
                    }));
            }
            catch (Exception exc)
            {
                Comm.Library.LogHelper.WriteLog("创建GridView列状态时信息异常，异常：" + exc.Message, exc);
            }
        }
    }
}
