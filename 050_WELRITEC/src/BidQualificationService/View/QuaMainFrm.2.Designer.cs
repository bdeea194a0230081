namespace WELRITEC.BidQualificationService.View
{
    partial class QuaMainFrm<T>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.QuaProvePanel = new System.Windows.Forms.Panel();
            this.panelEmp = new System.Windows.Forms.Panel();
            this.panelImp = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labAdd = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labImport = new System.Windows.Forms.Label();
            this.labHint = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.pnl_SpecialCardContainers = new System.Windows.Forms.Panel();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.labMemo = new System.Windows.Forms.Label();
            this.labMore = new System.Windows.Forms.Label();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.Refre = new System.Windows.Forms.Button();
            this.Add = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.quaNamelb = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.chkNoContent = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.QuaProvePanel.SuspendLayout();
            this.panelEmp.SuspendLayout();
            this.panelImp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.pnlSignUpSummary.SuspendLayout();
            this.pnl_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // FLP
            // 
            this.FLP.AutoScroll = true;
            this.FLP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLP.Location = new System.Drawing.Point(0, 74);
            this.FLP.Margin = new System.Windows.Forms.Padding(0);
            this.FLP.Name = "FLP";
            this.FLP.Padding = new System.Windows.Forms.Padding(11);
            this.FLP.Size = new System.Drawing.Size(852, 530);
            this.FLP.TabIndex = 6;
            this.FLP.Visible = false;
            // 
            // QuaProvePanel
            // 
            this.QuaProvePanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.QuaProvePanel.Controls.Add(this.panelEmp);
            this.QuaProvePanel.Controls.Add(this.FLP);
            this.QuaProvePanel.Controls.Add(this.pnl_SpecialCardContainers);
            this.QuaProvePanel.Controls.Add(this.pnlSignUpSummary);
            this.QuaProvePanel.Controls.Add(this.pnl_Top);
            this.QuaProvePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuaProvePanel.Location = new System.Drawing.Point(0, 0);
            this.QuaProvePanel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.QuaProvePanel.Name = "QuaProvePanel";
            this.QuaProvePanel.Size = new System.Drawing.Size(852, 604);
            this.QuaProvePanel.TabIndex = 2;
            // 
            // panelEmp
            // 
            this.panelEmp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEmp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEmp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEmp.Controls.Add(this.panelImp);
            this.panelEmp.Location = new System.Drawing.Point(102, 209);
            this.panelEmp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEmp.Name = "panelEmp";
            this.panelEmp.Size = new System.Drawing.Size(620, 202);
            this.panelEmp.TabIndex = 0;
            // 
            // panelImp
            // 
            this.panelImp.Controls.Add(this.chkNoContent);
            this.panelImp.Controls.Add(this.label2);
            this.panelImp.Controls.Add(this.label1);
            this.panelImp.Controls.Add(this.labAdd);
            this.panelImp.Controls.Add(this.label8);
            this.panelImp.Controls.Add(this.labImport);
            this.panelImp.Controls.Add(this.labHint);
            this.panelImp.Controls.Add(this.picImage);
            this.panelImp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelImp.Location = new System.Drawing.Point(0, 0);
            this.panelImp.Name = "panelImp";
            this.panelImp.Size = new System.Drawing.Size(620, 202);
            this.panelImp.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label1.Location = new System.Drawing.Point(406, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 25);
            this.label1.TabIndex = 33;
            this.label1.Text = "数据";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labAdd
            // 
            this.labAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labAdd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.labAdd.Location = new System.Drawing.Point(370, 130);
            this.labAdd.Name = "labAdd";
            this.labAdd.Size = new System.Drawing.Size(43, 25);
            this.labAdd.TabIndex = 32;
            this.labAdd.Text = "添加";
            this.labAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label8.Location = new System.Drawing.Point(349, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 25);
            this.label8.TabIndex = 31;
            this.label8.Text = "或";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labImport
            // 
            this.labImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labImport.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.labImport.Location = new System.Drawing.Point(314, 130);
            this.labImport.Name = "labImport";
            this.labImport.Size = new System.Drawing.Size(43, 25);
            this.labImport.TabIndex = 30;
            this.labImport.Text = "引用";
            this.labImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labImport.Click += new System.EventHandler(this.Refre_Click);
            // 
            // labHint
            // 
            this.labHint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labHint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labHint.Location = new System.Drawing.Point(132, 130);
            this.labHint.Margin = new System.Windows.Forms.Padding(0);
            this.labHint.Name = "labHint";
            this.labHint.Size = new System.Drawing.Size(188, 25);
            this.labHint.TabIndex = 29;
            this.labHint.Text = "暂无数据，您可以点击";
            this.labHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picImage
            // 
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Image = global::WELRITEC.BidQualification.Properties.Resources.NoFiles;
            this.picImage.Location = new System.Drawing.Point(230, 4);
            this.picImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(152, 125);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // pnl_SpecialCardContainers
            // 
            this.pnl_SpecialCardContainers.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl_SpecialCardContainers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_SpecialCardContainers.Location = new System.Drawing.Point(0, 74);
            this.pnl_SpecialCardContainers.Name = "pnl_SpecialCardContainers";
            this.pnl_SpecialCardContainers.Size = new System.Drawing.Size(852, 530);
            this.pnl_SpecialCardContainers.TabIndex = 122;
            this.pnl_SpecialCardContainers.Visible = false;
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.labMemo);
            this.pnlSignUpSummary.Controls.Add(this.labMore);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(0, 35);
            this.pnlSignUpSummary.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(852, 39);
            this.pnlSignUpSummary.TabIndex = 124;
            // 
            // labMemo
            // 
            this.labMemo.AutoEllipsis = true;
            this.labMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMemo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labMemo.Location = new System.Drawing.Point(7, 0);
            this.labMemo.Name = "labMemo";
            this.labMemo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labMemo.Size = new System.Drawing.Size(796, 39);
            this.labMemo.TabIndex = 0;
            this.labMemo.Text = "评审内容";
            this.labMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMore
            // 
            this.labMore.AutoEllipsis = true;
            this.labMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(255)))));
            this.labMore.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_ShowMoreMemo;
            this.labMore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labMore.Location = new System.Drawing.Point(803, 0);
            this.labMore.Name = "labMore";
            this.labMore.Size = new System.Drawing.Size(49, 39);
            this.labMore.TabIndex = 1;
            this.labMore.Text = "更多";
            this.labMore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMore.Click += new System.EventHandler(this.labMore_Click);
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = System.Drawing.Color.White;
            this.pnl_Top.Controls.Add(this.Add);
            this.pnl_Top.Controls.Add(this.Refre);
            this.pnl_Top.Controls.Add(this.btnDelete);
            this.pnl_Top.Controls.Add(this.quaNamelb);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(852, 35);
            this.pnl_Top.TabIndex = 3;
            this.pnl_Top.Visible = false;
            // 
            // Refre
            // 
            this.Refre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Refre.Dock = System.Windows.Forms.DockStyle.Right;
            this.Refre.FlatAppearance.BorderSize = 0;
            this.Refre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Refre.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Refre.ForeColor = System.Drawing.Color.Black;
            this.Refre.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Refrence;
            this.Refre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Refre.Location = new System.Drawing.Point(724, 0);
            this.Refre.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Refre.Name = "Refre";
            this.Refre.Size = new System.Drawing.Size(64, 35);
            this.Refre.TabIndex = 3;
            this.Refre.Text = "引用";
            this.Refre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Refre.UseVisualStyleBackColor = true;
            this.Refre.Click += new System.EventHandler(this.Refre_Click);
            // 
            // Add
            // 
            this.Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Add.Dock = System.Windows.Forms.DockStyle.Right;
            this.Add.FlatAppearance.BorderSize = 0;
            this.Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Add.ForeColor = System.Drawing.Color.Black;
            this.Add.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Add;
            this.Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Add.Location = new System.Drawing.Point(660, 0);
            this.Add.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(64, 35);
            this.Add.TabIndex = 2;
            this.Add.Text = "添加";
            this.Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Image = global::WELRITEC.BidQualification.Properties.Resources.deleteBlue;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(788, 0);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(64, 35);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // quaNamelb
            // 
            this.quaNamelb.Dock = System.Windows.Forms.DockStyle.Left;
            this.quaNamelb.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.quaNamelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quaNamelb.Location = new System.Drawing.Point(0, 0);
            this.quaNamelb.Name = "quaNamelb";
            this.quaNamelb.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.quaNamelb.Size = new System.Drawing.Size(297, 35);
            this.quaNamelb.TabIndex = 0;
            this.quaNamelb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // chkNoContent
            // 
            this.chkNoContent.AutoSize = true;
            this.chkNoContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkNoContent.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkNoContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.chkNoContent.Location = new System.Drawing.Point(388, 166);
            this.chkNoContent.Name = "chkNoContent";
            this.chkNoContent.Size = new System.Drawing.Size(45, 25);
            this.chkNoContent.TabIndex = 37;
            this.chkNoContent.Text = "无";
            this.chkNoContent.UseVisualStyleBackColor = true;
            this.chkNoContent.CheckedChanged += new System.EventHandler(this.chkNoContent_CheckedChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label2.Location = new System.Drawing.Point(132, 164);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 25);
            this.label2.TabIndex = 36;
            this.label2.Text = "如您不响应该章节内容可以选择：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // QuaMainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "QuaMainFrm";
            this.Text = "QuaMainFrm";
            this.Load += new System.EventHandler(this.QuaMainFrm_Load);
            this.Shown += new System.EventHandler(this.QuaMainFrm_Shown);
            this.SizeChanged += new System.EventHandler(this.QuaMainFrm_SizeChanged);
            this.QuaProvePanel.ResumeLayout(false);
            this.panelEmp.ResumeLayout(false);
            this.panelImp.ResumeLayout(false);
            this.panelImp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.pnlSignUpSummary.ResumeLayout(false);
            this.pnl_Top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel FLP;
        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Panel panelEmp;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Button Refre;
        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Label quaNamelb;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Panel pnl_SpecialCardContainers;
        private System.Windows.Forms.Button btnDelete;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label labMemo;
        private System.Windows.Forms.Label labMore;
        private System.Windows.Forms.Panel panelImp;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labAdd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labImport;
        private System.Windows.Forms.Label labHint;
        private System.Windows.Forms.CheckBox chkNoContent;
        private System.Windows.Forms.Label label2;
    }
}
