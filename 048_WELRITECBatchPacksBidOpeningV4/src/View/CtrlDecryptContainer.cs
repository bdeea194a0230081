/*
 * Drives the bid-opening decryption panel. It builds one group tab for the CA-key children and one
 * per distinct phone/organization pair from the packs' child statuses. It creates a
 * CtrlDecryptBlock for each matching child and splits the selected group's blocks between an
 * undecrypted and a decrypted flow panel. After LoadData, InitializeControls either runs a
 * server-time countdown to the opening time or goes straight to asking DecryptBidFileController
 * whether opening may start, and the controller's callbacks switch the top bar into the decrypting
 * state. The decrypt button sends the checked blocks either to scan-code decryption or, for CA
 * groups, to the controller on a thread-pool thread; block and controller events then move blocks
 * between panels and restore the button, with several handlers marshalling back to the UI thread
 * through Invoke. The shared flags isBatchbidOpening and isInDecryptStatus lock the button and
 * select-all while a run is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.Controllers;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.BatchPacksBidOpeningV4.Model;
using System.Threading;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using Comm.Library.Zip;
using SourceGrid;
using Comm.Controls;
using WELRITEC.BatchPacksBidOpeningV4.View.Decrypt;
using WELRITEC.BatchPacksBidOpeningV4.BusinessLogic;
using WELRITEC.JsonHelper;
using System.Net.Sockets;
using Comm.Library.Log;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    public class CtrlDecryptContainer : UserControl
    {
        #region 构造函数

        /// <summary>
        /// Within this file these values are only compared with EncMethod: "01" (DecryptSucceed)
        /// selects the phone scan-code path, while "02", "03" and the literal "04" select the
        /// CA-key path.
        /// </summary>
        private const string DecryptSucceed = "01";
        private const string DecryptFailed = "02";
        private const string DecryptEnvelopeFailed = "03";

        private const string Signed = "01";
        private const string UnSigned = "00";
        public CtrlDecryptContainer()
        {
            // Controls are localized right after InitializeComponent creates them. The
            // subscriptions then go to the singleton controller's apply events, which deliver the
            // answer to StartTimerBidOpeningApply.
            InitializeComponent();
            Common.Consts.GetLangHelperInstance().GetControls(this);
            DecryptBidFileController.Instance().OnBidOpeningApplyDone += new DecryptBidFileController.BidOpeningApplyDoneEventHandler(CtrlDecryptContainer_OnBidOpeningApplyDone);
            DecryptBidFileController.Instance().OnBidOpeningApplyContinue += new DecryptBidFileController.BidOpeningApplyContinueEventHandler(SetBidOpeningApplyContinue);
        }

        #endregion

        #region 开标申请处理
        /// <summary>
        /// 申请开标状态回调
        /// </summary>
        void CtrlDecryptContainer_OnBidOpeningApplyDone(bool allowBidOpening)
        {
            LogHelper.WriteLog("申请是否允许开标：" + allowBidOpening.ToString());
            // When allowBidOpening is false, only the log line is written. Otherwise the work runs
            // through Invoke so that it lands on the UI thread. Blocks whose status reports that
            // decryption has started are flagged IsHostStart, which SetToBidOpeningTopUI needs
            // before it switches the tip and button. Every block in every group leaves countdown
            // mode.
            if (allowBidOpening)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("已允许开标");
                    foreach (Control c in pnlGroup.Controls)
                    {
                        if (c is CtrlDecryptGroupItem)
                        {
                            CtrlDecryptGroupItem g = c as CtrlDecryptGroupItem;
                            foreach (CtrlDecryptBlock block in g.DecryptBlockList)
                            {
                                //探测为主持人
                                if (block.packBidOpeningStatusController.StatusInfo.IsDecryptionStart())
                                {
                                    block.IsHostStart = true;
                                }

                                block.IsCountDown = false;
                            }
                        }
                    }
                    // Checking select-all fires cboxSelectAll_CheckedChanged, which checks every
                    // block in the undecrypted panel and enables the button, so all pending blocks
                    // start out selected.
                    cboxSelectAll.Checked = true;
                    //修改成开标中的UI
                    SetToBidOpeningUI();
                }));
            }
        }


        //设置申请继续
        private void SetBidOpeningApplyContinue()
        {
            // The Chinese text is only a default handed by ref to the language lookup, which may
            // replace it; every tip setter below follows the same pattern.
            lblTip.Text = "正在等待主持人启动开标解密";
            langVal = "正在等待主持人启动开标解密";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipWaiting", ref langVal);
            lblTip.Text = langVal;
        }

        //设置CA解密界面是否可选解密
        private void SetCADecryptUIEnabled(bool enabled)
        {
            // While a batch run is active the call changes nothing, so the button stays as it was.
            // A caller that clears isBatchbidOpening afterwards must call again, as
            // UpdateAllCheckBoxCtrlStatus does.
            if (!isBatchbidOpening)
            {
                if (enabled)
                {
                    lRDecrypt.BackColor = Color.FromArgb(0, 135, 255);
                }
                else
                {
                    lRDecrypt.BackColor = Color.Silver;
                }
                lRDecrypt.Enabled = enabled;
                cboxSelectAll.Enabled = enabled;
            }
        }

        //设置CA解密界面是否可选解密以及是否可选全选
        private void SetCADecryptUIEnabledWithCheckAll(bool enabled)
        {
            // Select-all and the other-groups label are set even when the batch flag turned the
            // call above into a no-op.
            SetCADecryptUIEnabled(enabled);
            cboxSelectAll.Enabled = enabled;
            labMore.Enabled = enabled;
        }

        //设置其他分组项是否可选择
        private void SetGroupEnabled(bool enabled)
        {
            // Every control in pnlGroup is cast to CtrlDecryptGroupItem, and currentItem must be
            // set. The current tab keeps its state and all other tabs get the new Enabled value.
            foreach (CtrlDecryptGroupItem item in pnlGroup.Controls)
            {
                if (item.Name != currentItem.Name)
                {
                    item.Enabled = enabled;
                }
            }
        }

        //判断是否所有标段都已经开标完成
        private bool CheckAllBidOpeningIsDone()
        {
            //所有都开标完成
            if (AllBidOpeningIsDone())
            {
                //修改成开标结束的UI
                SetToBidOpeningEndUI();
                // Switching to the end UI is a side effect of this check, so a caller that sees
                // true finds the bar already showing that opening has ended.
                return true;
            }
            return false;
        }

        //判断是否所有标段都已经开标完成
        private bool AllBidOpeningIsDone()
        {
            // Walks every block of every group, not just the shown one. With no groups or no
            // blocks the result is true.
            foreach (CtrlDecryptGroupItem item in pnlGroup.Controls)
            {
                foreach (CtrlDecryptBlock block in item.DecryptBlockList)
                {
                    if (!block.IsBidOpeningOver)
                    {
                        return false;
                    }
                }

            }

            return true;
        }

        //开始倒计时
        private bool StartConutdown()
        {

            // Without room info or an opening time no countdown runs, and the caller goes straight
            // to the apply request.
            if (Consts.DicOpeningRoomInfo_DefaultPack != null && !string.IsNullOrEmpty(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningTime))
            {
                DateTime openingTime;
                // A string that fails to parse leaves openingTime at DateTime.MinValue. The
                // comparison below is then false and the method returns false.
                DateTime.TryParse(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningTime, out openingTime);


                // The current time comes from the shared server clock, not the local machine
                // clock.
                var nowTime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
                LogHelper.WriteLog(Consts.UserInfo.UserName + "开标时间：" + openingTime.ToString()
                                                      + ": 系统时间" + nowTime.ToString());

                if (nowTime < openingTime)
                {
                    //修改成倒计时的UI
                    SetToCountdownUI();
                    // The cast drops fractions: an opening 90.7 seconds ahead gives 90. The
                    // one-second timer then shows 90 down to 1, and on the tick where the value is
                    // 0 it hands over to the apply request.
                    djs_Int = (int)(openingTime - nowTime).TotalSeconds;
                    timerDJS.Enabled = true;
                    return true;
                }
            }
            return false;
        }

        //倒计时控制器
        private void timerDJS_Tick(object sender, EventArgs e)
        {
            // The current value is shown before it is decremented, so 0 is never displayed. When
            // djs_Int reaches 0 the timer stops and the apply request starts, and the waiting UI
            // hides the countdown label.
            if (djs_Int > 0)
            {
                lblDJS.Text = ParseTimeSeconds(djs_Int);
                djs_Int = djs_Int - 1;
            }
            else
            {
                timerDJS.Enabled = false;
                //倒计时结束后取消当前未开标控件的倒计时状态
                StartTimerBidOpeningApply();
            }
        }

        /// <summary>
        /// 把秒数转换成时分秒格式
        /// </summary>
        /// <param name="t">总秒数</param>
        public string ParseTimeSeconds(int t)
        {
            // The unit labels are looked up on every call, so every countdown tick reloads them.
            string tianStr = "天";
            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_Days", ref tianStr);
            string shiStr = "时";
            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_Hours", ref shiStr);
            string fenStr = "分";
            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_Minutes", ref fenStr);
            string miaoStr = "秒";
            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_Seconds", ref miaoStr);
            string timeTxt = "";//返回字符串
            // Seconds are split by 86400, 3600 and 60. For example, t = 90061 gives 1, 1, 1, 1,
            // shown as "1天 1时 1分 1秒 " with the default labels. Shorter spans pad the larger units
            // with 0: 3725 gives "0天 1时 2分 5秒 ". Every result ends with a space.
            if (t >= 86400)     //如果时长大于一天
            {
                // int.MaxValue / 86400 is 24855, so the day count always fits in Int16 and
                // Convert.ToInt16 cannot overflow here.
                var d = Convert.ToInt16(t / 86400);
                var h = Convert.ToInt16((t % 86400) / 3600);
                var m = Convert.ToInt16(((t % 86400) % 3600) / 60);
                var s = Convert.ToInt16(((t % 86400) % 3600) % 60);
                timeTxt = d.ToString() + tianStr + " " + h.ToString() + shiStr + " " + m.ToString() + fenStr + " " + s.ToString() + miaoStr + " ";
                return timeTxt;
            }
            if (t >= 3600)     //如果时长在一个小时以上        
            {
                var h = Convert.ToInt16(t / 3600);
                var m = Convert.ToInt16((t % 3600) / 60);
                var s = Convert.ToInt16(t % 3600 % 60);
                timeTxt = "0" + tianStr + " " + h.ToString() + shiStr + " " + m.ToString() + fenStr + " " + s.ToString() + miaoStr + " ";
                return timeTxt;
            }
            if (t >= 60)
            {
                var m = Convert.ToInt16(t / 60);
                var s = Convert.ToInt16(t % 60);
                timeTxt = "0" + tianStr + " 0" + shiStr + " " + m.ToString() + fenStr + " " + s.ToString() + miaoStr + " ";
                return timeTxt;
            }
            else
            {
                // Zero and negative input also land here, and a negative t prints a negative
                // seconds value. The countdown only calls this with positive values.
                var s = Convert.ToInt16(t);
                timeTxt = "0" + tianStr + " 0" + shiStr + " 0" + fenStr + " " + s.ToString() + miaoStr + " ";
                return timeTxt;
            }
        }

        //显示未解密控件
        private void ShowUnDecryptCtrl()
        {
            // The undecrypted tab opens only when the current group's panel has pending blocks;
            // otherwise the view falls back to the decrypted tab and hides select-all. Both
            // empty-state placeholders stay hidden either way.
            if (fpnlUnDecrypt.Controls.Count > 0)
            {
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
                btnUnDecrptyContent.IsSelected = false;
                btnDecrptyContent.IsSelected = true;
                pnlUnDecrptyContent.Visible = false;
                pnlDecrptyContent.Visible = true;
                cboxSelectAll.Visible = false;
                ctrlDecrptyEmpty.Visible = false;
                ctrlUnDecrptyEmpty.Visible = false;
            }
        }

        //显示已解密控件
        private void ShowDecryptCtrl()
        {
            // Unlike the tab click handler, this never shows the empty placeholder, even when
            // fpnlDecrypt has no blocks.
            btnUnDecrptyContent.IsSelected = false;
            btnDecrptyContent.IsSelected = true;
            pnlUnDecrptyContent.Visible = false;
            pnlDecrptyContent.Visible = true;
            cboxSelectAll.Visible = false;
            ctrlDecrptyEmpty.Visible = false;
            ctrlUnDecrptyEmpty.Visible = false;
        }

        #endregion

        #region 状态重置UI界面

        /// <summary>
        /// Seconds left in the countdown. StartConutdown sets it and timerDJS_Tick decrements it.
        /// </summary>
        private int djs_Int;

        /// <summary>
        /// The group whose blocks fill the two flow panels. Its EncMethod decides the tip text and
        /// which decrypt path the button takes.
        /// </summary>
        private CtrlDecryptGroupItem currentItem = null;

        /// <summary>
        /// Set true when the host-start UI appears, and false in the countdown and apply-request
        /// states.
        /// </summary>
        private bool isTimeDecrypt = false; //这是控制自动解密的标志

        /// <summary>
        /// Set when a decrypt run starts and cleared by the done or exception callbacks. While it
        /// is true, SetCADecryptUIEnabled and block check changes are ignored, and block events
        /// leave isInDecryptStatus alone.
        /// </summary>
        private bool isBatchbidOpening = false; //这是控制一键解密的标志


        /// <summary>
        /// Copied from the selected group in item_ClickGroupItemEvent.
        /// </summary>
        private string currentMode = "00";

        /// <summary>
        /// Scratch buffer that every tip setter passes by ref to the language lookup.
        /// </summary>
        private string langVal = "";

        /// <summary>
        /// Blocks sent in the latest CA run. HandleExceptionAndRestoreUI resets these, so the CA
        /// click clears and refills the list each time.
        /// </summary>
        private List<CtrlDecryptBlock> decryptCtrlBlockList = new List<CtrlDecryptBlock>();

        /// <summary>
        /// True while a single decryption is in progress. It stops block_CheckedChangedEvent from
        /// syncing select-all.
        /// </summary>
        private bool isInDecryptStatus = false;

        private void InitializeControls()
        {
            // Requires LoadData to have filled the groups. The order matters: the end check runs
            // first, then a countdown if the opening time is still ahead, and the apply request
            // starts only if neither applies.
            if (IsHasUnDecryptBlock())
            {
                ShowUnDecryptCtrl();
                if (!CheckAllBidOpeningIsDone())
                {
                    if (!StartConutdown())
                        StartTimerBidOpeningApply();
                }

            }
            else
            {
                SetToBidOpeningDoneUI();
            }
        }

        //开标审查，开始申请解密
        private void StartTimerBidOpeningApply()
        {
            // The UI switches to the waiting state first, which clears IsHostStart. The answer
            // arriving through OnBidOpeningApplyDone or OnBidOpeningApplyContinue therefore lands
            // on a reset screen.
            SetToBidOpeningIfAllowUI();
            DecryptBidFileController.Instance().AsyncStartTimerBidOpeningApply();
        }

        //设置开标中的界面
        private void SetToBidOpeningUI()
        {
            // The single entry point for the decrypting-state UI, used by the apply answer, group
            // clicks and decrypt-start events.
            SetToBidOpeningTopUI();
        }


        /// <summary>
        /// 修改成解密中的UI，注意，只有CA解密时存在，手机解密时也会存在
        /// </summary>
        private void SetToBidOpeningTopUI()
        {
            // Nothing changes until some block in any group has IsHostStart. The break leaves only
            // the inner loop, so later groups are still scanned, but isHost stays true.
            bool isHost = false;
            foreach (CtrlDecryptGroupItem item in pnlGroup.Controls)
            {
                foreach (CtrlDecryptBlock block in item.DecryptBlockList)
                {
                    if (block.IsHostStart)
                    {
                        isHost = true;
                        break;
                    }
                }
            }
            if (isHost)
            {
                lblTip.Text = "请插入数字证书KEY完成解密";
                // The tip follows the current group's EncMethod: "01" asks for a scan with the
                // encrypting account, "02" and the fallback ask for the certificate key, and "03"
                // or "04" use the generic prompt.
                if (currentItem != null && currentItem.EncMethod == DecryptSucceed)
                {
                    langVal = "请使用加密时所使用的账号信息进行扫码完成解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTip_Phone", ref langVal);
                    lblTip.Text = langVal;
                }
                else if (currentItem != null && currentItem.EncMethod == DecryptFailed)
                {
                    langVal = "请插入数字证书KEY完成解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTip", ref langVal);
                    lblTip.Text = langVal;
                }
                else if (currentItem != null && (currentItem.EncMethod == DecryptEnvelopeFailed || currentItem.EncMethod == "04"))
                {
                    langVal = "请完成解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTip_QYS", ref langVal);
                    lblTip.Text = langVal;
                }

                else
                {
                    langVal = "请插入数字证书KEY完成解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTip", ref langVal);
                    lblTip.Text = langVal;
                }
                lblDJS.Visible = false;
                lRDecrypt.Visible = true;
                cboxSelectAll.Visible = true;
                isTimeDecrypt = true;

                //判断是否有选择的项,如果没有，修改成不可解密
                bool enabled = HasPackBlockSelected();
                // The button is enabled only if some checkable block in the undecrypted panel is
                // checked, and even then not during a batch run.
                SetCADecryptUIEnabled(enabled);

                //判断是否有CheckBox控件，如果没有，关闭全选选项
                enabled = HasPackBlockCheckControl();
                // Select-all is usable only when at least one pending block shows a checkbox. This
                // runs after SetCADecryptUIEnabled and overrides the value that call set on the
                // box.
                cboxSelectAll.Enabled = enabled;

            }
        }



        //所有标段解密完成
        private void SetToBidOpeningDoneUI()
        {
            // Reached when no group has a pending block, either from InitializeControls or after
            // the last successful decryption.
            lblTip.Text = "已全部完成解密";
            langVal = "已全部完成解密";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipFinish", ref langVal);
            lblTip.Text = langVal;
            lblDJS.Visible = false;
            SetCADecryptUIEnabledWithCheckAll(false);

            //全部解密完成后，强制显示已解密控件
            if (fpnlUnDecrypt.Controls.Count == 0)
            {
                // The button is hidden and the decrypted tab forced only when the shown group's
                // undecrypted panel is empty.
                pnlUnDecrptyContent.Visible = false;
                btnUnDecrptyContent.IsSelected = false;
                cboxSelectAll.Visible = false;
                lRDecrypt.Visible = false;
                ShowDecryptCtrl();

            }

        }

        //设置所有标段开标完成
        private void SetToBidOpeningEndUI()
        {
            // The localized lookup uses the same key as SetToBidOpeningDoneUI, so both states can
            // show the same text.
            lblTip.Text = "开标已结束";
            langVal = "开标已结束";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipFinish", ref langVal);
            lblTip.Text = langVal;
            cboxSelectAll.Visible = false;
            lblDJS.Visible = false;
            lRDecrypt.Visible = false;
            RefreshCountInfo();
        }

        //设置正在请求开标申请中的界面
        private void SetToBidOpeningIfAllowUI()
        {

            // This is the waiting state while the controller decides. Clearing IsHostStart on
            // every block keeps the top bar from switching to decrypting until a fresh answer
            // flags the hosts again.
            lblDJS.Visible = false;
            lblTip.Text = "正在请求中···";
            langVal = "正在请求中···";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipWaiting", ref langVal);
            lblTip.Text = langVal;
            SetCADecryptUIEnabledWithCheckAll(false);
            foreach (CtrlDecryptGroupItem item in pnlGroup.Controls)
            {
                foreach (CtrlDecryptBlock block in item.DecryptBlockList)
                {
                    block.IsHostStart = false;
                }

            }

            isTimeDecrypt = false;
        }

        //设置开标倒计时
        private void SetToCountdownUI()
        {
            lblTip.Text = "距开始开标：";
            langVal = "距开始开标：";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipDistance", ref langVal);
            lblTip.Text = langVal;
            lblDJS.Visible = true;
            SetCADecryptUIEnabledWithCheckAll(false);

            //设置未解密控件为倒计时状态
            foreach (CtrlDecryptBlock block in fpnlUnDecrypt.Controls)
            {
                // Only blocks now in the shown group's undecrypted panel enter countdown mode, and
                // every control there is cast to CtrlDecryptBlock. OnBidOpeningApplyDone later
                // clears the flag on the blocks of all groups.
                block.IsCountDown = true;
            }

            isTimeDecrypt = false;
        }
        #endregion

        #region 对数据进行加载解析
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void LoadData(
            List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Groups must exist before blocks, because AddBlockToGroup walks pnlGroup to build
            // blocks from each group's Tag list.
            AddGroupToPanel(packBidOpeningStatusInfoList);
            AddBlockToGroup(packBidOpeningStatusInfoList);

            // Picks the first group in pnlGroup order that has any block not yet decrypted and
            // shows it. The CA group comes first when one exists, and the break stops after the
            // first match.
            foreach (Control item in pnlGroup.Controls)
            {
                if (item is CtrlDecryptGroupItem)
                {
                    CtrlDecryptGroupItem groupitem = item as CtrlDecryptGroupItem;
                    if (groupitem != null && pnlGroup.Controls.Count > 0)
                    {
                        // Used as a flag: it becomes 1 at the first block that has not succeeded,
                        // and the inner loop stops.
                        int decryptflag = 0;
                        foreach (CtrlDecryptBlock block in groupitem.DecryptBlockList)
                        {
                            if (block.Status != DecryptStatus.DecryptSucceed)
                            {
                                decryptflag++;
                                break;
                            }
                        }
                        if (decryptflag > 0)
                        {
                            currentItem = groupitem;
                            this.item_ClickGroupItemEvent(groupitem);
                            break;
                        }
                    }
                }
            }
            // When every block is already decrypted, the first group is shown. An empty pnlGroup
            // would make Controls[0] throw, so at least one group is expected.
            if (currentItem == null)
            {
                currentItem = (CtrlDecryptGroupItem)this.pnlGroup.Controls[0];
                this.item_ClickGroupItemEvent((CtrlDecryptGroupItem)this.pnlGroup.Controls[0]);
            }
            InitializeControls();
        }
        /// <summary>
        /// 添加标段分组控件到面板
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void AddGroupToPanel(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Children are split by EncMethod: "01" goes to the phone list and "02", "03" or "04"
            // to the CA list. A child with any other method gets no group.
            List<PackChildStatus> listPhone = new List<PackChildStatus>();
            List<PackChildStatus> listCA = new List<PackChildStatus>();
            //分解出子包的解密信息
            foreach (var item in packBidOpeningStatusInfoList)
            {
                if (item.StatusInfo != null)
                {
                    BidOpeningStatusInfo statusInfo = item.StatusInfo;
                    foreach (PackChildStatus packStatusInfo in statusInfo.PackChildStatusList)
                    {
                        if (packStatusInfo.EncMethod == DecryptSucceed)
                        {
                            listPhone.Add(packStatusInfo);
                        }
                        else if (packStatusInfo.EncMethod == DecryptFailed
                            || packStatusInfo.EncMethod == DecryptEnvelopeFailed
                            || packStatusInfo.EncMethod == "04")
                        {
                            listCA.Add(packStatusInfo);
                        }
                    }
                }
            }
            // countList counts tabs: one entry for the whole CA set plus one per distinct
            // CAMobilePhone+EncOrgName pair. CA children plus two phones in one organization give
            // 3.
            List<string> countList = new List<string>();
            if (listCA.Count > 0)
            {
                LoadCAGroup(listCA);
                countList.Add("CA Key解密");
            }

            foreach (PackChildStatus item in listPhone)
            {
                string key = item.CAMobilePhone + item.EncOrgName;
                if (!countList.Contains(key))
                {
                    countList.Add(key);
                }
            }
            // The tab count is passed on so that phone menu items are created only when there are
            // more than four tabs.
            LoadPhoneGroup(listPhone, countList.Count);

            // With this setting on, the group strip is 50 pixels tall instead of the designer's
            // 40.
            bool isWhoScanWhoEnc = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetIsWhoScanWhoEnc();

            if (isWhoScanWhoEnc)
            {
                this.pnlAllGroup.Height = 50;
            }

            // One tab hides the strip, which also restyles the nav through
            // pnlAllGroup_VisibleChanged. More than four tabs show the other-groups label that
            // opens cmsGroup.
            if (countList.Count == 1)
            {
                this.pnlAllGroup.Visible = false;
            }
            else if (countList.Count > 4)
            {
                this.labMore.Visible = true;
            }
            else
            {
                this.labMore.Visible = false;
            }
        }
        /// <summary>
        /// 添加标段分组控件到面板
        /// </summary>
        /// <param name="listPhone"></param>
        /// <param name="groupCount"></param>
        public void LoadPhoneGroup(List<PackChildStatus> listPhone, int groupCount)
        {
            // One tab is made per distinct CAMobilePhone+EncOrgName key, in first-seen order. The
            // Tag list, however, gathers the children that share the phone and EncOrgCode, and
            // CreateAllDecryptBlock builds blocks from it.
            List<string> countList = new List<string>();
            int i = 0;
            foreach (PackChildStatus pcs in listPhone)
            {
                string key = pcs.CAMobilePhone + pcs.EncOrgName;
                if (!countList.Contains(key))
                {
                    countList.Add(key);
                    var itemCount = listPhone.FindAll(o => o.CAMobilePhone == pcs.CAMobilePhone && o.EncOrgCode == pcs.EncOrgCode);
                    //添加句柄控件
                    CtrlDecryptGroupItem item = new CtrlDecryptGroupItem() { Name = "groupItem" + pcs.CAMobilePhone + (i++).ToString() };
                    // Phone tabs always carry EncMethod "01", which routes lRDecrypt_Click to the
                    // scan-code path.
                    item.EncMethod = DecryptSucceed;
                    item.ShowInfo = pcs.CAMobilePhone;//手机号
                    item.EncOrgName = pcs.EncOrgName;
                    item.EncOrgCode = pcs.EncOrgCode;
                    item.IdNumberMd5 = pcs.IdNumberMd5;
                    item.IdCardMD5 = pcs.IdCardMD5;
                    item.CurrentUserType = pcs.CurrentUserType;
                    item.LoginUserType = pcs.LoginUserType;
                    item.Tag = itemCount;
                    // The index is taken before the item is added, so it is one less than the
                    // item's final position; with no CA tab, the first phone tab gets -1.
                    item.CurrentIndex = pnlGroup.Controls.Count - 1;
                    item.SetGroupText();
                    item.ClickGroupItemEvent += new CtrlDecryptGroupItem.ClickGroupItemHandle(item_ClickGroupItemEvent);
                    if (pnlGroup.Controls.Count > 0)
                    {
                        // Tabs sit in one row at y = 7, starting at x = 29 and moving by width + 6
                        // per existing tab. With one tab already present, the next starts at width
                        // + 35.
                        item.Location = new Point(pnlGroup.Controls.Count * (item.Width + 6) + 29, 7);
                    }
                    else
                    {

                        item.Location = new Point(29, 7);
                    }
                    pnlGroup.Controls.Add(item);
                    // Menu items exist only when there are more than four tabs. Each Tag holds the
                    // tab's index in pnlGroup, which cmsGroup_ItemClicked scrolls to.
                    if (groupCount > 4)
                    {
                        ToolStripMenuItem it = new ToolStripMenuItem();
                        it.Text = string.Format("手机{0}扫码解密", pcs.CAMobilePhone);
                        it.Tag = pnlGroup.Controls.Count - 1;
                        this.cmsGroup.Items.Add(it);
                    }
                }
            }
        }
        /// <summary>
        /// 添加标段分组控件
        /// </summary>
        /// <param name="listCA"></param>
        public void LoadCAGroup(List<PackChildStatus> listCA)
        {
            // The CA tab takes its EncMethod from the first CA child only, and the three branches
            // differ in nothing else. It is added before any phone tab, so it sits at index 0 and
            // at (29, 7).
            if (listCA.Count > 0 && listCA[0].EncMethod == DecryptEnvelopeFailed)
            {
                //添加句柄控件
                CtrlDecryptGroupItem item = new CtrlDecryptGroupItem()
                {
                    Name = "groupItemCA",
                    EncMethod = DecryptEnvelopeFailed,
                    ShowInfo = "CA KEY解密",
                    encCertId = "CA",
                    CAMobilePhone = "CA"
                };
                item.CurrentIndex = 0;
                // Tag holds every CA child whatever its own EncMethod, and CreateAllDecryptBlock
                // matches children against that list.
                item.Tag = listCA;
                item.ClickGroupItemEvent += new CtrlDecryptGroupItem.ClickGroupItemHandle(item_ClickGroupItemEvent);
                item.Location = new Point(29, 7);
                item.SetGroupText();
                pnlGroup.Controls.Add(item);
            }
            else if (listCA.Count > 0 && listCA[0].EncMethod == "04")
            {
                //添加句柄控件
                CtrlDecryptGroupItem item = new CtrlDecryptGroupItem()
                {
                    Name = "groupItemCA",
                    EncMethod = "04",
                    ShowInfo = "CA KEY解密",
                    encCertId = "CA",
                    CAMobilePhone = "CA"
                };
                item.CurrentIndex = 0;
                item.Tag = listCA;
                item.ClickGroupItemEvent += new CtrlDecryptGroupItem.ClickGroupItemHandle(item_ClickGroupItemEvent);
                item.Location = new Point(29, 7);
                item.SetGroupText();
                pnlGroup.Controls.Add(item);
            }
            else
            {
                //添加句柄控件
                CtrlDecryptGroupItem item = new CtrlDecryptGroupItem()
                {
                    Name = "groupItemCA",
                    EncMethod = DecryptFailed,
                    ShowInfo = "CA KEY解密",
                    encCertId = "CA",
                    CAMobilePhone = "CA"
                };
                item.CurrentIndex = 0;
                item.Tag = listCA;
                item.ClickGroupItemEvent += new CtrlDecryptGroupItem.ClickGroupItemHandle(item_ClickGroupItemEvent);
                item.Location = new Point(29, 7);
                item.SetGroupText();
                pnlGroup.Controls.Add(item);
            }
            //生成pnlGroup子项右击菜单
            ToolStripMenuItem itCA = new ToolStripMenuItem();
            // Unlike the phone items, the CA menu item is added even when the other-groups label
            // stays hidden.
            itCA.Text = "CA KEY解密";
            itCA.Tag = pnlGroup.Controls.Count - 1;
            this.cmsGroup.Items.Add(itCA);

        }

        /// <summary>
        /// 弹出其他分组菜单
        /// </summary>
        private void labMore_Click(object sender, EventArgs e)
        {
            // Opens cmsGroup at the label, listing the entries built by LoadCAGroup and
            // LoadPhoneGroup.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(labMore, cmsGroup);
        }

        private void cmsGroup_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e != null && e.ClickedItem != null)
            {
                if (!string.IsNullOrEmpty(e.ClickedItem.Text))
                {
                    // Scrolling to the last tab first and then to the target keeps the target at
                    // the same position in the scroll panel each time.
                    this.pnlGroup.ScrollControlIntoView(this.pnlGroup.Controls[this.pnlGroup.Controls.Count - 1]);//保证Scroll回到原位置
                    // Tag is the tab's pnlGroup index, stored when the item was created.
                    this.pnlGroup.ScrollControlIntoView(this.pnlGroup.Controls[Convert.ToInt32(e.ClickedItem.Tag)]);
                    foreach (CtrlDecryptGroupItem item in this.pnlGroup.Controls)
                    {
                        // The group is found by matching its label text against the menu text, so
                        // only tabs whose GroupLabelText equals the item text are selected. The
                        // Tag index is used only for scrolling.
                        if (item.GroupLabelText == e.ClickedItem.Text)
                        {
                            item_ClickGroupItemEvent(item);
                        }
                    }
                }
            }
        }

        private void item_ClickGroupItemEvent(CtrlDecryptGroupItem item)
        {
            // Switching groups rebuilds both flow panels from the group's DecryptBlockList.
            // Controls.Clear removes the blocks without disposing them, so they can be added
            // again.
            currentItem = item;
            //清空右侧数据面板
            fpnlDecrypt.Controls.Clear();
            fpnlUnDecrypt.Controls.Clear();
            SetGroupControlByState(item);
            foreach (CtrlDecryptBlock block in item.DecryptBlockList)
            {
                // Each succeeded block added here raises fpnlDecrypt.ControlAdded, which flashes
                // the decrypted tab while the undecrypted panel is visible.
                AddPackBlockToPanel(block);
            }
            // This check spans all groups, not just the one just selected.
            if (IsHasUnDecryptBlock())
            {
                ShowUnDecryptCtrl();
            }
            currentMode = item.CurrentMode;
            SetGroupMode(item);
            RefreshCountInfo();
        }

        /// <summary>
        /// 设置分组显示属性
        /// </summary>
        public void SetGroupMode(CtrlDecryptGroupItem item)
        {
            // The item argument is not read; the tip follows currentItem, which the caller has
            // already set.
            SetToBidOpeningUI();
        }


        /// <summary>
        /// 添加标段控件到分组中
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void AddBlockToGroup(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            // Runs once per group after AddGroupToPanel. A group whose Tag is not a
            // PackChildStatus list gets no blocks.
            foreach (Control item in pnlGroup.Controls)
            {
                if (item is CtrlDecryptGroupItem)
                {
                    CtrlDecryptGroupItem groupItem = item as CtrlDecryptGroupItem;
                    if (groupItem != null)
                    {
                        CreateAllDecryptBlock(packBidOpeningStatusInfoList, groupItem);
                    }

                }
            }
        }

        /// <summary>
        /// 添加标段控件到分组中
        /// </summary>
        /// <param name="packBidOpeningStatusInfoList"></param>
        public void CreateAllDecryptBlock(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList, CtrlDecryptGroupItem groupItem)
        {
            // A child produces a block whenever it matches an entry in the group's list on
            // EncMethod, BidType, CAMobilePhone and EncCertId; organization fields are not
            // compared. Children are visited per pack in BidType order, which sets the block
            // order.
            if (groupItem.Tag != null)
            {
                List<PackChildStatus> packChildStatusList = groupItem.Tag as List<PackChildStatus>;
                if (packChildStatusList != null)
                {
                    foreach (PackBidOpeningStatusController packStatusInfo in packBidOpeningStatusInfoList)
                    {
                        if (packStatusInfo.StatusInfo == null)
                        {
                            continue;
                        }
                        var orderbyList = packStatusInfo.StatusInfo.PackChildStatusList.OrderBy(c => c.BidType);
                        foreach (PackChildStatus packStatusInfo2 in orderbyList)
                        {
                            PackChildStatus packChildStatus = packChildStatusList.Find(
                                (PackChildStatus o) => { return o.EncMethod == packStatusInfo2.EncMethod && o.BidType == packStatusInfo2.BidType && o.CAMobilePhone == packStatusInfo2.CAMobilePhone && o.EncCertId == packStatusInfo2.EncCertId; }
                            );
                            if (packChildStatus != null)
                            {
                                // Each block is bound to its pack controller and child status, and
                                // its events drive this container. Registering the block on the
                                // controller lets bid-opening and status changes reach it.
                                CtrlDecryptBlock block = new CtrlDecryptBlock(packStatusInfo, packStatusInfo2);
                                block.CheckedChangedEvent += new CtrlDecryptBlock.CheckedChangedDelegate(block_CheckedChangedEvent);
                                block.RetryDecryptEvent += new CtrlDecryptBlock.CheckedChangedDelegate(block_RetryDecrypt);
                                block.FileDecryptFailed += new EventHandler(block_DecryptFailed);
                                block.FileDecryptSuccess += new EventHandler(block_DecryptSuccess);
                                block.FileDecrypting += new EventHandler(block_Decrypting);
                                block.BidOpeningOver += new EventHandler(block_BidOpeningOver);
                                block.FileDecryptStart += new EventHandler(block_FileDecryptStart);
                                groupItem.DecryptBlockList.Add(block);

                                //用于状态改变
                                packStatusInfo.SetBidOpeningHandler(block);
                                packStatusInfo.SetStatusChangeHandler(block);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// 主持人已经开启解密倒计时，避免客户端主持人断掉了
        /// </summary>
        void block_FileDecryptStart(object sender, EventArgs e)
        {
            // Takes the same UI path as an allowed apply answer, but sets no IsHostStart here. The
            // top bar therefore switches only if some block already has that flag.
            this.Invoke(new MethodInvoker(() =>
            {
                LogHelper.WriteLog("已允许开标解密");
                RefreshCountInfo();
                cboxSelectAll.Checked = true;
                //修改成开标中的UI
                SetToBidOpeningUI();
            }));
        }

        public void SetGroupControlByState(CtrlDecryptGroupItem item)
        {
            // Highlights the chosen tab and turns every other tab off. Tabs are told apart by
            // Name, which the index suffix keeps distinct among phone tabs.
            item.SetControlByState(true);
            foreach (Control c in pnlGroup.Controls)
            {
                if (c.Name != item.Name)
                {
                    if (c is CtrlDecryptGroupItem)
                    {
                        CtrlDecryptGroupItem g = c as CtrlDecryptGroupItem;
                        g.SetControlByState(false);
                    }
                }
            }
        }

        private void AddPackBlockToPanel(CtrlDecryptBlock block)
        {
            // Every status other than DecryptSucceed counts as pending, including failed and
            // in-progress blocks.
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

        #region 子控件的解密处理
        void block_BidOpeningOver(object sender, EventArgs e)
        {
            // Checks every block in all groups. When all report that opening is over, the end UI
            // replaces the tip and hides the button.
            if (pnlUnDecrptyContent.Controls.Count > 0)
                CheckAllBidOpeningIsDone();
        }

        private void block_Decrypting(object sender, EventArgs e)
        {
            // During a batch run the flags belong to the run, so only a single decryption marks
            // the container busy here.
            if (!isBatchbidOpening)
                isInDecryptStatus = true;

            SetCADecryptUIEnabled(false);
            RefreshCountInfo();
        }

        private void block_DecryptSuccess(object sender, EventArgs e)
        {
            // This event can arrive off the UI thread, so the panel changes run through Invoke.
            this.Invoke(new MethodInvoker(() =>
            {
                if (!isBatchbidOpening)
                    isInDecryptStatus = false;
                CtrlDecryptBlock block = sender as CtrlDecryptBlock;
                Comm.Library.Log.LogHelper.WriteLog(block.packBidOpeningStatusController.PackInfo.PackName + " block_DecryptSuccess");
                // In WinForms, adding a control to another collection removes it from its old
                // parent, so the block leaves fpnlUnDecrypt here. Counts refresh only when the
                // block actually moved.
                if (!fpnlDecrypt.Controls.Contains(block))
                {
                    fpnlDecrypt.Controls.Add(block);
                    RefreshCountInfo();
                }
                // With nothing pending in any group, the done UI takes over. Otherwise the button
                // is enabled again for the next single decryption, but not inside a batch run.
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
                IsHaveUnDecryptBlock();
            }));
        }

        /// <summary>
        /// Hides the decrypt button when no block left in the undecrypted panel has a status that
        /// Consts.IsHaveUnDecrypt accepts. It sets the finished tip when no group has pending
        /// blocks, and returns nothing.
        /// </summary>
        private void IsHaveUnDecryptBlock()
        {
            bool isHave = false;
            foreach (CtrlDecryptBlock block in fpnlUnDecrypt.Controls)
            {
                if (Consts.IsHaveUnDecrypt(block.Status))
                {
                    isHave = true;
                    break;
                }
            }
            if (!isHave)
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
        private void block_DecryptFailed(object sender, EventArgs e)
        {
            // Outside a batch run, a failure ends the busy state and lets the user retry through
            // the button.
            if (!isBatchbidOpening)
            {
                isInDecryptStatus = false;
                SetCADecryptUIEnabled(true);
            }
            RefreshCountInfo();

        }
        private void block_RetryDecrypt()
        {
            // Unlike the other block events, a retry sets the busy flag even during a batch run.
            isInDecryptStatus = true;
            SetCADecryptUIEnabled(false);
        }

        /// <summary>
        /// 更新所有的CheckBox控件状态
        /// </summary>
        private void UpdateAllCheckBoxCtrlStatus()
        {

            bool enable = AllPackBlockIsSelected();

            // The handler is detached so that setting Checked here does not push the new state
            // back onto every block and overwrite a partial selection.
            cboxSelectAll.CheckedChanged -= new EventHandler(cboxSelectAll_CheckedChanged);
            cboxSelectAll.Checked = enable;
            cboxSelectAll.CheckedChanged += new EventHandler(cboxSelectAll_CheckedChanged);

            // The done and exception callbacks call this after clearing the batch flag, and this
            // call is what enables the button again.
            SetCADecryptUIEnabled(HasPackBlockSelected());
        }

        /// <summary>
        /// 判断是否全部选择
        /// </summary>
        private bool AllPackBlockIsSelected()
        {
            // Blocks without a checkbox are ignored, and an empty panel counts as all selected.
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
        /// 判断是否有选择的项
        /// </summary>
        private bool HasPackBlockSelected()
        {
            // Only checkable blocks that are checked count, and an empty panel gives false.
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
        /// 判断是否有CheckBox控件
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

        void block_CheckedChangedEvent()
        {
            // Check changes during a run are ignored, so select-all and the button stay locked.
            if (!isBatchbidOpening && !isInDecryptStatus)
            {
                UpdateAllCheckBoxCtrlStatus();
                cboxSelectAll.Enabled = true;
            }
        }

        private void cboxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Every block in the undecrypted panel gets the new IsChecked value, with or without a
            // checkbox. The button follows the box unless a batch run is active.
            foreach (CtrlDecryptBlock block in fpnlUnDecrypt.Controls)
            {
                block.IsChecked = cboxSelectAll.Checked;
            }
            SetCADecryptUIEnabled(cboxSelectAll.Checked);
            cboxSelectAll.Enabled = true;
        }

        private void lRDecrypt_Click(object sender, EventArgs e)
        {
            // The reachability probe blocks the UI thread until the TCP connect succeeds or fails.
            if (!CheckIsNetWorking())
            {
                langVal = "您的网络已断开，请检查网络后再试";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_NetWorkdisConnected", ref langVal);
                FrmMessageBox.FrmMessage.ShowModal(langVal);
                return;
            }
            if (!HasPackBlockSelected())
            {
                langVal = "请选择要解密的项！";
                Consts.GetLangHelperInstance().GetValueByKey("MsgBox_PlaceSelect", ref langVal);
                FrmMessageBox.FrmMessage.ShowModal(langVal);
                return;
            }
            // Phone groups ("01") take the scan-code path and CA groups ("02", "03", "04") take
            // the controller path. Any other EncMethod leads to nothing.
            if (currentItem != null && currentItem.EncMethod == DecryptSucceed)
            {
                DecPackInfoStageIdBidTypeList _DecPackInfoStageIdBidTypeList = new DecPackInfoStageIdBidTypeList();
                _DecPackInfoStageIdBidTypeList._packStageIdBidTypeList = new List<DecPackInfoStageIdBidType>();
                // Each checked block contributes its BidType and its pack's StageId. It is marked
                // Decrypting before the request so that a refused start can find and reset it.
                foreach (CtrlDecryptBlock _block in fpnlUnDecrypt.Controls)
                {
                    if (_block.IsChecked)
                    {
                        DecPackInfoStageIdBidType _packInfoStageIdBidType = new DecPackInfoStageIdBidType();
                        _packInfoStageIdBidType.BidType = _block.PackChildStatusInfo.BidType;
                        _packInfoStageIdBidType.StageId = _block.packBidOpeningStatusController.PackInfo.StageId;
                        _block.Status = DecryptStatus.Decrypting;
                        _block.IsDecrypting = true;
                        _DecPackInfoStageIdBidTypeList._packStageIdBidTypeList.Add(_packInfoStageIdBidType);

                    }
                }
                // The pairs go out as a JSON array, together with tender context from Consts and
                // the current group's identity fields.
                string _packStageIdBidTypeList = JsonResolveTool.Serialize(_DecPackInfoStageIdBidTypeList._packStageIdBidTypeList);
                if (SweepCodeDecryptController.StartSweepCodeDecrypt(
                this,
                Consts.BidOpeningStageType,
                   Consts.TenderNo,
                   Consts.TenderNoNumber,
                 Consts.StageType,
                _packStageIdBidTypeList,
                  currentItem.EncOrgCode,
                     currentItem.CurrentUserType,
                     currentItem.IdNumberMd5,
                     currentItem.LoginUserType,
                     currentItem.IdCardMD5))
                {
                    // On acceptance, the flags are set and the checked blocks get the
                    // waiting-for-server text with code "05". The direct call to
                    // CtrlDecryptContainer_OnDecryptBidFilesDone then clears both flags and
                    // enables the controls at once, since Invoke on the UI thread runs the
                    // delegate synchronously.
                    SetCADecryptUIEnabledWithCheckAll(false);

                    isInDecryptStatus = true;
                    isBatchbidOpening = true;

                    foreach (Control item in fpnlUnDecrypt.Controls)
                    {
                        if (item is CtrlDecryptBlock)
                        {
                            CtrlDecryptBlock block = item as CtrlDecryptBlock;
                            if (block.IsChecked)
                            {
                                //设置选中状态解密中
                                block.Status = DecryptStatus.Decrypting;
                                block.IsDecrypting = true;
                                //修改文件文本提示
                                block.packBidOpeningStatusController.DoBidOpeningStatusChange("正在等待服务器解密",
                                     "05",
                                     block.PackChildStatusInfo.BidType);
                            }
                        }
                    }

                    CtrlDecryptContainer_OnDecryptBidFilesDone(null, null);
                }
                else
                {
                    // On refusal, every block still in Decrypting goes back to UnDecrypt, not only
                    // the ones this click marked.
                    foreach (Control item in fpnlUnDecrypt.Controls)
                    {
                        if (item is CtrlDecryptBlock)
                        {
                            CtrlDecryptBlock block = item as CtrlDecryptBlock;
                            if (block.Status == DecryptStatus.Decrypting)
                            {
                                block.Status = DecryptStatus.UnDecrypt;
                            }
                        }
                    }
                }

            }
            else if (currentItem != null && (currentItem.EncMethod == DecryptFailed || currentItem.EncMethod == DecryptEnvelopeFailed || currentItem.EncMethod == "04"))
            //CA解密
            {
                List<PackChildDecryptInfo> packChildDecryptList = new List<PackChildDecryptInfo>();
                // Checked blocks become WaitDecrypt and are kept in decryptCtrlBlockList so they
                // can be restored if the run is refused.
                decryptCtrlBlockList.Clear();
                foreach (Control item in fpnlUnDecrypt.Controls)
                {
                    if (item is CtrlDecryptBlock)
                    {
                        //获取到选择的解压包文件
                        CtrlDecryptBlock block = item as CtrlDecryptBlock;
                        if (block.IsChecked)
                        {
                            PackChildDecryptInfo packChildDecryptInfo = new PackChildDecryptInfo();
                            packChildDecryptInfo.packBidOpeningStatusController = block.packBidOpeningStatusController;
                            packChildDecryptInfo.packChildStatus = block.PackChildStatusInfo;
                            packChildDecryptList.Add(packChildDecryptInfo);
                            decryptCtrlBlockList.Add((CtrlDecryptBlock)item);
                            //设置选中状态等待解密
                            block.Status = DecryptStatus.WaitDecrypt;
                        }
                    }
                }

                SetCADecryptUIEnabledWithCheckAll(false);

                // The selected list travels as the work item's state argument and is read back as
                // obj. The two flags are set on the UI thread before the work is queued.
                isInDecryptStatus = true;
                isBatchbidOpening = true;
                ThreadPool.QueueUserWorkItem((obj) =>
                {
                    // Removing before adding leaves exactly one subscription per handler, however
                    // many times the button is clicked.
                    DecryptBidFileController.Instance().OnDecryptBidFilesDone -= new EventHandler(CtrlDecryptContainer_OnDecryptBidFilesDone);
                    DecryptBidFileController.Instance().OnDecryptBidFilesException -= new DecryptBidFileController.DecryptBidFilesExceptionDelegate(CtrlDecryptContainer_OnDecryptBidFilesException);
                    DecryptBidFileController.Instance().OnDecryptBidFilesDone += new EventHandler(CtrlDecryptContainer_OnDecryptBidFilesDone);
                    DecryptBidFileController.Instance().OnDecryptBidFilesException += new DecryptBidFileController.DecryptBidFilesExceptionDelegate(CtrlDecryptContainer_OnDecryptBidFilesException);
                    DecryptBidFileController.Instance().AsyncDecryptBidFile(obj as List<PackChildDecryptInfo>);
                }, packChildDecryptList);

            }
        }
        private void CtrlDecryptContainer_OnDecryptBidFilesException(object sender, Exception ex)
        {
            // Skipped when the control has no window handle, since Invoke would throw. The button
            // part of SetCADecryptUIEnabledWithCheckAll does nothing while the batch flag is still
            // set, so UpdateAllCheckBoxCtrlStatus, called after the flags are cleared, restores
            // it.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetCADecryptUIEnabledWithCheckAll(true);
                    HandleExceptionAndRestoreUI(ex);
                    isBatchbidOpening = false;
                    isInDecryptStatus = false; UpdateAllCheckBoxCtrlStatus();

                }));
            }
        }

        /// <summary>
        /// Error type "11" silently resets the last CA run's blocks to UnDecrypt. Type "12" first
        /// shows the message modally and then resets them. Any other type leaves the statuses as
        /// the controller set them.
        /// </summary>
        private void HandleExceptionAndRestoreUI(Exception ex)
        {
            //如果是拒绝解密，则需恢复UI到拒绝状态
            if (BidOpeningExceptionHelper.GetErrorType(ex) == "11")
            {
                foreach (CtrlDecryptBlock item in decryptCtrlBlockList)
                {
                    item.Status = DecryptStatus.UnDecrypt;
                }
            }

            if (BidOpeningExceptionHelper.GetErrorType(ex) == "12")
            {
                FrmMessageBox.FrmMessage.ShowModal(ex.Message);
                foreach (CtrlDecryptBlock item in decryptCtrlBlockList)
                {
                    item.Status = DecryptStatus.UnDecrypt;
                }
            }

        }

        private void CtrlDecryptContainer_OnDecryptBidFilesDone(object sender, EventArgs e)
        {
            // Same restoration as the exception path, without status resets. The counts are
            // refreshed last so they match the final panel contents.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetCADecryptUIEnabledWithCheckAll(true);
                    isBatchbidOpening = false;
                    isInDecryptStatus = false;
                    UpdateAllCheckBoxCtrlStatus();
                    this.RefreshCountInfo();
                }));
            }
        }
        /// <summary>
        /// Labels removed by RefreshCountInfo; each must still have a parent when it is removed.
        /// </summary>
        List<Label> _theCountLabelList = new List<Label>();

        private void RefreshCountInfo()
        {
            // Old labels are taken off their parents before the tab counts are recomputed.
            foreach (Label item in this._theCountLabelList)
            {
                item.Parent.Controls.Remove(item);
            }
            this._theCountLabelList.Clear();
            ShowUnDecryptCount();
            ShowDecryptCount();
        }

        /// <summary>
        /// Only totalCount, the panel's child count, comes from the panel's content.
        /// DecryptSucceedCount equals it for fpnlDecrypt, and every other output stays 0.
        /// </summary>
        private void GetCount(FlowLayoutPanel fpnl,
            out int totalCount,
           out int unOpenCount,
           out int unSignedCount,
           out int unDecryptCount,
           out int waitDecryptCount,
           out int decryptingCount,
           out int decryptFailedCount,
           out int DecryptSucceedCount,
           out int unStartDecryptCount)
        {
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
                foreach (CtrlDecryptBlock item in fpnl.Controls)
                {
                    DecryptSucceedCount += 1;
                }
        }

        /// <summary>
        /// 显示未解密数量
        /// </summary>
        private void ShowUnDecryptCount()
        {
            int totalCount;
            int waitDecryptCount;
            int unOpenCount;
            int unSignedCount;
            int unDecryptCount;
            int decryptingCount;
            int decryptFailedCount;
            int DecryptSucceedCount;
            int unStartDecryptCount;
            GetCount(fpnlUnDecrypt, out totalCount, out unOpenCount, out unSignedCount, out unDecryptCount, out waitDecryptCount, out decryptingCount, out decryptFailedCount, out  DecryptSucceedCount, out  unStartDecryptCount);
            // Only the total is shown, so the tab number equals the number of blocks in the
            // current group's undecrypted panel.
            this.btnUnDecrptyContent.TotalNumber = totalCount.ToString();
        }
        /// <summary>
        /// 显示已解密数量
        /// </summary>
        private void ShowDecryptCount()
        {
            int totalCount;
            int waitDecryptCount;
            int unOpenCount;
            int unSignedCount;
            int unDecryptCount;
            int decryptingCount;
            int decryptFailedCount;
            int DecryptSucceedCount;
            int unStartDecryptCount;
            GetCount(fpnlDecrypt, out totalCount, out unOpenCount, out unSignedCount, out unDecryptCount, out waitDecryptCount, out decryptingCount, out decryptFailedCount, out  DecryptSucceedCount, out  unStartDecryptCount);
            this.btnDecrptyContent.TotalNumber = totalCount.ToString();
        }

        #endregion

        #region 网络通讯检查

        //检查当前的网络状态是否链接
        public bool CheckIsNetWorking()
        {
            // Returns true only if a TCP connection to the configured service host and port opens,
            // and the connection is closed right away. An empty URL gives false; a malformed URL
            // or refused connection throws inside the try, is logged and gives false.
            try
            {
                string url = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();

                if (string.IsNullOrEmpty(url))
                {
                    return false;
                }

                // A URL without an explicit port uses its scheme's default, for example 80 for
                // http.
                Uri uri = new Uri(url);
                using (TcpClient client = new TcpClient(uri.Host, uri.Port))
                {
                    if (client.Connected)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("客户端检测网络状态失败。", ex);
                return false;
            }
        }

        #endregion

        #region 获取数据
        /// <summary>
        /// 判断是否还有未解密项
        /// </summary>
        private bool IsHasUnDecryptBlock()
        {
            // Counts groups that have at least one block not yet succeeded, stopping each group at
            // its first such block. Any such group, in any tab, makes the result true.
            int unDecryptnum = 0;
            foreach (CtrlDecryptGroupItem item in pnlGroup.Controls)
            {
                foreach (CtrlDecryptBlock block in item.DecryptBlockList)
                {
                    if (block.Status != DecryptStatus.DecryptSucceed)
                    {
                        unDecryptnum++;
                        break;
                    }
                }

            }
            if (unDecryptnum > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion  获取数据

        #region 事件

        /// <summary>
        /// Tick counter for the decrypted-tab flash, reset to 0 each time a block is added.
        /// </summary>
        int ti = 0;
        private void fpnlDecrypt_ControlAdded(object sender, ControlEventArgs e)
        {
            // Flashes only while the undecrypted list is on screen, where the user cannot see the
            // block arrive. The 200 ms interval replaces the designer's 300 ms.
            if (fpnlUnDecrypt.Visible)
            {
                ti = 0;
                this.timer1.Interval = 200;
                this.timer1.Enabled = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (btnDecrptyContent.StyleMode == control.ModeEnum.UnderLine)
            {
                // Even ticks paint the highlight and odd ticks the base colour, with separate
                // palettes for the UnderLine and NoHaveLine styles.
                if (ti % 2 == 0)
                {
                    btnDecrptyContent.BackColor = Color.FromArgb(251, 217, 157);
                }
                else
                {
                    btnDecrptyContent.BackColor = Color.FromArgb(242, 243, 248);
                }
            }
            else
            {
                if (ti % 2 == 0)
                {
                    btnDecrptyContent.BackColor = Color.FromArgb(0, 135, 255);
                }
                else
                {
                    btnDecrptyContent.BackColor = Color.FromArgb(205, 223, 235);
                }
            }
            // At ti = 6 the highlight is painted and at once replaced by the resting colour, so
            // the flash spans seven ticks, about 1.4 s. In UnderLine mode both resting branches
            // use the same grey.
            if (ti >= 6)
            {
                timer1.Enabled = false;
                if (btnDecrptyContent.StyleMode == control.ModeEnum.UnderLine)
                {
                    if (btnDecrptyContent.IsSelected)
                    {
                        btnDecrptyContent.BackColor = Color.FromArgb(241, 241, 241);
                    }
                    else
                    {
                        btnDecrptyContent.BackColor = Color.FromArgb(241, 241, 241);
                    }
                }
                else
                {
                    if (btnDecrptyContent.IsSelected)
                    {
                        btnDecrptyContent.BackColor = Color.FromArgb(0, 135, 255);
                    }
                    else
                    {
                        btnDecrptyContent.BackColor = Color.FromArgb(205, 223, 235);
                    }
                }
            }
            ti++;

        }

        private void btnUnDecrptyContent_ButtonClick(object sender, EventArgs e)
        {
            btnUnDecrptyContent.IsSelected = true;
            btnDecrptyContent.IsSelected = false;
            pnlUnDecrptyContent.Visible = true;
            pnlDecrptyContent.Visible = false;
            ctrlDecrptyEmpty.Visible = false;

            ctrlUnDecrptyEmpty.Visible = false;
            // The placeholder shows when no group has pending blocks, or when the shown group's
            // undecrypted panel is empty even though other groups still have work.
            if (!IsHasUnDecryptBlock())
            {
                pnlUnDecrptyContent.Visible = false;
                cboxSelectAll.Visible = false;
                ctrlUnDecrptyEmpty.Visible = true;
            }
            else
            {
                if (fpnlUnDecrypt.Controls.Count > 0)
                {
                    cboxSelectAll.Visible = true;
                    ctrlUnDecrptyEmpty.Visible = false;
                }
                else
                {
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
            // An empty decrypted panel is replaced by its placeholder.
            if (fpnlDecrypt.Controls.Count > 0)
            {
                ctrlDecrptyEmpty.Visible = false;
            }
            else
            {
                pnlDecrptyContent.Visible = false;
                ctrlDecrptyEmpty.Visible = true;
            }
        }

        private void pnlAllGroup_VisibleChanged(object sender, EventArgs e)
        {
            // The strip is hidden when there is only one tab; the nav then drops the underline
            // style and shows labLine2 as its bottom border.
            if (this.pnlAllGroup.Visible)
            {
                this.btnUnDecrptyContent.StyleMode = control.ModeEnum.UnderLine;
                this.btnDecrptyContent.StyleMode = control.ModeEnum.UnderLine;
                this.pnlNav.BackColor = Color.FromArgb(241, 241, 241);
                this.labLine2.Visible = false;
            }
            else
            {
                this.btnUnDecrptyContent.StyleMode = control.ModeEnum.NoHaveLine;
                this.btnDecrptyContent.StyleMode = control.ModeEnum.NoHaveLine;
                this.pnlNav.BackColor = Color.FromArgb(238, 244, 248);
                this.labLine2.Visible = true;
            }
        }
        private void CtrlDecryptContainer_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks panTop (tip, countdown and decrypt button) at y = 0, the group strip at 60 and
        /// the nav tabs with select-all at 100. Four Fill-docked views overlap at 140, so
        /// visibility alone decides whether a flow panel or an empty placeholder shows. timerDJS
        /// ticks once per second.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDecryptContainer));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlSignContrls = new System.Windows.Forms.Panel();
            this.ctrlDecrptyEmpty = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock();
            this.ctrlUnDecrptyEmpty = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock();
            this.pnlDecrptyContent = new System.Windows.Forms.Panel();
            this.fpnlDecrypt = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlUnDecrptyContent = new System.Windows.Forms.Panel();
            this.fpnlUnDecrypt = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlNav = new System.Windows.Forms.Panel();
            this.labLine2 = new System.Windows.Forms.Label();
            this.btnDecrptyContent = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate();
            this.btnUnDecrptyContent = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate();
            this.cboxSelectAll = new System.Windows.Forms.CheckBox();
            this.pnlAllGroup = new System.Windows.Forms.Panel();
            this.pnlGroup = new WELRITEC.BatchPacksBidOpeningV4.View.Controls.PanelScroll();
            this.labMore = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panTop = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblDJS = new System.Windows.Forms.Label();
            this.lRDecrypt = new Comm.Controls.VCL.LabelRound();
            this.timerDJS = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmsGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlSignContrls.SuspendLayout();
            this.pnlDecrptyContent.SuspendLayout();
            this.pnlUnDecrptyContent.SuspendLayout();
            this.pnlNav.SuspendLayout();
            this.pnlAllGroup.SuspendLayout();
            this.panTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSignContrls
            // 
            this.pnlSignContrls.BackColor = System.Drawing.Color.White;
            this.pnlSignContrls.Controls.Add(this.ctrlDecrptyEmpty);
            this.pnlSignContrls.Controls.Add(this.ctrlUnDecrptyEmpty);
            this.pnlSignContrls.Controls.Add(this.pnlDecrptyContent);
            this.pnlSignContrls.Controls.Add(this.pnlUnDecrptyContent);
            this.pnlSignContrls.Controls.Add(this.pnlNav);
            this.pnlSignContrls.Controls.Add(this.pnlAllGroup);
            this.pnlSignContrls.Controls.Add(this.panTop);
            this.pnlSignContrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignContrls.Location = new System.Drawing.Point(0, 0);
            this.pnlSignContrls.Name = "pnlSignContrls";
            this.pnlSignContrls.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.TabIndex = 10;
            // 
            // ctrlDecrptyEmpty
            // 
            this.ctrlDecrptyEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDecrptyEmpty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlDecrptyEmpty.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlDecrptyEmpty.Location = new System.Drawing.Point(0, 140);
            this.ctrlDecrptyEmpty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlDecrptyEmpty.Name = "ctrlDecrptyEmpty";
            this.ctrlDecrptyEmpty.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlDecrptyEmpty.PicImage")));
            this.ctrlDecrptyEmpty.Size = new System.Drawing.Size(846, 293);
            this.ctrlDecrptyEmpty.TabIndex = 0;
            this.ctrlDecrptyEmpty.TipText = "您还没有进行解密，请尽快进行解密。";
            // 
            // ctrlUnDecrptyEmpty
            // 
            this.ctrlUnDecrptyEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlUnDecrptyEmpty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlUnDecrptyEmpty.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlUnDecrptyEmpty.Location = new System.Drawing.Point(0, 140);
            this.ctrlUnDecrptyEmpty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlUnDecrptyEmpty.Name = "ctrlUnDecrptyEmpty";
            this.ctrlUnDecrptyEmpty.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlUnDecrptyEmpty.PicImage")));
            this.ctrlUnDecrptyEmpty.Size = new System.Drawing.Size(846, 293);
            this.ctrlUnDecrptyEmpty.TabIndex = 14;
            this.ctrlUnDecrptyEmpty.TipText = "本分组没有需要解密的标段了";
            // 
            // pnlDecrptyContent
            // 
            this.pnlDecrptyContent.BackColor = System.Drawing.Color.NavajoWhite;
            this.pnlDecrptyContent.Controls.Add(this.fpnlDecrypt);
            this.pnlDecrptyContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDecrptyContent.Location = new System.Drawing.Point(0, 140);
            this.pnlDecrptyContent.Name = "pnlDecrptyContent";
            this.pnlDecrptyContent.Size = new System.Drawing.Size(846, 293);
            this.pnlDecrptyContent.TabIndex = 10;
            // 
            // fpnlDecrypt
            // 
            this.fpnlDecrypt.AutoScroll = true;
            this.fpnlDecrypt.BackColor = System.Drawing.Color.White;
            this.fpnlDecrypt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlDecrypt.Location = new System.Drawing.Point(0, 0);
            this.fpnlDecrypt.Name = "fpnlDecrypt";
            this.fpnlDecrypt.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlDecrypt.Size = new System.Drawing.Size(846, 293);
            this.fpnlDecrypt.TabIndex = 1;
            this.fpnlDecrypt.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.fpnlDecrypt_ControlAdded);
            // 
            // pnlUnDecrptyContent
            // 
            this.pnlUnDecrptyContent.BackColor = System.Drawing.Color.MistyRose;
            this.pnlUnDecrptyContent.Controls.Add(this.fpnlUnDecrypt);
            this.pnlUnDecrptyContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUnDecrptyContent.Location = new System.Drawing.Point(0, 140);
            this.pnlUnDecrptyContent.Name = "pnlUnDecrptyContent";
            this.pnlUnDecrptyContent.Size = new System.Drawing.Size(846, 293);
            this.pnlUnDecrptyContent.TabIndex = 13;
            // 
            // fpnlUnDecrypt
            // 
            this.fpnlUnDecrypt.AutoScroll = true;
            this.fpnlUnDecrypt.BackColor = System.Drawing.Color.White;
            this.fpnlUnDecrypt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlUnDecrypt.Location = new System.Drawing.Point(0, 0);
            this.fpnlUnDecrypt.Name = "fpnlUnDecrypt";
            this.fpnlUnDecrypt.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlUnDecrypt.Size = new System.Drawing.Size(846, 293);
            this.fpnlUnDecrypt.TabIndex = 1;
            // 
            // pnlNav
            // 
            this.pnlNav.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.pnlNav.Controls.Add(this.labLine2);
            this.pnlNav.Controls.Add(this.btnDecrptyContent);
            this.pnlNav.Controls.Add(this.btnUnDecrptyContent);
            this.pnlNav.Controls.Add(this.cboxSelectAll);
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNav.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlNav.Location = new System.Drawing.Point(0, 100);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Size = new System.Drawing.Size(846, 40);
            this.pnlNav.TabIndex = 12;
            // 
            // labLine2
            // 
            this.labLine2.BackColor = System.Drawing.Color.FromArgb(27, 132, 223);
            this.labLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labLine2.Location = new System.Drawing.Point(0, 37);
            this.labLine2.Name = "labLine2";
            this.labLine2.Size = new System.Drawing.Size(846, 3);
            this.labLine2.TabIndex = 12;
            this.labLine2.Visible = false;
            // 
            // btnDecrptyContent
            // 
            this.btnDecrptyContent.BackColor = System.Drawing.Color.FromArgb(205, 223, 235);
            this.btnDecrptyContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecrptyContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDecrptyContent.IsSelected = false;
            this.btnDecrptyContent.Location = new System.Drawing.Point(140, 7);
            this.btnDecrptyContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDecrptyContent.Name = "btnDecrptyContent";
            this.btnDecrptyContent.Size = new System.Drawing.Size(104, 30);
            this.btnDecrptyContent.StyleMode = WELRITEC.BatchPacksBidOpeningV4.View.control.ModeEnum.UnderLine;
            this.btnDecrptyContent.TabIndex = 8;
            this.btnDecrptyContent.TitleText = "已解密";
            this.btnDecrptyContent.TotalNumber = "0";
            this.btnDecrptyContent.ButtonClick += new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate.ButtonClickHandle(this.btnDecrptyContent_ButtonClick);
            // 
            // btnUnDecrptyContent
            // 
            this.btnUnDecrptyContent.BackColor = System.Drawing.Color.FromArgb(205, 223, 235);
            this.btnUnDecrptyContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnDecrptyContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnUnDecrptyContent.IsSelected = false;
            this.btnUnDecrptyContent.Location = new System.Drawing.Point(29, 7);
            this.btnUnDecrptyContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUnDecrptyContent.Name = "btnUnDecrptyContent";
            this.btnUnDecrptyContent.Size = new System.Drawing.Size(104, 30);
            this.btnUnDecrptyContent.StyleMode = WELRITEC.BatchPacksBidOpeningV4.View.control.ModeEnum.UnderLine;
            this.btnUnDecrptyContent.TabIndex = 7;
            this.btnUnDecrptyContent.TitleText = "未解密";
            this.btnUnDecrptyContent.TotalNumber = "0";
            this.btnUnDecrptyContent.ButtonClick += new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate.ButtonClickHandle(this.btnUnDecrptyContent_ButtonClick);
            // 
            // cboxSelectAll
            // 
            this.cboxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboxSelectAll.AutoSize = true;
            this.cboxSelectAll.Checked = true;
            this.cboxSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cboxSelectAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboxSelectAll.Location = new System.Drawing.Point(781, 9);
            this.cboxSelectAll.Name = "cboxSelectAll";
            this.cboxSelectAll.Size = new System.Drawing.Size(57, 23);
            this.cboxSelectAll.TabIndex = 6;
            this.cboxSelectAll.Text = "全选";
            this.cboxSelectAll.UseVisualStyleBackColor = true;
            this.cboxSelectAll.CheckedChanged += new System.EventHandler(this.cboxSelectAll_CheckedChanged);
            // 
            // pnlAllGroup
            // 
            this.pnlAllGroup.Controls.Add(this.pnlGroup);
            this.pnlAllGroup.Controls.Add(this.labMore);
            this.pnlAllGroup.Controls.Add(this.label1);
            this.pnlAllGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllGroup.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAllGroup.Location = new System.Drawing.Point(0, 60);
            this.pnlAllGroup.Name = "pnlAllGroup";
            this.pnlAllGroup.Size = new System.Drawing.Size(846, 40);
            this.pnlAllGroup.TabIndex = 4;
            this.pnlAllGroup.VisibleChanged += new System.EventHandler(this.pnlAllGroup_VisibleChanged);
            // 
            // pnlGroup
            // 
            this.pnlGroup.AutoScroll = true;
            this.pnlGroup.BackColor = System.Drawing.Color.FromArgb(238, 244, 248);
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlGroup.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroup.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(741, 37);
            this.pnlGroup.TabIndex = 0;
            // 
            // labMore
            // 
            this.labMore.AutoEllipsis = true;
            this.labMore.BackColor = System.Drawing.Color.FromArgb(238, 244, 248);
            this.labMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labMore.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labMore.Location = new System.Drawing.Point(741, 0);
            this.labMore.Name = "labMore";
            this.labMore.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labMore.Size = new System.Drawing.Size(105, 37);
            this.labMore.TabIndex = 3;
            this.labMore.Text = "其他分组...";
            this.labMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMore.Click += new System.EventHandler(this.labMore_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(27, 132, 223);
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(846, 3);
            this.label1.TabIndex = 11;
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.White;
            this.panTop.Controls.Add(this.lblTip);
            this.panTop.Controls.Add(this.lblDJS);
            this.panTop.Controls.Add(this.lRDecrypt);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(846, 60);
            this.panTop.TabIndex = 11;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(200, 94, 32);
            this.lblTip.Location = new System.Drawing.Point(16, 19);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(112, 23);
            this.lblTip.TabIndex = 6;
            this.lblTip.Text = "距开始开标：";
            // 
            // lblDJS
            // 
            this.lblDJS.AutoSize = true;
            this.lblDJS.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDJS.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblDJS.Location = new System.Drawing.Point(137, 18);
            this.lblDJS.Name = "lblDJS";
            this.lblDJS.Size = new System.Drawing.Size(135, 25);
            this.lblDJS.TabIndex = 6;
            this.lblDJS.Text = "00时00分00秒";
            this.lblDJS.Visible = false;
            // 
            // lRDecrypt
            // 
            this.lRDecrypt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lRDecrypt.BackColor = System.Drawing.Color.FromArgb(0, 135, 255);
            this.lRDecrypt.BorderColor = System.Drawing.Color.Silver;
            this.lRDecrypt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lRDecrypt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lRDecrypt.ForeColor = System.Drawing.Color.White;
            this.lRDecrypt.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources._lock;
            this.lRDecrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lRDecrypt.Location = new System.Drawing.Point(692, 15);
            this.lRDecrypt.Name = "lRDecrypt";
            this.lRDecrypt.Padding = new System.Windows.Forms.Padding(20, 5, 4, 5);
            this.lRDecrypt.Radius = 8;
            this.lRDecrypt.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lRDecrypt.Size = new System.Drawing.Size(133, 31);
            this.lRDecrypt.TabIndex = 4;
            this.lRDecrypt.Text = "一键解密";
            this.lRDecrypt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lRDecrypt.Click += new System.EventHandler(this.lRDecrypt_Click);
            // 
            // timerDJS
            // 
            this.timerDJS.Interval = 1000;
            this.timerDJS.Tick += new System.EventHandler(this.timerDJS_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmsGroup
            // 
            this.cmsGroup.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsGroup.Name = "cmsGroup";
            this.cmsGroup.Size = new System.Drawing.Size(61, 4);
            this.cmsGroup.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsGroup_ItemClicked);
            // 
            // CtrlDecryptContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlSignContrls);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlDecryptContainer";
            this.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.ResumeLayout(false);
            this.pnlDecrptyContent.ResumeLayout(false);
            this.pnlUnDecrptyContent.ResumeLayout(false);
            this.pnlNav.ResumeLayout(false);
            this.pnlNav.PerformLayout();
            this.pnlAllGroup.ResumeLayout(false);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlSignContrls;
        private System.Windows.Forms.Panel panTop;
        public Comm.Controls.VCL.LabelRound lRDecrypt;
        private System.Windows.Forms.Label lblDJS;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Timer timerDJS;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel pnlDecrptyContent;
        /// <summary>
        /// Blocks of the shown group whose status is DecryptSucceed, rebuilt on every group switch.
        /// </summary>
        public System.Windows.Forms.FlowLayoutPanel fpnlDecrypt;
        private System.Windows.Forms.ContextMenuStrip cmsGroup;
        private WELRITEC.BatchPacksBidOpeningV4.View.Controls.PanelScroll pnlGroup;
        private System.Windows.Forms.Panel pnlAllGroup;
        private System.Windows.Forms.Label labMore;
        private System.Windows.Forms.Panel pnlNav;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate btnDecrptyContent;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate btnUnDecrptyContent;
        private System.Windows.Forms.CheckBox cboxSelectAll;
        private System.Windows.Forms.Panel pnlUnDecrptyContent;
        /// <summary>
        /// Pending blocks of the shown group. Select-all, the button's selection checks and both
        /// decrypt paths read only this panel.
        /// </summary>
        public System.Windows.Forms.FlowLayoutPanel fpnlUnDecrypt;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock ctrlDecrptyEmpty;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock ctrlUnDecrptyEmpty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labLine2;

        #endregion
    }
}
