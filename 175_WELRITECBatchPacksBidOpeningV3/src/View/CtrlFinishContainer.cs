/*
 * Puts one block per pack controller into a finished or an unfinished flow panel and switches
 * between the two lists. It also keeps the two button counts and the top tip text in step with the
 * blocks' statuses. LoadData builds the blocks, wires their events and registers each block with
 * its controller. After that, every status change recounts all blocks in both panels through
 * GetCount, and a finish-success event first moves the block into the finished panel and then
 * recounts.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public partial class CtrlFinishContainer : UserControl
    {
        public CtrlFinishContainer()
        {
            InitializeComponent();
            // langVal is set to the fallback text before each lookup, which takes it by ref and
            // may replace it with a localized value; block_StatusChangedEvent uses the same
            // pattern.
            langVal = "您还有未解密的标书，请尽快完成解密！";
            Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult", ref langVal);
            lblTip.Text = langVal;

            langVal = "如需查看开标结果，待开标项目经理上传后可在下方查看。";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlFinishContainer_labTip2", ref langVal);
            labTip2.Text = langVal;

            // labTip2 shows only when the setting is non-null and does not contain
            // Consts.TenderMethod as a substring; a null setting hides it.
            string tenderMethodstr = SettingConfig.SystemConfigManager().GetAppSettingsNotShowBidOpeningInfoTenderMethods();
            if (tenderMethodstr != null && tenderMethodstr.Contains(Consts.TenderMethod) == false)
            {
                labTip2.Visible = true;
            }
            else
            {
                labTip2.Visible = false;
            }

        }

        string langVal = "";

        /// <summary>
        /// On every status change, each label here is detached from its parent and the list is
        /// emptied.
        /// </summary>
        private List<Label> _theCountLabelList = new List<Label>();

        public void LoadData(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            foreach (PackBidOpeningStatusController p in packBidOpeningStatusInfoList)
            {
                CtrlFinishBlock block = new CtrlFinishBlock(p);
                block.StatusChangedEvent += new CtrlFinishBlock.StatusChangedDeldgate(block_StatusChangedEvent);
                block.FileFinishSuccess += new EventHandler(block_FileFinishSuccess);
                // Finished, WaitingFinish and UnConfirm blocks go to the finished panel and every
                // other status goes to the unfinished one, the same split that
                // block_StatusChangedEvent sums for btnFinish.
                if (block.Status==FinishStatus.Finished || block.Status ==  FinishStatus.WaitingFinish ||  block.Status == FinishStatus.UnConfirm )
                {
                    fpnlFinish.Controls.Add(block);
                }
                else
                {
                    fpnlUnFinish.Controls.Add(block);
                }
                // The recount runs after the block is placed so that GetCount includes it;
                // registration with the controller comes after that.
                block_StatusChangedEvent(block, block.Status);
                p.SetStatusChangeHandler(block);
            }

            // Opens the unfinished tab when it holds any block and the finished tab otherwise; the
            // null arguments are fine because neither handler reads them. Example: 1 Finished and
            // 2 UnSign blocks open the unfinished tab, label the buttons 1 and 2, and leave the
            // undecrypted reminder in lblTip.
            if (fpnlUnFinish.Controls.Count > 0)
            {
                btnUnFinish_ButtonClick(null,null);
            }
            else
            {
                btnFinish_ButtonClick(null, null);
            }

            // These panel counts overwrite the status-based counts set by the last recount.
            btnFinish.TotalNumber = fpnlFinish.Controls.Count.ToString();
            btnUnFinish.TotalNumber = fpnlUnFinish.Controls.Count.ToString();
        }

        /// <summary>
        /// The Contains checks avoid adding the block twice or removing a control that is not
        /// there. The visible tab and its empty placeholder are not refreshed here.
        /// </summary>
        void block_FileFinishSuccess(object sender, EventArgs e)
        {
            CtrlFinishBlock block = sender as CtrlFinishBlock;
            if (fpnlFinish.Controls.Contains(block) == false)
            {
                fpnlFinish.Controls.Add(block);
            }
            if (fpnlUnFinish.Controls.Contains(block))
            {
                fpnlUnFinish.Controls.Remove(block);
            }
            block_StatusChangedEvent(block, block.Status);
        }

        /// <summary>
        /// Recounts every block in both panels instead of adjusting for the one that changed, so
        /// neither argument is read.
        /// </summary>
        void block_StatusChangedEvent(CtrlFinishBlock block, FinishStatus finishStatus)
        {
            foreach (Label var in _theCountLabelList)
            {
                var.Parent.Controls.Remove(var);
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

            // Example: 5 blocks with 2 Finished and 1 UnConfirm give btnFinish 3 and btnUnFinish
            // 2.
            btnFinish.TotalNumber = (Finished + waitingFinish + unConfirm).ToString();
            if (totalPack >= Finished + waitingFinish + unConfirm)
            {
                btnUnFinish.TotalNumber = (totalPack - (Finished + waitingFinish + unConfirm)).ToString();
            }


            //已完成全部 
            if (totalPack == Finished + waitingFinish + unConfirm)
            {
                // Reached when every block is Finished, WaitingFinish or UnConfirm, and also when
                // both panels are empty, since 0 equals 0.
                langVal = "您的开标工作已经完成，感谢您参与本次开标。";
                Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult1", ref langVal);
                lblTip.Text = langVal;
            } 


            //未签到+未解密+解密未开始
            if (unSign > 0 || unDecrypt > 0 || decryptUnStart > 0)
            {
                // Any UnSign, UnDecrypt or DecryptUnStart block sets the reminder. When neither
                // condition holds, for example when only UnOpen blocks remain, lblTip keeps its
                // previous text.
                langVal = "您还有未解密的标书，请尽快完成解密！";
                Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult", ref langVal);
                lblTip.Text = langVal;
            }
        }

        /// <summary>
        /// totalPack and the statuses span both panels. Every control there must be a
        /// CtrlFinishBlock, or the cast gives null and the status read throws.
        /// </summary>
        private void GetCount(out int totalPack, out int unOpen, out int unSign, out int unDecrypt, out int unConfirm, out int waitingFinish, out int Finished, out int decryptUnStart)
        {
            // totalPack counts controls, so a status that matches none of the counters still
            // raises it.
            totalPack = fpnlFinish.Controls.Count + fpnlUnFinish.Controls.Count;
            unOpen = unSign = unDecrypt = unConfirm = waitingFinish = Finished = decryptUnStart = 0;

            foreach (Control control in fpnlFinish.Controls.Cast<Control>().Concat(fpnlUnFinish.Controls.Cast<Control>()))
            {
                CtrlFinishBlock ctrlFinishBlock = control as CtrlFinishBlock;
                if (ctrlFinishBlock.Status == FinishStatus.UnOpen)
                {
                    unOpen++;
                }
                if (ctrlFinishBlock.Status == FinishStatus.UnSign)
                {
                    unSign++;
                }
                if (ctrlFinishBlock.Status == FinishStatus.DecryptUnStart)
                {
                    decryptUnStart++;
                }
                if (ctrlFinishBlock.Status == FinishStatus.UnDecrypt)
                {
                    unDecrypt++;
                }
                if (ctrlFinishBlock.Status == FinishStatus.UnConfirm)
                {
                    unConfirm++;
                }
                if (ctrlFinishBlock.Status == FinishStatus.WaitingFinish)
                {
                    waitingFinish++;
                }
                if (ctrlFinishBlock.Status == FinishStatus.Finished)
                {
                    Finished++;
                }
            }
        }


        #region 隐藏光标
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern bool HideCaret(IntPtr hWnd);
        #endregion

   

        /// <summary>
        /// Both placeholders are hidden first so that at most one shows; an empty list then swaps
        /// the content panel for its placeholder.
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
        /// Mirrors btnUnFinish_ButtonClick for the finished list and its placeholder.
        /// </summary>
        private void btnFinish_ButtonClick(object sender, EventArgs e)
        {
            btnUnFinish.IsSelected = false ;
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
