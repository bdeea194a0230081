/*
 * Shows one pack's place in the bid-opening sequence as a card with an image, a rounded status
 * label and an action link. The pack-taking constructor shows the pack's code and name and maps
 * its status codes to a ConfirmStatus. Each change of Status redraws the card through
 * SetConfirmStatus and raises StatusChangedEvent. Later updates come through StatusChange,
 * ConfirmDone and QuestionDone, which marshal onto the UI thread. Clicking the link passes the
 * pack to the ConfirmResultController singleton, and that controller's success event moves the
 * card to Confirm.
 */
using WELRITEC.BatchPacksBidOpening.Controllers;
using WELRITEC.BidOpeningService.Model;
using Comm.Controls.VCL;
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpening.Properties;

namespace WELRITEC.BatchPacksBidOpening.View
{
    /// <summary> 确认情况块 </summary>
    public partial class CtrlConfirmBlock : UserControl, IConfirmResultHandler,IStatusChangeHandler
    {
        /// <summary> 状态 </summary>
        private ConfirmStatus _confirmStatus;
        /// <summary> 状态发生改变事件 </summary>
        public event StatusChangedDeldgate StatusChangedEvent;

        /// <summary> 状态 </summary>
        public ConfirmStatus Status
        {
            get
            {
                return _confirmStatus;
            }
            set
            {
                // Assigning the current value does nothing: there is no redraw and no event. This
                // is why GetAllStatusInit forces both when the derived status equals the starting
                // one.
                if (value != _confirmStatus)
                {
                    _confirmStatus = value;
                    SetConfirmStatus(value);
                    if (StatusChangedEvent != null)
                    {
                        StatusChangedEvent(this, value);
                    }
                }
            }
        }

        /// <summary>
        /// Only the pack-taking constructor sets this. With the parameterless constructor it stays
        /// null, and a link click then passes null to DoConfirmAction.
        /// </summary>
        private PackBidOpeningStatusController _packStatus;
        /// <summary> 标包信息与状态 </summary>
        public PackBidOpeningStatusController packBidOpeningStatusController
        {
            get
            {
                return _packStatus;
            }
        }
   
        public CtrlConfirmBlock()
        {
            InitializeComponent();        
        }

        public CtrlConfirmBlock(PackBidOpeningStatusController packStatus)
        {
            InitializeComponent();
            // Centres the status label and moves it onto the link's row. With the designer widths
            // of 160 and 80 this gives x = (160 - 80) / 2 = 40, at the link's y of 141.
            lblStatus.Location = new Point((this.Width - lblStatus.Width) / 2, llblComfirm.Location.Y);
            _packStatus = packStatus;
            lblTenderName.Text = "[" + packStatus.PackInfo.PackCode + "]" + packStatus.PackInfo.PackName;
            // Must run after _packStatus is set, because a redraw can show the link, and the
            // link's click handler reads that field.
            GetAllStatusInit(packStatus.StatusInfo);
        }

        /// <summary> 获得所有状态 </summary>
        private void GetAllStatusInit(BidOpeningStatusInfo statusInfo)
        {
            /* 状态逻辑：开启会之后才能签到，签到了才能解密，解密了才能确定结果*/
            var lastStatus = _confirmStatus;
            // Each stage counts as done only when its code is exactly "01"; any other value,
            // including null, means not done. For example, open "01", sign "01" and decryption
            // "00" give UnDecrypt. With all three at "01", result "01" gives Confirm, "02" gives
            // Query, and anything else gives UnConfirm.
            if (statusInfo.OpenMeetingStatus == "01")
            {
                if (statusInfo.SignStatus == "01")
                {
                    if (statusInfo.DecryptionStatus != "01")
                    {
                        Status = ConfirmStatus.UnDecrypt;
                    }
                    else
                    {
                        if (statusInfo.ConfirmResultType == "01")
                        {
                            Status = ConfirmStatus.Confirm;
                        }
                        else if (statusInfo.ConfirmResultType == "02")
                        {
                            Status = ConfirmStatus.Query;
                        }
                        else
                        {
                            Status = ConfirmStatus.UnConfirm;
                        }
                    }
                }
                else
                {
                    Status = ConfirmStatus.UnSign;
                }
            }
            else
            {
                Status = ConfirmStatus.UnOpen;
            }
            // A new control starts at the enum's default value. If the derived status equals it,
            // the setter skipped the redraw and the event. This block forces them, so the
            // designer's placeholder look is always replaced and listeners hear the starting
            // state.
            if (lastStatus == _confirmStatus)
            {
                SetConfirmStatus(_confirmStatus);
                if (StatusChangedEvent != null)
                {
                    StatusChangedEvent(this, _confirmStatus);
                }
            }
        }

        /// <summary> 获得所有状态 </summary>
        private void GetAllStatus(BidOpeningStatusInfo statusInfo)
        {
            /* 状态逻辑：开启会之后才能签到，签到了才能解密，解密了才能确定结果*/
            var lastStatus = _confirmStatus;
            // Uses the same ladder as GetAllStatusInit but forces nothing. An update that leaves
            // the status unchanged therefore causes no redraw and no event.
            if (statusInfo.OpenMeetingStatus == "01")
            {
                if (statusInfo.SignStatus == "01")
                {
                    if (statusInfo.DecryptionStatus != "01")
                    {
                        Status = ConfirmStatus.UnDecrypt;
                    }
                    else
                    {
                        if (statusInfo.ConfirmResultType == "01")
                        {
                            Status = ConfirmStatus.Confirm;
                        }
                        else if (statusInfo.ConfirmResultType == "02")
                        {
                            Status = ConfirmStatus.Query;
                        }
                        else
                        {
                            Status = ConfirmStatus.UnConfirm;
                        }
                    }
                }
                else
                {
                    Status = ConfirmStatus.UnSign;
                }
            }
            else
            {
                Status = ConfirmStatus.UnOpen;
            }
        }

        /// <summary> 确认 </summary>
        private void llblComfirm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // In the two finished states the link opens the result file instead of submitting.
            // Query also switches the confirm type to Question, so the viewer can tell a
            // confirmation from a challenge.
            EnumOprateType oprateType = EnumOprateType.Submit;
            if (Status == ConfirmStatus.Confirm || Status == ConfirmStatus.Query)
            {
                oprateType = EnumOprateType.ShowResultFile;
            }
            EnumConfirmType confirmType = EnumConfirmType.Confirm;
            if (Status == ConfirmStatus.Query)
            {
                confirmType = EnumConfirmType.Question;
            }
            // The controller is a shared singleton. Removing the handler before adding it keeps
            // repeated clicks from stacking duplicate handlers, which would set Status several
            // times per success.
            ConfirmResultController.Instance().ConfirmSuccessEvent -= new VoidDelegate(CtrlConfirmBlock_ConfirmSuccessEvent);
            ConfirmResultController.Instance().ConfirmSuccessEvent += new VoidDelegate(CtrlConfirmBlock_ConfirmSuccessEvent);
            ConfirmResultController.Instance().DoConfirmAction(_packStatus, oprateType, confirmType, this.TopLevelControl);
        }

        /// <summary> 单包确认成功 </summary>
        private void CtrlConfirmBlock_ConfirmSuccessEvent()
        {
            Status = ConfirmStatus.Confirm;
        }

        #region IConfirmResultHandler 成员
        /// <summary> 单包确认成功 </summary>
        public void ConfirmDone()
        {
            // Invoke blocks the caller until the UI thread has run the setter. The setter's redraw
            // changes child controls, so it must run on the thread that owns this control.
            this.Invoke(new MethodInvoker(() =>
            {
                Status = ConfirmStatus.Confirm;
            }));
              
        }
        /// <summary> 单包质疑成功 </summary>
        public void QuestionDone()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                Status = ConfirmStatus.Query;
            }));
        }
        #endregion

        /// <summary> "确认状态"发生变化 </summary>
        private void SetConfirmStatus(ConfirmStatus status)
        {
            // UnConfirm and UnQuery look the same: the link shows and the status label is hidden.
            // Any status without a case returns early and skips the layout step below, so the card
            // keeps its previous look.
            switch (status)
            {
                case ConfirmStatus.Confirm:
                    {
                        this.llblComfirm.Visible = true;
                        this.lblStatus.Text = "已确认";
                        this.lblStatus.Visible = true;
                        this.picStatus.Image = Resources.confirmL;
                        this.lblStatus.BackColor = Color.FromArgb(24, 185, 84);
                        this.lblStatus.ForeColor = Color.White;
                        break;
                    }
                case ConfirmStatus.Query:
                    {
                        this.llblComfirm.Visible = true;
                        this.lblStatus.Text = "已质疑";
                        this.lblStatus.Visible = true;
                        this.picStatus.Image = Resources.unConfirmL;
                        this.lblStatus.BackColor = Color.FromArgb(0, 157, 218);
                        this.lblStatus.ForeColor = Color.White;
                        break;
                    }
                case ConfirmStatus.UnConfirm:
                    {
                        this.llblComfirm.Visible = true;
                        this.lblStatus.Visible = false;
                        this.picStatus.Image = Resources.unConfirmL;
                        break;
                    }
                case ConfirmStatus.UnQuery:
                    {
                        this.llblComfirm.Visible = true;
                        this.lblStatus.Visible = false;
                        this.picStatus.Image = Resources.unConfirmL;
                        break;
                    }
                case ConfirmStatus.UnDecrypt:
                    {
                        this.llblComfirm.Visible = false;
                        this.lblStatus.Text = "未解密";
                        this.lblStatus.Visible = true;
                        this.picStatus.Image = Resources.unConfirmL;
                        this.lblStatus.BackColor = Color.FromArgb(201, 201, 201);
                        this.lblStatus.ForeColor = Color.FromArgb(132, 132, 132);
                        break;
                    }
                case ConfirmStatus.UnSign:
                    {
                        this.llblComfirm.Visible = false;
                        this.lblStatus.Text = "未签到";
                        this.lblStatus.Visible = true;
                        this.picStatus.Image = Resources.unConfirmL;
                        this.lblStatus.BackColor = Color.FromArgb(201, 201, 201);
                        this.lblStatus.ForeColor = Color.FromArgb(132, 132, 132);
                        break;
                    }
                case ConfirmStatus.UnOpen:
                    {
                        this.llblComfirm.Visible = false;
                        this.lblStatus.Text = "未开启";
                        this.lblStatus.Visible = true;
                        this.picStatus.Image = Resources.unConfirmL;
                        this.lblStatus.BackColor = Color.FromArgb(201, 201, 201);
                        this.lblStatus.ForeColor = Color.FromArgb(132, 132, 132);
                        break;
                    }
                default:
                    return;
            }
            // Each case above sets the label's Text before this point. The TextChanged handler has
            // therefore already resized the label, and these positions use its new width.
            if (status == ConfirmStatus.Confirm || status == ConfirmStatus.Query)
            {
                // The link uses AutoSize, so changing its text updates its width before the next
                // line reads it.
                llblComfirm.Text = "查看";
                // Centres the label and the link as one pair. For example, a width of 160, a label
                // width of 60 and a link width of 40 give a label x of (160 - 60 - 40) / 2 = 30,
                // and the link starts at 90.
                lblStatus.Location = new Point((this.Width - lblStatus.Width - llblComfirm.Width) / 2, lblStatus.Location.Y);
                llblComfirm.Location = new Point(lblStatus.Location.X + lblStatus.Width, llblComfirm.Location.Y);
            }
            else
            {
                llblComfirm.Text = "立即确认";
                // In the other states the label and the link are each centred on the link's row.
                // Only one of them is visible in each such state, so they do not overlap.
                lblStatus.Location = new Point((this.Width - lblStatus.Width) / 2, llblComfirm.Location.Y);
                llblComfirm.Location = new Point((this.Width - llblComfirm.Width) / 2, llblComfirm.Location.Y);
            }
        }
        #region IStatusChangeHandler 成员

        public void StatusChange(BidOpeningStatusInfo statusInfo)
        {
            // May be called from any thread. The status ladder runs on the UI thread, so its
            // Status assignments can safely redraw the card.
            this.Invoke(new MethodInvoker(() =>
            {
                GetAllStatus(statusInfo);
            }));
        }

        #endregion

        /// <summary> 状态发生变化委托 </summary>
        public delegate void StatusChangedDeldgate (CtrlConfirmBlock ctrlConfirmBlock,ConfirmStatus confirmStatus);



        /// <summary>
        /// Makes the rounded label fit its text: the measured width is rounded up and 18 pixels of
        /// padding are added. For example, 41.3 becomes 42 + 18 = 60. The designer attaches this
        /// handler after setting the label's first text, so the width of 80 remains until the text
        /// first changes.
        /// </summary>
        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            LabelRound lRound = sender as LabelRound;
            SizeF size;
            // CreateGraphics returns a new Graphics object each time, so the using block disposes
            // it once the text has been measured.
            using (Graphics g = this.CreateGraphics())
            {
                size = g.MeasureString(lRound.Text, lRound.Font);
            }
            lRound.Width = (int)System.Math.Ceiling(size.Width) + 18;
        }

    }
}
