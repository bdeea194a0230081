/*
 * Shows bid packs as blocks split between an unsigned and a signed flow panel, and lets the user
 * tick unsigned packs and sign them in one batch. LoadData must run first: it builds one
 * CtrlSignBlock per status controller, wires checkbox and status events only for unsigned blocks,
 * and registers every block as that controller's enter-room and status-change handler.
 * ControlAdded and ControlRemoved on the two flow panels rerun SetControlsProperty and
 * RefreshCountInfo, so moving a block between panels refreshes the header, sign button and tab
 * counts. Batch signing runs from lblSign_Click through the FrmSign dialog to
 * frmSign_SignSuccessEvent and then RefreshUI, which moves finished blocks across and raises
 * SignSuccessEvent once none are left. The check-all box and the block checkboxes update each
 * other with handlers detached during these programmatic changes, so they do not echo back and
 * forth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.ProjectService.Model;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BatchPacksBidOpeningV3.Controllers;
using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    /// <summary>
    /// 开标室标题列表控件
    /// </summary>
    public class CtrlSignBlockContainer : UserControl
    {
        private System.Windows.Forms.Panel pnlSignContrls;
        private System.Windows.Forms.Panel pnlSign;
        private System.Windows.Forms.Panel pnlUnsign;
        private System.Windows.Forms.Panel panel3;
        public Comm.Controls.VCL.LabelRound lblSign;
        private System.Windows.Forms.FlowLayoutPanel fpnlSign;
        private System.Windows.Forms.FlowLayoutPanel fpnlUnsign;
        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbCheckAll;
        private System.Windows.Forms.Panel pnlNav;
        private WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate btnSign;
        private WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate btnUnSign;
        private WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNotHaveBlock ctrlNoUnSign;
        private WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNotHaveBlock ctrlNoSign;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// 签到成功回调事件
        /// </summary>
        public event WELRITEC.BatchPacksBidOpeningV3.Controllers.VoidDelegate SignSuccessEvent;
        /// <summary>
        /// Blocks still in the unsigned panel. RefreshUI removes entries as they are signed, and
        /// the check-all, checkbox and sign-click handlers iterate over this list rather than over
        /// the panel.
        /// </summary>
        private List<CtrlSignBlock> unSignBlockList = null;
        /// <summary>
        /// The list given to LoadData, kept by reference so frmSign_SignSuccessEvent can find
        /// controllers by pack number.
        /// </summary>
        private List<PackBidOpeningStatusController> _packBidOpeningStatusInfoList = null;
        /// <summary>
        /// Taken from the factory when the control is constructed; only block_BidMeetingOpenEvent
        /// calls it.
        /// </summary>
        private IBidOpeningService _bidopeningServce = BidOpeningServiceFactory.GetBidOpeningService();
        /// <summary>
        /// Rebuilt on every lblSign_Click; while it is still null, frmSign_SignSuccessEvent returns
        /// at once.
        /// </summary>
        private List<PackInfo> selectedPlist = null;
        /// <summary>
        /// 当前显示的是否未签到
        /// </summary>
        private bool isShowUnSignCtrl = true;

        /// <summary>
        /// Shared scratch value: each use sets a default text, passes it by ref to the language
        /// helper's GetValueByKey, then shows the result.
        /// </summary>
        string langVal = "";
        public CtrlSignBlockContainer()
        {
            InitializeComponent();
            // Created after the designer setup and before LoadData, which appends unsigned blocks
            // to it.
            unSignBlockList = new List<CtrlSignBlock>();
        }

        /// <summary>
        /// 载入数据
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void LoadData(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Stored without copying, so later SignStatus writes land on the caller's controllers.
            _packBidOpeningStatusInfoList = packBidOpeningStatusInfoList;
            foreach (PackBidOpeningStatusController packBidOpeningStatusInfo in packBidOpeningStatusInfoList)
            {
                CtrlSignBlock ctrlSignBlock = new CtrlSignBlock(packBidOpeningStatusInfo, false);
                // IsSignComplete alone picks the panel a block starts in.
                if (!packBidOpeningStatusInfo.StatusInfo.IsSignComplete())
                {
                    //如果没有签到，放到未签到容器中

                    fpnlUnsign.Controls.Add(ctrlSignBlock);
                    // Adding the block to fpnlUnsign has already raised fpnlUnsign_ControlAdded,
                    // and with it SetControlsProperty and RefreshCountInfo, before these handlers
                    // are attached.
                    ctrlSignBlock.cboxSign.CheckedChanged += new EventHandler(cbox_CheckedChanged);

                    ctrlSignBlock.cboxSign.VisibleChanged += new EventHandler(cbox_VisibleChanged);
                    ctrlSignBlock.BidMeetingOpenEvent += new EventHandler(block_BidMeetingOpenEvent);
                    ctrlSignBlock.BidOpeningIsFinishEvent += new EventHandler(block_BidOpeningIsFinishEvent);
                    
                    // Only unsigned blocks are tracked; signed blocks never join the list and get
                    // no checkbox handlers.
                    unSignBlockList.Add(ctrlSignBlock);
                }
                else
                {
                    // fpnlSign_ControlAdded refreshes the tab counts for each block added here.
                    fpnlSign.Controls.Add(ctrlSignBlock);
                }

                // Both handlers are registered for every block, signed or not.
                packBidOpeningStatusInfo.SetEnterRoomHandler(ctrlSignBlock);
                packBidOpeningStatusInfo.SetStatusChangeHandler(ctrlSignBlock);
            }

            // Sets the localized tab titles and resets both totals to "0"; RefreshCountInfo below
            // writes the real totals.
            langVal = "已签到";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusSigned", ref langVal);
            btnSign.TitleText = langVal;
            btnSign.TotalNumber = "0";
            langVal = "未签到"; 
            Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
            btnUnSign.TitleText = langVal;
            btnUnSign.TotalNumber = "0";
            // Runs after every block is placed, so the header and the active tab reflect the full
            // set.
            SetControlsProperty();
            RefreshCountInfo();

            // Checked once here with null arguments, since no block event has fired yet; the
            // handler does not read its arguments.
            block_BidOpeningIsFinishEvent(null, null);
        }

        /// <summary>
        /// 判断所有开标室是否已经结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void block_BidOpeningIsFinishEvent(object sender, EventArgs e)
        {
            // Set only if the unsigned panel holds at least one CtrlSignBlock and every one of
            // them has status "05". For example, with statuses "05" then "03", the loop returns on
            // the second block and the header stays unchanged. With an empty panel the flag stays
            // false and nothing changes.
            bool anyFinished = false;
            foreach (Control c in fpnlUnsign.Controls)
            {
                if (c is CtrlSignBlock)
                {
                    CtrlSignBlock b = c as CtrlSignBlock;
                    //遍历所有未签到的开标室，遇到状态不是"05"的标段则返回
                    if (b.PackStatus.StatusInfo.BidOpeningStatus != "05")
                    {
                        // Stops at the first block with a different status, so nothing is hidden.
                        return;
                    }
                    anyFinished = true;
                }
            }
            // Replaces the header text and hides both the check-all box and the sign button.
            if (anyFinished)
            {
                langVal = "开标已结束";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlockContainer_lbtitle", ref langVal);
                lbtitle.Text = langVal;
                cbCheckAll.Visible = false;
                lblSign.Visible = false;
            }
        }

        /// <summary>
        /// bid会议已经开启事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void block_BidMeetingOpenEvent(object sender, EventArgs e)
        {
            // Any block reporting an open meeting re-enables the sign button, whatever the status
            // check below decides.
            lblSign.BackColor = Color.FromArgb(18, 67, 133);
            lblSign.Enabled = true;
            // Enters a room only when the current default controller's status is "05".
            if (Consts.DefaultPackBidOpeningStatusController.StatusInfo.BidOpeningStatus == "05")
            {
                // The code treats sender as the pack's status controller; its PackInfo supplies
                // the stage id for the service call.
                PackBidOpeningStatusController o = sender as PackBidOpeningStatusController;
                string stageId = Consts.GetStageId(o.PackInfo);
                string beginBiddingTime = "";
                // Passes the logged-in user's credentials and the tender and stage identifiers
                // held in Consts; the service fills beginBiddingTime by ref.
                List<PackBidOpeningRoomInfo> openingRoomInfoList = _bidopeningServce.EnterBidOpening(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, Consts.StageType, stageId, Consts.TenderNoNumber, Consts.BidOpeningStageType, ref beginBiddingTime);

                // Only the first returned room is used; a null or empty result leaves all state
                // unchanged.
                if (openingRoomInfoList != null
                    && openingRoomInfoList.Count > 0)
                {
                    //进入开标室，调用开标室webservice
                    o.EnterRoom(openingRoomInfoList[0]);

                    // Makes this pack the global default, so SetControlsProperty later reads this
                    // room's sign deadline.
                    Consts.DefaultPackInfo = o.PackInfo;
                    Consts.DefaultPackBidOpeningStatusController = o;
                    Consts.DicOpeningRoomInfo_DefaultPack = openingRoomInfoList[0];
                }
            }
        }

        /// <summary>
        /// cbox不可见的时候，全选按钮也隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbox_VisibleChanged(object sender, EventArgs e)
        {
            // True when at least one block in the unsigned panel has a visible checkbox, and then
            // the check-all box is shown. Each child is cast to CtrlSignBlock, so the panel must
            // hold only blocks.
            bool hasChecked = false;
            foreach (Control c in fpnlUnsign.Controls)
            {
                if (((CtrlSignBlock)c).cboxSign.Visible)
                {
                    hasChecked = true;
                    break;
                }
            }
            if (hasChecked)
            {
                cbCheckAll.Visible = true;
            }
            else
            {
                cbCheckAll.Visible = false;

            }
        }
        /// <summary>
        /// 重新刷新界面控件
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        private void RefreshUI(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Walks backwards because entries are removed inside the loop; a forward index would
            // skip the entry after each removal.
            for (int i = unSignBlockList.Count - 1; i >= 0; i--)
            {
                //遍历，找到签到成功的block，将block移到已签到列表里去
                if (unSignBlockList[i].PackStatus.StatusInfo.IsSignComplete())
                {
                    // Switches the block to its signed look first. Removing it from the unsigned
                    // panel then runs SetControlsProperty, and adding it to the signed panel
                    // refreshes the counts.
                    unSignBlockList[i].SetSignedUI();
                    fpnlUnsign.Controls.Remove(unSignBlockList[i]);
                    fpnlSign.Controls.Add(unSignBlockList[i]);
                    unSignBlockList.Remove(unSignBlockList[i]);

                }
            }
            // Once no unsigned blocks remain, the sign button is greyed out and disabled and the
            // signed tab is shown.
            if (unSignBlockList.Count == 0)
            {
                lblSign.BackColor = Color.Silver;
                lblSign.Enabled = false;
                pnlUnsign.Visible = false;
                btnUnSign.IsSelected = false;
                btnSign.IsSelected = true;
                ShowSignedPnl();
                //如果没有未签到标段，回调事件发生
                if (SignSuccessEvent != null)
                {
                    // Raised only when the last unsigned block moves, so a partial batch does not
                    // raise it.
                    SignSuccessEvent();
                }
            }

        }
        /// <summary>
        /// 每个block的cboxSign的选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbox_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores changes on hidden or disabled checkboxes.
            CheckBox cb = sender as CheckBox;
            if (!cb.Visible || !cb.Enabled)
            {
                return;
            }

            // Clears check-all with its handler detached; with the handler attached, unticking
            // check-all would untick every other block too.
            if (!cb.Checked)
            {
                //一个cbox取消后，全选框就取消
                this.cbCheckAll.CheckedChanged -= new EventHandler(cbCheckAll_CheckedChanged);
                this.cbCheckAll.Checked = false;
                this.cbCheckAll.CheckedChanged += new EventHandler(cbCheckAll_CheckedChanged);
            }
            else
            {
                //遍历所有cbox，如果所有block的cbox都是选中状态，则全选按钮选择
                foreach (CtrlSignBlock c in unSignBlockList)
                {
                    // Only visible, enabled boxes count. The first unchecked one clears check-all
                    // and ends the scan.
                    if (!c.cboxSign.Visible || !c.cboxSign.Enabled)
                    {
                        continue;
                    }
                    if (!c.cboxSign.Checked)
                    {
                        this.cbCheckAll.CheckedChanged -= new EventHandler(cbCheckAll_CheckedChanged);
                        this.cbCheckAll.Checked = false;
                        this.cbCheckAll.CheckedChanged += new EventHandler(cbCheckAll_CheckedChanged);
                        return;
                    }
                }
                // Reached only when every eligible box is ticked. For example, with three eligible
                // boxes and two ticked, ticking the third sets check-all to true.
                this.cbCheckAll.CheckedChanged -= new EventHandler(cbCheckAll_CheckedChanged);
                this.cbCheckAll.Checked = true;
                this.cbCheckAll.CheckedChanged += new EventHandler(cbCheckAll_CheckedChanged);
            }
        }

        /// <summary>
        /// 签到按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSign_Click(object sender, EventArgs e)
        {
            // Rebuilt from the current ticks on each click, using the same visible-and-enabled
            // filter as the check-all logic.
            selectedPlist = new List<PackInfo>();
            for (int i = 0; i < unSignBlockList.Count; i++)
            {
                if (!unSignBlockList[i].cboxSign.Visible || !unSignBlockList[i].cboxSign.Enabled)
                {
                    continue;
                }
                if (unSignBlockList[i].cboxSign.Checked)
                {
                    selectedPlist.Add(unSignBlockList[i].PackStatus.PackInfo);
                }
            }
            // With nothing selected, a modal message is shown instead, built from the localized
            // text plus Consts.PackNameCall.
            if (selectedPlist.Count > 0)
            {
                string packCodes = Consts.GetPackCodesByPackList(selectedPlist);
                string stageIds = Consts.GetPackStageIdsByPackList(selectedPlist);

                // The dialog receives the pack codes and stage ids that the Consts helpers build
                // from the selection.
                FrmSign fs = new FrmSign(packCodes, stageIds);
                fs.SignSuccessEvent += new VoidDelegate(frmSign_SignSuccessEvent);
                // ShowDialog blocks until the dialog closes, and the dialog is disposed right
                // after.
                fs.ShowDialog(this);
                fs.Dispose();
            }
            else
            {
                langVal = "没有选中要签到的";
                Consts.GetLangHelperInstance().GetValueByKey("MsgBox_SignSelectNone", ref langVal);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal(langVal + Consts.PackNameCall + "！");
            }
        }
        /// <summary>
        /// 签到对话框，成功之后的事件（和签到前相同）
        /// </summary>
        void frmSign_SignSuccessEvent()
        {
            if (selectedPlist == null) return;
            // Matches by PackNo, so every controller sharing a selected pack number is marked
            // "01". The status is written locally, with no new query to the service.
            foreach (PackInfo package in selectedPlist)
            {
                foreach (PackBidOpeningStatusController packStatu in _packBidOpeningStatusInfoList)
                {
                    if (package.PackNo == packStatu.PackInfo.PackNo)
                    {
                        packStatu.StatusInfo.SignStatus = "01";
                    }
                }
            }

            //所有包完成签到
            RefreshUI(_packBidOpeningStatusInfoList);
        }

        private void cbCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the check-all state to each eligible box, detaching cbox_CheckedChanged per
            // box so it does not write back into cbCheckAll.
            for (int i = 0; i < unSignBlockList.Count; i++)
            {
                if (!unSignBlockList[i].cboxSign.Visible || !unSignBlockList[i].cboxSign.Enabled)
                {
                    continue;
                }
                unSignBlockList[i].cboxSign.CheckedChanged -= new EventHandler(cbox_CheckedChanged);
                unSignBlockList[i].cboxSign.Checked = cbCheckAll.Checked;
                unSignBlockList[i].cboxSign.CheckedChanged += new EventHandler(cbox_CheckedChanged);
            }
        }

        /// <summary>
        /// 控件载入，显示对应的签到信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlSignBlockContainer_Load(object sender, EventArgs e)
        {
            // Uses the overload that returns the text, with lblSign's designer text as the
            // default.
            lblSign.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblSign", lblSign.Text);

            // With no unsigned blocks, the signed tab is shown.
            if (unSignBlockList == null || unSignBlockList.Count == 0)
            {
                ShowSignedPnl();
            }
            else
            {
                // Setting Checked raises CheckedChanged only when the value changes. The designer
                // already sets it to true, so this line alone does not push ticks to the blocks.
                cbCheckAll.Checked = true;
                ShowUnsignPnl();
            }
        }

        /// <summary>
        /// 显示未签到信息
        /// </summary>
        private void ShowUnsignPnl()
        {
            // Records which tab is current, then shows only the unsigned panel.
            isShowUnSignCtrl = true;
            pnlUnsign.Visible = true;
            pnlSign.Visible = false;
        }

        /// <summary>
        /// 显示已签到信息
        /// </summary>
        private void ShowSignedPnl()
        {
            // Records which tab is current, then shows only the signed panel.
            isShowUnSignCtrl = false;
            pnlUnsign.Visible = false;
            pnlSign.Visible = true;

        }
        /// <summary>
        /// 根据面板上的情况，设置对应控件的属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpnlUnsign_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Counts are not refreshed here; when RefreshUI moves a block, fpnlSign_ControlAdded
            // does that.
            SetControlsProperty();
        }

        private void fpnlUnsign_ControlAdded(object sender, ControlEventArgs e)
        {
            SetControlsProperty();
            RefreshCountInfo();
        }

        private void fpnlSign_ControlAdded(object sender, ControlEventArgs e)
        {
            RefreshCountInfo();
        }

        /// <summary>
        /// 根据面板上的情况，设置对应控件的属性
        /// </summary>
        private void SetControlsProperty()
        {
            // An empty unsigned panel means the all-signed state: sign button hidden and disabled,
            // signed tab selected, check-all hidden.
            if (fpnlUnsign.Controls.Count == 0)
            {
                lblSign.BackColor = Color.Silver;
                lblSign.Enabled = false;
                lblSign.Visible = false;
                lbtitle.Text = "已全部完成签到";
                langVal = "已全部完成签到";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTitleStatusAllSigned", ref langVal);
                lbtitle.Text = langVal;

                //设置已签到面板,按钮页面，标题可见
                ShowSignedPnl();
                btnSign.IsSelected = true;
                btnUnSign.IsSelected = false;
                pnlUnsign.Visible = false;
                pnlSign.Visible = true;
                cbCheckAll.Visible = false;
            }
            else
            {
                //设置未签面板，标题可见
                ShowUnsignPnl();
                // A non-empty panel starts with the sign button disabled and check-all hidden; the
                // loop below re-enables them only if some block has a visible checkbox.
                btnSign.IsSelected = false;
                btnUnSign.IsSelected = true;
                lblSign.BackColor = Color.Silver;
                pnlUnsign.Visible = true;
                pnlSign.Visible = false;
                cbCheckAll.Visible = false;

                lblSign.Enabled = false;


                langVal = "签到时间已到，请完成签到";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTitleStatusIsTimeForSigned", ref langVal);
                lbtitle.Text = langVal; 
                // Both branches end by setting lbtitle to the localized value for
                // FrmMain_lblTitleStatusIsTimeForSigned.
                if (Consts.DicOpeningRoomInfo_DefaultPack != null && !string.IsNullOrEmpty(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningSignDeadLine))
                {
                    lbtitle.Text = "请完成签到，签到截止时间：" + Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningSignDeadLine;
                    langVal = "签到时间已到，请完成签到";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTitleStatusIsTimeForSigned", ref langVal);
                    lbtitle.Text = langVal;
                }
                else
                {
                    lbtitle.Text = "请完成签到";
                    langVal = "签到时间已到，请完成签到";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTitleStatusIsTimeForSigned", ref langVal);
                    lbtitle.Text = langVal;
                }
                // The first block with a visible checkbox enables the sign button and shows
                // check-all, then the loop stops. Each child is cast to CtrlSignBlock.
                foreach (Control c in fpnlUnsign.Controls)
                {
                    if (((CtrlSignBlock)c).cboxSign.Visible)
                    {
                        cbCheckAll.Visible = true;
                        lblSign.BackColor = Color.FromArgb(18, 67, 133);
                        lblSign.Enabled = true;
                        lblSign.Visible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each refresh detaches every label listed here from its parent and empties the list.
        /// </summary>
        List<Label> _theCountLabelList = new List<Label>();
        /// <summary>
        /// 刷新已签到，未完成标段列表
        /// </summary>
        private void RefreshCountInfo()
        {
            foreach (Label l in _theCountLabelList)
            {
                l.Parent.Controls.Remove(l);
            }
            _theCountLabelList.Clear();
            ShowUnSignedCount();
            ShowSignedCount();
        }

        /// <summary>
        /// 统计当前显示的未完成数量
        /// </summary>
        private void ShowUnSignedCount()
        {
            //未签到个数
            int count = 0;
            //已完成个数
            int signCount = 0;
            int totalCount = 0;
            int unOpenCount = 0;
            // Only the total is shown, so btnUnSign counts every block in the unsigned panel
            // whatever its status text.
            GetCount(fpnlUnsign, out totalCount, out unOpenCount, out count, out signCount);
            //设置UnSign的数量
            this.btnUnSign.TotalNumber = totalCount.ToString();
        }

        /// <summary>
        /// 统计当前显示的完成数量
        /// </summary>
        private void ShowSignedCount()
        {
            int count2;
            int count = 0;
            int signCount = 0;
            int signedCount = 0;
            // GetCount's parameter order is total, unopened, unsigned, signed, so count2 receives
            // the total; three signed blocks show "3".
            GetCount(fpnlSign, out count2, out count, out signedCount, out signCount);

            this.btnSign.TotalNumber = count2.ToString();
        }

        /// <summary>
        /// totalCount is always the panel's child count; the other outputs depend on which panel is
        /// passed.
        /// </summary>
        private void GetCount(FlowLayoutPanel fpnl,out int totalCount,out int unOpenCount, out int unSignedCount,out int signedCount)
        {
            totalCount = fpnl.Controls.Count;
            unSignedCount = 0;
            unOpenCount = 0;
            signedCount = 0;
            // In the signed panel every child counts as signed, so signedCount equals totalCount.
            if (fpnl == fpnlSign)
            {
                foreach (Control c in fpnl.Controls)
                {
                    signedCount++;
                }
            }
            if (fpnl  == fpnlUnsign)
            {
                foreach (Control c in fpnl.Controls)
                {
                    // Each child is cast to CtrlSignBlock, and statuses are matched by exact label
                    // text. A label showing any other text adds to neither counter.
                    CtrlSignBlock b = (CtrlSignBlock)c;
                    if (b.lblStatus.Text == "未签到")
                    {
                        unSignedCount++;
                    }
                    if (b.lblStatus.Text == "未开启")
                    {
                        unOpenCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the unsigned tab. When that panel is empty, the ctrlNoUnSign placeholder is
        /// shown and brought to the front instead of the panel.
        /// </summary>
        private void btnUnSign_ButtonClick(object sender, EventArgs e)
        {
            btnUnSign.IsSelected = true;
            btnSign.IsSelected = false;
            pnlUnsign.Visible = true;
            pnlSign.Visible = false;
            ctrlNoSign.Visible = false;
            if (fpnlUnsign.Controls.Count > 0)
            {
                cbCheckAll.Visible = true;
                ctrlNoUnSign.Visible = false;
            }
            else
            {
                pnlUnsign.Visible = false;
                cbCheckAll.Visible = false;
                ctrlNoUnSign.Visible = true;
                ctrlNoUnSign.BringToFront();
            }
        }

        /// <summary>
        /// Selects the signed tab and always hides check-all. When the signed panel is empty, the
        /// ctrlNoSign placeholder replaces it.
        /// </summary>
        private void btnSign_ButtonClick(object sender, EventArgs e)
        {
            btnUnSign.IsSelected = false;
            btnSign.IsSelected = true;
            pnlUnsign.Visible = false;
            pnlSign.Visible = true;
            cbCheckAll.Visible = false;
            ctrlNoUnSign.Visible = false;

            if (fpnlSign.Controls.Count > 0)
            {
                ctrlNoSign.Visible = false;
            }
            else
            {
                pnlSign.Visible = false;
                ctrlNoSign.Visible = true;
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose; the base call then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an 80-pixel header with the title and sign button, a 40-pixel tab
        /// bar, then the two panels and two placeholders all filling the same area, where
        /// visibility picks the one shown. It also wires the panel, click and Load handlers that
        /// the methods above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSignBlockContainer));
            this.fpnlSign = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSignContrls = new System.Windows.Forms.Panel();
            this.ctrlNoSign = new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNotHaveBlock();
            this.ctrlNoUnSign = new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNotHaveBlock();
            this.pnlSign = new System.Windows.Forms.Panel();
            this.pnlUnsign = new System.Windows.Forms.Panel();
            this.fpnlUnsign = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlNav = new System.Windows.Forms.Panel();
            this.btnSign = new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate();
            this.btnUnSign = new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbtitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblSign = new Comm.Controls.VCL.LabelRound();
            this.pnlSignContrls.SuspendLayout();
            this.pnlSign.SuspendLayout();
            this.pnlUnsign.SuspendLayout();
            this.pnlNav.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpnlSign
            // 
            this.fpnlSign.AutoScroll = true;
            this.fpnlSign.BackColor = System.Drawing.Color.White;
            this.fpnlSign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fpnlSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlSign.Location = new System.Drawing.Point(0, 0);
            this.fpnlSign.Name = "fpnlSign";
            this.fpnlSign.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlSign.Size = new System.Drawing.Size(846, 313);
            this.fpnlSign.TabIndex = 0;
            this.fpnlSign.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.fpnlSign_ControlAdded);
            // 
            // pnlSignContrls
            // 
            this.pnlSignContrls.BackColor = System.Drawing.Color.White;
            this.pnlSignContrls.Controls.Add(this.ctrlNoSign);
            this.pnlSignContrls.Controls.Add(this.ctrlNoUnSign);
            this.pnlSignContrls.Controls.Add(this.pnlSign);
            this.pnlSignContrls.Controls.Add(this.pnlUnsign);
            this.pnlSignContrls.Controls.Add(this.pnlNav);
            this.pnlSignContrls.Controls.Add(this.panel3);
            this.pnlSignContrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignContrls.Location = new System.Drawing.Point(0, 0);
            this.pnlSignContrls.Name = "pnlSignContrls";
            this.pnlSignContrls.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.TabIndex = 10;
            // 
            // ctrlNoSign
            // 
            this.ctrlNoSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlNoSign.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlNoSign.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlNoSign.Location = new System.Drawing.Point(0, 120);
            this.ctrlNoSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlNoSign.Name = "ctrlNoSign";
            this.ctrlNoSign.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlNoSign.PicImage")));
            this.ctrlNoSign.Size = new System.Drawing.Size(846, 313);
            this.ctrlNoSign.TabIndex = 0;
            this.ctrlNoSign.TipText = "您还没有进行签到，请尽快完成签到";
            this.ctrlNoSign.Visible = false;
            // 
            // ctrlNoUnSign
            // 
            this.ctrlNoUnSign.BackColor = System.Drawing.Color.White;
            this.ctrlNoUnSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlNoUnSign.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlNoUnSign.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlNoUnSign.Location = new System.Drawing.Point(0, 120);
            this.ctrlNoUnSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlNoUnSign.Name = "ctrlNoUnSign";
            this.ctrlNoUnSign.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlNoUnSign.PicImage")));
            this.ctrlNoUnSign.Size = new System.Drawing.Size(846, 313);
            this.ctrlNoUnSign.TabIndex = 0;
            this.ctrlNoUnSign.TipText = "没有需要签到的标段了";
            this.ctrlNoUnSign.Visible = false;
            // 
            // pnlSign
            // 
            this.pnlSign.BackColor = System.Drawing.Color.White;
            this.pnlSign.Controls.Add(this.fpnlSign);
            this.pnlSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSign.Location = new System.Drawing.Point(0, 120);
            this.pnlSign.Name = "pnlSign";
            this.pnlSign.Size = new System.Drawing.Size(846, 313);
            this.pnlSign.TabIndex = 10;
            // 
            // pnlUnsign
            // 
            this.pnlUnsign.BackColor = System.Drawing.Color.MistyRose;
            this.pnlUnsign.Controls.Add(this.fpnlUnsign);
            this.pnlUnsign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUnsign.Location = new System.Drawing.Point(0, 120);
            this.pnlUnsign.Name = "pnlUnsign";
            this.pnlUnsign.Size = new System.Drawing.Size(846, 313);
            this.pnlUnsign.TabIndex = 5;
            // 
            // fpnlUnsign
            // 
            this.fpnlUnsign.AutoScroll = true;
            this.fpnlUnsign.BackColor = System.Drawing.Color.White;
            this.fpnlUnsign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlUnsign.Location = new System.Drawing.Point(0, 0);
            this.fpnlUnsign.Name = "fpnlUnsign";
            this.fpnlUnsign.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlUnsign.Size = new System.Drawing.Size(846, 313);
            this.fpnlUnsign.TabIndex = 1;
            this.fpnlUnsign.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.fpnlUnsign_ControlAdded);
            this.fpnlUnsign.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.fpnlUnsign_ControlRemoved);
            // 
            // pnlNav
            // 
            this.pnlNav.BackColor = System.Drawing.Color.FromArgb(242, 243, 248);
            this.pnlNav.Controls.Add(this.btnSign);
            this.pnlNav.Controls.Add(this.btnUnSign);
            this.pnlNav.Controls.Add(this.cbCheckAll);
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNav.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlNav.Location = new System.Drawing.Point(0, 80);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Size = new System.Drawing.Size(846, 40);
            this.pnlNav.TabIndex = 11;
            // 
            // btnSign
            // 
            this.btnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSign.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSign.IsSelected = false;
            this.btnSign.Location = new System.Drawing.Point(98, 3);
            this.btnSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(92, 36);
            this.btnSign.TabIndex = 8;
            this.btnSign.TitleText = "已签到";
            this.btnSign.TotalNumber = "0";
            this.btnSign.ButtonClick += new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate.ButtonClickHandle(this.btnSign_ButtonClick);
            // 
            // btnUnSign
            // 
            this.btnUnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnSign.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnUnSign.IsSelected = false;
            this.btnUnSign.Location = new System.Drawing.Point(4, 3);
            this.btnUnSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUnSign.Name = "btnUnSign";
            this.btnUnSign.Size = new System.Drawing.Size(88, 36);
            this.btnUnSign.TabIndex = 7;
            this.btnUnSign.TitleText = "未签到";
            this.btnUnSign.TotalNumber = "0";
            this.btnUnSign.ButtonClick += new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate.ButtonClickHandle(this.btnUnSign_ButtonClick);
            // 
            // cbCheckAll
            // 
            this.cbCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCheckAll.AutoSize = true;
            this.cbCheckAll.Checked = true;
            this.cbCheckAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckAll.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbCheckAll.Location = new System.Drawing.Point(787, 11);
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.Size = new System.Drawing.Size(51, 21);
            this.cbCheckAll.TabIndex = 6;
            this.cbCheckAll.Text = "全选";
            this.cbCheckAll.UseVisualStyleBackColor = true;
            this.cbCheckAll.CheckedChanged += new System.EventHandler(this.cbCheckAll_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lbtitle);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.lblSign);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(846, 80);
            this.panel3.TabIndex = 11;
            // 
            // lbtitle
            // 
            this.lbtitle.AutoSize = true;
            this.lbtitle.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbtitle.ForeColor = System.Drawing.Color.FromArgb(200, 94, 32);
            this.lbtitle.Location = new System.Drawing.Point(16, 29);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(218, 21);
            this.lbtitle.TabIndex = 5;
            this.lbtitle.Text = "签到时间已到，请完成签到！";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 79);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 1);
            this.panel1.TabIndex = 7;
            this.panel1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.qiandao;
            this.pictureBox1.Location = new System.Drawing.Point(20, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // lblSign
            // 
            this.lblSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSign.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSign.BorderColor = System.Drawing.Color.Silver;
            this.lblSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSign.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSign.ForeColor = System.Drawing.Color.White;
            this.lblSign.Location = new System.Drawing.Point(658, 30);
            this.lblSign.Name = "lblSign";
            this.lblSign.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblSign.Radius = 8;
            this.lblSign.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblSign.Size = new System.Drawing.Size(146, 35);
            this.lblSign.TabIndex = 4;
            this.lblSign.Text = "一键签到";
            this.lblSign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSign.Click += new System.EventHandler(this.lblSign_Click);
            // 
            // CtrlSignBlockContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlSignContrls);
            this.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "CtrlSignBlockContainer";
            this.Size = new System.Drawing.Size(846, 433);
            this.Load += new System.EventHandler(this.CtrlSignBlockContainer_Load);
            this.pnlSignContrls.ResumeLayout(false);
            this.pnlSign.ResumeLayout(false);
            this.pnlUnsign.ResumeLayout(false);
            this.pnlNav.ResumeLayout(false);
            this.pnlNav.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
