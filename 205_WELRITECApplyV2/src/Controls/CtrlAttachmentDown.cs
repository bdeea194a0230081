using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.HttpWebRequestUtils;
using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2.Controls
{
    public class CtrlAttachmentDown : UserControl
    {
        private IDownloadFile _fileDownload;
        private WELRITEC.BaseModel.AttachmentFile _attachment = null;
        private WELRITEC.ApplyV2.Model.ApplyDetailInfo _applyDetailInfo = null;

        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label lblAnnexName;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelDel;
        private System.ComponentModel.IContainer components = null;

        private string down = "下载";
        private string look = "查看";
        private string del = "删除";

        public event EventHandler delAttachmentEvent;

        public CtrlAttachmentDown(WELRITEC.BaseModel.AttachmentFile attachment, WELRITEC.ApplyV2.Model.ApplyDetailInfo applyDetailInfo, bool isShowDedButton)
        {
            InitializeComponent();

            this._applyDetailInfo = applyDetailInfo;

            this.InitializeUI(attachment);
            labelDel.Visible = isShowDedButton;
            this.FileSize = attachment.FileSize;
        }

        public void InitializeUI(WELRITEC.BaseModel.AttachmentFile attachment)
        {
            WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentDown_down", ref down);
            WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentDown_look", ref look);
            WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentDown_del", ref del);

            labelDel.Text = del;
            pictureBoxIcon.Image = Comm.Library.Graphics.FileIconUtil.GetIconForFileExtension(attachment.FileSuffix, false, false).ToBitmap();
            string fileRootPath = WELRITEC.BaseLibrary.Application.GetApplyInfoAttachmentFile() + _applyDetailInfo.Id + "//";
            if (!Directory.Exists(fileRootPath))
            {
                Directory.CreateDirectory(fileRootPath);
            }

            attachment.FullFileName = fileRootPath + Path.GetFileName(attachment.FileName);
            this.lblAnnexName.Text = attachment.FileName;

            this.Width = lblAnnexName.Width + 95;
            lblDownload.Location = new System.Drawing.Point(this.Width - labelDel.Width - lblDownload.Width, lblDownload.Location.Y);
            labelDel.Location = new System.Drawing.Point(this.Width - labelDel.Width, labelDel.Location.Y);
            //验证文件是否存在，如果存在把状态改变为查看
            _attachment = attachment;
            if (JudgeAttachmentFileIsExist(attachment.FullFileName))
            {
                this.lblDownload.Text = look;
                this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Hand;
                this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Default;
                this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Default;
                this.lblDownload.Text = down;
            }
            this.Tag = attachment;
        }
        public string FileSize { get; set; }

        #region 验证附件信息
        /// <summary>
        /// 验证附件文件
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        private bool JudgeAttachmentFileIsExist(string fullName)
        {
            return File.Exists(fullName);
        }
        #endregion

        #region 文件下载相关
        /// <summary>
        /// 同步文件下载功能函数
        /// </summary>
        /// <param name="downUrl">下载文件url</param>
        /// <param name="stream">返回下载文件流</param>
        /// <returns></returns>
        public bool DownloadFile(string downUrl, ref Stream stream)
        {
            if (HttpWebRequestUtils.HttpWebRequestUtils.DownloadFile(downUrl, ref stream))
            {
                if (stream != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 装载文件下载相关
        /// </summary>
        /// <param name="downloadUrl">文件下载url</param>
        /// <param name="savePath">存储文件路径</param>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int maxThreadCount = BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int maxExceptionRetryTimes = BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, maxExceptionRetryTimes);

            return _fileDownload;
        }

        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker mi = new MethodInvoker(delegate ()
            {
                lblDownload.Enabled = true;
                if (System.IO.File.Exists(fileName))
                {
                    lblDownload.Text = look;
                    labelDel.Enabled = true;
                }
            });
            this.Invoke(mi);
            if (System.IO.File.Exists(fileName))
            {
                System.Diagnostics.Process.Start(fileName);
            }
        }

        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = new MethodInvoker(() =>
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
                    Comm.Library.LogHelper.WriteLog(ex.Message);
                }
            });
            this.Invoke(mi);
            abort = true;
        }
        #endregion

        #region 下载附件
        /// <summary>
        /// 点击下载或者查看附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDownLoad_Click(object sender, EventArgs e)
        {
            if (this.lblDownload.Text == look)
            {
                string filePath = _attachment.FullFileName;
                System.Diagnostics.Process.Start(filePath);
            }
            else
            {
                FrmMessage.Instance.ShowMessageBox("附件正在下载，请稍后...");
                try
                {
                    this.lblDownload.Enabled = false;

                    IDownloadFile fileDownload = GetDownloadFileInf(_attachment.DownloadUrl, _attachment.FullFileName);
                    fileDownload.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
                    fileDownload.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);

                    fileDownload.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                    fileDownload.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                    fileDownload.DownFile();
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message);
                    this.lblDownload.Enabled = true;
                    FrmMessage.Show("下载附件失败！");
                    if (File.Exists(_attachment.FullFileName))
                    {
                        File.Delete(_attachment.FullFileName);
                    }
                }
            }
        }

        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            if (this.lblDownload.Text == look)
            {
                string filePath = _attachment.FullFileName;
                System.Diagnostics.Process.Start(filePath);
            }
        }

        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.lblAnnexName, lblAnnexName.Text);
        }

        #endregion

        private void labelDel_Click(object sender, EventArgs e)
        {
            if (this.delAttachmentEvent != null)
                this.delAttachmentEvent(this, null);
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
            this.lblAnnexName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAnnexName.Location = new System.Drawing.Point(26, 2);
            this.lblAnnexName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnnexName.MaximumSize = new System.Drawing.Size(200, 20);
            this.lblAnnexName.Name = "lblAnnexName";
            this.lblAnnexName.Size = new System.Drawing.Size(93, 20);
            this.lblAnnexName.TabIndex = 6;
            this.lblAnnexName.Text = "附件名称.doc";
            this.lblAnnexName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAnnexName.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            this.lblAnnexName.MouseEnter += new System.EventHandler(this.lblAnnexName_MouseEnter);
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownload.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDownload.Location = new System.Drawing.Point(223, 2);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(0);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(37, 20);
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
            this.labelDel.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelDel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelDel.Location = new System.Drawing.Point(268, 2);
            this.labelDel.Margin = new System.Windows.Forms.Padding(0);
            this.labelDel.Name = "labelDel";
            this.labelDel.Size = new System.Drawing.Size(37, 20);
            this.labelDel.TabIndex = 8;
            this.labelDel.Text = "删除";
            this.labelDel.Click += new System.EventHandler(this.labelDel_Click);
            // 
            // CtrlAttachmentDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelDel);
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.lblAnnexName);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(350, 25);
            this.Name = "CtrlAttachmentDown";
            this.Size = new System.Drawing.Size(310, 25);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
