/*
 * Builds a card for one bid-opening objection: an optional title row, a question row, and a reply
 * row, each header row able to open a detail panel. The constructor copies the objection's fields
 * into labels and sets the starting height. Load fills the two attachment strips. The two expand
 * buttons then show or hide their detail panels and change the control's height by that panel's
 * height.
 */
using WELRITEC.BaseModel;
using WELRITEC.ProjectService.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidOpeningObjection.Controls
{
    public partial class CtrlObjection : UserControl
    {
        /// <summary>
        /// The objection this card shows. The constructor sets it, and Load reads it again for the
        /// attachment lists.
        /// </summary>
        private BidOpeningObjectionInfo _bidOpeningObjectionInfo;
        /// <summary>
        /// Reply status: "00" or "01" are the two shown states, and any other value becomes an
        /// empty string. InitializeUI uses it both for the question-row badge and for the reply
        /// row.
        /// </summary>
        private string _RecoveryStatus;

        public CtrlObjection(BidOpeningObjectionInfo bidOpeningObjectionInfo)
        {
            InitializeComponent();
            _bidOpeningObjectionInfo = bidOpeningObjectionInfo;
            this.InitializeUI();
        }

        /// <summary>
        /// Does nothing when the record is null. Otherwise it starts with both detail panels
        /// closed, so the expand buttons' first click always opens them.
        /// </summary>
        private void InitializeUI()
        {
            try
            {
                if (_bidOpeningObjectionInfo != null)
                {
                    panelExAskDetail.Visible = false;
                    panelExAnswerDetail.Visible = false;

                    if (!string.IsNullOrEmpty(_bidOpeningObjectionInfo.RecoveryStatus))
                    {
                        _RecoveryStatus = _bidOpeningObjectionInfo.RecoveryStatus;
                    }
                    else
                    {
                        _RecoveryStatus = "";
                    }


                    // A non-empty title keeps the title row, which carries its own status label.
                    // The question row's duplicate badge and marker icon are then hidden. Without
                    // a title, the title row goes away and the question-row badge shows the status
                    // instead.
                    if (!string.IsNullOrEmpty(_bidOpeningObjectionInfo.Title))
                    {

                        labAskTitle.Text = _bidOpeningObjectionInfo.Title;
                        labRecoveryStatus1.Visible = false;
                        pictureBoxM.Visible = false;
                        InitializeUCSize(true);
                    }
                    else
                    {
                        panelExTitle.Visible = false;

                        if (_RecoveryStatus == "00")
                        {
                            labRecoveryStatus1.Text = "未回复";
                        }
                        else if (_RecoveryStatus == "01")
                        {
                            labRecoveryStatus1.Text = "已回复";
                        }
                        else
                        {
                            labRecoveryStatus1.Visible = false;
                        }

                        InitializeUCSize(false);
                    }

                    labAsklinker.Text = _bidOpeningObjectionInfo.Linker;
                    labAsklinkerTel.Text = _bidOpeningObjectionInfo.LinkerTel;
                    labAsklinkerEMail.Text = _bidOpeningObjectionInfo.LinkerEMail;
                    labAskContent.Text = _bidOpeningObjectionInfo.Content;
                    labAskTime.Text = _bidOpeningObjectionInfo.CreationTime;

                    //回复信息
                    
                    if (_RecoveryStatus=="00")
                    {
                        labRecoveryStatus.Text = "未回复";
                        btnExpandRecovery.Visible = false;
                        labRecoveryTime.Visible = false;
                        panelExAnswerDetail.Visible = false;
                    }
                    else if (_RecoveryStatus == "01")
                    {
                        labRecoveryStatus.Text = "已回复";
                        labRecoveryLinker.Text = _bidOpeningObjectionInfo.RecoveryLinker;
                        labRecoveryLinkerTel.Text = _bidOpeningObjectionInfo.RecoveryLinkerTel;
                        labRecoveryContent.Text = _bidOpeningObjectionInfo.RecoveryContent;
                        labRecoveryTime.Text = _bidOpeningObjectionInfo.RecoveryTime;
                    }
                    else {
                        labRecoveryStatus.Visible = false;
                    }

                }
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows it, so the constructor fails and no half-filled
                // card is returned.
                Comm.Library.LogHelper.WriteLog("开标异议CtrlObjection控件初始化数据：", ex);

                throw ex;
            }

        }


        /// <summary>
        /// Sets the collapsed height from the designer sizes. The ask row is counted twice, which
        /// also leaves room for the reply row, since that row is equally 40 pixels tall. With a
        /// title this is 42 + 40 × 2 = 122; without one it is 40 × 2 = 80.
        /// </summary>
        private void InitializeUCSize(bool IsShowTitle)
        {

            if (IsShowTitle)
            {

                this.Height = panelExTitle.Size.Height + panelExAsk.Size.Height * 2;
            }
            else
            {
                this.Height = panelExAsk.Size.Height * 2;
            }
        }


        /// <summary>
        /// Clears each strip before adding one download control per attachment, so each strip holds
        /// only this record's files. A null or empty list leaves its strip blank.
        /// </summary>
        private void CtrlObjection_Load(object sender, EventArgs e)
        {

            //绑定附件----异议附件
           flowAttachment.Controls.Clear();
            if (_bidOpeningObjectionInfo.AttachmentFileList != null && _bidOpeningObjectionInfo.AttachmentFileList.Count > 0)
            {
                foreach (AttachmentFile attachment in _bidOpeningObjectionInfo.AttachmentFileList)
                {
                    AttachmentFile attachmentFile = attachment;
                    CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attachmentFile, _bidOpeningObjectionInfo.ID, false);
                   
                    flowAttachment.Controls.Add(ctrl);


                }
            }
            //绑定附件---回复附件
            flowAttachmentRecovery.Controls.Clear();
            if (_bidOpeningObjectionInfo.RecoveryAttachmentFileList != null && _bidOpeningObjectionInfo.RecoveryAttachmentFileList.Count > 0)
            {
                foreach (AttachmentFile attachment in _bidOpeningObjectionInfo.RecoveryAttachmentFileList)
                {
                    AttachmentFile attachmentFile = attachment;
                    CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attachmentFile, _bidOpeningObjectionInfo.ID, false);
                   
                    flowAttachmentRecovery.Controls.Add(ctrl);
                }
            }


        }


        #region 事件

        /// <summary>
        /// True means the matching detail panel is hidden, so the next click opens it. These flags
        /// must stay in step with the panels that InitializeUI hides.
        /// </summary>
        bool IsShowASKDetail = true;
        bool IsShowRecoveryDetail = true;
        /// <summary>
        /// Adds or removes exactly the detail panel's height (159 in the designer), so repeated
        /// clicks return to the starting height. For example, 80 grows to 239, then shrinks back to
        /// 80. The icon switches between the open and closed images.
        /// </summary>
        private void btnExpandASK_Click(object sender, EventArgs e)
        {
            if (IsShowASKDetail)
            {
                panelExAskDetail.Visible = true;
                this.Height = this.Size.Height + panelExAskDetail.Size.Height; 
                IsShowASKDetail = false;
                btnExpandASK.BackgroundImage = Properties.Resources.ExpandMore_20;
            }
            else
            {
                panelExAskDetail.Visible = false;
                this.Height = this.Size.Height - panelExAskDetail.Size.Height;
                IsShowASKDetail = true;
                btnExpandASK.BackgroundImage = Properties.Resources.BracketRightThin;
            }

        }

        /// <summary>
        /// Works like the question toggle, using the reply detail panel's height (155 in the
        /// designer).
        /// </summary>
        private void btnExpandRecovery_Click(object sender, EventArgs e)
        {
            if (IsShowRecoveryDetail)
            {
                panelExAnswerDetail.Visible = true;
                this.Height = this.Size.Height + panelExAnswerDetail.Size.Height;
                IsShowRecoveryDetail = false;
                btnExpandRecovery.BackgroundImage = Properties.Resources.ExpandMore_20;
            }
            else
            {
                panelExAnswerDetail.Visible = false;
                this.Height = this.Size.Height - panelExAnswerDetail.Size.Height;
                IsShowRecoveryDetail = true;
                btnExpandRecovery.BackgroundImage = Properties.Resources.BracketRightThin;
            }



        }

        /// <summary>
        /// Shows a hand cursor over the picture box, because it acts as a button.
        /// </summary>
        private void btnExpandASK_MouseEnter(object sender, EventArgs e)
        {
            btnExpandASK.Cursor = Cursors.Hand;
        }

        private void btnExpandRecovery_MouseEnter(object sender, EventArgs e)
        {
            btnExpandRecovery.Cursor = Cursors.Hand;
        }
        #endregion



    }
}
