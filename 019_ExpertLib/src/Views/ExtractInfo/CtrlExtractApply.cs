/*
 * Shows a paged list of extraction applications, with status counts and action links on each row,
 * and loads its data through FrmMainControl's manager on worker threads. Loading, searching, page
 * turns, submit and retract each start a thread that calls the manager and then uses Invoke to
 * pass results back to the UI thread. GetDataList holds a lock, so loads that overlap run one
 * after another. The Load handler sets up the columns and the operation renderer, hooks paging and
 * then calls LoadData, which also checks the service status to decide whether the create button is
 * enabled. Edit, view and create raise events so the host can navigate, while the date radio
 * buttons only set the time range for the next query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExpertLib.Views;
using WELRITEC.BaseLibrary;
using WELRITEC.ExpertLibraryService.Model;
using System.Threading;
using WELRITEC.ExpertLibrary.Model;
using ObjectListViewEx;
using Comm.Controls.VCL;

namespace ExpertLib.Views.ExtractInfo
{
    public class CtrlExtractApply : UserControl
    {
        /// <summary>
        /// 创建和修改抽取申请
        /// </summary>
        public event btnEdierDelegate btnEdierDelegateEvent;
        /// <summary>
        /// Raised with the row's ApplyId when an edit link is clicked, and with null from the
        /// create button, so a null id means a new application.
        /// </summary>
        public delegate void btnEdierDelegate(string Applyid);
        /// <summary>
        /// 查看
        /// </summary>
        public event btnViewDelegate btnViewDelegateEvent;
        public delegate void btnViewDelegate(string applyid);
        /// <summary>
        /// 公用导航事件
        /// </summary>
        public event NavOperate EventNav;
        /// <summary>
        /// Every call in this control passes Level as 2, and Parameters holds one element, either
        /// the ApplyId or null.
        /// </summary>
        public delegate void NavOperate(string labelText, string MethodName, List<object> Parameters, int Level);
        /// <summary>
        /// These query filters are read by GetDataList on each load. SelectType is sent as the type
        /// argument as it stands. The two times are text in yyyy-MM-dd HH:mm:ss form, and an empty
        /// start is sent as empty.
        /// </summary>
        public string SelectType = "00";
        public string SelectStartTime = "";
        public string SelectEndTime = "";
        public string applyid;
        /// <summary>
        /// Lock object for GetDataList. A load started while another is running waits for it
        /// instead of mixing its UI updates with the first one.
        /// </summary>
        object obj = new object();

        /// <summary>
        /// 列表操作项
        /// </summary>
        [Serializable]
        [System.Runtime.InteropServices.ComVisible(true)]
        [Flags]
        public enum ItemOperate : int
        {
            /// <summary>
            /// Each value is a separate bit, so several links can be combined into one cell value.
            /// The click handler compares the hit-test data's text with these numbers, for example
            /// "4" for submit and "32" for retract.
            /// </summary>
            edit = 1,
            look = 2,
            submit = 4,
            empty = 16,
            retract = 32,
        }

        public CtrlExtractApply()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            // Restores the page stored in FrmMain.ApplyPageNo. GetDataList updates that value
            // after each successful load, so coming back to this control reopens the last page
            // shown.
            ctrlPage1.CurrentPageNumber = FrmMain.ApplyPageNo;
            // Both calls go to the server, so each runs on its own thread to keep the UI
            // responsive. They share no state and can finish in either order.
            Thread thread = new Thread(GetDataList);
            thread.Start();
            Thread thread0 = new Thread(getExpertLibraryServiceStatus);
            thread0.Start();
        }
        /// <summary>
        /// 获取服务状态
        /// </summary>
        private void getExpertLibraryServiceStatus()
        {
            LibraryServiceStatus libraryServiceStatus = new LibraryServiceStatus();
            string Info = "";
            // If the call itself fails, the button keeps its current state, and the designer
            // starts it as disabled.
            if (FrmMainControl.FrmMainControlManager().getExpertLibraryServiceStatus(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken,
                FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, "", ref libraryServiceStatus, ref Info))
            {
                // SafeInvoke skips the update if the control has been disposed or has no handle by
                // the time the call returns.
                SafeInvoke(new MethodInvoker(delegate
                {
                    if (libraryServiceStatus.ServiceStatus == "1")
                    {
                        btnCeate.Enabled = true;
                    }
                    else
                    {
                        btnCeate.Enabled = false;
                    }
                }));
            }
        }
        private void CtrlExtractApply_Load(object sender, EventArgs e)
        {
            // Columns and the renderer must be set before the first load fills the list. The page
            // handler is hooked before LoadData so that later page turns also reload.
            GridClmSet();
            ctrlPage1.EventTurnPage += new CtrlPage.TurnPage(EventLoadData);
            LoadData();
        }

        public void GridClmSet()
        {
            foreach (OLVColumn objcolumn in objectListViewF.Columns)
            {
                objcolumn.HeaderFormatStyle = headerFormatStyle1;
                objcolumn.HeaderTextAlign = HorizontalAlignment.Center;
            }
            //申请状态转换为对应文字
            this.clmApplyStatues.AspectToStringConverter = new AspectToStringConverterDelegate(delegate (object cellValue)
            {
                if (cellValue.ToString() == "00")
                {
                    return "未提交";
                }
                else if (cellValue.ToString() == "01")
                {
                    return "待审核";
                }
                else if (cellValue.ToString() == "02")
                {
                    return "审核不通过";
                }
                else if (cellValue.ToString() == "03")
                {
                    return "审核通过";
                }
                else if (cellValue.ToString() == "04")
                {
                    return "已撤回";
                }
                else return cellValue.ToString();
            });
            // Each flag added here is drawn as a link when it is present in the cell value
            // returned by the AspectGetter below. The empty flag has no entry.
            FlagRendererEx renderer = new FlagRendererEx();
            //编辑
            renderer.Add(ItemOperate.edit, ExpertLib.Properties.Resources.transparent, "编辑", Color.Blue);
            //查看
            renderer.Add(ItemOperate.look, ExpertLib.Properties.Resources.transparent, "查看", Color.Blue);
            //提交
            renderer.Add(ItemOperate.submit, ExpertLib.Properties.Resources.transparent, "提交", Color.Blue);

            renderer.Add(ItemOperate.retract, ExpertLib.Properties.Resources.transparent, "撤回", Color.Blue);
            this.clmOperate.Renderer = renderer;
            // The AspectGetter returns the set of links allowed for the row's status. For example,
            // status 00 returns edit | submit, which is value 5, so the cell shows 编辑 and 提交. An
            // unknown status returns null and shows no links.
            clmOperate.AspectGetter = delegate (object x)
            {
                //当前行数据源
                ApplySituationProjectInfo m = (ApplySituationProjectInfo)x;
                if (m.ApplyStatues == "00")//未提交
                {
                    return ItemOperate.edit | ItemOperate.submit;
                }
                else if (m.ApplyStatues == "01")//待审核
                {
                    return ItemOperate.look | ItemOperate.retract;
                }
                else if (m.ApplyStatues == "02")//审核不通过
                {
                    return ItemOperate.edit;
                }
                else if (m.ApplyStatues == "03")//审核通过
                {
                    return ItemOperate.look;
                }
                else if (m.ApplyStatues == "04")//已撤回
                {
                    return ItemOperate.edit | ItemOperate.submit;
                }
                else return null;
            };
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // A new search starts from page 1, so a page number left from an earlier, larger
            // result does not point past the end of the new results.
            ctrlPage1.CurrentPageNumber = 1;
            Thread thread = new Thread(GetDataList);
            thread.Start();
        }
        public void EventLoadData()
        {
            Thread thread = new Thread(GetDataList);
            thread.Start();
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetDataList()
        {
            try
            {
                lock (obj)
                {
                    #region 数据加载
                    string condition = "";
                    // Invoke blocks until the UI thread has shown the loading panel and copied the
                    // search text, so condition is set before the server call uses it.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        panelLoading.Visible = true;
                        condition = txtCondition.Text.Trim();
                        lblLoading.Text = "正在加载数据，请稍等...";
                    }));
                    string totalNum = "0";//根据项目状态划分数据
                    string info = "";
                    // The server call runs outside Invoke, on this worker thread. It uses the page
                    // number and page size from the pager, both sent as text.
                    ApplySituationProjectView applySituationProjectView = FrmMainControl.FrmMainControlManager().getProjectInfoListByType(FrmMain._userInfo.LoginAccount,
                            FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode,
                            SelectType, condition, SelectStartTime, SelectEndTime,
                            ctrlPage1.CurrentPageNumber.ToString(), ctrlPage1.PageSize.ToString(), ref info);
                    // A null view means the call failed. The message in info is shown if there is
                    // one, and the return still runs the finally block that hides the loading
                    // panel.
                    if (applySituationProjectView == null)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            MessageBox.Show(string.IsNullOrEmpty(info) ? "加载数据失败" : info, "提示");
                        }));
                        return;
                    }
                    // All results are applied in one call on the UI thread. Invoke passes
                    // exceptions thrown here, such as int.Parse on a total that is not a number,
                    // back to this thread, where the catch shows the generic failure message.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        FrmMain.ApplyPageNo = ctrlPage1.CurrentPageNumber;
                        if (applySituationProjectView.pageTotal != null)
                        {
                            // A null total leaves totalNum at 0, so the pager shows no records.
                            totalNum = applySituationProjectView.pageTotal;
                        }
                        ctrlPage1.RecordCount = int.Parse(totalNum);
                        labApplyNum.Text = applySituationProjectView.extractApplyNum;
                        labUnSubmiteNum.Text = applySituationProjectView.unSubmiteNum;
                        labWaitAuditNum.Text = applySituationProjectView.waitAuditNum;
                        labPassAuditNum.Text = applySituationProjectView.passAuditNum;
                        labOverAuditNum.Text = applySituationProjectView.overAuditNum;
                        labretractNum.Text = applySituationProjectView.retractNum;
                        if (applySituationProjectView.applySituationProjectInfolist != null && applySituationProjectView.applySituationProjectInfolist.Count > 0)
                        {
                            // Sorts in descending order because ap2 is compared with ap1, so the
                            // latest EvaluationBidTime comes first. This only reorders the rows on
                            // the current page.
                            applySituationProjectView.applySituationProjectInfolist.Sort(delegate (ApplySituationProjectInfo ap1, ApplySituationProjectInfo ap2)
                            {
                                return ap2.EvaluationBidTime.CompareTo(ap1.EvaluationBidTime);
                            });
                        }
                        objectListViewF.SetObjects(applySituationProjectView.applySituationProjectInfolist);
                    }));
                    #endregion
                }
            }
            catch
            {
                // Uses SafeInvoke instead of Invoke so that reporting an error while the control
                // is closing does not throw again from this handler.
                SafeInvoke(new MethodInvoker(delegate
                {
                    MessageBox.Show("加载数据失败", "提示");
                }));
            }
            finally
            {
                // Runs after success, after the null return and after any error, so the loading
                // panel is hidden and its text reset in every case.
                SafeInvoke(new MethodInvoker(delegate
                {
                    panelLoading.Visible = false;
                    lblLoading.Text = "正在加载数据，请稍等...";
                }));
            }
        }

        /// <summary>
        /// Runs the action on the UI thread only if the control still exists and has a handle. The
        /// two caught exceptions cover disposal between the check and Invoke, and in those cases
        /// the action is dropped without a message.
        /// </summary>
        private void SafeInvoke(MethodInvoker action)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(action);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// 单击列表不同单元触发的事件
        /// </summary>
        private void objectListViewF_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // A RowIndex of -1 means the click was not on a row, so no action is taken.
                if (e.RowIndex != -1)
                {
                    // A null UserData means no link was hit, so nothing happens.
                    if (e.HitTest.UserData != null)
                    {
                        if (e.HitTest.UserData.ToString() == "1")//编辑
                        {
                            ApplySituationProjectInfo applySituationProjectInfo = e.Item.RowObject as ApplySituationProjectInfo;
                            // Both the direct edit event and the shared navigation event are
                            // raised if they have subscribers, so a host listening to both gets
                            // two notifications.
                            if (btnEdierDelegateEvent != null)
                            {
                                this.btnEdierDelegateEvent(applySituationProjectInfo.ApplyId);
                            }
                            if (EventNav != null)
                            {
                                List<object> pars = new List<object>();
                                pars.Add(applySituationProjectInfo.ApplyId);
                                this.EventNav("编辑抽取申请", "ctrlExpertLibservice_CtrlEditorDelegateEven", pars, 2);
                            }
                        }
                        else if (e.HitTest.UserData.ToString() == "2")//查看
                        {
                            ApplySituationProjectInfo applySituationProjectInfo = e.Item.RowObject as ApplySituationProjectInfo;
                            if (btnViewDelegateEvent != null)
                            {
                                this.btnViewDelegateEvent(applySituationProjectInfo.ApplyId);
                            }
                            if (EventNav != null)
                            {
                                List<object> pars = new List<object>();
                                pars.Add(applySituationProjectInfo.ApplyId);
                                this.EventNav("抽取申请详情", "ctrlExpertLibservice_CtrlviewDelegateEvent", pars, 2);
                            }
                        }
                        else if (e.HitTest.UserData.ToString() == "4")//提交
                        {
                            ApplySituationProjectInfo applySituationProjectInfo = e.Item.RowObject as ApplySituationProjectInfo;
                            // Submit and retract call the server, so each runs on a new thread,
                            // with the ApplyId passed as the thread's object argument.
                            Thread t1 = new Thread(SubmitApplyInfo);
                            t1.Start(applySituationProjectInfo.ApplyId);

                        }//企业撤回
                        else if (e.HitTest.UserData.ToString() == ((int)ItemOperate.retract).ToString())
                        {
                            ApplySituationProjectInfo applySituationProjectInfo = e.Item.RowObject as ApplySituationProjectInfo;
                            Thread t1 = new Thread(expertApplyRetract);
                            t1.Start(applySituationProjectInfo.ApplyId);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors thrown by handlers of the raised events also land here and are shown in a
                // message box.
                MessageBox.Show(ex.Message, "提示");
            }

        }
        private void objectListViewF_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor over the edit, view and submit links and the default cursor
            // everywhere else.
            if (e.HitTest.UserData != null && (e.HitTest.UserData.ToString() == "1"
                || e.HitTest.UserData.ToString() == "2" || e.HitTest.UserData.ToString() == "4"))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 创建抽取申请
        /// </summary>
        private void btnCeate_Click(object sender, EventArgs e)
        {
            if (btnEdierDelegateEvent != null)
            {
                // A null id tells the handler this is a new application, and the navigation list
                // likewise holds a single null.
                this.btnEdierDelegateEvent(null);
            }
            if (EventNav != null)
            {
                List<object> pars = new List<object>();
                pars.Add(null);
                this.EventNav("创建抽取申请", "ctrlExpertLibservice_CtrlEditorDelegateEven", pars, 2);
            }
        }
        public void expertApplyRetract(object ApplyId)
        {
            string result = "";
            string info = "";
            // Runs on the worker thread started from the cell click. info carries the server's
            // message for both success and failure.
            bool ok = FrmMainControl.FrmMainControlManager().expertApplyRetract(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, ApplyId.ToString(), ref result, ref info);
            if (!ok)
            {
                // On failure only the message is shown, and the list is not reloaded.
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.ShowModal("提示\r\n" + info);
                }));
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.ShowModal("撤回成功\r\n" + info);
                }));
                // Reloads after a successful change so the row's links and the status counts
                // reflect the new state. This call runs after the Invoke, so the reload
                // stays on this worker thread.
                GetDataList();
            }
        }
        public void SubmitApplyInfo(object ApplyId)
        {
            string info = "";
            // Follows the same pattern as retract: the server call and the reload run on the
            // click's worker thread, and only the messages go to the UI thread.
            bool status = FrmMainControl.FrmMainControlManager().submitApplyInfo(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, ApplyId.ToString(), ref info);
            if (!status)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.ShowModal("提示\r\n" + info);
                }));
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.ShowModal("提交成功\r\n" + info);
                }));
                // If another load holds the lock, this reload waits for it and then fetches fresh
                // data, including the new status counts.
                GetDataList();
            }
        }
        /// <summary>
        /// 近一天
        /// </summary>
        private void rdoOneDay_CheckedChanged(object sender, EventArgs e)
        {
            // Starts at midnight of the previous day, not 24 hours back. Run at 15:30 on day D,
            // the range is D-1 00:00:00 to D 15:30. The handler only stores the range, and the
            // list changes on the next search or page load.
            SelectStartTime = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00");
            SelectEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void rdoThDay_CheckedChanged(object sender, EventArgs e)
        {
            // Covers today and the two calendar days before it, from 00:00:00 two days back up
            // to the current moment.
            SelectStartTime = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00");
            SelectEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void rdoAllDay_CheckedChanged(object sender, EventArgs e)
        {
            // The all-time choice clears the start and sets the end to the current moment.
            SelectStartTime = "";
            SelectEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so it stays null and only the base
            // disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A top bar holds the create button, the search box and the date
        /// choices. A fill panel holds the status count bar, the list and the pager at the bottom,
        /// plus a centred loading panel that stays hidden until GetDataList shows it. btnCeate
        /// starts disabled, the pager uses 10 rows per page, and the first list column has width 0,
        /// so it is not shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlExtractApply));
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            this.panel1 = new Panel();
            this.panel4 = new Panel();
            this.lblRefresh = new Label();
            this.rdoAllDay = new RadioButton();
            this.rdoThDay = new RadioButton();
            this.rdoOneDay = new RadioButton();
            this.panelEx1 = new PanelEx();
            this.txtCondition = new TextBox();
            this.btnSelect = new Button();
            this.label1 = new Label();
            this.btnCeate = new Button();
            this.panel2 = new Panel();
            this.panelLoading = new Panel();
            this.lblLoading = new Label();
            this.objectListViewF = new ObjectListView();
            this.columnHeader1 = new OLVColumn();
            this.clmExtractApplyCode = new OLVColumn();
            this.clmTenderProjectCode = new OLVColumn();
            this.clmTenderProjectName = new OLVColumn();
            this.clmNoticeName = new OLVColumn();
            this.clmEvaluationBidTime = new OLVColumn();
            this.clmApplyTime = new OLVColumn();
            this.clmApplyStatues = new OLVColumn();
            this.clmOperate = new OLVColumn();
            this.headerFormatStyle1 = new HeaderFormatStyle();
            this.panel5 = new Panel();
            this.ctrlPage1 = new CtrlPage();
            this.panel3 = new Panel();
            this.labretractNum = new Label();
            this.label5 = new Label();
            this.labOverAuditNum = new Label();
            this.label11 = new Label();
            this.labPassAuditNum = new Label();
            this.label9 = new Label();
            this.labUnSubmiteNum = new Label();
            this.label6 = new Label();
            this.labApplyNum = new Label();
            this.labWaitAuditNum = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((ISupportInitialize)(this.objectListViewF)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(240, 248, 245);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCeate);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(914, 48);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblRefresh);
            this.panel4.Controls.Add(this.rdoAllDay);
            this.panel4.Controls.Add(this.rdoThDay);
            this.panel4.Controls.Add(this.rdoOneDay);
            this.panel4.Location = new Point(521, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(350, 42);
            this.panel4.TabIndex = 8;
            // 
            // lblRefresh
            // 
            this.lblRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblRefresh.Cursor = Cursors.Hand;
            this.lblRefresh.Image = (Image)resources.GetObject("lblRefresh.Image");
            this.lblRefresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new Point(200, 9);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Padding = new Padding(5, 0, 12, 0);
            this.lblRefresh.Size = new Size(80, 28);
            this.lblRefresh.TabIndex = 76;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = ContentAlignment.MiddleRight;
            this.lblRefresh.Visible = false;
            // 
            // rdoAllDay
            // 
            this.rdoAllDay.AutoSize = true;
            this.rdoAllDay.Checked = true;
            this.rdoAllDay.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rdoAllDay.Location = new Point(138, 13);
            this.rdoAllDay.Name = "rdoAllDay";
            this.rdoAllDay.Size = new Size(50, 21);
            this.rdoAllDay.TabIndex = 2;
            this.rdoAllDay.TabStop = true;
            this.rdoAllDay.Text = "全部";
            this.rdoAllDay.UseVisualStyleBackColor = true;
            this.rdoAllDay.CheckedChanged += new EventHandler(this.rdoAllDay_CheckedChanged);
            // 
            // rdoThDay
            // 
            this.rdoThDay.AutoSize = true;
            this.rdoThDay.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rdoThDay.Location = new Point(73, 13);
            this.rdoThDay.Name = "rdoThDay";
            this.rdoThDay.Size = new Size(62, 21);
            this.rdoThDay.TabIndex = 1;
            this.rdoThDay.Text = "近三天";
            this.rdoThDay.UseVisualStyleBackColor = true;
            this.rdoThDay.CheckedChanged += new EventHandler(this.rdoThDay_CheckedChanged);
            // 
            // rdoOneDay
            // 
            this.rdoOneDay.AutoSize = true;
            this.rdoOneDay.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rdoOneDay.Location = new Point(6, 13);
            this.rdoOneDay.Name = "rdoOneDay";
            this.rdoOneDay.Size = new Size(62, 21);
            this.rdoOneDay.TabIndex = 0;
            this.rdoOneDay.Text = "近一天";
            this.rdoOneDay.UseVisualStyleBackColor = true;
            this.rdoOneDay.CheckedChanged += new EventHandler(this.rdoOneDay_CheckedChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.txtCondition);
            this.panelEx1.Controls.Add(this.btnSelect);
            this.panelEx1.Location = new Point(152, 12);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new Padding(1);
            this.panelEx1.Size = new Size(256, 28);
            this.panelEx1.TabIndex = 7;
            // 
            // txtCondition
            // 
            this.txtCondition.BorderStyle = BorderStyle.None;
            this.txtCondition.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtCondition.Location = new Point(3, 5);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new Size(185, 19);
            this.txtCondition.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = Color.FromArgb(217, 217, 217);
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatStyle = FlatStyle.Flat;
            this.btnSelect.Font = new Font("微软雅黑", 10.5F);
            this.btnSelect.ForeColor = Color.Black;
            this.btnSelect.Location = new Point(196, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(59, 26);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5F);
            this.label1.Location = new Point(411, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(107, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "评标开始时间：";
            // 
            // btnCeate
            // 
            this.btnCeate.BackColor = Color.FromArgb(22, 155, 213);
            this.btnCeate.Enabled = false;
            this.btnCeate.FlatStyle = FlatStyle.Flat;
            this.btnCeate.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCeate.ForeColor = Color.White;
            this.btnCeate.Location = new Point(20, 10);
            this.btnCeate.Name = "btnCeate";
            this.btnCeate.Size = new Size(114, 31);
            this.btnCeate.TabIndex = 2;
            this.btnCeate.Text = "创建抽取申请";
            this.btnCeate.UseVisualStyleBackColor = false;
            this.btnCeate.Click += new EventHandler(this.btnCeate_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(240, 248, 245);
            this.panel2.Controls.Add(this.panelLoading);
            this.panel2.Controls.Add(this.objectListViewF);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(914, 501);
            this.panel2.TabIndex = 1;
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = AnchorStyles.None;
            this.panelLoading.BackColor = Color.FromArgb(99, 99, 99);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new Point(260, 189);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new Size(395, 108);
            this.panelLoading.TabIndex = 93;
            this.panelLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = Color.Transparent;
            this.lblLoading.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = Color.White;
            this.lblLoading.Location = new Point(107, 47);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(168, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "正在加载数据，请稍等...";
            // 
            // objectListViewF
            // 
            this.objectListViewF.AllowSelectNullItem = false;
            this.objectListViewF.AlternateRowBackColor = SystemColors.Control;
            this.objectListViewF.BorderStyle = BorderStyle.None;
            this.objectListViewF.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.clmExtractApplyCode,
            this.clmTenderProjectCode,
            this.clmTenderProjectName,
            this.clmNoticeName,
            this.clmEvaluationBidTime,
            this.clmApplyTime,
            this.clmApplyStatues,
            this.clmOperate});
            this.objectListViewF.Dock = DockStyle.Fill;
            this.objectListViewF.Font = new Font("微软雅黑", 9.5F);
            this.objectListViewF.FullRowSelect = true;
            this.objectListViewF.GridLineStyle.HasBottomLine = false;
            this.objectListViewF.GridLineStyle.HasLeftLine = false;
            this.objectListViewF.GridLineStyle.HasRightLine = false;
            this.objectListViewF.GridLineStyle.LineColor = Color.FromArgb(238, 238, 238);
            this.objectListViewF.HeaderFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.objectListViewF.HeaderFormatStyle = this.headerFormatStyle1;
            this.objectListViewF.HeaderMaximumHeight = 35;
            this.objectListViewF.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.objectListViewF.HeaderUsesThemes = false;
            this.objectListViewF.HighlightBackgroundColor = Color.FromArgb(233, 243, 251);
            this.objectListViewF.HighlightForegroundColor = Color.FromArgb(93, 154, 248);
            this.objectListViewF.Location = new Point(0, 38);
            this.objectListViewF.Name = "objectListViewF";
            this.objectListViewF.OwnerDraw = true;
            this.objectListViewF.RowHeight = 30;
            this.objectListViewF.ShowGroups = false;
            this.objectListViewF.ShowItemToolTips = true;
            this.objectListViewF.Size = new Size(914, 418);
            this.objectListViewF.TabIndex = 3;
            this.objectListViewF.UseAlternatingBackColors = true;
            this.objectListViewF.UseCompatibleStateImageBehavior = false;
            this.objectListViewF.UseCustomSelectionColors = true;
            this.objectListViewF.View = View.Details;
            this.objectListViewF.CellClick += new EventHandler<CellClickEventArgs>(this.objectListViewF_CellClick);
            this.objectListViewF.CellOver += new EventHandler<CellOverEventArgs>(this.objectListViewF_CellOver);
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // clmExtractApplyCode
            // 
            this.clmExtractApplyCode.AspectName = "ExtractApplyCode";
            this.clmExtractApplyCode.CellPadding = null;
            this.clmExtractApplyCode.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmExtractApplyCode.MinimumWidth = 110;
            this.clmExtractApplyCode.Text = "抽取申请编号";
            this.clmExtractApplyCode.TextAlign = HorizontalAlignment.Center;
            this.clmExtractApplyCode.Width = 110;
            // 
            // clmTenderProjectCode
            // 
            this.clmTenderProjectCode.AspectName = "TenderProjectCode";
            this.clmTenderProjectCode.CellPadding = null;
            this.clmTenderProjectCode.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmTenderProjectCode.MinimumWidth = 110;
            this.clmTenderProjectCode.Text = "招标项目编号";
            this.clmTenderProjectCode.TextAlign = HorizontalAlignment.Center;
            this.clmTenderProjectCode.Width = 120;
            // 
            // clmTenderProjectName
            // 
            this.clmTenderProjectName.AspectName = "TenderProjectName";
            this.clmTenderProjectName.CellPadding = null;
            this.clmTenderProjectName.FillsFreeSpace = true;
            this.clmTenderProjectName.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmTenderProjectName.MinimumWidth = 110;
            this.clmTenderProjectName.Text = "招标项目名称";
            this.clmTenderProjectName.TextAlign = HorizontalAlignment.Center;
            this.clmTenderProjectName.Width = 120;
            // 
            // clmNoticeName
            // 
            this.clmNoticeName.AspectName = "NoticeName";
            this.clmNoticeName.CellPadding = null;
            this.clmNoticeName.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmNoticeName.MinimumWidth = 110;
            this.clmNoticeName.Text = "公告名称";
            this.clmNoticeName.TextAlign = HorizontalAlignment.Center;
            this.clmNoticeName.Width = 125;
            // 
            // clmEvaluationBidTime
            // 
            this.clmEvaluationBidTime.AspectName = "EvaluationBidTime";
            this.clmEvaluationBidTime.CellPadding = null;
            this.clmEvaluationBidTime.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmEvaluationBidTime.MinimumWidth = 110;
            this.clmEvaluationBidTime.Text = "评标开始时间";
            this.clmEvaluationBidTime.TextAlign = HorizontalAlignment.Center;
            this.clmEvaluationBidTime.Width = 120;
            // 
            // clmApplyTime
            // 
            this.clmApplyTime.AspectName = "ApplyTime";
            this.clmApplyTime.CellPadding = null;
            this.clmApplyTime.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmApplyTime.MinimumWidth = 110;
            this.clmApplyTime.Text = "申请时间";
            this.clmApplyTime.TextAlign = HorizontalAlignment.Center;
            this.clmApplyTime.Width = 110;
            // 
            // clmApplyStatues
            // 
            this.clmApplyStatues.AspectName = "ApplyStatues";
            this.clmApplyStatues.CellPadding = null;
            this.clmApplyStatues.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmApplyStatues.MinimumWidth = 50;
            this.clmApplyStatues.Text = "状态";
            this.clmApplyStatues.TextAlign = HorizontalAlignment.Center;
            this.clmApplyStatues.Width = 90;
            // 
            // clmOperate
            // 
            this.clmOperate.AspectName = "CurrentRate";
            this.clmOperate.CellPadding = null;
            this.clmOperate.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmOperate.MinimumWidth = 110;
            this.clmOperate.Text = "操作";
            this.clmOperate.TextAlign = HorizontalAlignment.Center;
            this.clmOperate.Width = 120;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStateStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ctrlPage1);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(0, 456);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(914, 45);
            this.panel5.TabIndex = 2;
            // 
            // ctrlPage1
            // 
            this.ctrlPage1.CurrentPageNumber = 0;
            this.ctrlPage1.Dock = DockStyle.Fill;
            this.ctrlPage1.Location = new Point(0, 0);
            this.ctrlPage1.Name = "ctrlPage1";
            this.ctrlPage1.PageCount = 0;
            this.ctrlPage1.PageSize = 10;
            this.ctrlPage1.RecordCount = 0;
            this.ctrlPage1.Size = new Size(914, 45);
            this.ctrlPage1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.labretractNum);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.labOverAuditNum);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.labPassAuditNum);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.labUnSubmiteNum);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.labApplyNum);
            this.panel3.Controls.Add(this.labWaitAuditNum);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(914, 38);
            this.panel3.TabIndex = 0;
            // 
            // labretractNum
            // 
            this.labretractNum.AutoSize = true;
            this.labretractNum.Font = new Font("微软雅黑", 10.5F);
            this.labretractNum.ForeColor = Color.Blue;
            this.labretractNum.Location = new Point(646, 9);
            this.labretractNum.Name = "labretractNum";
            this.labretractNum.Size = new Size(17, 20);
            this.labretractNum.TabIndex = 11;
            this.labretractNum.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 10.5F);
            this.label5.ForeColor = Color.Blue;
            this.label5.Location = new Point(576, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(51, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "已撤回";
            // 
            // labOverAuditNum
            // 
            this.labOverAuditNum.AutoSize = true;
            this.labOverAuditNum.Font = new Font("微软雅黑", 10.5F);
            this.labOverAuditNum.ForeColor = Color.Blue;
            this.labOverAuditNum.Location = new Point(541, 10);
            this.labOverAuditNum.Name = "labOverAuditNum";
            this.labOverAuditNum.Size = new Size(17, 20);
            this.labOverAuditNum.TabIndex = 9;
            this.labOverAuditNum.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 10.5F);
            this.label11.ForeColor = Color.Blue;
            this.label11.Location = new Point(444, 10);
            this.label11.Name = "label11";
            this.label11.Size = new Size(79, 20);
            this.label11.TabIndex = 8;
            this.label11.Text = "审核不通过";
            // 
            // labPassAuditNum
            // 
            this.labPassAuditNum.AutoSize = true;
            this.labPassAuditNum.Font = new Font("微软雅黑", 10.5F);
            this.labPassAuditNum.ForeColor = Color.Blue;
            this.labPassAuditNum.Location = new Point(404, 10);
            this.labPassAuditNum.Name = "labPassAuditNum";
            this.labPassAuditNum.Size = new Size(17, 20);
            this.labPassAuditNum.TabIndex = 7;
            this.labPassAuditNum.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 10.5F);
            this.label9.ForeColor = Color.Blue;
            this.label9.Location = new Point(318, 10);
            this.label9.Name = "label9";
            this.label9.Size = new Size(65, 20);
            this.label9.TabIndex = 6;
            this.label9.Text = "审核通过";
            // 
            // labUnSubmiteNum
            // 
            this.labUnSubmiteNum.AutoSize = true;
            this.labUnSubmiteNum.Font = new Font("微软雅黑", 10.5F);
            this.labUnSubmiteNum.ForeColor = Color.Blue;
            this.labUnSubmiteNum.Location = new Point(185, 9);
            this.labUnSubmiteNum.Name = "labUnSubmiteNum";
            this.labUnSubmiteNum.Size = new Size(17, 20);
            this.labUnSubmiteNum.TabIndex = 5;
            this.labUnSubmiteNum.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 10.5F);
            this.label6.ForeColor = Color.Blue;
            this.label6.Location = new Point(121, 9);
            this.label6.Name = "label6";
            this.label6.Size = new Size(51, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "未提交";
            // 
            // labApplyNum
            // 
            this.labApplyNum.AutoSize = true;
            this.labApplyNum.Font = new Font("微软雅黑", 10.5F);
            this.labApplyNum.ForeColor = Color.Blue;
            this.labApplyNum.Location = new Point(89, 9);
            this.labApplyNum.Name = "labApplyNum";
            this.labApplyNum.Size = new Size(17, 20);
            this.labApplyNum.TabIndex = 3;
            this.labApplyNum.Text = "0";
            // 
            // labWaitAuditNum
            // 
            this.labWaitAuditNum.AutoSize = true;
            this.labWaitAuditNum.Font = new Font("微软雅黑", 10.5F);
            this.labWaitAuditNum.ForeColor = Color.Blue;
            this.labWaitAuditNum.Location = new Point(284, 10);
            this.labWaitAuditNum.Name = "labWaitAuditNum";
            this.labWaitAuditNum.Size = new Size(17, 20);
            this.labWaitAuditNum.TabIndex = 2;
            this.labWaitAuditNum.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10.5F);
            this.label3.ForeColor = Color.Blue;
            this.label3.Location = new Point(221, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(51, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "待审核";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10.5F);
            this.label2.ForeColor = Color.Blue;
            this.label2.Location = new Point(19, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "抽取申请";
            // 
            // CtrlExtractApply
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "CtrlExtractApply";
            this.Size = new Size(914, 549);
            this.Load += new EventHandler(this.CtrlExtractApply_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((ISupportInitialize)(this.objectListViewF)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private Panel panel2;
        private TextBox txtCondition;
        private Button btnCeate;
        private Button btnSelect;
        private Label label1;
        private Panel panel3;
        private Panel panel5;
        private Label label2;
        private Label labOverAuditNum;
        private Label label11;
        private Label labPassAuditNum;
        private Label label9;
        private Label labUnSubmiteNum;
        private Label label6;
        private Label labApplyNum;
        private Label labWaitAuditNum;
        private Label label3;
        private ObjectListView objectListViewF;
        private OLVColumn columnHeader1;
        private OLVColumn clmExtractApplyCode;
        private OLVColumn clmTenderProjectCode;
        private OLVColumn clmTenderProjectName;
        private OLVColumn clmNoticeName;
        private OLVColumn clmEvaluationBidTime;
        private OLVColumn clmApplyTime;
        private OLVColumn clmApplyStatues;
        private OLVColumn clmOperate;
        /// <summary>
        /// Holds the page number and page size that GetDataList reads, and its RecordCount is set
        /// from the server's total after each load.
        /// </summary>
        private CtrlPage ctrlPage1;
        private HeaderFormatStyle headerFormatStyle1;
        private Panel panelLoading;
        private Label lblLoading;
        private PanelEx panelEx1;
        private Panel panel4;
        private RadioButton rdoAllDay;
        private RadioButton rdoThDay;
        private RadioButton rdoOneDay;
        private Label lblRefresh;
        /// <summary>
        /// These count labels are filled from the view's counts for each status on every load, and
        /// they stay at 0 until the first load succeeds.
        /// </summary>
        private Label labretractNum;
        private Label label5;
    }
}
