/*
 * Keeps one content view at a time in panelExMain and a breadcrumb trail of labels in panelNav,
 * backed by the static NavList. Clicking the expert-service labels or the refresh label queries
 * the library service status on a worker thread. Inside Invoke it then shows either
 * CtrlExpertExtract or NoOpen. Child views raise events that FrmMain handles by clearing
 * panelExMain and adding the next view; the print and detail screens first park the current view
 * in a hidden temp panel so their return handlers can put it back. Clicking a breadcrumb label
 * calls a public FrmMain method by name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ExpertLib.Model;
using ExpertLib.Views.ProjectExtractService;
using ExpertLib.Views;
using System.Threading;
using Newtonsoft.Json;
using ExpertLib.Model.ExpertMeetService.WebService;
using ExpertLib.Model.ExpertMeetService.Credit;
using WELRITEC.ExpertLibraryService.Model;
using WELRITEC.ExpertLibraryService;
using ExpertLib.Views.ExtractInfo;
using WELRITEC.BaseModel.User;
using ExpertLib.View;
using WELRITEC.ExpertLibrary.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.ExpertLibrary;
using Comm.Controls.VCL;
using WELRITEC.GlobalTimer;


namespace ExpertLib
{
    public partial class FrmMain : Form
    {
        #region 属性 

        /// <summary>
        /// 返回上一个界面
        /// </summary>
        public event EventHandler ReturnLastFrom;

        /// <summary>
        /// 记录访问历史数组
        /// </summary>
        public static List<ExpertLibLoction> _ExpertLibLoctionOpenList = new List<ExpertLibLoction>() { };

        XmlOperation _XmlOperation = new XmlOperation();

        //专家库未开通时传递的数据
        private List<ExpertLibLoction> _NoExpertLibLoctionList = new List<ExpertLibLoction>();

        //专家库开通时传递的数据
        private ExpertLibLoction _ExpertLibLoction = new ExpertLibLoction();

        XmlOperation _xmloperation = new XmlOperation();

        //打印页面切换时暂存的界面
        private Panel panelPrintViewtemp;

        //申请详情切换时暂存的界面
        private Panel panelApplyDetailtemp;

        //用户信息
        public static UserInfo _userInfo = new UserInfo();

        //导航列表
        public static List<NavModel> NavList = new List<NavModel>();

        //提取申请列表页数
        public static int ApplyPageNo = 1;

        //提取结果列表页数
        public static int ResultPageNo = 1;

        //打印列表页数
        public static int PrintPageNo = 1;

        #endregion

        #region 构造函数

        /// <summary>
        /// _userInfo is static, so every FrmMain instance and every later status query uses the
        /// user passed to the most recently constructed form.
        /// </summary>
        public FrmMain(UserInfo userInfo)
        {
            InitializeComponent();
            _userInfo = userInfo;

        }

        #region

        /// <summary>
        /// Raised by NoOpen; "labMyExpertLib" is not "labApplyExtract", so it falls through to the
        /// CtrlExpertLibservice branch of the dispatcher below.
        /// </summary>
        private void noOpen_delopenLibEvent()
        {
            ctrlExpertExtract_btnDelegateEvent("labMyExpertLib");
        }

        #endregion

        #region 委托

        /// <summary>
        /// Only the exact string "labApplyExtract" shows the extraction notice; any other value,
        /// null included, is passed to a new CtrlExpertLibservice. The six handlers wired here are
        /// the same set wired in frmCreateExpertApply_labExtractApplyEvent, so both places must
        /// change together. This method is public, so breadcrumb entries can name it and reach it
        /// through reflection.
        /// </summary>
        public void ctrlExpertExtract_btnDelegateEvent(string str)
        {
            if (str == "labApplyExtract") //申请抽取
            {
                panelExMain.Controls.Clear();
                CtrlExtractNotice ctrl = new CtrlExtractNotice();
                ctrl.labDelegateEvent+=new CtrlExtractNotice.labDelegate(ctrlExtractNotice_labDelegateEvent);
                ctrl.Dock = DockStyle.Fill;
                panelExMain.Controls.Add(ctrl);

            }
            else
            {
                CtrlExpertLibservice ctrlExpert = new CtrlExpertLibservice(str);
                ctrlExpert.EventNav += new CtrlExpertLibservice.NavOperate(NavAdd);
                ctrlExpert.CtrlExpertLibserviceEdierDelegateEvent += new CtrlExpertLibservice.CtrlExpertLibserviceEdierDelegate(ctrlExpertLibservice_CtrlEditorDelegateEven);
                ctrlExpert.CtrlviewDelegateEvent += new CtrlExpertLibservice.CtrlviewDelegate(ctrlExpertLibservice_CtrlviewDelegateEvent);
                ctrlExpert.btnResultserviceDelegateEvent += new CtrlExpertLibservice.btnResultserviceDelegate(ctrlExpertLibservice_btnResultserviceDelegateEvent);
                ctrlExpert.btnPrintserviceDelegateEvent += new CtrlExpertLibservice.btnPrintserviceDelegate(ctrlExpertLibservice_btnPrintserviceDelegateEvent);
                ctrlExpert.CtrlCreateApplyDelegateEvent += new CtrlExpertLibservice.CtrlCreateApplyDelegate(ctrlExpertLibservice_CtrlCreateApplyDelegateEvent);
                panelExMain.Controls.Clear();
                ctrlExpert.Dock = DockStyle.Fill;
                panelExMain.Controls.Add(ctrlExpert);

            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="applyid"></param>
        public void ctrlExpertLibservice_btnPrintserviceDelegateEvent(string applyid)
        {
            // Parks the current view: adding panelExMain.Controls[0] to another parent takes it
            // out of panelExMain, so the Clear below does not drop it. panelExMain must hold a
            // view at this point, otherwise Controls[0] throws. A new panel replaces any view
            // parked here earlier.
            panelPrintViewtemp = new Panel();
            panelPrintViewtemp.Visible = false;
            panelPrintViewtemp.Dock = DockStyle.Fill;
            panelPrintViewtemp.Controls.Add(panelExMain.Controls[0]);
            panelExMain.Controls.Clear();
            ExtractResultPrintView frmApplyDetail = new ExtractResultPrintView(applyid);
            frmApplyDetail.delResultApplyDetailEvent += new ExtractResultPrintView.delResultApplyDetail(frm_delResultApplyDetailEvent);
            frmApplyDetail.ReturnEvent += new ExtractResultPrintView.delReturn(frm_ReturnEvent);
            frmApplyDetail.Dock = DockStyle.Fill;
            // A Form can only be added to a control collection when TopLevel is false; adding a
            // top-level form throws.
            frmApplyDetail.TopLevel = false;
            frmApplyDetail.Show();
            panelExMain.Controls.Add(frmApplyDetail);
        }

        /// <summary>
        /// The hosted controls are copied into an array before Clear so they can still be reached
        /// afterwards. Dispose is queued with BeginInvoke rather than called at once, because this
        /// handler runs from inside the print view's own ReturnEvent. The parked view is then moved
        /// back. When the trail has exactly two entries, the second is removed. Any failure, such
        /// as nothing having been parked, is shown in a message box.
        /// </summary>
        private void frm_ReturnEvent()
        {
            try
            {
                Control[] hosted = panelExMain.Controls.Cast<Control>().ToArray();
                panelExMain.Controls.Clear();
                foreach (Control c in hosted)
                {
                    this.BeginInvoke(new MethodInvoker(c.Dispose));
                }
                panelExMain.Controls.Add(panelPrintViewtemp.Controls[0]);
                panelPrintViewtemp.Controls.Clear();
                if (NavList.Count == 2)
                {
                    panelNav.Controls.RemoveByKey(NavList[1].LabelName);
                    NavList.RemoveAt(1);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "提示");
            }
        }

        /// <summary>
        /// Same restore as frm_ReturnEvent, but it takes the view from panelApplyDetailtemp, and
        /// the detail view it removes is only cleared from panelExMain, with no Dispose queued.
        /// </summary>
        private void frm_ApplyDetailReturnEvent()
        {
            try
            {
                panelExMain.Controls.Clear();
                panelExMain.Controls.Add(panelApplyDetailtemp.Controls[0]);
                panelApplyDetailtemp.Controls.Clear();
                if (NavList.Count == 2)
                {
                    panelNav.Controls.RemoveByKey(NavList[1].LabelName);
                    NavList.RemoveAt(1);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "提示");
            }
        }

        /// <summary>
        /// 结果打印页面
        /// </summary>
        /// <param name="applyid"></param>
        public void ctrlExpertLibservice_btnResultserviceDelegateEvent(string applyid)
        {
            // Parks the current view and shows ExtractResultPrintView in the same way as the print
            // handler. Show does not block, so the DialogResult check below only sees a value the
            // view set while it was being created and shown. In that case Cancel puts the parked
            // view straight back and empties the temp panel.
            panelPrintViewtemp = new Panel();
            panelPrintViewtemp.Visible = false;
            panelPrintViewtemp.Dock = DockStyle.Fill;
            panelPrintViewtemp.Controls.Add(panelExMain.Controls[0]);
            panelExMain.Controls.Clear();
            ExtractResultPrintView frmApplyDetail = new ExtractResultPrintView(applyid);
            frmApplyDetail.ReturnEvent += new ExtractResultPrintView.delReturn(frm_ReturnEvent);
            frmApplyDetail.delResultApplyDetailEvent += new ExtractResultPrintView.delResultApplyDetail(frm_delResultApplyDetailEvent);
            frmApplyDetail.Dock = DockStyle.Fill;
            frmApplyDetail.TopLevel = false;
            frmApplyDetail.Show();
            panelExMain.Controls.Add(frmApplyDetail);
            if (frmApplyDetail.DialogResult == DialogResult.Cancel)
            {
                panelExMain.Controls.Clear();
                panelExMain.Controls.Add(panelPrintViewtemp.Controls[0]);
                panelPrintViewtemp.Controls.Clear();
            }

        }

        /// <summary>
        /// Opened from the print view. It uses panelApplyDetailtemp, not panelPrintViewtemp, so two
        /// levels can be parked at once. For example, list → print → detail keeps the list in
        /// panelPrintViewtemp and the print view in panelApplyDetailtemp. Returning from the detail
        /// view restores the print view, and returning from the print view then restores the list.
        /// </summary>
        private void frm_delResultApplyDetailEvent(string applyId)
        {
            panelApplyDetailtemp = new Panel();
            panelApplyDetailtemp.Visible = false;
            panelApplyDetailtemp.Dock = DockStyle.Fill;
            panelApplyDetailtemp.Controls.Add(panelExMain.Controls[0]);
            panelExMain.Controls.Clear();
            FrmExtractApplyDetail frmApplyDetail = new FrmExtractApplyDetail(applyId);
            frmApplyDetail.DetailReturnEvent += new FrmExtractApplyDetail.delDetailReturn(frm_ApplyDetailReturnEvent);
            frmApplyDetail.Dock = DockStyle.Fill;
            frmApplyDetail.TopLevel = false;
            frmApplyDetail.Show();
            panelExMain.Controls.Add(frmApplyDetail);
        }

        /// <summary>
        /// Opens the apply-detail view from the listing. It parks the listing in
        /// panelApplyDetailtemp, and frm_ApplyDetailReturnEvent later restores it.
        /// </summary>
        public void ctrlExpertLibservice_CtrlviewDelegateEvent(string str)
        {
            panelApplyDetailtemp = new Panel();
            panelApplyDetailtemp.Visible = false;
            panelApplyDetailtemp.Dock = DockStyle.Fill;
            panelApplyDetailtemp.Controls.Add(panelExMain.Controls[0]);
            panelExMain.Controls.Clear();
            FrmExtractApplyDetail frmApplyDetail = new FrmExtractApplyDetail(str);
            frmApplyDetail.DetailReturnEvent += new FrmExtractApplyDetail.delDetailReturn(frm_ApplyDetailReturnEvent);
            frmApplyDetail.Dock = DockStyle.Fill;
            frmApplyDetail.TopLevel = false;
            frmApplyDetail.Show();
            panelExMain.Controls.Add(frmApplyDetail);
        }

        /// <summary>
        /// Opens an existing apply for editing, with null project and apply info and only the id.
        /// Nothing is parked, so the way back is the form's labExtractApplyEvent, which builds a
        /// fresh listing.
        /// </summary>
        public void ctrlExpertLibservice_CtrlEditorDelegateEven(string Applyid)
        {
            panelExMain.Controls.Clear();
            FrmCreateExpertApply frmCreateExpertApply = new FrmCreateExpertApply(null, null, Applyid);
            frmCreateExpertApply.labExtractApplyEvent += new FrmCreateExpertApply.DelapplyOver(frmCreateExpertApply_labExtractApplyEvent);
            frmCreateExpertApply.Dock = DockStyle.Fill;
            frmCreateExpertApply.TopLevel = false;
            frmCreateExpertApply.Show();
            panelExMain.Controls.Add(frmCreateExpertApply);
        }

        /// <summary>
        /// Rebuilds the listing from the string the create/edit form passes back. It wires the same
        /// handlers as the non-"labApplyExtract" branch of ctrlExpertExtract_btnDelegateEvent.
        /// </summary>
        private void frmCreateExpertApply_labExtractApplyEvent(string str)
        {
            CtrlExpertLibservice ctrlExpert = new CtrlExpertLibservice(str);
            ctrlExpert.EventNav += new CtrlExpertLibservice.NavOperate(NavAdd);
            ctrlExpert.CtrlExpertLibserviceEdierDelegateEvent += new CtrlExpertLibservice.CtrlExpertLibserviceEdierDelegate(ctrlExpertLibservice_CtrlEditorDelegateEven);
            ctrlExpert.CtrlviewDelegateEvent += new CtrlExpertLibservice.CtrlviewDelegate(ctrlExpertLibservice_CtrlviewDelegateEvent);
            ctrlExpert.btnResultserviceDelegateEvent += new CtrlExpertLibservice.btnResultserviceDelegate(ctrlExpertLibservice_btnResultserviceDelegateEvent);
            ctrlExpert.btnPrintserviceDelegateEvent += new CtrlExpertLibservice.btnPrintserviceDelegate(ctrlExpertLibservice_btnPrintserviceDelegateEvent);
            ctrlExpert.CtrlCreateApplyDelegateEvent += new CtrlExpertLibservice.CtrlCreateApplyDelegate(ctrlExpertLibservice_CtrlCreateApplyDelegateEvent);
            panelExMain.Controls.Clear();
            ctrlExpert.Dock = DockStyle.Fill;
            panelExMain.Controls.Add(ctrlExpert);


        }

        /// <summary>
        /// Replaces the current view with the extraction notice, as the "labApplyExtract" case of
        /// the dispatcher does.
        /// </summary>
        private void ctrlExpertLibservice_CtrlCreateApplyDelegateEvent()
        {
            panelExMain.Controls.Clear();
            CtrlExtractNotice ctrl = new CtrlExtractNotice();
            ctrl.labDelegateEvent += new CtrlExtractNotice.labDelegate(ctrlExtractNotice_labDelegateEvent);
            ctrl.Dock = DockStyle.Fill;
            panelExMain.Controls.Add(ctrl);

        }

        /// <summary>
        /// The view swap is wrapped in Invoke so this handler may be raised from a non-UI thread.
        /// Invoke blocks the raising thread until the new create form is in place. Both info
        /// objects are passed to FrmCreateExpertApply as received, with a null apply id.
        /// </summary>
        public void ctrlExtractNotice_labDelegateEvent(BidProjectInfo bidProjectInfo,ExtractApplyInfo extractApplyInfo)
        {
            MethodInvoker mi = delegate()
            {
                panelExMain.Controls.Clear();
                FrmCreateExpertApply frmCreateExpertApply = new FrmCreateExpertApply(bidProjectInfo, extractApplyInfo, null);
                frmCreateExpertApply.labExtractApplyEvent += new FrmCreateExpertApply.DelapplyOver(frmCreateExpertApply_labExtractApplyEvent);
                frmCreateExpertApply.Dock = DockStyle.Fill;
                frmCreateExpertApply.TopLevel = false;
                frmCreateExpertApply.Show();
                panelExMain.Controls.Add(frmCreateExpertApply);
            };
            this.Invoke(mi);

        }


        #endregion

        #region 专家库开通状态

        /// <summary>
        /// Runs on a worker thread started by lblRefresh_Click or labExpertService_Click. Only the
        /// service call runs off the UI thread; every control change happens inside Invoke. A
        /// ServiceStatus of "1" shows CtrlExpertExtract; any other value shows NoOpen with a status
        /// text and flag derived from ServiceApplyStatus. On success the breadcrumb trail is then
        /// cleared. On failure the returned Info text is shown instead.
        /// </summary>
        private void getExpertLibraryServiceStatus()
        {
            LibraryServiceStatus libraryServiceStatus = new LibraryServiceStatus();
            string Info = "";
            // The status object and the Info message come back through the ref parameters, and the
            // bool tells which of the two to use.
            bool outresult = FrmMainControl.FrmMainControlManager().getExpertLibraryServiceStatus(_userInfo.LoginAccount, _userInfo.AccessToken,
                _userInfo.LoginAccountPassword, _userInfo.OrgCode, "", ref libraryServiceStatus, ref Info);
            if (outresult)
            {
                MethodInvoker mi = delegate()
                {
                    _ExpertLibLoction.ServiceEndTime = libraryServiceStatus.ServiceEndTime;
                    _ExpertLibLoction.ServiceStartTime = libraryServiceStatus.ServiceStartTime;
                    _ExpertLibLoction.ServiceStatus = libraryServiceStatus.ServiceStatus;
                    _ExpertLibLoction.ServiceApplyAuditOpinion = libraryServiceStatus.ServiceApplyAuditOpinion;
                    _ExpertLibLoction.Status = libraryServiceStatus.ServiceApplyStatus;

                    if (libraryServiceStatus.ServiceStatus == "1")
                    {
                        #region 已开通

                            // The refresh label is hidden while the library is open and shown
                            // otherwise. NoOpen can change this later through delDelRefreshEvent.
                            lblRefresh.Visible = false;
                            CtrlExpertExtract ctrlExpertExtract = new CtrlExpertExtract(_ExpertLibLoction, _ExpertLibLoction);
                            ctrlExpertExtract.btnDelegateEvent += new CtrlExpertExtract.btnDelegate(ctrlExpertExtract_btnDelegateEvent);
                            ctrlExpertExtract.EventNav += new CtrlExpertExtract.NavOperate(NavAdd);
                            panelExMain.Controls.Clear();
                            ctrlExpertExtract.Dock = DockStyle.Fill;
                            panelExMain.Controls.Add(ctrlExpertExtract);

                        #endregion

                    }
                    else {
                        lblRefresh.Visible = true;

                        #region 未开通

                        #region

                        // Maps ServiceApplyStatus to the text and flag given to NoOpen. Null or
                        // empty, or any unlisted code, gives "申请开通" with true. "00" and "01" give
                        // "已提交审核" with false. "02" gives "审核通过" with false, unless the service has
                        // already ended. "03" gives "审核不通过" with true.
                        string StatusStr = "申请开通";
                        bool bl = true;
                        if (!string.IsNullOrEmpty(libraryServiceStatus.ServiceApplyStatus))
                        {
                            if (libraryServiceStatus.ServiceApplyStatus == "00")//草稿
                            {
                                StatusStr = "已提交审核";
                                bl = false;
                            }
                            else if (libraryServiceStatus.ServiceApplyStatus == "01")//审核
                            {
                                StatusStr = "已提交审核";
                                bl = false;
                            }
                            else if (libraryServiceStatus.ServiceApplyStatus == "02")//通过
                            {
                                StatusStr = "审核通过";
                                bl = false;
                                // An approval whose end time is before the current server time
                                // counts as lapsed. For example, status "02" with an end time
                                // yesterday gives "申请开通" and true again. A null end time converts
                                // to DateTime.MinValue and so counts as lapsed; text that cannot
                                // be parsed makes Convert.ToDateTime throw.
                                if (GlobalTimer._ServerTime > Convert.ToDateTime(libraryServiceStatus.ServiceEndTime))
                                {
                                    StatusStr = "申请开通";
                                    bl = true;
                                }
                            }
                            else if (libraryServiceStatus.ServiceApplyStatus == "03")//不通过
                            {
                                StatusStr = "审核不通过";
                                bl = true;
                            }
                            else {
                                StatusStr = "申请开通";
                                bl = true;
                            }
                        }

                        #endregion

                        NoOpen no = new NoOpen(StatusStr, bl);
                        no.delDelRefreshEvent += new NoOpen.DelRefresh(noOpen_delDelRefreshEvent);
                        panelExMain.Controls.Clear();
                        no.delopenLibEvent += new NoOpen.DelopenLib(noOpen_delopenLibEvent);
                        no.EventNav += new NoOpen.NavOperate(NavAdd);
                        no.Dock = DockStyle.Fill;
                        panelExMain.Controls.Add(no);
                        #endregion
                    }

                    // Removes entries from the last index down, so each index stays valid while
                    // items are removed. Every label is found by the Name stored in its NavModel.
                    for (int i = NavList.Count - 1; i >= 0; i--)
                    {
                        panelNav.Controls.RemoveByKey(NavList[i].LabelName);
                        NavList.RemoveAt(i);
                    }
                };
                this.Invoke(mi);
            }
            else
            {
                MethodInvoker mi = delegate()
                {
                    MessageBox.Show("获取专家库信息失败" + Info, "提示");
                };
                this.Invoke(mi);
            }
        }

        /// <summary>
        /// 刷新专家库是否显示
        /// </summary>
        /// <param name="isview"></param>
        private void noOpen_delDelRefreshEvent(bool isview)
        {
            // Marshals to the UI thread, because NoOpen may raise this from another thread.
            MethodInvoker mi = delegate()
            {
                lblRefresh.Visible = isview;
            };
            this.Invoke(mi);
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // A new thread is started on every click, so the service call does not block the form.
            System.Threading.Thread threadExpert = new System.Threading.Thread(getExpertLibraryServiceStatus);
            threadExpert.Start();
        }

        /// <summary>
        /// 判断是否开通专家库
        /// </summary>
        /// <returns></returns>
        public void labExpertService_Click(object sender, EventArgs e)
        {
            // Also handles labExpert's click, as the designer wires both labels here. The trail is
            // cleared at once on the UI thread. The worker's own clearing runs through Invoke, so
            // it cannot interleave with this loop and runs only after this handler returns.
            labExpert.BackColor = Color.Green;
            System.Threading.Thread threadExpert = new System.Threading.Thread(getExpertLibraryServiceStatus);
            threadExpert.Start();
            if (NavList.Count > 0)
            {
                for (int i = NavList.Count - 1; i >= 0; i--)
                {
                    panelNav.Controls.RemoveByKey(NavList[i].LabelName);
                    NavList.RemoveAt(i);
                }
            }

        }

        #region 导航
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="labelText"></param>
        /// <param name="MethodName"></param>
        /// <param name="Parameters"></param>
        /// <param name="Level"></param>
        public void NavAdd(string labelText, string MethodName, List<object> Parameters, int Level)
        {
            // Level is a 1-based depth. Above the current count, one entry is appended at the next
            // index, even for a larger jump: Level 5 with one entry adds lab1. Below the count,
            // entries from index Level onward are removed and nothing is added: with lab0 and
            // lab1, Level 1 leaves lab0. Equal to the count, the last entry is replaced by a new
            // one with the same name. When the trail is empty, Level 0 takes that last branch and
            // NavList[-1] throws.
            if (Level > NavList.Count)
            {
                NavModel NM = new NavModel();
                // Names are "lab" plus the list index at insertion. Every removal in this class
                // takes entries from the tail, so each entry's name always matches its position.
                NM.LabelName = "lab" + NavList.Count.ToString();
                NM.LabelText = labelText;
                NM.MethodName = MethodName;
                NM.Parameters = Parameters;
                Label labelNav = new Label();
                labelNav.Name = "lab" + NavList.Count.ToString();
                labelNav.Text = ">  " + labelText;
                labelNav.Click += new EventHandler(lab_Click);
                labelNav.ForeColor = Color.SteelBlue;
                labelNav.Font = new System.Drawing.Font("Microsoft YaHei", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                labelNav.Anchor = AnchorStyles.None;
                labelNav.AutoSize = true;
                labelNav.Top = 8;
                labelNav.Cursor = Cursors.Hand;
                NavList.Add(NM);
                panelNav.Controls.Add(labelNav);
            }
            else if (Level < NavList.Count)
            {
                for (int i = NavList.Count - 1; i >= Level; i--)
                {
                    panelNav.Controls.RemoveByKey(NavList[i].LabelName);
                    NavList.RemoveAt(i);
                }
            }
            else if (Level == NavList.Count)
            {
                panelNav.Controls.RemoveByKey(NavList[NavList.Count - 1].LabelName);
                NavList.RemoveAt(NavList.Count - 1);

                NavModel NM = new NavModel();
                NM.LabelName = "lab" + NavList.Count.ToString();
                NM.LabelText = labelText;
                NM.MethodName = MethodName;
                NM.Parameters = Parameters;
                Label labelNav = new Label();
                labelNav.Name = "lab" + NavList.Count.ToString();
                labelNav.Text = ">  " + labelText;
                labelNav.Click += new EventHandler(lab_Click);
                labelNav.ForeColor = Color.SteelBlue;
                labelNav.Font = new System.Drawing.Font("Microsoft YaHei", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                labelNav.Anchor = AnchorStyles.None;
                labelNav.AutoSize = true;
                labelNav.Top = 8;
                labelNav.Cursor = Cursors.Hand;
                NavList.Add(NM);
                panelNav.Controls.Add(labelNav);
            }

        }

        /// <summary>
        /// 导航点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void lab_Click(object sender, EventArgs e)
        {
            // Finds the entry for the clicked label and calls the FrmMain method it names, passing
            // the stored Parameters. Type.GetMethod(string) finds only public methods, and the
            // argument count and types must match the stored list. A missing name leaves m null,
            // and the resulting exception, like any other here, ends in the message box.
            try
            {
                Label lab = sender as Label;
                int count = 0;
                foreach (NavModel nm in NavList)
                {
                    if (nm.LabelName == lab.Name)
                    {
                        // An unqualified type name is resolved only in the calling assembly or
                        // mscorlib, so this lookup relies on FrmMain living in the executing
                        // assembly.
                        Type t = Type.GetType("ExpertLib.FrmMain");
                        System.Reflection.MethodInfo m = t.GetMethod(nm.MethodName);
                        object[] objs = nm.Parameters.ToArray();
                        m.Invoke(this, objs);
                        // The invoked method may call NavAdd and change NavList, so the loop stops
                        // right away rather than enumerating a modified list.
                        break;
                    }
                    count++;
                }
                // count is the clicked entry's index, and every later entry is removed. For
                // example, clicking lab1 in lab0..lab3 removes lab3 and lab2. If no entry matched,
                // count equals NavList.Count and nothing is removed.
                for (int i = NavList.Count - 1; i > count; i--)
                {
                    panelNav.Controls.RemoveByKey(NavList[i].LabelName);
                    NavList.RemoveAt(i);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }

        }

        #endregion

        /// <summary>
        /// 返回到上一个界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label1_Click(object sender, EventArgs e)
        { 
            // Passes label1's sender and args to whoever handles ReturnLastFrom; with no
            // subscriber the click does nothing.
            if (ReturnLastFrom != null)
            {
                ReturnLastFrom(sender, e);
            }
            
        }

        /// <summary>
        /// Views are docked to fill, so this padding sets their margin. CtrlExpertExtract fills the
        /// panel edge to edge, and every other view gets 20 px at the sides and 15 px at the top
        /// and bottom.
        /// </summary>
        private void panelExMain_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is CtrlExpertExtract)
            {
                Control ctrl = sender as Control;
                panelExMain.Padding = new Padding(0,0,0,0);

            }
            else
            {
                panelExMain.Padding = new Padding(20,15,20,15);
            }
        }
        #endregion

        #endregion

    }
}
