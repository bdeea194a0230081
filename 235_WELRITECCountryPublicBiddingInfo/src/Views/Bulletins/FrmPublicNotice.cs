using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls;
using ObjectListViewEx;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins {
    /// <summary>
    /// 国家平台公告列表页面
    /// </summary>
    public partial class FrmPublicNotice: Form {

        /// <summary>
        /// 招标项目操作方式
        /// </summary>
        private BidProgectOperate _bidProgectOperate;

        /// <summary>
        /// 当前信息类型（-1：全部，0：项目列表，1：招标投标邀请书，2：资格预审公告，3：中标候选人公示_开标公示...）
        /// </summary>
        private string _currentTypeStr {
            // The numeric value of the NoticeType enum, as a string, is what LoadData sends to the
            // server as the type filter.
            get { return ((int) _currentType).ToString() ?? ""; }
        }

        /// <summary>
        /// 刷新面板中的窗体
        /// </summary>
        public event RefreshForm RefreshFormInPanel;

        /// <summary>
        /// 当前在面板中的子窗体
        /// </summary>
        public FrmProjectListOverview _frmProjectListOverview { get; set; }

        /// <summary>
        /// 当前状态类型（全部、录入成功、递交成功、接收成功、审核成功、审核不通过、发布成功）
        /// </summary>
        public string _statusType { get; set; }

        /// <summary>
        /// 当前在面板中的新建招标项目窗体
        /// </summary>
        public FrmCreateNewProjectInfo _frmCreateNewProjectInfo { get; set; }

        /// <summary>
        /// 新建项目报批窗体
        /// </summary>
        public FrmCreateProjectProcess _frmCreateProjectProcess { get; set; }

        #region 全局变量

        #region 分页
        /// <summary>
        /// Paging values are kept as strings because LoadData passes them to the manager as
        /// strings; they are parsed to int only when page arithmetic is needed. The page size stays
        /// 20 and is never changed in this class.
        /// </summary>
        private string _pageSize = "20";
        /// <summary>
        /// Holds the total row count reported by the last applied load; AsynLoadData resets it to
        /// "0" before each new query.
        /// </summary>
        private string _totalCount = "0";
        /// <summary>
        /// One-based current page; every filter change and the search button put it back to "1" so
        /// a narrower result set is not asked for a page that no longer exists.
        /// </summary>
        private string _pageNo = "1";
        /// <summary>
        /// Derived in LoadData from _totalCount and _pageSize; the last-page and next-page handlers
        /// read it.
        /// </summary>
        private string _totalPage = "1";
        #endregion

        /// <summary>
        /// 是否为首次加载
        /// </summary>
        private bool _isFirstLoad = true;

        /// <summary>
        /// 最近一次查询的序号
        /// </summary>
        private int _loadVersion = 0;

        /// <summary>
        /// 当前信息类型（-1：全部，0：项目列表，1：招标投标邀请书，2：资格预审公告，3：中标候选人公示_开标公示...）
        /// </summary>
        private NoticeType _currentType = NoticeType.BiddingBulletin;

        /// <summary>
        /// When this equals "04", AsynLoadData uses it as the status filter instead of the status
        /// combo box, which the string constructor hides.
        /// </summary>
        public string _AlterType = string.Empty;

        #region 导航按钮UI颜色变化
        /// <summary>
        /// 鼠标Enter时颜色
        /// </summary>
        System.Drawing.Color _backColorMouseEnter = Color.FromArgb(13, 173, 243);
        /// <summary>
        /// 鼠标Leave时颜色
        /// </summary>
        System.Drawing.Color _backColorMouseLeave = Color.DimGray;
        /// <summary>
        /// 鼠标Click时颜色
        /// </summary>
        System.Drawing.Color _backColorClick = Color.FromArgb(0, 153, 204);
        #endregion
        #endregion

        /// <summary>
        /// 编号关联的标志
        /// </summary>
        private bool _isNumLinker = false;

        /// <summary>
        /// 下载Url地址
        /// </summary>
        string _downloadUrl = "";
        /// <summary>
        /// 文件保存路径
        /// </summary>
        string _downloadFilePath = "";

        /// <summary>
        /// 是否显示回执
        /// </summary>
        bool isReceipt = false;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="isNumLinker"></param>
        public FrmPublicNotice(bool isNumLinker) {
            // InitializeComponent must run first because InitiaData sets values on the
            // designer-created controls.
            InitializeComponent();
            // When true, FrmPublicNotice_Load does not start a load, so the list stays empty until
            // ChangeNoticeType or a navigation click starts one.
            _isNumLinker = isNumLinker;
            InitiaData();
            _bidProgectOperate = BidProgectOperate.Alter;
        }
        /// <summary>
        /// Variant used with a fixed status value: it hides the status filter, the
        /// correction-notice and project navigation items and their splitter, and marks project
        /// operations as corrections instead of alterations.
        /// </summary>
        public FrmPublicNotice(string statusType) {
            InitializeComponent();
            InitiaData();
            _AlterType = statusType;
            lblStatus.Visible = false;
            cmbStatusType.Visible = false;
            pnlGzggGS.Visible = false;
            pnlZZXM.Visible = false;
            panelExSplit6.Visible = false;
            _bidProgectOperate = BidProgectOperate.Correct;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPublicNotice_Load(object sender, EventArgs e) {
            // Column renderers and the status combo data source are set up on Load, after either
            // constructor has already run InitiaData.
            InitControlData();
            if (!_isNumLinker) {
                AsynLoadData();
            } 
        }

        /// <summary>
        /// 设置界面
        /// </summary>
        public void setReceiptUi()
        {
            // Setting this flag makes every later LoadData force the status filter to "04"
            // regardless of the combo box.
            isReceipt = true;
            cmbStatusType.Visible = false;
            lblStatus.Visible = false;
            pnlZZXM.Visible = false;
            panelExSplit6.Visible = false;
            // Hides the operate and delete columns by setting both width and maximum width to
            // zero, so the user cannot drag them open again.
            colOper.Width = colDel.Width = colDel.MaximumWidth = colOper.MaximumWidth =0;
            // Lifts the zero maximum width the designer gives the receipt column, so the following
            // width of 63 can take effect.
            colReceipt.MaximumWidth = -1;
            colReceipt.Width = 63;
        }

        #region 初始化
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitiaData() {
            #region 控件状态 
            // Returns all filters and the paging strip to their defaults; each navigation click
            // calls this before switching type, so filters from one notice type do not carry over
            // to the next.
            txtFilterComplex.Text = "";
            // Each ValueChanged or SelectedIndexChanged handler is detached while its value is set
            // in code and attached again afterwards, so resetting the filters does not start a
            // load of its own.
            dtpOfStartDate.ValueChanged -= DtpOfStartDate_ValueChanged;
            // The default search window runs from one month ago up to today.
            dtpOfStartDate.Value = DateTime.Now.AddMonths(-1);
            dtpOfStartDate.ValueChanged += DtpOfStartDate_ValueChanged;
            dtpOfEndDate.ValueChanged -= DtpOfEndDate_ValueChanged;
            dtpOfEndDate.Value = DateTime.Now;
            dtpOfEndDate.ValueChanged += DtpOfEndDate_ValueChanged;
            cmbStatusType.SelectedIndexChanged -= CmbStatusType_SelectedIndexChanged;
            // On the first call the combo still holds the designer's string items; on later calls
            // it holds the KeyValuePairItem list from InitControlData, and index 0 is "全部" with an
            // empty value in both cases.
            cmbStatusType.SelectedIndex = 0;
            cmbStatusType.SelectedIndexChanged += CmbStatusType_SelectedIndexChanged;
            olvPrjList.Items.Clear();
            lblTotalItems.Text = "0项";
            lblDJY.Text = "";
            lblTotalPage.Text = "共0页";
            // Paging labels stay disabled until a load returns at least one row.
            panelFY.Enabled = false;
            _totalCount = "0";
            _pageNo = "1";
            // The contract notice navigation item and its splitter are hidden when the app setting
            // HaveContractNotice is "false", compared without regard to case.
            if (SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("HaveContractNotice").ToLower() == "false")
            {
                pnlHTSY.Visible = false;
                panelEx1.Visible = false;
            }
            #endregion
        }
        /// <summary>
        ///  初始化控件数据和控件属性
        /// </summary>
        private void InitControlData() {
            #region 表格绑定数据
            // One FlagRendererEx is shared by the operate, delete and receipt columns; it draws
            // the image registered for whichever OperTypes value the column's AspectGetter
            // returns, and draws nothing when the getter returns null.
            FlagRendererEx frend = new FlagRendererEx();
            frend.Add(OperTypes.Change, Properties.Resources.bg2, string.Empty);
            frend.Add(OperTypes.Publish, Properties.Resources.modify2, string.Empty);
            frend.Add(OperTypes.RePublish,Properties.Resources.republish2, string.Empty);
            frend.Add(OperTypes.Delete,Properties.Resources.delete2, string.Empty);
            frend.Add(OperTypes.Revocation, Properties.Resources.revocation2, string.Empty);
            frend.Add(OperTypes.Download, Properties.Resources.printReceipt, string.Empty);
            this.colOper.Renderer = frend;
            // Chooses the action icon from the audit state codes listed below in the status combo.
            // "04" (published) gets Change unless the notice type is "5", which GetAlterNoticeType
            // maps to a correction notice. "00" (pending) gets Revocation, "03" (draft) gets
            // Publish and "02" (failed check) gets RePublish; "01" gets no icon.
            // olvPrjList_CellClick follows the same state rules when the operate column is
            // clicked.
            this.colOper.AspectGetter = delegate (object x) {
                CountryNotice r = (CountryNotice)x;
                if (r.AuditState == "04" && r.NoticeType != "5") {
                    return OperTypes.Change;
                }
                else if (r.AuditState == "00") {
                    return OperTypes.Revocation;
                }
                else if (r.AuditState == "03") {
                    return OperTypes.Publish;
                }
                else if (r.AuditState == "02") {
                    return OperTypes.RePublish;
                }
                return null;
            };
            this.colDel.Renderer = frend;
            // The delete icon appears only for "03" and "02", the same two states for which the
            // cell click handler offers deletion.
            this.colDel.AspectGetter = delegate (object x) {
                CountryNotice r = (CountryNotice)x;
                if (r.AuditState == "03"|| r.AuditState == "02") {
                    return OperTypes.Delete;
                }
                return null;
            };
            this.colReceipt.Renderer = frend;
            // A receipt icon appears only when the notice has a non-empty ReceiptUrl; the cell
            // click handler checks the same condition before starting a download.
            this.colReceipt.AspectGetter = delegate (object x) {
                CountryNotice r = (CountryNotice)x;
                if (!string.IsNullOrEmpty(r.ReceiptUrl))
                {
                    return OperTypes.Download;
                }
                return null;
            };

            #endregion

            #region 处理审核状态
            // The combo's display text (Key) is what ChangeNoticeType matches when it sets
            // cmbStatusType.Text, and the Value is the audit state code AsynLoadData passes to the
            // server; an empty Value means no status filter.
            List<Model.KeyValuePairItem> lstCheckState = new List<Model.KeyValuePairItem>();
            Model.KeyValuePairItem item = new Model.KeyValuePairItem() { Key = "全部", Value = "" };
            lstCheckState.Add(item);
            item = new Model.KeyValuePairItem() { Key = "待审核", Value = "00" };
            lstCheckState.Add(item);
            item = new Model.KeyValuePairItem() { Key = "审核通过", Value = "01" };
            lstCheckState.Add(item);
            item = new Model.KeyValuePairItem() { Key = "核验不通过", Value = "02" };
            lstCheckState.Add(item);
            item = new Model.KeyValuePairItem() { Key = "暂存", Value = "03" };
            lstCheckState.Add(item);
            item = new Model.KeyValuePairItem() { Key = "已发布", Value = "04" };
            lstCheckState.Add(item);
            // Assigning DataSource and SelectedIndex here can raise SelectedIndexChanged, but that
            // handler returns early while _isFirstLoad is still true.
            cmbStatusType.DataSource = lstCheckState;
            cmbStatusType.DisplayMember = "Key";
            cmbStatusType.ValueMember = "Value";
            cmbStatusType.SelectedIndex = 0;
            #endregion
        }
        #endregion

        #region 数据加载
        /// <summary>
        /// 异步加载数据
        /// </summary>
        private void AsynLoadData() {
            // Runs on the UI thread: shows the spinner, highlights the current navigation item and
            // clears the previous results before the background query starts, so stale rows never
            // sit next to the spinner.
            picLoading.Visible = true;
            SetCurrentNaviBackColor();
            //初始化状态
            olvPrjList.Items.Clear();
            lblTotalItems.Text = "0项";
            lblDJY.Text = "";
            lblTotalPage.Text = "共0页";
            panelFY.Enabled = false;
            _totalCount = "0";
            // With _AlterType "04" the fixed status from the string constructor is used and the
            // hidden combo is ignored; otherwise the selected combo item's Value is taken, for
            // example "" for 全部 or "00" for 待审核.
            if (_AlterType != "04")
            {     //统一信息类型
                _statusType = ((Model.KeyValuePairItem)cmbStatusType.SelectedItem).Value;
            }
            else
            {
                _statusType = _AlterType;
            }
            // The change-count column is collapsed to zero width for correction notices and shown
            // at 83 pixels for every other type.
            if (_currentType == NoticeType.ChangeNoticeInfo)
            {
                colChangedNum.Width = 0;
            }
            else
            {
                colChangedNum.Width = 83;
            }
          
            // Each call gets a new version number; LoadData compares the number it read against
            // the current one before applying results, so when page 2 (version 5) and then page 3
            // (version 6) are requested quickly, a late reply for version 5 is dropped.
            _loadVersion++;
            // The query runs on a background thread so the form stays responsive; IsBackground
            // lets the process exit without waiting for a pending query.
            System.Threading.Thread thread = new System.Threading.Thread(LoadData);
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData() {
            // These locals are filled on the UI thread and then used on this worker thread, so the
            // worker never touches controls directly.
            string seachWord = "", startTime = "", endTime = "";
            string resultMessage = "";
            string typeStr = "", statusType = "", pageNo = "1", totalCount = "0";
            int version = 0;
            //获取页面控件数据
            System.Windows.Forms.MethodInvoker Invoker = new MethodInvoker(() => {
                seachWord = txtFilterComplex.Text.Trim();
                // The start date is sent as midnight at the start of that day.
                startTime = dtpOfStartDate.Value.ToString("yyyy-MM-dd 00:00:00");
                // The end date is moved forward one day and sent as midnight, so notices from
                // anywhere in the chosen end day still fall inside the range.
                endTime = dtpOfEndDate.Value.AddDays(1).ToString("yyyy-MM-dd 00:00:00");
                version = _loadVersion;
                typeStr = _currentTypeStr;
                statusType = _statusType;
                pageNo = _pageNo;
            });
            try {
                // Invoke blocks this thread until the copying delegate has finished on the UI
                // thread, so every local is filled before the query below uses it.
                this.Invoke(Invoker);
                // In receipt mode the status is forced to "04" (published) after the controls are
                // read, overriding whatever the combo held.
                if (isReceipt)
                {
                    _statusType = "04";
                    statusType = "04";
                }
                //加载
                List<CountryNotice> noticeList = FrmMainControl.Manager.GetCountryNoticeInfoList(seachWord, typeStr, statusType, startTime, endTime, pageNo, _pageSize, out totalCount, ref resultMessage, "01");

                // The second delegate applies the results on the UI thread; totalCount comes back
                // through the out parameter of the query.
                System.Windows.Forms.MethodInvoker invoker2 = new MethodInvoker(() => {
                    // Only the most recently started query updates the list.
                    if (version != _loadVersion) {
                        return;
                    }
                    // The count is stored even when no rows came back, but the paging labels are
                    // only updated when at least one row exists; otherwise they keep the reset
                    // values AsynLoadData wrote.
                    _totalCount = totalCount;
                    if (noticeList != null && noticeList.Count > 0) {
                        olvPrjList.SetObjects(noticeList);
                        panelFY.Enabled = true;
                        lblTotalItems.Text = _totalCount + "项";
                        lblDJY.Text = "第" + _pageNo + "页";

                        // Page count is the ceiling of count divided by size. With 45 rows and a
                        // size of 20, 45 / 20 is 2 with remainder 5, so one more page gives 3.
                        // With 20 or fewer rows the count stays 1, and a count string that fails
                        // to parse leaves count at 0 and therefore also 1 page.
                        _totalPage = "1";
                        int count = 1;
                        int.TryParse(_totalCount, out count);
                        int size = 1;
                        int.TryParse(_pageSize, out size);
                        if (count > size) {
                            int page = count / size;
                            if (count % size != 0) {
                                page++;
                            }
                            _totalPage = page.ToString();
                        }
                        lblTotalPage.Text = "共" + _totalPage + "页";
                    }
                    // The spinner is hidden only by the newest load, because older loads returned
                    // at the version check above.
                    picLoading.Visible = false;
                });
                this.Invoke(invoker2);
                // After the first completed load, the date, status and paging handlers stop
                // ignoring events.
                _isFirstLoad = false;
            }
            catch (Exception ex) {
                // A failed query leaves the cleared list and disabled paging in place and only
                // logs the exception.
                Comm.Library.LogHelper.WriteLog("加载公告列表失败,原因:", ex);
                try {
                    // BeginInvoke is used here so the worker does not wait; it throws
                    // InvalidOperationException when the form's handle is gone, and that case is
                    // swallowed because there is no spinner left to hide.
                    this.BeginInvoke(new MethodInvoker(() => {
                        if (version == _loadVersion) {
                            picLoading.Visible = false;
                        }
                    }));
                }
                catch (InvalidOperationException) {
                }
            }
        }
        #endregion

        #region 界面导航控制
        /// <summary>
        /// 资格预审公告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlZgysGG_Click(object sender, EventArgs e) {
            // Each navigation click ignores a repeat click on the type already shown; otherwise it
            // brings back the notice list, resets the filters, sets the new type and reloads.
            // _currentType must be set after InitiaData and before AsynLoadData, because
            // AsynLoadData reads it for the highlight and the change-count column, and LoadData
            // sends it as the type filter.
            if (_currentType == NoticeType.PreQualificationBulletin) {
                return;
            }
            SwitchProjectAndBulletin(false);
            InitiaData();
            _currentType = NoticeType.PreQualificationBulletin;
            AsynLoadData();
        }
        /// <summary>
        /// 招标公告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlZbGG_Click(object sender, EventArgs e) {
            if (_currentType == NoticeType.BiddingBulletin) {
                return;
            }
            SwitchProjectAndBulletin(false);
            InitiaData();
            _currentType = NoticeType.BiddingBulletin;
            AsynLoadData();
        }
        /// <summary>
        /// 合同信息公示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlHTSY_Click(object sender, EventArgs e)
        {
            // Same sequence as the other notice navigation handlers, for the contract notice type,
            // whose navigation item InitiaData may hide through configuration.
            if (_currentType == NoticeType.ContractNotice)
            {
                return;
            }
            SwitchProjectAndBulletin(false);
            InitiaData();
            _currentType = NoticeType.ContractNotice;
            AsynLoadData();
        }

        /// <summary>
        /// 中标候选人公示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlZbhxrGS_Click(object sender, EventArgs e) {
            if (_currentType == NoticeType.CandidateBulletin) {
                return;
            }
            SwitchProjectAndBulletin(false);
            InitiaData();
            _currentType = NoticeType.CandidateBulletin;
            AsynLoadData();
        }
        /// <summary>
        /// 中标结果公示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlZbjgGS_Click(object sender, EventArgs e) {
            if (_currentType == NoticeType.BiddingResult) {
                return;
            }
            SwitchProjectAndBulletin(false);
            InitiaData();
            _currentType = NoticeType.BiddingResult;
            AsynLoadData();
        }
        /// <summary>
        /// 更正公告公示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlgzggGS_Click(object sender, EventArgs e) {
            // Selecting correction notices also makes AsynLoadData collapse the change-count
            // column.
            if (_currentType == NoticeType.ChangeNoticeInfo) {
                return;
            }
            SwitchProjectAndBulletin(false);
            InitiaData();
            _currentType = NoticeType.ChangeNoticeInfo;
            AsynLoadData();
        }
        /// <summary>
        /// 招标项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlZZXM_Click(object sender, EventArgs e) {
            // Unlike the notice types, the project list does not query here: it builds a new
            // FrmProjectListOverview, subscribes to its events and embeds it in place of the
            // notice list.
            if (_currentType == NoticeType.ProjectList) {
                return;
            }
            // A fresh overview is created on each entry into the project view and stored in
            // _frmProjectListOverview, which CreateProjectSuccessHandle later uses to refresh its
            // list.
            _frmProjectListOverview = new FrmProjectListOverview(_bidProgectOperate);
            _frmProjectListOverview.CreateSuccess += CreateSuccessHandle;
            _frmProjectListOverview.ModifySuccess += _frmProjectListOverview_ModifySuccess;
            _frmProjectListOverview.RefreshFormInPanel += RefreshFormInPanelHandle;
            _frmProjectListOverview.CreateNewProjectHandle += CreateNewProjectHandle;
            // SwitchProjectAndBulletin embeds _frmProjectListOverview, so the form must be created
            // and assigned before this call.
            SwitchProjectAndBulletin(true);
            _currentType = NoticeType.ProjectList;
            // AsynLoadData is not called on this path, so the highlight has to be updated
            // directly.
            SetCurrentNaviBackColor();
        }
        
        /// <summary>
        /// 咨询项目服务邀请公告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PnlZXFW_Click(object sender, EventArgs e)
        {
            // Same sequence as the other notice navigation handlers, for the selection notice
            // type.
            if (_currentType == NoticeType.SelectionBulletin)
            {
                return;
            }
            SwitchProjectAndBulletin(false);
            InitiaData();
            _currentType = NoticeType.SelectionBulletin;
            AsynLoadData();
        }


        /// <summary>
        /// Forwards a successful modification from the embedded project overview to the host as a
        /// "panelExMainDeep2" refresh with an empty node list.
        /// </summary>
        private void _frmProjectListOverview_ModifySuccess() {
            List<string> updateNodes = new List<string>();
            if (RefreshFormInPanel != null) {
                RefreshFormInPanel(this, "panelExMainDeep2", updateNodes);
            }
        }

        /// <summary>
        /// 刷新面板中的窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="type"></param>
        /// <param name="updateNodes"></param>
        private void RefreshFormInPanelHandle(object sender, string type, List<string> updateNodes) {
            // Relays refresh requests from the embedded project overview unchanged, passing on its
            // own sender instead of this form.
            if (RefreshFormInPanel != null) {
                RefreshFormInPanel(sender, type, updateNodes);
            }
        }
        /// <summary>
        /// 刷新父级列表
        /// </summary>
        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);


        /// <summary>
        /// 监听新建项目处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateNewProjectHandle(object sender, EventArgs e) {
            // Prepares the edit cache folder for a project, creates the project creation form and
            // asks the host to show it at "panelExMainDeep3" with a single node label "新建招标项目".
            List<string> updateNodes = new List<string>();
            string action = "新建{0}";
            updateNodes.Add(string.Format(action, "招标项目"));
            WELRITEC.CountryPublicBiddingInfo.Common.Functions.FileHelper.InitCurrentEditPath(EditType.Project);       //初始化本地缓存文件夹
            _frmCreateProjectProcess = new FrmCreateProjectProcess(true, false, "新建招标项目");
            _frmCreateProjectProcess.CreateSuccess += CreateProjectSuccessHandle;
            if(RefreshFormInPanel!= null) {
                RefreshFormInPanel(_frmCreateProjectProcess, "panelExMainDeep3", updateNodes);
            }
        }
        /// <summary>
        /// After a project is created, reloads the embedded overview using the filter text it
        /// currently shows, then asks the host for a "panelExMainDeep2" refresh.
        /// </summary>
        private void CreateProjectSuccessHandle(object sender, EventArgs e) {
            List<string> updateNodes = new List<string>();
            _frmProjectListOverview.GetPrjDataAsync(_frmProjectListOverview.txtFilterComplex.Text.Trim());
            RefreshFormInPanel(this, "panelExMainDeep2", updateNodes);
        }

        #endregion

        #region 切换项目或者切换公告
        /// <summary>
        /// 切换项目和公告
        /// </summary>
        /// <param name="isProject">是否切换为项目视图，(=FALSE为公告视图)</param>
        private void SwitchProjectAndBulletin(bool isProject) {
            // Exactly one of the two panels is visible and docked to Fill at a time; the hidden
            // one is undocked so it takes no space in the layout.
            if (isProject) {
                //1控制左侧是否可见
                pnlBulletinList.Visible = false;
                pnlBulletinList.Dock = DockStyle.None;
                //2设置右侧是否可见
                pnlProjectList.Visible = true;
                pnlProjectList.Dock = DockStyle.Fill;
                //FrmMainControl窗体方法中，this代表当前子窗体；_frmProjectListOverview作为参数，是因为_frmProjectListOverview会在当前窗体嵌入
                FrmMainControl.Manager.EmbedControl(_frmProjectListOverview, pnlProjectList);
            }
            else {
                //1控制右侧是否可见
                pnlProjectList.Visible = false;
                pnlProjectList.Dock = DockStyle.None;
                //2设置左侧是否可见
                pnlBulletinList.Visible = true;
                pnlBulletinList.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// 设置当前导航条的背景色（当前的信息类型）
        /// </summary>
        private void SetCurrentNaviBackColor() {
            // All navigation panels are first reset to the leave color, then only the one matching
            // _currentType gets the click color. That click color equals _backColorClick, which
            // the hover handlers test to keep the selected item highlighted.
            pnlZbGG.BackColor = Color.DimGray;
            pnlZgysGG.BackColor = Color.DimGray;
            pnlZbjgGS.BackColor = Color.DimGray;
            pnlZbhxrGS.BackColor = Color.DimGray;
            pnlGzggGS.BackColor = Color.DimGray;
            pnlZZXM.BackColor = Color.DimGray;
            pnlHTSY.BackColor = Color.DimGray;
            pnlZXFW.BackColor = Color.DimGray;
            switch (_currentType) {
                case NoticeType.BiddingBulletin:
                    pnlZbGG.BackColor = Color.FromArgb(0, 153, 204);
                    break;
                case NoticeType.PreQualificationBulletin:
                    pnlZgysGG.BackColor = Color.FromArgb(0, 153, 204);
                    break;
                case NoticeType.CandidateBulletin:
                    pnlZbhxrGS.BackColor = Color.FromArgb(0, 153, 204);
                    break;
                case NoticeType.BiddingResult:
                    pnlZbjgGS.BackColor = Color.FromArgb(0, 153, 204);
                    break;
                case NoticeType.ChangeNoticeInfo:
                    pnlGzggGS.BackColor = Color.FromArgb(0, 153, 204);
                    break;
                case NoticeType.ProjectList:
                    pnlZZXM.BackColor = Color.FromArgb(0, 153, 204);
                    break;
                case NoticeType.ContractNotice:
                    pnlHTSY.BackColor = Color.FromArgb(0, 153, 204);
                    break;
                case NoticeType.SelectionBulletin:
                    pnlZXFW.BackColor = Color.FromArgb(0, 153, 204);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 切换信息
        /// <summary>
        /// 在导航按钮的Lable的MouseEnter时，控制Panel的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlZgysGG_MouseEnter(object sender, EventArgs e) {
            // Labels inside a navigation panel forward hover to their parent panel so the whole
            // item lights up; the panel keeps the click color if it is the selected item.
            if (sender is Label) {
                Control owner = ((Label)sender).Parent;
                if (owner.BackColor != _backColorClick) {
                    owner.BackColor = _backColorMouseEnter;
                }
            }
            else {
                // The same check is made when the sender is the panel itself: a selected panel is
                // never recolored on hover.
                if (((Control)sender).BackColor != _backColorClick) {
                    ((Control)sender).BackColor = _backColorMouseEnter;
                }
            }
        }
        /// <summary>
        /// 在导航按钮的Panel的MouseLeave时，控制是否为Panel的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlZgysGG_MouseLeave(object sender, EventArgs e) {
            //本身颜色不为点击颜色时，方才设计
            if (((Control)sender).BackColor != _backColorClick) {
                ((Control)sender).BackColor = Color.DimGray;
            }
        }
        #endregion

        #region 高级查询

        /// <summary>
        /// 查询按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e) {
            // A new search always starts from the first page.
            _pageNo = "1";
            AsynLoadData();
        }

        /// <summary>
        /// 开始日期的改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DtpOfStartDate_ValueChanged(object sender, EventArgs e) {
            // Every filter and paging handler returns while _isFirstLoad is true, so changes made
            // during setup, before the first load completes, do not start extra loads.
            if (_isFirstLoad) {
                return;
            }
            // A new date range starts again at page 1, since the old page number may not exist in
            // the new result set.
            _pageNo = "1";
            AsynLoadData();
        }
        /// <summary>
        /// 结束日期的改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DtpOfEndDate_ValueChanged(object sender, EventArgs e) {
            if (_isFirstLoad) {
                return;
            }
            _pageNo = "1";
            AsynLoadData();
        }
        /// <summary>
        /// 当前状态下拉选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbStatusType_SelectedIndexChanged(object sender, EventArgs e) {
            // Changing the status filter also restarts at page 1.
            if (_isFirstLoad) {
                return;
            }
            _pageNo = "1";
            AsynLoadData();
        }
        #endregion

        #region 翻页
        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFirstPage_Click(object sender, EventArgs e) {
            if (_isFirstLoad) {
                return;
            }
            // Does nothing when already on page 1, which avoids a needless reload.
            if (_pageNo == "1") {
                return;
            };
            _pageNo = "1";
            AsynLoadData();
        }
        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblLastPage_Click(object sender, EventArgs e) {
            if (_isFirstLoad) {
                return;
            }
            // Compares the strings directly; both hold plain numbers written by this class, so "3"
            // equals "3" when already on the last page.
            if (_pageNo == _totalPage) {
                return;
            };
            _pageNo = _totalPage;
            AsynLoadData();
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPrePage_Click(object sender, EventArgs e) {
            if (_isFirstLoad) {
                return;
            }
            int intPageNo = 0;
            // A page string that fails to parse gives 0, which fails the greater-than-1 check, so
            // nothing happens.
            int.TryParse(_pageNo, out intPageNo);
            if (intPageNo > 1) {
                intPageNo -= 1;
                _pageNo = intPageNo.ToString();
                AsynLoadData();
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNextPage_Click(object sender, EventArgs e) {
            if (_isFirstLoad) {
                return;
            }
            int intPageNo = 0;
            int.TryParse(_pageNo, out intPageNo);
            int intTotalPage = 0;
            int.TryParse(_totalPage, out intTotalPage);
            // Moves forward only while the current page is below the total; for example on page 3
            // of 3, nothing is loaded.
            if (intPageNo < intTotalPage) {
                intPageNo += 1;
                _pageNo = intPageNo.ToString();
                AsynLoadData();
            }
        }
        #endregion

        #region 表格操作
        /// <summary>
        /// 表格点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPrjList_CellClick(object sender, CellClickEventArgs e) {
            // Clicks outside any column carry no column and are ignored.
            if (e.Column == null) {
                return;
            }
            // Every column click first stores the row as the global notice being worked on, loads
            // its original change-notice information and its tender project details, and prepares
            // the bulletin edit folder; the forms opened below rely on that global state.
            CountryNotice currentNotice = (CountryNotice)e.Model;
            GlobalVariable.Manager.CurrentNeedtoAlterNoticeInfo = currentNotice;

            //需要修改时
            AlterNoticeType alterNoticeType = GetAlterNoticeType(currentNotice.NoticeType);

            //发布，修改公告时
            FrmMainControl.Manager.GetChangeNoticeOriginalInfo(GlobalVariable.Manager.CurrentNeedtoAlterNoticeInfo.NoticeId, alterNoticeType);

            //获取对应招标项目信息
            FrmMainControl.Manager.GetTenderProjectDetailByCode(GlobalVariable.Manager.CurrentNeedtoAlterNoticeInfo.TenderProjectCode);

            WELRITEC.CountryPublicBiddingInfo.Common.Functions.FileHelper.InitCurrentEditPath(EditType.Bulletin);

            #region 列的处理
            // The name column always opens the notice form; the operate column does the same only
            // for "03" (draft) and "02" (failed check). ClientIsRead starts as read-only and is
            // cleared for those two editable states. The action text becomes for example "修改{0}"
            // for a draft, and is filled with the notice type label below to form the node
            // caption.
            if (e.Column.Text == "名称" || ((currentNotice.AuditState == "03" || currentNotice.AuditState == "02") && e.Column.Text == "操作")) {
                Consts.ClientIsRead = true;
                List<string> updateNodes = new List<string>();
                string action = string.Empty;
                if (currentNotice.AuditState == "03")
                {
                    Consts.ClientIsRead = false;
                    action = "修改{0}";
                }
                else if (currentNotice.AuditState == "02")
                {
                    Consts.ClientIsRead = false;
                    action = "重新发布{0}";
                }
                else {
                    action = "查看{0}详情";
                }
                // Exactly one of the following blocks runs, the one matching the type currently
                // listed; the project list type has no block, so no form opens for it.
                if (_currentType == NoticeType.BiddingBulletin) {
                    updateNodes.Add(string.Format(action, "招标投标邀请书"));
                    FrmCreateBulletinProcess bulletinProcess = new FrmCreateBulletinProcess(_currentType, false);
                    bulletinProcess.CreateSuccess += CreateSuccessHandle;
                    if (RefreshFormInPanel != null)
                    {
                        RefreshFormInPanel(bulletinProcess, "panelExMainDeep3", updateNodes);
                    }
                }
                if (_currentType == NoticeType.PreQualificationBulletin) {
                    updateNodes.Add(string.Format(action, "资格预审公告"));
                    FrmCreateBulletinProcess bulletinProcess = new FrmCreateBulletinProcess(_currentType, false);
                    bulletinProcess.CreateSuccess += CreateSuccessHandle;
                    if (RefreshFormInPanel != null) {
                        RefreshFormInPanel(bulletinProcess, "panelExMainDeep3", updateNodes);
                    }
                }

                if (_currentType == NoticeType.SelectionBulletin)
                {
                    updateNodes.Add(string.Format(action, "咨询服务遴选公告"));
                    FrmCreateBulletinProcess bulletinProcess = new FrmCreateBulletinProcess(_currentType, false);
                    bulletinProcess.CreateSuccess += CreateSuccessHandle;
                    if (RefreshFormInPanel != null)
                    {
                        RefreshFormInPanel(bulletinProcess, "panelExMainDeep3", updateNodes);
                    }
                }
                if (_currentType == NoticeType.CandidateBulletin) {
                    updateNodes.Add(string.Format(action, "中标候选人公示"));
                    // Candidate and result notices share FrmCreateCandidateBulletinProcess, told
                    // apart by the AlterNoticeType passed in.
                    FrmCreateCandidateBulletinProcess candidateBulletinProcess = new FrmCreateCandidateBulletinProcess(_currentType, AlterNoticeType.CandidateBulletin, false);
                    candidateBulletinProcess.CreateSuccess += CreateSuccessHandle;
                    if (RefreshFormInPanel != null) {
                        RefreshFormInPanel(candidateBulletinProcess, "panelExMainDeep3", updateNodes);
                    }
                }
                if (_currentType == NoticeType.BiddingResult) {
                    updateNodes.Add(string.Format(action, "中标结果公示"));
                    FrmCreateCandidateBulletinProcess candidateBulletinProcess = new FrmCreateCandidateBulletinProcess(_currentType, AlterNoticeType.BiddingResult, false);
                    candidateBulletinProcess.CreateSuccess += CreateSuccessHandle;
                    if (RefreshFormInPanel != null) {
                        RefreshFormInPanel(candidateBulletinProcess, "panelExMainDeep3", updateNodes);
                    }
                }
                if (_currentType == NoticeType.ChangeNoticeInfo) {
                    updateNodes.Add(string.Format(action, "变更公告"));
                    FrmCreateCandidateBulletinProcess candidateBulletinProcess;
                    // Reads the global change-notice information, which
                    // GetChangeNoticeOriginalInfo above ran just before; an original notice type
                    // of "0" opens the form in project mode, and anything else opens it in
                    // correction-notice mode.
                    if (GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.OriginalNoticeType == "0") {
                        candidateBulletinProcess = new FrmCreateCandidateBulletinProcess(_currentType, AlterNoticeType.Project, false);
                    } else {
                        candidateBulletinProcess = new FrmCreateCandidateBulletinProcess(_currentType, AlterNoticeType.ChangeNoticeInfo, false);
                    }
                    candidateBulletinProcess.CreateSuccess += CreateSuccessHandle;
                    if (RefreshFormInPanel != null) {
                        RefreshFormInPanel(candidateBulletinProcess, "panelExMainDeep3", updateNodes);
                    }
                }
                if (_currentType == NoticeType.ContractNotice) {
                    updateNodes.Add(string.Format(action, "中标信息公示"));
                    Views.Bulletins.ContractBulletin.FrmContractBulletinProcess ContractBulletinProcess = new Views.Bulletins.ContractBulletin.FrmContractBulletinProcess(false);
                    ContractBulletinProcess.CreateSuccess += CreateSuccessHandle;
                    if (RefreshFormInPanel != null)
                    {
                        RefreshFormInPanel(ContractBulletinProcess, "panelExMainDeep3", updateNodes);
                    }
                }

            }
            else if (e.Column.Text == "操作") {
                // Operate column on a pending notice ("00"): after the user confirms, asks the
                // server to revoke it and reloads the list only if revocation succeeded.
                if (currentNotice.AuditState == "00") {
                    DialogResult result = FrmMessage.Instance.ShowMessageBox(string.Format("请确认是否撤回公告[{0}]", currentNotice.NoticeName), FrmMessageType.OKCancel);
                    if (result == DialogResult.OK) {
                        bool rs = FrmMainControl.Manager.RevocationNoticeById(currentNotice.NoticeId, currentNotice.NoticeType);
                        if (rs) {
                            FrmMessage.ShowModal(string.Format("公告[{0}]撤回成功",currentNotice.NoticeName));
                            AsynLoadData();
                        }
                        else {
                            FrmMessage.ShowModal(string.Format("公告[{0}]撤回失败", currentNotice.NoticeName));
                        }
                    }
                }
                else if (currentNotice.AuditState == "04" && currentNotice.NoticeType != "5") {
                    Consts.ClientIsRead = false;
                    List<string> updateNodes = new List<string>();
                    updateNodes.Add("新建更正公告公示");
                    FrmCreateCandidateBulletinProcess candidateBulletinProcess = new FrmCreateCandidateBulletinProcess(NoticeType.ChangeNoticeInfo, alterNoticeType, true);
                    candidateBulletinProcess.CreateSuccess += CreateSuccessHandle;
                    if (RefreshFormInPanel != null) {
                        RefreshFormInPanel(candidateBulletinProcess, "panelExMainDeep3", updateNodes);
                    }
                }
            } else if (e.Column.Text == "删除" || e.ColumnIndex == 8)
            {
                // Deletion is offered only for "02" and "03", the states for which the delete icon
                // is drawn; after a confirmed and successful delete the list is reloaded.
                if (currentNotice.AuditState == "02"|| currentNotice.AuditState=="03")
                {
                    DialogResult result = FrmMessage.Instance.ShowMessageBox(string.Format("请确认是否删除公告[{0}]", currentNotice.NoticeName), FrmMessageType.OKCancel);
                    if (result == DialogResult.OK)
                    {
                        if (FrmMainControl.Manager.DeleteNoticeById(currentNotice.NoticeId, currentNotice.NoticeType))
                        {
                            FrmMessage.ShowModal(string.Format("公告[{0}]删除成功", currentNotice.NoticeName));
                            AsynLoadData();
                        }
                        else
                        {
                            FrmMessage.ShowModal(string.Format("公告[{0}]删除失败", currentNotice.NoticeName));
                        }
                    }
                }
            }
            else if (e.Column.Text == "回执")
            {
                // The click handler is detached while the save dialog is open and attached again
                // at the end, so further clicks on the list cannot start a second dialog in the
                // meantime.
                olvPrjList.CellClick -= olvPrjList_CellClick;
                // A visible download loader means a receipt download is already running, so a
                // second one is not started.
                if (!string.IsNullOrEmpty(currentNotice.ReceiptUrl) && !asynchDownlaodReceipt.Visible)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Title = "请选择文件下载位置";
                    saveFileDialog.Filter = "PDF文件|*.pdf";
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.FileName = "回执"+currentNotice.NoticeName;
                    saveFileDialog.FilterIndex = 2;
                    saveFileDialog.RestoreDirectory = true;
                    try
                    {
                        // Characters not allowed in Windows file names are removed from the
                        // suggested name, which includes the notice name.
                        string fileName = saveFileDialog.FileName;
                        fileName = fileName.Replace("\\", "");
                        fileName = fileName.Replace("/", "");
                        fileName = fileName.Replace(":", "");
                        fileName = fileName.Replace("*", "");
                        fileName = fileName.Replace("?", "");
                        fileName = fileName.Replace("\"", "");
                        fileName = fileName.Replace("<", "");
                        fileName = fileName.Replace(">", "");
                        saveFileDialog.FileName = fileName;
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                          
                            // Appends ".pdf" when the chosen path does not already contain it, in
                            // any letter case.
                            if (!saveFileDialog.FileName.ToLower().Contains(".pdf"))
                            {
                                saveFileDialog.FileName = saveFileDialog.FileName + ".pdf";
                            }
                            //文件路径
                            _downloadUrl = currentNotice.ReceiptUrl;
                            _downloadFilePath = saveFileDialog.FileName;
                            asynchDownlaodReceipt.Visible = true;
                            // Start raises OnThreadMethod, wired in the designer to
                            // asynchDownlaodReceipt_OnThreadMethod, which calls DownloadReceipt
                            // with the two fields set above.
                            asynchDownlaodReceipt.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog("回执下载异常",ex);
                        FrmMessage.ShowModal(ex.Message);
                    }
                }
                olvPrjList.CellClick += olvPrjList_CellClick;
            } else if (e.Column.Text == "当前状态") {
                // For a notice that failed the check ("02"), the status message also shows the
                // audit opinion as the reason.
                if (currentNotice.AuditState == "02") {
                    FrmMessage.ShowModal(string.Format("公告[{0}]当前状态为：{1}，{1}原因：{2}", currentNotice.NoticeName, currentNotice.AuditStateStr, currentNotice.AuditOpinion));
                }
                else {
                    FrmMessage.ShowModal(string.Format("公告[{0}]当前状态为：{1}", currentNotice.NoticeName,currentNotice.AuditStateStr));
                }
            }
            // Checked separately from the chain above; the project code column matches none of
            // those branches, so this is the only action taken for it. It opens the tender
            // project, whose details were fetched above, in read-only view mode.
            if (e.Column.AspectName == "TenderProjectCode")
            {
                List<string> updateNodes = new List<string>();
                updateNodes.Add("查看招标项目");
                _frmCreateProjectProcess = new FrmCreateProjectProcess(false, true, "查看招标项目");
                _frmCreateProjectProcess.CreateSuccess += CreateProjectSuccessHandle;
                if (RefreshFormInPanel != null)
                {
                    RefreshFormInPanel(_frmCreateProjectProcess, "panelExMainDeep3", updateNodes);
                }
            }
            #endregion
        }
        /// <summary>
        /// 完成项目创建或者修改监听方法
        /// </summary>
        public delegate void RefreshFromEvent();

        /// <summary>
        /// 完成项目创建或者修改
        /// </summary>
        public event RefreshFromEvent CreateSuccess;
        /// <summary>
        /// 完成项目创建或者修改
        /// </summary>
        private void CreateSuccessHandle()
        {
            // Re-raises completion from any form opened here, so the host can refresh; nothing
            // happens when no handler is attached.
            if (CreateSuccess != null)
            {
                CreateSuccess();
            }
        }
        #endregion
        #region 其他方法
        /// <summary>
        /// 获取当前加载信息类型
        /// </summary>
        /// <param name="noticeTypeStr"></param>
        /// <returns></returns>
        public AlterNoticeType GetAlterNoticeType(string noticeTypeStr) {
            // Maps the server's notice type code to the edit type; "1" through "7" have their own
            // case, and any other value, including null, falls back to BiddingBulletin.
            if (noticeTypeStr == "1") return AlterNoticeType.BiddingBulletin;
            if (noticeTypeStr == "2") return AlterNoticeType.PreQualificationBulletin;
            if (noticeTypeStr == "3") return AlterNoticeType.CandidateBulletin;
            if (noticeTypeStr == "4") return AlterNoticeType.BiddingResult;
            if (noticeTypeStr == "5") return AlterNoticeType.ChangeNoticeInfo;
            if (noticeTypeStr == "6")
            {
                return AlterNoticeType.ContractNotice;
            }
            if (noticeTypeStr == "7")
            {
                return AlterNoticeType.SelectionBulletin;
            }
            return AlterNoticeType.BiddingBulletin;
        }
        /// <summary>
        /// 获取当前加载信息类型
        /// </summary>
        /// <param name="noticeTypeStr"></param>
        /// <returns></returns>
        public NoticeType GetNoticeType(string noticeTypeStr) {
            // Only codes "1" through "5" are mapped; any other value falls back to
            // BiddingBulletin.
            if (noticeTypeStr == "1") return NoticeType.BiddingBulletin;
            if (noticeTypeStr == "2") return NoticeType.PreQualificationBulletin;
            if (noticeTypeStr == "3") return NoticeType.CandidateBulletin;
            if (noticeTypeStr == "4") return NoticeType.BiddingResult;
            if (noticeTypeStr == "5") return NoticeType.ChangeNoticeInfo;
            return NoticeType.BiddingBulletin;
        }


        /// <summary>
        /// 外部调用某种类型
        /// </summary>
        /// <param name="noticeType"></param>
        /// <param name="bulletinCheckState"></param>
        public void ChangeNoticeType(NoticeType noticeType, BulletinCheckState bulletinCheckState) {
            // Lets other views open this list on a given notice type and check state; the filter
            // controls are changed with their handlers detached, and one load is then started
            // explicitly.
            dtpOfStartDate.ValueChanged -= DtpOfStartDate_ValueChanged;
            // The start date is moved back to a fixed early date so older notices are included.
            dtpOfStartDate.Value = new DateTime(2018, 1, 1);  //有可能修改日期后没刷新导致查询无结果，在此强制刷新一次
            dtpOfStartDate.ValueChanged += DtpOfStartDate_ValueChanged;
            cmbStatusType.SelectedIndexChanged -= CmbStatusType_SelectedIndexChanged;
            // With a DropDownList combo, setting Text selects the item whose display text matches,
            // here one of the Key strings built in InitControlData; any other check state leaves
            // the selection as it was.
            if (bulletinCheckState == BulletinCheckState.UnCheced) {
                cmbStatusType.Text = "待审核";
            }
            if (bulletinCheckState == BulletinCheckState.All) {
                cmbStatusType.Text = "全部";
            }

            if (bulletinCheckState == BulletinCheckState.Failed) {
                cmbStatusType.Text = "核验不通过";
            }
            cmbStatusType.SelectedIndexChanged += CmbStatusType_SelectedIndexChanged;
            SwitchProjectAndBulletin(false);
            _currentType = noticeType;
            // The page is reset before loading because the type and filters have changed.
            _pageNo = "1";
            AsynLoadData();
        }

        #endregion

        /// <summary>
        /// 异步下载回执
        /// </summary>
        private void AsyncDownloadReceipt(string url,string filePath)
        {
            // Runs DownloadReceipt on a background thread, passing the URL and path packed in a
            // two-element string array, URL first.
            System.Threading.Thread thd = new System.Threading.Thread((object param) => {
                DownloadReceipt(((string[])param)[0], ((string[])param)[1]);
            })
            {
                IsBackground = true
            };
            thd.Start(new string[] { url,filePath});
        }

        /// <summary>
        /// 下载回执PDF
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="filePath"></param>
        private void DownloadReceipt(string downloadUrl,string filePath)
        {
            try
            {
                // The URL is logged before the download object is requested.
                Comm.Library.LogHelper.WriteLog(string.Format("回执下载地址：{0}",downloadUrl));
                Comm.Library.FileTransfer.IDownloadFile fileDownload = FrmMainControl.Manager.GetDownloadBiddingFileInf(downloadUrl, filePath);
                // Handlers are removed before being added, so if the manager returns an object
                // that already carries them, each is still attached only once.
                fileDownload.ProgressChanged -= fileDownload_FileProgress;
                fileDownload.FileTranOver -= fileDownload_FileTranOver;
                fileDownload.FileTransferException -= fileDownload_FileTransferException;
                fileDownload.OnTimeChanged -= fileDownload_OnTimeChanged;
                fileDownload.ProgressChanged += fileDownload_FileProgress;
                fileDownload.FileTranOver += fileDownload_FileTranOver;
                fileDownload.FileTransferException += fileDownload_FileTransferException;
                fileDownload.OnTimeChanged += fileDownload_OnTimeChanged;
                // Invoke is used because this method may run off the UI thread and the loader is a
                // control.
                this.Invoke(new MethodInvoker(() => {
                    asynchDownlaodReceipt.Visible = true;
                }));
                // Completion and failure are reported through the FileTranOver and
                // FileTransferException handlers attached above, which hide the loader again.
                fileDownload.DownFile();
            }
            catch (Exception ex)
            {
                // Failures while setting up or starting the download hide the loader, log the
                // exception and show its message on the UI thread.
                this.Invoke(new MethodInvoker(() => {
                    asynchDownlaodReceipt.Visible = false;
                    Comm.Library.LogHelper.WriteLog("下载回执失败,原因:", ex);
                    FrmMessage.ShowModal("下载回执失败：\r\n" + ex.Message);
                }));
            }
        }
        /// <summary>
        /// 文件传输进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
        }
        /// <summary>
        /// 文件传输结束事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Runs on the UI thread: hides the loader and offers to open Explorer. The inner
            // Invoke, called from the UI thread itself, runs at once.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        asynchDownlaodReceipt.Visible = false;
                        if (FrmMessage.Show("回执下载成功，是否打开目录?", FrmMessageType.YesNo) == DialogResult.Yes)
                        {
                            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
                            // Explorer's "/select," argument opens the folder with the saved file
                            // highlighted.
                            startInfo.Arguments = "/e,/select," + _downloadFilePath;
                            System.Diagnostics.Process.Start(startInfo);
                        }
                    }));
                }
                catch (Exception ex)
                {
                    // Errors after the file was saved, such as Explorer failing to start, are
                    // logged and reported as a generic message while the loader is hidden.
                    this.Invoke(new MethodInvoker(() => {
                        asynchDownlaodReceipt.Visible = false;
                        Comm.Library.LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:", ex);
                        FrmMessage.ShowModal("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                    }));
                }
            }));
        }
        /// <summary>
        /// 文件实时传输速度改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {

        }
        /// <summary>
        /// 发生异常事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void fileDownload_FileTransferException(object sender, System.Exception exception, ref bool abort)
        {
            try
            {
                // Setting abort through the ref parameter tells the downloader to stop the
                // transfer.
                abort = true;
                Comm.Library.LogHelper.WriteLog("下载招标文件发生异常事件时,处理失败,原因:", exception);
                this.Invoke(new MethodInvoker(() => {
                    FrmMessage.ShowModal(exception.ToString());
                }));
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("下载招标文件发生异常事件时,处理失败,原因:", ex);
            }
            finally
            {
                // The finally block hides the loader on the UI thread whether or not showing the
                // error message succeeded.
                this.Invoke(new MethodInvoker(()=>{
                    asynchDownlaodReceipt.Visible = false;
                }));
            }
        }

        /// <summary>
        /// 异步加载控件的线程中下载回执
        /// </summary>
        private void asynchDownlaodReceipt_OnThreadMethod()
        {
            // Called by the loader control when Start runs; it uses the URL and path the receipt
            // click stored just before starting.
            DownloadReceipt(_downloadUrl, _downloadFilePath);
        }
    }
}
