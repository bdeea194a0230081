/*
 * Hosts one tender project's workspace: a header with the project name and a pack switcher, a row
 * of stage buttons, a strip of task nodes for the chosen stage, and a content panel where module
 * controls are embedded. On load it reads the navigation tree from an XML file and fetches the
 * project's packs on a background thread. It then fetches the selected pack's drive data and
 * builds the stage row from it. Choosing a stage fills the node strip and opens its default node,
 * and choosing a node opens that node's module. These steps read and write static Constants fields
 * such as packInfo, StageType and BulletinType, so the order of assignments before each
 * OpenModuleForm call matters.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using Comm.Library.XML;
using WELRITEC.ProjectManage.Model;
using Comm.Library;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// The header pnlExHeader sits on top and panelEx2 below it. Inside panelEx2 the navigation
    /// column and hide toggle dock left, pnlDriveList docks to the top, and pnlContent fills the
    /// rest and receives whichever module control is embedded.
    /// </summary>
    public class FrmProject : Form
    {
        #region 成员变量
        /// <summary>
        /// 上一次被点击的模块组件（包含分类图标、标题）
        /// </summary>
        private CtrlNavigation _lastCtrlNavigation;
        /// <summary>
        /// 上一次被点击的模块组件
        /// </summary>
        private CtrlNavigationItem _lastCtrlNavigationItem;
        /// <summary>
        /// 上一次被点击的模块容器
        /// </summary>
        private FlowLayoutPanel _lastModuleContainer;
        /// <summary>
        /// 当前选中的模块对象
        /// </summary>
        private ModuleItem _topModule;
        /// <summary>
        /// 当前选中的标段信息列表
        /// </summary>
        private List<PackageInfo> _packInfoList;
        /// <summary>
        /// 返回上一个窗体时触发该事件
        /// </summary>
        public event EventHandler ReturnLastFrom;
        /// <summary>
        /// 从XML中获取导航条目列表，包含父子结构
        /// </summary>
        public ModuleList _moduleList = new ModuleList();
        /// <summary>
        /// XML中父节点列表
        /// </summary>
        private List<ModuleItem> _parentModuleList = new List<ModuleItem>();

        /// <summary>
        /// Stage button currently drawn as selected; OnDisplayDriveInfo compares the sender against
        /// it to decide whether to swap the selected and deselected styling.
        /// </summary>
        private CtrlStageDisplay CurrentCtrlStageDisplay;
        /// <summary>
        /// 招标项目驱动信息
        /// </summary>
        private ProjectDriveTask _projectDriveTask;
        /// <summary>
        /// 异常处理编辑窗体，只允许存在一个实例
        /// </summary>
        private FrmChangeBulletinList _frmChangeBulletinList=null;
        /// <summary>
        /// 澄清质疑编辑窗体，只允许存在一个实例
        /// </summary>
        private FrmClarifyMain _frmClarifyMain=null;

        /// <summary>
        /// Node in pnlDriveList drawn with the doing icon; ShowModuleInfoEvent resets it to the
        /// completed look when another node is clicked, so it must hold a node before any node
        /// click arrives.
        /// </summary>
        private CtrlDriveDisplay _currentCtrlDriveDisplay;
        #endregion
        #region 构造函数
        /// <summary>
        /// Stores the project in static Constants rather than in a field, so every later step of
        /// this form works on the project of the most recently constructed instance.
        /// </summary>
        public FrmProject(TenderProjectInfo prjInfo)
        {
           
            InitializeComponent();
            WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo = prjInfo;
            WELRITEC.ProjectManage.Common.Constants.tenderId = prjInfo.Id;
        }
        #endregion
        #region 事件处理
        /// <summary>
        /// 初始化页面列表数据
        /// </summary>
        private void FrmProject_Load(object sender, EventArgs e)
        {
            //初始化项目名称
            lblPrjName.Text = Constants.tenderProjectInfo.TenderName;
            // The navigation tree comes from ProjectManageNavigation.xml under the application's
            // resource config folder; a missing or malformed file throws here, inside the Load
            // handler, with no catch in this method.
            string navConfigPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResConfigPath(), "ProjectManageNavigation.xml");
            _moduleList =XmlSerializerHelper.DeserializerFromFile<ModuleList>(navConfigPath, ModuleList.XmlRootName);
            // Top-level stages are the items whose ParentId equals the empty string, sorted by
            // Index; an item with a null ParentId does not match. The stage row and the side
            // navigation both iterate this list in this order.
            _parentModuleList = _moduleList.moduleList.FindAll(x => x.ParentId == "").OrderBy(I => I.Index).ToList();
            //加载标段列表信息
            InitializePackListDisplay();
        }
        /// <summary>
        /// 查询标段对应的任务驱动数据
        /// </summary>
        private void GetProjectDriveTask()
        {
            // Any exception is only logged and the assignment is skipped, so _projectDriveTask
            // keeps whatever an earlier load left in it. The message returned through sRet is not
            // read. Constants.packInfo must be set first, because its PackId is the query key.
            try
            {
                string sRet = string.Empty;
                _projectDriveTask = FrmMainControl.Manager.GetProjectDriveTask(Constants.packInfo.PackId, ref sRet);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查询标段的驱动信息异常，", ex);
            }
        }
        /// <summary>
        /// 显示导航阶段列表，默认选中第一个
        /// </summary>
        private void InitializeNavigationDisplay()
        {
            try
            {
                // The stage row is rebuilt from scratch on each call, which happens after the
                // first pack load, after a pack switch and after a refresh; without drive data the
                // row stays empty.
                flpNavigation.Controls.Clear();
                if (_projectDriveTask == null || _projectDriveTask.MainPrjDriveInfoList == null) return;
                //动态创建阶段
                int count = 0;
                foreach (var parent in _parentModuleList)
                {
                    // A stage appears only if the drive data has a main task whose TaskName equals
                    // the XML title exactly; with five top-level stages and drive data naming
                    // three of them, three buttons are built.
                    var mainNavItem = _projectDriveTask.MainPrjDriveInfoList.FirstOrDefault(x => x.TaskName == parent.Title);
                    if (mainNavItem == null) continue;
                    var ctrlStageDisplay = new CtrlStageDisplay();
                    ctrlStageDisplay._title = parent.Title;
                    ctrlStageDisplay.Margin = new Padding(30, 0, 0, 0);
                    ctrlStageDisplay.Tag = parent;
                    flpNavigation.Controls.Add(ctrlStageDisplay);
                    //是否已经数据驱动
                    if (mainNavItem.IsOpen == "01")
                    {
                        ctrlStageDisplay._backgroundImage = Properties.Resources.BackGround_NoStart;
                        ctrlStageDisplay._backColor = Color.FromArgb(205, 212, 222);
                        ctrlStageDisplay._iconImage = Properties.Resources.completed;
                        ctrlStageDisplay._fontColor = Constants.Const_ForeColor_General;
                        // Only stages whose IsOpen flag is "01" get the click handler and hand
                        // cursor; the others are drawn with the noStart icon and ignore clicks.
                        ctrlStageDisplay.OnDisplayDriveInfo += new MouseEventHandler(OnDisplayDriveInfo);
                        ctrlStageDisplay._cursor = Cursors.Hand;
                    }
                    else
                    {
                        ctrlStageDisplay._backgroundImage = Properties.Resources.BackGround_NoStart;
                        ctrlStageDisplay._backColor = Color.FromArgb(205, 212, 222);
                        ctrlStageDisplay._fontColor = Constants.Const_ForeColor_General;
                        ctrlStageDisplay._iconImage = Properties.Resources.noStart;
                    }

                    // The first stage actually built is selected, and its nodes are shown at once
                    // by calling the click handler directly with null event args, whether or not
                    // that stage is open; the handler never reads the args.
                    if (count == 0)
                    {
                        CurrentCtrlStageDisplay = ctrlStageDisplay;
                        InitializeSelectedStageControlDisplay(ctrlStageDisplay);
                        OnDisplayDriveInfo(ctrlStageDisplay, null);
                    }
                    count++;
                    // count holds the number of stages built so far, so a connector label follows
                    // each one while count is below the number of top-level stages; with all five
                    // stages present, four connectors sit between them.
                    if (count < _parentModuleList.Count)
                    {
                        Label lbl = new Label();
                        lbl.AutoSize = false;
                        lbl.Image = Properties.Resources.BackGroundLine;
                        lbl.Size = new Size(20, 35);
                        lbl.Margin = new Padding(45, 0, 0, 0);
                        flpNavigation.Controls.Add(lbl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化导航列表异常，", ex);
            }
        }
        /// <summary>
        /// 动态设置选中阶段的驱动控件颜色
        /// </summary>
        /// <param name="control"></param>
        private void InitializeSelectedStageControlDisplay(CtrlStageDisplay control)
        {
            // Selected style: blue back colour, the Start background, white text and the white
            // doing icon.
            control._backColor = Constants.Const_Color_Blue;
            control._backgroundImage = Properties.Resources.BackGround_Start;
            control._fontColor = Color.White;
            control._iconImage = Properties.Resources.doing_white;
        }
        /// <summary>
        /// 动态设置未选中阶段的驱动控件颜色
        /// </summary>
        /// <param name="control"></param>
        private void InitializeDeSelectedStageControlDisplay(CtrlStageDisplay control)
        {
            // Deselected style: grey back colour, the NoStart background, the general text colour
            // and the completed icon.
            control._backColor = Color.FromArgb(205, 212, 222);
            control._backgroundImage = Properties.Resources.BackGround_NoStart;
            control._fontColor = Constants.Const_ForeColor_General;
            control._iconImage = Properties.Resources.completed;
        }

        /// <summary>
        /// 选中阶段时，展开显示阶段的节点列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDisplayDriveInfo(object sender, MouseEventArgs e)
        {
            try
            {
                // The strip is cleared first so that nodes of the previously selected stage do not
                // stay beside the new ones.
                pnlDriveList.Controls.Clear();
                CtrlStageDisplay ctrlStageDisplay = sender as CtrlStageDisplay;
                // The swap is skipped when the selected stage is clicked again, and on the first
                // call from InitializeNavigationDisplay, where CurrentCtrlStageDisplay was set to
                // the sender just before.
                if (ctrlStageDisplay != CurrentCtrlStageDisplay)
                {
                    InitializeDeSelectedStageControlDisplay(CurrentCtrlStageDisplay);
                    InitializeSelectedStageControlDisplay(ctrlStageDisplay);
                    CurrentCtrlStageDisplay = ctrlStageDisplay;
                }
                // The stage's ModuleItem travels in the control's Tag, set when the stage row was
                // built.
                ModuleItem parent = (sender as CtrlStageDisplay).Tag as ModuleItem;
                
                string parentId = _projectDriveTask.MainPrjDriveInfoList.FirstOrDefault(x => x.TaskName == parent.Title).MainId;
                List<SonBidtProjectDriverDriveProjectPackVo> tenderNodeList = new List<SonBidtProjectDriverDriveProjectPackVo>();
                List<SonBidtProjectDriverDriveProjectPackVo> qualificationNodeList = new List<SonBidtProjectDriverDriveProjectPackVo>();
                // The stage title chooses which pair of node lists to read, one from
                // SubPrjDriveInfoList and one from QualificationProjectDriveMap; a title outside
                // these five cases leaves both lists empty, so no nodes are built.
                switch (parent.Title)
                {
                    case "招标":
                        tenderNodeList = _projectDriveTask.SubPrjDriveInfoList.TenderList;
                        qualificationNodeList = _projectDriveTask.QualificationProjectDriveMap.TenderList;
                        break;
                    case "投标":
                        tenderNodeList = _projectDriveTask.SubPrjDriveInfoList.BidList;
                        qualificationNodeList = _projectDriveTask.QualificationProjectDriveMap.BidList;
                        break;
                    case "开标":
                        tenderNodeList = _projectDriveTask.SubPrjDriveInfoList.OpeningList;
                        qualificationNodeList = _projectDriveTask.QualificationProjectDriveMap.OpeningList;
                        break;
                    case "评标":
                        tenderNodeList = _projectDriveTask.SubPrjDriveInfoList.EvaluationList;
                        qualificationNodeList = _projectDriveTask.QualificationProjectDriveMap.EvaluationList;
                        break;
                    case "定标":
                        tenderNodeList = _projectDriveTask.SubPrjDriveInfoList.WinningList;
                        qualificationNodeList = _projectDriveTask.QualificationProjectDriveMap.WinningList;
                        break;
                }

                string qualificationStageId = string.Empty;
                string qualificationType = string.Empty;
                // The first node of the list from SubPrjDriveInfoList supplies the stage id and
                // type; a null or empty list leaves both empty, which selects the layout without
                // prequalification nodes below.
                if (tenderNodeList != null && tenderNodeList.Count > 0)
                {
                    qualificationStageId = tenderNodeList[0].StageId;
                    qualificationType = tenderNodeList[0].StageType;
                }
                List<ModuleItem> qualificationCtrlNavItem = new List<ModuleItem>();
                List<ModuleItem> buildingCtrlNavItem = new List<ModuleItem>();
                //如果是施工类型项目，只添加施工节点；如果资审类型项目，则添加施工和资审节点
                if (!Constants.tenderProjectInfo.IsQualification)
                {
                    // Projects not flagged IsQualification take every child of the stage whose
                    // TenderMethod and QualificationMethod are blank or equal the project's own,
                    // whatever its StageType. These nodes dock Left, and WinForms lays docked
                    // controls out from the last added to the first. The last one added therefore
                    // sits furthest left, so sorting by descending Index makes the nodes read left
                    // to right in ascending Index.
                    qualificationCtrlNavItem = _moduleList.moduleList.FindAll(x => x.ParentId == parent.Id && (string.IsNullOrEmpty(x.TenderMethod) || x.TenderMethod == Constants.tenderProjectInfo.TenderMethod) && (string.IsNullOrEmpty(x.QualificationMethod) || x.QualificationMethod == Constants.tenderProjectInfo.QualificationMethod)).OrderByDescending(I => I.Index).ToList();
                }
                else
                {
                    // For prequalification projects, a non-empty stage id splits the children:
                    // StageType "01" goes to one list, "00" to the other, and the pack's StageId
                    // is taken from the first node.
                    if (!string.IsNullOrEmpty(qualificationStageId))
                    {
                        Constants.IsPrequalificationStage = true;
                        qualificationCtrlNavItem = _moduleList.moduleList.FindAll
                            (x => x.ParentId == parent.Id &&
                                  (string.IsNullOrEmpty(x.TenderMethod) || x.TenderMethod == Constants.tenderProjectInfo.TenderMethod) &&
                                  (string.IsNullOrEmpty(x.QualificationMethod) || x.QualificationMethod == Constants.tenderProjectInfo.QualificationMethod) && x.StageType=="01"
                            ).OrderByDescending(I => I.Index).ToList();
                        // These nodes dock Right, so ascending Index gives the same left-to-right
                        // reading as the descending Left-docked lists.
                        buildingCtrlNavItem = _moduleList.moduleList.FindAll
                            (x => x.ParentId == parent.Id &&
                                  (string.IsNullOrEmpty(x.TenderMethod) || x.TenderMethod == Constants.tenderProjectInfo.TenderMethod) &&
                                  (string.IsNullOrEmpty(x.QualificationMethod) || x.QualificationMethod == Constants.tenderProjectInfo.QualificationMethod) && x.StageType == "00"
                            ).OrderBy(I => I.Index).ToList();
                        Constants.packInfo.StageId = qualificationStageId;
                    }
                    else
                    {
                        // With no stage id only StageType "00" children are used, and they dock
                        // Left, hence the descending order.
                        Constants.IsPrequalificationStage = false;
                        buildingCtrlNavItem = _moduleList.moduleList.FindAll
                            (x => x.ParentId == parent.Id &&
                                  (string.IsNullOrEmpty(x.TenderMethod) || x.TenderMethod == Constants.tenderProjectInfo.TenderMethod) &&
                                  (string.IsNullOrEmpty(x.QualificationMethod) || x.QualificationMethod == Constants.tenderProjectInfo.QualificationMethod) && x.StageType == "00"
                            ).OrderByDescending(I => I.Index).ToList();
                    }
                }
                //默认选中第一个模块
                Constants.BulletinType = null;
                // These end up holding the last clickable node visited, which becomes the default
                // selection opened at the end of this method.
                ModuleItem tmpItem = null;
                CtrlDriveDisplay tmpCtrlDriveDisplay=null;
                if (qualificationNodeList != null)//展示资审节点
                {
                    //如果有资审节点，则显示具体的资格审查阶段，如果没有则不显示
                    if (!string.IsNullOrEmpty(qualificationStageId))
                    {
                        // A fixed caption marks the Right-docked group; because it is added before
                        // the nodes, it is docked last and sits at the left edge of that group.
                        Label lblQualification = new Label();
                        lblQualification.AutoSize = false;
                        lblQualification.TextAlign = ContentAlignment.MiddleCenter;
                        lblQualification.Font = new System.Drawing.Font("Microsoft Yahei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                        lblQualification.BackColor = Color.FromArgb(240, 240, 240);
                        lblQualification.ForeColor = Color.FromArgb(51, 51, 51);
                        lblQualification.Size = new Size(100, pnlDriveList.Height);
                        lblQualification.Text = "资审阶段";
                        lblQualification.Dock = DockStyle.Right;
                        pnlDriveList.Controls.Add(lblQualification);
                    }
                    foreach (var sibling in buildingCtrlNavItem)
                    {
                        // Nodes are matched by substring: the drive TaskName, with CR and LF
                        // removed, must occur in the XML title. For example, "Bid\r\nOpening"
                        // becomes "BidOpening", which matches the title "BidOpening Record".
                        // Unmatched XML children are skipped.
                        var qualificationItem = qualificationNodeList.FirstOrDefault(x => sibling.Title.Contains(x.TaskName.Replace("\n","").Replace("\r","")));
                        if (qualificationItem == null) continue;
                        var processStatus = qualificationItem.ProcessStatus;
                        sibling.Title = qualificationItem.TaskName;//节点保存在XML中的title，数据伪库中的taskName，两个可能不一致，需要替换成数据中的taskName
                        var ctrlDriveDisplay = new CtrlDriveDisplay(sibling, processStatus);
                        //背景模块所保存的数据会前阶段模块模块所保存的数据不匹配，所以这里需要重置StageId等数据
                        sibling.StageId = qualificationItem.StageId;
                        sibling.StageType = qualificationItem.StageType;
                        // sibling is the shared item from _moduleList, edited in place, so its new
                        // Title, StageId and StageType persist into later calls on this stage; the
                        // Tag carries it to ShowModuleInfoEvent.
                        ctrlDriveDisplay.Tag = sibling;
                        // Only nodes with ProcessStatus "01" or "02" are clickable and can become
                        // the default selection; each such node overwrites the previous candidate
                        // and the pack's StageId, so the last one wins.
                        if (qualificationItem.ProcessStatus == "01" || qualificationItem.ProcessStatus == "02")
                        {
                            ctrlDriveDisplay.OnDisplayDriveForm += ShowModuleInfoEvent;
                            tmpItem = sibling;
                            Constants.packInfo.StageId = qualificationItem.StageId;//标段的StageId-需要根据资审阶段是否存在进行重置
                            tmpCtrlDriveDisplay = ctrlDriveDisplay;
                            ctrlDriveDisplay._cursor = Cursors.Hand;
                        }
                        // Docks Right beside the prequalification caption when a stage id exists,
                        // otherwise Left.
                        ctrlDriveDisplay.Dock = string.IsNullOrEmpty(qualificationStageId)?DockStyle.Left:DockStyle.Right;
                        pnlDriveList.Controls.Add(ctrlDriveDisplay);
                    }
                }
                // This loop runs after the one above, so a clickable node here replaces any
                // default chosen there.
                foreach (var sibling in qualificationCtrlNavItem)
                {
                    var constructItem = tenderNodeList.FirstOrDefault(x => sibling.Title.Contains(x.TaskName.Replace("\n", "").Replace("\r", "")));
                    if (constructItem == null) continue;
                    var processStatus = constructItem.ProcessStatus;               
                    sibling.Title = constructItem.TaskName;//节点保存在XML中的title，数据伪库中的taskName，两个可能不一致，需要替换成数据中的taskName
                    var ctrlDriveDisplay = new CtrlDriveDisplay(sibling, processStatus);
                    //背景模块所保存的数据会前阶段模块模块所保存的数据不匹配，所以这里需要重置StageId等数据
                    sibling.StageId = constructItem.StageId;
                    sibling.StageType = constructItem.StageType;
                    ctrlDriveDisplay.Tag = sibling;
                    if (constructItem.ProcessStatus == "01" || constructItem.ProcessStatus == "02")
                    {
                        ctrlDriveDisplay.OnDisplayDriveForm += ShowModuleInfoEvent;
                        tmpItem = sibling;
                        Constants.packInfo.StageId = constructItem.StageId;//标段的StageId-需要根据资审阶段是否存在进行重置
                        tmpCtrlDriveDisplay = ctrlDriveDisplay;
                        ctrlDriveDisplay._cursor = Cursors.Hand;
                    }
                    ctrlDriveDisplay.Dock = DockStyle.Left;
                    pnlDriveList.Controls.Add(ctrlDriveDisplay);

                }
                // The bulletin type is the key whose value equals the chosen title exactly, and it
                // stays null, as reset above, if none matches. At least one clickable node is
                // needed; with none, tmpItem is null, the exception goes to the catch below and no
                // module opens.
                foreach (var kv in FrmMainControl.Manager.BulletinTypes)
                {
                    if (kv.Value == tmpItem.Title)
                    {
                        Constants.BulletinType = kv.Key;
                        break;
                    }
                }
                // The default node gets the doing icon and selected colour and is remembered, so a
                // later node click can restore its look.
                tmpCtrlDriveDisplay._iconImage = Properties.Resources.doing;
                tmpCtrlDriveDisplay._fontColor = Constants.Const_BackColor_StepSelected;
                _currentCtrlDriveDisplay = tmpCtrlDriveDisplay;
                // A node without its own StageType falls back to the project's
                // QualificationMethod.
                Constants.StageType = string.IsNullOrEmpty(tmpItem.StageType)
                    ? Constants.tenderProjectInfo.QualificationMethod
                    : tmpItem.StageType;//设置当前选择的模块对应的资审节点
                OpenModuleForm(tmpItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"加载{((sender as CtrlStageDisplay).Tag as ModuleItem).Title}模块驱动信息异常，", ex);
            }
        }

        /// <summary>
        /// 获取要显示的导航列表
        /// </summary>
        private void InitializeNavigation()
        {
            try
            {
                // Builds a side navigation: a CtrlNavigation header for each top-level stage, each
                // followed by a FlowLayoutPanel of its children.
                flpNavigation.Controls.Clear();
                // A spare CtrlNavigationItem supplies the row height; a panel with four children
                // at a 40-pixel row is 160 pixels tall, so every child fits.
                int FlpContainerHeight = new CtrlNavigationItem().Height;
                //动态创建导航分类
                for (int i = 0; i < _parentModuleList.Count; i++)
                {
                    ModuleItem parent = _parentModuleList[i];
                    CtrlNavigation ctrlNavigation = new CtrlNavigation(parent.Title);
                    //第一次显示，默认显示资质管理模块下的模块列表
                    if (i == 0)
                    {
                        // The first header starts selected and expanded and becomes
                        // _lastCtrlNavigation, which ShowModuleList reads without a null check.
                        ctrlNavigation.SetSelectedBackColor();
                        ctrlNavigation._isClickedFlag = true;
                        ctrlNavigation.ToggleIcon();
                        ctrlNavigation._isSelectedFlag = true;
                        _lastCtrlNavigation = ctrlNavigation;
                    }
                    // The header and its child panel share parent.Id as Tag, and ShowModuleList
                    // finds the panel to show by this string.
                    ctrlNavigation.Tag = parent.Id;
                    ctrlNavigation.Event_ShowModuleList += ShowModuleList;
                    flpNavigation.Controls.Add(ctrlNavigation);
                    //必须按nav-xx.xml中配置的顺序添加，这里进行了Index排序
                    var childrenList = _moduleList.moduleList.FindAll(x => x.ParentId == parent.Id && (x.QualificationMethod == string.Empty || x.QualificationMethod == Constants.tenderProjectInfo.QualificationMethod)).OrderBy(I => I.Index).ToList();
                    // The children list above filters only by QualificationMethod, compared with
                    // string.Empty, so a null value is excluded and TenderMethod and StageType are
                    // not consulted; the panel height fits all of them.
                    FlowLayoutPanel container = new FlowLayoutPanel();
                    container.Padding = new Padding(0, 0, 0, 0);
                    container.Margin = new Padding(0, 0, 0, 0);
                    container.Tag = parent.Id;
                    container.FlowDirection = FlowDirection.TopDown;
                    container.Size = new Size(this.Width, childrenList.Count * FlpContainerHeight);
                    flpNavigation.Controls.Add(container);
                    for (int j = 0; j < childrenList.Count; j++)
                    {
                        var child = childrenList[j];
                        CtrlNavigationItem ctrlNavigationItem = new CtrlNavigationItem(child.Title);
                        //第一次显示，默认显示资质管理模块下的模块列表
                        if (i == 0 && j == 0)
                        {
                            // The first child of the first stage becomes _topModule and is opened
                            // at once, after its bulletin type is looked up by title, so
                            // Constants.BulletinType is set before the module is created.
                            _topModule = child;
                            foreach (var kv in FrmMainControl.Manager.BulletinTypes)
                            {
                                if (kv.Value == child.Title)
                                {
                                    Constants.BulletinType = kv.Key;
                                    break;
                                }
                            }
                            ctrlNavigationItem.SetSelectedStyle();
                            ctrlNavigationItem._isSelectedFlag = true;
                            OpenModuleForm(child);
                            _lastCtrlNavigationItem = ctrlNavigationItem;
                            _lastModuleContainer = container;
                        }
                        ctrlNavigationItem.Tag = child;
                        ctrlNavigationItem.ShowModuleInfoEvent += ShowModuleInfoEvent;
                        container.Controls.Add(ctrlNavigationItem);
                    }
                    // Only the first stage's panel starts visible, matching the expanded state
                    // given to its header.
                    container.Visible = i == 0 ? true : false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化导航模块异常，", ex);
            }
        }

        /// <summary>
        /// 获取标段列表
        /// </summary>
        private void InitializePackListDisplay()
        {
            // lInfo receives the failure reason from GetPackageList and is read only when the list
            // comes back null.
            string lInfo = string.Empty;
            cmsPackList.Items.Clear();
            asynchLoading.Visible = true;
            // The pack query runs on a background thread so the loading indicator can paint; every
            // control change is marshalled back through Invoke.
            Thread thread = new Thread(() =>
          {
              _packInfoList = FrmMainControl.Manager.GetPackageList(Constants.tenderId, ref lInfo);
              MethodInvoker method = new MethodInvoker(() =>
              {
                  // On a null result the failure is logged and the return skips the steps below,
                  // so the loading indicator stays visible.
                  if (_packInfoList == null)
                  {
                      LogHelper.WriteLog("获取包件信息列表失败，原因：" + lInfo);
                      return;
                  }
                  // With an empty list no menu items are added and Constants.packInfo is left as
                  // it was, but drive data is still queried below.
                  if (_packInfoList.Count > 0)//动态添加标段列表
                  {
                      foreach (var pack in _packInfoList)
                      {
                          cmsPackList.Items.Add(pack.PackName);
                      }
                      //给包件绑定单击事件
                      foreach (ToolStripItem item in cmsPackList.Items)
                      {
                          item.Click += MenuItem_ClickEvent;
                          item.BackColor = Color.Transparent;
                      }
                      // Labels are placed from the project name's current width so the pack title,
                      // pack name and switch icon follow it; with lblPrjName at X 44 and width
                      // 200, lblPackTitle moves to X 264.
                      lblPackTitle.Location = new Point(lblPrjName.Location.X + lblPrjName.Width + 20, lblPackTitle.Location.Y);
                      lblPackName.Location = new Point(lblPackTitle.Location.X + lblPackTitle.Width, lblPackName.Location.Y);
                      //显示列表中第一个标段名称
                      lblPackName.Text = string.IsNullOrEmpty(Constants.tenderProjectInfo.PackName) ? _packInfoList[0].PackName : Constants.tenderProjectInfo.PackName;
                      // The shown pack prefers the project's own PackName and falls back to the
                      // first pack, and Constants.packInfo is then looked up by that displayed
                      // name.
                      picFold.Location = new Point(lblPackName.Location.X + lblPackName.Width, picFold.Location.Y);
                      //将第一个标段信息保存到公共变量中
                      Constants.packInfo = _packInfoList.FirstOrDefault(x => x.PackName == lblPackName.Text);
                  }
                  // These run inside the invoked delegate, so this drive query happens on the UI
                  // thread, after Constants.packInfo has been set.
                  GetProjectDriveTask();
                  InitializeNavigationDisplay();
                  asynchLoading.Visible = false;
              });
              // The worker polls until the form has a window handle, which Invoke needs; if the
              // form is disposed first, the loop ends and nothing is invoked.
              while (!this.IsDisposed)
              {
                  if (this.IsHandleCreated && this.InvokeRequired)
                  {
                      try
                      {
                          this.Invoke(method);
                      }
                      catch (InvalidOperationException) when (this.IsDisposed || !this.IsHandleCreated)
                      {
                          // The form was returned from while the packs were fetched.
                      }
                      // One Invoke attempt is made, and the loop ends whether it ran or was
                      // abandoned because the form closed.
                      break;
                  }
              }
          });
            // As a background thread it does not keep the process alive if the application exits
            // during the query.
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 包件菜单单击切换标段
        /// </summary>
        private void MenuItem_ClickEvent(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            var packName = item.Text;
            // Choosing the pack already shown does nothing; otherwise the name, icon position and
            // Constants.packInfo change at once and the drive data is reloaded.
            if (lblPackName.Text != packName)
            {
                lblPackName.Text = packName;
                picFold.Location = new Point(lblPackName.Location.X + lblPackName.Width, picFold.Location.Y);
                //将选中的标段信息保存到公共变量中
                Constants.packInfo = _packInfoList.Find(x => x.PackName == packName);
                //重新获取
                asynchLoading.Visible = true;
                // Unlike the first load, the drive query here runs on the worker thread, and only
                // the stage row rebuild is invoked on the UI thread.
                new Thread(() =>
                {
                    GetProjectDriveTask();
                    try
                    {
                   this.Invoke(new MethodInvoker(() =>
                    {
                        InitializeNavigationDisplay();
                        asynchLoading.Visible = false;
                    }));
                    }
                    catch (InvalidOperationException) when (this.IsDisposed || !this.IsHandleCreated)
                    {
                        // The form was returned from while the drive data was fetched.
                    }
                }) {IsBackground = true}.Start();
            }
        }

        /// <summary>
        /// 切换一级导航时显示/隐藏对应的任务节点列表
        /// </summary>
        private void ShowModuleList(object sender, MouseEventArgs e)
        {
            // Header and panel are paired through their Tag strings, the parent Id set in
            // InitializeNavigation.
            CtrlNavigation ctrlNavigation = sender as CtrlNavigation;
            string clickedControlTag = ctrlNavigation.Tag.ToString();
            string lastControlTag = _lastCtrlNavigation.Tag.ToString();
            // Clicking another header hides the panel shown before, restores that header's icon
            // and shows the panel whose Tag matches.
            if (lastControlTag != clickedControlTag)
            {
                _lastModuleContainer.Visible = false;
                _lastCtrlNavigation._isClickedFlag = false;
                _lastCtrlNavigation.ToggleIcon();//还原上一个模块的Icon图标
                ctrlNavigation._isClickedFlag = true;
                ctrlNavigation.ToggleIcon();
                foreach (Control control in flpNavigation.Controls)
                {
                    if (control is FlowLayoutPanel && control.Tag.ToString() == clickedControlTag)
                    {
                        control.Visible = true;
                        _lastModuleContainer = control as FlowLayoutPanel;
                        break;
                    }
                }
                _lastCtrlNavigation = ctrlNavigation;
            }
            else//展开/隐藏当前模块下的子模块列表
            {
                // Clicking the same header again toggles its panel between shown and hidden.
                _lastCtrlNavigation._isClickedFlag = !_lastCtrlNavigation._isClickedFlag;
                _lastCtrlNavigation.ToggleIcon();
                _lastModuleContainer.Visible = _lastCtrlNavigation._isClickedFlag;
            }
        }

        /// <summary>
        /// 点击模块列表中的某一项，显示对应的模块数据
        /// </summary>
        private void ShowModuleInfoEvent(object sender, MouseEventArgs e)
        {
            try
            {
                // The sender is cast to CtrlDriveDisplay, whose Tag holds the ModuleItem set in
                // OnDisplayDriveInfo.
                CtrlDriveDisplay ctrlNavigationItem = sender as CtrlDriveDisplay;
                ModuleItem item = ctrlNavigationItem.Tag as ModuleItem;
                // The highlight moves only when a different node is clicked, and
                // _currentCtrlDriveDisplay must already hold a node.
                if (_currentCtrlDriveDisplay != ctrlNavigationItem)
                {
                    ctrlNavigationItem._iconImage = Properties.Resources.doing;
                    ctrlNavigationItem._fontColor = Constants.Const_BackColor_StepSelected;
                    _currentCtrlDriveDisplay._iconImage = Properties.Resources.completed;
                    _currentCtrlDriveDisplay._fontColor = Constants.Const_ForeColor_General;
                    _currentCtrlDriveDisplay = ctrlNavigationItem;
                }
                
                // Unlike OnDisplayDriveInfo, this does not reset BulletinType, so it keeps its
                // previous value when no bulletin title matches.
                foreach (var kv in FrmMainControl.Manager.BulletinTypes)
                {
                    if(kv.Value==item.Title)
                    {
                        Constants.BulletinType = kv.Key;
                        break;
                    }
                }
                //设置当前选中的模块节点对应的阶段类型
                Constants.StageType = string.IsNullOrEmpty(item.StageType)
                    ? Constants.tenderProjectInfo.QualificationMethod
                    : item.StageType;
                // StageType and the pack's StageId are both set before OpenModuleForm, so they
                // already hold this node's values when the module is created.
                Constants.packInfo.StageId = item.StageId;// 设置标段类中的StageId，不要删除此行
                OpenModuleForm(item);
              
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 加载窗体到容器中
        /// </summary>
        private void OpenModuleForm(object item)
        {
            try
            {
                // Every module opening passes through here; the item's StageType, or "01" if
                // blank, is copied onto the project info before the control is created.
                ModuleItem module = (ModuleItem)item;
                Constants.tenderProjectInfo.StageType = string.IsNullOrEmpty(module.StageType) ? "01" : module.StageType;
                object[] param = new object[] { };
                // Two module ids get a single string argument; all others get an empty argument
                // array.
                if (module.Id == "Navi_BiddingFile")
                {
                    param = new object[] { "01" }; //施工
                }
                else if (module.Id == "Navi_QualificationBiddingFile")
                {
                    param = new object[] { "02" };//资审
                }
                // The type name is ProjectNameSpace, a dot, then ProjectName, loaded from
                // AssemblyName; a null result leaves the current content and node strip as they
                // are.
                Control inst = FrmMainControl.Manager.GetInstance(module.ProjectNameSpace + "." + module.ProjectName, param, module.AssemblyName);
                if (inst == null)
                    return;
                // The node strip is shown again because the bulletin and clarification views hide
                // it.
                pnlDriveList.Visible = true;
                FrmMainControl.Manager.EmbedControl(inst, pnlContent);
            }
            catch (Exception ex)
            {
                // Failures are logged with the full exception, while the user sees only its
                // message.
                LogHelper.WriteLog($"打开窗体【{(item as ModuleItem).Title}】失败，原因：" + ex.ToString());
                FrmMessage.Show($"打开窗体【{(item as ModuleItem).Title}】失败，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 单击返回按钮时触发的事件
        /// </summary>
        private void picReturn_Click(object sender, EventArgs e)
        {
            // Listeners are told before the form is disposed; the event is raised with null sender
            // and args.
            if (ReturnLastFrom != null)
            {
                ReturnLastFrom(null, null);
            }
            // The background loops above check IsDisposed and IsHandleCreated to cope with the
            // form being disposed here while they run.
            Dispose();
        }
        private void picReturn_MouseEnter(object sender, EventArgs e)
        {
            // The return icon and the project name share these hover handlers and the click
            // handler, so hovering either highlights both.
            picReturn.Image = Properties.Resources.ReturnEnter;
            lblPrjName.ForeColor = Constants.Const_Color_Blue;
        }
        private void picReturn_MouseLeave(object sender, EventArgs e)
        {
            picReturn.Image = Properties.Resources.Return;
            lblPrjName.ForeColor = Constants.Const_ForeColor_General;
        }
        /// <summary>
        /// lblPackName.Location is relative to pnlExHeader, which sits at the form's origin, so the
        /// form's PointToScreen gives the label's screen position and the pack menu opens just
        /// below it.
        /// </summary>
        private void picFold_Click(object sender, EventArgs e)
        {
            //菜单显示的位置，以屏幕左上角为0
            Point pt = this.PointToScreen(lblPackName.Location);
            cmsPackList.Show(pt.X, pt.Y + lblPackName.Height);
        }
        /// <summary>
        /// Whether the navigation column is hidden; it starts false, with the column shown.
        /// </summary>
        private bool _isHide;
        private void picHide_MouseClick(object sender, MouseEventArgs e)
        {
            if (!_isHide)
            {
                picHide.Image = Properties.Resources.show;
            }
            else
            {
                picHide.Image = Properties.Resources.hide;
            }
            // Visible takes the value before the toggle: while shown (false), the column is hidden
            // and the flag becomes true.
            pnlNavigationContainer.Visible = _isHide;
            _isHide = !_isHide;
        }
        /// <summary>
        /// The tooltip offers the action that a click would perform in the current state.
        /// </summary>
        private void picHide_MouseEnter(object sender, EventArgs e)
        {
            if (_isHide)
            {
                toolTip.SetToolTip(picHide, "显示导航栏");
            }
            else
            {
                toolTip.SetToolTip(picHide, "隐藏导航栏");
            }
        }

        private void llbExceptionHandling_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks act. The bulletin list form is created once and reused; it is
            // refreshed on each open and embedded with the node strip hidden, which OpenModuleForm
            // shows again.
            if(e.Button==MouseButtons.Left)
            {
                if(_frmChangeBulletinList==null)
                {
                    _frmChangeBulletinList = new FrmChangeBulletinList();
                }
                _frmChangeBulletinList.RefreshData();
                pnlDriveList.Visible = false;
                FrmMainControl.Manager.EmbedControl(_frmChangeBulletinList, pnlContent);
            }
        }

        private void llbClearQuestion_MouseClick(object sender, MouseEventArgs e)
        {
            // The clarification form follows the same pattern: one reused instance, refreshed on
            // each open, embedded with the node strip hidden.
            if (e.Button == MouseButtons.Left)
            {
                if (_frmClarifyMain == null)
                {
                    _frmClarifyMain = new FrmClarifyMain();
                }
                _frmClarifyMain.RefreshData();
                pnlDriveList.Visible = false;
                FrmMainControl.Manager.EmbedControl(_frmClarifyMain, pnlContent);
            }
        }

        private void picFold_MouseEnter(object sender, EventArgs e)
        {
            // Both the switch icon and the pack name get this tooltip because both open the pack
            // menu.
            toolTip1.SetToolTip(picFold, "切换标段");
            toolTip1.SetToolTip(lblPackName, "切换标段");
        }
        /// <summary>
        /// 刷新节点信息
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh reloads drive data for the current pack on a worker thread and rebuilds the
            // stage row on the UI thread. This also reselects the first stage and reopens its
            // default node.
            asynchLoading.Visible = true;
            new Thread(() =>
            {
                GetProjectDriveTask();
                try
                {
                this.Invoke(new MethodInvoker(() =>
                 {
                     InitializeNavigationDisplay();
                     asynchLoading.Visible = false;
                 }));
                }
                catch (InvalidOperationException) when (this.IsDisposed || !this.IsHandleCreated)
                {
                    // The form was returned from while the drive data was fetched.
                }
            })
            { IsBackground = true }.Start();
        }
        #endregion
        #region Windows窗体设计器生成的代码
        /// <summary>
        /// components owns the tooltips and the pack context menu, so Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private System.Windows.Forms.FlowLayoutPanel flpNavigation;
        private Comm.Controls.VCL.PanelEx pnlExHeader;
        private System.Windows.Forms.Label lblPrjName;
        private System.Windows.Forms.Label btnReturn;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.PictureBox picReturn;
        private System.Windows.Forms.ContextMenuStrip cmsPackList;
        private System.Windows.Forms.PictureBox picFold;
        private System.Windows.Forms.Label lblPackName;
        private System.Windows.Forms.Label lblPackTitle;
        private Comm.Controls.VCL.PanelEx pnlHide;
        private System.Windows.Forms.PictureBox picHide;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.LinkLabel llbClearQuestion;
        private Comm.Controls.VCL.PanelEx pnlNavigationContainer;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.LinkLabel llbExceptionHandling;
        private WELRITEC.ProjectManage.UserControls.AsynchLoading asynchLoading;
        private Comm.Controls.VCL.PanelEx pnlDriveList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox btnRefresh;

        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose are the owned components released, before the base form
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and attaches the header, hide toggle and link label handlers.
        /// The loading indicator is added to pnlMain first, which keeps it in front of the body and
        /// header.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.asynchLoading = new WELRITEC.ProjectManage.UserControls.AsynchLoading();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlDriveList = new Comm.Controls.VCL.PanelEx();
            this.pnlHide = new Comm.Controls.VCL.PanelEx();
            this.picHide = new System.Windows.Forms.PictureBox();
            this.pnlNavigationContainer = new Comm.Controls.VCL.PanelEx();
            this.flpNavigation = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.llbExceptionHandling = new System.Windows.Forms.LinkLabel();
            this.llbClearQuestion = new System.Windows.Forms.LinkLabel();
            this.pnlExHeader = new Comm.Controls.VCL.PanelEx();
            this.btnRefresh = new System.Windows.Forms.PictureBox();
            this.picFold = new System.Windows.Forms.PictureBox();
            this.lblPackName = new System.Windows.Forms.Label();
            this.lblPackTitle = new System.Windows.Forms.Label();
            this.picReturn = new System.Windows.Forms.PictureBox();
            this.lblPrjName = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Label();
            this.cmsPackList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlHide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHide)).BeginInit();
            this.pnlNavigationContainer.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlExHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 0.5F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.asynchLoading);
            this.pnlMain.Controls.Add(this.panelEx2);
            this.pnlMain.Controls.Add(this.pnlExHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(666, 494);
            this.pnlMain.TabIndex = 87;
            // 
            // asynchLoading
            // 
            this.asynchLoading._loadingInfo = "项目信息加载中…";
            this.asynchLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoading.BackColor = System.Drawing.Color.DimGray;
            this.asynchLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.asynchLoading.Location = new System.Drawing.Point(290, 248);
            this.asynchLoading.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.asynchLoading.Name = "asynchLoading";
            this.asynchLoading.Size = new System.Drawing.Size(311, 66);
            this.asynchLoading.TabIndex = 0;
            this.asynchLoading.Visible = false;
            // 
            // panelEx2
            // 
            this.panelEx2.AutoScroll = true;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 3F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlContent);
            this.panelEx2.Controls.Add(this.pnlDriveList);
            this.panelEx2.Controls.Add(this.pnlHide);
            this.panelEx2.Controls.Add(this.pnlNavigationContainer);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx2.Location = new System.Drawing.Point(0, 50);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(666, 444);
            this.panelEx2.TabIndex = 89;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlContent.Location = new System.Drawing.Point(228, 38);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(10);
            this.pnlContent.Size = new System.Drawing.Size(438, 406);
            this.pnlContent.TabIndex = 84;
            // 
            // pnlDriveList
            // 
            this.pnlDriveList.AutoScroll = true;
            this.pnlDriveList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlDriveList.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlDriveList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDriveList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDriveList.Location = new System.Drawing.Point(228, 0);
            this.pnlDriveList.Name = "pnlDriveList";
            this.pnlDriveList.Padding = new System.Windows.Forms.Padding(0, 0, 10, 1);
            this.pnlDriveList.Size = new System.Drawing.Size(438, 38);
            this.pnlDriveList.TabIndex = 97;
            // 
            // pnlHide
            // 
            this.pnlHide.AutoScroll = true;
            this.pnlHide.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 2F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlHide.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlHide.Controls.Add(this.picHide);
            this.pnlHide.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlHide.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlHide.Location = new System.Drawing.Point(210, 0);
            this.pnlHide.Name = "pnlHide";
            this.pnlHide.Size = new System.Drawing.Size(18, 444);
            this.pnlHide.TabIndex = 95;
            // 
            // picHide
            // 
            this.picHide.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHide.Image = global::WELRITEC.ProjectManage.Properties.Resources.hide;
            this.picHide.Location = new System.Drawing.Point(0, 182);
            this.picHide.Name = "picHide";
            this.picHide.Size = new System.Drawing.Size(16, 50);
            this.picHide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHide.TabIndex = 0;
            this.picHide.TabStop = false;
            this.picHide.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHide_MouseClick);
            this.picHide.MouseEnter += new System.EventHandler(this.picHide_MouseEnter);
            // 
            // pnlNavigationContainer
            // 
            this.pnlNavigationContainer.AutoScroll = true;
            this.pnlNavigationContainer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineWidth = 3F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlNavigationContainer.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlNavigationContainer.Controls.Add(this.flpNavigation);
            this.pnlNavigationContainer.Controls.Add(this.panelEx4);
            this.pnlNavigationContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavigationContainer.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlNavigationContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigationContainer.Name = "pnlNavigationContainer";
            this.pnlNavigationContainer.Size = new System.Drawing.Size(210, 444);
            this.pnlNavigationContainer.TabIndex = 96;
            // 
            // flpNavigation
            // 
            this.flpNavigation.BackColor = System.Drawing.Color.White;
            this.flpNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpNavigation.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpNavigation.Location = new System.Drawing.Point(0, 0);
            this.flpNavigation.Name = "flpNavigation";
            this.flpNavigation.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flpNavigation.Size = new System.Drawing.Size(210, 354);
            this.flpNavigation.TabIndex = 87;
            // 
            // panelEx4
            // 
            this.panelEx4.AutoScroll = true;
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 3F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx4.Controls.Add(this.llbExceptionHandling);
            this.panelEx4.Controls.Add(this.llbClearQuestion);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx4.Location = new System.Drawing.Point(0, 354);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(210, 90);
            this.panelEx4.TabIndex = 88;
            // 
            // llbExceptionHandling
            // 
            this.llbExceptionHandling.ActiveLinkColor = System.Drawing.Color.Purple;
            this.llbExceptionHandling.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.llbExceptionHandling.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbExceptionHandling.Image = global::WELRITEC.ProjectManage.Properties.Resources.ExceptionHandling;
            this.llbExceptionHandling.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llbExceptionHandling.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbExceptionHandling.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.llbExceptionHandling.Location = new System.Drawing.Point(61, 39);
            this.llbExceptionHandling.Name = "llbExceptionHandling";
            this.llbExceptionHandling.Size = new System.Drawing.Size(87, 20);
            this.llbExceptionHandling.TabIndex = 1;
            this.llbExceptionHandling.TabStop = true;
            this.llbExceptionHandling.Text = "异常处理";
            this.llbExceptionHandling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llbExceptionHandling.MouseClick += new System.Windows.Forms.MouseEventHandler(this.llbExceptionHandling_MouseClick);
            // 
            // llbClearQuestion
            // 
            this.llbClearQuestion.ActiveLinkColor = System.Drawing.Color.Purple;
            this.llbClearQuestion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.llbClearQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbClearQuestion.Image = global::WELRITEC.ProjectManage.Properties.Resources.ClearQuestion;
            this.llbClearQuestion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llbClearQuestion.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbClearQuestion.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.llbClearQuestion.Location = new System.Drawing.Point(61, 11);
            this.llbClearQuestion.Name = "llbClearQuestion";
            this.llbClearQuestion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.llbClearQuestion.Size = new System.Drawing.Size(87, 20);
            this.llbClearQuestion.TabIndex = 0;
            this.llbClearQuestion.TabStop = true;
            this.llbClearQuestion.Text = "澄清质疑";
            this.llbClearQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llbClearQuestion.MouseClick += new System.Windows.Forms.MouseEventHandler(this.llbClearQuestion_MouseClick);
            // 
            // pnlExHeader
            // 
            this.pnlExHeader.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle8.LineWidth = 0.5F;
            this.pnlExHeader.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExHeader.Controls.Add(this.btnRefresh);
            this.pnlExHeader.Controls.Add(this.picFold);
            this.pnlExHeader.Controls.Add(this.lblPackName);
            this.pnlExHeader.Controls.Add(this.lblPackTitle);
            this.pnlExHeader.Controls.Add(this.picReturn);
            this.pnlExHeader.Controls.Add(this.lblPrjName);
            this.pnlExHeader.Controls.Add(this.btnReturn);
            this.pnlExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlExHeader.Name = "pnlExHeader";
            this.pnlExHeader.Size = new System.Drawing.Size(666, 50);
            this.pnlExHeader.TabIndex = 88;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Image = global::WELRITEC.ProjectManage.Properties.Resources.Refresh;
            this.btnRefresh.Location = new System.Drawing.Point(615, 14);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(26, 26);
            this.btnRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRefresh.TabIndex = 60;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // picFold
            // 
            this.picFold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFold.Image = global::WELRITEC.ProjectManage.Properties.Resources.Switch;
            this.picFold.Location = new System.Drawing.Point(275, 17);
            this.picFold.Name = "picFold";
            this.picFold.Size = new System.Drawing.Size(16, 16);
            this.picFold.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFold.TabIndex = 59;
            this.picFold.TabStop = false;
            this.picFold.Click += new System.EventHandler(this.picFold_Click);
            this.picFold.MouseEnter += new System.EventHandler(this.picFold_MouseEnter);
            // 
            // lblPackName
            // 
            this.lblPackName.AutoSize = true;
            this.lblPackName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPackName.Location = new System.Drawing.Point(218, 15);
            this.lblPackName.Name = "lblPackName";
            this.lblPackName.Size = new System.Drawing.Size(51, 20);
            this.lblPackName.TabIndex = 58;
            this.lblPackName.Text = "包件一";
            this.lblPackName.Click += new System.EventHandler(this.picFold_Click);
            this.lblPackName.MouseEnter += new System.EventHandler(this.picFold_MouseEnter);
            // 
            // lblPackTitle
            // 
            this.lblPackTitle.AutoSize = true;
            this.lblPackTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPackTitle.Location = new System.Drawing.Point(161, 15);
            this.lblPackTitle.Name = "lblPackTitle";
            this.lblPackTitle.Size = new System.Drawing.Size(51, 20);
            this.lblPackTitle.TabIndex = 57;
            this.lblPackTitle.Text = "标段：";
            // 
            // picReturn
            // 
            this.picReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picReturn.Image = global::WELRITEC.ProjectManage.Properties.Resources.Return;
            this.picReturn.Location = new System.Drawing.Point(16, 12);
            this.picReturn.Name = "picReturn";
            this.picReturn.Size = new System.Drawing.Size(26, 26);
            this.picReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picReturn.TabIndex = 54;
            this.picReturn.TabStop = false;
            this.picReturn.Click += new System.EventHandler(this.picReturn_Click);
            this.picReturn.MouseEnter += new System.EventHandler(this.picReturn_MouseEnter);
            this.picReturn.MouseLeave += new System.EventHandler(this.picReturn_MouseLeave);
            // 
            // lblPrjName
            // 
            this.lblPrjName.AutoSize = true;
            this.lblPrjName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrjName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrjName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPrjName.Location = new System.Drawing.Point(44, 14);
            this.lblPrjName.Name = "lblPrjName";
            this.lblPrjName.Size = new System.Drawing.Size(74, 21);
            this.lblPrjName.TabIndex = 53;
            this.lblPrjName.Text = "项目名称";
            this.lblPrjName.Click += new System.EventHandler(this.picReturn_Click);
            this.lblPrjName.MouseEnter += new System.EventHandler(this.picReturn_MouseEnter);
            this.lblPrjName.MouseLeave += new System.EventHandler(this.picReturn_MouseLeave);
            // 
            // btnReturn
            // 
            this.btnReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.Location = new System.Drawing.Point(13, 1);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(48, 48);
            this.btnReturn.TabIndex = 52;
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReturn.Visible = false;
            // 
            // cmsPackList
            // 
            this.cmsPackList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.cmsPackList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsPackList.Name = "cmsPackList";
            this.cmsPackList.ShowImageMargin = false;
            this.cmsPackList.Size = new System.Drawing.Size(36, 4);
            // 
            // FrmProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 494);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmProject";
            this.Tag = "";
            this.Text = "FrmProject";
            this.Load += new System.EventHandler(this.FrmProject_Load);
            this.pnlMain.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlHide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHide)).EndInit();
            this.pnlNavigationContainer.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.pnlExHeader.ResumeLayout(false);
            this.pnlExHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
