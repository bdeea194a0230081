using Comm.Controls.VCL;
namespace WELRITEC.ZBGJMain.Views
{
    partial class FrmHomePage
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.pnlApprovalList = new Comm.Controls.VCL.PanelEx();
            this.pnlTaskToDoList = new Comm.Controls.VCL.PanelEx();
            this.pnlCalendar = new Comm.Controls.VCL.PanelEx();
            this.ctrlCalendar1 = new WELRITEC.ZBGJMain.Controls.CtrlCalendar();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.pnlToolCenter = new Comm.Controls.VCL.PanelEx();
            this.pnlHelpCenter = new Comm.Controls.VCL.PanelEx();
            this.pnlLeft.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 3F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLeft.Controls.Add(this.pnlApprovalList);
            this.pnlLeft.Controls.Add(this.pnlTaskToDoList);
            this.pnlLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(894, 700);
            this.pnlLeft.TabIndex = 19;
            // 
            // pnlApprovalList
            // 
            this.pnlApprovalList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            tBorderRenderStyle2.LineWidth = 3F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlApprovalList.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlApprovalList.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlApprovalList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlApprovalList.Location = new System.Drawing.Point(0, 418);
            this.pnlApprovalList.Margin = new System.Windows.Forms.Padding(0);
            this.pnlApprovalList.Name = "pnlApprovalList";
            this.pnlApprovalList.Size = new System.Drawing.Size(894, 282);
            this.pnlApprovalList.TabIndex = 19;
            // 
            // pnlTaskToDoList
            // 
            this.pnlTaskToDoList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            tBorderRenderStyle3.LineWidth = 3F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTaskToDoList.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTaskToDoList.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTaskToDoList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTaskToDoList.Location = new System.Drawing.Point(0, 0);
            this.pnlTaskToDoList.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTaskToDoList.Name = "pnlTaskToDoList";
            this.pnlTaskToDoList.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlTaskToDoList.Size = new System.Drawing.Size(894, 418);
            this.pnlTaskToDoList.TabIndex = 18;
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            tBorderRenderStyle4.LineWidth = 3F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlCalendar.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlCalendar.Controls.Add(this.ctrlCalendar1);
            this.pnlCalendar.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlCalendar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCalendar.Location = new System.Drawing.Point(2, 0);
            this.pnlCalendar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCalendar.Size = new System.Drawing.Size(413, 368);
            this.pnlCalendar.TabIndex = 19;
            // 
            // ctrlCalendar1
            // 
            this.ctrlCalendar1.BackColor = System.Drawing.Color.White;
            this.ctrlCalendar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCalendar1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlCalendar1.Location = new System.Drawing.Point(3, 3);
            this.ctrlCalendar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlCalendar1.Name = "ctrlCalendar1";
            this.ctrlCalendar1.Size = new System.Drawing.Size(407, 362);
            this.ctrlCalendar1.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            tBorderRenderStyle5.LineWidth = 3F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlRight.Controls.Add(this.pnlToolCenter);
            this.pnlRight.Controls.Add(this.pnlCalendar);
            this.pnlRight.Controls.Add(this.pnlHelpCenter);
            this.pnlRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(894, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(6, 8, 10, 8);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.pnlRight.Size = new System.Drawing.Size(415, 700);
            this.pnlRight.TabIndex = 20;
            // 
            // pnlToolCenter
            // 
            this.pnlToolCenter.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            tBorderRenderStyle6.LineWidth = 3F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            this.pnlToolCenter.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlToolCenter.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlToolCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToolCenter.Location = new System.Drawing.Point(2, 368);
            this.pnlToolCenter.Margin = new System.Windows.Forms.Padding(6, 8, 10, 8);
            this.pnlToolCenter.Name = "pnlToolCenter";
            this.pnlToolCenter.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlToolCenter.Size = new System.Drawing.Size(413, 147);
            this.pnlToolCenter.TabIndex = 20;
            // 
            // pnlHelpCenter
            // 
            this.pnlHelpCenter.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            tBorderRenderStyle7.LineWidth = 3F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlHelpCenter.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlHelpCenter.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlHelpCenter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHelpCenter.Location = new System.Drawing.Point(2, 515);
            this.pnlHelpCenter.Margin = new System.Windows.Forms.Padding(6, 8, 10, 8);
            this.pnlHelpCenter.Name = "pnlHelpCenter";
            this.pnlHelpCenter.Size = new System.Drawing.Size(413, 185);
            this.pnlHelpCenter.TabIndex = 21;
            // 
            // FrmHomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1309, 700);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlRight);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHomePage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "首页";
            this.Load += new System.EventHandler(this.FrmHomePage_Load);
            this.SizeChanged += new System.EventHandler(this.Frm_SizeChanged);
            this.pnlLeft.ResumeLayout(false);
            this.pnlCalendar.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx pnlToolCenter;
        private PanelEx pnlCalendar;
        private PanelEx pnlTaskToDoList;
        private PanelEx pnlHelpCenter;
        private PanelEx pnlLeft;
        private PanelEx pnlRight;
        private WELRITEC.ZBGJMain.Controls.CtrlCalendar ctrlCalendar1;
        private PanelEx pnlApprovalList;
    }
}
