/*
 * A dashboard card with two modes, picked by the constructor flag: a short list of tender
 * projects, or a short list of pending review tasks. RefreshData fetches the rows on a background
 * thread. It then marshals back to the UI thread to fill the ObjectListView, the count label and
 * the empty-state picture. Clicking a row's operation cell either embeds a project form into the
 * main container or opens a dialog. When that project form asks to go back, a fresh home page is
 * embedded. The "more" label raises one of two public events for the host to handle.
 */
using Comm.Controls.VCL;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManage;
using WELRITEC.ProjectManage.Views;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ZBGJMain.Common;
using WELRITEC.ZBGJMain.Views;
using WELRITEC.ZBGJMain.Properties;
using Comm.Library;
using WELRITEC.Res;
using System.Threading;
using System.Runtime.InteropServices;
using Constants = WELRITEC.ProjectManage.Common.Constants;

namespace WELRITEC.ZBGJMain.Controls
{
    public class CtrlTaskToDoList : UserControl
    {
        /// <summary>
        /// Win32 import used by the SizeChanged handler; there wBar 0 selects the horizontal scroll
        /// bar, and bShow false hides it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        /// <summary>
        /// Values serve as the keys of the operation column's flag renderer; that column's aspect
        /// getter always returns EnterPrj.
        /// </summary>
        public enum OperTypes
        {
            EnterPrj = 1,
            EditPrj = 2,
        }

        /// <summary>
        /// Raised by the "more" label with null sender and null args. Both handlers are also
        /// forwarded to each home page built in ReturnHomePageForm, so the rebuilt page reaches the
        /// same targets.
        /// </summary>
        public EventHandler OnEnterProjectManageForm;
        public EventHandler OnEnterTaskTodoForm;

        /// <summary>
        /// Set once in the constructor. It selects the title, the column set, the data source and
        /// the form that a row click opens.
        /// </summary>
        private bool _isDisplayPrjList;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblNumber;
        private PanelEx pnlTaskList;
        private PanelEx pnlHeader;
        private ObjectListView olvProjectList;
        private HeaderFormatStyle headerFormatStyle;
        private HotItemStyle hotItemStyle1;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.PictureBox picEmpty;
        private System.Windows.Forms.Label lblEmptyInfo;
        private System.Windows.Forms.Label lblAllTask;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// InitializeComponent must run first, because the title label and the list are used right
        /// after it. Columns are added before RefreshData so that SetObjects fills an already
        /// defined column set.
        /// </summary>
        public CtrlTaskToDoList(bool isDisplayPrjList)
        {
            try
            {
                InitializeComponent();

                _isDisplayPrjList = isDisplayPrjList;
                lblTitle.Text = isDisplayPrjList ? "项目任务" : "待办任务";

                InitializeObjectListView();
                RefreshData();
            }
            catch (Exception)
            {

            }
        }

        private void CtrlTaskToDoList_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// A left click on a label whose Tag reads "BiddingItems" hides the header panel; a label
        /// with any other Tag shows it. Other mouse buttons are ignored.
        /// </summary>
        private void Item_Click(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            Label lblItem = sender as Label;
            if (lblItem.Tag.ToString() == "BiddingItems")
            {
                pnlHeader.Visible = false;
            }
            else
            {
                pnlHeader.Visible = true;
            }
        }

        /// <summary>
        /// Both branches end with the same operation column. Its aspect getter ignores the row and
        /// always returns EnterPrj, so every row shows the same "[处理]" flag. The to-do mode shows
        /// number, name, review type and submit time; the project mode shows number, name, tender
        /// method, package name and status.
        /// </summary>
        private void InitializeObjectListView()
        {
            //如果显示的项目列表，则待办模块的信息标题不显示
            if (!_isDisplayPrjList)
            {
                olvProjectList.Columns.Add(SetOlvColumn("业务编号", "TenderNo", false, 150, HorizontalAlignment.Left));
                olvProjectList.Columns.Add(SetOlvColumn("业务名称", "TenderName", true, 100, HorizontalAlignment.Left));
                olvProjectList.Columns.Add(SetOlvColumn("审核类型", "ProcessName", false, 150, HorizontalAlignment.Center));
                olvProjectList.Columns.Add(SetOlvColumn("提交时间", "CreateDate", false, 150, HorizontalAlignment.Center));

                ////创建操作列
                OLVColumn colOper = new OLVColumn();
                colOper.Text = "操作";
                colOper.Width = 50;
                colOper.FillsFreeSpace = false;
                colOper.IsEditable = false;
                colOper.HeaderTextAlign = HorizontalAlignment.Center;
                colOper.TextAlign = HorizontalAlignment.Center;
                colOper.HeaderFormatStyle = this.headerFormatStyle;
                FlagRendererEx flagRenderer = new FlagRendererEx();
                flagRenderer.Add(OperTypes.EnterPrj, Resources.Transparent, "[处理]", GlobalColors.NaviActiveBackColor);
                colOper.Renderer = flagRenderer;
                colOper.AspectGetter = (x) => OperTypes.EnterPrj;
                olvProjectList.Columns.Add(colOper);
            }
            else
            {
                olvProjectList.Columns.Add(SetOlvColumn("项目编号", "TenderNo", false, 150, HorizontalAlignment.Center));
                olvProjectList.Columns.Add(SetOlvColumn("项目名称", "TenderName", true, 100, HorizontalAlignment.Left));
                olvProjectList.Columns.Add(SetOlvColumn("招标方式", "TenderMethodDesc", false, 80, HorizontalAlignment.Center));
                olvProjectList.Columns.Add(SetOlvColumn("标段（包）名称", "PackName", true, 100, HorizontalAlignment.Left));
                olvProjectList.Columns.Add(SetOlvColumn("状态", "PackStatus", false, 120, HorizontalAlignment.Center));

                ////创建操作列
                OLVColumn colOper = new OLVColumn();
                colOper.Text = "操作";
                colOper.Width = 50;
                colOper.FillsFreeSpace = false;
                colOper.IsEditable = false;
                colOper.HeaderTextAlign = HorizontalAlignment.Center;
                colOper.TextAlign = HorizontalAlignment.Center;
                colOper.HeaderFormatStyle = this.headerFormatStyle;
                FlagRendererEx flagRenderer = new FlagRendererEx();
                flagRenderer.Add(OperTypes.EnterPrj, Resources.Transparent, "[处理]", GlobalColors.NaviActiveBackColor);
                colOper.Renderer = flagRenderer;
                colOper.AspectGetter = (x) => OperTypes.EnterPrj;
                olvProjectList.Columns.Add(colOper);
            }

        }


        /// <summary>
        /// 设置olv列属性
        /// </summary>
        /// <param name="title">列标题</param>
        /// <param name="aspectName">字段名</param>
        /// <param name="isFillFreeSpace">是否填充空白</param>
        /// <param name="width">初始宽度、最小宽度</param>
        /// <param name="textAlignType">文本对齐方式</param>
        ///
        /// <returns></returns>
        private OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType)
        {
            // Width is used both as the starting width and as the minimum. A fill-free-space
            // column can therefore grow with the control but never shrink below the value passed
            // in, for example 100 for the name columns.
            OLVColumn olvcolumn = new OLVColumn();
            olvcolumn.Text = title;
            olvcolumn.AspectName = aspectName;
            olvcolumn.FillsFreeSpace = isFillFreeSpace;
            olvcolumn.Width = width;
            olvcolumn.MinimumWidth = width;
            olvcolumn.TextAlign = textAlignType;
            olvcolumn.HeaderFormatStyle = this.headerFormatStyle;
            olvcolumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvcolumn.HeaderFont = new Font("Microsoft Yahei", 14f, GraphicsUnit.Pixel);

            // These lines write to the list's shared header style, which InitializeComponent set
            // to this.headerFormatStyle. Every call repeats them and replaces the designer's
            // WhiteSmoke background. Hot and Normal get identical values, so hovering a header
            // does not change its look.
            olvProjectList.HeaderFormatStyle.Hot.BackColor = Color.FromArgb(240, 243, 248);
            olvProjectList.HeaderFormatStyle.Hot.ForeColor = Color.FromArgb(51, 51, 51);
            olvProjectList.HeaderFormatStyle.Hot.Font = new Font("Microsoft Yahei", 12f, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);


            olvProjectList.HeaderFormatStyle.Normal.BackColor = Color.FromArgb(240, 243, 248);
            olvProjectList.HeaderFormatStyle.Normal.ForeColor = Color.FromArgb(51, 51, 51);
            olvProjectList.HeaderFormatStyle.Normal.Font = new Font("Microsoft Yahei", 12f, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);

            return olvcolumn;
        }

        /// <summary>
        /// Returns at once; the rows arrive later through a background thread. Each call starts a
        /// new thread.
        /// </summary>
        public void RefreshData()
        {
            if (_isDisplayPrjList) //获取项目任务
            {
                GetPrjList();
            }
            else  //获取待办任务
            {
                GetTaskTodoList();
            }
        }

        /// <summary>
        /// The membership setting is copied into the shared Constants before the manager call, as
        /// every manager call in this control does.
        /// </summary>
        private void GetTaskTodoList()
        {
            Constants.MembershipApp = ZBGJMain.Common.Consts.MembershipApp;

            string totalNumber = string.Empty;
            string errorMsg = string.Empty;
            picLoading.Visible = true;
            // The thread lambda captures the locals. totalNumber receives the count through the
            // out parameter, and errorMsg receives the failure text through ref.
            new Thread(() =>
            {
                // Three empty filter strings are passed, with 1 and 8 as the remaining arguments.
                List<RuTask> bidTodoList = MainFrmControl.Manager.GetBidTodoList(string.Empty, string.Empty, string.Empty, 1, 8, out totalNumber, ref errorMsg);
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    // A null list is only logged. It still goes to SetObjects, and the empty-state
                    // picture is shown as it would be for zero rows.
                    if (bidTodoList == null)
                    {
                        LogHelper.WriteLog("查询待办任务列表异常，" + errorMsg);
                    }
                    lblNumber.Text = totalNumber.ToString();
                    // lblNumber is AutoSize, so its width follows the digit count. The unit label
                    // is moved to sit right after it. For example, a number at x 128 with width 25
                    // puts the unit at x 153.
                    lblUnit.Location = new Point(lblNumber.Location.X + lblNumber.Width, lblUnit.Location.Y);
                    olvProjectList.SetObjects(bidTodoList);
                    picLoading.Visible = false;
                    if (bidTodoList == null || bidTodoList.Count == 0)
                    {
                        picEmpty.Visible = true;
                        lblEmptyInfo.Visible = true;
                    }
                    else
                    {
                        picEmpty.Visible = false;
                        lblEmptyInfo.Visible = false;
                    }

                });
                // Spins until the control's handle exists and the call comes from this non-UI
                // thread. Then Invoke runs mi on the UI thread and blocks until it finishes. If
                // the handle never appears the loop keeps checking. IsBackground keeps the thread
                // from holding the process open.
                while (true)
                {
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        this.Invoke(mi);
                        break;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Same load-then-marshal pattern as GetTaskTodoList. Here seven empty filters are passed,
        /// and the total count comes back through a ref parameter.
        /// </summary>
        private void GetPrjList()
        {
            Constants.MembershipApp = ZBGJMain.Common.Consts.MembershipApp;

            string totalNumber = string.Empty;
            string errorMsg = string.Empty;
            picLoading.Visible = true;
            new Thread(() =>
            {
                // The result may be null; the UI step below treats null like an empty list, apart
                // from the log entry.
                List<TenderProjectInfo> tenderProjectList = MainFrmControl.Manager.ListTenderProjectPages("", "", "", "", "", "", "", 1, 8, ref totalNumber, ref errorMsg);
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    if (tenderProjectList == null)
                    {
                        LogHelper.WriteLog("查询项目任务列表异常，" + errorMsg);
                    }
                    lblNumber.Text = totalNumber.ToString();
                    lblUnit.Location = new Point(lblNumber.Location.X + lblNumber.Width, lblUnit.Location.Y);
                    olvProjectList.SetObjects(tenderProjectList);
                    picLoading.Visible = false;
                    if (tenderProjectList == null || tenderProjectList.Count == 0)
                    {
                        picEmpty.Visible = true;
                        lblEmptyInfo.Visible = true;
                    }
                    else
                    {
                        picEmpty.Visible = false;
                        lblEmptyInfo.Visible = false;
                    }
                });

                while (true)
                {
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        this.Invoke(mi);
                        break;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs on every resize. Reading Handle creates the window handle if it does not exist yet.
        /// </summary>
        private void CtrlTaskToDoList_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                ShowScrollBar(olvProjectList.Handle, 0, false);
            }
            catch (EntryPointNotFoundException)
            {
                // Mono's user32 has no ShowScrollBar: the list keeps its scroll bars as they are.
            }
        }


        /// <summary>
        /// Only clicks whose hit test carries user data open a form. CellOver uses the same test
        /// for the hand cursor, so the clickable area and the cursor agree. The row is cast with
        /// as, so a row of another type reaches the form method as null. Any exception is logged
        /// instead of being raised.
        /// </summary>
        private void olvProjectList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Item == null || e.Item.RowObject == null) return;
                if (e.HitTest.UserData != null)
                {
                    if (_isDisplayPrjList)
                    {
                        TenderProjectInfo tenderPrjInfo = e.Item.RowObject as TenderProjectInfo;
                        EnterProjectForm(tenderPrjInfo);
                    }
                    else
                    {
                        RuTask ruTask = e.Item.RowObject as RuTask;
                        EnterTodoForm(ruTask);
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入待办任务界面异常，", ex);
            }
        }

        /// <summary>
        /// Loads the project's base info by the task's TenderId first. If the process name matches
        /// the listed case, a modal dialog opens and is disposed once it closes. Any other process
        /// embeds a project form, and only when the query returned info; otherwise nothing opens.
        /// </summary>
        private void EnterTodoForm(RuTask ruTask)
        {

            string errorMsg = string.Empty;
            Constants.MembershipApp = ZBGJMain.Common.Consts.MembershipApp;

            TenderProjectInfo tenderProjectInfo = MainFrmControl.Manager.QueryBaseTenderProjectInfo(ruTask.TenderId, ref errorMsg);

            switch (ruTask.ProcessName)
            {
                case "立项":
                    FrmShowTodoTask frmShowTodoTask = new FrmShowTodoTask(ruTask.ProcessName, tenderProjectInfo);

                    frmShowTodoTask.ShowDialog();
                    frmShowTodoTask.Dispose();
                    break;
                default:
                    if (tenderProjectInfo != null)
                    {
                        FrmProject frmProject = new FrmProject(tenderProjectInfo);
                        frmProject.ReturnLastFrom += new EventHandler(ReturnHomePageForm);
                        MainFrmControl.Manager.EmbedControl(frmProject, Consts.PnlContainer);
                        MainFrmControl.Manager.SetPrjManageNavigationControlSelectedStyle();
                    }
                    break;
            }

        }

        /// <summary>
        /// The row already holds the project info, so no query is needed. A null row does nothing.
        /// </summary>
        private void EnterProjectForm(TenderProjectInfo tenderPrjInfo)
        {
            string errorMsg = string.Empty;
            if (tenderPrjInfo != null)
            {
                FrmProject frmProject = new FrmProject(tenderPrjInfo);
                frmProject.ReturnLastFrom += new EventHandler(ReturnHomePageForm);
                MainFrmControl.Manager.EmbedControl(frmProject, Consts.PnlContainer);
                MainFrmControl.Manager.SetPrjManageNavigationControlSelectedStyle();
            }
        }

        /// <summary>
        /// A new home page is built on every return. The navigation highlight is set to home before
        /// the page is embedded into the main container.
        /// </summary>
        private void ReturnHomePageForm(object sender, EventArgs e)
        {
            FrmHomePage frmHomePage = new FrmHomePage();
            frmHomePage.OnEnterProjectManageForm += OnEnterProjectManageForm;
            frmHomePage.OnEnterTaskTodoForm += OnEnterTaskTodoForm;
            MainFrmControl.Manager.SetHomePageNavigationControlSelectedStyle();
            MainFrmControl.Manager.EmbedControl(frmHomePage, Consts.PnlContainer);
        }

        /// <summary>
        /// The cursor is switched to a hand only over cells whose hit test has user data.
        /// </summary>
        private void olvProjectList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {
                e.ListView.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Only left clicks act. The mode flag picks which event fires, and an event with no
        /// handler is skipped.
        /// </summary>
        private void lblAllTask_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_isDisplayPrjList)
                {
                    OnEnterProjectManageForm?.Invoke(null, null);
                }
                else
                {
                    OnEnterTaskTodoForm?.Invoke(null, null);
                }
            }
        }

        private void lblAllTask_MouseEnter(object sender, EventArgs e)
        {
            lblAllTask.ForeColor = Color.DeepSkyBlue;
        }

        /// <summary>
        /// On leave the colour becomes NaviActiveBackColor, not the colour the designer first gave
        /// the label.
        /// </summary>
        private void lblAllTask_MouseLeave(object sender, EventArgs e)
        {
            lblAllTask.ForeColor = GlobalColors.NaviActiveBackColor;
        }

        /// <summary>
        /// components is disposed only for an explicit dispose, then the base class releases the
        /// child controls.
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
        /// Designer layout. The header panel is docked top at 40 pixels high, and the list sits
        /// below it at y 40 with Scrollable off. pnlTaskList starts hidden. The title and the "16"
        /// count are placeholders that the constructor and the loaders replace.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlTaskToDoList));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.pnlTaskList = new PanelEx();
            this.olvProjectList = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.hotItemStyle1 = new HotItemStyle();
            this.pnlHeader = new PanelEx();
            this.lblAllTask = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.picEmpty = new System.Windows.Forms.PictureBox();
            this.lblEmptyInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.olvProjectList)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new Point(24, 9);
            this.lblTitle.Margin = new Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(65, 19);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "项目任务";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUnit.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblUnit.Location = new Point(161, 9);
            this.lblUnit.Margin = new Padding(4, 0, 4, 0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(23, 20);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "条";
            this.lblUnit.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNumber.ForeColor = Color.FromArgb(224, 45, 45);
            this.lblNumber.Location = new Point(128, 9);
            this.lblNumber.Margin = new Padding(4, 0, 4, 0);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new Size(25, 20);
            this.lblNumber.TabIndex = 3;
            this.lblNumber.Text = "16";
            this.lblNumber.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlTaskList
            // 
            this.pnlTaskList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.pnlTaskList.BackColor = Color.White;
            tBorderRenderStyle1.LineColor = Color.FromArgb(233, 239, 247);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.pnlTaskList.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTaskList.Cursor = Cursors.Default;
            this.pnlTaskList.Location = new Point(0, 40);
            this.pnlTaskList.Margin = new Padding(6, 8, 10, 8);
            this.pnlTaskList.Name = "pnlTaskList";
            this.pnlTaskList.Size = new Size(1029, 283);
            this.pnlTaskList.TabIndex = 27;
            this.pnlTaskList.Visible = false;
            // 
            // olvProjectList
            // 
            this.olvProjectList.AllowSelectNullItem = false;
            this.olvProjectList.AlternateRowBackColor = Color.FromArgb(250, 250, 250);
            this.olvProjectList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olvProjectList.BackColor = Color.White;
            this.olvProjectList.BorderStyle = BorderStyle.None;
            this.olvProjectList.CellEditUseWholeCell = false;
            this.olvProjectList.Cursor = Cursors.Default;
            this.olvProjectList.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvProjectList.ForeColor = Color.FromArgb(51, 51, 51);
            this.olvProjectList.FullRowSelect = true;
            this.olvProjectList.GridLineStyle.HasLeftLine = false;
            this.olvProjectList.GridLineStyle.HasRightLine = false;
            this.olvProjectList.GridLineStyle.LineColor = Color.FromArgb(233, 239, 247);
            this.olvProjectList.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.olvProjectList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvProjectList.HeaderMaximumHeight = 32;
            this.olvProjectList.HeaderMinimumHeight = 32;
            this.olvProjectList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvProjectList.HeaderWordWrap = true;
            this.olvProjectList.HideSelection = false;
            this.olvProjectList.HotItemStyle = this.hotItemStyle1;
            this.olvProjectList.Location = new Point(0, 40);
            this.olvProjectList.MultiSelect = false;
            this.olvProjectList.Name = "olvProjectList";
            this.olvProjectList.RowHeight = 30;
            this.olvProjectList.Scrollable = false;
            this.olvProjectList.SelectedBackColor = Color.FromArgb(234, 240, 248);
            this.olvProjectList.SelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olvProjectList.ShowGroups = false;
            this.olvProjectList.ShowSortIndicators = false;
            this.olvProjectList.Size = new Size(1029, 315);
            this.olvProjectList.TabIndex = 90;
            this.olvProjectList.TabStop = false;
            this.olvProjectList.UnfocusedSelectedBackColor = Color.FromArgb(250, 250, 250);
            this.olvProjectList.UnfocusedSelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olvProjectList.UseAlternatingBackColors = true;
            this.olvProjectList.UseCompatibleStateImageBehavior = false;
            this.olvProjectList.View = System.Windows.Forms.View.Details;
            this.olvProjectList.CellClick += new EventHandler<CellClickEventArgs>(this.olvProjectList_CellClick);
            this.olvProjectList.CellOver += new EventHandler<CellOverEventArgs>(this.olvProjectList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = Color.WhiteSmoke;
            headerStateStyle1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            headerStateStyle1.ForeColor = Color.FromArgb(51, 51, 51);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = Color.WhiteSmoke;
            headerStateStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            headerStateStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = Color.PeachPuff;
            this.hotItemStyle1.ForeColor = Color.FromArgb(93, 128, 201);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = Color.White;
            tBorderRenderStyle2.LineColor = Color.FromArgb(233, 239, 247);
            tBorderRenderStyle2.LineWidth = 3F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlHeader.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlHeader.Controls.Add(this.lblAllTask);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.lblUnit);
            this.pnlHeader.Controls.Add(this.lblNumber);
            this.pnlHeader.Cursor = Cursors.Default;
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Margin = new Padding(6, 8, 10, 8);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1029, 40);
            this.pnlHeader.TabIndex = 29;
            // 
            // lblAllTask
            // 
            this.lblAllTask.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblAllTask.AutoSize = true;
            this.lblAllTask.BackColor = Color.Transparent;
            this.lblAllTask.Cursor = Cursors.Hand;
            this.lblAllTask.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAllTask.ForeColor = Color.FromArgb(2, 123, 208);
            this.lblAllTask.Location = new Point(948, 9);
            this.lblAllTask.Margin = new Padding(0);
            this.lblAllTask.MaximumSize = new Size(120, 22);
            this.lblAllTask.Name = "lblAllTask";
            this.lblAllTask.Size = new Size(61, 20);
            this.lblAllTask.TabIndex = 144;
            this.lblAllTask.Text = ">> 更多";
            this.lblAllTask.TextAlign = ContentAlignment.MiddleLeft;
            this.lblAllTask.MouseClick += new MouseEventHandler(this.lblAllTask_MouseClick);
            this.lblAllTask.MouseEnter += new EventHandler(this.lblAllTask_MouseEnter);
            this.lblAllTask.MouseLeave += new EventHandler(this.lblAllTask_MouseLeave);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(498, 163);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 141;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // picEmpty
            // 
            this.picEmpty.Anchor = AnchorStyles.Top;
            this.picEmpty.Image = Resources.NoRecord;
            this.picEmpty.Location = new Point(443, 129);
            this.picEmpty.Name = "picEmpty";
            this.picEmpty.Size = new Size(142, 100);
            this.picEmpty.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picEmpty.TabIndex = 142;
            this.picEmpty.TabStop = false;
            this.picEmpty.Visible = false;
            // 
            // lblEmptyInfo
            // 
            this.lblEmptyInfo.Anchor = AnchorStyles.Top;
            this.lblEmptyInfo.AutoSize = true;
            this.lblEmptyInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEmptyInfo.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblEmptyInfo.Location = new Point(464, 233);
            this.lblEmptyInfo.Name = "lblEmptyInfo";
            this.lblEmptyInfo.Size = new Size(104, 17);
            this.lblEmptyInfo.TabIndex = 143;
            this.lblEmptyInfo.Text = "未查询到项目任务";
            // 
            // CtrlTaskToDoList
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.picEmpty);
            this.Controls.Add(this.lblEmptyInfo);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.olvProjectList);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlTaskList);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "CtrlTaskToDoList";
            this.Size = new Size(1029, 358);
            this.Load += new EventHandler(this.CtrlTaskToDoList_Load);
            this.SizeChanged += new EventHandler(this.CtrlTaskToDoList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.olvProjectList)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
