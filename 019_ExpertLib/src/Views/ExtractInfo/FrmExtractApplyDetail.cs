/*
 * Shows a read-only detail view of one expert extraction application, identified by the apply
 * number passed to the constructor. The constructor builds the controls and styles the condition
 * grid. The Load event then calls LoadData, which fetches project, application, condition,
 * avoidance and audit data in one service call through FrmMainControl and copies the results into
 * labels and two object list views. Three collapsible sections are toggled by picture-box clicks,
 * and each has its own bool flag that also picks the tooltip shown on hover. Clicking a row of the
 * condition grid can open FrmExtractApplyCondition modally for that row, and two close handlers
 * either set DialogResult to Cancel or raise DetailReturnEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ExpertLibrary.Model;
using WELRITEC.ExpertLibraryService.Model;
using WELRITEC.ExpertLibraryService.Service;
using ObjectListViewEx;
using ExpertLib.Controls.CtlCommon;
using ExpertLib.Properties;
using ExpertLib.Common;
using ExpertLib.Views.Apply;
using Newtonsoft.Json;
using ExpertLib.Views.TacheManages;
using WELRITEC.ExpertLibraryService.Request;
using Comm.Library;
using WELRITEC.BaseLibrary;

namespace ExpertLib.Views.ExtractInfo
{
   public partial class FrmExtractApplyDetail : Form
    {
       /// <summary>
       /// Controls built by InitializeComponent; the lab-prefixed labels are the targets LoadData
       /// overwrites with values from the service results.
       /// </summary>
       private Comm.Controls.VCL.PanelEx panelEx1;
       private System.Windows.Forms.Panel panel7;
       /// <summary>
       /// btnExpandHB_Click changes this panel's Height along with its flag and icon: 42 when
       /// collapsed, 155 when expanded.
       /// </summary>
       private System.Windows.Forms.Panel pHBDW;
       private System.Windows.Forms.Panel panel4;
       /// <summary>
       /// btnExpandZBDLR_Click toggles this panel between a Height of 42 and 116.
       /// </summary>
       private System.Windows.Forms.Panel pZBDLR;
       /// <summary>
       /// btnExpandZBR_Click toggles this panel between a Height of 42 and 115.
       /// </summary>
       private System.Windows.Forms.Panel pZBR;
       private System.Windows.Forms.Panel panel1;
       private System.Windows.Forms.Label label8;
       private System.Windows.Forms.Label label16;
       private System.Windows.Forms.Label label15;
       private System.Windows.Forms.Label label14;
       private System.Windows.Forms.Label label13;
       private System.Windows.Forms.Label label12;
       /// <summary>
       /// LoadData fills this grid with the ExtractConditionSetting list, and GridClmSet gives
       /// every column the shared header style. objectListViewF_CellClick casts each clicked model
       /// back to ExtractConditionSetting, so the grid must only hold that type.
       /// </summary>
       private ObjectListViewEx.ObjectListView objectListViewF;
       private ObjectListViewEx.OLVColumn columnHeader1;
       private ObjectListViewEx.OLVColumn clmExtractConditionCode;
       private ObjectListViewEx.OLVColumn clmExtractMajor;
       private ObjectListViewEx.OLVColumn clmExtractNum;
       private System.Windows.Forms.Label labTendererContactsInformation;
       private System.Windows.Forms.Label labTendererName;
       private System.Windows.Forms.Label labTendererCreditCode;
       private System.Windows.Forms.Label labTendererContacts;
       private System.Windows.Forms.Label labevaluationBidExpertNum;
       private System.Windows.Forms.Label labApplyName;
       private System.Windows.Forms.Label labExpertType;
       private System.Windows.Forms.Label labEvaluationBidEndTime;
       private System.Windows.Forms.Label labOwnerNum;
       private System.Windows.Forms.Label labContactsInformation;
       private System.Windows.Forms.Panel panel16;
       private System.Windows.Forms.Button btnClose;
       /// <summary>
       /// LoadData fills this grid with the AvoidCompanySetting list; GridClmSet styles only
       /// objectListViewF's headers, so this grid keeps the header settings it was created with.
       /// </summary>
       private ObjectListViewEx.ObjectListView objectListViewH;
       private ObjectListViewEx.OLVColumn olvColumn1;
       private ObjectListViewEx.OLVColumn clmAgencyName;
       private ObjectListViewEx.OLVColumn clmAgencyCode;
       private ObjectListViewEx.OLVColumn clmAvoidReason;
       /// <summary>
       /// GridClmSet copies this header style onto every column of objectListViewF.
       /// </summary>
       private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
       private System.Windows.Forms.PictureBox btnExpandHB;
       private System.Windows.Forms.PictureBox btnExpandZBDLR;
       /// <summary>
       /// Shared tooltip; the MouseEnter handlers rewrite its text for each expand button on every
       /// hover so it matches that section's current state.
       /// </summary>
       private System.Windows.Forms.ToolTip toolTip1;
       private System.Windows.Forms.Label label17;
       private System.Windows.Forms.Label label1;
       private System.Windows.Forms.Label label2;
       private System.Windows.Forms.Label label6;
       private System.Windows.Forms.Label label3;
       private System.Windows.Forms.Label label9;
       private System.Windows.Forms.Label label4;
       private System.Windows.Forms.Label label11;
       private System.Windows.Forms.Label label5;
       private System.Windows.Forms.Label label10;
       private System.Windows.Forms.Label label21;
       private System.Windows.Forms.Label label23;
       private System.Windows.Forms.Label label22;
       private System.Windows.Forms.Label label24;
       private System.Windows.Forms.Label label18;
       private System.Windows.Forms.Label label19;
       private System.Windows.Forms.Label label20;
       private System.Windows.Forms.Label labTenderAgencyContactsInformation;
       private System.Windows.Forms.Label labTenderAgencyName;
       private System.Windows.Forms.Label labTenderAgencyCreditCode;
       private System.Windows.Forms.Label labEvaluationBidStartTime;
       private System.Windows.Forms.Label labEvaluationBidAddress;
       private System.Windows.Forms.Label labExtractApplyCode;
       private System.Windows.Forms.Label labTenderAgencyContacts;
       private Comm.Controls.VCL.PanelEx panelEx25;
       private System.Windows.Forms.PictureBox btnExpandZBR;
       private Comm.Controls.VCL.PanelEx panelEx26;
       private Comm.Controls.VCL.PanelEx panelEx29;
       private Comm.Controls.VCL.PanelEx panelEx28;
       private Comm.Controls.VCL.PanelEx panelEx27;
       private Comm.Controls.VCL.PanelEx panelEx31;
       private Comm.Controls.VCL.PanelEx panelEx32;
       private Comm.Controls.VCL.PanelEx panelEx33;
       private Comm.Controls.VCL.PanelEx panelEx34;
       /// <summary>
       /// GridClmSet sets the FlagRendererEx that draws this column's cells, and its AspectGetter
       /// returns ItemOperate.look for every row regardless of the model.
       /// </summary>
       private ObjectListViewEx.OLVColumn clmOperate;
       private System.Windows.Forms.Label labTenderOrganizeType;
       private System.Windows.Forms.Label labTenderProjectCode;
       private System.Windows.Forms.Label labTenderProjectName;
       private System.Windows.Forms.Label labNoticeName;
       private Comm.Controls.VCL.PanelEx panelEx43;
       private Comm.Controls.VCL.PanelEx panelEx44;
       private System.Windows.Forms.Label labAuditOpinion;
       private Comm.Controls.VCL.PanelEx panelEx46;
       private System.Windows.Forms.Label label44;
       private Comm.Controls.VCL.PanelEx panelEx47;
       private System.Windows.Forms.Label labAuditor;
       private Comm.Controls.VCL.PanelEx panelEx52;
       private System.Windows.Forms.Label label47;
       private System.Windows.Forms.Label label48;
       private System.Windows.Forms.Label label49;
       private Comm.Controls.VCL.PanelEx panelEx36;
       private Comm.Controls.VCL.PanelEx panelEx37;
       private System.Windows.Forms.Label labAuditTime;
       private Comm.Controls.VCL.PanelEx panelEx39;
       private System.Windows.Forms.Label label37;
       private Comm.Controls.VCL.PanelEx panelEx40;
       private System.Windows.Forms.Label labAuditstatus;
       private Comm.Controls.VCL.PanelEx panelEx42;
       private System.Windows.Forms.Label label40;
       private System.Windows.Forms.Label label41;
       private System.Windows.Forms.Label label42;
       private Comm.Controls.VCL.PanelEx panelEx23;
       private Comm.Controls.VCL.PanelEx panelEx24;
       private Comm.Controls.VCL.PanelEx panelEx48;
       private System.Windows.Forms.Label labApplySource;
       private Comm.Controls.VCL.PanelEx panelEx49;
       private System.Windows.Forms.Label label25;
       private Comm.Controls.VCL.PanelEx panelEx50;
       private System.Windows.Forms.Label labApplyTime;
       private Comm.Controls.VCL.PanelEx panelEx64;
       private System.Windows.Forms.Label label33;
       private System.Windows.Forms.Label label34;
       private System.Windows.Forms.Label label35;
       private Comm.Controls.VCL.PanelEx panelEx30;
       private System.Windows.Forms.Label label31;
       private Comm.Controls.VCL.PanelEx panelPartOneBody;
       private Comm.Controls.VCL.PanelEx panelEx69;
       private Comm.Controls.VCL.PanelEx panelEx71;
       private Comm.Controls.VCL.PanelEx panelEx72;
       private Comm.Controls.VCL.PanelEx panelEx73;
       private System.Windows.Forms.Label label70;
       private Comm.Controls.VCL.PanelEx panelEx74;
       private Comm.Controls.VCL.PanelEx panelEx75;
       private System.Windows.Forms.Label label57;
       private System.Windows.Forms.Label label58;
       private System.Windows.Forms.Label label59;
       private Comm.Controls.VCL.PanelEx panelEx76;
       private Comm.Controls.VCL.PanelEx panelEx77;
       private Comm.Controls.VCL.PanelEx panelEx78;
       private System.Windows.Forms.Label label60;
       private Comm.Controls.VCL.PanelEx panelEx79;
       private Comm.Controls.VCL.PanelEx panelEx80;
       private System.Windows.Forms.Label label63;
       private Comm.Controls.VCL.PanelEx panelPartOneBody3;
       private Comm.Controls.VCL.PanelEx panelEx81;
       private Comm.Controls.VCL.PanelEx panelEx82;
       private Comm.Controls.VCL.PanelEx panelEx83;
       private System.Windows.Forms.Label label65;
       private Comm.Controls.VCL.PanelEx panelPartOneBody2;
       private Comm.Controls.VCL.PanelEx panelEx84;
       private Comm.Controls.VCL.PanelEx panelEx85;
       private System.Windows.Forms.Label label66;
       private Comm.Controls.VCL.PanelEx panelEx86;
       private Comm.Controls.VCL.PanelEx panelEx87;
       private System.Windows.Forms.Label label68;
       private System.Windows.Forms.Label labTenderMode;
       private System.Windows.Forms.Label labNoticeUrl;
       private System.Windows.Forms.Label labProjectComment;
       private Comm.Controls.VCL.PanelEx panelEx94;
       private Comm.Controls.VCL.PanelEx panelEx95;
       private Comm.Controls.VCL.PanelEx panelEx96;
       private Comm.Controls.VCL.PanelEx panelEx97;
       private Comm.Controls.VCL.PanelEx panelEx98;
       private Comm.Controls.VCL.PanelEx panelEx89;
       private Comm.Controls.VCL.PanelEx panelEx90;
       private Comm.Controls.VCL.PanelEx panelEx91;
       private Comm.Controls.VCL.PanelEx panelEx92;
       private Comm.Controls.VCL.PanelEx panelEx93;
       private Comm.Controls.VCL.PanelEx panelEx66;
       private Comm.Controls.VCL.PanelEx panelEx67;
       private Comm.Controls.VCL.PanelEx panelEx68;
       private Comm.Controls.VCL.PanelEx panelEx70;
       private Comm.Controls.VCL.PanelEx panelEx88;
       private Comm.Controls.VCL.PanelEx panelEx61;
       private Comm.Controls.VCL.PanelEx panelEx62;
       private Comm.Controls.VCL.PanelEx panelEx63;
       private Comm.Controls.VCL.PanelEx panelEx65;
       private Comm.Controls.VCL.PanelEx panelEx10;
       private Comm.Controls.VCL.PanelEx panelEx11;
       private Comm.Controls.VCL.PanelEx panelEx12;
       private Comm.Controls.VCL.PanelEx panelEx13;
       private Comm.Controls.VCL.PanelEx panelEx35;
       private Comm.Controls.VCL.PanelEx panelEx56;
       private Comm.Controls.VCL.PanelEx panelEx57;
       private Comm.Controls.VCL.PanelEx panelEx58;
       private Comm.Controls.VCL.PanelEx panelEx59;
       private Comm.Controls.VCL.PanelEx panelEx60;
       private Comm.Controls.VCL.PanelEx panelEx6;
       private Comm.Controls.VCL.PanelEx panelEx7;
       private Comm.Controls.VCL.PanelEx panelEx8;
       private Comm.Controls.VCL.PanelEx panelEx9;
       private Comm.Controls.VCL.PanelEx panelEx55;
       private Comm.Controls.VCL.PanelEx panelEx41;
       private Comm.Controls.VCL.PanelEx panelEx45;
       private Comm.Controls.VCL.PanelEx panelEx51;
       private Comm.Controls.VCL.PanelEx panelEx53;
       private Comm.Controls.VCL.PanelEx panelEx54;
       private Comm.Controls.VCL.PanelEx panelEx2;
       private Comm.Controls.VCL.PanelEx panelEx3;
       private Comm.Controls.VCL.PanelEx panelEx4;
       private Comm.Controls.VCL.PanelEx panelEx5;
       private Comm.Controls.VCL.PanelEx panelEx38;
       private Comm.Controls.VCL.PanelEx panelEx15;
       private System.Windows.Forms.Label labDetailAddress;
       private Comm.Controls.VCL.PanelEx panelEx14;
       private System.Windows.Forms.Label label7;
       private Comm.Controls.VCL.PanelEx panelEx16;
       private Comm.Controls.VCL.PanelEx panelEx17;
       private System.Windows.Forms.Label lblExpertTerminal;
       private Comm.Controls.VCL.PanelEx panelEx18;
       private System.Windows.Forms.Label label27;
       private Comm.Controls.VCL.PanelEx panelEx19;
       private System.Windows.Forms.Label lblExpertResourceLibrary;
       private Comm.Controls.VCL.PanelEx panelEx20;
       private System.Windows.Forms.Label label29;
       private ObjectListViewEx.OLVColumn clmExtracExpertAddress;
       private ObjectListViewEx.OLVColumn clmPrecheckNum;

       /// <summary>
       /// Raised with no arguments by btnClose_Click_1, which checks for null first, so raising it
       /// with no subscribers does nothing.
       /// </summary>
       public event delDetailReturn DetailReturnEvent;

       /// <summary>
       /// Expanded-state flags for the three collapsible sections. They start true, so the first
       /// click on each button collapses its panel, and the MouseEnter handlers read them to choose
       /// the tooltip text.
       /// </summary>
       bool IsShowZBR = true;
       bool IsShowZBDLR = true;
       bool IsShowHBDW = true;

       /// <summary>
       /// Apply number sent to getExpertApplyInfo; the constructor replaces the empty initial value
       /// with its argument.
       /// </summary>
       string ApplyNo = "";

       /// <summary>
       /// Dispose releases this container only when it is non-null and disposing is true.
       /// </summary>
       private System.ComponentModel.IContainer components = null;

        public FrmExtractApplyDetail(string applyNo)
        {
            // InitializeComponent must run first, because GridClmSet reads
            // objectListViewF.Columns, headerFormatStyle1 and clmOperate, which are null until the
            // controls are created.
            InitializeComponent();
            ApplyNo = applyNo;
            // Column styling runs once here, not in LoadData, so calling the public LoadData again
            // to refresh does not re-create the renderer.
            GridClmSet();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

            // On a form shown with ShowDialog, assigning DialogResult closes the form and hands
            // Cancel back to the caller; nothing is fetched or saved.
            this.DialogResult = DialogResult.Cancel;
        }

        private void FrmExtractApplyDetail_Load(object sender, EventArgs e)
        {
            // Data is fetched on Load rather than in the constructor, so ApplyNo is already set
            // and the labels exist before they are written.
            LoadData();
        }

      /// <summary>
      /// 获取明细数据
      /// </summary>
        public void LoadData()
        {
            // These locals must be definitely assigned because they are passed by ref. Any that
            // the call does not replace reach the labels as these empty defaults.
            BidProjectInfo bidProjectInfo = new BidProjectInfo();
            ExtractApplyInfo extractApplyInfo = new ExtractApplyInfo();
            List<ExtractConditionSetting> ListExtractConditionSetting = new List<ExtractConditionSetting>();
            List<AvoidCompanySetting> ListAvoidCompanySetting = new List<AvoidCompanySetting>();
            AuditstatusInfo checkResult = new AuditstatusInfo();
            string msg = "";

            // One call returns all five result sets and an error message through ref parameters,
            // using the account, token, password and organisation code from FrmMain._userInfo. Its
            // bool result decides whether the form is filled or msg is shown.
            bool Success = FrmMainControl.FrmMainControlManager().getExpertApplyInfo(FrmMain._userInfo.LoginAccount,
                    FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, ApplyNo, ref bidProjectInfo,ref extractApplyInfo,
                    ref ListExtractConditionSetting, ref ListAvoidCompanySetting, ref checkResult, ref msg);
            if (Success)
            {
                // Project, tenderer and agency strings are copied straight into labels, with no
                // formatting or per-field null checks.
                labTenderProjectCode.Text = bidProjectInfo.TenderProjectCode;
                labTenderOrganizeType.Text = bidProjectInfo.TenderOrganizeType;
                labTenderProjectName.Text = bidProjectInfo.TenderProjectName;
                labNoticeName.Text = bidProjectInfo.NoticeName;
                labTenderOrganizeType.Text = bidProjectInfo.TenderOrganizeType;
                labTenderMode.Text = bidProjectInfo.TenderModeName;
                labNoticeUrl.Text = bidProjectInfo.NoticeUrl;
                labProjectComment.Text = bidProjectInfo.ProjectComment;

                labTendererName.Text = bidProjectInfo.TendererName;
                labTendererContacts.Text = bidProjectInfo.TendererContacts;
                labTendererCreditCode.Text = bidProjectInfo.TendererCreditCode;
                labTendererContactsInformation.Text = bidProjectInfo.TendererContactsInformation;
                labTenderAgencyName.Text = bidProjectInfo.TenderAgencyName;
                labTenderAgencyContacts.Text = bidProjectInfo.TenderAgencyContacts;
                labTenderAgencyCreditCode.Text = bidProjectInfo.TenderAgencyCreditCode;
                labTenderAgencyContactsInformation.Text = bidProjectInfo.TenderAgencyContactsInformation;

                labExtractApplyCode.Text = extractApplyInfo.ExtractApplyCode;
                labExpertType.Text = extractApplyInfo.ExpertType;
                // EvaluationBidAddress is split on '&': the part before the first '&' is the main
                // address, and the part after it, if any, is the detail address. Example: "Hall
                // A&Room 3" gives "Hall A" and "Room 3". A value with no '&' yields one element,
                // so the whole string goes to the first label and labDetailAddress keeps its
                // previous text. Only element 1 is read, so anything after a second '&' is not
                // shown.
                labEvaluationBidAddress.Text = extractApplyInfo.EvaluationBidAddress.Split('&')[0];
                if (extractApplyInfo.EvaluationBidAddress.Split('&').Length >= 2)
                {
                    labDetailAddress.Text = extractApplyInfo.EvaluationBidAddress.Split('&')[1];
                }
                // lblExpertTerminal is filled from ExtractName; the label and property names
                // differ.
                lblExpertResourceLibrary.Text = extractApplyInfo.ExpertResourceLibrary;
                lblExpertTerminal.Text = extractApplyInfo.ExtractName;
                // Start and end times, expert count and owner count are assigned directly to Text,
                // so they are strings in ExtractApplyInfo and appear exactly as returned.
                labEvaluationBidStartTime.Text = extractApplyInfo.EvaluationBidStartTime;
                labEvaluationBidEndTime.Text = extractApplyInfo.EvaluationBidEndTime;
                labevaluationBidExpertNum.Text = extractApplyInfo.EvaluationBidExpertNum;
                labOwnerNum.Text = extractApplyInfo.OwnerNum;
                labApplyName.Text = extractApplyInfo.ApplyName;
                labContactsInformation.Text = extractApplyInfo.ContactsInformation;
                labApplySource.Text = extractApplyInfo.PublicSource;
                labApplyTime.Text = extractApplyInfo.ApplyTime;
                // SetObjects replaces each grid's contents with the returned list; an empty list
                // leaves that grid with no rows.
                objectListViewF.SetObjects(ListExtractConditionSetting);
                objectListViewH.SetObjects(ListAvoidCompanySetting);
                // Audit details are optional: a null checkResult or an empty auditstatus leaves
                // every audit label unchanged.
                if (checkResult!=null)
                {
                    if (!string.IsNullOrEmpty(checkResult.auditstatus))
                    {
                        // Only the codes "00", "01" and "02" map to fixed status texts; any other
                        // code leaves labAuditstatus untouched. The "00" branch writes only the
                        // status, while "01" and "02" also fill auditor, opinion and audit time.
                        if (checkResult.auditstatus=="00")
                        {
                            labAuditstatus.Text = "待审核";
                          
                        }
                        else if (checkResult.auditstatus == "01")
                        {
                            labAuditstatus.Text = "审核通过";
                            labAuditor.Text = checkResult.auditor;
                            labAuditOpinion.Text = checkResult.auditOpinion;
                            labAuditTime.Text = checkResult.AuditTime;
                        }
                        else if (checkResult.auditstatus == "02")
                        {
                            labAuditstatus.Text = "审核不通过";
                            labAuditor.Text = checkResult.auditor;
                            labAuditOpinion.Text = checkResult.auditOpinion;
                            labAuditTime.Text = checkResult.AuditTime;
                        }
                    }
                   

                   

                }

            }
            else
            {
                // On failure only the service message is shown; the labels keep their existing
                // text and the form stays open.
                MessageBox.Show(msg, "提示");
            }

        }
        /// <summary>
        /// 抽取条件设定grid列头设置
        /// </summary>
        public void GridClmSet()
        {
            // Applies the shared header style and centred header text to the condition grid's
            // columns only.
            foreach (OLVColumn item in objectListViewF.Columns)
            {
                item.HeaderFormatStyle = headerFormatStyle1;
                item.HeaderTextAlign = HorizontalAlignment.Center;
            }

            // The renderer pairs the ItemOperate.look value with a transparent image and a fixed
            // caption drawn in blue, so every row of clmOperate shows the same caption.
            FlagRendererEx r = new FlagRendererEx();
            r.Add(ItemOperate.look, Resources.transparent, "查看", Color.Blue);

            clmOperate.Renderer = r;
            // The getter ignores its model argument and always returns ItemOperate.look, so the
            // rendered cell never depends on row data.
            clmOperate.AspectGetter = delegate(object x)
            {
                return ItemOperate.look;
            };
        }




        /// <summary>
        /// 折叠展开招标人模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpandZBR_Click(object sender, EventArgs e)
        {   
            // Collapsing sets the panel to 42 pixels and expanding restores 115, with the icon
            // swap and flag flip done together. Trace: the first click sees true, sets Height 42
            // and flag false; the second sees false, sets 115 and flag true.
            if (IsShowZBR)
            {
                pZBR.Height =42;
                IsShowZBR = false;
                btnExpandZBR.BackgroundImage = Resources.BracketRightThin;
            }
            else
            {
                pZBR.Height = 115;
                IsShowZBR = true;
                btnExpandZBR.BackgroundImage = Resources.ExpandMore_20;
            }
        }
        /// <summary>
        /// 折叠展开代理机构模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpandZBDLR_Click(object sender, EventArgs e)
        {
            // Same toggle as btnExpandZBR_Click, but pZBDLR's expanded height is 116 rather than
            // 115.
            if (IsShowZBDLR)
            {
                pZBDLR.Height = 42;
                IsShowZBDLR = false;
                btnExpandZBDLR.BackgroundImage = Resources.BracketRightThin;
            }
            else
            {
                pZBDLR.Height = 116;
                IsShowZBDLR = true;
                btnExpandZBDLR.BackgroundImage = Resources.ExpandMore_20;
            }
        }
        /// <summary>
        /// 折叠展开回避单位模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpandHB_Click(object sender, EventArgs e)
        {
            // Same toggle for pHBDW, whose expanded height is 155.
            if (IsShowHBDW)
            {
                pHBDW.Height = 42;
                IsShowHBDW = false;
                btnExpandHB.BackgroundImage = Resources.BracketRightThin;
            }
            else
            {
                pHBDW.Height = 155;
                IsShowHBDW = true;
                btnExpandHB.BackgroundImage = Resources.ExpandMore_20;
            }
        }

        private void btnExpandZBR_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip names what the next click will do: the collapse text while the section
            // is expanded, otherwise the expand text. It is set on each hover because a click
            // changes IsShowZBR without updating the tooltip.
            if (IsShowZBR)
            {
                toolTip1.SetToolTip(btnExpandZBR, "折叠");
            }
            else
            {
                toolTip1.SetToolTip(btnExpandZBR, "展开");
            }
        }

        private void btnExpandZBDLR_MouseEnter(object sender, EventArgs e)
        {
            // Same hover logic as btnExpandZBR_MouseEnter, driven by IsShowZBDLR.
            if (IsShowZBDLR)
            {
                toolTip1.SetToolTip(btnExpandZBDLR, "折叠");
            }
            else
            {
                toolTip1.SetToolTip(btnExpandZBDLR, "展开");
            }
        }

        private void btnExpandHB_MouseEnter(object sender, EventArgs e)
        {
            // Same hover logic, driven by IsShowHBDW.
            if (IsShowHBDW)
            {
                toolTip1.SetToolTip(btnExpandHB, "折叠");
            }
            else
            {
                toolTip1.SetToolTip(btnExpandHB, "展开");
            }
        }

        private void objectListViewF_CellClick(object sender, CellClickEventArgs e)
        {
            // The null check must come before the (int) cast, which would throw on null. UserData
            // must also be a boxed int, and only the value 1 opens the condition dialog.
            if (e.HitTest.UserData != null)
            {
                if ((int)e.HitTest.UserData == 1)
                {
                    // The cast to ExtractConditionSetting relies on LoadData having filled this
                    // grid from a list of that type.
                    ExtractConditionSetting extractConditionSetting = (ExtractConditionSetting)e.Model;
                    // The dialog is shown modally with this form as owner and disposed by the
                    // using block after it closes. Its result is ignored, so nothing on this form
                    // changes after viewing.
                    using (FrmExtractApplyCondition fec = new FrmExtractApplyCondition(extractConditionSetting))
                    {
                        fec.ShowDialog(this);
                    }
                }
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            // This handler only notifies subscribers; it does not close the form or set
            // DialogResult itself.
            if (this.DetailReturnEvent != null)
            {
                this.DetailReturnEvent();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called through Dispose() with disposing
            // true, not from a finalizer. base.Dispose always runs afterwards to release the
            // form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
