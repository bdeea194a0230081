/*
 * Hosts the screen for publishing one of five notice types: a left strip of tabs and a fill-docked
 * area that holds an embedded notice-creation form. On Load, InitData calls the click handler that
 * matches _currentType. A click handler sets _currentType, restyles the tabs through
 * RefreshNaviPanel, and replaces the shared GlobalVariable notice and tender project with new
 * empty objects. For four of the tabs it then builds a new create-process form, wires that form's
 * events back here and embeds it in panelExSubForm. Every handler ends by raising
 * RefreshFormInPanel with "UpdateNavi" and one node name. Later requests and success signals from
 * the embedded form are forwarded outward through RefreshEmbedSubFormInParent and
 * CreateSuccessHandle.
 */
namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    #region using class

    using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
    using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
    using WELRITEC.CountryPublicBiddingInfo.Common.Global;
    using WELRITEC.CountryPublicBiddingInfo.Properties;
    using WELRITEC.PublicBiddingInfoService.Model;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    #endregion using class

    /// <summary>
    /// 发布管理页面
    /// </summary>
    public class FrmBulletinList : Form
    {
        #region 委托、事件

        /// <summary>
        /// Parameters are the sender, a target string (a panel name, a form type or "UpdateNavi")
        /// and the navigation node names to refresh.
        /// </summary>
        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);

        /// <summary>
        /// This form raises it in two cases: with a null sender and "UpdateNavi" to ask a
        /// subscriber to refresh navigation nodes, or to pass on a request from an embedded form.
        /// Each raise is guarded by a null check, so with no subscriber nothing happens.
        /// </summary>
        public event RefreshForm RefreshFormInPanel;

        /// <summary>
        /// Parameterless callback shape used by CreateSuccess and matched by CreateSuccessHandle.
        /// </summary>
        public delegate void RefreshFromEvent();

        /// <summary>
        /// Raised only from CreateSuccessHandle, when an embedded create-process form reports
        /// success.
        /// </summary>
        public event RefreshFromEvent CreateSuccess;

        /// <summary>
        /// Takes a node, its new content and a RefreshForm callback; stored in UpdateNaviNodeEvent
        /// below.
        /// </summary>
        public delegate void UpdateNaviNode(string updateNode, string updateContent, RefreshForm refreshForm);

        /// <summary>
        /// Declared as a property holding a delegate rather than as an event, so a caller can
        /// replace the whole delegate by assignment instead of adding to it with +=.
        /// </summary>
        public UpdateNaviNode UpdateNaviNodeEvent { get; set; }

        #endregion 委托、事件

        #region 事件、构造和加载

        /// <summary>
        /// 构造
        /// </summary>
        public FrmBulletinList()
        {
            // Leaves _currentType at its enum default, so on Load InitData selects a tab only if
            // that default equals one of the five types it checks.
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form on a chosen notice type. The value is only stored here and acted on when
        /// the form loads.
        /// </summary>
        public FrmBulletinList(NoticeType noticeType)
        {
            InitializeComponent();
            // Read by InitData during Load, which selects the matching tab and builds its
            // sub-form.
            this._currentType = noticeType;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCreateBulletin_Load(object sender, EventArgs e)
        {
            // Deferring selection to Load means that subscribers attached to RefreshFormInPanel
            // and CreateSuccess after construction already receive the first "UpdateNavi" request
            // and any request from the first sub-form.
            InitData();
        }

        #endregion 事件、构造和加载

        #region 方法

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Separate ifs rather than else-if. The called handler sets _currentType to the same
            // value it was tested against, so the later ifs still fail and at most one branch
            // runs.
            if (this._currentType == NoticeType.BiddingBulletin)
            {
                // RefreshNaviPanel, called inside the handler, assigns this same label and picture
                // again for the selected type.
                this._currentSelectedBulletinLabel = this.lblNaviBiddingBulletin;
                this._currentSelectedBulletinPic = this.picNaviBiddingBulletin;
                // Passes the label as sender with null event args. The handler reads neither, so
                // this behaves like a user click on that tab.
                this.picNaviBiddingBulletin_Click(_currentSelectedBulletinLabel, null);
            }
            if (this._currentType == NoticeType.PreQualificationBulletin)
            {
                this._currentSelectedBulletinLabel = this.lblPreQualification;
                this._currentSelectedBulletinPic = this.picPreQualification;
                this.picPreQualification_Click(_currentSelectedBulletinLabel, null);
            }
            if (this._currentType == NoticeType.CandidateBulletin)
            {
                this._currentSelectedBulletinLabel = this.lblNaviCandidate;
                this._currentSelectedBulletinPic = this.picNaviCandidate;
                this.picNaviCandidate_Click(_currentSelectedBulletinLabel, null);
            }
            if (this._currentType == NoticeType.BiddingResult)
            {
                this._currentSelectedBulletinLabel = this.lblNaviBiddingResult;
                this._currentSelectedBulletinPic = this.picNaviBiddingResult;
                this.picNaviBiddingResult_Click(_currentSelectedBulletinLabel, null);
            }
            // The change-notice tab is checked last; reaching it means none of the four earlier
            // types matched.
            if (this._currentType == NoticeType.ChangeNoticeInfo)
            {
                this._currentSelectedBulletinLabel = this.lblNaviUpdateBulletin;
                this._currentSelectedBulletinPic = this.picNaviUpdateBulletin;
                this.picNaviUpdateBulletin_Click(_currentSelectedBulletinLabel, null);
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="subForm">要加载的窗体</param>
        private void RefreshEmbedSubFormInCurrentPanel(Control subForm, Control containerForm)
        {
            // Hands placement of subForm inside containerForm to
            // FrmMainControl.Manager.EmbedControl. Show then makes it visible, BringToFront puts
            // it above any other child of the container, and Refresh repaints it at once.
            FrmMainControl.Manager.EmbedControl(subForm, containerForm);
            subForm.Show();
            subForm.BringToFront();
            subForm.Refresh();
        }

        /// <summary>
        /// 在父窗体更新Navi树节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="formType"></param>
        /// <param name="updateNodes"></param>
        private void RefreshEmbedSubFormInParent(object sender, string formType, List<string> updateNodes)
        {
            // With no subscriber, a request from the embedded form is dropped silently.
            if (this.RefreshFormInPanel != null)
            {
                // A request naming this form is retargeted so the subscriber sees this form as
                // sender and "panelExMainDeep2" as target. For example, (child, "FrmBulletinList",
                // [a]) becomes (this, "panelExMainDeep2", [a]); any other type passes through
                // unchanged with the child as sender.
                if (formType == "FrmBulletinList")
                {
                    this.RefreshFormInPanel(this, "panelExMainDeep2", updateNodes);
                }
                else
                {
                    this.RefreshFormInPanel(sender, formType, updateNodes);
                }
            }
        }

        /// <summary>
        /// 选择 “招标公告” 标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picNaviBiddingBulletin_Click(object sender, EventArgs e)
        {
            // Set first because RefreshNaviPanel styles every tab by comparing it with
            // _currentType.
            this._currentType = NoticeType.BiddingBulletin;
            this.RefreshNaviPanel();
            // After this point, code reading these shared globals sees new blank objects instead
            // of data left by a previously selected tab.
            GlobalVariable.Manager.CurrentCountryNoticeInfo = new CountryNoticeInfo();
            GlobalVariable.Manager.CurrentCountryTenderProject = new CountryTenderProjectBidSections();
            // Prepares the edit path for the Bulletin edit type before the process form is
            // constructed.
            FileHelper.InitCurrentEditPath(EditType.Bulletin);
            // A new process form is built on every click. Its two events are wired here, before it
            // is embedded, so requests it raises while being shown reach the relays in this form.
            this._frmCreateBiddingBulletinProcess = new FrmCreateBulletinProcess(NoticeType.BiddingBulletin, true);
            this._frmCreateBiddingBulletinProcess.RefreshFormInPanel += RefreshEmbedSubFormInParent;
            this._frmCreateBiddingBulletinProcess.CreateSuccess += CreateSuccessHandle;
            // panelExSubForm is the fill-docked area to the right of the tab strip and spacer.
            this.RefreshEmbedSubFormInCurrentPanel(this._frmCreateBiddingBulletinProcess, this.panelExSubForm);

            // 刷新Navi树节点
            if (this.RefreshFormInPanel != null)
            {
                List<string> updateNodes = new List<string>();
                updateNodes.Add("发布招标公告");
                this.RefreshFormInPanel(null, "UpdateNavi", updateNodes);
            }
        }

        /// <summary>
        /// 选择 “资格预审” 标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPreQualification_Click(object sender, EventArgs e)
        {
            this._currentType = NoticeType.PreQualificationBulletin;
            this.RefreshNaviPanel();
            GlobalVariable.Manager.CurrentCountryNoticeInfo = new CountryNoticeInfo();
            GlobalVariable.Manager.CurrentCountryTenderProject = new CountryTenderProjectBidSections();
            FileHelper.InitCurrentEditPath(EditType.Bulletin);
            // Uses the same FrmCreateBulletinProcess class and field as the bidding tab; only the
            // notice type passed in differs.
            this._frmCreateBiddingBulletinProcess = new FrmCreateBulletinProcess(NoticeType.PreQualificationBulletin, true);
            this._frmCreateBiddingBulletinProcess.RefreshFormInPanel += RefreshEmbedSubFormInParent;
            this._frmCreateBiddingBulletinProcess.CreateSuccess += CreateSuccessHandle;
            this.RefreshEmbedSubFormInCurrentPanel(this._frmCreateBiddingBulletinProcess, this.panelExSubForm);

            // 刷新Navi树节点
            if (this.RefreshFormInPanel != null)
            {
                List<string> updateNodes = new List<string>();
                updateNodes.Add("发布资格预审公告");
                // Same navigation refresh as the bidding tab, naming the prequalification node
                // instead.
                this.RefreshFormInPanel(null, "UpdateNavi", updateNodes);
            }
        }

        /// <summary>
        /// 选择 “中标候选人公告” 标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picNaviCandidate_Click(object sender, EventArgs e)
        {
            this._currentType = NoticeType.CandidateBulletin;
            this.RefreshNaviPanel();
            FileHelper.InitCurrentEditPath(EditType.Bulletin);
            GlobalVariable.Manager.CurrentCountryNoticeInfo = new CountryNoticeInfo();
            GlobalVariable.Manager.CurrentCountryTenderProject = new CountryTenderProjectBidSections();
            // The candidate process takes an extra AlterNoticeType argument, fixed here to
            // BiddingBulletin.
            this._frmCreateCandidateBulletinProcess = new FrmCreateCandidateBulletinProcess(NoticeType.CandidateBulletin, AlterNoticeType.BiddingBulletin, true);
            // Subscribed with the explicit delegate type
            // FrmCreateCandidateBulletinProcess.RefreshFromEvent, whose parameterless shape
            // CreateSuccessHandle matches.
            this._frmCreateCandidateBulletinProcess.CreateSuccess += new FrmCreateCandidateBulletinProcess.RefreshFromEvent(CreateSuccessHandle);
            this._frmCreateCandidateBulletinProcess.RefreshFormInPanel += RefreshEmbedSubFormInParent;
            this.RefreshEmbedSubFormInCurrentPanel(this._frmCreateCandidateBulletinProcess, this.panelExSubForm);

            // 刷新Navi树节点
            if (this.RefreshFormInPanel != null)
            {
                List<string> updateNodes = new List<string>();
                updateNodes.Add("发布中标候选人公示");
                this.RefreshFormInPanel(null, "UpdateNavi", updateNodes);
            }
        }

        /// <summary>
        /// 选择 “中标结果” 标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picNaviBiddingResult_Click(object sender, EventArgs e)
        {
            this._currentType = NoticeType.BiddingResult;
            this.RefreshNaviPanel();
            FileHelper.InitCurrentEditPath(EditType.Bulletin);
            GlobalVariable.Manager.CurrentCountryNoticeInfo = new CountryNoticeInfo();
            GlobalVariable.Manager.CurrentCountryTenderProject = new CountryTenderProjectBidSections();
            // Same class and field as the candidate tab, distinguished only by
            // NoticeType.BiddingResult, so switching between these two tabs replaces one stored
            // reference with the other.
            this._frmCreateCandidateBulletinProcess = new FrmCreateCandidateBulletinProcess(NoticeType.BiddingResult, AlterNoticeType.BiddingBulletin, true);
            this._frmCreateCandidateBulletinProcess.CreateSuccess += new FrmCreateCandidateBulletinProcess.RefreshFromEvent(CreateSuccessHandle);
            this._frmCreateCandidateBulletinProcess.RefreshFormInPanel += RefreshEmbedSubFormInParent;
            this.RefreshEmbedSubFormInCurrentPanel(this._frmCreateCandidateBulletinProcess, this.panelExSubForm);

            // 刷新Navi树节点
            if (this.RefreshFormInPanel != null)
            {
                List<string> updateNodes = new List<string>();
                updateNodes.Add("发布中标结果公示");
                this.RefreshFormInPanel(null, "UpdateNavi", updateNodes);
            }
        }

        /// <summary>
        /// 创建成功后的操作
        /// </summary>
        private void CreateSuccessHandle()
        {
            // Forwards the embedded form's success signal to this form's own subscribers; with no
            // subscriber it does nothing.
            if (this.CreateSuccess != null)
            {
                this.CreateSuccess();
            }
        }

        /// <summary>
        /// 选择更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picNaviUpdateBulletin_Click(object sender, EventArgs e)
        {
            // This handler resets the shared globals, sets the edit path and refreshes navigation,
            // but it does not create or embed a sub-form.
            this._currentType = NoticeType.ChangeNoticeInfo;
            this.RefreshNaviPanel();
            FileHelper.InitCurrentEditPath(EditType.Bulletin);
            GlobalVariable.Manager.CurrentCountryNoticeInfo = new CountryNoticeInfo();
            GlobalVariable.Manager.CurrentCountryTenderProject = new CountryTenderProjectBidSections();
            FileHelper.InitCurrentEditPath(EditType.Bulletin);

            // 刷新Navi树节点
            if (this.RefreshFormInPanel != null)
            {
                List<string> updateNodes = new List<string>();
                updateNodes.Add("发布更正公告公示");
                // Asks the subscriber to refresh the change-notice navigation node.
                this.RefreshFormInPanel(null, "UpdateNavi", updateNodes);
            }
        }

        private void picNaviBiddingBulletin_Paint(object sender, PaintEventArgs e)
        {
        }

        private void picPreQualification_Paint(object sender, PaintEventArgs e)
        {
        }

        private void picNaviCandidate_Paint(object sender, PaintEventArgs e)
        {
        }

        private void picNaviBiddingResult_Paint(object sender, PaintEventArgs e)
        {
        }

        private void picNaviUpdateBulletin_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 刷新左侧导航栏为当前选择的状态
        /// </summary>
        private void RefreshNaviPanel()
        {
            // Five independent if/else blocks, one per tab. The tab that matches _currentType gets
            // bold text, the colour (38,106,200) and its highlighted icon, and is recorded as the
            // current label and picture. Every other tab gets regular text, the colour (85,85,85)
            // and its dimmed icon. If _currentType matches none of the five, all tabs are dimmed
            // and the two current-selection fields keep their earlier values.
            if (this._currentType != NoticeType.BiddingBulletin)
            {
                // A new Font object is created for the label on each refresh.
                this.lblNaviBiddingBulletin.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblNaviBiddingBulletin.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
                this.picNaviBiddingBulletin.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.招标公告_灰;
            }
            else
            {
                // Matches the bold, blue initial styling that InitializeComponent gives this tab.
                this.lblNaviBiddingBulletin.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblNaviBiddingBulletin.ForeColor = System.Drawing.Color.FromArgb(38, 106, 200);
                this.picNaviBiddingBulletin.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.招标公告_蓝;
                this._currentSelectedBulletinLabel = this.lblNaviBiddingBulletin;
                this._currentSelectedBulletinPic = this.picNaviBiddingBulletin;
            }

            if (this._currentType != NoticeType.PreQualificationBulletin)
            {
                this.lblPreQualification.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblPreQualification.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
                this.picPreQualification.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.资格预审灰;
            }
            else
            {
                this.lblPreQualification.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblPreQualification.ForeColor = System.Drawing.Color.FromArgb(38, 106, 200);
                this.picPreQualification.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.资格预审蓝;
                this._currentSelectedBulletinLabel = this.lblPreQualification;
                this._currentSelectedBulletinPic = this.picPreQualification;
            }

            if (this._currentType != NoticeType.CandidateBulletin)
            {
                this.lblNaviCandidate.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblNaviCandidate.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
                this.picNaviCandidate.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.中标候选人_灰;
            }
            else
            {
                this.lblNaviCandidate.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblNaviCandidate.ForeColor = System.Drawing.Color.FromArgb(38, 106, 200);
                this.picNaviCandidate.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.中标候选人_蓝;
                this._currentSelectedBulletinLabel = this.lblNaviCandidate;
                this._currentSelectedBulletinPic = this.picNaviCandidate;
            }

            if (this._currentType != NoticeType.BiddingResult)
            {
                this.lblNaviBiddingResult.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblNaviBiddingResult.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
                this.picNaviBiddingResult.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.中标结果_灰;
            }
            else
            {
                this.lblNaviBiddingResult.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblNaviBiddingResult.ForeColor = System.Drawing.Color.FromArgb(38, 106, 200);
                this.picNaviBiddingResult.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.中标结果_蓝;
                this._currentSelectedBulletinLabel = this.lblNaviBiddingResult;
                this._currentSelectedBulletinPic = this.picNaviBiddingResult;
            }

            if (this._currentType != NoticeType.ChangeNoticeInfo)
            {
                this.lblNaviUpdateBulletin.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblNaviUpdateBulletin.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
                this.picNaviUpdateBulletin.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.中标结果_灰;
            }
            else
            {
                this.lblNaviUpdateBulletin.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblNaviUpdateBulletin.ForeColor = System.Drawing.Color.FromArgb(38, 106, 200);
                this.picNaviUpdateBulletin.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.中标结果_蓝;
                this._currentSelectedBulletinLabel = this.lblNaviUpdateBulletin;
                this._currentSelectedBulletinPic = this.picNaviUpdateBulletin;
            }
        }

        #endregion 方法

        #region 字段

        /// <summary>
        /// Holds designer components that need disposal, here the tooltip; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public NoticeType _noticeType { get; set; }

        /// <summary>
        /// Drives both InitData's choice of tab and RefreshNaviPanel's styling. Each click handler
        /// sets it before anything else.
        /// </summary>
        public NoticeType _currentType { get; set; }

        /// <summary>
        /// Holds the most recent FrmCreateBulletinProcess, shared by the bidding and
        /// prequalification tabs.
        /// </summary>
        public FrmCreateBulletinProcess _frmCreateBiddingBulletinProcess { get; set; }

        public FrmCreateBulletinProcess _frmCreatePreQualificationBulletinProcess { get; set; }

        /// <summary>
        /// Holds the most recent FrmCreateCandidateBulletinProcess, shared by the candidate and
        /// result tabs.
        /// </summary>
        public FrmCreateCandidateBulletinProcess _frmCreateCandidateBulletinProcess { get; set; }

        public FrmCreateBulletinProcess _frmCreateBiddingResultProcess { get; set; }

        /// <summary>
        /// Picture of the highlighted tab; set by InitData and again by RefreshNaviPanel.
        /// </summary>
        public PictureBox _currentSelectedBulletinPic { get; set; }

        /// <summary>
        /// Label of the highlighted tab, kept alongside _currentSelectedBulletinPic and set at the
        /// same points.
        /// </summary>
        public Label _currentSelectedBulletinLabel { get; set; }

        #endregion 字段

        #region UI

        /// <summary>
        /// Left-docked 20-pixel panel placed between the navigation strip and panelExSubForm.
        /// </summary>
        private Comm.Controls.VCL.PanelEx panelExBody;
        /// <summary>
        /// Created with Visible set to false. Until something shows it, the opening tab comes only
        /// from the constructor's notice type through InitData.
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlNavi;
        private Comm.Controls.VCL.PanelEx panelNaviBulletin;
        private System.Windows.Forms.PictureBox picNaviBiddingBulletin;
        private System.Windows.Forms.Label lblNaviBiddingBulletin;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ToolTip toolTipForProjectTitle;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox picNaviBiddingResult;
        private System.Windows.Forms.Label lblNaviBiddingResult;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picNaviCandidate;
        private System.Windows.Forms.Label lblNaviCandidate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picPreQualification;
        private System.Windows.Forms.Label lblPreQualification;
        /// <summary>
        /// Fill-docked host into which RefreshEmbedSubFormInCurrentPanel places the create-process
        /// forms.
        /// </summary>
        private Comm.Controls.VCL.PanelEx panelExSubForm;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox picNaviUpdateBulletin;
        private System.Windows.Forms.Label lblNaviUpdateBulletin;

        /// <summary>
        /// Standard dispose pattern: on an explicit dispose, the component container is released
        /// first, then the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelExSubForm = new Comm.Controls.VCL.PanelEx();
            this.pnlNavi = new Comm.Controls.VCL.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.picNaviUpdateBulletin = new System.Windows.Forms.PictureBox();
            this.lblNaviUpdateBulletin = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picNaviBiddingResult = new System.Windows.Forms.PictureBox();
            this.lblNaviBiddingResult = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picNaviCandidate = new System.Windows.Forms.PictureBox();
            this.lblNaviCandidate = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picPreQualification = new System.Windows.Forms.PictureBox();
            this.lblPreQualification = new System.Windows.Forms.Label();
            this.panelNaviBulletin = new Comm.Controls.VCL.PanelEx();
            this.picNaviBiddingBulletin = new System.Windows.Forms.PictureBox();
            this.lblNaviBiddingBulletin = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolTipForProjectTitle = new System.Windows.Forms.ToolTip(this.components);
            this.pnlNavi.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNaviUpdateBulletin)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNaviBiddingResult)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNaviCandidate)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreQualification)).BeginInit();
            this.panelNaviBulletin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNaviBiddingBulletin)).BeginInit();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.panelExBody.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelExBody.Font = new System.Drawing.Font("SimSun", 9F);
            this.panelExBody.Location = new System.Drawing.Point(68, 0);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.panelExBody.Size = new System.Drawing.Size(20, 662);
            this.panelExBody.TabIndex = 82;
            // 
            // panelExSubForm
            // 
            this.panelExSubForm.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.panelExSubForm.BorderRenderStyle = tBorderRenderStyle2;
            this.panelExSubForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExSubForm.Location = new System.Drawing.Point(88, 0);
            this.panelExSubForm.Name = "panelExSubForm";
            this.panelExSubForm.Size = new System.Drawing.Size(949, 662);
            this.panelExSubForm.TabIndex = 0;
            // 
            // pnlNavi
            // 
            this.pnlNavi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(235)))), ((int)(((byte)(245)))));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            this.pnlNavi.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlNavi.Controls.Add(this.panel4);
            this.pnlNavi.Controls.Add(this.panel3);
            this.pnlNavi.Controls.Add(this.panel2);
            this.pnlNavi.Controls.Add(this.panel1);
            this.pnlNavi.Controls.Add(this.panelNaviBulletin);
            this.pnlNavi.Controls.Add(this.panel6);
            this.pnlNavi.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavi.Location = new System.Drawing.Point(0, 0);
            this.pnlNavi.Name = "pnlNavi";
            this.pnlNavi.Size = new System.Drawing.Size(68, 662);
            this.pnlNavi.TabIndex = 81;
            this.pnlNavi.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.picNaviUpdateBulletin);
            this.panel4.Controls.Add(this.lblNaviUpdateBulletin);
            this.panel4.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 376);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(67, 94);
            this.panel4.TabIndex = 11;
            this.panel4.Visible = false;
            // 
            // picNaviUpdateBulletin
            // 
            this.picNaviUpdateBulletin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNaviUpdateBulletin.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.公告;
            this.picNaviUpdateBulletin.Location = new System.Drawing.Point(21, 18);
            this.picNaviUpdateBulletin.Name = "picNaviUpdateBulletin";
            this.picNaviUpdateBulletin.Size = new System.Drawing.Size(24, 24);
            this.picNaviUpdateBulletin.TabIndex = 5;
            this.picNaviUpdateBulletin.TabStop = false;
            this.picNaviUpdateBulletin.Click += new System.EventHandler(this.picNaviUpdateBulletin_Click);
            this.picNaviUpdateBulletin.Paint += new System.Windows.Forms.PaintEventHandler(this.picNaviUpdateBulletin_Paint);
            // 
            // lblNaviUpdateBulletin
            // 
            this.lblNaviUpdateBulletin.BackColor = System.Drawing.Color.Transparent;
            this.lblNaviUpdateBulletin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNaviUpdateBulletin.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNaviUpdateBulletin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblNaviUpdateBulletin.Location = new System.Drawing.Point(3, 43);
            this.lblNaviUpdateBulletin.Name = "lblNaviUpdateBulletin";
            this.lblNaviUpdateBulletin.Size = new System.Drawing.Size(62, 36);
            this.lblNaviUpdateBulletin.TabIndex = 4;
            this.lblNaviUpdateBulletin.Text = "变更公告公示";
            this.lblNaviUpdateBulletin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNaviUpdateBulletin.Click += new System.EventHandler(this.picNaviUpdateBulletin_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.picNaviBiddingResult);
            this.panel3.Controls.Add(this.lblNaviBiddingResult);
            this.panel3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 282);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(67, 94);
            this.panel3.TabIndex = 10;
            // 
            // picNaviBiddingResult
            // 
            this.picNaviBiddingResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNaviBiddingResult.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.中标结果_灰;
            this.picNaviBiddingResult.Location = new System.Drawing.Point(21, 18);
            this.picNaviBiddingResult.Name = "picNaviBiddingResult";
            this.picNaviBiddingResult.Size = new System.Drawing.Size(24, 24);
            this.picNaviBiddingResult.TabIndex = 5;
            this.picNaviBiddingResult.TabStop = false;
            this.picNaviBiddingResult.Click += new System.EventHandler(this.picNaviBiddingResult_Click);
            this.picNaviBiddingResult.Paint += new System.Windows.Forms.PaintEventHandler(this.picNaviBiddingResult_Paint);
            // 
            // lblNaviBiddingResult
            // 
            this.lblNaviBiddingResult.BackColor = System.Drawing.Color.Transparent;
            this.lblNaviBiddingResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNaviBiddingResult.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNaviBiddingResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblNaviBiddingResult.Location = new System.Drawing.Point(3, 43);
            this.lblNaviBiddingResult.Name = "lblNaviBiddingResult";
            this.lblNaviBiddingResult.Size = new System.Drawing.Size(62, 36);
            this.lblNaviBiddingResult.TabIndex = 4;
            this.lblNaviBiddingResult.Text = "中标结果公示";
            this.lblNaviBiddingResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNaviBiddingResult.Click += new System.EventHandler(this.picNaviBiddingResult_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.picNaviCandidate);
            this.panel2.Controls.Add(this.lblNaviCandidate);
            this.panel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 188);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(67, 94);
            this.panel2.TabIndex = 9;
            // 
            // picNaviCandidate
            // 
            this.picNaviCandidate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNaviCandidate.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.中标候选人_灰;
            this.picNaviCandidate.Location = new System.Drawing.Point(21, 18);
            this.picNaviCandidate.Name = "picNaviCandidate";
            this.picNaviCandidate.Size = new System.Drawing.Size(24, 24);
            this.picNaviCandidate.TabIndex = 5;
            this.picNaviCandidate.TabStop = false;
            this.picNaviCandidate.Click += new System.EventHandler(this.picNaviCandidate_Click);
            this.picNaviCandidate.Paint += new System.Windows.Forms.PaintEventHandler(this.picNaviCandidate_Paint);
            // 
            // lblNaviCandidate
            // 
            this.lblNaviCandidate.BackColor = System.Drawing.Color.Transparent;
            this.lblNaviCandidate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNaviCandidate.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNaviCandidate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblNaviCandidate.Location = new System.Drawing.Point(3, 43);
            this.lblNaviCandidate.Name = "lblNaviCandidate";
            this.lblNaviCandidate.Size = new System.Drawing.Size(62, 40);
            this.lblNaviCandidate.TabIndex = 4;
            this.lblNaviCandidate.Text = "中标候选人公示";
            this.lblNaviCandidate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNaviCandidate.Click += new System.EventHandler(this.picNaviCandidate_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picPreQualification);
            this.panel1.Controls.Add(this.lblPreQualification);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 94);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(67, 94);
            this.panel1.TabIndex = 8;
            // 
            // picPreQualification
            // 
            this.picPreQualification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPreQualification.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.资格预审灰;
            this.picPreQualification.Location = new System.Drawing.Point(21, 15);
            this.picPreQualification.Name = "picPreQualification";
            this.picPreQualification.Size = new System.Drawing.Size(24, 24);
            this.picPreQualification.TabIndex = 5;
            this.picPreQualification.TabStop = false;
            this.picPreQualification.Click += new System.EventHandler(this.picPreQualification_Click);
            this.picPreQualification.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreQualification_Paint);
            // 
            // lblPreQualification
            // 
            this.lblPreQualification.BackColor = System.Drawing.Color.Transparent;
            this.lblPreQualification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPreQualification.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreQualification.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblPreQualification.Location = new System.Drawing.Point(3, 40);
            this.lblPreQualification.Name = "lblPreQualification";
            this.lblPreQualification.Size = new System.Drawing.Size(62, 39);
            this.lblPreQualification.TabIndex = 4;
            this.lblPreQualification.Text = "资格预审公告";
            this.lblPreQualification.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPreQualification.Click += new System.EventHandler(this.picPreQualification_Click);
            // 
            // panelNaviBulletin
            // 
            this.panelNaviBulletin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(235)))), ((int)(((byte)(245)))));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.panelNaviBulletin.BorderRenderStyle = tBorderRenderStyle4;
            this.panelNaviBulletin.Controls.Add(this.picNaviBiddingBulletin);
            this.panelNaviBulletin.Controls.Add(this.lblNaviBiddingBulletin);
            this.panelNaviBulletin.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelNaviBulletin.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNaviBulletin.Location = new System.Drawing.Point(0, 0);
            this.panelNaviBulletin.Name = "panelNaviBulletin";
            this.panelNaviBulletin.Size = new System.Drawing.Size(67, 94);
            this.panelNaviBulletin.TabIndex = 5;
            // 
            // picNaviBiddingBulletin
            // 
            this.picNaviBiddingBulletin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNaviBiddingBulletin.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.招标公告_蓝;
            this.picNaviBiddingBulletin.Location = new System.Drawing.Point(23, 26);
            this.picNaviBiddingBulletin.Name = "picNaviBiddingBulletin";
            this.picNaviBiddingBulletin.Size = new System.Drawing.Size(24, 24);
            this.picNaviBiddingBulletin.TabIndex = 4;
            this.picNaviBiddingBulletin.TabStop = false;
            this.picNaviBiddingBulletin.Click += new System.EventHandler(this.picNaviBiddingBulletin_Click);
            this.picNaviBiddingBulletin.Paint += new System.Windows.Forms.PaintEventHandler(this.picNaviBiddingBulletin_Paint);
            // 
            // lblNaviBiddingBulletin
            // 
            this.lblNaviBiddingBulletin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNaviBiddingBulletin.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNaviBiddingBulletin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(106)))), ((int)(((byte)(200)))));
            this.lblNaviBiddingBulletin.Location = new System.Drawing.Point(3, 51);
            this.lblNaviBiddingBulletin.Name = "lblNaviBiddingBulletin";
            this.lblNaviBiddingBulletin.Size = new System.Drawing.Size(61, 18);
            this.lblNaviBiddingBulletin.TabIndex = 3;
            this.lblNaviBiddingBulletin.Text = "招标公告";
            this.lblNaviBiddingBulletin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNaviBiddingBulletin.Click += new System.EventHandler(this.picNaviBiddingBulletin_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(206)))), ((int)(((byte)(212)))));
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(67, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 662);
            this.panel6.TabIndex = 7;
            // 
            // FrmBulletinList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1037, 662);
            this.Controls.Add(this.panelExSubForm);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.pnlNavi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBulletinList";
            this.Text = "FrmCreateBulletin";
            this.Load += new System.EventHandler(this.FrmCreateBulletin_Load);
            this.pnlNavi.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNaviUpdateBulletin)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNaviBiddingResult)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNaviCandidate)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreQualification)).EndInit();
            this.panelNaviBulletin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNaviBiddingBulletin)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion UI
    }
}
