/*
 * Lays out bid package blocks in a tab bar of groups: one CA key group and one group per mobile
 * phone for scan-code decryption. It also drives the opening-time countdown, the request asking
 * the server to start decryption, and one-click batch decryption of the checked blocks. LoadData
 * builds the groups from the status controllers, attaches a CtrlDecryptBlock to each matching
 * group, selects the first group that still has a block not yet decrypted, and then calls
 * InitializeControls to choose between countdown and server request. Selecting a group empties
 * both flow panels and redistributes that group's blocks between the "未解密" and "已解密" panels by
 * status. Block events and DecryptBidFileController callbacks update the shared flags
 * isInDecryptStatus and isBatchbidOpening, the select-all box, the decrypt button and the tab
 * counts, using Invoke where a callback can arrive off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading;

using System.Windows.Forms;
using System.Net.Sockets;
using System.Drawing;
using Comm.Library.Log;
using WELRITEC.BatchPacksBidOpeningV3.View.Decrypt;
using WELRITEC.BatchPacksBidOpeningV3.BusinessLogic;
using WELRITEC.BatchPacksBidOpeningV3.Model;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.JsonHelper;
using WELRITEC.FrmMessageBox;
using WELRITEC.BatchPacksBidOpeningV3.Controllers;
using WELRITEC.BidOpeningServiceV3.Model;
namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public partial class CtrlDecryptContainer : UserControl
    {
        /// <summary>
        /// DecryptFailed ("02") is also compared against EncMethod throughout this class to
        /// recognise the CA key group, while the literal "01" marks phone scan-code groups.
        /// Changing this constant therefore also changes how packages are grouped.
        /// </summary>
        private const string DecryptSucceed = "01";
        private const string DecryptFailed = "02";
        private const string DecryptEnvelopeFailed = "03";
        private const string Signed = "01";
        private const string UnSigned = "00";

        private void CalcRemainingTime()
        {
        }
        #region  展示数据

        /// <summary>
        /// InitializeComponent runs first so that every designer control exists before the language
        /// helper is given the control tree and before any controller event can touch those
        /// controls.
        /// </summary>
        public CtrlDecryptContainer()
        {
            InitializeComponent();
            Consts.GetLangHelperInstance().GetControls(this);
            // The controller is reached through Instance() and subscribed here once per container.
            // The apply-done handler marshals its work through Invoke, while
            // SetBidOpeningApplyContinue writes lblTip directly.
            DecryptBidFileController.Instance().OnBidOpeningApplyDone += this.CtrlDecryptContainer_OnBidOpeningApplyDone;
            DecryptBidFileController.Instance().OnBidOpeningApplyContinue += this.SetBidOpeningApplyContinue;
        }
        /// <summary>
        /// Set to true by SetToBidOpeningTopUI and back to false by the countdown and waiting
        /// states, so it records whether the header is currently in decryption mode.
        /// </summary>
        private bool isTimeDecrypt = false;
        /// <summary>
        /// True while a one-click batch is in flight. While it is set, SetCADecryptUIEnabled
        /// changes nothing and block checkbox changes leave the select-all box alone, so per-block
        /// events cannot re-enable the header mid-batch.
        /// </summary>
        private bool isBatchbidOpening = false;
        /// <summary>
        /// Copied from the selected group's CurrentMode each time a group is clicked.
        /// </summary>
        private string currentMode = "00";
        /// <summary>
        /// Scratch buffer for localisation: each use first assigns the default Chinese text, then
        /// passes it by ref to GetValueByKey, and finally assigns the result to the control.
        /// </summary>
        private string langVal = "";
        private List<CtrlDecryptBlock> _allBlockList = new List<CtrlDecryptBlock>();
        /// <summary>
        /// Holds the blocks sent in the latest CA key batch, so that the exception handler can put
        /// exactly those blocks back to UnDecrypt. It is cleared at the start of each CA batch.
        /// </summary>
        private List<CtrlDecryptBlock> decryptCtrlBlockList = new List<CtrlDecryptBlock>();
        /// <summary>
        /// True while a single or batch decryption is running. block_CheckedChangedEvent skips all
        /// select-all and button updates while it is set.
        /// </summary>
        private bool isInDecryptStatus = false;
        private string _TId = "";
        /// <summary>
        /// RefreshCountInfo removes every label in this list from its parent and then empties the
        /// list, so each entry must still have a Parent when a refresh runs.
        /// </summary>
        private List<Label> _theCountLabelList = new List<Label>();

        /// <summary>
        /// Handles the server's answer to the start-decryption request. When allowBidOpening is
        /// false nothing changes, and the header stays in the waiting state set by
        /// SetToBidOpeningIfAllowUI.
        /// </summary>
        private void CtrlDecryptContainer_OnBidOpeningApplyDone(bool allowBidOpening)
        {
            LogHelper.WriteLog("申请是否允许开标：" + allowBidOpening);
            if (allowBidOpening)
            {
                // Invoke runs the UI changes on the control's thread and blocks the caller until
                // they finish.
                this.Invoke(new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("已允许开标");
                    foreach (Control c in pnlGroup.Controls)
                    {
                        if (c is CtrlDecryptGroupItem)
                        {
                            CtrlDecryptGroupItem g = c as CtrlDecryptGroupItem;
                            foreach (CtrlDecryptBlock cb in g.DecryptBlockList)
                            {
                                // Only blocks whose status already reports that decryption has
                                // started get IsHostStart, which SetToBidOpeningTopUI reads to
                                // choose the tip text. Every block leaves countdown mode whatever
                                // its status.
                                if (cb.packBidOpeningStatusController.StatusInfo.IsDecryptionStart())
                                {
                                    cb.IsHostStart = true;
                                }
                                cb.IsCountDown = false;
                            }
                        }
                    }
                    // If the box was unchecked, this raises cboxSelectAll_CheckedChanged, which
                    // checks every block in fpnlUnDecrypt and enables the decrypt button. If it
                    // was already checked, no event fires and the block checkboxes keep their
                    // state.
                    cboxSelectAll.Checked = true;
                    SetToBidOpeningUI();
                }));
            }
        }

        /// <summary>
        /// 等待主持人启动开标解密
        /// </summary>
        private void SetBidOpeningApplyContinue()
        {
            // The key CtrlDecryptContainer_lblTipWaiting is shared with SetToBidOpeningIfAllowUI,
            // so the localised text for "waiting for the host" and for "requesting" comes from the
            // same entry.
            lblTip.Text = "正在等待主持人启动开标解密";
            langVal = "正在等待主持人启动开标解密";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipWaiting", ref langVal);
            lblTip.Text = langVal;
        }

        /// <summary>
        /// 设置解密按钮和全选框是否可用
        /// </summary>
        /// <param name="enabled"></param>
        private void SetCADecryptUIEnabled(bool enabled)
        {
            // During a batch this method is a no-op. Callers that re-enable the header after a
            // batch must clear isBatchbidOpening first, or call UpdateAllCheckBoxCtrlStatus
            // afterwards, as the done and exception handlers do.
            if (!isBatchbidOpening)
            {
                if (enabled)
                {
                    // LabelRound is a label styled as a button, so the dark blue versus silver
                    // background is what shows the user whether it can be clicked.
                    lRDecrypt.BackColor = Color.FromArgb(18, 67, 133);
                }
                else
                {
                    lRDecrypt.BackColor = Color.Silver;
                }
                lRDecrypt.Enabled = enabled;
                cboxSelectAll.Enabled = enabled;
            }
        }

        /// <summary>
        /// Unlike SetCADecryptUIEnabled, this sets the select-all box and the "其他分组..." label even
        /// while a batch is running, so it is the call used to lock or unlock the whole header.
        /// </summary>
        private void SetCADecryptUIEnabledWithCheckAll(bool enabled)
        {
            SetCADecryptUIEnabled(enabled);
            cboxSelectAll.Enabled = enabled;
            labMore.Enabled = enabled;
        }

        /// <summary>
        /// Enables or disables every group tab except the selected one. currentItem must be
        /// non-null, because its Name is read on every iteration.
        /// </summary>
        private void SetGroupEnabled(bool enabled)
        {
            foreach (Control c in pnlGroup.Controls)
            {
                if (c.Name != currentItem.Name)
                {
                    c.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// 如果全部完成开标了就返回true
        /// </summary>
        /// <returns></returns>
        private bool CheckAllBidOpeningIsDone()
        {
            // Has a side effect: when everything is finished, the header switches to the "开标已结束"
            // state before the method returns true.
            if (AllBidOpeningIsDone())
            {
                SetToBidOpeningEndUI();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否全部完成开标
        /// </summary>
        /// <returns></returns>
        private bool AllBidOpeningIsDone()
        {
            // Every child of pnlGroup must be a CtrlDecryptGroupItem, because the as-cast result
            // is dereferenced directly. With no groups at all, the method returns true.
            foreach (Control c in pnlGroup.Controls)
            {
                foreach (CtrlDecryptBlock cb in (c as CtrlDecryptGroupItem).DecryptBlockList)
                {
                    if (!cb.IsBidOpeningOver)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 开始倒计时/结束倒计时
        /// </summary>
        /// <returns></returns>
        private bool StartConutdown()
        {
            // Returns true only when a valid opening time lies in the future according to server
            // time. A missing room info object, an empty time string or an unparsable time all
            // return false, and the caller then sends the start request immediately.
            if (Consts.DicOpeningRoomInfo_DefaultPack != null && !string.IsNullOrEmpty(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningTime))
            {
                DateTime bidTime;
                // A failed TryParse leaves bidTime at DateTime.MinValue, so the nowTime < bidTime
                // test below fails and no countdown starts.
                DateTime.TryParse(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningTime, out bidTime);
                // Uses the server clock kept by GlobalTimer instead of the local machine clock, so
                // a wrong PC clock does not shift the countdown.
                DateTime nowTime = GlobalTimer.GlobalTimer._ServerTime;
                LogHelper.WriteLog(Consts.UserInfo.UserName + "开标时间：" + bidTime + ": 系统时间" + nowTime);
                if (nowTime < bidTime)
                {
                    SetToCountdownUI();
                    // Fractional seconds are truncated. For example, opening at 10:00:00 with
                    // server time 09:58:30.7 gives 89 seconds.
                    this.djs_Int = (int)(bidTime - nowTime).TotalSeconds;
                    this.timerDJS.Enabled = true;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 用于开标倒计时
        /// </summary>
        private int djs_Int;
        /// <summary>
        /// 倒计时定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerDJS_Tick(object sender, EventArgs e)
        {
            // The current value is shown before it is decremented, so a start value of 90 shows 90
            // down to 1 over 90 ticks. The 91st tick stops the timer and sends the
            // start-decryption request, and the label never shows 0.
            if (djs_Int > 0)
            {
                string dsjstr = ParseTimeSeconds(djs_Int);
                lblDJS.Text = dsjstr;
                djs_Int--;
            }
            else
            {
                timerDJS.Enabled = false;
                StartTimerBidOpeningApply();
            }
        }

        /// <summary>
        /// 时间解析，将秒转换为天：时：分：秒的格式
        /// </summary>
        /// <param name="t">秒单位的时间</param>
        /// <returns></returns>
        public string ParseTimeSeconds(int t)
        {
            // The four unit words are looked up again on every call, which means every countdown
            // tick, so a language change is picked up at the next tick.
            string day = "天";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_Days", ref day);

            string hour = "时";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_Hours", ref hour);

            string minute = "分";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_Minutes", ref minute);

            string second = "秒";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_Seconds", ref second);

            string result = "";
            if (t >= 86400)//大于1天
            {
                // Example: t = 90061 gives 1 day, then 90061 % 86400 = 3661, which gives 1 hour, 1
                // minute and 1 second, producing "1天 1时 1分 1秒 ". A day count above 32767 would
                // make Convert.ToInt16 throw an OverflowException.
                int thedays = Convert.ToInt16(t / 86400);
                int thehours = Convert.ToInt16(t % 86400 / 3600);
                int theminutes = Convert.ToInt16(t % 86400 % 3600 / 60);
                int theseconds = Convert.ToInt16(t % 86400 % 3600 % 60);
                result = thedays + day + " " + thehours + hour + " " + theminutes + minute + " " + theseconds + second + " ";
            }
            else if (t >= 3600)
            {
                int thehours = Convert.ToInt16(t / 3600);
                int theminutes = Convert.ToInt16(t % 3600 / 60);
                int theseconds = Convert.ToInt16(t % 3600 % 60);
                // The smaller branches pad the missing larger units with "0". For example, t =
                // 3661 gives "0天 1时 1分 1秒 ", and t = 45 gives "0天 0时 0分 45秒 ". A negative t falls
                // through to the last branch and shows negative seconds.
                result = "0" + day + " " + thehours + hour + " " + theminutes + minute + " " + theseconds + second + " ";
            }
            else if (t >= 60)
            {
                int theminutes = Convert.ToInt16(t / 60);
                int theseconds = Convert.ToInt16(t % 60);
                result = "0" + day + " 0" + hour + " " + theminutes + minute + " " + theseconds + second + " ";
            }
            else
            {
                int theseconds = Convert.ToInt16(t);
                result = "0" + day + " 0" + hour + " 0" + minute + " " + theseconds + second + " ";
            }
            return result;
        }
        /// <summary>
        /// 显示“未解密”的控件区
        /// </summary>
        private void ShowUnDecryptCtrl()
        {
            // Despite its name, this shows the decrypted panel instead when the selected group's
            // undecrypted panel is empty. In both branches it hides both empty-state placeholders.
            if (fpnlUnDecrypt.Controls.Count > 0)
            {
                //显示未解密
                btnUnDecrptyContent.IsSelected = true;
                btnDecrptyContent.IsSelected = false;
                pnlUnDecrptyContent.Visible = true;
                pnlDecrptyContent.Visible = false;
                cboxSelectAll.Visible = true;
                ctrlUnDecrptyEmpty.Visible = false;
                ctrlDecrptyEmpty.Visible = false;
            }
            else
            {
                //显示已解密
                btnUnDecrptyContent.IsSelected = false;
                btnDecrptyContent.IsSelected = true;
                pnlUnDecrptyContent.Visible = false;
                pnlDecrptyContent.Visible = true;
                cboxSelectAll.Visible = false;
                ctrlDecrptyEmpty.Visible = false;
                ctrlUnDecrptyEmpty.Visible = false;
            }
        }
        /// <summary>
        /// 显示“已解密”的控件区
        /// </summary>
        private void ShowDecryptCtrl()
        {
            // Leaves ctrlUnDecrptyEmpty untouched, so a placeholder shown earlier by the
            // undecrypted tab button stays as it was.
            btnUnDecrptyContent.IsSelected = false;
            btnDecrptyContent.IsSelected = true;
            pnlUnDecrptyContent.Visible = false;
            pnlDecrptyContent.Visible = true;
            cboxSelectAll.Visible = false;
            ctrlDecrptyEmpty.Visible = false;
        }
        /// <summary>
        /// 初始化页面
        /// </summary>
        void InitializeControls()
        {
            // IsHasUnDecryptBlock looks at every group, not just the selected one. The order
            // matters: show the panel, stop if all openings are over, otherwise start the
            // countdown, or send the request at once if no countdown applies.
            if (IsHasUnDecryptBlock())
            {
                ShowUnDecryptCtrl();
                if (CheckAllBidOpeningIsDone()) return;
                if (!this.StartConutdown())
                {
                    StartTimerBidOpeningApply();
                }
            }
            else
            {
                SetToBidOpeningDoneUI();
            }
        }

        /// <summary>
        /// 向服务器申请开始投标解密
        /// </summary>
        private void StartTimerBidOpeningApply()
        {
            // The header is put into the waiting state, and every IsHostStart flag is cleared,
            // before the request goes out, so the apply-done handler sets those flags again from
            // fresh statuses.
            SetToBidOpeningIfAllowUI();
            DecryptBidFileController.Instance().AsyncStartTimerBidOpeningApply();
        }
        /// <summary>
        /// 设置界面为进入解密流程状态
        /// </summary>
        void SetToBidOpeningUI()
        {
            SetToBidOpeningTopUI();
        }
        /// <summary>
        /// 设置解密界面
        /// </summary>
        void SetToBidOpeningTopUI()
        {
            #region 设置头部UI
            // isHostStart becomes true if any block in any group has IsHostStart. When none has
            // it, lblTip keeps whatever text it had before, such as the waiting message.
            bool isHostStart = false;
            foreach (Control c in pnlGroup.Controls)
            {
                foreach (CtrlDecryptBlock cb in (c as CtrlDecryptGroupItem).DecryptBlockList)
                {
                    if (cb.IsHostStart)
                    {
                        isHostStart = true;
                        break;
                    }
                }
            }
            if (isHostStart)
            {
                lblTip.Text = "请插入数字证书KEY完成解密";
                // The tip depends only on the selected group's method: "01" asks for a phone scan,
                // and every other case, including the CA value "02", asks for the certificate key.
                if (currentItem != null && currentItem.EncMethod == "01")
                {
                    langVal = "请用手机进行扫码完成解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTip_Phone", ref langVal);
                    lblTip.Text = langVal;
                }
                else if (currentItem != null && currentItem.EncMethod == DecryptFailed)
                {
                    langVal = "请插入数字证书KEY完成解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTip", ref langVal);
                    lblTip.Text = langVal;
                }
                else
                {
                    langVal = "请插入数字证书KEY完成解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTip", ref langVal);
                    lblTip.Text = langVal;
                }
            }
            lblDJS.Visible = false;
            lRDecrypt.Visible = true;
            cboxSelectAll.Visible = true;
            isTimeDecrypt = true;
            // The decrypt button is enabled only when at least one checkbox-bearing block in
            // fpnlUnDecrypt is checked. Select-all is enabled only when at least one block there
            // has a checkbox at all.
            SetCADecryptUIEnabled(HasPackBlockSelected());
            cboxSelectAll.Enabled = HasPackBlockCheckControl();
            #endregion
        }
        /// <summary>
        /// 设置没有解密的标段
        /// </summary>
        void SetToBidOpeningDoneUI()
        {
            // Called when no group has a block left to decrypt. The undecrypted tab is hidden and
            // the view switched only when the selected group's undecrypted panel is already empty.
            lblTip.Text = "已全部完成解密";
            langVal = "已全部完成解密";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipFinish", ref langVal);
            lblTip.Text = langVal;
            lblDJS.Visible = false;
            SetCADecryptUIEnabledWithCheckAll(false);
            //如果是已经完成了开标就隐藏页面
            if (fpnlUnDecrypt.Controls.Count == 0)
            {
                pnlUnDecrptyContent.Visible = false;
                btnUnDecrptyContent.IsSelected = false;
                cboxSelectAll.Visible = false;
                lRDecrypt.Visible = false;
                ShowDecryptCtrl();
            }
        }
        /// <summary>
        /// 设置已经完成了开标的控件
        /// </summary>
        void SetToBidOpeningEndUI()
        {
            lblTip.Text = "开标已结束";
            langVal = "开标已结束";
            // Uses the same key, CtrlDecryptContainer_lblTipFinish, as the "已全部完成解密" message, so
            // after localisation both states can show the same text.
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipFinish", ref langVal);
            lblTip.Text = langVal;
            cboxSelectAll.Visible = false;
            lblDJS.Visible = false;
            lRDecrypt.Visible = false;
            RefreshCountInfo();
        }
        /// <summary>
        /// 设置界面为进入允许开标流程状态
        /// </summary>
        void SetToBidOpeningIfAllowUI()
        {
            lblDJS.Visible = false;
            lblTip.Text = "正在请求中···";
            langVal = "正在请求中···";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipWaiting", ref langVal);
            lblTip.Text = langVal;
            // Locks the header and clears IsHostStart on every block in every group, so that no
            // block can start decrypting until the server answers.
            SetCADecryptUIEnabledWithCheckAll(false);
            foreach (Control c in pnlGroup.Controls)
            {
                foreach (CtrlDecryptBlock cb in (c as CtrlDecryptGroupItem).DecryptBlockList)
                {
                    cb.IsHostStart = false;
                }
            }
            isTimeDecrypt = false;
        }
        /// <summary>
        /// 设置界面为进入倒计时状态
        /// </summary>
        void SetToCountdownUI()
        {
            lblTip.Text = "距开始开标：";
            langVal = "距开始开标：";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipDistance", ref langVal);
            lblTip.Text = langVal;
            lblDJS.Visible = true;
            SetCADecryptUIEnabledWithCheckAll(false);
            // Every control in fpnlUnDecrypt must be a CtrlDecryptBlock for this cast to succeed.
            // Only the selected group's blocks are shown there, so only they are put into
            // countdown mode.
            foreach (CtrlDecryptBlock block in fpnlUnDecrypt.Controls)
            {
                block.IsCountDown = true;
            }
            isTimeDecrypt = false;
        }

        /// <summary>
        /// 准备加载数据
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void LoadData(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Groups must exist before blocks, because AddBlockToGroup walks pnlGroup and reads
            // each group's Tag. A group is selected only after both steps are done.
            AddGroupToPanel(packBidOpeningStatusInfoList);
            AddBlockToGroup(packBidOpeningStatusInfoList);
            foreach (Control control in pnlGroup.Controls)
            {
                if (control is CtrlDecryptGroupItem)
                {
                    CtrlDecryptGroupItem item = control as CtrlDecryptGroupItem;
                    if (item != null && pnlGroup.Controls.Count > 0)
                    {
                        // The loop breaks at the first block that is not DecryptSucceed, so
                        // selectedCount is only ever 0 or 1 and means "this group still has work".
                        var selectedCount = 0;
                        foreach (CtrlDecryptBlock block in item.DecryptBlockList)
                        {
                            if (block.Status == DecryptStatus.DecryptSucceed)
                            {
                                continue;
                            }
                            else
                            {
                                selectedCount++;
                                break;
                            }
                        }
                        if (selectedCount > 0)
                        {
                            currentItem = item;
                            // item_ClickGroupItemEvent assigns currentItem itself, fills the
                            // panels and refreshes the header and counts. The break makes the
                            // first unfinished group the selected one.
                            item_ClickGroupItemEvent(item);
                            break;
                        }
                    }
                }
            }
            if (currentItem == null)
            {
                // When every block in every group has succeeded, the first tab is selected
                // instead. An input list that produced no groups makes Controls[0] throw
                // ArgumentOutOfRangeException.
                currentItem = (CtrlDecryptGroupItem)this.pnlGroup.Controls[0];
                item_ClickGroupItemEvent((CtrlDecryptGroupItem)this.pnlGroup.Controls[0]);
            }
            InitializeControls();
        }

        /// <summary>
        /// 按解密方式创建分组
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void AddGroupToPanel(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Only children with EncMethod "01" (phone) or "02" (CA) are collected; any other
            // value gets no group and therefore no block. Controllers whose StatusInfo is null are
            // skipped.
            List<PackChildStatus> listPhone = new List<PackChildStatus>();
            List<PackChildStatus> listCA = new List<PackChildStatus>();
            foreach (PackBidOpeningStatusController controller in packBidOpeningStatusInfoList)
            {
                if (controller.StatusInfo != null)
                {
                    BidOpeningStatusInfo statusInfo = controller.StatusInfo;
                    foreach (PackChildStatus packChild in statusInfo.PackChildStatusList)
                    {
                        if (packChild.EncMethod == "01")
                        {
                            listPhone.Add(packChild);
                        }
                        else if (packChild.EncMethod == DecryptFailed)
                        {
                            listCA.Add(packChild);
                        }
                    }
                }
            }
            List<string> groupNames = new List<string>();
            // The CA group is created before the phone groups, so when it exists it is always the
            // first tab, at index 0.
            if (listCA.Count > 0)
            {
                LoadCAGroup(listCA);
                groupNames.Add("CA Key解密");
            }
            foreach (var c in listPhone)
            {
                if (!groupNames.Contains(c.CAMobilePhone))
                {
                    groupNames.Add(c.CAMobilePhone);
                }
            }
            LoadPhoneGroup(listPhone, groupNames.Count);
            // groupNames counts the CA group plus each distinct phone. For example, CA plus phones
            // A and B gives 3, which shows the tab bar without "其他分组...". A count of 1 hides the
            // bar, and more than 4 shows the overflow label.
            if (groupNames.Count == 1)
            {
                pnlAllGroup.Visible = false;
            }
            else if (groupNames.Count > 4)
            {
                labMore.Visible = true;
            }
            else
            {
                labMore.Visible = false;
            }
        }

        /// <summary>
        /// 按手机号创建扫码解密分组
        /// </summary>
        /// <param name="listPhone"></param>
        /// <param name="groupCount"></param>
        public void LoadPhoneGroup(List<PackChildStatus> listPhone, int groupCount)
        {
            // Creates one group per distinct CAMobilePhone in first-seen order. Its Tag holds
            // every phone child with that number, and CreateAllDecryptBlock later matches blocks
            // against that Tag.
            List<string> hasCreate = new List<string>();
            foreach (var c in listPhone)
            {
                if (!hasCreate.Contains(c.CAMobilePhone))
                {
                    hasCreate.Add(c.CAMobilePhone);

                    var items = listPhone.FindAll(o => o.CAMobilePhone == c.CAMobilePhone);
                    CtrlDecryptGroupItem item = new CtrlDecryptGroupItem();
                    item.Name = "groupItem" + c.CAMobilePhone;
                    item.EncMethod = "01";
                    item.ShowInfo = c.CAMobilePhone;
                    item.Tag = items;
                    // The count is read before the item is added, so CurrentIndex is one less than
                    // the new item's own index, and it is -1 for the first tab when there is no CA
                    // group.
                    item.CurrentIndex = pnlGroup.Controls.Count - 1;
                    item.SetGroupText();
                    item.ClickGroupItemEvent += item_ClickGroupItemEvent;
                    if (pnlGroup.Controls.Count > 0)
                    {
                        // Tabs are placed side by side with a 6 px gap. For example, with the CA
                        // tab at 0 and a tab width of 100, the first phone tab goes to x = 1 *
                        // (100 + 6) = 106.
                        item.Location = new Point(pnlGroup.Controls.Count * (item.Width + 6), 0);
                    }
                    else
                    {
                        item.Location = new Point(0, 0);
                    }
                    pnlGroup.Controls.Add(item);
                    // Overflow menu entries are added only when there are more than 4 groups. The
                    // Tag is the new tab's index for scrolling, and cmsGroup_ItemClicked finds the
                    // group by comparing GroupLabelText with this menu text, so the two must
                    // match.
                    if (groupCount > 4)
                    {
                        ToolStripMenuItem menuItem = new ToolStripMenuItem();
                        menuItem.Text = string.Format("手机{0}扫码解密", c.CAMobilePhone);
                        menuItem.Tag = pnlGroup.Controls.Count - 1;
                        cmsGroup.Items.Add(menuItem);
                    }
                }
            }
        }

        /// <summary>
        /// 创建CA KEY解密分组
        /// </summary>
        /// <param name="listCA"></param>
        public void LoadCAGroup(List<PackChildStatus> listCA)
        {
            // encCertId and CAMobilePhone are set to "CA" here, unlike phone groups. The Tag list
            // holds all CA children across every controller.
            CtrlDecryptGroupItem item = new CtrlDecryptGroupItem();
            item.Name = "groupItemCA";
            item.EncMethod = DecryptFailed;
            item.ShowInfo = "CA KEY解密";
            item.encCertId = "CA";
            item.CAMobilePhone = "CA";
            item.CurrentIndex = 0;
            item.Tag = listCA;
            item.ClickGroupItemEvent += item_ClickGroupItemEvent;
            item.Location = new Point(0, 0);
            item.SetGroupText();
            pnlGroup.Controls.Add(item);
            // The CA menu entry is added even when there are 4 groups or fewer, but the menu can
            // only be opened from labMore, which is visible only above 4 groups.
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Text = "CA KEY解密";
            menuItem.Tag = pnlGroup.Controls.Count - 1;
            cmsGroup.Items.Add(menuItem);
        }

        private void labMore_Click(object sender, EventArgs e)
        {
            // Pops the overflow menu next to the "其他分组..." label.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(labMore, cmsGroup);
        }

        private void cmsGroup_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e != null && e.ClickedItem != null && !string.IsNullOrEmpty(e.ClickedItem.Text))
            {
                // Scrolling to the last tab first and then to the chosen one makes the minimal
                // scroll bring the chosen tab to the leading edge of the bar.
                pnlGroup.ScrollControlIntoView(pnlGroup.Controls[pnlGroup.Controls.Count - 1]);
                pnlGroup.ScrollControlIntoView(pnlGroup.Controls[Convert.ToInt32(e.ClickedItem.Tag)]);
                // Every child of pnlGroup must be a CtrlDecryptGroupItem for this cast. If several
                // tabs share the clicked text, each one is selected in turn and the last match
                // wins.
                foreach (CtrlDecryptGroupItem g in pnlGroup.Controls)
                {
                    if (g.GroupLabelText == e.ClickedItem.Text)
                    {
                        item_ClickGroupItemEvent(g);
                    }
                }
            }
        }

        /// <summary>
        /// Stays null until LoadData selects a group. Several methods read its Name or EncMethod,
        /// and the header logic treats null as the CA case.
        /// </summary>
        private CtrlDecryptGroupItem currentItem = null;
        /// <summary>
        /// 分组item点击事件处理
        /// </summary>
        /// <param name="item"></param>
        void item_ClickGroupItemEvent(CtrlDecryptGroupItem item)
        {
            currentItem = item;
            // Controls.Clear only detaches the blocks from the panels without disposing them. The
            // blocks stay in their group's DecryptBlockList and are re-added below according to
            // their current status.
            fpnlDecrypt.Controls.Clear();
            fpnlUnDecrypt.Controls.Clear();
            SetGroupControlByState(item);
            foreach (CtrlDecryptBlock block in item.DecryptBlockList)
            {
                AddPackBlockToPanel(block);
            }
            if (IsHasUnDecryptBlock())
            {
                ShowUnDecryptCtrl();
            }
            currentMode = item.CurrentMode;
            SetGroupMode(item);
            // Recalculates the tab totals, which count only the blocks of the group just selected.
            RefreshCountInfo();
        }

        /// <summary>
        /// 设置分组模式
        /// </summary>
        /// <param name="item"></param>
        public void SetGroupMode(CtrlDecryptGroupItem item)
        {
            // The item argument is not used; the header is rebuilt from currentItem and the panel
            // contents.
            SetToBidOpeningUI();
        }

        /// <summary>
        /// 为每个分组创建blocks
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void AddBlockToGroup(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Each group receives blocks through CreateAllDecryptBlock, which scans the whole
            // controller list once per group.
            foreach (Control c in pnlGroup.Controls)
            {
                if (c is CtrlDecryptGroupItem)
                {
                    CtrlDecryptGroupItem g = c as CtrlDecryptGroupItem;
                    if (g != null)
                    {
                        CreateAllDecryptBlock(packBidOpeningStatusInfoList, g);
                    }
                }
            }
        }

        /// <summary>
        /// 往对应的分组里面添加blocks
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void CreateAllDecryptBlock(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList, CtrlDecryptGroupItem groupItem)
        {
            // A group whose Tag is not a List<PackChildStatus> gets no blocks.
            if (groupItem.Tag != null)
            {
                var packChilds = groupItem.Tag as System.Collections.Generic.List<PackChildStatus>;
                if (packChilds != null)
                {
                    foreach (var packBidOpeningStatusController in packBidOpeningStatusInfoList)
                    {
                        if (packBidOpeningStatusController.StatusInfo == null)
                        {
                            continue;
                        }
                        //按照比对类型从小排序
                        var orderItems = packBidOpeningStatusController.StatusInfo.PackChildStatusList.OrderBy(c => c.BidType);
                        foreach (var packStatusInfo in orderItems)
                        {
                            // Matches on field values (method, bid type, phone and certificate id)
                            // instead of object identity. For example, a package with a BidType 1
                            // CA child and a BidType 2 phone-A child yields one block in the CA
                            // group and one in the phone-A group.
                            var existsItem = packChilds.Find(o => o.EncMethod == packStatusInfo.EncMethod && o.BidType == packStatusInfo.BidType && o.CAMobilePhone == packStatusInfo.CAMobilePhone && o.EncCertId == packStatusInfo.EncCertId);
                            if (existsItem != null)
                            {
                                CtrlDecryptBlock block = new CtrlDecryptBlock(packBidOpeningStatusController, packStatusInfo);
                                block.CheckedChangedEvent += block_CheckedChangedEvent;
                                block.RetryDecryptEvent += block_RetryDecrypt;
                                block.FileDecryptFailed += block_DecryptFailed;
                                block.FileDecryptSuccess += block_DecryptSuccess;
                                block.FileDecrypting += block_Decrypting;
                                block.BidOpeningOver += block_BidOpeningOver;
                                block.FileDecryptStart += block_FileDecryptStart;
                                groupItem.DecryptBlockList.Add(block);
                                // Each block is registered with its package controller as both
                                // bid-opening handler and status-change handler, so status updates
                                // reach the block directly. The container only sees the block's
                                // events wired above.
                                packBidOpeningStatusController.SetBidOpeningHandler(block);
                                packBidOpeningStatusController.SetStatusChangeHandler(block);
                            }
                        }
                    }
                }
            }
        }

        private void block_FileDecryptStart(object sender, EventArgs e)
        {
            // Reacts to a block reporting that decryption started, in the same way as an approved
            // apply-done, except that IsHostStart flags are not changed here.
            this.Invoke(new MethodInvoker(() =>
            {
                LogHelper.WriteLog("已允许开标解密");
                RefreshCountInfo();
                cboxSelectAll.Checked = true;
                SetToBidOpeningUI();
            }));
        }

        /// <summary>
        /// 设置分组状态
        /// </summary>
        /// <param name="item"></param>
        public void SetGroupControlByState(CtrlDecryptGroupItem item)
        {
            // The selected tab is drawn as active and every other group tab as inactive.
            item.SetControlByState(true);
            foreach (Control c in pnlGroup.Controls)
            {
                if (c.Name != item.Name && c is CtrlDecryptGroupItem)
                {
                    CtrlDecryptGroupItem g = c as CtrlDecryptGroupItem;
                    g.SetControlByState(false);
                }
            }
        }

        /// <summary>
        /// 添加标段控件到页面
        /// </summary>
        /// <param name="block"></param>
        void AddPackBlockToPanel(CtrlDecryptBlock block)
        {
            // Only DecryptSucceed goes to the decrypted panel; waiting, decrypting and failed
            // blocks all stay in the undecrypted panel. Adding to fpnlDecrypt raises ControlAdded,
            // which can start the tab flash animation.
            if (block.Status == DecryptStatus.DecryptSucceed)
            {
                fpnlDecrypt.Controls.Add(block);
            }
            else
            {
                fpnlUnDecrypt.Controls.Add(block);
            }
        }

        #endregion
        #region  事件
        /// <summary>
        /// 全部整体解密完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void block_BidOpeningOver(object sender, EventArgs e)
        {
            // Runs on each block's BidOpeningOver event. The end state appears only once every
            // block in every group reports IsBidOpeningOver.
            if (pnlUnDecrptyContent.Controls.Count > 0)
                CheckAllBidOpeningIsDone();
        }
        void block_Decrypting(object sender, EventArgs e)
        {
            // Inside a batch the flags belong to the batch handlers, so a single block's progress
            // does not touch them. Disabling the button is also a no-op during a batch.
            if (!isBatchbidOpening)
                isInDecryptStatus = true;
            SetCADecryptUIEnabled(false);
            RefreshCountInfo();
        }

        void block_DecryptSuccess(object sender, EventArgs e)
        {
            if (!isBatchbidOpening)
                isInDecryptStatus = false;
            // sender must be a CtrlDecryptBlock, because it is dereferenced for logging straight
            // after the as-cast.
            CtrlDecryptBlock block = sender as CtrlDecryptBlock;
            LogHelper.WriteLog(block.packBidOpeningStatusController.PackInfo.PackName + " block_DecryptSuccess");
            if (!fpnlDecrypt.Controls.Contains(block))
            {
                // A WinForms control has one parent, so adding the block here also removes it from
                // fpnlUnDecrypt. The Contains check avoids a second refresh when the block is
                // already in place.
                fpnlDecrypt.Controls.Add(block);
                RefreshCountInfo();
            }
            if (!IsHasUnDecryptBlock())
            {
                SetToBidOpeningDoneUI();
            }
            else
            {
                if (!isBatchbidOpening)
                {
                    SetCADecryptUIEnabled(true);
                }
            }
            //是否全部解密完成
            IsHaveUnDecryptBlock();
        }
        /// <summary>
        /// 判断是否有未解密的包
        /// </summary>
        private void IsHaveUnDecryptBlock()
        {
            // Hides the decrypt button when no block still in fpnlUnDecrypt has a status that
            // Consts.IsHaveUnDecrypt accepts. Separately, it sets the finished tip when no group
            // has any block left that is not DecryptSucceed.
            bool hasUnDecrypt = false;
            foreach (var info in fpnlUnDecrypt.Controls)
            {
                CtrlDecryptBlock block = info as CtrlDecryptBlock;
                if (Consts.IsHaveUnDecrypt(block.Status))
                {
                    hasUnDecrypt = true;
                    break;
                }
            }
            if (!hasUnDecrypt)
            {
                lRDecrypt.Visible = false;
            }
            if (!IsHasUnDecryptBlock())
            {
                lblTip.Text = "已全部完成解密";
                langVal = "已全部完成解密";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipFinish", ref langVal);
                lblTip.Text = langVal;
            }
        }


        /// <summary>
        /// 解密失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void block_DecryptFailed(object sender, EventArgs e)
        {
            // Outside a batch, a failure releases the decrypting flag and re-enables the button so
            // the user can retry. The counts are refreshed either way.
            if (!isBatchbidOpening)
            {
                isInDecryptStatus = false;
                SetCADecryptUIEnabled(true);
            }

            RefreshCountInfo();
        }

        /// <summary>
        /// 重试
        /// </summary>
        void block_RetryDecrypt()
        {
            // Sets the decrypting flag and locks the button even inside a batch, since a retry
            // always starts a new decryption.
            isInDecryptStatus = true;
            SetCADecryptUIEnabled(false);
        }

        /// <summary>
        /// 刷新全选框的状态
        /// </summary>
        void UpdateAllCheckBoxCtrlStatus()
        {
            bool result = AllPackBlockIsSelected();
            // The handler is detached while the value is written; otherwise CheckedChanged would
            // push this value back onto every block and override the user's individual choices.
            cboxSelectAll.CheckedChanged -= cboxSelectAll_CheckedChanged;
            cboxSelectAll.Checked = result;
            cboxSelectAll.CheckedChanged += cboxSelectAll_CheckedChanged;
            SetCADecryptUIEnabled(HasPackBlockSelected());
        }
        /// <summary>
        /// 判断标段是否全部选择上了
        /// </summary>
        /// <returns></returns>
        private bool AllPackBlockIsSelected()
        {
            // Blocks without a checkbox are ignored. An empty panel, or one with no
            // checkbox-bearing blocks, counts as all selected.
            foreach (CtrlDecryptBlock block in fpnlUnDecrypt.Controls)
            {
                if (block.HasCheckBox)
                {
                    if (!block.IsChecked)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 判断标段是否选择了
        /// </summary>
        /// <returns></returns>
        private bool HasPackBlockSelected()
        {
            // Returns false for an empty panel or when no checkbox-bearing block is checked. The
            // decrypt button and lRDecrypt_Click both rely on this.
            foreach (CtrlDecryptBlock block in fpnlUnDecrypt.Controls)
            {
                if (block.HasCheckBox)
                {
                    if (block.IsChecked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True if at least one block in the undecrypted panel offers a checkbox, which decides
        /// whether select-all can be used.
        /// </summary>
        private bool HasPackBlockCheckControl()
        {
            foreach (CtrlDecryptBlock block in fpnlUnDecrypt.Controls)
            {
                if (block.HasCheckBox)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// CheckBox改变状态后的事件
        /// </summary>
        void block_CheckedChangedEvent()
        {
            // Ignored while any decryption runs, so the header is not re-enabled by checkbox
            // changes during a batch or a single decryption.
            if (!isBatchbidOpening && !isInDecryptStatus)
            {
                UpdateAllCheckBoxCtrlStatus();
                cboxSelectAll.Enabled = true;
            }
        }




        /// <summary>
        /// 全选时调用此事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets IsChecked on every block in the panel, including blocks whose HasCheckBox is
            // false. The decrypt button follows the new value, and select-all itself stays
            // enabled.
            foreach (CtrlDecryptBlock block in fpnlUnDecrypt.Controls)
            {
                block.IsChecked = cboxSelectAll.Checked;
            }
            SetCADecryptUIEnabled(cboxSelectAll.Checked);
            cboxSelectAll.Enabled = true;
        }

        /// <summary>
        /// 一键解密
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lRDecrypt_Click(object sender, EventArgs e)
        {
            // The checks run in order: network reachability, then at least one selection, then the
            // selected group's method. Only the first failing check shows a modal message.
            if (!CheckIsNetWorking())
            {
                langVal = "您的网络已断开，请检查网络后再试";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_NetWorkdisConnected", ref langVal);
                FrmMessage.ShowModal(langVal);
            }
            else if (!HasPackBlockSelected())
            {
                langVal = "请选择要解密的项！";
                Consts.GetLangHelperInstance().GetValueByKey("MsgBox_PlaceSelect", ref langVal);
                FrmMessage.ShowModal(langVal);
            }
            else if (currentItem != null && currentItem.EncMethod == "01")
            {
                //手机扫码解密
                DecPackInfoStageIdBidTypeList decPackInfo = new DecPackInfoStageIdBidTypeList();
                // For a phone group, each checked block contributes one StageId and BidType pair
                // and is marked WaitDecrypt. The list is serialised to JSON for the scan-code
                // request.
                decPackInfo._packStageIdBidTypeList = new List<DecPackInfoStageIdBidType>();
                foreach (object obj in fpnlUnDecrypt.Controls)
                {
                    if (obj is CtrlDecryptBlock)
                    {
                        CtrlDecryptBlock block = obj as CtrlDecryptBlock;
                        if (block.IsChecked)
                        {
                            DecPackInfoStageIdBidType stageBidType = new DecPackInfoStageIdBidType();
                            stageBidType.BidType = block.PackChildStatusInfo.BidType;
                            stageBidType.StageId = block.packBidOpeningStatusController.PackInfo.StageId;
                            block.Status = DecryptStatus.WaitDecrypt;
                            decPackInfo._packStageIdBidTypeList.Add(stageBidType);
                        }
                    }
                }
                string packStageIdBidTypeJson = JsonResolveTool.Serialize(decPackInfo._packStageIdBidTypeList);
                // When the request is accepted, the header is locked, both flags are set, and each
                // checked block becomes Decrypting with status "05" pushed to its controller.
                if (SweepCodeDecryptController.StartSweepCodeDecrypt(this, Consts.BidOpeningStageType, Consts.TenderNo, Consts.TenderNoNumber, Consts.StageType, packStageIdBidTypeJson))
                {
                    SetCADecryptUIEnabledWithCheckAll(false);
                    isInDecryptStatus = true;
                    isBatchbidOpening = true;
                    foreach (object obj in fpnlUnDecrypt.Controls)
                    {
                        if (obj is CtrlDecryptBlock)
                        {
                            CtrlDecryptBlock block = obj as CtrlDecryptBlock;
                            if (block.IsChecked)
                            {
                                block.Status = DecryptStatus.Decrypting;
                                block.IsDecrypting = true;
                                block.packBidOpeningStatusController.DoBidOpeningStatusChange("正在等待服务器解密", "05", block.PackChildStatusInfo.BidType);
                            }
                        }
                    }
                    // The done handler is called directly, so the header is unlocked and both
                    // flags are cleared as soon as the request is accepted, rather than when the
                    // blocks finish.
                    CtrlDecryptContainer_OnDecryptBidFilesDone(null, null);
                }
                else
                {
                    foreach (object obj in fpnlUnDecrypt.Controls)
                    {
                        if (obj is CtrlDecryptBlock)
                        {
                            CtrlDecryptBlock block = obj as CtrlDecryptBlock;
                            if (block.IsChecked)
                            {
                                // When the request is refused, the checked blocks go back from
                                // WaitDecrypt to UnDecrypt, so they can be selected and sent
                                // again.
                                block.Status = DecryptStatus.UnDecrypt;
                            }
                        }
                    }
                }
            }
            else if (currentItem != null && currentItem.EncMethod == DecryptFailed)
            {
                //CA KEY解密
                List<PackChildDecryptInfo> decryptInfoList = new List<PackChildDecryptInfo>();
                // For the CA group, the checked blocks are remembered in decryptCtrlBlockList, and
                // their package controller and child status are packed into the request list.
                decryptCtrlBlockList.Clear();
                foreach (object obj in fpnlUnDecrypt.Controls)
                {
                    if (obj is CtrlDecryptBlock)
                    {
                        CtrlDecryptBlock block = obj as CtrlDecryptBlock;
                        if (block.IsChecked)
                        {
                            PackChildDecryptInfo decryptInfo = new PackChildDecryptInfo();
                            decryptInfo.packBidOpeningStatusController = block.packBidOpeningStatusController;
                            decryptInfo.packChildStatus = block.PackChildStatusInfo;
                            decryptInfoList.Add(decryptInfo);
                            decryptCtrlBlockList.Add(block);
                            block.Status = DecryptStatus.WaitDecrypt;
                        }
                    }
                }
                SetCADecryptUIEnabledWithCheckAll(false);
                // The decryption request runs on a pool thread so the UI thread stays free, and
                // the list goes in as the state argument. The batch flags are set on the UI thread
                // before the work item is queued.
                isInDecryptStatus = true;
                isBatchbidOpening = true;
                ThreadPool.QueueUserWorkItem(state =>
                {
                    // Unsubscribing before subscribing leaves exactly one handler of each kind on
                    // the shared controller, however many times the button is clicked.
                    DecryptBidFileController.Instance().OnDecryptBidFilesDone -= CtrlDecryptContainer_OnDecryptBidFilesDone;
                    DecryptBidFileController.Instance().OnDecryptBidFilesException -= CtrlDecryptContainer_OnDecryptBidFilesException;
                    DecryptBidFileController.Instance().OnDecryptBidFilesDone += CtrlDecryptContainer_OnDecryptBidFilesDone;
                    DecryptBidFileController.Instance().OnDecryptBidFilesException += CtrlDecryptContainer_OnDecryptBidFilesException;
                    DecryptBidFileController.Instance().AsyncDecryptBidFile((List<PackChildDecryptInfo>)state);
                }, decryptInfoList);
            }
        }

        private void CtrlDecryptContainer_OnDecryptBidFilesException(object sender, Exception ex)
        {
            // Invoke throws when the control has no window handle, so a callback that arrives
            // before the handle exists, or after it is gone, is dropped.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // This call runs while isBatchbidOpening is still true, so only the select-all
                    // box and labMore are unlocked here. UpdateAllCheckBoxCtrlStatus, after the
                    // flags are cleared, then sets the decrypt button from the current selection.
                    SetCADecryptUIEnabledWithCheckAll(true);
                    HandleExceptionAndRestoreUI(ex);
                    isBatchbidOpening = false;
                    isInDecryptStatus = false;
                    UpdateAllCheckBoxCtrlStatus();
                }));
            }
        }

        private void HandleExceptionAndRestoreUI(Exception ex)
        {
            // Error types "11" and "12" both put the last CA batch's blocks back to UnDecrypt, and
            // "12" first shows the exception message. Any other type leaves the block statuses as
            // they are.
            if (BidOpeningExceptionHelper.GetErrorType(ex) == "11")
            {
                foreach (CtrlDecryptBlock block in decryptCtrlBlockList)
                {
                    block.Status = DecryptStatus.UnDecrypt;
                }
            }
            if (BidOpeningExceptionHelper.GetErrorType(ex) == "12")
            {
                FrmMessage.ShowModal(ex.Message);
                foreach (CtrlDecryptBlock block in decryptCtrlBlockList)
                {
                    block.Status = DecryptStatus.UnDecrypt;
                }
            }
        }

        private void CtrlDecryptContainer_OnDecryptBidFilesDone(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Same unlock order as the exception handler: header first while the batch
                    // flag is still set, then the flags are cleared, and then the button is set
                    // from the current selection before the counts refresh.
                    SetCADecryptUIEnabledWithCheckAll(true);
                    isBatchbidOpening = false;
                    isInDecryptStatus = false;
                    UpdateAllCheckBoxCtrlStatus();
                    RefreshCountInfo();
                }));
            }
        }

        /// <summary>
        /// 刷新数量信息
        /// </summary>
        private void RefreshCountInfo()
        {
            foreach (Label label in _theCountLabelList)
            {
                label.Parent.Controls.Remove(label);
            }
            _theCountLabelList.Clear();
            ShowUnDecryptCount();
            ShowDecryptCount();
        }

        private void ShowUnDecryptCount()
        {
            int totalCount = 0;
            int unSignedCount = 0;
            int unOpenCount = 0;
            int unDecryptCount = 0;
            int waitDecryptCount = 0;
            int decryptingCount = 0;
            int decryptFailedCount = 0;
            int decryptSucceedCount = 0;
            int unStartDecryptCount = 0;
            GetCount(fpnlUnDecrypt, out totalCount, out unOpenCount, out unSignedCount, out unDecryptCount, out waitDecryptCount, out decryptingCount, out decryptFailedCount, out decryptSucceedCount, out unStartDecryptCount);
            // The tab badge is simply the number of blocks in the panel, which means only the
            // selected group's blocks.
            btnUnDecrptyContent.TotalNumber = totalCount.ToString();
        }

        private void ShowDecryptCount()
        {
            int totalCount = 0;
            int unSignedCount = 0;
            int unOpenCount = 0;
            int unDecryptCount = 0;
            int waitDecryptCount = 0;
            int decryptingCount = 0;
            int decryptFailedCount = 0;
            int decryptSucceedCount = 0;
            int unStartDecryptCount = 0;
            GetCount(fpnlDecrypt, out totalCount, out unOpenCount, out unSignedCount, out unDecryptCount, out waitDecryptCount, out decryptingCount, out decryptFailedCount, out decryptSucceedCount, out unStartDecryptCount);
            btnDecrptyContent.TotalNumber = totalCount.ToString();
        }

        private void GetCount(FlowLayoutPanel fpnl, out int totalCount, out int unOpenCount, out int unSignedCount, out int unDecryptCount, out int waitDecryptCount, out int decryptingCount, out int decryptFailedCount, out int DecryptSucceedCount, out int unStartDecryptCount)
        {
            // Only totalCount and DecryptSucceedCount get values here: the panel's control count,
            // and for fpnlDecrypt one per control. Every other output stays at zero.
            totalCount = fpnl.Controls.Count;
            unSignedCount = 0;
            unOpenCount = 0;
            unDecryptCount = 0;
            waitDecryptCount = 0;
            decryptingCount = 0;
            decryptFailedCount = 0;
            DecryptSucceedCount = 0;
            unStartDecryptCount = 0;
            if (fpnl == fpnlDecrypt)
            {
                foreach (object control in fpnl.Controls)
                {
                    DecryptSucceedCount = DecryptSucceedCount + 1;
                }
            }
        }

        private void cboxSelectAll_VisibleChanged(object sender, EventArgs e)
        {
            RefreshCountInfo();
        }

        /// <summary>
        /// 检查网络
        /// </summary>
        /// <returns></returns>
        public bool CheckIsNetWorking()
        {
            try
            {
                // Checks reachability by opening a TCP connection to the host and port of the
                // selected service URL. A URL without an explicit port uses the scheme's default
                // port from Uri.Port.
                string serverUrl = BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
                if (string.IsNullOrEmpty(serverUrl)) return false;

                Uri u = new Uri(serverUrl);
                // The TcpClient constructor connects synchronously and throws a SocketException
                // when the host cannot be reached. The catch below turns that into false, and it
                // runs on the UI thread during the click.
                using (TcpClient tcpC = new TcpClient(u.Host, u.Port))
                {
                    if (tcpC.Connected)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                //写日志
                LogHelper.WriteLog("客户端检测网络状态失败。", ex);
                return false;
            }
        }

        #endregion

        private void btnUnDecrptyContent_ButtonClick(object sender, EventArgs e)
        {
            btnUnDecrptyContent.IsSelected = true;
            btnDecrptyContent.IsSelected = false;
            pnlUnDecrptyContent.Visible = true;
            pnlDecrptyContent.Visible = false;
            ctrlDecrptyEmpty.Visible = false;
            ctrlUnDecrptyEmpty.Visible = false;
            // IsHasUnDecryptBlock checks every group, so the selected group's panel count below
            // decides whether its blocks or the "本分组没有需要解密的标段了" placeholder are shown.
            if (!IsHasUnDecryptBlock())
            {
                //没有标段记录，显示无标段提醒控件
                pnlUnDecrptyContent.Visible = false;
                cboxSelectAll.Visible = false;
                ctrlUnDecrptyEmpty.Visible = true;
            }
            else
            {
                if (fpnlUnDecrypt.Controls.Count > 0)
                {
                    //有标段记录，显示标段
                    cboxSelectAll.Visible = true;
                    ctrlUnDecrptyEmpty.Visible = false;
                }
                else
                {
                    //没有标段记录，显示无标段提醒控件
                    pnlUnDecrptyContent.Visible = false;
                    cboxSelectAll.Visible = false;
                    ctrlUnDecrptyEmpty.Visible = true;
                }
            }
        }

        private void btnDecrptyContent_ButtonClick(object sender, EventArgs e)
        {
            btnUnDecrptyContent.IsSelected = false;
            btnDecrptyContent.IsSelected = true;
            pnlUnDecrptyContent.Visible = false;
            pnlDecrptyContent.Visible = true;
            cboxSelectAll.Visible = false;
            ctrlDecrptyEmpty.Visible = false;
            ctrlUnDecrptyEmpty.Visible = false;
            // With no decrypted blocks in the selected group, the empty panel is replaced by the
            // "not decrypted yet" placeholder.
            if (fpnlDecrypt.Controls.Count > 0)
            {
                //有标段记录，显示标段
                ctrlDecrptyEmpty.Visible = false;
            }
            else
            {
                //没有标段记录，显示无标段提醒控件
                pnlDecrptyContent.Visible = false;
                ctrlDecrptyEmpty.Visible = true;
            }
        }

        /// <summary>
        /// 判断分组中是否还有未解密的标段
        /// </summary>
        /// <returns></returns>
        private bool IsHasUnDecryptBlock()
        {
            // Each group adds at most 1, because of the break. For example, a CA group that has
            // fully succeeded plus a phone group with one failed block gives 1, and so true; a
            // failed block counts as not decrypted.
            int unDecryptCount = 0;
            foreach (CtrlDecryptGroupItem item in pnlGroup.Controls)
            {
                foreach (CtrlDecryptBlock block in item.DecryptBlockList)
                {
                    if (block.Status != DecryptStatus.DecryptSucceed)
                    {
                        unDecryptCount++;
                        break;
                    }
                }
            }
            if (unDecryptCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void fpnlDecrypt_ControlAdded(object sender, ControlEventArgs e)
        {
            // Control.Visible is false when any parent is hidden, so the decrypted tab flashes
            // only while the undecrypted list is the one on screen.
            if (this.fpnlUnDecrypt.Visible)
            {
                ti = 0;
                // Overrides the designer's 300 ms interval, so every flash runs at 200 ms per
                // tick.
                timer1.Interval = 200;
                timer1.Enabled = true;
            }
        }
        int ti = 0;
        /// <summary>
        /// 动画闪烁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Even ticks highlight the tab and odd ticks restore it. The tick with ti = 6
            // highlights and then immediately restores and stops, so there are three visible
            // flashes over seven ticks, about 1.4 seconds.
            if (ti % 2 == 0)
            {
                btnDecrptyContent.BackColor = Color.FromArgb(251, 217, 157);
            }
            else
            {
                btnDecrptyContent.BackColor = Color.FromArgb(242, 243, 248);
            }
            if (ti >= 6)
            {
                timer1.Enabled = false;
                btnDecrptyContent.BackColor = Color.FromArgb(242, 243, 248);
            }
            ti++;
        }
    }
}
