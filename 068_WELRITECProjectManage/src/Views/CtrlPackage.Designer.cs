namespace WELRITEC.ProjectManage.Views
{
    partial class CtrlPackage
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPackage));
            this.label1 = new System.Windows.Forms.Label();
            this.lblPackNo = new System.Windows.Forms.Label();
            this.lblPackAdd = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.picPackageAdd = new System.Windows.Forms.PictureBox();
            this.picPackageNo = new System.Windows.Forms.PictureBox();
            this.pnlDefault = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picPackageAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPackageNo)).BeginInit();
            this.pnlDefault.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(54, 302);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(672, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "注：默认为不分标段（包），不需要分标段（包）请双击不分标段（包），需要分标段（包）请双击新增标段（包）";
            // 
            // lblPackNo
            // 
            this.lblPackNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPackNo.AutoSize = true;
            this.lblPackNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.lblPackNo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblPackNo.Location = new System.Drawing.Point(209, 194);
            this.lblPackNo.Name = "lblPackNo";
            this.lblPackNo.Size = new System.Drawing.Size(107, 20);
            this.lblPackNo.TabIndex = 4;
            this.lblPackNo.Text = "不分标段（包）";
            this.lblPackNo.Click += new System.EventHandler(this.picPackageNo_Click);
            this.lblPackNo.DoubleClick += new System.EventHandler(this.btnGo_Click);
            // 
            // lblPackAdd
            // 
            this.lblPackAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPackAdd.AutoSize = true;
            this.lblPackAdd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPackAdd.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblPackAdd.Location = new System.Drawing.Point(473, 195);
            this.lblPackAdd.Name = "lblPackAdd";
            this.lblPackAdd.Size = new System.Drawing.Size(107, 20);
            this.lblPackAdd.TabIndex = 5;
            this.lblPackAdd.Text = "新增标段（包）";
            this.lblPackAdd.Click += new System.EventHandler(this.picPackageAdd_Click);
            this.lblPackAdd.DoubleClick += new System.EventHandler(this.btnGo_Click);
            // 
            // btnGo
            // 
            this.btnGo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnGo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnGo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGo.FlatAppearance.BorderSize = 0;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnGo.ForeColor = System.Drawing.Color.White;
            this.btnGo.Location = new System.Drawing.Point(259, 239);
            this.btnGo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(232, 38);
            this.btnGo.TabIndex = 123;
            this.btnGo.Text = "继续";
            this.btnGo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Visible = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // picPackageAdd
            // 
            this.picPackageAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picPackageAdd.BackColor = System.Drawing.Color.Transparent;
            this.picPackageAdd.Image = global::WELRITEC.ProjectManage.Properties.Resources.UnSelected;
            this.picPackageAdd.Location = new System.Drawing.Point(392, 178);
            this.picPackageAdd.Name = "picPackageAdd";
            this.picPackageAdd.Size = new System.Drawing.Size(232, 53);
            this.picPackageAdd.TabIndex = 3;
            this.picPackageAdd.TabStop = false;
            this.picPackageAdd.Click += new System.EventHandler(this.picPackageAdd_Click);
            this.picPackageAdd.DoubleClick += new System.EventHandler(this.btnGo_Click);
            // 
            // picPackageNo
            // 
            this.picPackageNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picPackageNo.BackColor = System.Drawing.Color.Transparent;
            this.picPackageNo.Image = global::WELRITEC.ProjectManage.Properties.Resources.Selected;
            this.picPackageNo.Location = new System.Drawing.Point(125, 178);
            this.picPackageNo.Name = "picPackageNo";
            this.picPackageNo.Size = new System.Drawing.Size(232, 53);
            this.picPackageNo.TabIndex = 2;
            this.picPackageNo.TabStop = false;
            this.picPackageNo.Click += new System.EventHandler(this.picPackageNo_Click);
            this.picPackageNo.DoubleClick += new System.EventHandler(this.btnGo_Click);
            // 
            // pnlDefault
            // 
            this.pnlDefault.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            this.pnlDefault.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlDefault.Controls.Add(this.picLoading);
            this.pnlDefault.Controls.Add(this.btnGo);
            this.pnlDefault.Controls.Add(this.lblPackAdd);
            this.pnlDefault.Controls.Add(this.lblPackNo);
            this.pnlDefault.Controls.Add(this.picPackageAdd);
            this.pnlDefault.Controls.Add(this.picPackageNo);
            this.pnlDefault.Controls.Add(this.label1);
            this.pnlDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDefault.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.pnlDefault.Location = new System.Drawing.Point(0, 0);
            this.pnlDefault.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlDefault.Name = "pnlDefault";
            this.pnlDefault.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDefault.Size = new System.Drawing.Size(748, 516);
            this.pnlDefault.TabIndex = 124;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(360, 242);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 131;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // CtrlPackage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlDefault);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlPackage";
            this.Size = new System.Drawing.Size(748, 516);
            ((System.ComponentModel.ISupportInitialize)(this.picPackageAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPackageNo)).EndInit();
            this.pnlDefault.ResumeLayout(false);
            this.pnlDefault.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private CtrlSetCeilingPrice _ctrlSetCeilingPrice;
        private CtrlBidSection _ctrlBidSection;
        private Comm.Library.Asynchronous.AsynchLoader _asynchLoader;
        private string _packStatus = "00";
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picPackageNo;
        private System.Windows.Forms.PictureBox picPackageAdd;
        private System.Windows.Forms.Label lblPackNo;
        private System.Windows.Forms.Label lblPackAdd;
        private System.Windows.Forms.Button btnGo;
        private Comm.Controls.VCL.PanelEx pnlDefault;
        private System.Windows.Forms.PictureBox picLoading;
    }
}
