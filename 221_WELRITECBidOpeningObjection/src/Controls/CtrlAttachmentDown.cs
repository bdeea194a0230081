/*
 * Draws one attachment row: a file-type icon, the file name, a link that downloads or opens the
 * file, and an optional delete link. InitializeUI maps the attachment to a local file under the
 * application's attachment folder plus the row's path id. The link text records the row's state:
 * "查看" when the local file exists, otherwise "下载". In download mode, a click starts a configured
 * transfer. Its completion and error callbacks update the controls through Invoke. On completion
 * the file is opened; on error the partial file is removed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;


using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Controls;
using Comm.Library.Graphics;
using WELRITEC.BidOpeningObjection.Common;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidOpeningObjection.Controls
{
    public class CtrlAttachmentDown : UserControl
    {
        private AttachmentFile _attachment = null;
        private string _pathid;
        private PictureBox pictureBoxIcon;
        private Label lblAnnexName;
        private Label lblDownload;
        private string _filesize;
        //定义下载文件接口
        private IDownloadFile _fileDownload;
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private Label labelDel;

        /// <summary>
        /// _pathid must be set before InitializeUI, because the local folder path is built from it.
        /// </summary>
        public CtrlAttachmentDown(AttachmentFile attachment, string pathid,bool isShowDedButton)
        {
            InitializeComponent();
            _pathid = pathid;
            InitializeUI(attachment);
            labelDel.Visible = isShowDedButton;
            FileSize = attachment.FileSize;
        }

        /// <summary>
        /// 加载界面数据
        /// </summary>
        public void InitializeUI(AttachmentFile attachment)
        {
            pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(attachment.FileSuffix, false, false).ToBitmap();

            // For example, an attachment folder of "C:\Att\" with path id "42" and FileName
            // "x\a.doc" gives "C:\Att\42//a.doc", because Path.GetFileName drops any directory
            // part of FileName.
            string sPath = WELRITEC.BaseLibrary.Application.GetApplyInfoAttachmentFile() + _pathid + "//";
            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }
            attachment.FullFileName = sPath + Path.GetFileName(attachment.FileName);
            lblAnnexName.Text = attachment.FileName;
            // This leaves room for the links beside the name. The label is auto-sized up to 200
            // pixels, so an 81-pixel name gives a width of 156.
            this.Width = lblAnnexName.Width+ 75 ;
            _attachment = attachment;
            // The link text chosen here is the state that both click handlers test to decide
            // between opening and downloading.
            if (JudgeAttachmentFileIsExist(attachment.FullFileName))
            {
                lblDownload.Text = "查看";
                lblAnnexName.Cursor = Cursors.Hand;
                pictureBoxIcon.Cursor = Cursors.Hand;
            }
            else
            {
                lblAnnexName.Cursor = Cursors.Default;
                pictureBoxIcon.Cursor = Cursors.Default;
                lblDownload.Text = "下载";
            }
            this.Tag = attachment;
        }

        public string FileSize
        {
            get { return _filesize; }
            set { _filesize = value; }
        }

        /// <summary>
        /// 附件在本地的全路径
        /// </summary>
        private bool JudgeAttachmentFileIsExist(string fullName)
        {
            return File.Exists(fullName);
        }

        //首先尝试从网络下载文件,以判断文件是否存在
        public bool DownloadFile(string downUrl, ref Stream stream)
        {
            // Returns true only when the helper reports success and also returns a non-null
            // stream.
            bool succeed = HttpWebRequestUtils.HttpWebRequestUtils.DownloadFile(downUrl, ref stream);
            if (succeed)
            {
                if (stream != null)
                    return true;
            }

            return false;
        }

        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // Thread and retry counts come from the system configuration. The new downloader
            // replaces any earlier one held in _fileDownload.
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int excptionTryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, threadCount, excptionTryTimes);

            return _fileDownload;
        }


        
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The label changes to "查看" and delete is re-enabled only if the file actually landed
            // at fileName. Otherwise the link stays "下载" so the user can retry.
            MethodInvoker method = delegate
            {
                lblDownload.Enabled = true;
                if (File.Exists(fileName))
                {
                    lblDownload.Text = "查看";
                    labelDel.Enabled = true;
                }
            };



            this.Invoke(method);
            if (File.Exists(fileName))
            {
                System.Diagnostics.Process.Start(fileName);
            }
        }

        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Deleting the partial file keeps a later InitializeUI from finding it and showing the
            // row as already downloaded.
            MethodInvoker method = delegate
            {
                try
                {
                    lblDownload.Enabled = true;
                    if (File.Exists(_attachment.FullFileName))
                    {
                        File.Delete(_attachment.FullFileName);
                    }
                    FrmMessage.Show("下载附件失败！");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            this.Invoke(method);
            // Set after Invoke returns, so the downloader receives abort = true once the UI has
            // been reset.
            abort = true;
        }

        private void lblDownLoad_Click(object sender, EventArgs e)
        {
            if (lblDownload.Text == "查看")
            {
                string fileName = _attachment.FullFileName;
                System.Diagnostics.Process.Start(fileName);
            }
            else
            {
                FrmMessage.Instance.ShowMessageBox("附件正在下载，请稍后...");

                try
                {
                    // Blocks repeat clicks while a transfer runs. It is re-enabled by either
                    // callback or by the catch below.
                    lblDownload.Enabled = false;
                    IDownloadFile download = GetDownloadFileInf(_attachment.DownloadUrl,_attachment.FullFileName);
                    // Removing each handler before adding it leaves exactly one subscription on
                    // this instance, even if it was already wired.
                    download.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
                    download.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);

                    download.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                    download.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                    download.DownFile();
                }
                catch (Exception ex)
                {
                    // Failure while setting up or starting the transfer gets the same cleanup as
                    // the error callback: the link is re-enabled and the partial file removed.
                    lblDownload.Enabled = true;
                    LogHelper.WriteLog(ex.Message);
                    FrmMessage.Show("下载附件失败！");
                    if (File.Exists(_attachment.FullFileName))
                    {
                        File.Delete(_attachment.FullFileName);
                    }
                }
            }
            
        }

        /// <summary>
        /// Both the icon and the name label route here. They only open an already downloaded file
        /// and never start a download.
        /// </summary>
        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            if (lblDownload.Text == "查看")
            {
                string fileName = _attachment.FullFileName;
                System.Diagnostics.Process.Start(fileName);
            }
        }

        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblAnnexName, lblAnnexName.Text);
        }

        public event EventHandler delAttachmentEvent;

        private void labelDel_Click(object sender, EventArgs e)
        {
            // The handler passes null EventArgs and removes nothing itself; removing the row is
            // left to whoever subscribes.
            if (delAttachmentEvent != null)
            {
                delAttachmentEvent(this, null);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAnnexName = new System.Windows.Forms.Label();
            this.lblDownload = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.labelDel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAnnexName
            // 
            this.lblAnnexName.AutoEllipsis = true;
            this.lblAnnexName.AutoSize = true;
            this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAnnexName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAnnexName.Location = new System.Drawing.Point(26, 5);
            this.lblAnnexName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnnexName.MaximumSize = new System.Drawing.Size(200, 20);
            this.lblAnnexName.Name = "lblAnnexName";
            this.lblAnnexName.Size = new System.Drawing.Size(81, 17);
            this.lblAnnexName.TabIndex = 6;
            this.lblAnnexName.Text = "附件名称.doc";
            this.lblAnnexName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAnnexName.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            this.lblAnnexName.MouseEnter += new System.EventHandler(this.lblAnnexName_MouseEnter);
            // 
            // lblDownload
            // 
            this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload.AutoSize = true;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownload.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDownload.Location = new System.Drawing.Point(231, 3);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(0);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(35, 19);
            this.lblDownload.TabIndex = 7;
            this.lblDownload.Text = "下载";
            this.lblDownload.Click += new System.EventHandler(this.lblDownLoad_Click);
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxIcon.Location = new System.Drawing.Point(8, 4);
            this.pictureBoxIcon.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxIcon.TabIndex = 5;
            this.pictureBoxIcon.TabStop = false;
            this.pictureBoxIcon.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            // 
            // labelDel
            // 
            this.labelDel.AutoSize = true;
            this.labelDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelDel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelDel.Location = new System.Drawing.Point(186, 2);
            this.labelDel.Margin = new System.Windows.Forms.Padding(0);
            this.labelDel.Name = "labelDel";
            this.labelDel.Size = new System.Drawing.Size(37, 20);
            this.labelDel.TabIndex = 8;
            this.labelDel.Text = "删除";
            this.labelDel.Visible = false;
            this.labelDel.Click += new System.EventHandler(this.labelDel_Click);
            // 
            // CtrlAttachmentDown
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Controls.Add(this.labelDel);
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.lblAnnexName);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(350, 25);
            this.Name = "CtrlAttachmentDown";
            this.Size = new System.Drawing.Size(273, 25);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
