/*
 * List row showing one prepared bid file: its type icon, its name and the size of its working
 * copy. The second constructor fills the labels from a BidFileIndexItem. GetFileSize is a separate
 * formatter that turns a file's byte length into a KB or MB string.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseModel;

namespace WELRITEC.DeliveryBidFileV3.Controls
{
    /// <summary>
    /// Difine control for prepared files.
    /// </summary>
    public class CtrlBidFileItem : UserControl
    {
        #region Controls.
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picbox;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFileSize;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        
        #region Init.
        /// <summary>
        /// Initialize.
        /// </summary>
        public CtrlBidFileItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="bidFileIndex"></param>
        public CtrlBidFileItem(BidFileIndexItem bidFileIndex)
        {
            InitializeComponent();
            string fileName = bidFileIndex.FileName;
            string ext = System.IO.Path.GetExtension(fileName); // 文件扩展名。

            //获取文件图标
            picbox.BackgroundImage = Comm.Library.Graphics.FileIconUtil.GetIconForFileExtension(ext, true, false).ToBitmap();
            lblFileName.Text = fileName;
            // The size comes from the working copy, not from FileName: FileId "a1" with FileName
            // "list.pdf" reads BidEditPath\a1.pdf.
            string dest = Common.Consts.BidEditPath + "\\" + bidFileIndex.FileId + ext;//拷贝到的目标地址

            string _FileSize = Comm.Library.SystemUtils.FileUtil.GetFileSizeString(dest);
            lblFileSize.Text = _FileSize;
        }

        /// <summary>
        /// 获取文件大小。
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetFileSize(string fileName)
        {
            // FileInfo.Length throws FileNotFoundException when the file is missing, and that
            // exception is not caught here.
            System.IO.FileInfo finfo = new System.IO.FileInfo(fileName);
            // Length is divided as a double, so the fraction is kept. So 1536 bytes give 1.5
            // and 1023 bytes give just under 1.
            double fileSize = finfo.Length / 1024.0;
            string FileSize = "";
            // Anything under 1024 bytes, including an empty file, is shown as "1KB".
            if (fileSize < 1)
            {
                FileSize = "1KB";
            }
            else if (fileSize < 1024)
            {
                // Two decimals are kept unless they are ".00": 2048 bytes give "2KB", and 1536
                // bytes give "1.50KB".
                FileSize = fileSize.ToString("0.00");
                if (FileSize.EndsWith(".00"))
                {
                    FileSize = FileSize.Substring(0, FileSize.Length - 3);
                }
                FileSize += "KB";
            }
            else
            {
                // From 1024 KB up the size is shown in MB: 1572864 bytes are 1536 KB, which is 1.5
                // MB, shown as "1.50MB".
                FileSize = (fileSize / 1024).ToString("0.00");
                if (FileSize.EndsWith(".00"))
                {
                    FileSize = FileSize.Substring(0, FileSize.Length - 3);
                }
                FileSize += "MB";
            }
            return FileSize;

        }
        #endregion

        #region 自动生成的代码。
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit Dispose, not when
            // called from the finaliser.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.picbox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("SimSun", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(12, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(775, 10);
            this.label1.TabIndex = 0;
            this.label1.Text = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.lblFileName.Location = new System.Drawing.Point(58, 28);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(531, 19);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "开标一览表";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.label3.Location = new System.Drawing.Point(614, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 19);
            this.label3.TabIndex = 3;
            this.label3.Text = "文件大小：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.lblFileSize.Location = new System.Drawing.Point(700, 28);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(50, 19);
            this.lblFileSize.TabIndex = 4;
            this.lblFileSize.Text = "12.7K";
            // 
            // picbox
            // 
            this.picbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picbox.Location = new System.Drawing.Point(25, 20);
            this.picbox.Name = "picbox";
            this.picbox.Size = new System.Drawing.Size(30, 32);
            this.picbox.TabIndex = 1;
            this.picbox.TabStop = false;
            // 
            // CtrlBidFileItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.picbox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.label1);
            this.Name = "CtrlBidFileItem";
            this.Size = new System.Drawing.Size(790, 65);
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
