/*
 * Windows Forms editor for a contract bulletin. The parameterless constructor prepares a blank
 * notice with editable tenderer and agency sub-controls. The ContractNoticeInfo constructor fills
 * every field from the model through ShowData and then locks the form with SetReadOnlyUI, unless
 * the model's AuditStates is "02" or "03". On Load the form records the project code plus the
 * checked bid section codes, registers label-to-control pairs in _fieldsNeedCheck, and attaches
 * AsyncLoadData and AsynchLoadDataComplete to a new AsynchLoader. The loader fetches bid sections
 * and rebuilds both the section check boxes and the global current project's section list, so that
 * global project must be set before these steps run.
 */
using Comm.Library;
using Comm.Library.Asynchronous;
using Comm.Controls.VCL;
using DevControl;
using WELRITEC.BaseModel;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.Membership;
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmCreateContractBulletin : Form
    {
        /// <summary>
        /// Created and wired in the form's Load handler, so it is null while the constructors run.
        /// </summary>
        private AsynchLoader _asynchLoader;

        /// <summary>
        /// A fresh GUID string assigned only by the parameterless constructor; the edit constructor
        /// does not set it.
        /// </summary>
        private string _guid;

        private ImageList imageList1;
        private PanelEx panelPartOneHander;
        private Button button2;
        private Label label1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private PanelEx panelPartOneBody;
        private PanelEx panelPartOneBody1;
        private PanelEx panelEx16;
        private PanelEx panelEx43;
        private Label label17;
        private Label label20;
        private PanelEx panelPartOneBody4;
        private PanelEx panelEx25;
        private Label label18;
        private Label label19;
        private PanelEx panelPartOneBody3;
        private Label label8;
        private PanelEx panelEx20;
        private TextBox txtTenderCode;
        private PanelEx panelEx22;
        private Label label10;
        private Label label16;
        private PanelEx panelEx23;
        private Label lblTenderNameLength;
        private PanelEx panelEx35;
        private TextBox txtPublicityName;
        private PanelEx panelPartOneBody5;
        private PanelEx panelEx24;
        private PanelEx panelEx26;
        private TextBox txtPublicityContent;
        private PanelEx panelEx27;
        private Label label22;
        private Label label23;
        private PanelEx panelPartOneBody2;
        private PanelEx panelEx5;
        private PanelEx panelEx17;
        private Label label2;
        private Label label7;
        private PanelEx panelPartOneBody6;
        private PanelEx panelEx34;
        private PanelEx panelEx44;
        private PanelEx panelEx4;
        private Label label3;
        private Label label4;
        private PanelEx panelEx8;
        private PanelEx panelEx2;
        private PanelEx panelEx21;
        private Label label9;
        private Label label24;
        private PanelEx panelPartOneBody8;
        private PanelEx panelEx14;
        private PanelEx panelEx29;
        private Label label25;
        private Label label26;
        private PanelEx panelEx31;
        private PanelEx panelEx32;
        private TextBox txtBulletinDuty;
        private PanelEx panelEx33;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private PanelEx panelPartOneBody7;
        private PanelEx panelEx6;
        private PanelEx panelEx7;
        private TextBox txtNoticeMedia;
        private PanelEx panelEx9;
        private Label label11;
        private Label label12;
        private PanelEx panelEx10;
        private PanelEx panelEx11;
        private TextBox txtNoticeSendTime;
        private PanelEx panelEx12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label21;
        private PanelEx panelEx28;
        private TextBox txtExaminerName;
        private PanelEx panelPartOneBody10;
        private PanelEx panelEx37;
        private PanelEx panelEx38;
        private TextBox txtOtherContent;
        private PanelEx panelEx39;
        private Label label33;
        private PanelEx panelPartOneBody9;
        private PanelEx panelEx3;
        private PanelEx panelEx13;
        private TextBox txtObjectionMethod;
        private PanelEx panelEx36;
        private Label label31;
        private Label label32;
        private PanelEx panelEx42;
        /// <summary>
        /// Holds the bid section controls; the Load handler treats every child as a CheckBox whose
        /// Tag is a CountryBidSectionInfo, so only such controls should be added here.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanelPack;
        private ToolTip toolTip1;
        private PanelEx panelEx18;
        private Button btnSelectProject;
        private TextBox txtTenderName;
        private PanelEx panelEx1;
        private Button btnCreateNewProject;
        private Label lblNoticeContentLength;
        private Label lblObjectionMethodLength;
        private DateEditEx dePublicityEndTime;
        /// <summary>
        /// Host panel for the agency sub-control; its height is set to the docked control's height
        /// each time one is added, so the control is not clipped.
        /// </summary>
        private PanelEx panelCandidateInfoContent;
        private PanelEx panelEx15;
        private Label label34;
        private Button button6;
        /// <summary>
        /// Host panel for the tenderer sub-control, resized the same way as the agency host.
        /// </summary>
        private PanelEx panelTenderInfoContent;
        private PanelEx panelEx19;
        private Button button1;
        private DateEditEx dePublicityStartTime;
        private PanelEx panelEx30;
        private PanelEx panelEx40;
        private PanelEx panelEx82;
        private PanelEx panelEx95;
        private Label label5;
        private TextBox txtYHProjectName;
        private PanelEx panelEx99;
        private Label lblYHProjectName;
        private Label label60;
        private PanelEx panelEx101;
        private PanelEx panelEx102;
        private PanelEx panelEx105;
        private Label label80;
        private TextBox txtYHLoanCode;
        private PanelEx panelEx108;
        private Label lblYHLoanCode;
        private Label label83;
        private PanelEx panelEx113;
        private PanelEx panelEx114;
        private PanelEx panelEx115;
        private Label label84;
        private TextBox txtContractName;
        private PanelEx panelEx116;
        private Label lblContractName;
        private Label label86;
        private PanelEx panelEx117;
        private PanelEx panelEx118;
        private PanelEx panelEx119;
        private Label label87;
        private TextBox txtContractCode;
        private PanelEx panelEx120;
        private Label lblContractCode;
        private Label label89;
        private PanelEx panelEx41;
        private PanelEx panelEx45;
        private Button button3;
        private PanelEx panelEx50;
        private PanelEx panelEx51;
        private PanelEx panelEx52;
        private Label label37;
        private TextBox txtComplaintContact;
        private PanelEx panelEx53;
        private Label label38;
        private Label label39;
        private PanelEx panelEx46;
        private PanelEx panelEx47;
        private PanelEx panelEx48;
        private Label label6;
        private TextBox txtComplaintAddress;
        private PanelEx panelEx49;
        private Label label35;
        private Label label36;
        private PanelEx panelEx122;
        private PanelEx panelEx54;
        private PanelEx panelEx58;
        private DateEditEx deReleaseDate;
        private PanelEx panelEx59;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private PanelEx panelEx56;
        private PanelEx panelEx57;
        private TextBox txtComplaintValidity;
        private PanelEx panelEx55;
        private Label label40;
        private Label label41;
        private Label label46;

        /// <summary>
        /// 招标人
        /// </summary>
        public CtrlTenderer _ctrlTenderer { get; set; }

        /// <summary>
        /// 代理公司
        /// </summary>
        public CtrlAgency _ctrlAgency { get; set; }

        /// <summary>
        /// 是否更改了招标人信息
        /// </summary>
        public bool IsChangedTender { get { return this._isChangedTender; } }

        /// <summary>
        /// 字段控件对
        /// </summary>
        private Dictionary<string, Control> _fieldsNeedCheck = new Dictionary<string, Control>();

        private List<CountryTenderInfo> _countryTenderInfos = new List<CountryTenderInfo>();

        /// <summary>
        /// Empty for a new bulletin; the edit constructor copies the current project's
        /// TenderOrganizeFormName into it.
        /// </summary>
        private string _isPersonalBid = "";

        /// <summary>
        /// 该标段下的所有招标项目和招标编编号
        /// </summary>
        private string _ProjectAndTendersCode = "";

        /// <summary>
        /// 刷新窗体委托
        /// </summary>
        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);
        /// <summary>
        /// 刷新窗体事件
        /// </summary>
        public event RefreshForm RefreshFormInPanel;


        /// <summary>
        /// 是否更改
        /// </summary>
        private bool _isChangedTender = false;

        /// <summary>
        /// 是否是新建的公告
        /// </summary>
        public bool _isNewBulletin = true;

        /// <summary>
        /// A 12-pixel regular font of the named family, created once per form instance.
        /// </summary>
        Font _packFont = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// Designer container that owns the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds a blank bulletin: InitUserControl sets the default media and times first, then
        /// the examiner field takes the logged-in account's RealName.
        /// </summary>
        public FrmCreateContractBulletin()
        {
            InitializeComponent();
            InitUserControl();

            _isNewBulletin = true;
            this.txtExaminerName.Text = Consts.MembershipApp.LoginAccount.RealName;

            // Passing true with a null model gives an empty tenderer editor; it is sized before
            // being added, and the host panel then takes its height.
            _ctrlTenderer = new CtrlTenderer(true,null);
            _ctrlTenderer.ChangeName();
            _ctrlTenderer.ChangeBlocksWidthResult();
            this.panelTenderInfoContent.Controls.Add(_ctrlTenderer);
            _ctrlTenderer.Dock = DockStyle.Top;
            this.panelTenderInfoContent.Height = _ctrlTenderer.Height;

            // Same setup for the agency editor, except that ChangeName is not called.
            _ctrlAgency = new CtrlAgency(true, null);
            _ctrlAgency.ChangeBlocksWidthResult();
            this.panelCandidateInfoContent.Controls.Add(_ctrlAgency);
            _ctrlAgency.Dock = DockStyle.Top;
            this.panelCandidateInfoContent.Height = _ctrlAgency.Height;

            _guid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Opens an existing bulletin. InitUserControl runs first so that ShowData can overwrite
        /// its default media and times with the saved values. When NoticeId is null nothing is
        /// shown, and _ctrlTenderer and _ctrlAgency remain null.
        /// </summary>
        public FrmCreateContractBulletin(ContractNoticeInfo model)
        {
            InitializeComponent();
            InitUserControl();
            _isNewBulletin = false;
            _countryNoticeInfo = model;
            // Casts the global current project to CountryTenderProject, so the global must hold
            // that type when this form is opened for editing.
            _isPersonalBid = (GlobalVariable.Manager.CurrentCountryTenderProject as CountryTenderProject).TenderOrganizeFormName;
            if (model.NoticeId != null)
            {
                ShowData(model);
                // Only AuditStates values "02" and "03" leave the form editable; any other value,
                // including null, locks every input.
                if (model.AuditStates != "02" && model.AuditStates != "03")
                {
                    SetReadOnlyUI();
                }              
            }
        }

        /// <summary>
        /// Copies a saved notice into the UI and creates both sub-controls from it; it must run
        /// before SetReadOnlyUI, which disables those sub-controls.
        /// </summary>
        private void ShowData(ContractNoticeInfo model)
        {
            // Clearing first keeps repeated calls from stacking duplicate section controls.
            this.flowLayoutPanelPack.Controls.Clear();

            // A missing or empty tenderer list gets one blank CountryTenderInfo so index 0 below
            // is valid; this also changes the caller's model.
            if(model.TenderInfoList==null||model.TenderInfoList.Count==0)
            {
                model.TenderInfoList = new List<CountryTenderInfo>()
                {
                    new CountryTenderInfo()
                };
            }

            //根据模型创建招标人人信息对象
            _ctrlTenderer = new CtrlTenderer(false, model.TenderInfoList[0]);
            _ctrlTenderer.ChangeName();
            _ctrlTenderer.ChangeBlocksWidthResult();
            this.panelTenderInfoContent.Controls.Add(_ctrlTenderer);
            _ctrlTenderer.Dock = DockStyle.Top;
            this.panelTenderInfoContent.Height = _ctrlTenderer.Height;

            //如果招标组织形式是自行招标功能是不可用的，模型数据为NULL  注意下
            if ((GlobalVariable.Manager.CurrentCountryTenderProject as CountryTenderProject).TenderOrganizeFormName == "自行招标")
            {
                _ctrlAgency = new CtrlAgency(true, null);
                _ctrlAgency.ChangeBlocksWidthResult();
                _ctrlAgency.SetIsEnabled(false,null);
            }
            else
            {
                //根据模型创建代理公司信息对象
                _ctrlAgency = new CtrlAgency(false, model.TenderAgencyInfo);
                _ctrlAgency.ChangeBlocksWidthResult();
                _ctrlAgency.SetIsEnabled(true,null);
            }
            this.panelCandidateInfoContent.Controls.Add(_ctrlAgency);
            _ctrlAgency.Dock = DockStyle.Top;
            this.panelCandidateInfoContent.Height = _ctrlAgency.Height;
            //显示各个字段
            this.deReleaseDate.Text = model.ReleaseDate;
            txtTenderName.Text = model.TenderName;
            // Each saved bid section becomes one control in the section panel, labelled with its
            // BidSectionName and carrying the section object.
            if (model.BidSectionInfoList != null && model.BidSectionInfoList.Count > 0)
            {
                foreach (var mod in model.BidSectionInfoList)
                {
                    this.flowLayoutPanelPack.Controls.Add(CreatePackControl(mod.BidSectionName, mod));
                }

                // Repaints the section area after the controls are added.
                this.panelEx5.Refresh();
            }

            txtTenderCode.Text = model.TenderCode;//招标编号
            txtPublicityName.Text = model.PublicityName;
            txtPublicityContent.Text = (string)model.NoticeContent;
            this.dePublicityStartTime.Text = model.PublicityStartTime;
            this.dePublicityEndTime.Text = model.PublicityEndTime;
            txtNoticeSendTime.Text = model.NoticeSendTime;
            txtNoticeMedia.Text = model.NoticeMedia;
            txtBulletinDuty.Text = model.NoticeDuty;
            txtExaminerName.Text = model.ExaminerName;
            txtObjectionMethod.Text = (string)model.ObjectionMethod;
            txtOtherContent.Text = model.OtherContent;
            txtComplaintContact.Text = model.ComplaintContact;
            txtComplaintAddress.Text = model.ComplaintAddress;
            txtComplaintValidity.Text = model.ComplaintValidity;
            txtYHProjectName.Text = model.ABankProjectName;
            txtYHLoanCode.Text = model.ABankLoanCode;
            txtContractName.Text = model.ABankContractName;
            txtContractCode.Text = model.ABankContractCode;
        }

        /// <summary>
        /// Locks every input. The sub-controls are disabled, the project picker is hidden, text
        /// boxes become read-only and date editors are disabled. Each field's frame is painted
        /// SystemColors.Control so locked fields look grey. It reads _ctrlTenderer and _ctrlAgency,
        /// so both must already exist.
        /// </summary>
        private void SetReadOnlyUI()
        {
            _ctrlTenderer.SetIsEnabled(false,null);            
            _ctrlAgency.SetIsEnabled(false,null);
            this.btnSelectProject.Visible = false;
            //招标编号
            panelEx20.BackColor = System.Drawing.SystemColors.Control;
            this.txtTenderCode.ReadOnly = true;
            //公布名称
            panelEx35.BackColor = System.Drawing.SystemColors.Control;
            this.txtPublicityName.ReadOnly = true;
            //公布内容
            panelEx26.BackColor = System.Drawing.SystemColors.Control;
            txtPublicityContent.ReadOnly = true;
            //起始时间
            panelEx2.BackColor = System.Drawing.SystemColors.Control;
            this.dePublicityStartTime.Enabled = false;
            //终止时间
            panelEx44.BackColor = System.Drawing.SystemColors.Control;
            this.dePublicityEndTime.Enabled = false;
            //提交时间
            panelEx11.BackColor = System.Drawing.SystemColors.Control;
            txtNoticeSendTime.ReadOnly = true;
            //发布媒介
            panelEx7.BackColor = System.Drawing.SystemColors.Control;
            txtNoticeMedia.ReadOnly = true;
            //发布责任人
            panelEx32.BackColor = System.Drawing.SystemColors.Control;
            txtBulletinDuty.ReadOnly = true;
            //数据提交人
            panelEx28.BackColor = System.Drawing.SystemColors.Control;
            txtExaminerName.ReadOnly = true;
            this.txtExaminerName.BackColor = System.Drawing.SystemColors.Control;
            //异议方式
            panelEx13.BackColor = System.Drawing.SystemColors.Control;
            txtObjectionMethod.ReadOnly = true;
            //其它需要公示
            panelEx38.BackColor = System.Drawing.SystemColors.Control;
            txtOtherContent.ReadOnly = true;
            // These later fields tint their Parent rather than a named panel, which relies on each
            // control sitting directly inside its own frame panel.
            txtComplaintContact.ReadOnly =true;
            this.txtComplaintContact.Parent.BackColor = System.Drawing.SystemColors.Control;
            txtComplaintAddress.ReadOnly = true;
            this.txtComplaintAddress.Parent.BackColor = System.Drawing.SystemColors.Control;
            txtComplaintValidity.ReadOnly = true;
            this.txtComplaintValidity.Parent.BackColor = System.Drawing.SystemColors.Control;
            txtYHProjectName.ReadOnly = true;
            this.txtYHProjectName.Parent.BackColor = System.Drawing.SystemColors.Control;
            txtYHLoanCode.ReadOnly = true;
            this.txtYHLoanCode.Parent.BackColor = System.Drawing.SystemColors.Control;
            txtContractName.ReadOnly = true;
            this.txtContractName.Parent.BackColor = System.Drawing.SystemColors.Control;
            txtContractCode.ReadOnly = true;
            this.txtContractCode.Parent.BackColor = System.Drawing.SystemColors.Control;
            this.deReleaseDate.Enabled = false;
            this.deReleaseDate.Parent.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Shared by both constructors before any model data is shown. It turns on auto-size for
        /// the section containers and fills the media field with the platform name. Unless
        /// Consts.ClientIsRead is true, it also pre-fills the start and send times with the current
        /// local time in yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        private void InitUserControl()
        {
            panelEx30.AutoSize = true;
            panelPartOneBody.AutoSize = true;
            panelEx41.AutoSize = true;
            panelPartOneBody.AutoSize = true;
            txtNoticeMedia.Text = Consts.PlatfromName;
            if (!Consts.ClientIsRead)
            {
                dePublicityStartTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                txtNoticeSendTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Runs when the form loads. For an existing bulletin it builds _ProjectAndTendersCode as
        /// the project code followed by each checked section's code, each ending in a comma:
        /// project "P1" with sections "S1" and "S2" checked gives "P1,S1,S2,". A new bulletin
        /// starts with an empty string.
        /// </summary>
        private void FrmCreateCandidateBulletin_Load(object sender, EventArgs e)
        {
            if (_isNewBulletin)
            {
                _ProjectAndTendersCode = "";
            }
            else
            {
                // Requires the global current project to be a CountryTenderProject, as the edit
                // constructor does.
                _ProjectAndTendersCode = (GlobalVariable.Manager.CurrentCountryTenderProject as CountryTenderProject).TenderProjectCode + ",";
                var controls = this.flowLayoutPanelPack.Controls;
                bool IsChecked = false;
                // Every child is expected to be a CheckBox carrying a CountryBidSectionInfo in
                // Tag; the casts use as, so any other control yields null here.
                foreach (var control in controls)
                {
                    var box = control as CheckBox;
                    if (box.Checked)
                    {
                        IsChecked = true;
                        var packInfo = box.Tag as CountryBidSectionInfo;
                        _ProjectAndTendersCode = _ProjectAndTendersCode + packInfo.BidSectionCode + ",";
                    }
                }
            }

            // Maps each display label to the control that holds its value. Dictionary.Add throws
            // on a repeated key, so labels must stay unique and this registration must run only
            // once per form.
            _fieldsNeedCheck.Add("招标项目名称", txtTenderName);
            _fieldsNeedCheck.Add("招标编号", txtTenderCode);
            _fieldsNeedCheck.Add("公示名称", txtPublicityName);
            _fieldsNeedCheck.Add("公示内容", txtPublicityContent);
            _fieldsNeedCheck.Add("公示开始时间", dePublicityStartTime);
            _fieldsNeedCheck.Add("公示结束时间", dePublicityEndTime);
            _fieldsNeedCheck.Add("公示提交时间", txtNoticeSendTime);
            _fieldsNeedCheck.Add("公示发布媒介", txtNoticeMedia);
            _fieldsNeedCheck.Add("公示发布责任人", txtBulletinDuty);
            _fieldsNeedCheck.Add("数据提交人", txtExaminerName);
            _fieldsNeedCheck.Add("亚行项目贷款编号", txtYHLoanCode);
            _fieldsNeedCheck.Add("合同名称", txtContractName);
            _fieldsNeedCheck.Add("合同编号", txtContractCode);
            _fieldsNeedCheck.Add("投诉地址", txtComplaintAddress);
            _fieldsNeedCheck.Add("投诉有效期", txtComplaintValidity);
            _fieldsNeedCheck.Add("联系方式", txtComplaintContact);
            _fieldsNeedCheck.Add("发布日期", deReleaseDate);

            // The worker and completion steps are attached and the loader is parented to this
            // form; the loader is not started in this method.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;
            _asynchLoader.ParentControl = this;
        }

        /// <summary>
        /// 加载标段
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            // Runs as the loader's worker step, and only the Unknown pool does any work: it
            // fetches the bid sections of _currentTenderProjectCode with bid form code "3" into
            // loaderObject.Data. The UI and IO pools do nothing. Any exception is logged by
            // message only, and in that case this method does not assign Data.
            try
            {
                switch (loaderObject.Pool)
                {
                    case LoaderPool.Unknown:
                        {
                            string msg = string.Empty;                       
                            string strOutParam = string.Empty;
                            var bidFormCode = 3.ToString() ?? "";

                            loaderObject.Data = FrmMainControl.Manager.GetTenderBidSectionList(_currentTenderProjectCode, bidFormCode, out msg, ref strOutParam);

                            break;
                        }
                    case LoaderPool.UI:
                        {
                            break;
                        }
                    case LoaderPool.IO:
                        {
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 填充标段
        /// </summary>
        /// <param name="loaderObject">异步线程对象</param>
        private void AsynchGetBidSectionsComplete(ref LoaderObject loaderObject)
        {
            // Completion step for the Unknown pool. The global project's section list is emptied
            // or created before the result is checked, so a null or empty result leaves the
            // project with no sections and the section panel empty. Each returned section is added
            // both to that list and as a control, so the two stay in the same order.
            this._packBulletinList = loaderObject.Data as List<CountryBidSectionInfo>;
            if (GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList != null)
            {
                // Clear keeps the same list instance, so anything else holding that list sees the
                // new contents.
                GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Clear();
            }
            else
            {
                GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList = new List<CountryBidSectionInfo>();
            }
            this.flowLayoutPanelPack.Controls.Clear();
            if (_packBulletinList != null && _packBulletinList.Count > 0)
            {
                foreach (var pack in _packBulletinList)
                {
                    GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Add(pack);

                    this.flowLayoutPanelPack.Controls.Add(CreatePackControl(pack.BidSectionName, pack));
                }

                // Repaints the section area only when at least one section was added.
                this.panelPartOneBody6.Refresh();
            }
        }

        /// <summary>
        /// 异步加载完成回调
        /// </summary>
        /// <param name="loaderObject">异步线程对象</param>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            // Routes only the Unknown pool to AsynchGetBidSectionsComplete; completions from the
            // UI or IO pools are ignored.
            switch (loaderObject.Pool)
            {
                case LoaderPool.Unknown:
                    {
                        AsynchGetBidSectionsComplete(ref loaderObject);
                        break;
                    }
            }
        }
    }
}
