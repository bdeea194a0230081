/*
 * Builds the window that creates or edits an expert extraction application. It fills the form from
 * a bid project, the extract-apply settings, the avoid-company list and the extract-condition
 * list. These arrive either straight through the constructor or by a later server fetch keyed by
 * apply id. The shared flag isNotice decides the form's mode. A project that carries a notice id
 * shows read-only text boxes, locks the tender fields and hides uploads. Otherwise the form shows
 * editable combo boxes and lists the project's attachments. The constructor, getDataByApplyid and
 * initializeData all set isNotice and applyType, and initializeData runs last, so its values are
 * the ones that stay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.XtraEditors;
using ExpertLib.Controls;
using Comm.SkinForm;
using ExpertLib.Helper;
using ExpertLib.Views;
using WELRITEC.ExpertLibrary;
using WELRITEC.ExpertLibrary.Model;
using WELRITEC.ExpertLibraryService.Model;
using WELRITEC.PublicBiddingInfoService.Model;
using Message = WELRITEC.BaseModel.Protocol.Message;
using WELRITEC.ExpertLibraryService.Helper;
using ObjectListViewEx;
using WELRITEC.GlobalTimer;
using WELRITEC.GlobalTimer.TimerModel;
using Newtonsoft.Json;
using Comm.Library;

namespace ExpertLib.Views
{
    public partial class FrmCreateExpertApply : Form
    {
        private string _fileRelationId = null;
        private string _ProveRelationId = null;
        /// <summary>
        /// Kept alongside the other lists as form state; nothing in the methods here adds to it or
        /// reads it.
        /// </summary>
        private List<string> _ProveAttachementList = new List<string>();
        /// <summary>
        /// Gets the FileId of each attachment control added for a project without a notice, so the
        /// files shown on the form can be identified later.
        /// </summary>
        private List<string> _historyAttenchmentIdList = new List<string>();
        /// <summary>
        /// Bound to objectListView only when it has entries. getDataByApplyid replaces it only when
        /// the server returns a non-null list, so it never becomes null through that path.
        /// </summary>
        private List<AvoidCompanySetting> _AvoidCompanySettingList = new List<AvoidCompanySetting>();
        /// <summary>
        /// Passed by ref to getExpertApplyInfo, so a successful fetch replaces it with the server's
        /// list before initializeData binds it to olvConditionSet.
        /// </summary>
        private List<ExtractConditionSetting> _extractConditionSettingList = new List<ExtractConditionSetting>();
        /// <summary>
        /// Set by the constructor only when no apply id is given. Otherwise getExpertApplyInfo
        /// fills it by ref, and initializeData reads it to fill the project fields.
        /// </summary>
        private BidProjectInfo _bidProjectInfo = null;
        /// <summary>
        /// Filled the same two ways as _bidProjectInfo. When it is null, initializeData leaves the
        /// extraction fields empty apart from the apply code box.
        /// </summary>
        private ExtractApplyInfo _extractApplyInfo = null;
        private ExpertLib.Model.ExpertApplyTotalInfo _expertApplyTotalInfo = null;
        private string _projectNum = "0";
        private string _ExtractApplyCode = null;
        private string _applyid = null;
        /// <summary>
        /// True when the project has a TenderProjectNoticeId. It picks which control of each
        /// combo/text pair is visible and whether the tender fields are locked; isTextBoxEnable
        /// also reads it.
        /// </summary>
        private bool isNotice = false;
        /// <summary>
        /// Made by plain concatenation. Because AppDomain.BaseDirectory normally ends with a
        /// separator, a base of C:\App\ gives
        /// C:\App\temp\ExpertApplyTotalInfo\expertApplyTotalInfo.xml.
        /// </summary>
        public string Xmlfilepath = AppDomain.CurrentDomain.BaseDirectory + "temp\\ExpertApplyTotalInfo\\" + "expertApplyTotalInfo.xml";
        private string _selectAreaDetails = null;
        private int _TalNum = 0;
        private AvoidCompanySetting TendererAvoidCompanySetting = new AvoidCompanySetting();
        private AvoidCompanySetting TendererAgencyAvoidCompanySetting = new AvoidCompanySetting();
        private string submitType;
        /// <summary>
        /// Set to "00" when the project has a notice id and to "01" otherwise, including when no
        /// project is given at all.
        /// </summary>
        private string applyType;
        /// <summary>
        /// Copied from the project's TenderProjectNoticeId whenever that id is present, both in the
        /// constructor and in initializeData.
        /// </summary>
        private string _NoticeId = null;
        private string historyAttachmentFileIds;

        /// <summary>
        /// Designer container; the fields below it are controls created by InitializeComponent and
        /// laid out in the designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Comm.Controls.VCL.PanelEx panelPartOneBody;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx34;
        private Comm.Controls.VCL.PanelEx panelEx21;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private System.Windows.Forms.Label label10;
        private Comm.Controls.VCL.PanelEx panelEx18;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private System.Windows.Forms.Label label16;
        private Comm.Controls.VCL.PanelEx panelPartOneBody8;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx40;
        private System.Windows.Forms.Label label14;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.PanelEx panelEx39;
        private System.Windows.Forms.Label label21;
        private Comm.Controls.VCL.PanelEx panelPartOneBody3;
        private Comm.Controls.VCL.PanelEx panelEx41;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx panelPartOneBody2;
        private System.Windows.Forms.TextBox txtProjectComment;
        private Comm.Controls.VCL.PanelEx panelEx38;
        private System.Windows.Forms.Label label37;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private Comm.Controls.VCL.PanelEx panelEx20;
        private System.Windows.Forms.Label label12;
        private Comm.Controls.VCL.PanelEx panelEx22;
        private Comm.Controls.VCL.PanelEx panelEx23;
        private System.Windows.Forms.Label label15;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label label3;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label38;
        private Comm.Controls.VCL.PanelEx panelEx37;
        private Comm.Controls.VCL.PanelEx panelEx43;
        private Comm.Controls.VCL.PanelEx panelEx44;
        private System.Windows.Forms.Label label36;
        private Comm.Controls.VCL.PanelEx panelEx45;
        private Comm.Controls.VCL.PanelEx panelEx46;
        private Comm.Controls.VCL.PanelEx panelPartOneHeader;
        private System.Windows.Forms.Button button29;
        private Comm.Controls.VCL.PanelEx panelExAttachment;
        private Comm.Controls.VCL.PanelEx panelPartTwoBody;
        private Comm.Controls.VCL.PanelEx panelEx65;
        private Comm.Controls.VCL.PanelEx panelEx66;
        private Comm.Controls.VCL.PanelEx panelEx67;
        private Comm.Controls.VCL.PanelEx panelEx69;
        private System.Windows.Forms.Label label24;
        private Comm.Controls.VCL.PanelEx panelEx70;
        private Comm.Controls.VCL.PanelEx panelEx71;
        private System.Windows.Forms.TextBox txtapplyName;
        private Comm.Controls.VCL.PanelEx panelEx72;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private Comm.Controls.VCL.PanelEx panelEx32;
        private Comm.Controls.VCL.PanelEx panelEx33;
        private Comm.Controls.VCL.PanelEx panelEx48;
        private Comm.Controls.VCL.PanelEx panelEx49;
        private Comm.Controls.VCL.PanelEx panelEx50;
        private Comm.Controls.VCL.PanelEx panelEx63;
        private System.Windows.Forms.TextBox txtEvaluationBidExpertNum;
        private Comm.Controls.VCL.PanelEx panelEx64;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private Comm.Controls.VCL.PanelEx panelEx25;
        private Comm.Controls.VCL.PanelEx panelEx29;
        private Comm.Controls.VCL.PanelEx panelEx47;
        private System.Windows.Forms.Label label55;
        private Comm.Controls.VCL.PanelEx panelEx56;
        private Comm.Controls.VCL.PanelEx panelEx57;
        private Comm.Controls.VCL.PanelEx panelEx59;
        private Comm.Controls.VCL.PanelEx panelEx60;
        private Comm.Controls.VCL.PanelEx panelEx62;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private Comm.Controls.VCL.PanelEx panelEx52;
        private System.Windows.Forms.Label label25;
        private Comm.Controls.VCL.PanelEx panelEx53;
        private System.Windows.Forms.TextBox txtextractApplyCode;
        private Comm.Controls.VCL.PanelEx panelEx55;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.RadioButton rbIsExpertBidding;
        private System.Windows.Forms.RadioButton rbIsExpertPretrial;
        private System.Windows.Forms.ComboBox comBoxExpertResourceLibrary;
        private Comm.Controls.VCL.PanelEx panelEx73;
        private System.Windows.Forms.Button button2;
        private Comm.Controls.VCL.PanelEx panelEx74;
        private Comm.Controls.VCL.PanelEx panelEx75;
        private System.Windows.Forms.Button button3;
        private Comm.Controls.VCL.PanelEx panelEx77;
        private ObjectListViewEx.ObjectListView objectListView;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn olvagencyCode;
        private ObjectListViewEx.OLVColumn olvagencyName;
        private ObjectListViewEx.OLVColumn olvavoidReason;
        private ObjectListViewEx.OLVColumn olvOperate;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnAddAvoidCompany;
        private System.Windows.Forms.TextBox txtTenderAgencyContactsInformation;
        private System.Windows.Forms.TextBox txtTenderAgencyContacts;
        private System.Windows.Forms.TextBox txtTenderAgencyCreditCode;
        private System.Windows.Forms.TextBox txtTenderAgencyName;
        private System.Windows.Forms.TextBox txtTendererContacts;
        private System.Windows.Forms.TextBox txtTendererName;
        private Comm.Controls.VCL.PanelEx panelEx36;
        private System.Windows.Forms.TextBox txtTenderOrganizeType;
        private System.Windows.Forms.TextBox txtNoticeName;
        private Comm.Controls.VCL.PanelEx panelEx42;
        private System.Windows.Forms.TextBox txtProjectName;
        private Comm.Controls.VCL.LabelRound labDownloadTemplate;
        private System.Windows.Forms.TextBox txtTenderProjectCode;
        private Comm.Controls.VCL.PanelEx panelEx80;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnSave;
        private ObjectListViewEx.ObjectListView olvConditionSet;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn clmExtractApplyCode;
        private ObjectListViewEx.OLVColumn clmExtractNum;
        private ObjectListViewEx.OLVColumn clmExtractMajor;
        private ObjectListViewEx.OLVColumn clmExtracExpertAddress;
        private ObjectListViewEx.OLVColumn clmOperate;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.DateTimePicker txtEvaluationBidEndTime;
        private System.Windows.Forms.DateTimePicker txtEvaluationBidStartTime;
        private Comm.Controls.VCL.PanelEx panelEx26;
        private System.Windows.Forms.TextBox txtapplySource;
        private Comm.Controls.VCL.PanelEx panelEx81;
        private System.Windows.Forms.DateTimePicker txtapplyTime;
        private Comm.Controls.VCL.PanelEx panelEx83;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtNoticeUrl;
        private System.Windows.Forms.TextBox txtTendererContactsInformation;
        private System.Windows.Forms.TextBox txtTendererCreditCode;
        private System.Windows.Forms.TextBox txtOwnerNum;
        private System.Windows.Forms.TextBox txtContactsInformation;
        private Comm.Controls.VCL.LabelRound labSelectArea;
        private System.Windows.Forms.TextBox txtSelectArea;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button labAddExtractCondition;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtSelectAreaDetails;
        private Comm.Controls.VCL.PanelEx panelAddAttachment;
        private Comm.Controls.VCL.PanelEx panelEx61;
        private System.Windows.Forms.Label labComboFile;
        private System.Windows.Forms.PictureBox picComboAttachment;
        private Comm.Controls.VCL.PanelEx panelEx54;
        private System.Windows.Forms.Label label46;
        private Comm.Controls.VCL.PanelEx panelEx51;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label28;
        private Comm.Controls.VCL.PanelEx panelEx24;
        private Comm.Controls.VCL.PanelEx panelEx58;
        private System.Windows.Forms.Label labTipsDays;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox combExpertTerminal;
        private Comm.Controls.VCL.PanelEx panelEx76;
        private Comm.Controls.VCL.PanelEx panelEx78;
        private Comm.Controls.VCL.PanelEx panelEx79;
        private Comm.Controls.VCL.PanelEx panelEx82;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private Comm.Controls.VCL.PanelEx panelEx84;
        private Comm.Controls.VCL.PanelEx panelEx85;
        private Comm.Controls.VCL.PanelEx panelEx86;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private ObjectListViewEx.OLVColumn clmPrecheckNum;
        private System.Windows.Forms.ComboBox combTenderOrganizeType;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlContent;
        private Comm.Controls.VCL.PanelEx panelEx35;
        private System.Windows.Forms.ComboBox comboBoxTenderMode;
        private Comm.Controls.VCL.PanelEx panelEx28;
        private System.Windows.Forms.Label label70;
        private Comm.Controls.VCL.PanelEx panelEx27;
        private System.Windows.Forms.TextBox txtTenderMode;
        private Comm.Controls.VCL.PanelEx panelEx68;
        private DevExpress.XtraEditors.DateEdit txtapplyTime2;
        private Comm.Controls.VCL.PanelEx panelEx87;
        private DevExpress.XtraEditors.DateEdit txtEvaluationBidStartTime2;
        private Comm.Controls.VCL.PanelEx panelEx88;
        private DevExpress.XtraEditors.DateEdit txtEvaluationBidEndTime2;

        /// <summary>
        /// bidProjectInfo and extractApplyInfo may be null. A non-empty applyid means the form is
        /// filled later by getDataByApplyid instead of from the arguments.
        /// </summary>
        public FrmCreateExpertApply(BidProjectInfo bidProjectInfo, ExtractApplyInfo extractApplyInfo, string applyid)
        {
            InitializeComponent();
            // Every condition row gets both the edit and the delete icon, because the AspectGetter
            // returns both flags whatever the row object is.
            var renderer = new FlagRendererEx();
            renderer.Add(ExtractConditionOper.ecoEdit, new Bitmap(ExpertLib.Properties.Resources.btn_edit), "编辑");
            renderer.Add(ExtractConditionOper.ecoDel, new Bitmap(ExpertLib.Properties.Resources.del), "删除");
            clmOperate.Renderer = renderer;
            clmOperate.AspectGetter = delegate(object obj)
            {
                return ExtractConditionOper.ecoEdit | ExtractConditionOper.ecoDel;
            };
            // Avoid-company rows can only be deleted, so their operation column gets just the
            // delete flag.
            var rendererAvoid = new FlagRendererEx();
            rendererAvoid.Add(ExtractConditionOper.ecoDel, new Bitmap(ExpertLib.Properties.Resources.del), "删除");
            olvOperate.Renderer = rendererAvoid;
            olvOperate.AspectGetter = delegate(object obj)
            {
                return ExtractConditionOper.ecoDel;
            };
            //发标的情况
            if (bidProjectInfo != null)
            {
                // Only a non-empty notice id counts; an empty string is treated like no id and
                // gives applyType "01".
                if (!string.IsNullOrEmpty(bidProjectInfo.TenderProjectNoticeId))
                {
                    //招标发布 需要代理机构资料
                    _NoticeId = bidProjectInfo.TenderProjectNoticeId;
                    applyType = "00";
                    isNotice = true;
                }
                else
                {
                    applyType = "01";
                    isNotice = false;
                }
            }
            else
            {
                // With no project, isNotice keeps its field default of false, so the form opens in
                // editable mode.
                applyType = "01";
            }

            // With an apply id, the passed project and apply info are ignored and initializeData
            // is not called yet, so the controls stay empty until getDataByApplyid runs.
            if (!string.IsNullOrEmpty(applyid))
            {
                _applyid = applyid;
            }
            else
            {
                _bidProjectInfo = bidProjectInfo;
                _extractApplyInfo = extractApplyInfo;
                // The two assignments above must come first, since initializeData fills every
                // control from these fields.
                initializeData();
            }
            // Shows read-only text boxes for the organize type and tender mode when a notice
            // exists, and editable combo boxes otherwise. initializeData repeats this after
            // loading.
            if (isNotice)
            {
                combTenderOrganizeType.Visible = false;
                txtTenderOrganizeType.Visible = true;
                comboBoxTenderMode.Visible = false;
                txtTenderMode.Visible = true;
            }
            else
            {
                combTenderOrganizeType.Visible = true;
                txtTenderOrganizeType.Visible = false;
                comboBoxTenderMode.Visible = true;
                txtTenderMode.Visible = false;
            }
            // ExpertType "00" checks rbIsExpertPretrial. Any other value, null included, checks
            // rbIsExpertBidding, so exactly one button ends up set.
            if (extractApplyInfo != null)
            {

                if (extractApplyInfo.ExpertType == "00")//评标抽取人
                {
                    rbIsExpertPretrial.Checked = true;
                    rbIsExpertBidding.Checked = false;
                }
                else
                {
                    //预选抽取人
                    rbIsExpertBidding.Checked = true;
                    rbIsExpertPretrial.Checked = false;
                }
            }
        }

        /// <summary>
        /// Subscribers get the sender and a FormDelapplyOverEventArgs through the DelapplyOver
        /// delegate declared below.
        /// </summary>
        public event DelapplyOver labExtractApplyEvent;
        public delegate void DelapplyOver(object sender, FormDelapplyOverEventArgs e);

        /// <summary>
        /// 获取申请数据
        /// </summary>
        private void getDataByApplyid()
        {
            // A local list receives the server result, so a null reply cannot replace the field's
            // list; the field is swapped only when the reply is non-null.
            List<AvoidCompanySetting> AvoidCompanySettingList = new List<AvoidCompanySetting>();
            AuditstatusInfo auditstatusInfo = new AuditstatusInfo();
            string error = "";
            // Sends the logged-in user's account, token, password and org code with the apply id.
            // On true, the ref arguments hold the loaded project, apply info and lists. On false,
            // no control is touched and the error text stays in this method.
            if (FrmMainControl.FrmMainControlManager().getExpertApplyInfo(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, 
                                                FrmMain._userInfo.OrgCode, _applyid, ref _bidProjectInfo, ref _extractApplyInfo, ref _extractConditionSettingList, ref AvoidCompanySettingList, 
                                                ref auditstatusInfo, ref error) == true)
            {
                // Invoke runs the list swap and the control filling on the UI thread and waits
                // until they finish, so this method may be called from a worker thread.
                this.Invoke((MethodInvoker)delegate
                {
                    if (AvoidCompanySettingList != null)
                    {
                        _AvoidCompanySettingList = AvoidCompanySettingList;
                    }
                    initializeData();
                });
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void initializeData()
        {
            // Recomputes notice mode from the current project. When there is no project, the value
            // set earlier in the constructor is kept.
            if (_bidProjectInfo != null)
            {
                isNotice = !string.IsNullOrEmpty(_bidProjectInfo.TenderProjectNoticeId);
            }
            //发标的情况
            if (isNotice)
            {
                combTenderOrganizeType.Visible = false;
                txtTenderOrganizeType.Visible = true;
                comboBoxTenderMode.Visible = false;
                txtTenderMode.Visible = true;
            }
            else
            {
                combTenderOrganizeType.Visible = true;
                txtTenderOrganizeType.Visible = false;
                comboBoxTenderMode.Visible = true;
                txtTenderMode.Visible = false;
            }
            if (_bidProjectInfo != null)
            {
                txtNoticeName.Text = _bidProjectInfo.NoticeName;
                txtNoticeUrl.Text = _bidProjectInfo.NoticeUrl;
                txtProjectComment.Text = _bidProjectInfo.ProjectComment;//项目特殊说明
                txtTenderAgencyContacts.Text = _bidProjectInfo.TenderAgencyContacts;
                txtTenderAgencyContactsInformation.Text = _bidProjectInfo.TenderAgencyContactsInformation;
                txtTenderAgencyCreditCode.Text = _bidProjectInfo.TenderAgencyCreditCode;
                txtTenderAgencyName.Text = _bidProjectInfo.TenderAgencyName;
                txtTendererContacts.Text = _bidProjectInfo.TendererContacts;
                txtTendererContactsInformation.Text = _bidProjectInfo.TendererContactsInformation;
                txtTendererCreditCode.Text = _bidProjectInfo.TendererCreditCode;
                txtTendererName.Text = _bidProjectInfo.TendererName;
                // In notice mode, values go to the read-only text boxes that are visible in that
                // mode; otherwise they go to the combo boxes, whose Text takes the raw string.
                if (isNotice)
                {
                    //发标的情况  
                    txtTenderOrganizeType.Text = _bidProjectInfo.TenderOrganizeType;
                    _NoticeId = _bidProjectInfo.TenderProjectNoticeId;
                    txtTenderMode.Text = _bidProjectInfo.TenderModeName;
                }
                else
                {
                    combTenderOrganizeType.Text = _bidProjectInfo.TenderOrganizeType;
                    comboBoxTenderMode.Text = _bidProjectInfo.TenderModeName;
                }
                txtTenderProjectCode.Text = _bidProjectInfo.TenderProjectCode;
                txtProjectName.Text = _bidProjectInfo.TenderProjectName;

                // Attachments are listed only for projects without a notice. Each one becomes a
                // CtrlAttachmentDown that is wired to ctrl_delAttachmentEvent and has its FileId
                // recorded.
                if (!isNotice)
                {
                    //无公告的附件
                    if (_bidProjectInfo.AttachmentFileList != null && _bidProjectInfo.AttachmentFileList.Count > 0)
                    {
                        foreach (AttachmentFile temp in _bidProjectInfo.AttachmentFileList)
                        {
                            
                            var _attachmentCtrl = new CtrlAttachmentDown(temp, true);
                            _attachmentCtrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                            panelAddAttachment.Controls.Add(_attachmentCtrl);
                            _historyAttenchmentIdList.Add(temp.FileId);
                        }
                    }
                }
                
                // isNotice and applyType are recomputed from the loaded project, which may differ
                // from the one passed to the constructor. When loading by applyid, the notice
                // state is taken from server data at the start of this method.
                if (_bidProjectInfo != null)
                {
                    if (!string.IsNullOrEmpty(_bidProjectInfo.TenderProjectNoticeId))
                    {
                        applyType = "00";
                        isNotice = true;
                    }
                    else
                    {
                        applyType = "01";
                        isNotice = false;
                    }
                }
                else
                {
                    applyType = "01";
                }
                // A notice project's tender details are locked: the fields are disabled and
                // greyed, and the upload panel is hidden.
                if(isNotice)
                {
                    isTextBoxEnable(false);
                }
            }
            if (_extractApplyInfo != null)
            {
                comBoxExpertResourceLibrary.Text = _extractApplyInfo.ExpertResourceLibrary;
                txtextractApplyCode.Text = _extractApplyInfo.ExtractApplyCode;
                combExpertTerminal.SelectedValue = _extractApplyInfo.ExtractSource;
                if (!string.IsNullOrEmpty(_extractApplyInfo.EvaluationBidAddress))
                {
                    // The address holds area and details joined by '&'. For example, "AreaX&Room
                    // 3" puts AreaX in txtSelectArea and Room 3 in the details box. A value with
                    // no '&' fills only the area, and any parts after the second are ignored.
                    string[] info = _extractApplyInfo.EvaluationBidAddress.Split('&');
                    if (info.Length > 0)
                    {
                        txtSelectArea.Text = info[0];
                    }
                    if (info.Length > 1)
                    {
                        txtSelectAreaDetails.Text = info[1];
                    }
                }
                // Same mapping as in the constructor, applied again so that data loaded by apply
                // id also sets the radio buttons.
                if (_extractApplyInfo.ExpertType == "00")//评标抽取人
                {
                    rbIsExpertPretrial.Checked = true;
                    rbIsExpertBidding.Checked = false;
                }
                else
                {
                    //预选抽取人
                    rbIsExpertBidding.Checked = true;
                    rbIsExpertPretrial.Checked = false;
                }
                // The evaluation times are written as strings into the DevExpress DateEdit
                // controls, not into the older DateTimePicker fields.
                txtEvaluationBidStartTime2.Text = _extractApplyInfo.EvaluationBidStartTime;
                txtEvaluationBidEndTime2.Text = _extractApplyInfo.EvaluationBidEndTime;
                txtEvaluationBidExpertNum.Text = _extractApplyInfo.EvaluationBidExpertNum;
                txtOwnerNum.Text = _extractApplyInfo.OwnerNum;
                txtapplyName.Text = FrmMain._userInfo.UserActualname;
                txtContactsInformation.Text = FrmMain._userInfo.PhoneNumber;
            }
            else
            {
                // With no apply info, the code box shows whatever _ExtractApplyCode currently
                // holds.
                txtextractApplyCode.Text = _ExtractApplyCode;
            }

            // Lists are bound only when they have entries, so an empty list leaves the list view
            // as it was rather than clearing it.
            if (_AvoidCompanySettingList != null && _AvoidCompanySettingList.Count > 0)
            {
                objectListView.Objects = _AvoidCompanySettingList;
            }
            if (_extractConditionSettingList != null && _extractConditionSettingList.Count > 0)
            {
                olvConditionSet.Objects = _extractConditionSettingList;
            }
            // Applicant name and phone always come from the logged-in user, whatever the loaded
            // apply contains, so they are set on every path.
            txtapplyName.Text = FrmMain._userInfo.UserActualname;
            txtContactsInformation.Text = FrmMain._userInfo.PhoneNumber;
        }

        /// <summary>
        /// 控件是否可用
        /// </summary>
        /// <param name="isEnable"></param>
        private void isTextBoxEnable(bool isEnable)
        {
            // The notice URL box is enabled whatever the argument is. In notice mode the project
            // comment box is enabled too, so both stay editable while the tender fields are
            // locked.
            txtNoticeUrl.Enabled = true;
            if (isNotice)
            {
                txtProjectComment.Enabled = true;
            }
            // Only disabling sets the grey background; passing true leaves the background colors
            // as they are.
            if (!isEnable)
            {
                txtNoticeName.BackColor = Color.FromArgb(248, 248, 248);
                txtTenderAgencyContacts.BackColor = Color.FromArgb(248, 248, 248);
                txtTenderAgencyContactsInformation.BackColor = Color.FromArgb(248, 248, 248);
                txtTenderAgencyCreditCode.BackColor = Color.FromArgb(248, 248, 248);
                txtTenderAgencyName.BackColor = Color.FromArgb(248, 248, 248);
                txtTendererContacts.BackColor = Color.FromArgb(248, 248, 248);
                txtTendererContactsInformation.BackColor = Color.FromArgb(248, 248, 248);
                txtTendererCreditCode.BackColor = Color.FromArgb(248, 248, 248);
                txtTendererName.BackColor = Color.FromArgb(248, 248, 248);
                txtTenderOrganizeType.BackColor = Color.FromArgb(248, 248, 248);
                txtTenderMode.BackColor = Color.FromArgb(248, 248, 248);
                txtTenderProjectCode.BackColor = Color.FromArgb(248, 248, 248);
                txtProjectName.BackColor = Color.FromArgb(248, 248, 248);
            }
            // Each of these fields follows the argument. The form calls this only with false, so
            // these fields are locked only on notice projects.
            txtNoticeName.Enabled = isEnable;
            txtTenderAgencyContacts.Enabled = isEnable;
            txtTenderAgencyContactsInformation.Enabled = isEnable;
            txtTenderAgencyCreditCode.Enabled = isEnable;
            txtTenderAgencyName.Enabled = isEnable;
            txtTendererContacts.Enabled = isEnable;
            txtTendererContactsInformation.Enabled = isEnable;
            txtTendererCreditCode.Enabled = isEnable;
            txtTendererName.Enabled = isEnable;
            txtTenderOrganizeType.Enabled = isEnable;
            txtTenderMode.Enabled = isEnable;
            txtTenderProjectCode.Enabled = isEnable;
            txtProjectName.Enabled = isEnable;
            //文件上传按钮显示
            panelExAttachment.Visible = isEnable;
        }
    }
}
