/*
 * Shows a read-only preview of one tender project, identified by Constants.tenderId, and can
 * submit that project for approval. Loading the control calls RefreshData, which hands a
 * LoaderObject tagged InitFrmPreviewProjectDetails to an AsynchLoader; AsyncLoadData then runs
 * five query-and-fill steps in a fixed order, and AsyncLoadDataComplete hides the loading picture.
 * Each fill step calls a service through FrmMainControl.Manager and then writes the results into
 * labels and lists inside this.Invoke. Lookup dictionaries for nature, industry and purchase level
 * are cached in static Constants fields and shared with other views. Paging the material list and
 * the per-package "view materials" link reuse the same service calls on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Views.DataLogForm;
using WELRITEC.ProjectManageService.Model;
using Comm.Library;
using Comm.Library.Asynchronous;
using System.Threading;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.Views.MasterForm;
using WELRITEC.ProjectManage.UserControls;
using Comm.Controls;
using Comm.Controls.VCL;
using ObjectListViewEx;

namespace WELRITEC.ProjectManage.Views
{
    public partial class CtrlPreviewProjectDetails : UserControl
    {
        /// <summary>
        /// Public delegate field rather than an event, so any holder can assign or replace it. It
        /// is raised only after a successful submission, with null sender and null args.
        /// </summary>
        public EventHandler OnSubmissionFinished;

        /// <summary>
        /// _asynchLoader范围
        /// </summary>
        private AsynchLoader _asynchLoader;

        /// <summary>
        /// Designer-created controls. Each section is a panel named pnlX with a header label named
        /// lblpnlX, and OnDisplayModouleInfo finds both by these names, so renaming either one
        /// breaks expanding and collapsing that section.
        /// </summary>
        public PanelEx pnlMain;
        public PanelEx panelEx7;
        public Label lblProjectName;
        public PanelEx panelEx8;
        private Label label1;
        public PanelEx panelEx12;
        public Label lblProjectNo;
        public PanelEx panelEx5;
        private Label label3;
        public PanelEx panelEx11;
        public PanelEx panelEx2;
        public PanelEx panelEx3;
        public Label lblReviewMethod;
        public PanelEx panelEx4;
        private Label label4;
        public PanelEx panelEx6;
        public Label lblTenderMethod;
        public PanelEx panelEx9;
        private Label label6;
        public PanelEx panelEx10;
        public PanelEx pnlContractName;
        public Label lblContract;
        public PanelEx pnlContractTitle;
        private Label label5;
        public PanelEx panelEx15;
        public PanelEx panelEx16;
        public PanelEx panelEx17;
        public PanelEx pnlConstructionName;
        public Label lblConstructPrj;
        public PanelEx pnlConstructionTiltle;
        private Label label7;
        public PanelEx panelEx20;
        public Label lblProjectClass;
        public PanelEx panelEx21;
        private Label label10;
        public PanelEx panelEx22;
        public PanelEx panelEx23;
        public PanelEx panelEx24;
        public PanelEx panelEx25;
        public Label lblPrjNature;
        public PanelEx panelEx26;
        private Label label12;
        public PanelEx panelEx27;
        public PanelEx panelEx28;
        public PanelEx panelEx29;
        public PanelEx panelEx30;
        public Label lblSystemType;
        public PanelEx panelEx31;
        private Label label14;
        public PanelEx panelEx32;
        public PanelEx panelEx35;
        public PanelEx panelEx36;
        private Label label16;
        public PanelEx panelEx33;
        public Label label2;
        public PanelEx panelEx59;
        public PanelEx panelEx60;
        public Label lblBuyersLinkerEmail;
        public PanelEx panelEx61;
        private Label label34;
        public PanelEx panelEx62;
        public Label lblBuyersLinkerTel;
        public PanelEx panelEx63;
        private Label label36;
        public PanelEx panelEx64;
        public PanelEx panelEx65;
        public Label lblBuyersLinkerName;
        public PanelEx panelEx66;
        private Label label38;
        public PanelEx panelEx67;
        public Label lblBuyersName;
        public PanelEx panelEx68;
        private Label label40;
        public PanelEx panelEx69;
        public Label label41;
        public PanelEx panelEx70;
        public Label label42;
        public PanelEx panelEx34;
        public PanelEx panelEx37;
        public Label lblAgentLinkerEmail;
        public PanelEx panelEx38;
        private Label label15;
        public PanelEx panelEx39;
        public Label lblAgentLinkerTel;
        public PanelEx panelEx40;
        private Label label18;
        public PanelEx panelEx41;
        public PanelEx panelEx42;
        public Label lblAgentLinkerName;
        public PanelEx panelEx43;
        private Label label20;
        public PanelEx panelEx44;
        public Label lblAgentName;
        public PanelEx panelEx45;
        private Label label22;
        public PanelEx panelEx46;
        public Label label23;
        public PanelEx panelEx47;
        public Label label13;
        public PanelEx pnlAttachmentsShow;
        public PanelEx panelEx52;
        private Label label24;
        public PanelEx pnlPacks;
        public PanelEx panelEx57;
        public Label label25;
        public PanelEx pnlMaterial;
        public PanelEx panelEx53;
        public Label label19;
        private HeaderFormatStyle headerFormatStyle;
        private ObjectListView olvMaterialList;
        private ObjectListView olvPackList;
        public PanelEx panelEx48;
        public PanelEx panelEx51;
        public Label lblBuyersLinkerAddress;
        public PanelEx panelEx54;
        private Label label27;
        public PanelEx panelEx49;
        public PanelEx panelEx56;
        public Label lblAgentLinkerAddress;
        public PanelEx panelEx58;
        private Label label28;
        public PanelEx panelEx79;
        public PanelEx panelEx80;
        public PanelEx panelEx81;
        public Label lblTotalBudget;
        private Label label43;
        public PanelEx panelEx74;
        public PanelEx panelEx75;
        public Label lblArea;
        public PanelEx panelEx76;
        private Label label31;
        public PanelEx panelEx77;
        public Label lblPurchaseLevel;
        public PanelEx panelEx78;
        private Label label33;
        public PanelEx panelEx50;
        public PanelEx panelEx55;
        public Label lblProjectIndustry;
        public PanelEx panelEx71;
        private Label label21;
        public PanelEx panelEx72;
        public Label lblPurchaseClass;
        public PanelEx panelEx73;
        private Label label29;
        private PictureBox picLoadingPrjInfo;
        public PanelEx pnlReturn;
        private PictureBox picReturn;
        private LinkLabel llbReturn;
        private RichTextBox rtxContent;
        private FlowLayoutPanel pnlAttachments;
        public PanelEx pnlBasicInfo;
        private Label lblpnlBasicInfo;
        public PanelEx pnlOrgInfo;
        private Label lblpnlOrgInfo;
        private Label lblpnlPacks;
        private Label lblpnlMaterial;
        private Label lblpnlAttachmentsShow;
        public PanelEx pnlLimitedPrice;
        public PanelEx panelEx13;
        public Label lblLimitedPrice;
        public PanelEx panelEx14;
        private Label label26;
        public Label lblAnnualAgreement;
        private Label label8;
        public Label lblAccordingToLaw;
        private Label label11;
        public Label lblBeyondLegalLimit;
        private Label label17;
        public PanelEx panelEx1;
        public PanelEx pnlMaterialTail;
        private CtrlPage ctrlPage;
        public Label label9;
        /// <summary>
        /// Designer container for components that need disposing with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 用于预览详情窗体
        /// </summary>
        public CtrlPreviewProjectDetails()
        {
            // Must run first: the two container initialisers add columns to olvMaterialList and
            // olvPackList, and both are created here.
            InitializeComponent();
            InitializeMaterialListContainer();
            InitializePackListContainer();
        }

        /// <summary>
        /// 用于预览详情窗体
        /// </summary>
        public CtrlPreviewProjectDetails(bool isShowHeader)
            : this()
        {
            // Chaining to this() means the designer controls and list columns already exist here,
            // so pnlReturn is non-null when its visibility is set from the argument.
            this.pnlReturn.Visible = isShowHeader;
        }

        private void CtrlPreviewProjectDetails_Load(object sender, EventArgs e)
        {
            // Fires on first load and starts the asynchronous fill of every section.
            this.RefreshData();
        }

        private void StartAsyncPool(LoaderObject loaderObject)
        {
            // A fresh loader is created on each refresh and replaces the previous one in
            // _asynchLoader. The -= lines run against this new instance before the handlers are
            // attached, and the two handlers pick their work from loaderObject.Pool.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod -= AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted -= AsyncLoadDataComplete;
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsyncLoadDataComplete;
            _asynchLoader.ParentControl = this;
            _asynchLoader.Start(loaderObject);
        }

        /// <summary>
        /// Loader work callback. Only the InitFrmPreviewProjectDetails pool is handled, and its
        /// bool result is stored in Data. Any other pool value leaves the object untouched.
        /// </summary>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.InitFrmPreviewProjectDetails:
                    loaderObject.Data = this.AsyncGetPrjInfo();
                    break;
            }
        }

        /// <summary>
        /// Loader completion callback. It dispatches on the same pool value as AsyncLoadData, so a
        /// new pool needs a case in both switches.
        /// </summary>
        private void AsyncLoadDataComplete(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.InitFrmPreviewProjectDetails:
                    this.AsyncGetPrjInfoComplete(ref loaderObject);
                    break;
            }
        }

        /// <summary>
        /// 初始化物料列表容器
        /// </summary>
        private void InitializeMaterialListContainer()
        {
            // The second argument of each SetOlvColumn call matches a TenderMaterielInfo property
            // name. "Order" is not returned by the service; InitializeMaterialListDisplay assigns
            // it before binding.
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("物料编码", "ProductNo", false, 150, HorizontalAlignment.Left, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("产品名称", "ProductName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("型号", "ProductModel", false, 150, HorizontalAlignment.Left, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("数量", "Quantity", false, 100, HorizontalAlignment.Right, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("单位", "Unit", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("预算单价（元）", "UnitBudget", false, 100, HorizontalAlignment.Right, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("预算总额（元）", "TotalBudget", false, 120, HorizontalAlignment.Right, headerFormatStyle));
            // Applied after all columns are added, so the style covers every column.
            FrmMainControl.Manager.SetOlvStyle(this.olvMaterialList, 28, 28);
        }

        /// <summary>
        /// 初始化标段列表容器
        /// </summary>
        private void InitializePackListContainer()
        {
            // Same pattern as the material list. "Order" is filled per package by
            // InitializePackListDisplay.
            this.olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            this.olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段编号", "PackNo", false, 200, HorizontalAlignment.Left, headerFormatStyle));
            this.olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段名称", "PackName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            this.olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("本包预算（元）", "ContractBudget", false, 150, HorizontalAlignment.Right, headerFormatStyle));
            this.olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("最高限价（元）", "MaxLimitedPrice", false, 150, HorizontalAlignment.Right, headerFormatStyle));

            // An action column that is not bound to data. Its AspectGetter returns
            // OperateTypeEnum.Preview for every row, and FlagRendererEx draws that value as the
            // blue "[查看物料]" text. olvPackList_CellClick relies on this value coming back in the
            // hit test.
            OLVColumn olvColumn = new OLVColumn();
            olvColumn.Text = "操作";
            olvColumn.Width = 80;
            olvColumn.FillsFreeSpace = false;
            olvColumn.IsEditable = false;
            olvColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumn.HeaderFormatStyle = headerFormatStyle;
            olvColumn.TextAlign = HorizontalAlignment.Center;
            FlagRendererEx flagRender = new FlagRendererEx();
            flagRender.Add(OperateTypeEnum.Preview, Properties.Resources.Transparent, "[查看物料]", Constants.Const_Color_Blue);
            olvColumn.Renderer = flagRender;
            olvColumn.AspectGetter = x => OperateTypeEnum.Preview;
            this.olvPackList.Columns.Add(olvColumn);

            FrmMainControl.Manager.SetOlvStyle(this.olvPackList, 28, 28);
        }

        /// <summary>
        /// 用于刷新数据
        /// </summary>
        public void RefreshData()
        {
            // The loading picture stays visible until AsyncGetPrjInfoComplete hides it.
            this.picLoadingPrjInfo.Visible = true;
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.InitFrmPreviewProjectDetails;
            this.StartAsyncPool(loaderObject);
        }

        /// <summary>
        /// The order matters. InitializeTypesDisplay must fill the Constants dictionaries before
        /// InitializeTenderPrjBaseInfoDisplay looks up nature, industry and purchase level names in
        /// them. Each step catches and logs its own exceptions, so one failing section does not
        /// stop the rest, and the method always returns true.
        /// </summary>
        private bool AsyncGetPrjInfo()
        {
            this.InitializeTypesDisplay();

            this.InitializeTenderPrjBaseInfoDisplay();
            this.InitializeOrganizationInfoDisplay();
            this.InitializeMaterialListDisplay();
            this.InitializePackListDisplay();
            this.InitializeAttachmentListDisplay();
            return true;
        }

        private void AsyncGetPrjInfoComplete(ref LoaderObject loaderObject)
        {
            // Runs when the loader completes, whether or not the individual sections loaded.
            this.picLoadingPrjInfo.Visible = false;
        }

        /// <summary>
        /// 提交项目立项信息
        /// </summary>
        public void SubmitTenderProjectInfo()
        {
            // Receives the service's failure message by ref, and is shown and logged if the submit
            // fails.
            string info = string.Empty;
            this.picLoadingPrjInfo.Visible = true;
            // Both values stay empty when workflow approval is off and are passed to the service
            // that way.
            string auditUserName = string.Empty, userId = string.Empty;
            // The new thread immediately marshals its whole body back to the UI thread with
            // Invoke, so the approver dialog, the service call and the message boxes all run on
            // the UI thread. The thread only lets this method return before that work happens.
            new Thread(new ThreadStart(delegate()
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    // The setting is compared case-insensitively with "true". Any other value,
                    // including "1", turns workflow approval off.
                    bool isWorkflowApproval = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsWorkflowApproval").ToLower() == "true";
                    if (isWorkflowApproval)
                    {
                        // The string argument is the same workflow key that is later passed to
                        // SubmitTenderProjectInfo.
                        FrmApproverList frmApproverList = new FrmApproverList("nj_biddingProject_submitTenderProject_ProjectManger");
                        //检查第一审批人数量
                        if (frmApproverList.ApproverNumber == 0)
                        {
                            // With no approver available the submission is abandoned without a
                            // message, and only the loading picture is hidden.
                            frmApproverList.Dispose();
                            this.picLoadingPrjInfo.Visible = false;
                            return;
                        }

                        // With exactly one approver no dialog is shown, and that approver is read
                        // from _approverInfo directly. With two or more, the user must pick one
                        // and confirm with OK, or the submission is cancelled.
                        if (frmApproverList.ApproverNumber > 1)
                        {
                            if (frmApproverList.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            {
                                frmApproverList.Dispose();
                                this.picLoadingPrjInfo.Visible = false;
                                return;
                            }
                        }
                        auditUserName = frmApproverList._approverInfo.RealName;
                        userId = frmApproverList._approverInfo.UserId;
                        frmApproverList.Dispose();
                    }

                    // A false result shows and logs the message returned in info. A true result
                    // shows success and then notifies OnSubmissionFinished.
                    bool result = FrmMainControl.Manager.SubmitTenderProjectInfo(Constants.tenderId, auditUserName, "nj_biddingProject_submitTenderProject_ProjectManger", userId, isWorkflowApproval, ref info);
                    if (!result)
                    {
                        FrmMessage.Show("提交失败，" + info);
                        LogHelper.WriteLog("提交失败，" + info);
                    }
                    else
                    {
                        FrmMessage.Show("提交成功");
                        if (OnSubmissionFinished != null)
                        {
                            this.OnSubmissionFinished(null, null);
                        }
                    }
                    // Reached on both success and failure; only the early returns above skip it,
                    // and they hide the picture themselves.
                    this.picLoadingPrjInfo.Visible = false;
                });
            }
                ))
            { IsBackground = true }.Start();
        }

        #region 初始化项目基本信息

        /// <summary>
        /// Loads the shared type dictionaries once per process. If Constants.ProjectNature is
        /// already set, the service is not queried again. On failure nothing is cached, so the next
        /// refresh tries again.
        /// </summary>
        private void InitializeTypesDisplay()
        {
            try
            {
                if (Constants.ProjectNature != null) return;
                string info = string.Empty;

                Types types = FrmMainControl.Manager.QueryTenderProjectInitInfo(ref info);
                if (types == null)
                {
                    FrmMessage.Show("查询类型基本信息失败，" + info);
                    LogHelper.WriteLog("查询类型基本信息失败，" + info);
                    return;
                }

                // All six dictionaries come from the same Types result, so they are set together.
                // Only ProjectNature is checked to decide whether the cache is filled.
                Constants.ProjectClassification = types.ProjectClassification;
                Constants.ProjectNature = types.ProjectNature;
                Constants.PurchaseContentClass = types.PurchaseContentClass;
                Constants.PurchaseLevel = types.purchaseLevel;
                Constants.ProjectIndustry = types.ProjectIndustry;
                Constants.Currencies = types.Currencies;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化获取字典信息异常，", ex);
            }
        }

        /// <summary>
        /// 初始化招标项目基本信息的显示
        /// </summary>
        private void InitializeTenderPrjBaseInfoDisplay()
        {
            // Queries by Constants.tenderId, then copies the fields to labels on the UI thread. A
            // null result shows an error and leaves the labels as they were.
            string info = string.Empty;
            try
            {
                TenderProjectInfo baseInfo = FrmMainControl.Manager.QueryBaseTenderProjectInfo(Constants.tenderId, ref info);
                if (baseInfo == null)
                {
                    FrmMessage.Show("查询项目基本信息失败，" + info);
                    LogHelper.WriteLog("查询项目基本信息失败，" + info);
                    return;
                }

                this.Invoke((MethodInvoker)delegate()
                {
                    this.lblProjectNo.Text = baseInfo.TenderNo;
                    this.lblProjectName.Text = baseInfo.TenderName;
                    this.lblTenderMethod.Text = baseInfo.TenderMethodDesc;
                    this.lblReviewMethod.Text = baseInfo.QualificationMethodDesc;
                    // An empty contract name hides both its title and value panels. Nothing here
                    // makes them visible again.
                    if (string.IsNullOrEmpty(baseInfo.ContractName))
                    {
                        this.pnlContractTitle.Visible = false;
                        this.pnlContractName.Visible = false;
                    }
                    this.lblContract.Text = baseInfo.ContractName;
                    this.lblProjectClass.Text = baseInfo.ProjectIndustryName;
                    if (string.IsNullOrEmpty(baseInfo.ConstructionProjectName))
                    {
                        this.pnlConstructionTiltle.Visible = false;
                        this.pnlConstructionName.Visible = false;
                    }
                    this.lblConstructPrj.Text = baseInfo.ConstructionProjectName;

                    // Nature, industry and purchase level arrive as codes and are shown by their
                    // Typename from the cached dictionaries. An empty code, a missing dictionary
                    // or an unknown code leaves the label's previous text.
                    if (!string.IsNullOrEmpty(baseInfo.ProjectNature))
                    {
                        
                        if (Constants.ProjectNature != null
                            && Constants.ProjectNature.TypeList != null)
                        {
                            TypeItem natureItem = Constants.ProjectNature.TypeList.FirstOrDefault(x => x.Typecode == baseInfo.ProjectNature);
                            if (natureItem != null)
                                this.lblPrjNature.Text = natureItem.Typename;
                        }
                    }
                    this.lblSystemType.Text = baseInfo.SystemSourceDesc;
                    this.lblPurchaseClass.Text = baseInfo.PurchaseClassificationDesc;
                    if (!string.IsNullOrEmpty(baseInfo.ProjectIndustry))
                    {
                        if (Constants.ProjectIndustry != null
                            && Constants.ProjectIndustry.TypeList != null)
                        {
                            TypeItem industryItem = Constants.ProjectIndustry.TypeList.FirstOrDefault(x => x.Typecode == baseInfo.ProjectIndustry);
                            if (industryItem != null)
                                this.lblProjectIndustry.Text = industryItem.Typename;
                        }
                    }
                    if (!string.IsNullOrEmpty(baseInfo.PurchaseLevel))
                    {
                        if (Constants.PurchaseLevel != null
                            && Constants.PurchaseLevel.TypeList != null)
                        {
                            TypeItem levelItem = Constants.PurchaseLevel.TypeList.FirstOrDefault(x => x.Typecode == baseInfo.PurchaseLevel);
                            if (levelItem != null)
                                this.lblPurchaseLevel.Text = levelItem.Typename;
                        }
                    }
                    // Area name and place address are joined with one space, so a missing part
                    // leaves a leading or trailing space.
                    this.lblArea.Text = baseInfo.ProjectAreaName + " " + baseInfo.PalceAddress;
                    if (!string.IsNullOrEmpty(baseInfo.BudgetTotalMoney))
                    {
                        // Rebuilds the budget with thousands grouping on the integer part only.
                        // For example, with "1234567.89" the split gives "1234567" and "89". The
                        // integer part becomes "1,234,567" under a comma-grouping culture, and
                        // ".89" is appended to give "1,234,567.89". Without a dot, only the
                        // grouped integer part is shown.
                        string totalMonStr = FrmMainControl.Manager.SkipThousandMark(baseInfo.BudgetTotalMoney);
                        string[] totalMons = totalMonStr.Split(new char[] { '.' });
                        string totalEndMon = totalMons[0];
                        // The "0" case is kept as is because the "#,#" format renders zero as an
                        // empty string, which would turn "0.5" into ".5".
                        if (totalMons[0] != "0")
                        {
                            totalEndMon = string.Format("{0:#,#}", Convert.ToDouble(totalMons[0]));
                        }
                        if (totalMonStr.Contains('.'))
                        {
                            totalEndMon = totalEndMon + "." + totalMons[1];
                        }
                        this.lblTotalBudget.Text = totalEndMon;
                    }
                    this.rtxContent.Text = baseInfo.TenderingArea;
                    // Each of these three flags compares with the code "01". Any other value,
                    // including null, shows the second text.
                    this.lblAnnualAgreement.Text = baseInfo.IsAnnualAgreement == "01" ? "是" : "否";
                    this.lblBeyondLegalLimit.Text = baseInfo.BeyondLegalLimit == "01" ? "限额以上" : "限额以下";
                    this.lblAccordingToLaw.Text = baseInfo.IsLegalTender == "01" ? "依法必招" : "非依法必招";
                }
                );

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("项目基本信息查询异常，", e);
            }
        }

        /// <summary>
        /// 初始化机构信息的显示
        /// </summary>
        private void InitializeOrganizationInfoDisplay()
        {
            try
            {
                string info = string.Empty;
                // Fills the buyer and agent contact labels on the UI thread. A null result shows
                // and logs an error and leaves them unchanged.
                TenderProjectDepartInfo depInfo = FrmMainControl.Manager.QueryTenderProjectDepartInfo(Constants.tenderId, ref info);
                if (depInfo == null)
                {
                    FrmMessage.Show("查询机构信息失败，" + info);
                    LogHelper.WriteLog("查询机构信息失败，" + info);
                    return;
                }
                this.Invoke((MethodInvoker)delegate()
                {
                    this.lblBuyersName.Text = depInfo.BuyersName;
                    this.lblBuyersLinkerName.Text = depInfo.BuyersLinkerName;
                    this.lblBuyersLinkerTel.Text = depInfo.BuyersLinkerTel;
                    this.lblBuyersLinkerEmail.Text = depInfo.BuyersLinkerEmail;
                    this.lblBuyersLinkerAddress.Text = depInfo.BuyersLinkerAddress;

                    this.lblAgentName.Text = depInfo.AgentName;
                    this.lblAgentLinkerName.Text = depInfo.AgentLinkerName;
                    this.lblAgentLinkerTel.Text = depInfo.AgentLinkerTel;
                    this.lblAgentLinkerEmail.Text = depInfo.AgentLinkerEmail;
                    this.lblAgentLinkerAddress.Text = depInfo.AgentLinkerAddress;
                }
                );

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化机构信息异常，", e);
            }
        }

        /// <summary>
        /// 初始化物料列表
        /// </summary>
        private void InitializeMaterialListDisplay()
        {
            try
            {
                // Requests only the page chosen in ctrlPage. The page number and size are
                // serialized into a Material object, and the total record count comes back in
                // totalNum.
                string info = string.Empty;
                string param = string.Empty;
                string totalNum = string.Empty;
                Material material = new Material();
                material.tenderId = Constants.tenderId;
                material.pageNo = this.ctrlPage.CurrentPageNumber;
                material.pageSize = this.ctrlPage.PageSize;
                param = JsonResolveTool.Serialize(material);
                List<TenderMaterielInfo> materielList = FrmMainControl.Manager.ListTenderMateriePages(param, out totalNum, ref info);
                // The null check sits inside Invoke because it also changes controls. If the query
                // fails, the material section is collapsed and its header label set to "展开".
                this.Invoke((MethodInvoker)delegate()
                {
                    if (materielList == null)
                    {
                        FrmMessage.Show("查询物料列表信息失败，" + info);
                        LogHelper.WriteLog("查询物料列表信息失败，" + info);
                        this.pnlMaterial.Visible = false;
                        this.lblpnlMaterial.Text = "展开";
                        return;
                    }
                    if (materielList.Count > 0)
                    {
                        // RecordCount is updated only when rows came back. An empty page leaves
                        // the pager's previous count in place.
                        this.ctrlPage.RecordCount = Convert.ToInt32(totalNum);
                        // Order numbers are 1-based within the returned page, so each page starts
                        // again at 1.
                        int i = 1;
                        foreach (TenderMaterielInfo obj in materielList)
                        {
                            obj.Order = i++;
                        }
                        this.olvMaterialList.SetObjects(materielList);
                        this.pnlMaterial.Visible = true;
                        this.lblpnlMaterial.Text = "收起";
                        // Sizes the panel to fit every row with no inner scrolling. For example, 5
                        // rows at a RowHeight of 28, a 28-pixel header and a 40-pixel tail give 5
                        // × 30 + 28 + 40 + 1 = 219.
                        this.pnlMaterial.Height = materielList.Count * (this.olvMaterialList.RowHeight + 2) + this.olvMaterialList.HeaderMinimumHeight + this.pnlMaterialTail.Height + 1;
                    }
                    else
                    {
                        // An empty result collapses the section instead of showing an empty grid.
                        this.pnlMaterial.Visible = false;
                        this.lblpnlMaterial.Text = "展开";
                    }
                }
                );

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化物料列表异常，", e);
            }
        }
        #endregion

    
        #region 标段、附件与界面事件

        /// <summary>
        /// 初始化标段列表
        /// </summary>
        private void InitializePackListDisplay()
        {
            try
            {
                string info = string.Empty;
                // Loads the tender's packages. A null result shows and logs an error and leaves
                // the previous list in place. Otherwise each package gets a 1-based Order for the
                // sequence column before binding.
                List<PackageInfo> packList = FrmMainControl.Manager.GetPackageList(Constants.tenderId, ref info);
                this.Invoke((MethodInvoker)delegate()
                {
                    if (packList == null)
                    {
                        FrmMessage.Show("查询标段列表信息失败，" + info);
                        LogHelper.WriteLog("查询标段列表信息失败，" + info);
                        return;
                    }
                    int i = 1;
                    foreach (PackageInfo pack in packList)
                    {
                        pack.Order = i++;
                    }
                    this.olvPackList.SetObjects(packList);
                });
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化标段列表异常，", e);
            }
        }

        /// <summary>
        /// 初始化附件列表（项目登记第六步上传的附件）
        /// </summary>
        private void InitializeAttachmentListDisplay()
        {
            try
            {
                string info = string.Empty;
                // Reads the attachments stored under CtrlUploadAttachments.FileType for this
                // tender.
                List<Attachments> files = FrmMainControl.Manager.GetFileDetail(Constants.tenderId, CtrlUploadAttachments.FileType, ref info);
                this.Invoke((MethodInvoker)delegate()
                {
                    // Clearing first stops a refresh from stacking duplicate attachment controls.
                    // A null result leaves the panel empty.
                    this.pnlAttachments.Controls.Clear();
                    if (files == null)
                        return;
                    foreach (Attachments file in files)
                    {
                        // Each attachment is shown without its remove button, so the preview
                        // cannot delete files.
                        this.pnlAttachments.Controls.Add(new CtrlAttachmentUp(file.FileName) { FileId = file.FileId, IsShowRemoveButton = false });
                    }
                });
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化附件列表异常，", e);
            }
        }

        /// <summary>
        /// 展开或收起一节：标题栏与其“展开/收起”的 Tag 为该节面板的名称
        /// </summary>
        private void OnDisplayModouleInfo(object sender, MouseEventArgs e)
        {
            // The clicked control's Tag holds the section panel name, and its header label is that
            // name prefixed with "lbl". For example, Tag "pnlMaterial" toggles pnlMaterial and
            // sets lblpnlMaterial to "收起" or "展开". Both are searched recursively, and if no panel
            // matches, nothing happens.
            string name = ((Control)sender).Tag as string;
            Control[] panels = this.Controls.Find(name, true);
            Control[] labels = this.Controls.Find("lbl" + name, true);
            if (panels.Length == 0)
                return;
            panels[0].Visible = !panels[0].Visible;
            if (labels.Length > 0)
                labels[0].Text = panels[0].Visible ? "收起" : "展开";
        }

        /// <summary>
        /// 返回项目管理
        /// </summary>
        private void lblReturn_Click(object sender, EventArgs e)
        {
            // Replaces this view with a new project main view inside the shared host panel held in
            // Constants.panelEx.
            FrmMainControl.Manager.EmbedControl(new FrmProjectMain(true), Constants.panelEx);
        }

        /// <summary>
        /// Hand cursor over the return picture.
        /// </summary>
        private void picReturn_MouseEnter(object sender, EventArgs e)
        {
            ((Control)sender).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Restores the default cursor when leaving the return picture.
        /// </summary>
        private void picReturn_MouseLeave(object sender, EventArgs e)
        {
            ((Control)sender).Cursor = Cursors.Default;
        }

        private void CtrlPreviewProjectDetails_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the attachment flow panel as wide as its section, so attachment controls wrap
            // to the visible width.
            this.pnlAttachments.Width = this.pnlAttachmentsShow.Width;
        }

        /// <summary>
        /// 标段的“[查看物料]”：本包的物料
        /// </summary>
        private void olvPackList_CellClick(object sender, CellClickEventArgs e)
        {
            // Acts only on clicks whose hit test carries user data, which the flag renderer in the
            // action column supplies. Clicks on plain cells do nothing.
            if (e.Item == null || e.Item.RowObject == null || e.HitTest.UserData == null)
                return;
            if ((OperateTypeEnum)e.HitTest.UserData == OperateTypeEnum.Preview)
            {
                string info = string.Empty;
                PackageInfo pack = (PackageInfo)e.Item.RowObject;
                // Loads every material of the clicked package in one unpaged call. A null result
                // becomes an empty list, so the dialog still opens.
                List<TenderMaterielInfo> materials = FrmMainControl.Manager.ListTenderMaterie(Constants.tenderId, pack.PackId, ref info) ?? new List<TenderMaterielInfo>();
                // The using block disposes the modal dialog once it is closed.
                using (FrmViewMaterialList frmViewMaterialList = new FrmViewMaterialList(materials))
                {
                    frmViewMaterialList.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Hand cursor only over cells whose hit test carries renderer user data, the same
        /// condition olvPackList_CellClick checks.
        /// </summary>
        private void olvPackList_CellOver(object sender, CellOverEventArgs e)
        {
            ((ObjectListView)sender).Cursor = e.HitTest.UserData != null ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// 物料列表翻页
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // Reloads the material list for the new page on a background thread.
            // InitializeMaterialListDisplay does its control updates through Invoke.
            new Thread(this.InitializeMaterialListDisplay) { IsBackground = true }.Start();
        }
        #endregion
    }
}
