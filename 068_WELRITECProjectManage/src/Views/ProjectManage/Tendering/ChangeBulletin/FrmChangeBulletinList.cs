/*
 * Shows the tendering exception views for the current tender project as four tabs. The
 * change-notice tab shows a paged ObjectListView that is filled on a background thread and then
 * handed to the UI thread. The other three tabs each embed a child form into pnlMain, created on
 * the first visit and reused after that. A click on a row's operation column stores that row's id
 * in the shared Constants.changeBulletinId, then opens the preview, opens the edit form or deletes
 * the bulletin. The pager, the page-size combo, the edit form's callback and RefreshData all
 * reload the list through InitializeChangeBulletinListDisplay.
 */
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    using Comm.Library;
    using Common;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManage.UserControls;
    using WELRITEC.ProjectManageService.Model;
    using ObjectListViewEx;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class FrmChangeBulletinList : Form
    {
        #region 变量
        /// <summary>
        /// Records the tab that was chosen last. Each tab click handler sets it, and the
        /// change-notice handler passes it to InitializeBulletinListContainer to choose the
        /// columns.
        /// </summary>
        public ExceptHandleTypeEnum _frmType = ExceptHandleTypeEnum.ChangeNotice;
        /// <summary>
        /// Stays null until its tab is first clicked; the same instance is then reused on every
        /// later visit.
        /// </summary>
        private FrmChangePurchaseMethod _frmChangePurchaseMethod;
        private FrmStopBiddingBulletinList _frmStopBiddingBulletinList;
        private FrmRebiddingRecordList _frmRebiddingRecordList;

        //变更公告列表
        List<ChangeBulletinListVo> bulletinList = new List<ChangeBulletinListVo>();
        List<ChangeBulletinListVo> bulletinList2 = new List<ChangeBulletinListVo>();
        List<ChangeBulletinListVo> bulletinList1 = new List<ChangeBulletinListVo>();

        List<ChangeBulletinListVo> changeBuyMethodList = new List<ChangeBulletinListVo>();
        #endregion

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first because every later step touches designer controls.
        /// The simulated tab click selects the default tab, builds the columns and starts the first
        /// load. The page-size binding comes after that. If binding raises SelectedIndexChanged,
        /// the handler reloads only when the bound value differs from ctrlPage.PageSize, which the
        /// designer sets to 10.
        /// </summary>
        public FrmChangeBulletinList()
        {
            InitializeComponent();
            this.btnNew.BackColor = Constants.Const_Color_Blue;
            this.btnNew.ForeColor = Color.White;
            lblChangeNotice_Click(null, null);
            InitializePageingItem();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // The type parameter is left at its default, so this reloads the current page at the
            // current page size.
            InitializeChangeBulletinListDisplay();
        }
        #endregion

        #region 方法
        /// <summary>
        /// Clears the list and brings its panel in front of pnlMain. The manager then adds the
        /// columns for the given type, and the operation column is appended last so it always sits
        /// at the right edge.
        /// </summary>
        private void InitializeBulletinListContainer(WELRITEC.ProjectManage.Common.ExceptHandleTypeEnum _frmType)
        {
            this.olvBulletinList.Clear();
            this.pnlChangeBulletin.BringToFront();

            FrmMainControl.Manager.InitializeBulletinListContainer(this.olvBulletinList, _frmType, this.headerFormatStyle);
            OLVColumn columnOpreate = new OLVColumn();
            columnOpreate.Text = "操作";//列名
            columnOpreate.Width = 100;//设置列宽
            columnOpreate.MinimumWidth = 100;
            columnOpreate.FillsFreeSpace = false;
            columnOpreate.IsEditable = false;
            columnOpreate.HeaderTextAlign = HorizontalAlignment.Center;
            columnOpreate.HeaderFormatStyle = this.headerFormatStyle;
            columnOpreate.TextAlign = HorizontalAlignment.Center;

            // Each OperateTypeEnum flag is drawn as a clickable text label. The flag under the
            // mouse comes back as HitTest.UserData, which CellOver and CellClick read.
            FlagRendererEx flagRendererOp = new FlagRendererEx();
            flagRendererOp.Add(OperateTypeEnum.Edit, Properties.Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            flagRendererOp.Add(OperateTypeEnum.Delete, Properties.Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            flagRendererOp.Add(OperateTypeEnum.Preview, Properties.Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            columnOpreate.Renderer = flagRendererOp;
            columnOpreate.AspectGetter = delegate (Object x)
            {
                ChangeBulletinListVo item = x as ChangeBulletinListVo;
                // An AuditStatus of "00" or "01" makes the row view-only. Any other value,
                // including null, yields the combined Edit|Delete flags, so both labels are drawn.
                switch (item.AuditStatus)
                {
                    case "00":
                    case "01":
                        return OperateTypeEnum.Preview;
                    default:
                        return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
                }
            };
            this.olvBulletinList.Columns.Add(columnOpreate);

            //设置列表样式
            FrmMainControl.Manager.SetOlvStyle(this.olvBulletinList);
        }
        /// <summary>
        /// 初始化变更公告列表显示数据
        /// </summary>
        private void InitializeChangeBulletinListDisplay(ExceptHandleTypeEnum _frmType = ExceptHandleTypeEnum.ChangeNotice)
        {
            // Both locals are captured by the worker lambda. They are filled through out and ref
            // on the worker thread and then read inside the UI action.
            string totalNumber = string.Empty;
            string lInfo = string.Empty;

            List<ChangeBulletinListVo> bulletinList = new List<ChangeBulletinListVo>();
            // The spinner is shown before the thread starts. The UI action hides it again on both
            // the success and the failure path.
            this.picLoading.Visible = true;

            Thread initializeChangeBulletinListDisplayThread = new Thread(() =>
            {
                // Fetches a single page for the current tender project, using the pager's page
                // number and page size. A null result means the call failed, and lInfo then holds
                // the reason.
                bulletinList = FrmMainControl.Manager.GetChangeBulletinList(Constants.tenderProjectInfo.Id, this.ctrlPage.CurrentPageNumber, this.ctrlPage.PageSize, out totalNumber, ref lInfo);

                MethodInvoker action = new MethodInvoker(() =>
                {
                    // On failure the record count is reset to 0 and the reason is both logged and
                    // shown. The list view is then given the null result.
                    if (bulletinList == null)
                    {
                        this.ctrlPage.RecordCount = 0;

                        LogHelper.WriteLog("获取变更公告列表失败，原因：" + lInfo);

                        FrmMessage.Show("获取变更公告列表失败，原因：" + lInfo);
                    }
                    else
                    {
                        // The total arrives as a string, and Convert.ToInt32 turns a null string
                        // into 0.
                        this.ctrlPage.RecordCount = Convert.ToInt32(totalNumber);

                        // Numbering restarts at 1 on every load. For example, page 2 at page size
                        // 10 shows rows numbered 1 to 10, not 11 to 20.
                        int tmpOrder = 1;
                        //设置序号
                        foreach (ChangeBulletinListVo item in bulletinList)
                        {
                            item.Order = tmpOrder;
                            tmpOrder = tmpOrder + 1;
                        }
                    }

                    this.picLoading.Visible = false;

                    this.olvBulletinList.SetObjects(bulletinList);
                });

                while (!this.IsHandleCreated || !this.InvokeRequired) { }

                // Invoke runs the action on the UI thread and blocks this worker until the action
                // finishes.
                this.Invoke(action);
            }
            );
            // A background thread does not keep the process alive after the window closes.
            initializeChangeBulletinListDisplayThread.IsBackground = true;
            initializeChangeBulletinListDisplayThread.Start();
        }
        /// <summary>
        /// 初始化分页控件显示数据
        /// </summary>
        private void InitializePageingItem()
        {
            //initialize pageSize bind
            this.cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            // Each item exposes "key" and "value". The key becomes SelectedValue, which the
            // handlers parse as the page size.
            this.cbPageSize.DisplayMember = "value";
            this.cbPageSize.ValueMember = "key";
        }
        /// <summary>
        /// 查看单条变更公告
        /// </summary>
        private void PreviewChangeBulletin()
        {
            // The bulletin id comes from Constants.changeBulletinId, which CellClick set just
            // before this call.
            CtrlPreviewBulletin previewBid = new CtrlPreviewBulletin("变更公告列表", Constants.changeBulletinId, "changeBulletinContent", "change_bulletin_attachment_base");
            // When the preview signals a return, this form is raised above the preview inside
            // their shared parent.
            previewBid.OnReturnBulletinListMainForm += (s, e) =>
            {
                this.BringToFront();
            };
            previewBid.Parent = this;
            previewBid.Dock = DockStyle.Fill;
            // The preview is added to this form's Parent, not to the form itself, so it covers the
            // list in the same container. This needs Parent to be non-null.
            this.Parent.Controls.Add(previewBid);
            previewBid.BringToFront();
            previewBid.Show();
            previewBid.RefreshData();
        }
        /// <summary>
        /// 删除变更公告
        /// </summary>
        private void DeleteChangeBulletin()
        {
            // Only an OK answer starts the delete; any other result does nothing.
            DialogResult result = FrmMessage.Show("确定删除该公告？", FrmMessageType.MessageBox);
            if (result == DialogResult.OK)
            {
                string lInfo = string.Empty;

                Thread deleteChangeBulletinThread = new Thread(() =>
                {
                    // Deletes the bulletin whose id is held in the shared
                    // Constants.changeBulletinId. On failure, lInfo receives the reason that is
                    // shown to the user.
                    bool deleteResult = FrmMainControl.Manager.DeleteChangeBulletin(Constants.changeBulletinId, ref lInfo);

                    //使用UI主线程
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (deleteResult)
                        {
                            FrmMessage.Show("删除成功");

                            //刷新列表
                            this.ctrlPage.CurrentPageNumber = 1;
                            this.ctrlPage.PageSize = Convert.ToInt32(this.cbPageSize.SelectedValue.ToString());
                            InitializeChangeBulletinListDisplay();
                        }
                        else
                        {
                            FrmMessage.Show("删除失败，原因：" + lInfo);
                        }
                    }));
                })
                { IsBackground = true };

                deleteChangeBulletinThread.Start();
            }
        }
        /// <summary>
        /// 显示变更公告信息/新增修改
        /// </summary>
        private void DisplayChangeBulletinRuleForm()
        {
            // Serves both Edit and New. CellClick sets the shared id before calling this, and
            // btnNew clears it first.
            WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin.FrmChangeBulletinMain frmChangeBulletinMain = new WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin.FrmChangeBulletinMain();
            // The edit form calls back here so the list reloads after its changes.
            frmChangeBulletinMain.OnRefreshChangeBulletinListForm = (o, e) =>
            {

                InitializeChangeBulletinListDisplay();
            };

            // A Form must have TopLevel set to false before WinForms lets it take a Parent and
            // dock like a control.
            frmChangeBulletinMain.TopLevel = false;
            frmChangeBulletinMain.FormBorderStyle = FormBorderStyle.None;
            frmChangeBulletinMain.Parent = this;
            frmChangeBulletinMain.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(frmChangeBulletinMain);
            frmChangeBulletinMain.BringToFront();
            frmChangeBulletinMain.Show();
        }
        #endregion

        #region 事件
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads only when the size really changes. It returns to page 1 because the old page
            // may no longer exist: with 30 records, page 3 at size 10 is valid, but at size 50
            // there is only page 1.
            if (this.ctrlPage.PageSize != Convert.ToInt32(this.cbPageSize.SelectedValue.ToString()))
            {
                this.ctrlPage.CurrentPageNumber = 1;
                this.ctrlPage.PageSize = Convert.ToInt32(this.cbPageSize.SelectedValue.ToString());

                this.InitializeChangeBulletinListDisplay();
            }
        }

        private void olvBulletinList_CellOver(object sender, CellOverEventArgs e)
        {
            // UserData is non-null only while the mouse is over one of the renderer's operation
            // labels.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        private void olvBulletinList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space or the header have no row object, so they are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;

            ChangeBulletinListVo changeBulletinListVo = e.Item.RowObject as ChangeBulletinListVo;

            // The shared id is set on every row click, even outside the operation labels, before
            // the action is chosen.
            Constants.changeBulletinId = changeBulletinListVo.ChangeBulletinId;

            if (e.HitTest.UserData != null)
            {
                // Each case matches a single flag. Any other value falls through to default and
                // nothing happens.
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Preview:
                        //预览变更公告信息
                        PreviewChangeBulletin();
                        break;
                    case OperateTypeEnum.Edit:
                        //显示变更公告信息
                        DisplayChangeBulletinRuleForm();
                        break;
                    case OperateTypeEnum.Delete:
                        DeleteChangeBulletin();
                        break;
                    default:
                        break;
                }
            }
        }
        private void ctrlPage_EventTurnPage()
        {
            //刷新变更公告
            InitializeChangeBulletinListDisplay();
        }

        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            // Clearing the shared id keeps the id of a previously clicked row from reaching the
            // form that opens next.
            Constants.changeBulletinId = string.Empty;
            DisplayChangeBulletinRuleForm();
        }

        private void lblChangeNotice_Click(object sender, EventArgs e)
        {
            // Each tab handler colours its own label and underline panel blue and resets the other
            // three to the plain colours.
            _frmType = ExceptHandleTypeEnum.ChangeNotice;
            this.lblChangeNotice.ForeColor = Constants.Const_Color_Blue;
            this.pnlChangeNotice.BackColor = Constants.Const_Color_Blue;
            this.lblReBidding.ForeColor = Constants.Const_ForeColor_General;
            this.pnlReBidding.BackColor = Color.White;
            this.lblbiddingEnd.ForeColor = Constants.Const_ForeColor_General;
            this.pnlbiddingEnd.BackColor = Color.White;
            this.lblChangeBuyMethod.ForeColor = Constants.Const_ForeColor_General;
            this.pnlChangeBuyMethod.BackColor = Color.White;
            // The columns are rebuilt on every visit to this tab before the reload runs.
            InitializeBulletinListContainer(_frmType);
            InitializeChangeBulletinListDisplay();
        }

        private void lblReBidding_Click(object sender, EventArgs e)
        {
            _frmType = ExceptHandleTypeEnum.ReBidding;
            this.lblChangeNotice.ForeColor = Constants.Const_ForeColor_General;
            this.pnlChangeNotice.BackColor = Color.White;
            this.lblReBidding.ForeColor = Constants.Const_Color_Blue;
            this.pnlReBidding.BackColor = Constants.Const_Color_Blue;
            this.lblbiddingEnd.ForeColor = Constants.Const_ForeColor_General;
            this.pnlbiddingEnd.BackColor = Color.White;
            this.lblChangeBuyMethod.ForeColor = Constants.Const_ForeColor_General;
            this.pnlChangeBuyMethod.BackColor = Color.White;
            try
            {
                // pnlChangeBulletin and pnlMain both fill the area below the tab strip, so
                // bringing one to the front decides which of them is visible.
                this.pnlMain.BringToFront();
                // The child form is created and embedded only once. Later visits just bring it
                // forward and refresh it.
                if (_frmRebiddingRecordList == null)
                {
                    _frmRebiddingRecordList = new FrmRebiddingRecordList();
                    FrmMainControl.Manager.EmbedControlNoClear(_frmRebiddingRecordList, this.pnlMain);
                }

                _frmRebiddingRecordList.BringToFront();
                _frmRebiddingRecordList.RefreshData();
            }
            catch (Exception ex)
            {
                // A failure shows a message with ex.Message. The tab highlight stays switched to
                // this tab.
                FrmMessage.Show("加载重新招标记录列表界面异常，" + ex.Message);
            }
        }

        private void lblbiddingEnd_Click(object sender, EventArgs e)
        {
            // Selects the tender-termination tab and follows the same lazy-embed pattern as the
            // other child tabs.
            _frmType = ExceptHandleTypeEnum.biddingEnd;
            this.lblChangeNotice.ForeColor = Constants.Const_ForeColor_General;
            this.pnlChangeNotice.BackColor = Color.White;
            this.lblReBidding.ForeColor = Constants.Const_ForeColor_General;
            this.pnlReBidding.BackColor = Color.White;
            this.lblbiddingEnd.ForeColor = Constants.Const_Color_Blue;
            this.pnlbiddingEnd.BackColor = Constants.Const_Color_Blue;
            this.lblChangeBuyMethod.ForeColor = Constants.Const_ForeColor_General;
            this.pnlChangeBuyMethod.BackColor = Color.White;

            try
            {
                this.pnlMain.BringToFront();
                if (_frmStopBiddingBulletinList == null)
                {
                    _frmStopBiddingBulletinList = new FrmStopBiddingBulletinList();
                    // Embedded into pnlMain without clearing it, so the child forms of the other
                    // tabs stay in place underneath.
                    FrmMainControl.Manager.EmbedControlNoClear(_frmStopBiddingBulletinList, this.pnlMain);
                }

                _frmStopBiddingBulletinList.BringToFront();
                _frmStopBiddingBulletinList.RefreshData();
            }
            catch (Exception ex)
            {
                FrmMessage.Show("加载招标终止界面异常，" + ex.Message);
            }
        }

        private void lblChangeBuyMethod_Click(object sender, EventArgs e)
        {
            // The change-purchase-method tab repeats the pattern: highlight, create on first use,
            // embed, then refresh on every click.
            _frmType = ExceptHandleTypeEnum.ChangeBuyMethod;
            this.lblChangeBuyMethod.ForeColor = Constants.Const_Color_Blue;
            this.pnlChangeBuyMethod.BackColor = Constants.Const_Color_Blue;
            this.lblChangeNotice.ForeColor = Constants.Const_ForeColor_General;
            this.pnlChangeNotice.BackColor = Color.White;
            this.lblReBidding.ForeColor = Constants.Const_ForeColor_General;
            this.pnlReBidding.BackColor = Color.White;
            this.lblbiddingEnd.ForeColor = Constants.Const_ForeColor_General;
            this.pnlbiddingEnd.BackColor = Color.White;
            try
            {
                this.pnlMain.BringToFront();
                if (_frmChangePurchaseMethod == null)
                {
                    _frmChangePurchaseMethod = new FrmChangePurchaseMethod();
                    FrmMainControl.Manager.EmbedControlNoClear(_frmChangePurchaseMethod, this.pnlMain);
                }

                _frmChangePurchaseMethod.BringToFront();
                _frmChangePurchaseMethod.RefreshData();
            }
            catch (Exception ex)
            {
                FrmMessage.Show("加载变更采购方式界面异常，" + ex.Message);
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Container for designer components, such as btnNew's, so that Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Comm.Controls.VCL.PanelEx pnlHead;
        public Comm.Controls.VCL.PanelEx pnlContent;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.ComboBox cbPageSize;
        private WELRITEC.ProjectManage.UserControls.CtrlPage ctrlPage;
        private System.Windows.Forms.PictureBox picLoading;
        private ObjectListViewEx.ObjectListView olvBulletinList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnNew;
        public Comm.Controls.VCL.PanelEx pnlFunctionType;
        public Comm.Controls.VCL.PanelEx pnlChangeBulletin;
        private System.Windows.Forms.Label lblbiddingEnd;
        private System.Windows.Forms.Label lblReBidding;
        private System.Windows.Forms.Label lblChangeBuyMethod;
        private System.Windows.Forms.Label lblChangeNotice;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.Panel pnlChangeBuyMethod;
        private System.Windows.Forms.Panel pnlbiddingEnd;
        private System.Windows.Forms.Panel pnlReBidding;
        private System.Windows.Forms.Panel pnlChangeNotice;

        /// <summary>
        /// The components container is disposed only on an explicit Dispose, not during
        /// finalization.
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
        /// Builds the layout: the tab strip is docked at the top, and pnlChangeBulletin and pnlMain
        /// both fill the rest. The list panel holds a header with the New button, the list, the
        /// pager with the page-size combo, and a centred loading picture.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChangeBulletinList));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.btnNew = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.olvBulletinList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.pnlFunctionType = new Comm.Controls.VCL.PanelEx();
            this.pnlChangeBuyMethod = new System.Windows.Forms.Panel();
            this.pnlbiddingEnd = new System.Windows.Forms.Panel();
            this.pnlReBidding = new System.Windows.Forms.Panel();
            this.pnlChangeNotice = new System.Windows.Forms.Panel();
            this.lblChangeBuyMethod = new System.Windows.Forms.Label();
            this.lblbiddingEnd = new System.Windows.Forms.Label();
            this.lblReBidding = new System.Windows.Forms.Label();
            this.lblChangeNotice = new System.Windows.Forms.Label();
            this.pnlChangeBulletin = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlHead.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvBulletinList)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlFunctionType.SuspendLayout();
            this.pnlChangeBulletin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.btnNew);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(778, 38);
            this.pnlHead.TabIndex = 147;
            // 
            // btnNew
            // 
            this.btnNew._ForeColor = System.Drawing.Color.White;
            this.btnNew._Radius = 9;
            this.btnNew._Title = "新增";
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNew.Location = new System.Drawing.Point(20, 3);
            this.btnNew.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Padding = new System.Windows.Forms.Padding(2);
            this.btnNew.Size = new System.Drawing.Size(88, 32);
            this.btnNew.TabIndex = 3;
            this.btnNew.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnNew_Click_Event);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Controls.Add(this.olvBulletinList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(0, 38);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(778, 357);
            this.pnlContent.TabIndex = 148;
            // 
            // olvBulletinList
            // 
            this.olvBulletinList.AllowSelectNullItem = false;
            this.olvBulletinList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvBulletinList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvBulletinList.CellEditUseWholeCell = false;
            this.olvBulletinList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvBulletinList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvBulletinList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvBulletinList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvBulletinList.FullRowSelect = true;
            this.olvBulletinList.GridLineStyle.HasLeftLine = false;
            this.olvBulletinList.GridLineStyle.HasRightLine = false;
            this.olvBulletinList.GridLineStyle.HasTopLine = false;
            this.olvBulletinList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvBulletinList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvBulletinList.HeaderMaximumHeight = 40;
            this.olvBulletinList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvBulletinList.HeaderWordWrap = true;
            this.olvBulletinList.HideSelection = false;
            this.olvBulletinList.Location = new System.Drawing.Point(1, 1);
            this.olvBulletinList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvBulletinList.MultiSelect = false;
            this.olvBulletinList.Name = "olvBulletinList";
            this.olvBulletinList.RowHeight = 28;
            this.olvBulletinList.SelectColumnsOnRightClick = false;
            this.olvBulletinList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvBulletinList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvBulletinList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvBulletinList.ShowGroups = false;
            this.olvBulletinList.ShowSortIndicators = false;
            this.olvBulletinList.Size = new System.Drawing.Size(776, 355);
            this.olvBulletinList.TabIndex = 143;
            this.olvBulletinList.TabStop = false;
            this.olvBulletinList.UseAlternatingBackColors = true;
            this.olvBulletinList.UseCompatibleStateImageBehavior = false;
            this.olvBulletinList.UseHotItem = true;
            this.olvBulletinList.View = System.Windows.Forms.View.Details;
            this.olvBulletinList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvBulletinList_CellClick);
            this.olvBulletinList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvBulletinList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(0, 395);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(778, 38);
            this.pnlTail.TabIndex = 149;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new System.Drawing.Point(654, 5);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(110, 29);
            this.panelEx2.TabIndex = 136;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPageSize.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 19;
            this.cbPageSize.Location = new System.Drawing.Point(1, 1);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(108, 27);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlPage.Location = new System.Drawing.Point(151, 4);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(468, 31);
            this.ctrlPage.TabIndex = 135;
            this.ctrlPage.EventTurnPage += new WELRITEC.ProjectManage.UserControls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // pnlFunctionType
            // 
            this.pnlFunctionType.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlFunctionType.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlFunctionType.Controls.Add(this.pnlChangeBuyMethod);
            this.pnlFunctionType.Controls.Add(this.pnlbiddingEnd);
            this.pnlFunctionType.Controls.Add(this.pnlReBidding);
            this.pnlFunctionType.Controls.Add(this.pnlChangeNotice);
            this.pnlFunctionType.Controls.Add(this.lblChangeBuyMethod);
            this.pnlFunctionType.Controls.Add(this.lblbiddingEnd);
            this.pnlFunctionType.Controls.Add(this.lblReBidding);
            this.pnlFunctionType.Controls.Add(this.lblChangeNotice);
            this.pnlFunctionType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFunctionType.ForeColor = System.Drawing.Color.Black;
            this.pnlFunctionType.Location = new System.Drawing.Point(0, 0);
            this.pnlFunctionType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlFunctionType.Name = "pnlFunctionType";
            this.pnlFunctionType.Size = new System.Drawing.Size(778, 30);
            this.pnlFunctionType.TabIndex = 151;
            // 
            // pnlChangeBuyMethod
            // 
            this.pnlChangeBuyMethod.BackColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.pnlChangeBuyMethod.Location = new System.Drawing.Point(245, 28);
            this.pnlChangeBuyMethod.Name = "pnlChangeBuyMethod";
            this.pnlChangeBuyMethod.Size = new System.Drawing.Size(85, 1);
            this.pnlChangeBuyMethod.TabIndex = 9;
            // 
            // pnlbiddingEnd
            // 
            this.pnlbiddingEnd.BackColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.pnlbiddingEnd.Location = new System.Drawing.Point(170, 28);
            this.pnlbiddingEnd.Name = "pnlbiddingEnd";
            this.pnlbiddingEnd.Size = new System.Drawing.Size(58, 1);
            this.pnlbiddingEnd.TabIndex = 8;
            // 
            // pnlReBidding
            // 
            this.pnlReBidding.BackColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.pnlReBidding.Location = new System.Drawing.Point(94, 28);
            this.pnlReBidding.Name = "pnlReBidding";
            this.pnlReBidding.Size = new System.Drawing.Size(58, 1);
            this.pnlReBidding.TabIndex = 7;
            // 
            // pnlChangeNotice
            // 
            this.pnlChangeNotice.BackColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.pnlChangeNotice.Location = new System.Drawing.Point(21, 28);
            this.pnlChangeNotice.Name = "pnlChangeNotice";
            this.pnlChangeNotice.Size = new System.Drawing.Size(58, 1);
            this.pnlChangeNotice.TabIndex = 6;
            // 
            // lblChangeBuyMethod
            // 
            this.lblChangeBuyMethod.AutoSize = true;
            this.lblChangeBuyMethod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChangeBuyMethod.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblChangeBuyMethod.Location = new System.Drawing.Point(241, 0);
            this.lblChangeBuyMethod.Name = "lblChangeBuyMethod";
            this.lblChangeBuyMethod.Size = new System.Drawing.Size(93, 20);
            this.lblChangeBuyMethod.TabIndex = 1;
            this.lblChangeBuyMethod.Text = "变更采购方式";
            this.lblChangeBuyMethod.Click += new System.EventHandler(this.lblChangeBuyMethod_Click);
            // 
            // lblbiddingEnd
            // 
            this.lblbiddingEnd.AutoSize = true;
            this.lblbiddingEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblbiddingEnd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblbiddingEnd.Location = new System.Drawing.Point(166, 0);
            this.lblbiddingEnd.Name = "lblbiddingEnd";
            this.lblbiddingEnd.Size = new System.Drawing.Size(65, 20);
            this.lblbiddingEnd.TabIndex = 3;
            this.lblbiddingEnd.Text = "招标终止";
            this.lblbiddingEnd.Click += new System.EventHandler(this.lblbiddingEnd_Click);
            // 
            // lblReBidding
            // 
            this.lblReBidding.AutoSize = true;
            this.lblReBidding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReBidding.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblReBidding.Location = new System.Drawing.Point(91, 0);
            this.lblReBidding.Name = "lblReBidding";
            this.lblReBidding.Size = new System.Drawing.Size(65, 20);
            this.lblReBidding.TabIndex = 2;
            this.lblReBidding.Text = "重新招标";
            this.lblReBidding.Click += new System.EventHandler(this.lblReBidding_Click);
            // 
            // lblChangeNotice
            // 
            this.lblChangeNotice.AutoSize = true;
            this.lblChangeNotice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChangeNotice.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblChangeNotice.Location = new System.Drawing.Point(16, 0);
            this.lblChangeNotice.Name = "lblChangeNotice";
            this.lblChangeNotice.Size = new System.Drawing.Size(65, 20);
            this.lblChangeNotice.TabIndex = 0;
            this.lblChangeNotice.Text = "变更公告";
            this.lblChangeNotice.Click += new System.EventHandler(this.lblChangeNotice_Click);
            // 
            // pnlChangeBulletin
            // 
            this.pnlChangeBulletin.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlChangeBulletin.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlChangeBulletin.Controls.Add(this.picLoading);
            this.pnlChangeBulletin.Controls.Add(this.pnlContent);
            this.pnlChangeBulletin.Controls.Add(this.pnlHead);
            this.pnlChangeBulletin.Controls.Add(this.pnlTail);
            this.pnlChangeBulletin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChangeBulletin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlChangeBulletin.ForeColor = System.Drawing.Color.Black;
            this.pnlChangeBulletin.Location = new System.Drawing.Point(0, 30);
            this.pnlChangeBulletin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlChangeBulletin.Name = "pnlChangeBulletin";
            this.pnlChangeBulletin.Size = new System.Drawing.Size(778, 433);
            this.pnlChangeBulletin.TabIndex = 148;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(373, 220);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 150;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlMain.Location = new System.Drawing.Point(0, 30);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(778, 433);
            this.pnlMain.TabIndex = 152;
            // 
            // FrmChangeBulletinList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(778, 463);
            this.Controls.Add(this.pnlChangeBulletin);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFunctionType);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmChangeBulletinList";
            this.Text = "变更公告列表";
            this.pnlHead.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvBulletinList)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlFunctionType.ResumeLayout(false);
            this.pnlFunctionType.PerformLayout();
            this.pnlChangeBulletin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
