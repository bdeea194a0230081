using System;

namespace WELRITEC.BidBond.View.Controls
{
    partial class CtrlBidBondCertItem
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
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.flplAttachmentList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAddAttachment = new Comm.Controls.VCL.PanelEx();
            this.lblAddAttachment = new Comm.Controls.VCL.LabelRound();
            this.pnlMain.SuspendLayout();
            this.flplAttachmentList.SuspendLayout();
            this.pnlAddAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = borderRenderStyle1;
            this.pnlMain.Controls.Add(this.flplAttachmentList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 1);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(731, 128);
            this.pnlMain.TabIndex = 0;
            // 
            // flplAttachmentList
            // 
            this.flplAttachmentList.AutoScroll = true;
            this.flplAttachmentList.Controls.Add(this.pnlAddAttachment);
            this.flplAttachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flplAttachmentList.Location = new System.Drawing.Point(0, 0);
            this.flplAttachmentList.Margin = new System.Windows.Forms.Padding(0);
            this.flplAttachmentList.Name = "flplAttachmentList";
            this.flplAttachmentList.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flplAttachmentList.Size = new System.Drawing.Size(731, 128);
            this.flplAttachmentList.TabIndex = 2;
            // 
            // pnlAddAttachment
            // 
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlAddAttachment.BorderRenderStyle = borderRenderStyle2;
            this.pnlAddAttachment.Controls.Add(this.lblAddAttachment);
            this.pnlAddAttachment.Location = new System.Drawing.Point(3, 9);
            this.pnlAddAttachment.Name = "pnlAddAttachment";
            this.pnlAddAttachment.Size = new System.Drawing.Size(104, 62);
            this.pnlAddAttachment.TabIndex = 33;
            // 
            // lblAddAttachment
            // 
            this.lblAddAttachment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.lblAddAttachment.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.lblAddAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(54)))), ((int)(((byte)(106)))));
            this.lblAddAttachment.Image = global::WELRITEC.BidBond.Properties.Resources.add;
            this.lblAddAttachment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddAttachment.Location = new System.Drawing.Point(0, 16);
            this.lblAddAttachment.Name = "lblAddAttachment";
            this.lblAddAttachment.Radius = 3;
            this.lblAddAttachment.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftRoundAndRightAngle;
            this.lblAddAttachment.Size = new System.Drawing.Size(94, 38);
            this.lblAddAttachment.TabIndex = 5;
            this.lblAddAttachment.Text = "    添加附件";
            this.lblAddAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddAttachment.Click += new System.EventHandler(this.lblAddAttachment_Click);
            // 
            // CtrlBidBondCertItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBidBondCertItem";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(733, 130);
            this.pnlMain.ResumeLayout(false);
            this.flplAttachmentList.ResumeLayout(false);
            this.pnlAddAttachment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.FlowLayoutPanel flplAttachmentList;
        private Comm.Controls.VCL.PanelEx pnlAddAttachment;
        private Comm.Controls.VCL.LabelRound lblAddAttachment;
    }
}
