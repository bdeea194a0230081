/*
 * Main editing form for the evaluation factors of a bidding document, split into compliance, score
 * and price factors for each bid section or package. The constructor copies its startup options
 * into the static Consts settings and into fields. It opens the document through
 * BiddingDocumentsOperating, places the three factor editor controls in the right panel and lays
 * out the buttons and labels. On Load, the trees get their styles and a package icon getter, then
 * the compliance factors of the current package are shown. InitTenders reads the packages, aligns
 * the evaluation steps saved in EvaluationSteps.xml with them, and fills the package tree. The
 * package icon cache in _packageImageKey is shared between InitPackageImageKey, which rebuilds it,
 * and the tree's image getter, which reads and updates it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BiddingService.Model;
using WELRITEC.MaterialsManagerForChoice;
using WELRITEC.StructuralIndicators.BussinessLogic.Context;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Controls;
using WELRITEC.StructuralIndicators.Model;
using WELRITEC.StructuralIndicators.Properties;
using Newtonsoft.Json;
using ObjectListViewEx;
using SkinForm;
using BaseLibrary = WELRITEC.BaseLibrary;
using PriceItem = WELRITEC.PriceModels.PriceItem;
namespace WELRITEC.StructuralIndicators
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Path of the bidding document passed to the constructor; the same value is also stored in
        /// Consts.EditPath, where InitEvalStepData looks for EvaluationSteps.xml.
        /// </summary>
        private string _filePath = "";
        private BiddingDocumentsOperating _biddingDocumentsOperating;
        private TreeViewOperating _treeViewOperating;
        /// <summary>
        /// Only InitTenders assigns this, taking the first package's id; while it is empty,
        /// LoadDefaultData returns without showing anything.
        /// </summary>
        private string _packId = "";
        private string _packName = "";
        private EvaluationFactorsType _evaluationFactorsType;
        public Factor currentNode { get; set; }
        public EvalMethodEnum _evalMethod = EvalMethodEnum.DefaultMethod;
        public ExpertGroupEnum _expertNum = ExpertGroupEnum.None;
        public CtrlScoreFactor _ctrlScoreFactor { get; set; }
        public CtrlComplianceFactor _ctrlComplianceFactor { get; set; }
        public CtrlPriceFactor _ctrlPriceFactor { get; set; }
        private bool _isShowEvlPoint;
        /// <summary>
        /// Created in InitFactorControl and shared with CtrlScoreFactor; InitializeComponentStyle
        /// calls SetBehavior and InitialCustomComponent on it, so that call must come after
        /// InitFactorControl.
        /// </summary>
        private EvalTypeContext _evalTypeContext;
        public string _accessToken { get; set; }
        /// <summary>
        /// Maps each package row object to an icon index, 0 for a package without factors and 1 for
        /// one with factors; InitPackageImageKey rebuilds it and the ImageGetter in InitTreeView
        /// reads and updates it.
        /// </summary>
        private Dictionary<object, int> _packageImageKey = new Dictionary<object, int>();
        public TreeViewOperating TreeViewOperatingInstance { get => _treeViewOperating; set => _treeViewOperating = value; }

        /// <summary>
        /// Backed by the static Consts.IsPack rather than a field, so the value is shared with
        /// every other reader of Consts and is also set directly by the constructor.
        /// </summary>
        public bool IsPackFlag
        {
            get { return Consts.IsPack; }
            set { Consts.IsPack = value; }
        }
        public List<FirmAptitude> firmAptitudeList = new List<FirmAptitude>();
        /// <summary>
        /// Static, so it holds the price tree of the most recently constructed FrmMain; the
        /// constructor assigns it after InitFactorControl.
        /// </summary>
        public static ObjectListViewEx.TreeListView priceFormulaTreeView;
        public static string current_range_pl;
        public static string current_price_pl;
        public static string current_score_pl;
        public static string current_parent_pl;

        public event SaveEvalMethod SaveEvalMethodHandle;
        public event UpdateMaterialChapterID UpdateMaterialChapterIDHandle;

        #region private

        /// <summary>
        /// These evaluation-factor references are static and therefore shared by all FrmMain
        /// instances.
        /// </summary>
        public static WELRITEC.BaseModel.EvaluationFactors.Ccount cct;
        public static WELRITEC.BaseModel.EvaluationFactors.Cdispersion cdp;
        public static WELRITEC.BaseModel.EvaluationFactors.CdispersionRange cdr;
        public static WELRITEC.BaseModel.EvaluationFactors.Cother cor;
        public static WELRITEC.BaseModel.EvaluationFactors.CevaluationPrice cep;
        public static WELRITEC.BaseModel.EvaluationFactors.CavgPrice cap;
        public static WELRITEC.BaseModel.EvaluationFactors.CavgFloatRange car;
        public static WELRITEC.BaseModel.EvaluationFactors.CavgPriceByWeight cbw;
        public static WELRITEC.BaseModel.EvaluationFactors.CcostPerformance ccp;
        public static WELRITEC.BaseModel.EvaluationFactors.ClineInsert cli;
        public static WELRITEC.BaseModel.EvaluationFactors.Cabsolute cat;
        public static WELRITEC.BaseModel.EvaluationFactors.CpriceDeviateA cpa;
        public static WELRITEC.BaseModel.EvaluationFactors.CstageDeviate csd;
        public List<BiddingService.Model.QueryAllBulletinPackInfoVo> BidderQualificationList;

        private string FileId;


        private string _professionalTypeCode;
        /// <summary>
        /// One EvalStepPack per package holding its evaluation steps; InitEvalStepData reloads it
        /// and keeps it aligned with the current package list.
        /// </summary>
        private List<EvalStepPack> _evalStepPackList = new List<EvalStepPack>();
        private string _evalStepXmlPath = "";
        private bool IsSingleFileImportVisisble = true;

        private bool _isPrequalification;
        /// <summary>
        /// 加载后是否会触发TreeView加载
        /// </summary>
        public bool IsFirstLoad = true;
        private List<LableButtonItem> IndictorBtnLabelList = new List<LableButtonItem>();

        /// <summary>
        /// False by default, so the constructor hides both RW score labels and their panel.
        /// </summary>
        private bool _IsShowRWScore = false;
        private bool lbBtTextIsVisible = true;
        private bool toolIsActive = false;
        public ToolTip ttpSettings = null;
        private int lbNotVisibleWidth = 40;
        public EvaluationFactorsType currentFactorType = EvaluationFactorsType.ComplianceFactors;
        private List<PriceItem> bidPriceInfos = new List<PriceItem>();
        private System.ComponentModel.IContainer components = null;

        public PanelEx pnlExBack;
        public PanelEx pnlExContent;
        public PanelEx pnlExEvaluationMethods;
        public Label lblExport;
        public Label lblImportFromFile;
        public Label lblImportFromOther;
        public Label lblCopy;
        public PanelEx pnlExTenders;
        public Button btnComplianceFactors;
        public Button btnPriceFactors;
        public Button btnScoreFactors;
        public PanelEx pnlExIntervalColor;
        public PanelEx pnlExTenderContent;
        public Label lblExIntervalColor;
        public PanelEx pnlExTenderRight;
        public PanelEx pnlExLeft;
        public PanelEx pnlExTree;
        public PanelEx pnlExOperator;
        public PanelEx pnlExPriceFactorsTree;
        public PanelEx pnlExScoreFactorsTree;
        public PanelEx pnlExComplianceFactorsTree;
        public ImageList ImageListTree;
        public Label lblRemove;
        public Label lblAddChild;
        public Label lblAddRoot;
        public Label lblDown;
        public Label lblUp;
        public Label lblPackName;
        public Panel pnlInfo;
        public PictureBox pictureBox1;
        public Label lblInfo;
        public ToolTip toolTip1;
        public Label lblDefaultIndicators;
        public Button btnBOQ;
        public PanelEx pnlExBOQFactorsTree;
        public PanelEx pnlExSelectEvaluationMethod;
        public ComboBox cbxEvalMethod;
        public Label lblEvaluationMethod;
        private Label lblImportTemplate;
        public PanelEx pnlExPackage;
        private Label lblPackage;
        public PanelEx pnlPackageTop;
        public PanelEx pnlPackageBottom;
        private Label lblDownExcelTemplate;
        private Label lblImportExcelIndicators;
        private Label lblDownScoreExcelTemplate;
        private HeaderFormatStyle headerFormatStyle;
        private HotItemStyle hotItemStyle1;
        private OLVColumn colCompaliance;
        private OLVColumn colBOQ;
        private OLVColumn colPrice;
        private OLVColumn colScore;
        public ObjectListViewEx.TreeListView tvComplianceFactors;
        public ObjectListViewEx.TreeListView tvBOQFactors;
        public ObjectListViewEx.TreeListView tvPriceFactors;
        public ObjectListViewEx.TreeListView tvScoreFactors;
        public ObjectListViewEx.TreeListView tvPackage;
        private OLVColumn colPackageName;
        private TreeRendererEx treeRendererEx1;
        private PanelEx panelEx32;
        private Panel panel1;
        public Label lblPrice;
        private Label lblRWScore2;
        private TextBox txtRWScore;
        private Label lblRWScore1;
        public PanelEx pnlRWScore;

        /// <summary>
        /// 初始化主界面
        /// </summary>
        /// <param name="filePath">招标文件路径</param>
        /// <param name="factorTemplatePath">模板因素路径</param>
        /// <param name="packNameConstValue">标段标包变量</param>
        /// <param name="isPack">标段/标包选择标识（FileId 不为空且isPack为true显示,true:标段 false:标包 默认为false）</param>
        /// <param name="isShowDefaultIndicatorsTemplate">默认指标模板按钮显隐</param>
        /// <param name="fileId">服务器接受的文件ID，用于系统性大保存接口传值</param>
        /// <param name="professionalTypeCode">工程专业类型</param>
        /// <param name="isPrequalification">是否资审</param>
        /// <param name="isShowEvlPoint">是否显示评标点</param>
        /// <param name="accessToken"></param>
        /// <param name="bidderQualificationList">投标人资格条件集合</param>
        /// <param name="isSingleFileImportVisisble">单文件导入按钮是否显示</param>
        public FrmMain(string filePath,
                       string factorTemplatePath,
                       string packNameConstValue,
                       bool isPack = true,
                       bool isShowDefaultIndicatorsTemplate = false,
                       string fileId = "",
                       string professionalTypeCode = "",
                       bool isPrequalification = false,
                       bool isShowEvlPoint = true,
                       string accessToken = "",
                       List<BiddingService.Model.QueryAllBulletinPackInfoVo> bidderQualificationList = null,
                       bool isSingleFileImportVisisble = true)
        {
            // Any exception during construction is shown in a message box instead of being thrown,
            // so the steps after the failing one are skipped and the form is left partly
            // initialized.
            try
            {
                InitializeComponent();
                lblRWScore1.Visible = _IsShowRWScore;
                lblRWScore2.Visible = _IsShowRWScore;
                pnlRWScore.Visible = _IsShowRWScore;
                #region init control color

                InitControlColor();

                #endregion

                // These static settings must be in place before InitializeComponentStyle, which
                // reads PackNameConstValue, IsShowDefaultIndicatorsTemplate and IsPack to build
                // label texts, positions and visibility.
                _isShowEvlPoint = isShowEvlPoint;
                Consts.PackNameConstValue = packNameConstValue;
                Consts.IsShowDefaultIndicatorsTemplate = isShowDefaultIndicatorsTemplate;
                Consts.EditPath = filePath;
                Consts.FactorTemplatePath = factorTemplatePath;
                Consts.IsPack = isPack;
                Consts.IsPrequalification = isPrequalification;
                _filePath = filePath;
                BidderQualificationList = bidderQualificationList;
                IsSingleFileImportVisisble = isSingleFileImportVisisble;
                // Created before InitFactorControl because CtrlScoreFactor receives this field by
                // ref; the second argument is passed as false.
                _biddingDocumentsOperating = new BiddingDocumentsOperating(filePath, false);
                _treeViewOperating = new TreeViewOperating();

                // Must run before the static price tree is set and before
                // InitializeComponentStyle, which uses the _evalTypeContext created here.
                InitFactorControl(isShowEvlPoint);
                priceFormulaTreeView = this.tvPriceFactors;
                InitializeComponentStyle();
                FileId = fileId;
                _professionalTypeCode = professionalTypeCode;
                _isPrequalification = isPrequalification;
                _accessToken = accessToken;
                InitialPackageVisible();
                // Runs last so the cached label texts and widths are the ones after
                // InitializeComponentStyle has renamed and auto-sized lblCopy and
                // lblImportFromOther.
                InitndictorBtnLabelDic();
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化主界面失败，原因:" + ex.Message);
            }
        }

        /// <summary>
        /// 以启动参数对象构造（140 的素材表单与 039 的模板制作如此调用）
        /// </summary>
        public FrmMain(StructuralIndicatorsVto vto)
            : this(vto.filePath, vto.factorTemplatePath, vto.packNameConstValue, vto.isPack, vto.isShowDefaultIndicatorsTemplate,
                   vto.fileId, vto.professionalTypeCode, vto.isPrequalification, vto.isShowEvlPoint, vto.accessToken,
                   vto.bidderQualificationList, vto.isSingleFileImportVisisble)
        {
        }

        /// <summary>
        /// Creates the evaluation-type context first, then the score, price and compliance editors,
        /// adding each to pnlExTenderRight in that order; the score and compliance editors share
        /// the same firmAptitudeList instance.
        /// </summary>
        private void InitFactorControl(bool isShowEvlPoint)
        {
            _evalTypeContext = new EvalTypeContext();
            // Passing _biddingDocumentsOperating by ref lets the control's constructor assign a
            // new instance to this form's field.
            _ctrlScoreFactor =
            new CtrlScoreFactor(this, tvScoreFactors, isShowEvlPoint, _evalTypeContext, firmAptitudeList, ref _biddingDocumentsOperating);

            pnlExTenderRight.Controls.Add(_ctrlScoreFactor);

            _ctrlPriceFactor =
            new CtrlPriceFactor(this, tvPriceFactors);

            pnlExTenderRight.Controls.Add(_ctrlPriceFactor);

            _ctrlComplianceFactor =
            new CtrlComplianceFactor(this, tvComplianceFactors, firmAptitudeList);

            pnlExTenderRight.Controls.Add(_ctrlComplianceFactor);

        }

        private void InitControlColor()
        {
            treeRendererEx1.LittleRectangleBackColor = Colors.SKIN_BG;
        }

        /// <summary>
        /// 将指标按钮字体大小缓存起来，用于绘制过渡动画
        /// </summary>
        private void InitndictorBtnLabelDic()
        {
            // Walks only the Label children of pnlExEvaluationMethods and records each one's
            // trimmed name, text and width; non-label controls are ignored.
            for (int i = 0; i < pnlExEvaluationMethods.Controls.Count; i++)
            {
                if (pnlExEvaluationMethods.Controls[i] is Label)
                {
                    Label lbTemp = ((Label)pnlExEvaluationMethods.Controls[i]);
                    LableButtonItem lb = new LableButtonItem();
                    lb.LBItemName = lbTemp.Name.Trim();
                    lb.LBItemText = lbTemp.Text;
                    lb.LBItemWidth = lbTemp.Width;

                    // Entries are matched by trimmed name, so a repeated call updates rather than
                    // duplicates them; an existing entry changes only when the text differs and
                    // the new text is not blank. For example, a cached text "导出" of width 60 is
                    // kept when the label's text is later cleared to "".
                    LableButtonItem _lbTemp = IndictorBtnLabelList.Find(c => c.LBItemName.Equals(lbTemp.Name.Trim()));
                    if (_lbTemp == null)
                    {
                        IndictorBtnLabelList.Add(lb);
                    }
                    else
                    {
                        if (_lbTemp.LBItemText != lbTemp.Text && !string.IsNullOrEmpty(lbTemp.Text.Trim()))
                        {
                            _lbTemp.LBItemText = lbTemp.Text;
                            _lbTemp.LBItemWidth = lbTemp.Width;
                        }
                    }
                }
            }
        }

        private void InitializeComponentStyle()
        {
            // Splits the left panel into three buttons and gives the rounding remainder to the
            // compliance button, so together they fill the width exactly. A width of 301 gives i =
            // 100: price 100, score 100, compliance 101.
            int i = this.pnlExLeft.Width / 3;
            btnPriceFactors.Width = i;
            btnScoreFactors.Width = i;
            btnComplianceFactors.Width = pnlExLeft.Width - btnPriceFactors.Width - btnScoreFactors.Width;
            // The compliance button starts highlighted as selected, matching LoadDefaultData,
            // which opens the compliance factors first.
            btnComplianceFactors.BackColor = Consts.SelectBackColor;
            btnComplianceFactors.ForeColor = Colors.SKIN_BG;

            // The texts are set before AutoSizeControl so the widths are measured on the final
            // text, and AutoLabelPosition runs afterwards because it positions the labels by those
            // widths.
            this.lblCopy.Text = "复制到其他" + Consts.PackNameConstValue;
            this.lblImportFromOther.Text = "从" + Consts.PackNameConstValue + "导入";

            TextOperating.AutoSizeControl(lblCopy, 3);
            TextOperating.AutoSizeControl(lblImportFromOther, 3);
            TextOperating.AutoSizeControl(lblDefaultIndicators, 3);
            AutoLabelPosition();
            ShowCopyOrImportLabelOrNot(Consts.IsPack);

            _evalTypeContext.SetBehavior();
            _evalTypeContext.InitialCustomComponent(this);
        }

        /// <summary>
        /// 动态加载按钮位置
        /// </summary>
        private void AutoLabelPosition()
        {
            // Right-aligns the labels in a chain from right to left. lblImportFromOther ends at
            // the left edge of lblDefaultIndicators, or of lblImportFromFile when the defaults
            // label is hidden, and lblCopy then ends at lblImportFromOther's left edge. For
            // example, lblImportFromFile at X 500 and lblImportFromOther 90 wide give X 410; a
            // 100-wide lblCopy then sits at X 310.
            if (Consts.IsShowDefaultIndicatorsTemplate)
            {
                this.lblDefaultIndicators.Visible = true;
                this.lblImportFromOther.Location = new Point(lblDefaultIndicators.Location.X - this.lblImportFromOther.Width, lblImportFromOther.Location.Y);
            }
            else
            {
                this.lblDefaultIndicators.Visible = false;
                this.lblImportFromOther.Location = new Point(lblImportFromFile.Location.X - this.lblImportFromOther.Width, lblImportFromOther.Location.Y);
            }
            this.lblCopy.Location = new Point(lblImportFromOther.Location.X - lblCopy.Width, lblCopy.Location.Y);
        }

        #endregion


        /// <summary>
        /// The trees are styled and given their icon getter before any data is loaded; a failure at
        /// any step is shown in a message box and the remaining steps are skipped.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                InitTreeView();//初始化treeview
                LoadDefaultData();//加载默认数据
                RefreshData();
            }
            catch (Exception ex)
            {

                MessageBox.Show("主界面加载失败，原因:" + ex.Message);
            }

        }


        /// <summary>
        /// Copy-to and import-from-other apply between sections, so both labels are visible exactly
        /// when isPack is true.
        /// </summary>
        public void ShowCopyOrImportLabelOrNot(bool isPack)
        {
            if (!isPack)
            {
                lblCopy.Visible = false;
                lblImportFromOther.Visible = false;
            }
            else
            {
                lblCopy.Visible = true;
                lblImportFromOther.Visible = true;
            }
        }

        #region 加载指标数据

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitTreeView()
        {
            try
            {
                // All four factor trees share one image list; the package tree gets its own list
                // below.
                TreeViewOperating.SetTreeStyle(tvComplianceFactors, ImageListTree);
                TreeViewOperating.SetTreeStyle(tvScoreFactors, ImageListTree);
                TreeViewOperating.SetTreeStyle(tvPriceFactors, ImageListTree);
                TreeViewOperating.SetTreeStyle(tvBOQFactors, ImageListTree);

                _treeViewOperating.SetTreeImage(colCompaliance, tvComplianceFactors);
                _treeViewOperating.SetTreeImage(colScore, tvScoreFactors);
                _treeViewOperating.SetTreeImage(colPrice, tvPriceFactors);
                _treeViewOperating.SetTreeImage(colBOQ, tvBOQFactors);

                ImageList ilForPackage = new ImageList();
                ilForPackage.TransparentColor = Color.Transparent;

                ilForPackage.Images.Add("NotMade", Resources.NotMade);
                ilForPackage.Images.Add("Made", Resources.Made);
                _treeViewOperating.SetTreeStyle_BidSection(tvPackage, ilForPackage);
                // Both package icons are scaled once to 16x16 bitmaps and reused for every row the
                // getter draws; index 0 is NotMade and index 1 is Made.
                Image[] packageImages = { new Bitmap(ilForPackage.Images[0], new Size(16, 16)), new Bitmap(ilForPackage.Images[1], new Size(16, 16)) };
                // Returns null for rows that are not PackEvalFactors. For the selected package,
                // the icon reflects the current contents of the compliance, score and price trees.
                // Other packages use their cached index, or no icon if they have no cache entry.
                colPackageName.ImageGetter += delegate (object rowObj)
                {
                    if (rowObj == null || !(rowObj is PackEvalFactors))
                    {
                        return null;
                    }
                    else
                    {
                        if (rowObj == this.tvPackage.SelectedObject)
                        {
                            // Only the compliance, score and price trees decide between Made and
                            // NotMade; the BOQ tree is not counted.
                            if (tvComplianceFactors.Items.Count == 0 && tvScoreFactors.Items.Count == 0 && tvPriceFactors.Items.Count == 0)
                            {
                                // The cache is corrected only for rows that already have an entry,
                                // so the selected package keeps its live icon after it loses
                                // selection.
                                if (_packageImageKey.ContainsKey(rowObj))
                                    _packageImageKey[rowObj] = 0;

                                return packageImages[0];
                            }
                            else
                            {
                                if (_packageImageKey.ContainsKey(rowObj))
                                    _packageImageKey[rowObj] = 1;

                                return packageImages[1];
                            }
                        }
                        else
                        {
                            if (_packageImageKey.ContainsKey(rowObj))
                                return packageImages[_packageImageKey[rowObj]];
                            else
                                return null;
                        }
                    }
                };
                tvPackage.TreeColumnRenderer = treeRendererEx1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("为treeview绑定imagelist失败，原因：" + ex.Message);
            }

        }

        /// <summary>
        /// 初始化标包
        /// </summary>
        private void InitTenders()
        {
            // Reads the packages from the document, syncs the evaluation steps and fills the
            // package tree. The first package becomes the current one for _packId, _packName and
            // the header label.
            try
            {
                List<PackEvalFactors> packEvalFactorss = new List<PackEvalFactors>();
                // The list created just above is replaced at once by the result of GetPacks.
                packEvalFactorss = _biddingDocumentsOperating.GetPacks();
                // Called before the null check because InitEvalStepData returns early by itself
                // when the list is null.
                InitEvalStepData(packEvalFactorss);
                pnlExPackage.Visible = IsPackFlag;
                if (packEvalFactorss != null && packEvalFactorss.Count > 0)
                {
                    lblPackName.Text = packEvalFactorss[0].PackCodeAndPackName;
                    _packId = packEvalFactorss[0].PackId;
                    _packName = packEvalFactorss[0].PackName;
                    if (IsPackFlag)
                    {
                        // In WinForms, reading Visible also depends on whether the parent is
                        // shown, so this can read false right after the assignment above; in that
                        // case the else branch sets it to true.
                        if (pnlExPackage.Visible)
                        {
                            // With exactly one package the selector panel is hidden, since there
                            // is nothing to choose.
                            if (packEvalFactorss.Count == 1)
                            {
                                pnlExPackage.Visible = false;
                            }
                        }
                        else
                        {
                            pnlExPackage.Visible = true;
                        }

                        // The icon cache is rebuilt for the new row objects, and a single package
                        // is selected automatically.
                        tvPackage.SetObjects(packEvalFactorss);
                        InitPackageImageKey(packEvalFactorss);

                        if (tvPackage.Items.Count == 1)
                        {
                            tvPackage.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        pnlExPackage.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化" + Consts.PackNameConstValue + "失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 加载资格评审； 技术评标  步骤信息，解析磁盘文件录入，没有则设置默认选中
        /// </summary>
        /// <param name="packEvalFactors"></param>
        private void InitEvalStepData(List<PackEvalFactors> packEvalFactors)
        {
            // The steps file sits directly in the document's edit folder; the path is stored even
            // when there are no packages.
            _evalStepXmlPath = Path.Combine(Consts.EditPath, "EvaluationSteps.xml");

            if (packEvalFactors == null)
                return;

            // The XML file is read on each load: the step editor (FrmESMain) saves its steps there, and this form's
            // own save writes the list back. Without a file, the steps held in memory are kept.
            if (File.Exists(_evalStepXmlPath))
            {
                // The file's contents replace whatever list was in memory.
                _evalStepPackList = EvalStepPack.DeserializerFromFile(_evalStepXmlPath);
            }
            else if (_evalStepPackList == null)
            {
                // Reached only when there is no file and the list is null.
                _evalStepPackList = new List<EvalStepPack>();
            }

            // Iterates backwards so that RemoveAt does not shift entries that have not yet been
            // checked. For example, with steps for packs A, B and C and current packs A and C,
            // only B's entry is removed.
            for (int i = _evalStepPackList.Count - 1; i > -1; i--)
            {
                if (!packEvalFactors.Exists(x => x.PackId == _evalStepPackList[i].PackId))
                {
                    _evalStepPackList.RemoveAt(i);
                }
            }

            // Afterwards every current package has a step entry, new ones starting with an empty
            // step list, and no entry refers to a package that is no longer present.
            foreach (PackEvalFactors ef in packEvalFactors)
            {
                if (!_evalStepPackList.Exists(x => x.PackId == ef.PackId))
                {
                    EvalStepPack esp = new EvalStepPack()
                    {
                        PackId = ef.PackId,
                        PackCode = ef.PackCode,
                        PackName = ef.PackName,
                        EvalStepList = new List<EvalStep>()
                    };
                    _evalStepPackList.Add(esp);
                }
            }
        }

        /// <summary>
        /// Finds the first 打分评审 step in the list, or appends a new one, then overwrites its fields
        /// with fixed defaults. The given score is stored as the filter-score parameter, and
        /// parameters under other keys in an existing Params dictionary are left in place.
        /// </summary>
        private void SetDFPStData(List<EvalStep> evalStepList, string score)
        {

            EvalStep es = new EvalStep();
            if (evalStepList.Exists(x => x.StepType == EvalStepType.打分评审))
            {
                es = evalStepList.Find(x => x.StepType == EvalStepType.打分评审);
            }
            else
            {
                evalStepList.Add(es);
            }

            if (es.Params == null)
            {
                es.Params = new Dictionary<string, object>();
            }
            // A fresh id is generated on every call, so calling this again on the same list
            // changes the existing step's Id.
            es.Id = Guid.NewGuid().ToString("N");
            es.StepType = EvalStepType.打分评审;
            es.StepName = "打分评审";
            es.EvalBidType = "00";
            DicHelper.SetValue(es.Params, EvalStepParams.CHECK_SAME_EVALUATION, true);
            DicHelper.SetValue(es.Params, EvalStepParams.CHECK_SAME_EVALUATION_FILTER, true);
            DicHelper.SetValue(es.Params, EvalStepParams.SHOW_SUMMARY_RESULT, "00");
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_EVALUATION_BY_SUPPLIER, false);
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_IMPORT_HISTORY_RESULT, false);
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_IMPORT_OTHERE_EXPERT_RESULT, false);
            DicHelper.SetValue(es.Params, EvalStepParams.EXPERT_SCORE_ROUND, "2");
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_WARNING_RANGE, "");
            es.SummaryType = "00";
            es.FinalistNumber = "";
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_FILTER_SCORE, score);
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_FIXED_FACTOR, false);
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_FIXED_FACTOR_ID, "");
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_FIXED_FACTOR_CODE, "");
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_FIXED_FACTOR_LIST, "");
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_SEALED_BID, false);
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_ORDERBY_SEALED_BID_CODE, false);
            DicHelper.SetValue(es.Params, EvalStepParams.PARAM_INDEX_IS_BIDNUMBER, "00");
            es.StepMemo = "";
        }

        /// <summary>
        /// 默认为合规指标为图标，若指标存在则为红色图标
        /// </summary>
        /// <param name="packEvalFactors"></param>
        private void InitPackageImageKey(List<PackEvalFactors> packEvalFactors)
        {
            // The cache is cleared first so that no entries from a previous package list remain.
            // Because Add is used, a package object that appears twice throws, and InitTenders
            // reports the failure in its catch.
            _packageImageKey.Clear();
            foreach (PackEvalFactors pef in packEvalFactors)
            {
                // Null lists count as empty, so only a package with no compliance, score or price
                // factors at all gets index 0 (NotMade).
                if ((pef.ComplianceFactors == null || pef.ComplianceFactors.Count == 0) &&
                    (pef.ScoreFactors == null || pef.ScoreFactors.Count == 0) &&
                    (pef.PriceFactors == null || pef.PriceFactors.Count == 0))
                {
                    _packageImageKey.Add(pef, 0);
                }
                else
                {
                    _packageImageKey.Add(pef, 1);
                }
            }
        }

        private void LoadDefaultData()
        {
            try
            {
                // Nothing is shown until InitTenders has found at least one package and set
                // _packId.
                if (string.IsNullOrEmpty(_packId)) return;

                //设置从合规性指标开始评审
                _evaluationFactorsType = EvaluationFactorsType.ComplianceFactors;
                DisplayFactorsContent(_evaluationFactorsType);


                // The first compliance factor is selected only when the tree has rows; the tree
                // gets focus either way.
                List<Factor> objects = TreeViewOperating.GetTreeObjects(tvComplianceFactors);
                if (objects != null && objects.Count > 0)
                    tvComplianceFactors.SelectedIndex = 0;
                this.tvComplianceFactors.Focus();

            }
            catch (Exception ex)
            {
                MessageBox.Show("加载默认数据失败，原因：" + ex.Message);
            }
        }

        #endregion
    }
}
