/*
 * Lists a tender project's bid clarifications page by page and routes each row's operation labels
 * to editing, deleting, previewing or listing reply organisations. The constructor fills the
 * page-size choices and builds the columns. RefreshData clears Constants.clarificationId and loads
 * a page on a background thread, which hands the result back to the UI thread. A row click stores
 * that row's id in Constants.clarificationId before dispatching; the delete path reads this shared
 * value, and the edit and reply-list forms receive no id as a parameter. Child forms and the
 * preview control are docked over this list in its parent, and their callbacks reload the list.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    /// <summary>
    /// 评标澄清列表控件类
    /// </summary>
    public class CtrlClarificationEvaluationList : UserControl
    {
        public PanelEx pnlContent;
        private ObjectListView olvClarificationList;
        public PanelEx pnlTail;
        private PanelEx panelEx2;
        private ComboBox cbPageSize;
        private CtrlPage ctrlPage;
        private HeaderFormatStyle headerFormatStyle;
        private PictureBox picLoading;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlClarificationEvaluationList()
        {
            InitializeComponent();
            // Binds the page-size combo to the manager's key/value list; the selected key is later
            // parsed as the page size.
            InitializePageingItem();
            InitializeDataContainer();

        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Clears the shared selected id so a previously clicked row's id is not left behind
            // before the list reloads.
            Constants.clarificationId = string.Empty;
            InitializeClarificationListDisplay();
        }
        /// <summary>
        /// 初始化数据容器
        /// </summary>
        private void InitializeDataContainer()
        {

            //澄清列表
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("澄清标题", "ClarificationTitle", true, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段编号", "PackNo", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("最晚澄清时间", "ClarificationEndTime", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("提交时间", "ClarificationSendTime", false, 150, HorizontalAlignment.Center, headerFormatStyle));


            // The operation column has no aspect name; its AspectGetter returns a flags value, and
            // FlagRendererEx maps each OperateTypeEnum flag to a label. The click handler reads
            // the hit label's flag back from HitTest.UserData.
            OLVColumn lcOperate = new OLVColumn
            {
                Text = "操作",
                Width = 150,
                MinimumWidth = 150,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Left
            };
            FlagRendererEx flagCountryOperate = new FlagRendererEx();
            flagCountryOperate.Add(OperateTypeEnum.Edit, Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            flagCountryOperate.Add(OperateTypeEnum.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            flagCountryOperate.Add(OperateTypeEnum.Preview, Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            flagCountryOperate.Add(OperateTypeEnum.Enter, Resources.Transparent, "[查看回复机构]", Constants.Const_BackColor_StepSelected);
            lcOperate.Renderer = flagCountryOperate;
            lcOperate.AspectGetter = delegate (object x)
            {
                var vehicleDetail = x as ListClarificationPagesVo;
                // Status "00" gets Edit and Delete, and any other status gets Preview and Enter.
                // For example, a row with UseStatus "00" shows [编辑][删除], while "01" shows
                // [查看][查看回复机构].
                if (vehicleDetail.UseStatus == "00")
                    return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
                else
                    return OperateTypeEnum.Preview | OperateTypeEnum.Enter;
            };
            olvClarificationList.Columns.Add(lcOperate);
            FrmMainControl.Manager.SetOlvStyle(olvClarificationList);

        }

        /// <summary>
        /// 初始化翻页
        /// </summary>
        private void InitializePageingItem()
        {
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }

        /// <summary>
        /// 初始化澄清显示列表(联网线程)
        /// </summary>
        private void InitializeClarificationListDisplay()
        {

            // totalNumber and lInfo are captured by the worker. They are written through out and
            // ref there and read later by the invoker.
            string totalNumber = string.Empty;
            string lInfo = string.Empty;
            // Shown on the UI thread before the worker starts, and hidden in the invoker whether
            // or not the fetch succeeded.
            picLoading.Visible = true;
            Thread thread = new Thread(() =>
            {

                // Reads ctrlPage's current page and page size on the worker at call time, so
                // callers must set any paging changes before calling this method.
                var clarificationList = FrmMainControl.Manager.ListBidClarificationPages(Constants.tenderProjectInfo.Id, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalNumber, ref lInfo);
                MethodInvoker invoker = () =>
                {
                    if (clarificationList == null)
                    {
                        // A failed fetch zeroes the record count, logs the reason and shows it,
                        // and the null list is still passed to SetObjects below.
                        ctrlPage.RecordCount = 0;
                        LogHelper.WriteLog("获取评标澄清列表失败，原因：" + lInfo);
                        FrmMessage.Show("获取评标澄清列表失败，原因：" + lInfo);
                    }
                    else
                    {
                        // The total record count comes back as a string; Convert.ToInt32 turns a
                        // null string into 0 and throws on non-numeric text.
                        ctrlPage.RecordCount = Convert.ToInt32(totalNumber);

                        // Numbering restarts at 1 on every load. With a page size of 10, the
                        // second page's rows are numbered 1 to 10 again, not 11 to 20.
                        int i = 1;
                        foreach (ListClarificationPagesVo temp in clarificationList)
                        {
                            temp.Order = i;
                            i++;
                        }
                    }
                    picLoading.Visible = false;
                    olvClarificationList.SetObjects(clarificationList);

                };
                // Polls until the handle exists and the call is off the UI thread, since Invoke
                // needs a created handle; the invoker then runs once and the loop ends.
                while (true)
                {
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        this.Invoke(invoker);
                        break;
                    }
                }
            });
            // A background thread does not keep the process alive at exit while a load is pending.
            thread.IsBackground = true;
            thread.Start();


        }

        /// <summary>
        /// 显示澄清规则表单
        /// </summary>
        /// <param name="isNew">是否新增(true:新增；false:修改)</param>
        private void DisplayClarificationRuleForm(bool isNew)
        {
            FrmClarificationMain frm = new FrmClarificationMain(isNew);
            // The form's refresh callback closes the form and then reloads the current page.
            frm.OnRefreshClarificationListForm = new EventHandler(delegate (object o, EventArgs e)
            {
                frm.Close();
                InitializeClarificationListDisplay();
            });

            // A non-top-level, borderless form can be hosted as a child control and docked to fill
            // its container.
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = this;
            frm.Dock = DockStyle.Fill;
            // Adding the form to this.Parent's Controls re-parents it from this control to the
            // parent. It then docks as a sibling covering the list, and BringToFront puts it on
            // top.
            this.Parent.Controls.Add(frm);
            frm.BringToFront();
            frm.Show();
        }

        /// <summary>
        /// 删除澄清文告
        /// </summary>
        private void RemoveClarificationBulletin()
        {
            // Only OK continues; any other dialog result returns without sending a request.
            DialogResult result = FrmMessage.Show("确定删除该澄清记录？", "提示", FrmMessageType.QUESTION);
            if (result != DialogResult.OK) return;
            
            string lInfo = string.Empty;
            // The removal runs on a background thread, and its result is marshalled back with
            // Invoke to show messages and reload.
            new Thread(() => {
                bool isSuccess = FrmMainControl.Manager.RemoveClarificationInfo(Constants.clarificationId, ref lInfo);
                this.Invoke(new MethodInvoker(() => {
                    if (isSuccess)
                    {
                        FrmMessage.Show("删除成功");
                        // After a successful delete the list returns to page 1 with the combo's
                        // current page size, so the reload starts from the first page even if the
                        // removed row was alone on a later page.
                        ctrlPage.CurrentPageNumber = 1;
                        ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
                        InitializeClarificationListDisplay();
                    }
                    else
                    {
                        FrmMessage.Show("删除失败，原因：" + lInfo);
                    }
                }));

            }) {IsBackground =true}.Start();
            
        }

        /// <summary>
        /// 预览澄清文告
        /// </summary>
        /// <param name="clarificationId"></param>
        private void PreviewClarificationBulletin(string clarificationId)
        {
            // Passes the row id together with two fixed source names to the shared preview
            // control; its return event only brings this list back to the front.
            CtrlPreviewBulletin ctrlPreviewBulletin = new CtrlPreviewBulletin("澄清列表", clarificationId, "bid_clarification_content", "bid_clarification_attachment");
            ctrlPreviewBulletin.OnReturnBulletinListMainForm += new EventHandler(delegate (object s, EventArgs e) {
                this.BringToFront();
            });
            ctrlPreviewBulletin.Parent = this;
            ctrlPreviewBulletin.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(ctrlPreviewBulletin);
            ctrlPreviewBulletin.BringToFront();
            ctrlPreviewBulletin.Show();
            // Loading starts only after the preview control is docked, brought to front and shown.
            ctrlPreviewBulletin.RefreshData();
        }

        /// <summary>
        /// 显示澄清回执表单
        /// </summary>
        private void DisplayReceiptListForm()
        {
            FrmReplyOrganizationList frm = new FrmReplyOrganizationList();
            // Unlike the edit form's callback, this one does not close the reply-list form; it
            // only reloads the list.
            frm.OnRefreshClarificationListForm = new EventHandler(delegate (object o, EventArgs e) {
                InitializeClarificationListDisplay();
            });


            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = this;
            frm.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(frm);
            frm.BringToFront();
            frm.Show();
        }

        #region 事件触发
        /// <summary>
        /// “发布”按钮Click事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件触发元素</param>
        private void btnPublish_Click_Event(object sender, MouseEventArgs e)
        {
            DisplayClarificationRuleForm(true);
        }

        /// <summary>
        /// 澄清公告列表鼠标悬停事件
        /// </summary>
        /// <param name="sender">事件触发事件源</param>
        /// <param name="e">事件触发元素</param>
        private void olvClarificationList_CellOver(object sender, CellOverEventArgs e)
        {
            // A non-null UserData from the hit test gives the hand cursor; every other cell shows
            // the default cursor.
            if (e.HitTest.UserData != null)
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            else
                ((ObjectListView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// 澄清公告列表的单元格Click事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件触发元素</param>
        private void olvClarificationList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks that land on no row, or on a row without an object, return early.
            if (e.Item == null || e.Item.RowObject == null) return;
            ListClarificationPagesVo clarificationSelected = e.Item.RowObject as ListClarificationPagesVo;
            // The id is stored on every row click, even one that hits no label, so later reads of
            // Constants.clarificationId see the last clicked row.
            Constants.clarificationId = clarificationSelected.BidClarificationId;
            if (e.HitTest.UserData != null)
            {
                // UserData is compared against single flags, so a combined value would fall to
                // default and do nothing.
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:
                        DisplayClarificationRuleForm(false);
                        break;
                    case OperateTypeEnum.Delete:
                        RemoveClarificationBulletin();
                        break;
                    case OperateTypeEnum.Preview:
                        PreviewClarificationBulletin(clarificationSelected.BidClarificationId);
                        break;
                    case OperateTypeEnum.Enter:
                        DisplayReceiptListForm();
                        break;
                    default:
                        break;
                }
            }


        }

        /// <summary>
        /// 切换页码引发事件
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // Reloads using the page number that ctrlPage already holds after turning the page.
            InitializeClarificationListDisplay();
        }

        /// <summary>
        /// 每页显示条数改变事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件触发元素</param>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the reload when the chosen size equals the current one. Otherwise it returns
            // to page 1 with the new size: for example, switching from 10 to 20 while on page 3
            // reloads page 1 with 20 rows.
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
                return;
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            InitializeClarificationListDisplay();
        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlClarificationEvaluationList));
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.olvClarificationList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvClarificationList)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContent.Controls.Add(this.olvClarificationList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(766, 436);
            this.pnlContent.TabIndex = 152;
            // 
            // olvClarificationList
            // 
            this.olvClarificationList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.olvClarificationList.AllowSelectNullItem = false;
            this.olvClarificationList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvClarificationList.CellEditUseWholeCell = false;
            this.olvClarificationList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvClarificationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvClarificationList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvClarificationList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvClarificationList.FullRowSelect = true;
            this.olvClarificationList.GridLineStyle.HasLeftLine = false;
            this.olvClarificationList.GridLineStyle.HasRightLine = false;
            this.olvClarificationList.GridLineStyle.HasTopLine = false;
            this.olvClarificationList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvClarificationList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvClarificationList.HeaderMaximumHeight = 40;
            this.olvClarificationList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvClarificationList.HeaderWordWrap = true;
            this.olvClarificationList.HideSelection = false;
            this.olvClarificationList.Location = new System.Drawing.Point(1, 1);
            this.olvClarificationList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvClarificationList.MultiSelect = false;
            this.olvClarificationList.Name = "olvClarificationList";
            this.olvClarificationList.RowHeight = 28;
            this.olvClarificationList.SelectColumnsOnRightClick = false;
            this.olvClarificationList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvClarificationList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvClarificationList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.olvClarificationList.ShowGroups = false;
            this.olvClarificationList.ShowSortIndicators = false;
            this.olvClarificationList.Size = new System.Drawing.Size(764, 434);
            this.olvClarificationList.TabIndex = 143;
            this.olvClarificationList.TabStop = false;
            this.olvClarificationList.UseAlternatingBackColors = true;
            this.olvClarificationList.UseCompatibleStateImageBehavior = false;
            this.olvClarificationList.UseHotItem = true;
            this.olvClarificationList.View = System.Windows.Forms.View.Details;
            this.olvClarificationList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvClarificationList_CellOver);
            this.olvClarificationList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvClarificationList_CellClick);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(0, 436);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(766, 39);
            this.pnlTail.TabIndex = 153;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new System.Drawing.Point(642, 5);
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
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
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
            this.ctrlPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ctrlPage.Location = new System.Drawing.Point(145, 4);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(468, 31);
            this.ctrlPage.TabIndex = 135;
            this.ctrlPage.EventTurnPage += new WELRITEC.ProjectManage.UserControls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(367, 221);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 154;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // CtrlClarificationEvaluationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTail);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlClarificationEvaluationList";
            this.Size = new System.Drawing.Size(766, 475);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvClarificationList)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }
       
    }
}
