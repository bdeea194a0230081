/*
 * Displays one bid notice as a single row of labels and lets the user open its details or its
 * sign-up form. The constructor fills the labels from a BidNoticeInfo and TenderProjectPacks. It
 * picks the notice-type text from the stage code and the notice type, and shows the apply label
 * only when qualification has passed. Clicking the title opens FrmShowBidResult. Clicking the
 * apply label opens FrmNMGComboApply and raises EventRefresh if that form returns OK. The download
 * callbacks either replace the parent's contents with a CtrlShowPDFResult for the saved file, or
 * report the failure and abort the transfer.
 */
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.ApplyV2;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidResultService.Model;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ProjectService.Model;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 通知书结果项
    /// </summary>
    public  class CtrlBidResultItem : UserControl
    {

        #region 下载失败--重新下载
        /// <summary>
        /// Holds the interface most recently built by GetDownloadFileInf.
        /// </summary>
        private IDownloadFile _fileDownload;

        #endregion
        #region 事件
        /// <summary>
        /// 刷新事件
        /// </summary>
        public event EventHandler EventRefresh;
        #endregion

        /// <summary>
        /// 通知书
        /// </summary>
        public Label lblNoticeTitle;
        /// <summary>
        /// 项目名称
        /// </summary>
        public Label lblPrjName;
        /// <summary>
        /// 通知书类型
        /// </summary>
        public Label lblNoticeType;
        /// <summary>
        /// 发布时间
        /// </summary>
        public Label lblReleaseDate;
        /// <summary>
        /// Stays null when the parameterless constructor is used or a null notice is passed; in
        /// that case lblApply is never made visible, so lblApply_Click cannot run against a null
        /// notice.
        /// </summary>
        BidNoticeInfo _bidResultInfo = null;
        /// <summary>
        /// Handed unchanged to the apply form and the PDF view; the constructor reads HasPack,
        /// IsSignUp and PackInfoList from it only for notice type "01" outside stage "01".
        /// </summary>
        TenderProjectPacks _tenderProjectPacks = null;

        /// <summary>
        /// Compared with "01" in the constructor and passed on to CtrlShowPDFResult.
        /// </summary>
        string _stageType = "";
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// 报名Label
        /// </summary>
        public System.Windows.Forms.Label lblApply;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlBidResultItem"/> class.
        /// </summary>
        public CtrlBidResultItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// When bidResultInfo is null, every label keeps its designer text and lblApply stays
        /// hidden.
        /// </summary>
        public CtrlBidResultItem(BidNoticeInfo bidResultInfo, TenderProjectPacks tenderProjectPacks, string stageType)
        {
            InitializeComponent();
            this._tenderProjectPacks = tenderProjectPacks;
            this._stageType = stageType;
            if (bidResultInfo != null)
            {
                _bidResultInfo = bidResultInfo;
                // lblPrjName is docked Right, so hiding it lets the Fill-docked title take over
                // its width.
                if (String.IsNullOrEmpty(bidResultInfo.PackName))
                {
                    lblPrjName.Visible = false;
                }
                else
                {
                    lblPrjName.Text = bidResultInfo.PackName;
                }
                // Title fallback order is NoticeTitle, then "<PackName> - 通知书", then "<TenderName>
                // - 通知书"; for example, an empty title with PackName "包1" gives "包1 - 通知书".
                if (String.IsNullOrEmpty(bidResultInfo.NoticeTitle))
                {
                    if (String.IsNullOrEmpty(bidResultInfo.PackName))
                    {
                        lblNoticeTitle.Text = bidResultInfo.TenderName + " - 通知书";
                    }
                    else
                    {
                        lblNoticeTitle.Text = bidResultInfo.PackName + " - 通知书";
                    }
                }
                else
                {
                    lblNoticeTitle.Text = bidResultInfo.NoticeTitle;
                }
                // In stage "01", NoticeType "00" shows 中标通知书 (winning-bid notice); any other
                // value, null included, shows 结果通知书 (result notice).
                if (stageType == "01")
                {
                    if (bidResultInfo.NoticeType == "00")
                    {
                        lblNoticeType.Text = "中标通知书";
                    }
                    else
                    {
                        lblNoticeType.Text = "结果通知书";
                    }
                }
                else
                {
                    // In any other stage, only NoticeType "01" counts as passing qualification and
                    // can reveal lblApply; every other value shows 资格审核未通过 (qualification failed)
                    // and leaves the label hidden.
                    if (bidResultInfo.NoticeType == "01")
                    {
                        lblNoticeType.Text = "资格审核通过";
                        // Without packs, the tender-level IsSignUp decides the text: "01" or "00"
                        // gives 查看报名 (view sign-up), and any other value, null included, gives 报名
                        // (sign up).
                        if (!tenderProjectPacks.HasPack)
                        {
                            if (tenderProjectPacks.IsSignUp == "01")
                            {
                                this.lblApply.Text = "查看报名";
                                this.lblApply.Visible = true;
                                this.lblApply.Enabled = true;
                            }
                            else if (tenderProjectPacks.IsSignUp == "00")
                            {
                                this.lblApply.Text = "查看报名";
                                this.lblApply.Visible = true;
                                this.lblApply.Enabled = true;
                            }
                            else
                            {
                                this.lblApply.Text = "报名";
                                this.lblApply.Visible = true;
                                this.lblApply.Enabled = true;
                            }
                        }
                        else
                        {
                            // With packs, only the first PackInfo whose PackCode equals the
                            // notice's PackCode decides the text; if none matches, lblApply stays
                            // hidden.
                            foreach (PackInfo packInfo in tenderProjectPacks.PackInfoList)
                            {
                                if (packInfo.PackCode == bidResultInfo.PackCode)
                                {
                                    if (packInfo.IsSignUp == "01")
                                    {
                                        this.lblApply.Text = "查看报名";
                                        this.lblApply.Visible = true;
                                        this.lblApply.Enabled = true;
                                    }
                                    else if (packInfo.IsSignUp == "00")
                                    {
                                        this.lblApply.Text = "查看报名";
                                        this.lblApply.Visible = true;
                                        this.lblApply.Enabled = true;
                                    }
                                    else
                                    {
                                        this.lblApply.Text = "报名";
                                        this.lblApply.Visible = true;
                                        this.lblApply.Enabled = true;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        lblNoticeType.Text = "资格审核未通过";
                    }
                }
                // Shown exactly as stored, with no date parsing or formatting.
                lblReleaseDate.Text = bidResultInfo.ReleaseDate;
            }
        }


        private void lblNoticeTitle_Click(object sender, EventArgs e)
        {
            // Passes the title as currently displayed, so the dialog shows the same fallback text
            // the row built.
            FrmShowBidResult frm = new FrmShowBidResult(this._bidResultInfo, lblNoticeTitle.Text);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 下载文件--获取文件下载接口
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // Thread and retry counts are read from system settings on every call, so a settings
            // change affects the next download interface built.
            int threadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, threadCount, retryTimes);
            return _fileDownload;
        }
        #region 下载结果书
        /// <summary>
        ///下载结果书成功
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Invoke runs this on the control's UI thread and blocks the calling thread until it
            // finishes.
            MethodInvoker method = new MethodInvoker(() =>
            {
                // If the file is missing, nothing is shown and the row stays as it is.
                if (File.Exists(fileName))
                {
                    // Hides every sibling, this row included, so the docked PDF view is the only
                    // visible child of the parent.
                    foreach (Control item in this.Parent.Controls)
                    {
                            item.Visible = false;
                    }
                    CtrlShowPDFResult ctrlShowPDFResult = new CtrlShowPDFResult(fileName, this._stageType, this._bidResultInfo, this._tenderProjectPacks);
                    ctrlShowPDFResult.ApplySuccess += ctrl_ApplySuccess;
                    ctrlShowPDFResult.Dock = DockStyle.Fill;
                    ctrlShowPDFResult.BringToFront();
                    this.Parent.Controls.Add(ctrlShowPDFResult);
                }
            });


            this.Invoke(method);
        }

        private void ctrl_ApplySuccess(object sender, EventArgs e)
        {
        }
        

        /// <summary>
        /// 下载结果书--失败
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                try
                {
                    // An exception thrown while showing the message is logged and not rethrown, so
                    // the caller of this handler still gets abort set.
                    FrmMessage.Show("下载结果文件失败：" + exception.Message);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });

            this.Invoke(method);
          // Set after Invoke returns, so the transfer is told to stop on every failure.
          abort = true;

        }

        private void lblApply_Click(object sender, EventArgs e)
        {
            // The as-cast yields null when BulletinInfo is of another type, and that null reaches
            // the form.
            BulletinInfo bulletinInfo = _bidResultInfo.BulletinInfo as BulletinInfo;
           FrmNMGComboApply frmComboApply = new FrmNMGComboApply(Consts.MeberShip.LoginAccount, bulletinInfo, _tenderProjectPacks);
           // Only an OK result raises EventRefresh, and it passes null sender and args, so
           // listeners cannot use either.
           if (frmComboApply.ShowDialog(this) == DialogResult.OK)
           {
               if (EventRefresh != null)
               {
                   EventRefresh(null, null);
               }
           }
        }

        #endregion
        #region 控件自带方法
        /// <summary>
        /// 公共方法重写
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件属性绑定
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNoticeTitle = new System.Windows.Forms.Label();
            this.lblPrjName = new System.Windows.Forms.Label();
            this.lblNoticeType = new System.Windows.Forms.Label();
            this.lblReleaseDate = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblApply = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNoticeTitle
            // 
            this.lblNoticeTitle.AutoEllipsis = true;
            this.lblNoticeTitle.BackColor = System.Drawing.Color.White;
            this.lblNoticeTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoticeTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoticeTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoticeTitle.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblNoticeTitle.Location = new System.Drawing.Point(0, 0);
            this.lblNoticeTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoticeTitle.Name = "lblNoticeTitle";
            this.lblNoticeTitle.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lblNoticeTitle.Size = new System.Drawing.Size(263, 69);
            this.lblNoticeTitle.TabIndex = 1;
            this.lblNoticeTitle.Text = "通知书";
            this.lblNoticeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblNoticeTitle, "点击查看详情");
            this.lblNoticeTitle.Click += new System.EventHandler(this.lblNoticeTitle_Click);
            // 
            // lblPrjName
            // 
            this.lblPrjName.AutoEllipsis = true;
            this.lblPrjName.BackColor = System.Drawing.Color.White;
            this.lblPrjName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPrjName.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrjName.Location = new System.Drawing.Point(263, 0);
            this.lblPrjName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjName.Name = "lblPrjName";
            this.lblPrjName.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.lblPrjName.Size = new System.Drawing.Size(476, 69);
            this.lblPrjName.TabIndex = 2;
            this.lblPrjName.Text = "项目（包组名称）";
            // 
            // lblNoticeType
            // 
            this.lblNoticeType.AutoEllipsis = true;
            this.lblNoticeType.BackColor = System.Drawing.Color.White;
            this.lblNoticeType.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblNoticeType.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoticeType.Location = new System.Drawing.Point(739, 0);
            this.lblNoticeType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoticeType.Name = "lblNoticeType";
            this.lblNoticeType.Padding = new System.Windows.Forms.Padding(15, 15, 15, 0);
            this.lblNoticeType.Size = new System.Drawing.Size(219, 69);
            this.lblNoticeType.TabIndex = 3;
            this.lblNoticeType.Text = "通知书类型";
            this.lblNoticeType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblReleaseDate
            // 
            this.lblReleaseDate.AutoEllipsis = true;
            this.lblReleaseDate.BackColor = System.Drawing.Color.White;
            this.lblReleaseDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblReleaseDate.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblReleaseDate.Location = new System.Drawing.Point(958, 0);
            this.lblReleaseDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReleaseDate.Name = "lblReleaseDate";
            this.lblReleaseDate.Padding = new System.Windows.Forms.Padding(15, 15, 0, 0);
            this.lblReleaseDate.Size = new System.Drawing.Size(294, 69);
            this.lblReleaseDate.TabIndex = 4;
            this.lblReleaseDate.Text = "发布时间";
            // 
            // lblApply
            // 
            this.lblApply.AutoEllipsis = true;
            this.lblApply.BackColor = System.Drawing.Color.White;
            this.lblApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblApply.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblApply.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblApply.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblApply.Location = new System.Drawing.Point(1252, 0);
            this.lblApply.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApply.Name = "lblApply";
            this.lblApply.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.lblApply.Size = new System.Drawing.Size(124, 69);
            this.lblApply.TabIndex = 5;
            this.lblApply.Text = "报名";
            this.lblApply.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblApply.Visible = false;
            this.lblApply.Click += new System.EventHandler(this.lblApply_Click);
            // 
            // CtrlBidResultItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblNoticeTitle);
            this.Controls.Add(this.lblPrjName);
            this.Controls.Add(this.lblNoticeType);
            this.Controls.Add(this.lblReleaseDate);
            this.Controls.Add(this.lblApply);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "CtrlBidResultItem";
            this.Size = new System.Drawing.Size(1376, 69);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
