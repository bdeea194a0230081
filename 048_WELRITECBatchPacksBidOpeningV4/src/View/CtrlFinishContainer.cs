/*
 * Splits package status blocks into a "finished" list and an "unfinished" list, and keeps the two
 * tab counts and the top tip text in step with the blocks' statuses. LoadData builds one
 * CtrlFinishBlock per controller, places it by its first status and subscribes to its events. Each
 * status change or file-finish event recounts statuses across both lists through GetCount, then
 * rewrites the counts and the tip. The two tab handlers choose which list or empty placeholder is
 * visible; LoadData also calls them directly with null arguments, so they must not use sender or
 * e.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    public partial class CtrlFinishContainer : UserControl
    {
        /// <summary>
        /// Scratch text shared by every lookup: the default text is stored first, passed by ref to
        /// GetValueByKey, and whatever it holds afterwards is shown.
        /// </summary>
        String langVal = "";
        public CtrlFinishContainer()
        {
            InitializeComponent();
            langVal = "您还有未解密的标书，请尽快完成解密！";
            Common.Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult", ref langVal);
            lblTip.Text = langVal;
            langVal = "如需查看开标结果，待开标项目经理上传后可在下方查看。";
            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlFinishContainer_labTip2", ref langVal);
            labTip2.Text = langVal;

            // labTip2 is hidden only when the configured list exists and contains the current
            // tender method; a null list leaves it shown.
            var appSettingsNotShowBidOpeningInfoTenderMethods = SettingConfig.SystemConfigManager().GetAppSettingsNotShowBidOpeningInfoTenderMethods();
            if (appSettingsNotShowBidOpeningInfoTenderMethods != null && appSettingsNotShowBidOpeningInfoTenderMethods.Contains(Common.Consts.TenderMethod))
            {
                labTip2.Visible = false;
            }
            else
            {
                labTip2.Visible = true;
            }
        }

        private List<Label> _theCountLabelList = new List<Label>();

        [DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// Blocks are appended to the lists; blocks from an earlier call are not removed.
        /// </summary>
        public void LoadData(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            foreach (var packBidOpeningStatus in packBidOpeningStatusInfoList)
            {
                var block = new CtrlFinishBlock(packBidOpeningStatus);
                block.StatusChangedEvent += block_StatusChangedEvent;
                block.FileFinishSuccess += block_FileFinishSuccess;
                // Finished, WaitingFinish and UnConfirm count as done; every other status goes to
                // the unfinished list.
                if (block.Status == FinishStatus.Finished || block.Status == FinishStatus.WaitingFinish
                    || block.Status == FinishStatus.UnConfirm)
                {
                    fpnlFinish.Controls.Add(block);
                }
                else
                {
                    fpnlUnFinish.Controls.Add(block);
                }
                // Refreshes the counts and the tip once for each block added, so the tip matches
                // the blocks placed so far.
                block_StatusChangedEvent(block, block.Status);
                packBidOpeningStatus.SetStatusChangeHandler(block);
            }

            // The unfinished tab wins whenever it has a block: with one UnDecrypt block and two
            // Finished blocks, the unfinished tab is selected.
            if (fpnlUnFinish.Controls.Count > 0)
            {
                btnUnFinish_ButtonClick(null, null);
            }
            else
            {
                btnFinish_ButtonClick(null, null);
            }
            btnFinish.TotalNumber = (fpnlFinish.Controls.Count).ToString();
            btnUnFinish.TotalNumber = (fpnlUnFinish.Controls.Count).ToString();
        }

        /// <summary>
        /// Moves the block into the finished list whatever its status, then recounts.
        /// </summary>
        private void block_FileFinishSuccess(object sender, EventArgs e)
        {
            var theBlock = sender as CtrlFinishBlock;
            // Counts are refreshed after the block moves, so they place it in its new panel.
            // Adding the block to fpnlFinish reparents it in WinForms, which removes it from
            // fpnlUnFinish. The Remove below only acts if the block is still there.
            if (!fpnlFinish.Controls.Contains(theBlock))
            {
                fpnlFinish.Controls.Add(theBlock);
            }
            if (fpnlUnFinish.Controls.Contains(theBlock))
            {
                fpnlUnFinish.Controls.Remove(theBlock);
            }
            block_StatusChangedEvent(theBlock, theBlock.Status);
        }

        void block_StatusChangedEvent(CtrlFinishBlock block, FinishStatus finishStatus)
        {
            // Every label in the list is detached from its parent before the list is emptied, so
            // no label is left on screen across recounts.
            foreach (var label in _theCountLabelList)
            {
                label.Parent.Controls.Remove(label);
            }
            _theCountLabelList.Clear();
            int totalPack = 0;
            int unOpen = 0;
            int unSign = 0;
            int unDecrypt = 0;
            int unConfirm = 0;
            int waitingFinish = 0;
            int Finished = 0;
            int decryptUnStart = 0;
            GetCount(out totalPack, out unOpen, out unSign, out unDecrypt, out unConfirm, out waitingFinish, out Finished, out decryptUnStart);
            // The finished count sums three statuses over both lists, not the size of fpnlFinish.
            // With 5 blocks, 2 Finished and 1 WaitingFinish, the tabs read "3" and "2".
            btnFinish.TotalNumber = (Finished + waitingFinish + unConfirm).ToString();
            if (totalPack >= Finished + waitingFinish + unConfirm)
            {
                btnUnFinish.TotalNumber = (totalPack - (Finished + waitingFinish + unConfirm)).ToString();
            }
            var countTotalFinish = Finished + waitingFinish + unConfirm;
            // The completion tip appears only when every block is in one of the three done
            // statuses.
            if (totalPack == countTotalFinish)
            {
                langVal = "您的开标工作已经完成，感谢您参与本次开标。";
                Common.Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult1", ref langVal);
                lblTip.Text = langVal;
            }
            // Checked after the completion test, so it takes over the tip. If neither test holds,
            // such as when only DecryptUnStart blocks remain, lblTip keeps its earlier text.
            if ((unDecrypt > 0 || unSign > 0) || unOpen > 0)
            {
                langVal = "您还有未解密的标书，请尽快完成解密！";
                Common.Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult", ref langVal);
                lblTip.Text = langVal;
            }
        }

        /// <summary>
        /// Each status is tested for equality once, so a block adds to at most one bucket; a status
        /// outside these seven adds only to totalPack. decryptUnStart is counted, but the caller
        /// does not use it.
        /// </summary>
        private void GetCount(out int totalPack, out int unOpen, out int unSign, out int unDecrypt, out int unConfirm, out int waitingFinish, out int Finished, out int decryptUnStart)
        {
            totalPack = fpnlFinish.Controls.Count + fpnlUnFinish.Controls.Count; //包含已完成和未完成的控件
            unOpen = 0;
            unSign = 0;
            unDecrypt = 0; //未解密
            unConfirm = 0;
            waitingFinish = 0; //待完成
            Finished = 0; //已完成
            decryptUnStart = 0;
            // The per-status counts come from blocks in both panels, as totalPack does.
            // Every control here must be a CtrlFinishBlock, or the cast throws.
            foreach (CtrlFinishBlock block in fpnlFinish.Controls.Cast<CtrlFinishBlock>().Concat(fpnlUnFinish.Controls.Cast<CtrlFinishBlock>()))
            {
                var status = block.Status;
                if (status == FinishStatus.UnOpen)
                {
                    unOpen++;
                }
                if (status == FinishStatus.UnSign)
                {
                    unSign++;
                }
                if (status == FinishStatus.DecryptUnStart)
                {
                    decryptUnStart++;
                }
                if (status == FinishStatus.UnDecrypt)
                {
                    unDecrypt++;
                }
                if (status == FinishStatus.UnConfirm)
                {
                    unConfirm++;
                }
                if (status == FinishStatus.WaitingFinish)
                {
                    waitingFinish++;
                }
                if (status == FinishStatus.Finished)
                {
                    Finished++;
                }
            }
        }

        /// <summary>
        /// Both placeholders are hidden first; the unfinished placeholder then replaces its list
        /// only when that list has no blocks.
        /// </summary>
        private void btnUnFinish_ButtonClick(object sender, EventArgs e)
        {
            btnUnFinish.IsSelected = true;
            btnFinish.IsSelected = false;
            pnlUnFinishContent.Visible = true;
            pnlFinishContent.Visible = false;
            ctrlFinishEmpty.Visible = false;
            ctrlUnFinishEmpty.Visible = false;

            if (fpnlUnFinish.Controls.Count <= 0)
            {
                pnlUnFinishContent.Visible = false;
                ctrlUnFinishEmpty.Visible = true;
            }
            else
            {
                ctrlUnFinishEmpty.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors the unfinished handler: with no finished blocks, the finished placeholder takes
        /// the place of the finished list.
        /// </summary>
        private void btnFinish_ButtonClick(object sender, EventArgs e)
        {
            btnUnFinish.IsSelected = false;
            btnFinish.IsSelected = true;
            pnlUnFinishContent.Visible = false;
            pnlFinishContent.Visible = true;
            ctrlFinishEmpty.Visible = false;
            ctrlUnFinishEmpty.Visible = false;

            if (fpnlFinish.Controls.Count <= 0)
            {
                pnlFinishContent.Visible = false;
                ctrlFinishEmpty.Visible = true;
            }
            else
            {
                ctrlFinishEmpty.Visible = false;
            }
        }
    }
}
