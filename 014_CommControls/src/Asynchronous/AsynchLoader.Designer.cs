namespace Comm.Controls.Asynchronous
{
    partial class AsynchLoader
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new System.Windows.Forms.Panel();
            this.lblCancel = new System.Windows.Forms.Label();
            this.Pbx_Loading = new System.Windows.Forms.PictureBox();
            this.Lbl_LoadingInfo = new System.Windows.Forms.Label();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pbx_Loading)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblCancel);
            this.panelControl1.Controls.Add(this.Pbx_Loading);
            this.panelControl1.Controls.Add(this.Lbl_LoadingInfo);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(380, 103);
            this.panelControl1.TabIndex = 6;
            // 
            // lblCancel
            // 
            this.lblCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCancel.BackColor = System.Drawing.Color.Transparent;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(311, 75);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(56, 17);
            this.lblCancel.TabIndex = 9;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Visible = false;
            // 
            // Pbx_Loading
            // 
            this.Pbx_Loading.BackColor = System.Drawing.Color.Transparent;
            this.Pbx_Loading.Image = global::Comm.Controls.Properties.Resources.loading;
            this.Pbx_Loading.Location = new System.Drawing.Point(28, 31);
            this.Pbx_Loading.Name = "Pbx_Loading";
            this.Pbx_Loading.Size = new System.Drawing.Size(37, 37);
            this.Pbx_Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pbx_Loading.TabIndex = 6;
            this.Pbx_Loading.TabStop = false;
            // 
            // Lbl_LoadingInfo
            // 
            this.Lbl_LoadingInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_LoadingInfo.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_LoadingInfo.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_LoadingInfo.ForeColor = System.Drawing.Color.White;
            this.Lbl_LoadingInfo.Location = new System.Drawing.Point(73, 31);
            this.Lbl_LoadingInfo.Name = "Lbl_LoadingInfo";
            this.Lbl_LoadingInfo.Size = new System.Drawing.Size(271, 37);
            this.Lbl_LoadingInfo.TabIndex = 8;
            this.Lbl_LoadingInfo.Text = "数据加载中...";
            this.Lbl_LoadingInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AsynchLoader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.Controls.Add(this.panelControl1);
            this.Name = "AsynchLoader";
            this.Size = new System.Drawing.Size(380, 103);
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pbx_Loading)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelControl1;
        public System.Windows.Forms.Label Lbl_LoadingInfo;
        private System.Windows.Forms.PictureBox Pbx_Loading;
        public System.Windows.Forms.Label lblCancel;
    }
}
