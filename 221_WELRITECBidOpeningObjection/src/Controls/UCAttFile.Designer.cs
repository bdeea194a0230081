namespace WELRITEC.BidOpeningObjection.Controls
{
    partial class UCAttFile
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labSelectAttachment = new System.Windows.Forms.LinkLabel();
            this.btnDelete = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // labSelectAttachment
            // 
            this.labSelectAttachment.AutoEllipsis = true;
            this.labSelectAttachment.LinkColor = System.Drawing.Color.Gray;
            this.labSelectAttachment.Location = new System.Drawing.Point(2, 1);
            this.labSelectAttachment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labSelectAttachment.Name = "labSelectAttachment";
            this.labSelectAttachment.Size = new System.Drawing.Size(93, 23);
            this.labSelectAttachment.TabIndex = 27;
            this.labSelectAttachment.TabStop = true;
            this.labSelectAttachment.Text = "请选择附件";
            this.labSelectAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSelectAttachment.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labSelectAttachment_LinkClicked);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::WELRITEC.BidOpeningObjection.Properties.Resources.chahao;
            this.btnDelete.Location = new System.Drawing.Point(98, 5);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(16, 16);
            this.btnDelete.TabIndex = 28;
            this.btnDelete.TabStop = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // UCAttFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.labSelectAttachment);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UCAttFile";
            this.Size = new System.Drawing.Size(122, 28);
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel labSelectAttachment;
        private System.Windows.Forms.PictureBox btnDelete;
    }
}
