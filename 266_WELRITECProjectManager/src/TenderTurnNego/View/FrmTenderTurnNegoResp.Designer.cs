namespace WELRITEC.ProjectManager.TenderTurnNego.View
{
    partial class FrmTenderTurnNegoResp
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.olvColumn3 = new ObjectListViewEx.OLVColumn();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.bidCreationTime = new ObjectListViewEx.OLVColumn();
            this.bidObjectionType = new ObjectListViewEx.OLVColumn();
            this.bidTiele = new ObjectListViewEx.OLVColumn();
            this.panTop = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.panel2 = new Comm.Controls.VCL.PanelEx();
            this.panContainer = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblCofim = new Comm.Controls.VCL.LabelRound();
            this.panFrmName = new System.Windows.Forms.Panel();
            this.lblFrmText = new System.Windows.Forms.Label();
            this.labClose = new System.Windows.Forms.Label();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panFrmName.SuspendLayout();
            this.SuspendLayout();
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "PackName";
            this.olvColumn3.CellPadding = null;
            this.olvColumn3.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.Hyperlink = true;
            this.olvColumn3.Text = "包组名称";
            this.olvColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.Width = 180;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "PackName";
            this.olvColumn2.CellPadding = null;
            this.olvColumn2.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Hyperlink = true;
            this.olvColumn2.Text = "包组名称";
            this.olvColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Width = 180;
            // 
            // bidCreationTime
            // 
            this.bidCreationTime.AspectName = "CreationTime";
            this.bidCreationTime.AspectToStringFormat = "";
            this.bidCreationTime.CellPadding = null;
            this.bidCreationTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidCreationTime.Text = "提出时间";
            this.bidCreationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidCreationTime.Width = 150;
            // 
            // bidObjectionType
            // 
            this.bidObjectionType.AspectName = "ObjectionType";
            this.bidObjectionType.CellPadding = null;
            this.bidObjectionType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidObjectionType.Text = "类型";
            this.bidObjectionType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidObjectionType.Width = 100;
            // 
            // bidTiele
            // 
            this.bidTiele.AspectName = "Title";
            this.bidTiele.CellPadding = null;
            this.bidTiele.FillsFreeSpace = true;
            this.bidTiele.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidTiele.MinimumWidth = 220;
            this.bidTiele.Text = "主题";
            this.bidTiele.Width = 400;
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.Transparent;
            this.panTop.Controls.Add(this.pictureBox1);
            this.panTop.Controls.Add(this.lblMsg);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Margin = new System.Windows.Forms.Padding(0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(760, 130);
            this.panTop.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.ProjectManager.Properties.Resources.转换图标;
            this.pictureBox1.Location = new System.Drawing.Point(49, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(72, 72);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoEllipsis = true;
            this.lblMsg.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMsg.Location = new System.Drawing.Point(137, 44);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(3, 42, 3, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(470, 44);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "以下标段由于二次招标失败，需要转为谈判，是否确认响应？";
            // 
            // panel2
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panel2.BorderRenderStyle = tBorderRenderStyle1;
            this.panel2.Controls.Add(this.panContainer);
            this.panel2.Controls.Add(this.panTop);
            this.panel2.Controls.Add(this.panelEx1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 479);
            this.panel2.TabIndex = 1;
            // 
            // panContainer
            // 
            this.panContainer.AutoScroll = true;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            this.panContainer.BorderRenderStyle = tBorderRenderStyle2;
            this.panContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContainer.Location = new System.Drawing.Point(0, 130);
            this.panContainer.Margin = new System.Windows.Forms.Padding(1);
            this.panContainer.Name = "panContainer";
            this.panContainer.Padding = new System.Windows.Forms.Padding(1);
            this.panContainer.Size = new System.Drawing.Size(760, 301);
            this.panContainer.TabIndex = 2;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineWidth = 0F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.lblCofim);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 431);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(760, 48);
            this.panelEx1.TabIndex = 6;
            // 
            // lblCofim
            // 
            this.lblCofim.BackColor = System.Drawing.Color.Transparent;
            this.lblCofim.BorderColor = System.Drawing.Color.Gray;
            this.lblCofim.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCofim.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCofim.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lblCofim.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCofim.Location = new System.Drawing.Point(335, 8);
            this.lblCofim.Margin = new System.Windows.Forms.Padding(0);
            this.lblCofim.Name = "lblCofim";
            this.lblCofim.Padding = new System.Windows.Forms.Padding(4);
            this.lblCofim.Radius = 8;
            this.lblCofim.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCofim.Size = new System.Drawing.Size(90, 32);
            this.lblCofim.TabIndex = 5;
            this.lblCofim.Text = "以后再说";
            this.lblCofim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCofim.Click += new System.EventHandler(this.lblCofim_Click);
            // 
            // panFrmName
            // 
            this.panFrmName.BackColor = System.Drawing.Color.FromArgb(22, 108, 207);
            this.panFrmName.Controls.Add(this.lblFrmText);
            this.panFrmName.Controls.Add(this.labClose);
            this.panFrmName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panFrmName.Location = new System.Drawing.Point(0, 0);
            this.panFrmName.Margin = new System.Windows.Forms.Padding(0);
            this.panFrmName.Name = "panFrmName";
            this.panFrmName.Size = new System.Drawing.Size(760, 30);
            this.panFrmName.TabIndex = 0;
            this.panFrmName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Lbl_MouseDown);
            // 
            // lblFrmText
            // 
            this.lblFrmText.AutoSize = true;
            this.lblFrmText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFrmText.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFrmText.ForeColor = System.Drawing.Color.White;
            this.lblFrmText.Location = new System.Drawing.Point(8, 4);
            this.lblFrmText.Name = "lblFrmText";
            this.lblFrmText.Size = new System.Drawing.Size(114, 20);
            this.lblFrmText.TabIndex = 1;
            this.lblFrmText.Text = "招标转谈判确认";
            // 
            // labClose
            // 
            this.labClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labClose.Image = global::WELRITEC.ProjectManager.Properties.Resources.close_01;
            this.labClose.Location = new System.Drawing.Point(727, 0);
            this.labClose.Name = "labClose";
            this.labClose.Size = new System.Drawing.Size(29, 25);
            this.labClose.TabIndex = 0;
            this.labClose.Click += new System.EventHandler(this.labClose_Click);
            // 
            // FrmTenderTurnNegoResp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 509);
            this.Controls.Add(this.panFrmName);
            this.Controls.Add(this.panel2);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTenderTurnNegoResp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "招标转谈判确认";
            this.Load += new System.EventHandler(this.FrmTenderTurnNegoResp_Load);
            this.Shown += new System.EventHandler(this.FrmTenderTurnNegoResp_Shown);
            this.panTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panFrmName.ResumeLayout(false);
            this.panFrmName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.OLVColumn olvColumn3;
        private ObjectListViewEx.OLVColumn olvColumn2;
        private ObjectListViewEx.OLVColumn bidCreationTime;
        private ObjectListViewEx.OLVColumn bidObjectionType;
        private ObjectListViewEx.OLVColumn bidTiele;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Panel panFrmName;
        private System.Windows.Forms.Label lblFrmText;
        private System.Windows.Forms.Label labClose;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.PictureBox pictureBox1;
        public Comm.Controls.VCL.LabelRound lblCofim;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panel2;
        private Comm.Controls.VCL.PanelEx panContainer;
    }
}
