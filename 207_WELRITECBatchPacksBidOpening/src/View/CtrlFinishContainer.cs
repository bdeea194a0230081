/*
 * Shows one CtrlFinishBlock per pack in fpnlFinish and keeps a header row of count labels and a
 * tip line in step with the blocks' statuses. LoadData creates the blocks and subscribes
 * block_StatusChangedEvent to each one. That handler runs on every status change. Each run
 * disposes the previous header labels and recounts all blocks through GetCount. It then chooses
 * the tip text and lays out fresh labels with CreateLabel. _theCountLabelList is the state shared
 * between building one header row and clearing it.
 */
using WELRITEC.BaseLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpening.Common;
using WELRITEC.BatchPacksBidOpening.Model;
using WELRITEC.BatchPacksBidOpening.Properties;
using WELRITEC.AppFrame;
using System.Runtime.InteropServices;

namespace WELRITEC.BatchPacksBidOpening.View
{
    public partial class CtrlFinishContainer : UserControl
    {
        [DllImport("user32", EntryPoint = "HideCaret")]
        static extern bool HideCaret(IntPtr hWnd);
        private string langVal = "";

        public CtrlFinishContainer()
        {
            InitializeComponent();

            // langVal is seeded with the built-in text before each lookup, because GetValueByKey
            // takes it by ref and the seeded text is what goes in when the call starts.
            langVal = "本次开标的";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlFinishContainer_lblPackTitle", ref langVal);

            // Consts.PackNameCall is appended after the looked-up prefix, so the title's width
            // depends on both parts. block_StatusChangedEvent later lays out the count labels from
            // that width.
            lblPackTitle.Text = langVal + Consts.PackNameCall;

            langVal = "您还有未解密的标书，请尽快完成解密！";
            Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult", ref langVal);

            lblTip.Text = langVal;

            langVal = "如需查看开标结果，待开标项目经理上传后可在下方查看。";

            Consts.GetLangHelperInstance().GetValueByKey("CtrlFinishContainer_labTip2", ref langVal);

            labTip2.Text = langVal;

            // 追加判断标签是否显示
            string methodNotShowList = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsNotShowBidOpeningInfoTenderMethods();

            // The setting is a string, so Contains is a substring test. With a setting of "01,03"
            // and a TenderMethod of "03", labTip2 is hidden. A null setting leaves it shown.
            if (methodNotShowList != null && methodNotShowList.Contains(Consts.TenderMethod))
            {
                labTip2.Visible = false;
            }
            else
            {
                labTip2.Visible = true;
            }
        }

        /// <summary>
        /// Each block's handler is subscribed before the block is added. The handler is then called
        /// once by hand, so the header shows the counts of the blocks added so far. After the last
        /// pack, the header reflects the whole list.
        /// </summary>
        public void LoadData(List<PackBidOpeningStatusController> packBidOpeningStatusInfoList)
        {
            foreach (PackBidOpeningStatusController packBidOpeningStatusInfo in packBidOpeningStatusInfoList)
            {
                CtrlFinishBlock block = new CtrlFinishBlock(packBidOpeningStatusInfo);
                block.StatusChangedEvent += new CtrlFinishBlock.StatusChangedDeldgate(block_StatusChangedEvent);

                packBidOpeningStatusInfo.SetStatusChangeHandler(block);

                fpnlFinish.Controls.Add((Control)block);

                block_StatusChangedEvent(block, block.Status);

                packBidOpeningStatusInfo.SetStatusChangeHandler(block);
            }
        }

        /// <summary>
        /// Header labels made by CreateLabel, kept so the next status change can remove them from
        /// pnlFinishTop and dispose them before drawing a new row.
        /// </summary>
        private List<Label> _theCountLabelList = new List<Label>();

        /// <summary>
        /// Font shared by every header label created by CreateLabel.
        /// </summary>
        private readonly Font _countLabelFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// The block and finishStatus arguments are not read; every call recounts all blocks in
        /// fpnlFinish, so the header is always rebuilt from current state rather than adjusted by
        /// one change.
        /// </summary>
        private void block_StatusChangedEvent(CtrlFinishBlock block, FinishStatus finishStatus)
        {
            foreach (Label theLblinfo in _theCountLabelList)
            {
                theLblinfo.Parent.Controls.Remove(theLblinfo);
                theLblinfo.Dispose();
            }
            _theCountLabelList.Clear();

            int totalPack, unOpen, unSign, unDecrypt, unConfirm, waitingFinish, Finished;
            // The row starts 20 px right of the title's current width. For a title 93 px wide at X
            // 40, labelX starts at 153.
            int labelX = lblPackTitle.Location.X + lblPackTitle.Width + 20;

            GetCount(out totalPack, out unOpen, out unSign, out unDecrypt, out unConfirm, out waitingFinish, out Finished);

            if (totalPack == 0)
            {
                langVal = "共有0个";
                Consts.GetLangHelperInstance().GetValueByKey("Statistics_Total0", ref langVal);
                CreateLabel(langVal, ref labelX, Color.Black);
            }
            else
            {
                // Each block falls into at most one count. When these three make up the total, no
                // pack is unopened, unsigned or undecrypted, so the two tip branches below never
                // both apply. When neither holds, lblTip keeps its previous text.
                int theCount = Finished + unConfirm + waitingFinish;
                if (totalPack == theCount)
                {
                    langVal = "您的开标工作已经完成，感谢您参与本次开标。";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult1", ref langVal);

                    lblTip.Text = langVal;
                }

                if (unDecrypt > 0 || unSign > 0 || unOpen > 0)
                {
                    langVal = "您还有未解密的标书，请尽快完成解密！";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_ViewResult", ref langVal);

                    lblTip.Text = langVal;
                }


                // Example with 5 packs: 2 Finished, 1 UnConfirm and 2 UnDecrypt. The row reads
                // total, "5", unit, then finished "," "2", then cannot-view "," "1", then
                // undecrypted "," "2". Counts of zero add no labels.
                langVal = "共有";
                Consts.GetLangHelperInstance().GetValueByKey("Statistics_Total", ref langVal);
                CreateLabel(langVal, ref labelX, Color.Black);
                CreateLabel(totalPack.ToString(), ref labelX, Color.Orange);
                langVal = "个";
                Consts.GetLangHelperInstance().GetValueByKey("Statistics_ge", ref langVal);
                CreateLabel(langVal, ref labelX, Color.Black);
                if (Finished != 0)
                {
                    langVal = "已完成";
                    Consts.GetLangHelperInstance().GetValueByKey("Statistics_Finish", ref langVal);
                    CreateLabel(langVal, ref labelX, Color.Black);

                    CreateLabel(",", ref labelX, Color.Black);
                    CreateLabel(Finished.ToString(), ref labelX, Color.Orange);
                }
                if (unConfirm != 0 || waitingFinish != 0)
                {
                    langVal = "还不能查看结果";
                    Consts.GetLangHelperInstance().GetValueByKey("Statistics_UnViewResult", ref langVal);
                    CreateLabel(langVal, ref labelX, Color.Black);

                    CreateLabel(",", ref labelX, Color.Black);
                    CreateLabel((unConfirm + waitingFinish).ToString(), ref labelX, Color.Orange);
                }
                if (unDecrypt != 0)
                {
                    langVal = "未解密";
                    Consts.GetLangHelperInstance().GetValueByKey("Statistics_Notdecrypt", ref langVal);
                    CreateLabel(langVal, ref labelX, Color.Black);
                    CreateLabel(",", ref labelX, Color.Black);
                    CreateLabel(unDecrypt.ToString(), ref labelX, Color.Orange);

                }
                if (unSign != 0)
                {
                    langVal = "未签到";
                    Consts.GetLangHelperInstance().GetValueByKey("Statistics_Notsign", ref langVal);
                    CreateLabel(langVal, ref labelX, Color.Black);
                    CreateLabel(",", ref labelX, Color.Black);
                    CreateLabel(unSign.ToString(), ref labelX, Color.Orange);
                }
                if (unOpen != 0)
                {
                    langVal = "未开启";
                    Consts.GetLangHelperInstance().GetValueByKey("Statistics_notopen", ref langVal);
                    CreateLabel(langVal, ref labelX, Color.Black);
                    CreateLabel(",", ref labelX, Color.Black);
                    CreateLabel(unOpen.ToString(), ref labelX, Color.Orange);
                }
            }
        }

        private int CreateLabel(string str, ref int X, Color foreColor)
        {
            // The Graphics object comes from this control but is only used to measure text, and it
            // is disposed before return.
            Graphics g = this.CreateGraphics();
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Font = _countLabelFont;
            lbl.Text = str;

            lbl.ForeColor = foreColor;
            // Labels go on pnlFinishTop at the title's Y. BringToFront keeps them drawn above the
            // title and the other children there.
            this.pnlFinishTop.Controls.Add(lbl);
            lbl.BringToFront();
            lbl.Location = new Point(X, lblPackTitle.Location.Y);
            // X is advanced by the rounded-up measured width rather than lbl.Width. For example, X
            // 153 and a width of 41.2 give a next X of 195, so labels sit edge to edge.
            X = lbl.Location.X + (int)Math.Ceiling(g.MeasureString(str, lbl.Font).Width);
            g.Dispose();

            _theCountLabelList.Add(lbl);

            return lbl.Width;
        }

        private void GetCount(out int totalPack, out int unOpen, out int unSign, out int unDecrypt, out int unConfirm, out int waitingFinish, out int Finished)
        {
            // The total is the child count, and each child is cast to CtrlFinishBlock. A child of
            // another type would make the cast throw InvalidCastException.
            totalPack = fpnlFinish.Controls.Count;
            unOpen = 0;
            unSign = 0;
            unDecrypt = 0;
            unConfirm = 0;
            waitingFinish = 0;
            Finished = 0;

            foreach (object control in fpnlFinish.Controls)
            {
                // The six tests compare one status value, so each block raises at most one
                // counter.
                FinishStatus status = ((CtrlFinishBlock)control).Status;
                if (status == FinishStatus.UnOpen)
                {
                    unOpen++;
                }
                if (status == FinishStatus.UnSign)
                {
                    unSign++;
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
    }
}
