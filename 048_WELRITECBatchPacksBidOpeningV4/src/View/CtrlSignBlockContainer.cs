/*
 * Shows a batch of bid-opening packs as blocks split into an unsigned tab and a signed tab, and
 * lets the user sign the checked unsigned packs in one step. LoadData builds a CtrlSignBlock per
 * controller and puts it in fpnlUnsign or fpnlSign; the ControlAdded and ControlRemoved handlers
 * on those panels re-run SetControlsProperty and RefreshCountInfo after every move. lblSign_Click
 * collects the checked packs into selectedPlist and opens a modal sign form. That form's success
 * event marks the packs and calls RefreshUI, which moves signed blocks across and raises
 * SignSuccessEvent once no unsigned block is left. The check-all box and the per-block boxes
 * detach each other's handlers while they update, so they do not trigger each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.View;
using WELRITEC.BatchPacksBidOpeningV4.Controllers;
using WELRITEC.BatchPacksBidOpeningV4.View.control;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.CommonService;
using WELRITEC.ProjectService.Model;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.CommonService.Model;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    public partial class CtrlSignBlockContainer : UserControl
    {
        /// <summary>
        /// Raised by RefreshUI once the last unsigned block has moved to the signed panel.
        /// </summary>
        public event VoidDelegate SignSuccessEvent;
        /// <summary>
        /// Unsigned blocks in the order they were added to fpnlUnsign; RefreshUI and the check-all
        /// and sign handlers work from this list rather than from the panel.
        /// </summary>
        List<CtrlSignBlock> unSignBlockList = null;
        /// <summary>
        /// Kept from LoadData so frmSign_SignSuccessEvent can find controllers by PackNo after a
        /// sign form reports success.
        /// </summary>
        private List<PackBidOpeningStatusController> _packBidOpeningStatusInfoList = null;
        /// <summary>
        /// Taken from the factory when the control is constructed and used only to force entry into
        /// the opening room.
        /// </summary>
        private WELRITEC.BidOpeningServiceV3.IBidOpeningService _bidopeningServce= WELRITEC.BidOpeningServiceV3.BidOpeningServiceFactory.GetBidOpeningService();

        /// <summary>
        /// Packs chosen at the last sign click; frmSign_SignSuccessEvent reads them after the
        /// dialog reports success.
        /// </summary>
        private List<PackInfo> selectedPlist = null;
        private bool isShowUnSignCtrl = true;

        /// <summary>
        /// Shared scratch for localized text: each use first sets the default string, then passes
        /// it by reference to GetValueByKey.
        /// </summary>
        private string langVal = "";

        /// <summary>
        /// Labels removed from their parents on each RefreshCountInfo call.
        /// </summary>
        private List<Label> _theCountLabelList = new List<Label>();
        public CtrlSignBlockContainer()
        {
            InitializeComponent();

            unSignBlockList = new List<CtrlSignBlock>();
        }

        /// <summary>
        /// 加载数据，首次加载时，包信息放到未签到里面
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void LoadData(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Kept for frmSign_SignSuccessEvent, which sets SignStatus on these same controller
            // objects.
            _packBidOpeningStatusInfoList = packBidOpeningStatusInfoList;
            foreach (PackBidOpeningStatusController controller in packBidOpeningStatusInfoList)
            {
                // Each block is added to exactly one panel. Adding it fires that panel's
                // ControlAdded handler, so counts and button state are recomputed once per added
                // block.
                CtrlSignBlock ctrlBlock2 = new CtrlSignBlock(controller, false);
                // Only unsigned blocks get the checkbox, room-open and finish handlers and go into
                // unSignBlockList, because only they can still be signed.
                if (!controller.StatusInfo.IsSignComplete())
                {
                    //未签到包信息放到未签到Panel里
                    this.fpnlUnsign.Controls.Add(ctrlBlock2);
                    ctrlBlock2.cboxSign.CheckedChanged += new System.EventHandler(cbox_CheckedChanged);
                    ctrlBlock2.cboxSign.VisibleChanged += new EventHandler(cbox_VisibleChanged);
                    ctrlBlock2.BidMeetingOpenEvent += new EventHandler(block_BidMeetingOpenEvent);
                    ctrlBlock2.BidOpeningIsFinishEvent += new EventHandler(block_BidOpeningIsFinishEvent);
                    unSignBlockList.Add(ctrlBlock2);
                }
                else
                {
                    //已签到包信息放到已签到Panel里
                    this.fpnlSign.Controls.Add(ctrlBlock2);
                }
                // Both handlers are set for signed and unsigned blocks alike, so every block
                // follows its controller's room and status changes.
                controller.SetEnterRoomHandler(ctrlBlock2);
                controller.SetStatusChangeHandler(ctrlBlock2);
            }

            // Sets the tab titles from the localized text and resets both counters before
            // RefreshCountInfo recounts them.
            langVal = "已签到";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusSigned", ref langVal);
            this.btnSign.TitleText = langVal;
            this.btnSign.TotalNumber = "0";

            langVal = "未签到";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
            this.btnUnSign.TitleText = langVal;
            this.btnUnSign.TotalNumber = "0";
            SetControlsProperty();
            RefreshCountInfo();
            // Called directly so a batch whose packs are all at status "05" shows the finished
            // title right after loading, without waiting for a block event.
            this.block_BidOpeningIsFinishEvent(null, null);
        }

        private void block_BidOpeningIsFinishEvent(object sender, EventArgs e)
        {
            // Sets the finished title only when fpnlUnsign holds at least one block and every
            // block there has status "05". For example, three blocks at "05" switch the title and
            // hide check-all and the sign button. If one of them has another status, the method
            // returns with nothing changed. An empty panel leaves anyFinished false, so nothing
            // changes either.
            bool anyFinished = false;
            foreach (var item in this.fpnlUnsign.Controls)
            {
                if (item is CtrlSignBlock)
                {
                    CtrlSignBlock block = item as CtrlSignBlock;
                    if (block.PackStatus.StatusInfo.BidOpeningStatus != "05")
                    {
                        return;
                    }
                    anyFinished = true;
                }
            }
            if (anyFinished)
            {
                langVal = "开标已结束";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlockContainer_lbtitle", ref langVal);
                this.lbtitle.Text = langVal;
                this.cbCheckAll.Visible = false;
                this.lblSign.Visible = false;
            }
        }

        /// <summary>
        /// 有一个是开标状态，那么按钮启用
        /// </summary>
        void block_BidMeetingOpenEvent(object sender, EventArgs e)
        {
            // Any block reporting an open meeting turns the sign button on, whatever state
            // SetControlsProperty left it in.
            this.lblSign.BackColor = System.Drawing.Color.FromArgb(0, 135, 255);
            this.lblSign.Enabled = true;
            
            
            // Only when the current default pack has status "05" does it force entry into the
            // opening room for the pack of the controller passed as sender.
            if (Consts.DefaultPackBidOpeningStatusController.StatusInfo.BidOpeningStatus == "05")
            {
                PackBidOpeningStatusController controller = sender as PackBidOpeningStatusController;

                //注：genstageid()转换可以兼容老用例   开标评标的情况
                string stageId = Consts.GetStageId(controller.PackInfo);
                //是否为现场查询标段开标
                string isTenderNoOpeningBid = "";
                //强制进入开标室
                List<PackBidOpeningRoomInfo> enterResultList
                        = _bidopeningServce.EnterBidOpening(
                            Consts.UserInfo.LoginAccount,
                            Consts.UserInfo.LoginAccountPassword,
                            Consts.UserInfo.AccessToken,
                            Consts.TenderNo,
                            Consts.StageType,
                            stageId,
                            Consts.TenderNoNumber,
                            Consts.BidOpeningStageType,
                            ref isTenderNoOpeningBid
                           );

                // On a non-empty result the first room entry is used. That controller, its pack
                // and its room info become the defaults in Consts, which later SetControlsProperty
                // calls read for the deadline.
                if (enterResultList != null && enterResultList.Count > 0)
                {
                    controller.EnterRoom(enterResultList[0]);
                    Consts.DefaultPackInfo = controller.PackInfo;
                    Consts.DefaultPackBidOpeningStatusController = controller;

                    Consts.DicOpeningRoomInfo_DefaultPack = enterResultList[0];
                }
            }
           
        }

        void cbox_VisibleChanged(object sender, EventArgs e)
        {
            // Check-all stays visible while any block in fpnlUnsign shows its checkbox. Every
            // child is cast to CtrlSignBlock, so the panel must hold only blocks.
            bool isVisible = false;
            foreach (object ctrl in this.fpnlUnsign.Controls)
            {
                if ((ctrl as CtrlSignBlock).cboxSign.Visible)
                {
                    isVisible = true;
                    break;
                }
            }
            if (isVisible)
            {
                this.cbCheckAll.Visible = true;
            }
            else
            {
                this.cbCheckAll.Visible = false;
            }
        }

        /// <summary>
        /// 刷新Block排放的位置
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        private void RefreshUI(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            //检正整个IList，来改变已签到符号
            for (int i = unSignBlockList.Count - 1; i >= 0; i--)
            {
                // Walks the list backwards so that removing item i does not shift the items still
                // to be visited. Moving a block fires fpnlUnsign.ControlRemoved, then
                // fpnlSign.ControlAdded, which update the buttons and counts.
                if (unSignBlockList[i].PackStatus.StatusInfo.IsSignComplete())
                {
                    unSignBlockList[i].SetSignedUI();
                    this.fpnlUnsign.Controls.Remove(unSignBlockList[i]);
                    this.fpnlSign.Controls.Add(unSignBlockList[i]);
                    unSignBlockList.Remove(unSignBlockList[i]);
                }
            }

            // Once the last unsigned block has moved, signing is turned off, the signed tab is
            // shown and subscribers are notified once.
            if (unSignBlockList.Count == 0)
            {
                this.lblSign.BackColor = System.Drawing.Color.Silver;
                this.lblSign.Enabled = false;
                this.pnlUnsign.Visible = false;
                this.btnUnSign.IsSelected = false;
                this.btnSign.IsSelected = true;
                ShowSignedPnl();
                if (this.SignSuccessEvent != null)
                {
                    this.SignSuccessEvent();
                }
            }
        }

        private void cbox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbox = sender as CheckBox;
            // Ignores hidden or disabled boxes, so the check-all state depends only on boxes the
            // user can change.
            if (!cbox.Visible || !cbox.Enabled)
            {
                return;
            }
            if (!cbox.Checked)
            {
                // The check-all handler is detached while Checked is set in code. Otherwise
                // cbCheckAll_CheckedChanged would push the new value to every box. For example,
                // unchecking one of three boxes would uncheck the other two as well.
                cbCheckAll.CheckedChanged -= new System.EventHandler(this.cbCheckAll_CheckedChanged);
                this.cbCheckAll.Checked = false;
                cbCheckAll.CheckedChanged += new System.EventHandler(this.cbCheckAll_CheckedChanged);
            }
            else
            {
                // A box was checked, so check-all becomes checked only if every visible, enabled
                // box is now checked; the first unchecked one clears check-all and stops the scan.
                foreach (var v in unSignBlockList)
                {
                    if (!v.cboxSign.Visible || !v.cboxSign.Enabled)
                    {
                        continue;
                    }

                    if (!v.cboxSign.Checked)
                    {
                        cbCheckAll.CheckedChanged -= new System.EventHandler(this.cbCheckAll_CheckedChanged);
                        this.cbCheckAll.Checked = false;
                        cbCheckAll.CheckedChanged += new System.EventHandler(this.cbCheckAll_CheckedChanged);
                        return;
                    }
                }
                cbCheckAll.CheckedChanged -= new System.EventHandler(this.cbCheckAll_CheckedChanged);
                this.cbCheckAll.Checked = true;
                cbCheckAll.CheckedChanged += new System.EventHandler(this.cbCheckAll_CheckedChanged);
            }
        }

        private void lblSign_Click(object sender, EventArgs e)
        {
            // Rebuilt on every click from visible, enabled and checked boxes. It is kept in a
            // field because the success handler runs after this method has returned into the
            // dialog.
            selectedPlist = new List<PackInfo>();

            for (int i = 0; i < unSignBlockList.Count; i++)
            {
                if (!unSignBlockList[i].cboxSign.Visible || !unSignBlockList[i].cboxSign.Enabled)
                {
                    continue;
                }
                if (!unSignBlockList[i].cboxSign.Checked)
                {
                    continue;
                }
                selectedPlist.Add(unSignBlockList[i].PackStatus.PackInfo);
            }

            if (selectedPlist.Count > 0)
            {
                string packCodes = Consts.GetPackCodesByPackList(selectedPlist);

                //注：genstageid()转换可以兼容老用例   开标评标的情况
                string stageIds = Consts.GetPackStageIdsByPackList(selectedPlist);

                // A setting picks which sign form to use. Either way the dialog is modal,
                // frmSign_SignSuccessEvent may run while ShowDialog is still open, and the form is
                // disposed after it closes.
                bool isUsePRIVITOSignFrm = Consts.Instance.GetIsUsePRIVITOSignFrm();
                if (isUsePRIVITOSignFrm)
                {
                    // This form variant also receives the first selected pack along with the
                    // joined codes and stage ids.
                    FrmSign_PRIVITO frm = new FrmSign_PRIVITO(packCodes, stageIds, selectedPlist[0]);
                    frm.SignSuccessEvent += new VoidDelegate(frmSign_SignSuccessEvent);
                    frm.ShowDialog(this);
                    frm.Dispose();
                }
                else
                {
                    FrmSign frm = new FrmSign(packCodes, stageIds);

                    frm.SignSuccessEvent += new VoidDelegate(frmSign_SignSuccessEvent);
                    frm.ShowDialog(this);
                    frm.Dispose();
                }
            }
            else
            {
                langVal = "没有选中要签到的";
                Consts.GetLangHelperInstance().GetValueByKey("MsgBox_SignSelectNone", ref langVal);
                // No eligible box was checked, so a message is shown using the localized prefix
                // and Consts.PackNameCall.
                FrmMessageBox.FrmMessage.ShowModal(langVal + Consts.PackNameCall + "！");
            }
        }




        /// <summary>
        /// 完成签到刷新UI
        /// </summary>
        void frmSign_SignSuccessEvent()
        {
            // Does nothing if no sign click has built a selection yet.
            if (selectedPlist == null)
                return;

            // Matches each selected pack to its controller by PackNo, marks it signed with "01",
            // and then RefreshUI re-checks IsSignComplete to move blocks.
            foreach (PackInfo plist in selectedPlist)
            {
                foreach (PackBidOpeningStatusController item in _packBidOpeningStatusInfoList)
                {
                    if(plist.PackNo==item.PackInfo.PackNo)
                    {
                        item.StatusInfo.SignStatus = "01";                       
                    }
                }
            }
            RefreshUI(_packBidOpeningStatusInfoList);
        }

        private void cbCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            // Pushes the check-all value to every visible, enabled box. cbox_CheckedChanged is
            // detached around each assignment so it does not recompute check-all in the middle of
            // the loop.
            for(int i=0;i<unSignBlockList.Count;i++)
            {
                if (!unSignBlockList[i].cboxSign.Visible || !unSignBlockList[i].cboxSign.Enabled)
                {
                    continue;
                }
                unSignBlockList[i].cboxSign.CheckedChanged -= new System.EventHandler(this.cbox_CheckedChanged);
                unSignBlockList[i].cboxSign.Checked = cbCheckAll.Checked;
                unSignBlockList[i].cboxSign.CheckedChanged += new System.EventHandler(this.cbox_CheckedChanged);
            }
        }

        

        private void CtrlSignBlockContainer_Load(object sender, EventArgs e)
        {
            // Branches on unSignBlockList, so what is shown depends on whether LoadData has
            // already filled it when Load fires.
            this.lblSign.Text= Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblSign", this.lblSign.Text);
            if (this.unSignBlockList == null || this.unSignBlockList.Count == 0)
            {
                this.ShowSignedPnl();
            }
            else
            {
                // Setting Checked fires cbCheckAll_CheckedChanged, which checks every eligible
                // block, so all signable packs start selected.
                this.cbCheckAll.Checked = true;
                this.ShowUnsignPnl();
            }
        }

        /// <summary>
        /// 显示未签到Ctrl 切换为未签到 
        /// </summary>
        private void ShowUnsignPnl()
        {
            // Records which tab is current and shows only that tab's panel.
            isShowUnSignCtrl = true;
            pnlUnsign.Visible = true;
            pnlSign.Visible = false;
        }

        /// <summary>
        /// 显示已签到Ctrl 切换为已签到
        /// </summary>
        private void ShowSignedPnl()
        {
            isShowUnSignCtrl = false;
            pnlUnsign.Visible = false;
            pnlSign.Visible = true;
        }

        private void fpnlUnsign_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Runs after each block leaves the unsigned panel, so the last removal switches to the
            // all-signed layout.
            this.SetControlsProperty();
        }

        private void fpnlUnsign_ControlAdded(object sender, ControlEventArgs e)
        {
            // Both the button state and the counts are recomputed for each block added.
            this.SetControlsProperty();
            RefreshCountInfo();
        }

        private void fpnlSign_ControlAdded(object sender, ControlEventArgs e)
        {
            RefreshCountInfo();
        }

        /// <summary>
        /// 如果未签到的包数量为0，那么一键签到按钮禁用，反之
        /// </summary>
        private void SetControlsProperty()
        {
            // With no unsigned blocks, the sign button and check-all are hidden and the signed tab
            // is selected, with the all-signed title.
            if (fpnlUnsign.Controls.Count == 0)
            {
                this.lblSign.BackColor = System.Drawing.Color.Silver;
                this.lblSign.Enabled = false;
                this.lblSign.Visible = false;
                this.lbtitle.Text = "已全部完成签到";
                langVal = "已全部完成签到";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTitleStatusAllSigned", ref langVal);
                this.lbtitle.Text = langVal;
                this.ShowSignedPnl();

                this.btnSign.IsSelected = true;
                this.btnUnSign.IsSelected = false;
                this.pnlUnsign.Visible = false;
                this.pnlSign.Visible = true;
                this.cbCheckAll.Visible = false;
            }
            else
            {
                // With unsigned blocks, the unsigned tab is selected and the sign button and
                // check-all start off. Both deadline branches end by showing the localized "time
                // to sign" text.
                this.ShowUnsignPnl();
                this.btnSign.IsSelected = false;
                this.btnUnSign.IsSelected = true;
                this.lblSign.BackColor = System.Drawing.Color.Silver;
                this.pnlUnsign.Visible = true;
                this.pnlSign.Visible = false;
                this.cbCheckAll.Visible = false;
                this.lblSign.Enabled = false;
                langVal = "签到时间已到，请完成签到";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTitleStatusIsTimeForSigned", ref langVal);
                this.lbtitle.Text = langVal;
                if (Consts.DicOpeningRoomInfo_DefaultPack != null
                    && !string.IsNullOrEmpty(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningSignDeadLine))
                {
                    this.lbtitle.Text = "请完成签到，签到截止时间：" + Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningSignDeadLine;
                    langVal = "签到时间已到，请完成签到";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTitleStatusIsTimeForSigned", ref langVal);
                    this.lbtitle.Text = langVal;
                }
                else
                {
                    this.lbtitle.Text = "请完成签到";
                    langVal = "签到时间已到，请完成签到";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTitleStatusIsTimeForSigned", ref langVal);
                    this.lbtitle.Text = langVal;
                }
                // The first block with a visible checkbox turns check-all and the sign button on;
                // if no block shows a checkbox, they stay off.
                foreach (object ctrl in this.fpnlUnsign.Controls)
                {
                    if ((ctrl as CtrlSignBlock).cboxSign.Visible)
                    {
                        
                        this.cbCheckAll.Visible = true;
                        this.lblSign.BackColor = System.Drawing.Color.FromArgb(0, 135, 255);
                        this.lblSign.Enabled = true;
                        this.lblSign.Visible = true;
                        break;
                    }
                }

            }
        }


        private void RefreshCountInfo()
        {
            // Removes the labels listed in _theCountLabelList from their parents and empties the
            // list before both tab counters are rewritten.
            foreach (Label lbl in _theCountLabelList)
            {
                lbl.Parent.Controls.Remove(lbl);
            }
            _theCountLabelList.Clear();
            ShowUnSignedCount();
            ShowSignedCount();
        }

        /// <summary>
        /// 未签到数量显示
        /// </summary>
        private void ShowUnSignedCount()
        {
            int totalCount = 0;
            int unOpenCount = 0;
            int unSignedCount = 0;
            int signedCount = 0;

            // Only the total is shown on the tab. For example, four blocks in fpnlUnsign show "4",
            // whatever their status texts are.
            GetCount(this.fpnlUnsign, out totalCount, out unOpenCount, out unSignedCount, out signedCount);

            this.btnUnSign.TotalNumber = totalCount.ToString();
        }

        /// <summary>
        /// 已签到数量显示
        /// </summary>
        private void ShowSignedCount()
        {
            int totalCount = 0;
            int unOpenCount = 0;
            int unSignedCount = 0;
            int signedCount = 0;
            GetCount(this.fpnlSign, out totalCount, out unOpenCount, out unSignedCount, out signedCount);
            this.btnSign.TotalNumber = totalCount.ToString();
        }

        private void GetCount(FlowLayoutPanel fpnl, out int totalCount, out int unOpenCount, out int unSignedCount, out int signedCount)
        {
            // totalCount is the panel's child count. For the unsigned panel it also counts blocks
            // whose status label text equals the literal "未签到" or "未开启"; any other text is counted
            // in neither.
            totalCount = fpnl.Controls.Count;
            unSignedCount = 0;
            unOpenCount = 0;
            signedCount = 0;
            if (fpnl == fpnlSign)
            {
                foreach (var item in fpnl.Controls)
                {
                    signedCount++;
                }
            }

            if (fpnl == fpnlUnsign)
            {
                foreach (var item2 in fpnl.Controls)
                {
                    // A direct cast, so any child of fpnlUnsign that is not a CtrlSignBlock throws
                    // here.
                    CtrlSignBlock ctrl = (CtrlSignBlock)item2;
                    if (ctrl.lblStatus.Text == "未签到")
                    {
                        unSignedCount++;
                    }
                    if(ctrl.lblStatus.Text == "未开启")
                    {
                        unOpenCount++;
                    }
                }
            }
        }

        private void btnUnSign_ButtonClick(object sender, EventArgs e)
        {
            //有可以签到的则切换按钮高亮 

            this.btnUnSign.IsSelected = true;
            // Switches to the unsigned tab. When fpnlUnsign is empty, the panel is hidden and the
            // ctrlNoUnSign placeholder is shown in front instead.
            this.btnSign.IsSelected = false;
            this.pnlUnsign.Visible = true;
            this.pnlSign.Visible = false;
            this.ctrlNoSign.Visible = false;

            if (this.fpnlUnsign.Controls.Count > 0)
            {
                this.cbCheckAll.Visible = true;
                this.ctrlNoUnSign.Visible = false;
                return;
            }
            else
            {
                this.pnlUnsign.Visible = false;
                this.cbCheckAll.Visible = false;
                this.ctrlNoUnSign.Visible = true;
                this.ctrlNoUnSign.BringToFront();
                return;
            }
        }

        private void btnSign_ButtonClick(object sender, EventArgs e)
        {
            // Switches to the signed tab and always hides check-all. When fpnlSign is empty, the
            // ctrlNoSign placeholder replaces the panel.
            this.btnUnSign.IsSelected = false;
            this.btnSign.IsSelected = true;
            this.pnlUnsign.Visible =false;
            this.pnlSign.Visible = true;
            this.cbCheckAll.Visible = false;
            this.ctrlNoUnSign.Visible = false;

            if (this.fpnlSign.Controls.Count > 0)
            {
                this.ctrlNoSign.Visible = false;
                return;
            }
            else
            {
                this.pnlSign.Visible = false;
                this.ctrlNoSign.Visible = true;
                return;
            }
        }
    }
}
