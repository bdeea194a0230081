/*
 * Shows one complaint or objection record as a 30-pixel table row and opens the dialogs that view,
 * edit or recall it. A caller builds the control with the record and its project pack, then calls
 * Init. Init fills the number, title, type and time cells, then uses the record's status and some
 * configuration switches to choose the status text and which operation links show, and where. The
 * link handlers open FrmSeeObjection or FrmPutComplaint modally, or ask the controller to recall
 * the record. Outcomes reach the owner through the UploadOver event and the RecallRaise delegate.
 */
using System;
using System.Windows.Forms;
using WELRITEC.ComplaintsObjectionModels;
using System.Drawing;
using WELRITEC.ProjectService.Model;
using WELRITEC.ComplaintsObjection.Common;


namespace WELRITEC.ComplaintsObjection.Views
{
    /// <summary>
    /// 投诉异议通用控件
    /// </summary>
    public partial class CtrlComplaintsObjectionItem : UserControl
    {

        /// <summary>
        /// Set only by the two-argument constructor. Init and every click handler read it, so a
        /// control built with the parameterless constructor throws NullReferenceException in Init.
        /// </summary>
        private ComplaintsObjectionInfo _complaintsObjectionInfo;
        private TenderProjectPacks _tenderProjectPacks;
        #region 初始化窗口(带参数的构造函数)
        public CtrlComplaintsObjectionItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="complaintsObjectionInfo"></param>
        /// <param name="tenderProjectPacks"></param>
        public CtrlComplaintsObjectionItem(ComplaintsObjectionInfo complaintsObjectionInfo, TenderProjectPacks tenderProjectPacks)
        {
            InitializeComponent();
            _complaintsObjectionInfo = complaintsObjectionInfo;
            _tenderProjectPacks = tenderProjectPacks;
        }

        /// <summary>
        /// Call once, after the control has its record. Labels stay as set in InitializeComponent
        /// until this runs, including the status text 未回复 and all four operation links hidden.
        /// </summary>
        internal void Init()
        {
            lblSortNo.Text = _complaintsObjectionInfo.SortNo.ToString();
            // pnlTitle has 1 pixel of padding on each side, so the label gets the panel width
            // minus 2 and AutoEllipsis trims long titles to fit.
            lblTitle.Size = new Size(pnlTitle.Width - 2, lblTitle.Height);
            lblTitle.Text = _complaintsObjectionInfo.Title;
            // Only "00" gives the objection label. Any other value, null included, is shown as a
            // complaint.
            if (_complaintsObjectionInfo.ObjectionMode == "00")
            {
                lblObjectionMode.Text = Consts.GetLangHelperInstance().GetValueByKey("yiyi", "异议");
            }
            else
            {
                lblObjectionMode.Text = Consts.GetLangHelperInstance().GetValueByKey("tousu", "投诉");
            }
            // Drops the last three characters, so a 19-character time becomes its first 16. A null
            // value throws NullReferenceException, and a string shorter than 3 characters throws
            // ArgumentOutOfRangeException.
            lblCreateTime.Text = _complaintsObjectionInfo.CreateTime.Substring(0,_complaintsObjectionInfo.CreateTime.Length-3);
            // This is a separate if. The else-if chain for the other statuses starts at SaveOver
            // below. A status matched by none of these checks keeps the designer defaults.
            if (_complaintsObjectionInfo.UseStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.SubmitOver)
            {
                if (Consts.Instance.GetIsNeedAcceptanceletter() == "01")
                {
                    lblUseStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weishouli", "未受理");
                }
                else
                {
                    lblUseStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weihuifu", "未回复");
                }
                lblSeeNot.Visible = true;
                // When StageTypeBid is true, only the view link stays, centered. Otherwise the
                // withdraw switch decides whether the recall link shows beside it.
                if (Consts.Instance.StageTypeBid(_tenderProjectPacks))
                {//招标过程中投标人只有查看功能
                    SetQualifitionStyle();
                }
                else
                {
                    if (Consts.Instance.GetHasNotWithdrewConfig() == "01")
                    {
                        lblSendBack.Visible = false;
                        SetQualifitionStyle();
                    }
                    else
                    {
                        // The view and recall links keep their designer X positions of 31 and 78,
                        // so they sit side by side.
                        lblSendBack.Visible = true;
                    }
                }
            }
            if (_complaintsObjectionInfo.UseStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.SaveOver)
            {
                lblUseStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("yibaocun", "已保存");
                if (Consts.Instance.StageTypeBid(_tenderProjectPacks))
                {//招标过程中投标人只有查看功能
                    SetQualifitionStyle();
                }
                else
                {
                    lblUpdate.Visible = true;
                }
                lblSeeNot.Visible = true;
            }else if (_complaintsObjectionInfo.UseStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.ReplyOver)
            {
                lblUseStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("yihuifu", "已回复");
                // Centering is enough here because the edit and recall links are never made
                // visible for this status.
                Cender();
                lblSeeOver.Visible = true;
            }
            else if (_complaintsObjectionInfo.UseStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.UndoOver)
            {
                lblUseStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("yichexiao", "已撤消");
                if (Consts.Instance.StageTypeBid(_tenderProjectPacks))
                {//招标过程中投标人只有查看功能
                    SetQualifitionStyle();
                }
                else
                {
                    lblUpdate.Visible = true;
                }
                lblSeeNot.Visible = true;
            }
            else if (_complaintsObjectionInfo.UseStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.Over)
            {
                lblUseStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("yijieshu", "已结束");
                Cender();
                lblSeeOver.Visible = true;
            }else if (_complaintsObjectionInfo.UseStatus== WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.Accepted)
            {
                lblUseStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("yishouli", "已受理");
                Cender();
                lblSeeNot.Visible = true;
            }
            else if (_complaintsObjectionInfo.UseStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.NotAccepted)
            {
                lblUseStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("buyushouli", "不予受理");
                Cender();
                lblSeeNot.Visible = true;
            }

        }
        /// <summary>
        /// Hides edit and recall and centers both view links horizontally while keeping their Y.
        /// With the panel at 145 wide and a link at 48, X = (145 - 48) / 2 = 48 by integer
        /// division.
        /// </summary>
        private void SetQualifitionStyle()
        {
            lblUpdate.Visible = false;
            lblSendBack.Visible = false;
            // lblSeeNot and lblSeeOver share one spot, and Init shows at most one of them for a
            // given status.
            lblSeeNot.Location = new Point((pnlOperation.Width - lblSeeNot.Width) / 2, lblSeeNot.Location.Y);
            lblSeeOver.Location = new Point((pnlOperation.Width - lblSeeOver.Width) / 2, lblSeeOver.Location.Y);
        }
       

        /// <summary>
        /// 结束状态下的居中
        /// </summary>
        private  void Cender()
        {
            // Centers on both axes. With the panel at 30 high and the label at 20, Y = (30 - 20) /
            // 2 = 5, the same as the designer value.
            lblSeeNot.Location = new Point((pnlOperation.Width - lblSeeNot.Width) / 2, (pnlOperation.Height - lblSeeNot.Height) / 2);
            lblSeeOver.Location = new Point((pnlOperation.Width - lblSeeOver.Width) / 2, (pnlOperation.Height - lblSeeOver.Height) / 2);
        }
        #endregion
        #region 查看
        /// <summary>
        /// 查看异议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSeeOver_Click(object sender, EventArgs e)
        {
            FrmSeeObjection frm = new FrmSeeObjection();
            frm.Init(_complaintsObjectionInfo, "01");
            frm.ShowDialog();
        }
        /// <summary>
        /// 未回复里查看异议（设置未可操作）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSeeNot_Click(object sender, EventArgs e)
        {
            FrmSeeObjection frm = new FrmSeeObjection();
            // Accepted and NotAccepted records open the viewer with "02". Every other status
            // reaching this link uses "00", and lblSeeOver_Click uses "01".
            if(_complaintsObjectionInfo.UseStatus== WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.Accepted ||
                _complaintsObjectionInfo.UseStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.ComplaintsObjectionExplain.NotAccepted)
            {
                frm.Init(_complaintsObjectionInfo, "02");
            }
            else
            {
                frm.Init(_complaintsObjectionInfo, "00");
            }
            frm.ShowDialog();
        }
        #endregion

        #region 撤回
        /// <summary>
        /// 撤回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSendBack_Click(object sender, EventArgs e)
        {
            try
            {
                string strError = "";
                CommonMessage.MessageInfo messageInfo = new CommonMessage.MessageInfo();
                // On failure the controller may fill messageInfo. Its description is shown, with a
                // fixed fallback when it is empty.
                bool flog = Controllers.ComplaintsObjectionController.Instance.
                    RecallRaiseObjectionByObjectionId(_complaintsObjectionInfo.ObjectionId, ref strError, ref messageInfo);
                if (flog)
                {
                    // The owner is told about the recall before the prompt appears, even if the
                    // user then declines to edit.
                    if (RecallRaise != null)
                    {
                        RecallRaise("", new EventArgs());
                    }
                    DialogResult dr = MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("chexiaochenggongshifoulijixiugai", "撤消成功，是否立即修改？"), Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.OK)
                    {
                        // Calls this class's private Update, which hides the inherited
                        // Control.Update. It opens the edit form and does not repaint the control.
                        Update();
                    }
                }
                else
                {
                    if(string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = "撤销失败！";
                    }
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal(messageInfo.MessageDesc);
                }
                
            }
            catch (Exception ex)
            {
                // Errors from the controller or from the edit flow are logged and shown as a
                // message box and are not rethrown.
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("撤销发生错误："+ex.Message);
            }
        }
        #endregion
        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblUpdate_Click(object sender, EventArgs e)
        {
            Update();
        }
        private void Update()
        {
            string strError = "";
            CommonMessage.MessageInfo messageInfo = new CommonMessage.MessageInfo();
            // Fetches a fresh copy of the record by its ID instead of editing the cached one. If
            // the result is null, no form opens and nothing is shown.
            ComplaintsObjectionInfo complaintsObjectionInfo = WELRITEC.ComplaintsObjection.Controllers.ComplaintsObjectionController.Instance.GetRaiseObjectionInfoByObjectionId(_complaintsObjectionInfo.ObjectionId, ref strError, ref messageInfo);
            if (complaintsObjectionInfo != null)
            {
                FrmPutComplaint frm = new FrmPutComplaint(_tenderProjectPacks);
                frm.Init(complaintsObjectionInfo);
                frm.UploadOver += new EventHandler(UploadOverClick);
                // The dialog is modal, and the form is disposed only after it closes.
                frm.ShowDialog();
                frm.Dispose();
            }
        }
        /// <summary>
        /// Relays the edit form's UploadOver to this control's own subscribers. The
        /// null-conditional call makes the relay a no-op when no one has subscribed.
        /// </summary>
        private void UploadOverClick(object sender, EventArgs arg)
        {
            UploadOver?.Invoke();
        }
        #endregion

        public delegate void UploadOverEvnhandle();
        public event UploadOverEvnhandle UploadOver;
        /// <summary>
        /// RecallRaise is a public field, not an event. Outside code can therefore replace or clear
        /// it, and it is raised with an empty string as the sender.
        /// </summary>
        public EventHandler RecallRaise;

        /// <summary>
        /// 多语言切换
        /// </summary>
        private void languageInitialize()
        {
            // Each call passes a key with Chinese text to the language helper. lblSeeNot is not
            // among the three labels set here.
            lblSeeOver.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
            lblUpdate.Text = Consts.GetLangHelperInstance().GetValueByKey("xiugai", "修改");
            lblSendBack.Text = Consts.GetLangHelperInstance().GetValueByKey("chehui", "撤回");
        }

    }
}
