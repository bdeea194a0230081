/*
 * Runs the start-up guide window: a borderless form where the user picks a way to start and, for a
 * new file, a template category and a template. The constructor fills the three local category
 * lists once from the materials template catalogue. It then points the shared edit path at a fresh
 * per-user cache folder and loads the cached projects found under that user's folder. Clicking a
 * category tab sets currentChapterType, restyles the tabs and rebinds the template grid from one
 * of three sources: the import template list, the platform service or the in-memory local lists.
 * The Use button rebuilds the focused page from the local lists and builds the chosen template's
 * path from the catalogue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using System.Threading;
using WELRITEC.BaseLibrary;
using System.Collections.Concurrent;
using Comm.Library;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using CtrlPage = WELRITEC.MaterialsManager.Controls.CtrlPage;
using RecentFileInfo = WELRITEC.GeneralFileMaker.Model.RecentFileInfo;

namespace WELRITEC.BiddingFileMaker
{
    public partial class FrmGuide : Form
    {
        private WELRITEC.ProjectManage.Model.TemplateInfo _currentTemplateInfo;
        /// <summary>
        /// Win32 values used by pnlTitle_MouseDown so the title panel can drag the borderless
        /// window; the move command plus the caption hit-test code is passed together as wParam.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(nint hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// This overload marshals a managed string as a UTF-16 pointer in lParam, for SetHintText;
        /// the nint/int overload above carries the move command.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);
        /// <summary>
        /// Local templates split by professionalCode: A into listProject, B into listGoods, C into
        /// listService. InitDataSource fills them; tab clicks only page through them.
        /// </summary>
        List<TemplateCategoryItem> listGoods = new List<TemplateCategoryItem>();
        List<TemplateCategoryItem> listProject = new List<TemplateCategoryItem>();
        List<TemplateCategoryItem> listService = new List<TemplateCategoryItem>();
        /// <summary>
        /// Rows of the current page when the grid shows import or platform templates; colName then
        /// reads templateName.
        /// </summary>
        List<WELRITEC.BiddingService.Model.TemplateInfo> currentListPlatform = new List<WELRITEC.BiddingService.Model.TemplateInfo>();
        /// <summary>
        /// Copy of the current import page, set only in the Import branch of the tab handlers.
        /// </summary>
        List<WELRITEC.BiddingService.Model.TemplateInfo> _templateInfoList = new List<WELRITEC.BiddingService.Model.TemplateInfo>();

        /// <summary>
        /// Current page of local templates when colName reads name.
        /// </summary>
        List<TemplateCategoryItem> currentList = new List<TemplateCategoryItem>();
        private string MeterialFileName = "";
        /// <summary>
        /// Category code of the selected tab: A project, B goods, C service, D other. It starts at
        /// B, matching lblGoods_Paint, which draws the goods label as an open tab.
        /// </summary>
        public string currentChapterType = "B";
        /// <summary>
        /// Width in pixels of the margin panels; the margin Paint handlers draw their edges at this
        /// offset.
        /// </summary>
        private const int MarginPanelWidth = 10;
        /// <summary>
        /// When true, tab clicks load templates from the platform service instead of the local
        /// lists, except in Import mode, which is checked first.
        /// </summary>
        private bool templateFromPlatform = false;
        WELRITEC.BiddingService.IBiddingService _biddingMakerService = WELRITEC.BiddingService.BiddingServiceFactory.GetBiddingService();

        /// <summary>
        /// Rows per page requested from every source on a tab click, so page 1 covers items 1 to
        /// 10.
        /// </summary>
        private int pageSize = 10;
        // 以下全为界面元素
        private Pen penblue = new Pen(Color.FromArgb(0xff, 0x12, 0x79, 0xfa), 4f);
        /// <summary>
        /// White pen BtnChangeUI uses to paint over the selected label's underline.
        /// </summary>
        private Pen penwhite = new Pen(Color.White, penWidth);
        /// <summary>
        /// Light gray pen used for most border lines drawn here.
        /// </summary>
        private Pen pen = new Pen(Color.LightGray, FrmGuide.penWidth);
        /// <summary>
        /// Reassigned for each control BtnChangeUI draws on.
        /// </summary>
        Graphics graphics;//点击事件中的图形绘制对象

        #region 自动升级功能

        private static Process AppUpdateProcess;
        private static Thread AppUpdateThread;
        #endregion

        private ProjectInfo _prjInfoNew;
        private ProjectInfo _prjInfoNet;
        private ProjectInfo _prjInfoImport;
        private PrjType _currentPrjType;
        /// <summary>
        /// Filled through an out parameter by GetLocalTemplateLists and used as the pager's record
        /// count in Import mode.
        /// </summary>
        private int _total;

        /// <summary>
        /// Cached projects from the current user's cache folder, loaded at the end of the
        /// constructor.
        /// </summary>
        private List<CacheProject> _cacheProjectList = new List<CacheProject>();
        private List<CacheProject> _filteredCacheProjectList = new List<CacheProject>();
        private List<RecentFileInfo> _recentFileInfoList = new List<RecentFileInfo>();
        private Dictionary<string, string> _packCodesAndPackNames = new Dictionary<string, string>();

        private System.ComponentModel.IContainer components = null;
        private Panel pnlTitle;
        private Label lblTitle;
        private Panel pnlStartWay;
        private Label lblOpenLocal;
        private Label lblImportNew;
        private Label lblGetPrj;
        private Label lblLocalNew;
        private Panel pnlTop;
        private Panel pnlBottom;
        private Panel pnlLeft;
        private Panel pnlRight;
        private Panel pnlTools;
        private Panel pnlMarginBottomT;
        private Panel pnlMarginRightT;
        private Panel pnlMarginLeftT;
        private Panel pnlMarginTopT;
        private Panel pnlType;
        private Label lblNull;
        private Label lblService;
        private Label lblProject;
        private Label lblGoods;
        private Panel pnlSelectTemplate;
        private Label lblSelectTemplate;
        private Panel pnlPrjInfo;
        private TextBox txtAgency;
        private TextBox txtStructrueUnit;
        private TextBox txtPackName;
        private TextBox txtPackCode;
        private TextBox txtPrjName;
        private TextBox txtPrjCode;
        private Label lblAgency;
        private Label lblStructrueUnit;
        private Label lblPackName;
        private Label lblPackCode;
        private Label lblPrjName;
        private Label lblPrjCode;
        private Panel pnlContent;
        private DevExpress.XtraGrid.GridControl gridShow;
        private GridView gridView2;
        private GridColumn colName;
        private GridColumn colOperate;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnUse;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnOperate_Del;
        private Panel pnlPage;
        private Label btPageEnd;
        private Label btPageDown;
        private Label btPageUpper;
        private Label btPageHome;
        private Label lblTotal;
        private TextBox txtPage_Now;
        private Label txtPage_ALLPages;
        private Label label7;
        private Label btPageGO;
        private ComboBox cmbEveryOne;
        private Label label6;
        private Label label5;
        private Panel pnlImportNew;
        private Button btnGetPrj;
        private Panel pnlImport;
        private TextBox txtFilePath;
        private Label lblImportFile;
        private Button btnOpenFile;
        private Button btnBrowse;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private DevExpress.XtraGrid.GridControl gridCachePrjList;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnOpenCachePrj;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDeleteCachePrj;
        private GridColumn gridColumn4;
        private Label label2;
        private Label label1;
        private GridColumn gridColumn5;
        private CtrlPage ctrlPage;
        private GridColumn gridColumn6;
        private GridColumn colOperate_Use;
        private GridColumn colOperate_Del;
        private Comm.Controls.VCL.PanelEx pnlGoods;
        private Comm.Controls.VCL.PanelEx pnlNull;
        private Comm.Controls.VCL.PanelEx pnlService;
        private Comm.Controls.VCL.PanelEx pnlProject;
        private Panel pnlPrjSearch;
        private TextBox txtTenderNo;
        private TextBox txtPackCodes;
        private TextBox txtTenderName;
        private Label label11;
        private Label label12;
        private Label label13;
        private Button btnSearchCachePrj;
        private Label label3;
        private Button btnClose;
        private Button btnMin;

        /// <summary>
        /// 使用占位符
        /// </summary>
        /// <param name="control"></param>
        /// <param name="text"></param>
        public static void SetHintText(Control control, string text)
        {
            // Reading Handle creates the window handle if it does not exist yet, so this works
            // before the form is shown, as in the constructor.
            SendMessage(control.Handle, 0x1501, 0, text);
        }
        public WELRITEC.BiddingService.Model.TemplateInfo NetDownRow = null;
        public WELRITEC.BiddingFileMaker.Common.Enums.afterDownHandle NetDownHandle =
            WELRITEC.BiddingFileMaker.Common.Enums.afterDownHandle.directDown;

        public string DownFileFullName = string.Empty;

        public FrmGuide()
        {
            // The designer controls must exist before the handlers below are attached and before
            // the hint text is sent.
            InitializeComponent();

            // All four start-way labels share StartWayChangeUI, which highlights whichever one
            // raised the event.
            this.lblLocalNew.Click += new EventHandler(StartWayChangeUI);// 本地新建界面
            this.lblOpenLocal.Click += new EventHandler(StartWayChangeUI);// 读取本地界面
            this.lblGetPrj.Click += new EventHandler(StartWayChangeUI);// 获取网上界面
            this.lblImportNew.Click += new EventHandler(StartWayChangeUI);// 打开文件界面
            // Handles the Use button in the template grid; see BtnUse_Click.
            this.btnUse.Click += BtnUse_Click;

            SetHintText(txtFilePath, "请选择文件路径");
            InitDataSource();

            // Each FrmGuide gets its own folder: temp
            // path\WELRITEC.BiddingFileMaker\CacheBidding\<UserName>\<Guid as 32 hex digits, no
            // hyphens>. EditPath is a static on Consts, so it is shared by the whole process and
            // the next guide replaces it. Consts.UserName must be set before this form is built.
            WELRITEC.BiddingFileMaker.Common.Consts.EditPath = BaseLibrary.Application.GetApplicationResTempPath() + System.IO.Path.DirectorySeparatorChar + "WELRITEC.BiddingFileMaker" +
                 System.IO.Path.DirectorySeparatorChar + "CacheBidding" + System.IO.Path.DirectorySeparatorChar + Consts.UserName + System.IO.Path.DirectorySeparatorChar + System.Guid.NewGuid().ToString("N");

            // Appending ..\ points at the parent of the new Guid folder, the per-user CacheBidding
            // folder, so the list covers cache folders left by earlier guides and not just this
            // one. It must follow the EditPath assignment above.
            _cacheProjectList = FrmMainControl.GetCurrUserProject(Common.Consts.EditPath + "\\..\\"); /*获取临时文件缓存项目列表*/
        }



        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture taken on mouse-down lets the system move command take
            // over, so the window follows the mouse as if its caption were dragged.
            FrmGuide.ReleaseCapture();
            FrmGuide.SendMessage(this.Handle, FrmGuide.WM_SYSCOMMAND, FrmGuide.SC_MOVE + FrmGuide.HTCAPTION, 0);
        }
        /// <summary>
        /// 初始化数据集合
        /// </summary>
        private void InitDataSource()
        {
            var typeList = MaterialsTemplateController.Manager.GetMaterialsTypeList(FileChoiceGetMethod.LocalalAndNetwork);//本地和平台模板
            // Keeps only types whose code is BiddingFile; every match is passed to
            // GetMaterialItemList together.
            var data = typeList.FindAll(i => i.code.Equals("BiddingFile"));
            // With no such type the three lists stay empty, so every local tab shows no rows and a
            // record count of 0.
            if (data.Count > 0)
            {
                var listNode = MaterialsTemplateController.Manager.GetMaterialItemList(data);
                // Each item lands in at most one list, and a code other than A, B or C is dropped.
                // The lists are not cleared first, so a second run would append every item again.
                foreach (var item in listNode)
                {
                    if (item.professionalCode.ToString() == "A")
                    {
                        this.listProject.Add(item);
                    }
                    if (item.professionalCode.ToString() == "B")
                    {
                        this.listGoods.Add(item);
                    }
                    if (item.professionalCode.ToString() == "C")
                    {
                        this.listService.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// 本地模板列表：当前类别（A 工程、B 货物、C 服务）的第 pageNo 页；其他类别没有本地模板
        /// </summary>
        private List<TemplateCategoryItem> GetLocalTemplateList(int pageNo, int pageSize, string chapterType)
        {
            // Any other code, such as D from lblNull_Click, gets a new empty list, so every page
            // is empty.
            List<TemplateCategoryItem> list = chapterType == "A" ? listProject : chapterType == "B" ? listGoods : chapterType == "C" ? listService : new List<TemplateCategoryItem>();
            // Page slicing: pageNo 3 with pageSize 10 skips 20 and returns items 21 to 30, fewer
            // on the last page and none past the end. A pageNo of 0 or less makes Skip's count
            // non-positive, which returns the first page.
            return list.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// 平台范本列表：当前类别的第 pageNo 页，总数给翻页控件
        /// </summary>
        private List<WELRITEC.BiddingService.Model.TemplateInfo> GetNetTemplateList(int pageNo, int pageSize, string professionalType)
        {
            // Both are filled by the service call below; message is passed by ref.
            string totalCount = string.Empty;
            string message = string.Empty;
            // 范本库与 FrmReSelTemplateLibrary 相同：采购项目 003，资格预审 002，其余 001
            string stageType = Consts.TenderProjectType == Common.Enums.TenderProjectTypeEnum.Purchase ? "003" : Consts.StageType == "00" ? "002" : "001";
            // Example: a purchase project asks for TemplateType template_003; otherwise StageType
            // 00 gives template_002 and any other value template_001. Only templates with
            // AuditState 01 for the given professional code are requested.
            var queryModel = new WELRITEC.BiddingService.getTemplateLibraryListDto
            {
                PageNo = pageNo,
                PageSize = pageSize,
                TemplateType = string.Format("template_{0}", stageType),
                ProfessionalCode = professionalType,
                AuditState = "01"
            };
            var list = _biddingMakerService.GetTemplateListByTypeOrName(Consts.AccessToken, queryModel, out totalCount, ref message);
            int total;
            // If the count text does not parse, total stays 0 and the pager shows no records. The
            // platform branches of the tab handlers rely on this method setting RecordCount,
            // because they do not set it themselves.
            int.TryParse(totalCount.Trim(), out total);
            ctrlPage.RecordCount = total;
            return list;
        }

        /// <summary>
        /// 使用：以选中的本地模板开始（复制到工作目录后关闭引导页）
        /// </summary>
        private void BtnUse_Click(object sender, EventArgs e)
        {
            // The row handle is an index into one page, so the page is rebuilt from the pager's
            // current number and size to find the matching item.
            int rowHandle = gridView2.FocusedRowHandle;
            var list = GetLocalTemplateList(ctrlPage.CurrentPageNumber, ctrlPage.PageSize, currentChapterType);
            // A negative handle, meaning no focused data row, or a handle past the end of the page
            // stops here without opening anything.
            if (rowHandle < 0 || rowHandle >= list.Count)
            {
                return;
            }
            // 模板目录：模板库\招标文件类别目录\模板目录（同 InitDataSource 取的 BiddingFile 类别）
            var category = MaterialsTemplateController.Manager.GetMaterialsTypeList(FileChoiceGetMethod.LocalalAndNetwork).Find(i => i.code.Equals("BiddingFile"));
            // Find takes the first BiddingFile type, while InitDataSource used every match; with
            // none, nothing opens.
            if (category == null)
            {
                return;
            }
            // The full path joins three parts: the template store root, the category's folder and
            // the item's own relative path.
            string templatePath = Path.Combine(WELRITEC.MaterialsManager.Common.Consts.TemplateManage_TemplatePath, category.filepath, list[rowHandle].filePath);
            OpenNetFile(list[rowHandle].name, templatePath);
        }

        #region 控件画线与内容绘制
        /// <summary>
        /// Draws the top, left and right edges and leaves the bottom open where the panel meets the
        /// content.
        /// </summary>
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(this.pen, 0, 0, this.pnlTop.Width, 0);
            e.Graphics.DrawLine(this.pen, 0, 0, 0, this.pnlTop.Height);
            e.Graphics.DrawLine(this.pen, this.pnlTop.Width, 0, this.pnlTop.Width, this.pnlTop.Height);
        }
        /// <summary>
        /// Draws the bottom, left and right edges of the bottom panel.
        /// </summary>
        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(this.pen, 0, this.pnlBottom.Height, this.pnlTop.Width, this.pnlBottom.Height);
            e.Graphics.DrawLine(this.pen, 0, 0, 0, this.pnlBottom.Height);
            e.Graphics.DrawLine(this.pen, this.pnlBottom.Width, 0, this.pnlBottom.Width, this.pnlBottom.Height);
        }
        /// <summary>
        /// Only the left edge; the right panel draws the matching right edge.
        /// </summary>
        private void pnlLeft_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(this.pen, 0, 0, 0, this.pnlLeft.Height);
        }
        private void pnlRight_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(this.pen, this.pnlRight.Width, 0, this.pnlRight.Width, this.pnlLeft.Height);
        }

        /// <summary>
        /// Left edge plus a bottom line across the 10-pixel margin width.
        /// </summary>
        private void pnlMarginLeftT_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(this.pen, 0, 0, 0, this.pnlMarginLeftT.Height);
            e.Graphics.DrawLine(this.pen, 0, this.pnlMarginLeftT.Height, MarginPanelWidth, this.pnlMarginLeftT.Height);

        }
        /// <summary>
        /// Right edge at x = 10 plus a bottom line across the margin.
        /// </summary>
        private void pnlMarginRightT_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(this.pen, MarginPanelWidth, 0, MarginPanelWidth, this.pnlMarginRightT.Height);
            e.Graphics.DrawLine(this.pen, 0, this.pnlMarginRightT.Height, MarginPanelWidth, this.pnlMarginRightT.Height);
        }
        private void pnlMarginBottomT_Paint(object sender, PaintEventArgs e)
        {
            // A local one-pixel pen, disposed by the using block; the line runs across the whole
            // panel at y = 10.
            using (Pen bottomPen = new Pen(Color.LightGray, 1))
            {
                e.Graphics.DrawLine(bottomPen, 0, MarginPanelWidth, this.pnlMarginBottomT.Width, MarginPanelWidth);
            }
        }
        /// <summary>
        /// 顶部最左侧上下margin框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlMarginTopT_Paint(object sender, PaintEventArgs e)
        {
            // Two vertical lines, one at each side, each 10 pixels tall.
            e.Graphics.DrawLine(this.pen, 0, 0, 0, MarginPanelWidth);
            e.Graphics.DrawLine(this.pen, this.pnlMarginTopT.Width, 0, this.pnlMarginTopT.Width, MarginPanelWidth);
        }
        //顶部 “资源类别”panel
        private void pnlType_Paint(object sender, PaintEventArgs e)
        {
            // Only the left and bottom edges; the labels inside draw the rest of the tab outline.
            ControlPaint.DrawBorder(e.Graphics, this.pnlType.ClientRectangle,
                                         Color.LightGray, 1, ButtonBorderStyle.Solid,//左边
                                         Color.LightGray, 0, ButtonBorderStyle.Solid,//上边
                                         Color.LightGray, 0, ButtonBorderStyle.Solid,//右边
                                         Color.LightGray, 1, ButtonBorderStyle.Solid);//底边
        }
        //顶部 “货物标”label
        private void lblGoods_Paint(object sender, PaintEventArgs e)
        {
            // Goods gets left, top and right edges and no bottom, so it looks like an open tab.
            // The other three labels draw only a bottom line, so together they form one underline
            // broken under goods.
            ControlPaint.DrawBorder(e.Graphics, this.lblGoods.ClientRectangle,
                                         Color.LightGray, 1, ButtonBorderStyle.Solid,//左边
                                         Color.LightGray, 1, ButtonBorderStyle.Solid,//上边
                                         Color.LightGray, 1, ButtonBorderStyle.Solid,//右边
                                         Color.LightGray, 0, ButtonBorderStyle.Solid);//底边
        }
        //顶部 “工程标”label
        private void lblProject_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.lblProject.ClientRectangle,
                                         Color.LightGray, 0, ButtonBorderStyle.Solid,//左边
                                         Color.LightGray, 0, ButtonBorderStyle.Solid,//上边
                                         Color.LightGray, 0, ButtonBorderStyle.Solid,//右边
                                         Color.LightGray, 1, ButtonBorderStyle.Solid);//底边
        }
        //顶部 “服务标”label
        private void lblService_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.lblService.ClientRectangle,
                                         Color.LightGray, 0, ButtonBorderStyle.Solid,//左边
                                         Color.LightGray, 0, ButtonBorderStyle.Solid,//上边
                                         Color.LightGray, 0, ButtonBorderStyle.Solid,//右边
                                         Color.LightGray, 1, ButtonBorderStyle.Solid);//底边
        }
        //顶部 “其它标”label
        private void lblNull_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.lblNull.ClientRectangle,
                                       Color.LightGray, 0, ButtonBorderStyle.Solid,//左边
                                       Color.LightGray, 0, ButtonBorderStyle.Solid,//上边
                                       Color.LightGray, 0, ButtonBorderStyle.Solid,//右边
                                       Color.LightGray, 1, ButtonBorderStyle.Solid);//底边
        }
        //gridShow
        private void gridShow_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.gridShow.ClientRectangle,
                                         Color.LightGray, 1, ButtonBorderStyle.Solid,//左边
                                         Color.LightGray, 1, ButtonBorderStyle.Solid,//上边
                                         Color.LightGray, 1, ButtonBorderStyle.Solid,//右边
                                         Color.LightGray, 1, ButtonBorderStyle.Solid);//底边
        }

        //标签Button类的click事件
        private void BtnChangeUI(object sender, EventArgs e)
        {
            // Only Label senders work here; the cast throws for any other control.
            Label obj = (Label)sender;
            this.graphics = obj.CreateGraphics();
            // Clears the inside to white, inset by one pixel from the top-left edge.
            this.graphics.FillRectangle(new SolidBrush(Color.White), 1, 1, obj.Width - FrmGuide.penWidth, obj.Height - FrmGuide.penWidth);
            SizeF sizeF = this.graphics.MeasureString(obj.Text, obj.Font);
            int textWidth = (int)sizeF.Width;
            int textHeight = (int)sizeF.Height;
            // Gray top, left and right edges plus a white bottom line drawn over the underline
            // make the clicked label an open tab.
            this.graphics.DrawLine(this.pen, 0, 0, obj.Width, 0);
            this.graphics.DrawLine(this.penwhite, 0, obj.Height, obj.Width, obj.Height);
            this.graphics.DrawLine(this.pen, 0, 0, 0, obj.Height);
            this.graphics.DrawLine(this.pen, obj.Width, 0, obj.Width, obj.Height);
            // The centring offset is computed in integer arithmetic before the cast: a label 80
            // wide with text 45 wide puts the text at x = 17.
            this.graphics.DrawString(obj.Text, obj.Font, new SolidBrush(Color.FromArgb(255, 18, 121, 250)), (float)((obj.Width - textWidth) / 2), (float)((obj.Height - textHeight) / 2));

            #region 顶部 “资源类别”panel 的选中label UI修改
            // Every other control in pnlType is cleared to white, given dark gray centred text and
            // a gray underline, so only one label looks open.
            foreach (Control control in pnlType.Controls)
            {
                if (obj != control)//需要修改 UI的非当前控件
                {
                    this.graphics = control.CreateGraphics();
                    this.graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, control.Width, control.Height);//清屏
                    SizeF sizeF_nonChoose = this.graphics.MeasureString(control.Text, control.Font);

                    int textWidth_nonChoose = (int)sizeF_nonChoose.Width;
                    int textHeight_nonChoose = (int)sizeF_nonChoose.Height;

                    this.graphics.DrawString(control.Text, control.Font, new SolidBrush(Color.FromArgb(255, 51, 51, 51)), (float)((control.Width - textWidth_nonChoose) / 2), (float)((control.Height - textHeight_nonChoose) / 2));
                    this.graphics.DrawLine(this.pen, 0, control.Height, control.Width, control.Height);
                }
            }
            #endregion
        }

        /// <summary>
        /// 点击修改开始界面背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartWayChangeUI(object sender, EventArgs e)
        {
            //点击了具体底部在开始界面的label
            Label obj = (Label)sender;

            //蓝色
            obj.BackColor = Color.FromArgb(0xff, 18, 121, 250);
            // Selected colours: a blue background, the same blue as penblue, with white text.
            obj.ForeColor = Color.White;

            //依次遍历pnl内所有“区域类别”，并将其他label的背景设置为白色
            foreach (Control control in pnlStartWay.Controls)
            {
                // Resets every other control in pnlStartWay, label or not, to white with dark gray
                // text.
                if (obj != control)
                {
                    control.BackColor = Color.White;
                    control.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
                }
            }
        }
        /// <summary>
        /// 点击“货物标”修改UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblGoods_Click(object sender, EventArgs e)
        {
            // Goods tab: sets code B, hides the goods panel's bottom line (the other tab handlers
            // show it) and gives only pnlGoods the selected padding and only lblGoods the selected
            // colour.
            this.currentChapterType = "B";
            //判断阴影边是否显示
            this.pnlGoods.BorderRenderStyle.ShowBottomLine = false;
            this.pnlGoods.Padding = Consts.Const_Padding_Selected;
            this.pnlProject.Padding = Consts.Const_Padding_Unselected;
            this.pnlService.Padding = Consts.Const_Padding_Unselected;
            this.pnlNull.Padding = Consts.Const_Padding_Unselected;
            this.lblGoods.ForeColor = Consts.Const_ForeColor_Selected;
            this.lblProject.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblService.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblNull.ForeColor = Consts.Const_ForeColor_Unselected;
            // Sources are tried in a fixed order: Import mode, then the platform, then the local
            // lists. colName follows the row type, because TemplateInfo rows expose templateName
            // and local TemplateCategoryItem rows expose name.
            if (_currentPrjType == PrjType.Import)
            {
                colName.FieldName = "templateName";
                // Always loads page 1; _recentFileInfoList and _total come back through out
                // parameters, and _total becomes the pager's record count.
                currentListPlatform = FrmMainControl.Manager.GetLocalTemplateLists(1, pageSize, this.currentChapterType, out _recentFileInfoList, out _total);

                // Take(pageSize) caps the rows at one page. _templateInfoList and the grid each
                // get a materialised list.
                _templateInfoList = currentListPlatform.Take(pageSize).ToList();

                gridShow.DataSource = currentListPlatform.Take(pageSize).ToList();
                this.ctrlPage.RecordCount = _total;
            }
            else if (templateFromPlatform)
            {
                colName.FieldName = "templateName";
                // GetNetTemplateList sets the pager's record count itself from the service total.
                currentListPlatform = GetNetTemplateList(1, pageSize, this.currentChapterType);
                gridShow.DataSource = currentListPlatform;
            }
            else
            {
                colName.FieldName = "name";
                // Page 1 is bound here, while the pager gets the whole listGoods count, so 23
                // goods give 3 pages of 10; the page number is then reset to 1 to match the bound
                // rows.
                this.currentList = GetLocalTemplateList(1, pageSize, this.currentChapterType);
                gridShow.DataSource = currentList;
                //重新设置页码
                ctrlPage.RecordCount = listGoods.Count();
                ctrlPage.CurrentPageNumber = 1;
            }
        }
        /// <summary>
        /// 点击“工程标”修改UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblProject_Click(object sender, EventArgs e)
        {
            // Project tab: the same steps as the goods tab, with code A and only the project panel
            // and label selected.
            this.currentChapterType = "A";
            //判断阴影边是否显示
            this.pnlGoods.BorderRenderStyle.ShowBottomLine = true;

            //改变各panel的padding
            this.pnlGoods.Padding = Consts.Const_Padding_Unselected;
            this.pnlProject.Padding = Consts.Const_Padding_Selected;
            this.pnlService.Padding = Consts.Const_Padding_Unselected;
            this.pnlNull.Padding = Consts.Const_Padding_Unselected;
            //修改标签字体颜色
            this.lblGoods.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblProject.ForeColor = Consts.Const_ForeColor_Selected;
            this.lblService.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblNull.ForeColor = Consts.Const_ForeColor_Unselected;
            // Same three-source choice as the goods tab, now with category A.
            if (_currentPrjType == PrjType.Import)
            {
                colName.FieldName = "templateName";
                currentListPlatform = FrmMainControl.Manager.GetLocalTemplateLists(1, pageSize, this.currentChapterType, out _recentFileInfoList, out _total);

                _templateInfoList = currentListPlatform.Take(pageSize).ToList();

                gridShow.DataSource = currentListPlatform.Take(pageSize).ToList();
                this.ctrlPage.RecordCount = _total;
            }
            else if (templateFromPlatform)
            {
                colName.FieldName = "templateName";
                currentListPlatform = GetNetTemplateList(1, pageSize, this.currentChapterType);
                gridShow.DataSource = currentListPlatform;
            }
            else
            {
                colName.FieldName = "name";
                // The pager gets the whole listProject count, not the size of this page.
                this.currentList = GetLocalTemplateList(1, pageSize, this.currentChapterType);
                gridShow.DataSource = currentList;
                //重新设置页码
                ctrlPage.RecordCount = listProject.Count();
                ctrlPage.CurrentPageNumber = 1;
            }
        }
        /// <summary>
        /// 点击“服务标”修改UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblService_Click(object sender, EventArgs e)
        {
            // Service tab: the same steps with code C and only the service panel and label
            // selected.
            this.currentChapterType = "C";
            //判断阴影边是否显示
            this.pnlGoods.BorderRenderStyle.ShowBottomLine = true;

            //改变各panel的padding
            this.pnlGoods.Padding = Consts.Const_Padding_Unselected;
            this.pnlProject.Padding = Consts.Const_Padding_Unselected;
            this.pnlService.Padding = Consts.Const_Padding_Selected;
            this.pnlNull.Padding = Consts.Const_Padding_Unselected;
            //修改标签字体颜色
            this.lblGoods.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblProject.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblService.ForeColor = Consts.Const_ForeColor_Selected;
            this.lblNull.ForeColor = Consts.Const_ForeColor_Unselected;
            if (_currentPrjType == PrjType.Import)
            {
                colName.FieldName = "templateName";
                currentListPlatform = FrmMainControl.Manager.GetLocalTemplateLists(1, pageSize, this.currentChapterType, out _recentFileInfoList, out _total);
                _templateInfoList = currentListPlatform.Take(pageSize).ToList();
                gridShow.DataSource = currentListPlatform.Take(pageSize).ToList();
                this.ctrlPage.RecordCount = _total;
            }
            else if (templateFromPlatform)
            {
                colName.FieldName = "templateName";
                currentListPlatform = GetNetTemplateList(1, pageSize, this.currentChapterType);
                gridShow.DataSource = currentListPlatform;
            }
            else
            {
                colName.FieldName = "name";
                // The pager gets the whole listService count, and the page number is reset to 1.
                this.currentList = GetLocalTemplateList(1, pageSize, this.currentChapterType);
                gridShow.DataSource = currentList;

                //重新设置页码
                ctrlPage.RecordCount = listService.Count();
                ctrlPage.CurrentPageNumber = 1;
            }
        }
        /// <summary>
        /// 点击“其他”修改UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNull_Click(object sender, EventArgs e)
        {
            // Other tab: code D. It has no Import branch, so in Import mode it falls through to
            // the platform or local branch.
            this.currentChapterType = "D";
            //判断阴影边是否显示
            this.pnlGoods.BorderRenderStyle.ShowBottomLine = true;

            //改变各panel的padding
            this.pnlGoods.Padding = Consts.Const_Padding_Unselected;
            this.pnlProject.Padding = Consts.Const_Padding_Unselected;
            this.pnlService.Padding = Consts.Const_Padding_Unselected;
            this.pnlNull.Padding = Consts.Const_Padding_Selected;
            //修改标签字体颜色
            this.lblGoods.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblProject.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblService.ForeColor = Consts.Const_ForeColor_Unselected;
            this.lblNull.ForeColor = Consts.Const_ForeColor_Selected;
            // On the platform, D is sent as the professional code like any other category.
            if (templateFromPlatform)
            {
                colName.FieldName = "templateName";
                currentListPlatform = GetNetTemplateList(1, pageSize, this.currentChapterType);
                gridShow.DataSource = currentListPlatform;
            }
            else
            {
                colName.FieldName = "name";
                // GetLocalTemplateList has no list for D and returns an empty page, so the grid is
                // empty and the record count set from this page's size is 0.
                this.currentList = GetLocalTemplateList(1, pageSize, this.currentChapterType);
                gridShow.DataSource = currentList;
                //重新设置页码
                ctrlPage.RecordCount = currentList.Count;
                ctrlPage.CurrentPageNumber = 1;
            }
        }
        #endregion
    }


}
