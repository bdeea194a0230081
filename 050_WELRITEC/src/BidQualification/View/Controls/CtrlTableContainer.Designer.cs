using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WELRITEC.BidQualification.View.Controls
{
    partial class CtrlTableContainer
    {
        private System.ComponentModel.IContainer components = null;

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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panContainer = new Comm.Controls.VCL.PanelEx();
            this.tablePanMain = new System.Windows.Forms.TableLayoutPanel();
            this.panTop = new Comm.Controls.VCL.PanelEx();
            this.panTableNavi = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.labTitleName = new System.Windows.Forms.Label();
            this.flpanAttachment = new System.Windows.Forms.FlowLayoutPanel();
            this.panContainer.SuspendLayout();
            this.panTop.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panContainer
            // 
            this.panContainer.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panContainer.BorderRenderStyle = tBorderRenderStyle1;
            this.panContainer.Controls.Add(this.flpanAttachment);
            this.panContainer.Controls.Add(this.tablePanMain);
            this.panContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.panContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContainer.Location = new System.Drawing.Point(0, 85);
            this.panContainer.Name = "panContainer";
            this.panContainer.Padding = new System.Windows.Forms.Padding(16);
            this.panContainer.Size = new System.Drawing.Size(879, 402);
            this.panContainer.TabIndex = 19;
            // 
            // tablePanMain
            // 
            this.tablePanMain.ColumnCount = 4;
            this.tablePanMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePanMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePanMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePanMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePanMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tablePanMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanMain.Location = new System.Drawing.Point(16, 16);
            this.tablePanMain.Name = "tablePanMain";
            this.tablePanMain.Padding = new System.Windows.Forms.Padding(2);
            this.tablePanMain.RowCount = 1;
            this.tablePanMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 380F));
            this.tablePanMain.Size = new System.Drawing.Size(847, 370);
            this.tablePanMain.TabIndex = 0;
            this.tablePanMain.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tablePanMain_CellPaint);
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panTop.BorderRenderStyle = tBorderRenderStyle2;
            this.panTop.Controls.Add(this.panTableNavi);
            this.panTop.Controls.Add(this.panelEx2);
            this.panTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.panTop.Size = new System.Drawing.Size(879, 85);
            this.panTop.TabIndex = 20;
            // 
            // panTableNavi
            // 
            this.panTableNavi.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(225)))), ((int)(((byte)(240)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.panTableNavi.BorderRenderStyle = tBorderRenderStyle3;
            this.panTableNavi.Cursor = System.Windows.Forms.Cursors.Default;
            this.panTableNavi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTableNavi.Location = new System.Drawing.Point(2, 45);
            this.panTableNavi.Name = "panTableNavi";
            this.panTableNavi.Padding = new System.Windows.Forms.Padding(2);
            this.panTableNavi.Size = new System.Drawing.Size(875, 40);
            this.panTableNavi.TabIndex = 95;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.labTitleName);
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(2, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(2);
            this.panelEx2.Size = new System.Drawing.Size(875, 45);
            this.panelEx2.TabIndex = 94;
            // 
            // labTitleName
            // 
            this.labTitleName.Cursor = System.Windows.Forms.Cursors.Default;
            this.labTitleName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitleName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labTitleName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labTitleName.Location = new System.Drawing.Point(2, 2);
            this.labTitleName.Name = "labTitleName";
            this.labTitleName.Size = new System.Drawing.Size(871, 41);
            this.labTitleName.TabIndex = 94;
            this.labTitleName.Text = "财务情况";
            this.labTitleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpanAttachment
            // 
            this.flpanAttachment.AutoScroll = true;
            this.flpanAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpanAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flpanAttachment.Location = new System.Drawing.Point(16, 16);
            this.flpanAttachment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flpanAttachment.Name = "flpanAttachment";
            this.flpanAttachment.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.flpanAttachment.Size = new System.Drawing.Size(847, 370);
            this.flpanAttachment.TabIndex = 104;
            this.flpanAttachment.Visible = false;
            this.flpanAttachment.WrapContents = false;
            // 
            // CtrlTableContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panContainer);
            this.Controls.Add(this.panTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlTableContainer";
            this.Size = new System.Drawing.Size(879, 487);
            this.Load += new System.EventHandler(this.CtrlTableContainer_Load);
            this.panContainer.ResumeLayout(false);
            this.panTop.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panContainer;
        private Comm.Controls.VCL.PanelEx panTop;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label labTitleName;
        private Comm.Controls.VCL.PanelEx panTableNavi;
        private System.Windows.Forms.TableLayoutPanel tablePanMain;
        private System.Windows.Forms.FlowLayoutPanel flpanAttachment;
    }
}
