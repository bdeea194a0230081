/*
 * Holds a form for entering a public tender project or showing an existing one. The constructor
 * takes the create and read-only flags and hooks an AsynchLoader to this form. The Load handler
 * then runs a fixed sequence: it fills the combo boxes and tenderer rows, requests a tender number
 * for new projects, registers the required text boxes, shows stored data for existing projects
 * and, last, locks every control when read-only. Tenderer rows are kept in both
 * _countryTenderInfos and pnlTenderList, and the panel's height is reset to fit them whenever rows
 * are added or cleared. The two joint-bidding radio buttons decide whether more than one row is
 * allowed.
 */
#region 引用

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library.Asynchronous;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;
using WELRITEC.FrmMessageBox;

#endregion

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    #region FrmCreateNewProjectInfo

    public partial class FrmCreateNewProjectInfo : Form
    {
        /// <summary>
        /// Maps the Chinese caption of each required field to its text box. The keys must be unique
        /// because Dictionary.Add throws on a repeated key, so txtProjectCreateTime is registered
        /// twice under two different captions.
        /// </summary>
        private readonly Dictionary<string, TextBox> _fieldsNeedCheck = new Dictionary<string, TextBox>();
        /// <summary>
        /// Tenderer rows in the order they were added. Each entry is also added to
        /// pnlTenderList.Controls, so the two collections are changed together.
        /// </summary>
        private readonly List<CtrlTenderer> _countryTenderInfos = new List<CtrlTenderer>();        
        /// <summary>
        /// True when the form opens for a new project. It decides whether a blank tenderer row and
        /// a tender number are created, or whether stored data is shown.
        /// </summary>
        private bool _isNewCreate = false;
        /// <summary>
        /// When true, SetReadOnlyStyle locks the whole form at the end of Load.
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// Mirrors the joint-bidding radio buttons. btnAddTender_Click checks it before adding
        /// another tenderer row.
        /// </summary>
        private bool _isUnionBidding;
        /// <summary>
        /// Loader whose two events are wired to this form's load and completion handlers, with this
        /// form as its parent control.
        /// </summary>
        private AsynchLoader _asynchLoader;

        /// <summary>
        /// Agency details held as strings, each starting empty.
        /// </summary>
        private string TenderAgencyName = "";
        private string TenderAgencyCode = "";
        private string TenderAgencyAddress = "";
        private string TenderAgencyContactor = "";
        private string TenderAgencyPhoneNumber = "";
        private string TenderAgencyEmail = "";
        
        /// <summary>
        /// The flags are stored before Load runs, because Load reads both of them to pick its
        /// steps.
        /// </summary>
        public FrmCreateNewProjectInfo(bool isNewCreate,bool isReadOnly)
        {
            InitializeComponent();
            _isNewCreate = isNewCreate;
            _isReadOnly = isReadOnly;

            //初始化加载数据类
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;
            _asynchLoader.ParentControl = this;

            #region 设置【创建时间】为当前时间

            // The creation time is filled only when Consts.ClientIsRead is false. It uses local
            // time in a 24-hour, year-first format and is the value later checked as a required
            // field.
            if (!Consts.ClientIsRead)
            {
                txtProjectCreateTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            #endregion
        }

        #region 控制查看时所有控件的显示

        /// <summary>
        /// Walks the child controls of ctrl recursively and applies the locked or editable style.
        /// Text boxes become read-only, and buttons, combo boxes and radio buttons are disabled.
        /// </summary>
        private void SetReadOnlyStyle(Control ctrl, bool isReadOnly)
        {
            var controlList = ctrl.Controls;
            foreach (Control control in controlList)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).ReadOnly = isReadOnly;
                    if (isReadOnly)
                    {
                        // The grey text colour is the same in both branches; only the background
                        // changes.
                        control.ForeColor = Color.FromArgb(85, 85, 85);
                        control.BackColor = SystemColors.Control;
                        // The parent panel is recoloured too, so the box and the panel around it
                        // show one colour.
                        control.Parent.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        control.ForeColor = Color.FromArgb(85, 85, 85);
                        control.BackColor = Color.White;
                        control.Parent.BackColor = Color.White;
                    }
                }
                else if (control is Label)
                {
                    // Labels are left untouched and are not searched for children.
                    continue;
                }
                else if (control is Button || control is ComboBox || control is RadioButton)
                {
                    control.Enabled = !isReadOnly;
                }
                else
                {                        
                    // Any other control, such as a PanelEx, is treated as a container and searched
                    // in turn. This is how nested text boxes and the tenderer rows are reached.
                    SetReadOnlyStyle(control, isReadOnly);
                }
            }
        }

        #endregion

        /// <summary>
        /// Order matters. The radio state and combo data are set first, and read-only styling runs
        /// last, so it covers every control that exists by then, including the rows in
        /// pnlTenderList and the bound combo boxes.
        /// </summary>
        private void FrmCreateNewProjectInfo_Load(object sender, EventArgs e) {
            //初始化控件数据
            _isUnionBidding = rbIsUnionBidding.Checked;
            if (_isUnionBidding == false) {
                btnAddTender.Enabled = false;
            }
            // Creates the first tenderer row for a new project, or collapses the list to zero
            // height for an existing one.
            InitControlData();

            if (_isNewCreate)
            {
                AsynchGetTenderNo();                
            }

            // Registers the required text boxes in _fieldsNeedCheck. Load must run only once, or
            // the repeated keys would make Dictionary.Add throw.
            InitDataVerify();//初始化数据校验集合
            
            if (!_isNewCreate)
            {
                ShowViewData();
            }

            if (_isReadOnly)
            {
                SetReadOnlyStyle(this, _isReadOnly);
            }

        }

        /// <summary>
        /// 添加校验对象：必输项对应的文本框
        /// </summary>
        private void InitDataVerify()
        {
            _fieldsNeedCheck.Add("招标项目编号", txtTenderProjectCode);
            _fieldsNeedCheck.Add("亚行项目名称", txtProjectName);
            _fieldsNeedCheck.Add("所属行业分类", txtIndustryCategory);
            _fieldsNeedCheck.Add("所属行政区域", txtProjectAreaName);
            _fieldsNeedCheck.Add("招标内容和范围", textTenderContent);
            _fieldsNeedCheck.Add("招标项目规模及概况", txtTenderProjectScale);
            _fieldsNeedCheck.Add("招标项目建立时间", txtProjectCreateTime);
            _fieldsNeedCheck.Add("招标代理机构名称", txtTenderAgencyName);
            _fieldsNeedCheck.Add("招标代理机构统一社会信用代码", txtTenderAgencyCode);
            _fieldsNeedCheck.Add("招标代理机构地址", txtTenderAgencyAddress);
            _fieldsNeedCheck.Add("联系人", txtTenderAgencyContactor);
            _fieldsNeedCheck.Add("联系电话", txtTenderAgencyPhoneNumber);
            _fieldsNeedCheck.Add("电子邮箱", txtTenderAgencyEmail);
            _fieldsNeedCheck.Add("招标代理机构创建时间", txtProjectCreateTime);
            _fieldsNeedCheck.Add("监督部门名称", txtSuperviseDeptName);
        }
        /// <summary>
        /// Binds both combo boxes to lists of KeyValuePairItem. Key is shown to the user and Value
        /// is the code the item stands for. The tender type list has no placeholder entry, while
        /// the organisation list starts with "--请选择--" (value "0"), which is selected explicitly.
        /// </summary>
        private void InitControlData()
        {
            // 初始化招标方式
            List<KeyValuePairItem> tenderTypes = new List<KeyValuePairItem>();
            KeyValuePairItem item = new KeyValuePairItem();
            item = new KeyValuePairItem() { Key = "邀请招标", Value = "2" };
            tenderTypes.Add(item);
            item = new KeyValuePairItem() { Key = "国内公告公开招标", Value = "3" };
            tenderTypes.Add(item);
            item = new KeyValuePairItem() { Key = "国际公告公开招标", Value = "4" };
            tenderTypes.Add(item);
            item = new KeyValuePairItem() { Key = "国内竞争性招标", Value = "5" };
            tenderTypes.Add(item);
            item = new KeyValuePairItem() { Key = "国际竞争性招标", Value = "6" };
            tenderTypes.Add(item);
            item = new KeyValuePairItem() { Key = "其它方式", Value = "9" };
            tenderTypes.Add(item);
            cbbTenderType.DataSource = tenderTypes;
            cbbTenderType.DisplayMember = "Key";
            cbbTenderType.ValueMember = "Value";

            //初始化招标组织形式
            List<KeyValuePairItem> cbbTenderOrgs = new List<KeyValuePairItem>();
            item = new KeyValuePairItem() { Key = "--请选择--", Value = "0" };
            cbbTenderOrgs.Add(item);

            item = new KeyValuePairItem() { Key = "自行招标", Value = "1" };
            cbbTenderOrgs.Add(item);
            item = new KeyValuePairItem() { Key = "委托招标", Value = "2" };
            cbbTenderOrgs.Add(item);
            item = new KeyValuePairItem() { Key = "其它", Value = "9" };
            cbbTenderOrgs.Add(item);
            cbbTenderOrg.DataSource = cbbTenderOrgs;
            cbbTenderOrg.DisplayMember = "Key";
            cbbTenderOrg.ValueMember = "Value";
            // Selects the placeholder, so the user must make a real choice.
            cbbTenderOrg.SelectedIndex = 0;

            //新建时，招标人列表默认添加一行
            if (_isNewCreate)
            {
                // A new project always starts with exactly one tenderer row docked at the top. The
                // panel height is set to that one row's height.
                var item1 = new CtrlTenderer(true, null);
                item1.ChangeNameCreateProject();
                item1.Dock = DockStyle.Top;
                _countryTenderInfos.Add(item1);
                pnlTenderList.Controls.Add(item1);
                pnlTenderList.Height = item1.Height;

            }
            else
            {
                // Existing projects start with an empty, zero-height list.
                pnlTenderList.Height = 0;
            }            
        }

        /// <summary>
        /// Enforces a 100-character limit on the project name. The check uses the trimmed length,
        /// while the counter and the cut use the raw text. For example, 98 characters followed by 5
        /// spaces shows "103/100" without a warning. Setting Text after the cut raises this handler
        /// again with 100 characters, and that second call updates the counter to "100/100".
        /// </summary>
        private void txtProjectName_TextChanged(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            if (tb.Text.Trim().Length > 100)
            {
                FrmMessage.ShowModal("公告名称长度不能超过100个字符");
                tb.Focus();
                // Trimmed length above 100 means the raw text is also longer than 100, so
                // Substring(0, 100) cannot go out of range.
                tb.Text = tb.Text.Substring(0, 100);
            }
            else
            {
                lblTenderNameLength.Text = string.Format("{0}/100", tb.Text.Length);
            }

        }
        
        /// <summary>
        /// On OK, the selected area's name goes to Text and its code goes to Tag, so a later reader
        /// of the code value must use Tag. FrmMainControl.Manager.ShouldChangePlatform is given the
        /// name before the text box is updated.
        /// </summary>
        private void btnSelectArea_Click(object sender, EventArgs e)
        {
            FrmSelectProjectArea frmSelectProjectArea = new FrmSelectProjectArea();
            var dr = frmSelectProjectArea.ShowDialog();
            if (dr == DialogResult.OK)
            {                
                FrmMainControl.Manager.ShouldChangePlatform(frmSelectProjectArea.ConfirmString);
                txtProjectAreaName.Text = frmSelectProjectArea.ConfirmString;
                txtProjectAreaName.Tag = frmSelectProjectArea.ConfirmAreaCode;
            }
        }

        /// <summary>
        /// The same Text and Tag split applies here: the category name is displayed and its code
        /// string is kept in Tag.
        /// </summary>
        private void btnIndustryCategory_Click(object sender, EventArgs e)
        {
            FrmSelectProjectIndustryCategory frmSelectProjectIndustryCategory = new FrmSelectProjectIndustryCategory("01");
            var dr = frmSelectProjectIndustryCategory.ShowDialog();
            if (dr == DialogResult.OK)
            {
                txtIndustryCategory.Text = frmSelectProjectIndustryCategory.confirmString;
                txtIndustryCategory.Tag = frmSelectProjectIndustryCategory.confirmCodeString;
            }
        }

        /// <summary>
        /// Adds one more tenderer row below the others. Rows docked Top stack, so the panel grows
        /// by each row's height; with 40-pixel rows, one existing row gives 40 and one click makes
        /// it 80.
        /// </summary>
        private void btnAddTender_Click(object sender, EventArgs e)
        {
            // Guards against a click while joint bidding is off, in addition to the button being
            // disabled.
            if (_isUnionBidding == false)
            {                
                return;
            }
            CtrlTenderer ctrlTenderer = new CtrlTenderer(true, null);
            ctrlTenderer.ChangeNameCreateProject();
            ctrlTenderer.Dock = DockStyle.Top;

            _countryTenderInfos.Add(ctrlTenderer);
            pnlTenderList.Controls.Add(ctrlTenderer);
            pnlTenderList.Height += ctrlTenderer.Height;
        }

        /// <summary>
        /// Acts only when this button becomes checked. Leaving joint bidding is handled by
        /// rbIsNotUnionBidding_CheckedChanged.
        /// </summary>
        private void rbIsUnionBidding_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIsUnionBidding.Checked)
            {
                _isUnionBidding = true;
                btnAddTender.Enabled = true;
            }
        }

        /// <summary>
        /// Switching to single bidding throws away every tenderer row, including any data typed
        /// into them. It then rebuilds exactly one blank row.
        /// </summary>
        private void rbIsNotUnionBidding_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIsNotUnionBidding.Checked)
            {
                _isUnionBidding = false;
                btnAddTender.Enabled = false;
                if (_countryTenderInfos != null || _countryTenderInfos.Count > 0)
                {
                    _countryTenderInfos.Clear();
                    // The panel's controls are cleared together with the list, so the two stay in
                    // step.
                    pnlTenderList.Controls.Clear();
                }
                //没有进行联合招标时，清空之前所有的招标方代表，只保留一行
                var item1 = new CtrlTenderer(true, null);
                item1.ChangeNameCreateProject();
                item1.Dock = DockStyle.Top;
                _countryTenderInfos.Add(item1);
                pnlTenderList.Controls.Add(item1);
                // With one row, the count is 1, so the panel height equals one row's height.
                pnlTenderList.Height = item1.Height * _countryTenderInfos.Count;
            }
        }

        #region 控件

        /// <summary>
        /// Designer container for the form's components. The fields below are the designer-created
        /// controls that the code above reads and fills.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PanelEx panelPartOneHeader;
        private Button button29;
        private PanelEx panelPartOneBody;
        private PanelEx panelEx3;
        private PanelEx panelEx34;
        private PanelEx panelEx44;
        private TextBox txtProjectCreateTime;
        private PanelEx panelEx21;
        private Label label9;
        private Label label24;
        private Label label19;
        private Label label23;
        private PanelEx panelPartOneBody3;
        private PanelEx panelEx41;
        private PanelEx panelEx42;
        private TextBox txtProjectName;
        private PanelEx panelEx6;
        private Label label5;
        private Label label35;
        private PanelEx panelPartOneBody8;
        private PanelEx panelEx11;
        private PanelEx panelEx2;
        private TextBox txtProjectAreaName;
        private Button btnSelectArea;
        private PanelEx panelEx40;
        private Label label11;
        private Label label14;
        private PanelEx panelEx12;
        private PanelEx panelEx39;
        private Label label21;
        private Label label13;
        private PanelEx panelPartOneBody7;
        private PanelEx panelEx10;
        private PanelEx panelEx104;
        private TextBox textTenderContent;
        private PanelEx panelEx7;
        private Label label15;
        private Label label12;
        private PanelEx panelPartOneBody2;
        private PanelEx panelEx38;
        private Label label37;
        private PanelEx panelEx5;
        private PanelEx panelEx35;
        private TextBox txtTenderProjectCode;
        private PanelEx panelEx9;
        private Label label2;
        private Label label18;
        private PanelEx panelEx14;
        private PanelEx panelEx15;
        private PanelEx panelEx17;
        private Label label7;
        private Label label10;
        private PanelEx panelEx18;
        private ComboBox cbbTenderType;
        private PanelEx panelEx19;
        private Label label16;
        private Label label17;
        private PanelEx panelEx13;
        private TextBox txtInvestProjectCode;
        private PanelEx panelPartTwoHeader;
        private Button button3;
        private PanelEx panelPartTwoBody;
        private Label label31;
        private Label label20;
        private Label label25;
        private PanelEx panelPartFiveHeader;
        private Button button8;
        private PanelEx panelPartFiveBody;
        private PanelEx panelPartSixBody1;
        private PanelEx panelEx28;
        private PanelEx panelEx29;
        private TextBox txtSuperviseDeptName;
        private PanelEx panelEx30;
        private Label label54;
        private PanelEx panelEx31;
        private PanelEx panelEx32;
        private TextBox txtSuperviseDeptCode;
        private PanelEx panelEx33;
        private Label label53;
        private Label label38;
        private Label label39;
        private Label label40;
        private PanelEx panelEx56;
        private PanelEx panelEx57;
        private PanelEx panelEx58;
        private TextBox txtSelfFunds;
        private PanelEx panelEx59;
        private PanelEx panelEx60;
        private PanelEx panelEx61;
        private TextBox txtForeignFunds;
        private Label label65;
        private PanelEx panelEx62;
        private Label label47;
        private Label label57;
        private Label label58;
        private PanelEx panelEx36;
        private PanelEx panelEx37;
        private PanelEx panelEx51;
        private TextBox txtPrivateFunds;
        private PanelEx panelEx52;
        private PanelEx panelEx53;
        private PanelEx panelEx54;
        private TextBox txtStateFunds;
        private PanelEx panelEx55;
        private Label label22;
        private Label label49;
        private Label label50;
        private PanelEx panelEx22;
        private PanelEx panelEx23;
        private PanelEx panelEx24;
        private TextBox txtTenderProjectScale;
        private PanelEx panelEx25;
        private Label label3;
        private Label label4;
        private Label label28;
        private Label label29;
        private Label label6;
        private Label label1;
        /// <summary>
        /// Shows the "n/100" length counter that txtProjectName_TextChanged updates.
        /// </summary>
        private Label lblTenderNameLength;
        private PanelEx panelEx1;
        private TextBox txtIndustryCategory;
        private Button btnIndustryCategory;
        private ComboBox cbbTenderOrg;
        private PanelEx panelPartThreeHeader;
        private Button button1;
        private PanelEx panelPartThreeBody;
        private PanelEx panelEx16;
        private PanelEx panelEx20;
        private Label label8;
        /// <summary>
        /// Enabled only while joint bidding is selected.
        /// </summary>
        private Button btnAddTender;
        /// <summary>
        /// Choosing this button resets the tenderer list to a single row.
        /// </summary>
        private RadioButton rbIsNotUnionBidding;
        private RadioButton rbIsUnionBidding;
        private PanelEx panelEx85;
        private Label label26;
        /// <summary>
        /// Holds the CtrlTenderer rows. Its height is set in code to fit them, not left to the
        /// designer.
        /// </summary>
        private PanelEx pnlTenderList;
        private PanelEx panelPartFourHeader;
        private Label label30;
        private Button button6;
        private PanelEx panelPartFourBody;
        private PanelEx panelPartEigBody4;
        private PanelEx panelPartEigBody42;
        private TextBox txtTenderAgencyEmail;
        private PanelEx panelPartEigBody41;
        private Label label78;
        private Label label79;
        private PanelEx panelPartEigBody3;
        private PanelEx panelPartEigBody34;
        private PanelEx panelEx108;
        private TextBox txtTenderAgencyPhoneNumber;
        private PanelEx panelPartEigBody33;
        private Label label48;
        private Label label32;
        private PanelEx panelPartEigBody32;
        private PanelEx panelEx26;
        private TextBox txtTenderAgencyContactor;
        private PanelEx panelPartEigBody31;
        private Label label36;
        private Label label76;
        private PanelEx panelPartEigBody2;
        private PanelEx panelPartEigBody24;
        private PanelEx panelEx106;
        private TextBox txtTenderAgencyAddress;
        private PanelEx panelPartEigBody23;
        private Label label33;
        private Label label44;
        private PanelEx panelPartEigBody22;
        private PanelEx panelEx101;
        private TextBox txtTenderAgencyCode;
        private PanelEx panelPartEigBody21;
        private Label label41;
        private Label label75;
        private PanelEx panelPartEigBody1;
        private PanelEx panelPartEigBody12;
        private Label label34;
        private Label label73;
        private PanelEx panelPartEigBody11;
        private TextBox txtTenderAgencyName;
        private Button btnTender;
        private Label label27;
        private PanelEx panelEx4;
        private PanelEx panelEx8;
        private PanelEx panelEx27;
        private TextBox txtOtherFunds;
        private PanelEx panelEx43;
        private Label label43;
        private PanelEx panelEx45;
        private PanelEx panelEx68;
        private TextBox txtForeignGovAndBussFunds;
        private Label label45;
        private PanelEx panelEx47;
        private Label label55;
        private Label label51;
        private Label label52;
        private Label label56;

        #endregion
    }

    #endregion
}
