/*
 * List row for one bid or withdrawal record, showing when it happened and a link that either
 * downloads or opens its receipt. The constructor picks the icon and texts from ReceiptType and
 * from whether the receipt file is already on disk. Clicking the link opens an existing receipt,
 * or starts a download through FrmMainControl whose completion and error handlers reach the UI
 * through Invoke. After a successful download the record's HuizhiFilePath is updated and the link
 * switches to its view text, so the next click opens the file instead of downloading it again.
 */
using System;
using System.Windows.Forms;
using System.IO;
using WELRITEC.DeliveryBidServiceV3.Model;
using WELRITEC.PDFAndSign;
using WELRITEC.FrmMessageBox;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using System.Diagnostics;

namespace WELRITEC.DeliveryBidFileV3.Controls
{
    /// <summary>
    /// 定义投标或者撤标信息。
    /// </summary>
    public class CtrlBidInfo : UserControl
    {
        #region Controls
        private System.Windows.Forms.Label lblHuizhi;
        private System.Windows.Forms.Label lblBidTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picbox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Def
        /// <summary>
        /// Record shown by this row; its HuizhiFilePath is overwritten when a download completes.
        /// </summary>
        private WELRITEC.DeliveryBidServiceV3.Model.BidRecordInfo _bidRecordInfo = null;
        /// <summary>
        /// Each row creates its own FrmMainControl, used here to build receipt file names and
        /// download objects.
        /// </summary>
        FrmMainControl frmMainControl = new FrmMainControl();
        //显示投标成功还是撤标成功
        private bool isDownloadBidHuizhi = true;
        /// <summary>
        /// Holds 0 until a failure message has been shown for the current download attempt. It is
        /// reset on each new attempt, so every failed attempt shows one message.
        /// </summary>
        private int isRemind = 0;
        /// <summary>
        /// Scratch string for localized text. It is set to the Chinese default, then passed by ref
        /// so GetValueByKey can replace it. The constructor and the completion handler both reuse
        /// it.
        /// </summary>
        private string memo = "";
        #endregion

        #region Init
        /// <summary> 
        /// 初始化类型 
        /// </summary>
        public CtrlBidInfo()
        {
            InitializeComponent();
        }

        /// <param name="bidRecordInfo"></param>
        public CtrlBidInfo(WELRITEC.DeliveryBidServiceV3.Model.BidRecordInfo bidRecordInfo)
        {
            InitializeComponent();
            // The application settings decide whether the receipt link is shown at all.
            lblHuizhi.Visible = SettingConfig.SystemConfigManager().GetAppSettingsHasReceipt();
            _bidRecordInfo = bidRecordInfo;
            // ReceiptType "00" marks a bid record; every other value is treated as a withdrawal.
            if (bidRecordInfo.ReceiptType == "00")
            {   //开标
                picbox.Image = Properties.Resources.bidding;
                memo = "于 {0} 完成投标";
                // The "{0}" placeholder has to survive localization, because string.Format below
                // fills it with OprateTime.
                Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBidInfo_lblBidTime01", ref memo);
                lblBidTime.Text = string.Format(memo, bidRecordInfo.OprateTime);
                string fileName = bidRecordInfo.HuizhiFilePath;

                // The link offers viewing only when a path is recorded and that file still exists;
                // a deleted receipt falls back to the download text.
                if (!string.IsNullOrEmpty(fileName) && System.IO.File.Exists(fileName))
                {
                    memo = "查看投标回执";
                    Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBidInfo_lblHuizhi02", ref memo);
                    lblHuizhi.Text = memo;
                }
                else
                {
                    memo = "下载投标回执";
                    Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBidInfo_lblHuizhi01", ref memo);
                    lblHuizhi.Text = memo;
                }
            }
            else
            {
                picbox.Image = Properties.Resources.withdraw;
                memo = "于 {0} 完成撤标";
                Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBidInfo_lblBidTime02", ref memo);
                lblBidTime.Text = string.Format(memo, bidRecordInfo.OprateTime);
                string fileName = bidRecordInfo.HuizhiFilePath;
                if (!string.IsNullOrEmpty(fileName) && System.IO.File.Exists(fileName))
                {
                    memo = "查看撤标回执";
                    // Both view texts share the key CtrlBidInfo_lblHuizhi02, so a localized value
                    // replaces either default with the same text.
                    Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBidInfo_lblHuizhi02", ref memo);
                    lblHuizhi.Text = memo;
                }
                else
                {
                    memo = "下载撤标回执";
                    Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBidInfo_lblHuizhi01", ref memo);
                    lblHuizhi.Text = memo;
                }
            }
        }
        #endregion

        #region Events
        private void lblHuizhi_Click(object sender, EventArgs e)
        {
            string huizhi = "查看投标回执";
            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBidInfo_lblHuizhi02", ref huizhi);
            // Matches either Chinese default or the localized view text read again from the same
            // key; any other label text means download.
            if (lblHuizhi.Text == "查看投标回执" || lblHuizhi.Text == "查看撤标回执" || lblHuizhi.Text == huizhi)
            {//如果下载过
                // PDF receipts open in a modal viewer owned by this control; other file types are
                // handed to the shell to open.
                if (System.IO.Path.GetExtension(_bidRecordInfo.HuizhiFilePath).ToLower() == ".pdf")
                {
                    WELRITEC.BaseLibrary.FrmShowPDF frmPDF = new WELRITEC.BaseLibrary.FrmShowPDF(_bidRecordInfo.HuizhiFilePath);
                    frmPDF.ShowDialog(this);
                    return;
                }
                Process.Start(_bidRecordInfo.HuizhiFilePath);
            }
            else
            {
                isRemind = 0;
                // Starts from the withdrawal file name and replaces it with the bid name for
                // ReceiptType "00"; both names are derived from OprateTime.
                string fileName = frmMainControl.CreateCancelBidHuizhiFileName(_bidRecordInfo.OprateTime);
                if (_bidRecordInfo.ReceiptType == "00")
                {
                    fileName = frmMainControl.CreateBidHuizhiFileName(_bidRecordInfo.OprateTime);
                }
                Comm.Library.FileTransferV3.IDownloadFile filedown = frmMainControl.GetDownloadFileInf(_bidRecordInfo.DownUrl, fileName);
                // Removing each handler before adding it keeps at most one copy attached to this
                // downloader object, even across repeated clicks.
                filedown.FileTranOver -= new Comm.Library.FileTransferV3.FileTranOver(downLoadReceipt_FileTranOver);
                filedown.FileTransferException -= new Comm.Library.FileTransferV3.FileTransferException(downLoadReceipt_FileTransferException);
                filedown.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(downLoadReceipt_FileTranOver);
                filedown.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(downLoadReceipt_FileTransferException);
                filedown.DownFile();
            }
        }

        void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                // Acts only if the download actually produced the file; if the file is absent, the
                // record and the label stay unchanged.
                if (System.IO.File.Exists(fileName))
                {
                    _bidRecordInfo.HuizhiFilePath = fileName;
                    if (System.IO.Path.GetExtension(fileName).ToLower() == ".pdf")
                    {
                        MethodInvoker mi = new MethodInvoker(() =>
                        {
                            WELRITEC.BaseLibrary.FrmShowPDF frmPDF = new WELRITEC.BaseLibrary.FrmShowPDF(fileName);
                            frmPDF.ShowDialog(this);
                        });
                        // Invoke blocks until the modal viewer closes. The return still passes
                        // through finally, which then updates the label.
                        this.Invoke(mi);
                        return;
                    }
                    Process.Start(fileName);
                }


            }
            catch { }
            finally
            {
                // This runs on every path, so once the handler finishes with the file on disk the
                // label switches to the view text.
                MethodInvoker mi1 = new MethodInvoker(() =>
                    {
                        memo = _bidRecordInfo.ReceiptType == "00" ? "查看投标回执" : "查看撤标回执";
                        Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBidInfo_lblHuizhi02", ref memo);
                        if (_bidRecordInfo.ReceiptType == "00")
                        {
                            lblHuizhi.Text = memo;
                        }
                        else
                        {
                            lblHuizhi.Text = memo;
                        }
                    });
                // Invoke runs the label update on the UI thread. It is skipped when no file
                // arrived, so a failed transfer keeps the download text.
                if (System.IO.File.Exists(fileName))
                    this.Invoke(mi1);
            }
        }

        void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = new MethodInvoker(() =>
                {
                    // Prevents a second message when the transfer raises more than one exception
                    // during the same attempt.
                    if (isRemind == 0)
                    {
                        isRemind = 1;
                        if (_bidRecordInfo.ReceiptType == "00")
                        {
                            FrmMessage.ShowModal("投标回执下载失败！");
                        }
                        else
                        {
                            FrmMessage.ShowModal("撤标回执下载失败！");
                        }
                    }
                });
            this.Invoke(mi);
            // Set only after Invoke returns, which happens once the user closes the modal message,
            // and it tells the downloader to stop.
            abort = true;
        }
        #endregion

        #region 自动生成的代码
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHuizhi = new System.Windows.Forms.Label();
            this.lblBidTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picbox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHuizhi
            // 
            this.lblHuizhi.AutoSize = true;
            this.lblHuizhi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHuizhi.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblHuizhi.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHuizhi.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblHuizhi.Location = new System.Drawing.Point(771, 0);
            this.lblHuizhi.Name = "lblHuizhi";
            this.lblHuizhi.Padding = new System.Windows.Forms.Padding(0, 28, 20, 0);
            this.lblHuizhi.Size = new System.Drawing.Size(119, 47);
            this.lblHuizhi.TabIndex = 6;
            this.lblHuizhi.Text = "下载投标回执";
            this.lblHuizhi.Click += new System.EventHandler(this.lblHuizhi_Click);
            // 
            // lblBidTime
            // 
            this.lblBidTime.AutoEllipsis = true;
            this.lblBidTime.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBidTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.lblBidTime.Location = new System.Drawing.Point(67, 28);
            this.lblBidTime.Name = "lblBidTime";
            this.lblBidTime.Size = new System.Drawing.Size(428, 19);
            this.lblBidTime.TabIndex = 5;
            this.lblBidTime.Text = "于 2016年9月9日 9时9分 完成投标";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(0, 55);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.label1.Size = new System.Drawing.Size(890, 10);
            this.label1.TabIndex = 4;
            this.label1.Text = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            // 
            // picbox
            // 
            this.picbox.Location = new System.Drawing.Point(29, 20);
            this.picbox.Name = "picbox";
            this.picbox.Size = new System.Drawing.Size(32, 32);
            this.picbox.TabIndex = 7;
            this.picbox.TabStop = false;
            // 
            // CtrlBidInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.picbox);
            this.Controls.Add(this.lblHuizhi);
            this.Controls.Add(this.lblBidTime);
            this.Controls.Add(this.label1);
            this.Name = "CtrlBidInfo";
            this.Size = new System.Drawing.Size(890, 65);
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

}
