namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlBulletinDetails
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBulletinDetail = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlTail1 = new Comm.Controls.VCL.PanelEx();
            this.btnSave1 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail2 = new Comm.Controls.VCL.PanelEx();
            this.btnSave2 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious2 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail3 = new Comm.Controls.VCL.PanelEx();
            this.btnSave3 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious3 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail4 = new Comm.Controls.VCL.PanelEx();
            this.btnSave4 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious4 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail5 = new Comm.Controls.VCL.PanelEx();
            this.btnSave5 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious5 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail6 = new Comm.Controls.VCL.PanelEx();
            this.btnSave6 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious6 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail7 = new Comm.Controls.VCL.PanelEx();
            this.btnSave7 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious7 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail8 = new Comm.Controls.VCL.PanelEx();
            this.btnSave8 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious8 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail9 = new Comm.Controls.VCL.PanelEx();
            this.btnSave9 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious9 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail10 = new Comm.Controls.VCL.PanelEx();
            this.btnSignature = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnSubmit = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious10 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.pnlStepControlContainer = new Comm.Controls.VCL.PanelEx();
            this.ctrlBulletinStepDisplay10 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay9 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay8 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay7 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay6 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay5 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay4 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay3 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay2 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.ctrlBulletinStepDisplay1 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
            this.pnlBulletinDetail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlTail1.SuspendLayout();
            this.pnlTail2.SuspendLayout();
            this.pnlTail3.SuspendLayout();
            this.pnlTail4.SuspendLayout();
            this.pnlTail5.SuspendLayout();
            this.pnlTail6.SuspendLayout();
            this.pnlTail7.SuspendLayout();
            this.pnlTail8.SuspendLayout();
            this.pnlTail9.SuspendLayout();
            this.pnlTail10.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlStepControlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBulletinDetail
            // 
            this.pnlBulletinDetail.AutoScroll = true;
            this.pnlBulletinDetail.BackColor = System.Drawing.Color.White;
            borderRenderStyle1.LineColor = System.Drawing.SystemColors.ControlLight;
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlBulletinDetail.BorderRenderStyle = borderRenderStyle1;
            this.pnlBulletinDetail.Controls.Add(this.panelEx2);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail1);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail2);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail3);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail4);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail5);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail6);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail7);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail8);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail9);
            this.pnlBulletinDetail.Controls.Add(this.pnlTail10);
            this.pnlBulletinDetail.Controls.Add(this.pnlHead);
            this.pnlBulletinDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBulletinDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinDetail.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlBulletinDetail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBulletinDetail.Name = "pnlBulletinDetail";
            this.pnlBulletinDetail.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.pnlBulletinDetail.Size = new System.Drawing.Size(1138, 623);
            this.pnlBulletinDetail.TabIndex = 111;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            borderRenderStyle2.LineColor = System.Drawing.SystemColors.ControlLight;
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = borderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlContent);
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.ForeColor = System.Drawing.Color.Black;
            this.panelEx2.Location = new System.Drawing.Point(30, 52);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1078, 51);
            this.panelEx2.TabIndex = 109;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            borderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle3.LineWidth = 1F;
            borderRenderStyle3.ShowBottomLine = false;
            this.pnlContent.BorderRenderStyle = borderRenderStyle3;
            this.pnlContent.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(1078, 51);
            this.pnlContent.TabIndex = 100;
            // 
            // pnlTail1
            // 
            this.pnlTail1.BackColor = System.Drawing.Color.White;
            borderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle4.LineWidth = 1F;
            this.pnlTail1.BorderRenderStyle = borderRenderStyle4;
            this.pnlTail1.Controls.Add(this.btnSave1);
            this.pnlTail1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail1.ForeColor = System.Drawing.Color.Black;
            this.pnlTail1.Location = new System.Drawing.Point(30, 103);
            this.pnlTail1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail1.Name = "pnlTail1";
            this.pnlTail1.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail1.TabIndex = 110;
            // 
            // btnSave1
            // 
            this.btnSave1._ForeColor = System.Drawing.Color.White;
            this.btnSave1._Radius = 12;
            this.btnSave1._Title = "暂存，进入下一步";
            this.btnSave1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave1.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave1.Location = new System.Drawing.Point(476, 7);
            this.btnSave1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(155, 38);
            this.btnSave1.TabIndex = 2;
            this.btnSave1.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave1_Click_Event);
            // 
            // pnlTail2
            // 
            this.pnlTail2.BackColor = System.Drawing.Color.White;
            borderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle5.LineWidth = 1F;
            this.pnlTail2.BorderRenderStyle = borderRenderStyle5;
            this.pnlTail2.Controls.Add(this.btnSave2);
            this.pnlTail2.Controls.Add(this.btnPrevious2);
            this.pnlTail2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail2.ForeColor = System.Drawing.Color.Black;
            this.pnlTail2.Location = new System.Drawing.Point(30, 155);
            this.pnlTail2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail2.Name = "pnlTail2";
            this.pnlTail2.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail2.TabIndex = 118;
            // 
            // btnSave2
            // 
            this.btnSave2._ForeColor = System.Drawing.Color.White;
            this.btnSave2._Radius = 12;
            this.btnSave2._Title = "暂存，进入下一步";
            this.btnSave2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave2.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave2.Location = new System.Drawing.Point(534, 7);
            this.btnSave2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(155, 38);
            this.btnSave2.TabIndex = 2;
            this.btnSave2.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave2_Click_Event);
            // 
            // btnPrevious2
            // 
            this.btnPrevious2._ForeColor = System.Drawing.Color.White;
            this.btnPrevious2._Radius = 12;
            this.btnPrevious2._Title = "上一步";
            this.btnPrevious2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious2.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious2.Location = new System.Drawing.Point(405, 7);
            this.btnPrevious2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious2.Name = "btnPrevious2";
            this.btnPrevious2.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious2.TabIndex = 0;
            this.btnPrevious2.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious2_Click_Event);
            // 
            // pnlTail3
            // 
            this.pnlTail3.BackColor = System.Drawing.Color.White;
            borderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle6.LineWidth = 1F;
            this.pnlTail3.BorderRenderStyle = borderRenderStyle6;
            this.pnlTail3.Controls.Add(this.btnSave3);
            this.pnlTail3.Controls.Add(this.btnPrevious3);
            this.pnlTail3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail3.ForeColor = System.Drawing.Color.Black;
            this.pnlTail3.Location = new System.Drawing.Point(30, 207);
            this.pnlTail3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail3.Name = "pnlTail3";
            this.pnlTail3.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail3.TabIndex = 117;
            // 
            // btnSave3
            // 
            this.btnSave3._ForeColor = System.Drawing.Color.White;
            this.btnSave3._Radius = 12;
            this.btnSave3._Title = "暂存，进入下一步";
            this.btnSave3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave3.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave3.Location = new System.Drawing.Point(534, 7);
            this.btnSave3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.Size = new System.Drawing.Size(155, 38);
            this.btnSave3.TabIndex = 2;
            this.btnSave3.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave3_Click_Event);
            // 
            // btnPrevious3
            // 
            this.btnPrevious3._ForeColor = System.Drawing.Color.White;
            this.btnPrevious3._Radius = 12;
            this.btnPrevious3._Title = "上一步";
            this.btnPrevious3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious3.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious3.Location = new System.Drawing.Point(405, 7);
            this.btnPrevious3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious3.Name = "btnPrevious3";
            this.btnPrevious3.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious3.TabIndex = 0;
            this.btnPrevious3.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious3_Click_Event);
            // 
            // pnlTail4
            // 
            this.pnlTail4.BackColor = System.Drawing.Color.White;
            borderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle7.LineWidth = 1F;
            this.pnlTail4.BorderRenderStyle = borderRenderStyle7;
            this.pnlTail4.Controls.Add(this.btnSave4);
            this.pnlTail4.Controls.Add(this.btnPrevious4);
            this.pnlTail4.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail4.ForeColor = System.Drawing.Color.Black;
            this.pnlTail4.Location = new System.Drawing.Point(30, 259);
            this.pnlTail4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail4.Name = "pnlTail4";
            this.pnlTail4.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail4.TabIndex = 116;
            // 
            // btnSave4
            // 
            this.btnSave4._ForeColor = System.Drawing.Color.White;
            this.btnSave4._Radius = 12;
            this.btnSave4._Title = "暂存，进入下一步";
            this.btnSave4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave4.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave4.Location = new System.Drawing.Point(534, 7);
            this.btnSave4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave4.Name = "btnSave4";
            this.btnSave4.Size = new System.Drawing.Size(155, 38);
            this.btnSave4.TabIndex = 2;
            this.btnSave4.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave4_Click_Event);
            // 
            // btnPrevious4
            // 
            this.btnPrevious4._ForeColor = System.Drawing.Color.White;
            this.btnPrevious4._Radius = 12;
            this.btnPrevious4._Title = "上一步";
            this.btnPrevious4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious4.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious4.Location = new System.Drawing.Point(405, 7);
            this.btnPrevious4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious4.Name = "btnPrevious4";
            this.btnPrevious4.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious4.TabIndex = 0;
            this.btnPrevious4.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious4_Click_Event);
            // 
            // pnlTail5
            // 
            this.pnlTail5.BackColor = System.Drawing.Color.White;
            borderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle8.LineWidth = 1F;
            this.pnlTail5.BorderRenderStyle = borderRenderStyle8;
            this.pnlTail5.Controls.Add(this.btnSave5);
            this.pnlTail5.Controls.Add(this.btnPrevious5);
            this.pnlTail5.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail5.ForeColor = System.Drawing.Color.Black;
            this.pnlTail5.Location = new System.Drawing.Point(30, 311);
            this.pnlTail5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail5.Name = "pnlTail5";
            this.pnlTail5.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail5.TabIndex = 115;
            // 
            // btnSave5
            // 
            this.btnSave5._ForeColor = System.Drawing.Color.White;
            this.btnSave5._Radius = 12;
            this.btnSave5._Title = "暂存，进入下一步";
            this.btnSave5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave5.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave5.Location = new System.Drawing.Point(534, 7);
            this.btnSave5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave5.Name = "btnSave5";
            this.btnSave5.Size = new System.Drawing.Size(155, 38);
            this.btnSave5.TabIndex = 2;
            this.btnSave5.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave5_Click_Event);
            // 
            // btnPrevious5
            // 
            this.btnPrevious5._ForeColor = System.Drawing.Color.White;
            this.btnPrevious5._Radius = 12;
            this.btnPrevious5._Title = "上一步";
            this.btnPrevious5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious5.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious5.Location = new System.Drawing.Point(405, 7);
            this.btnPrevious5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious5.Name = "btnPrevious5";
            this.btnPrevious5.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious5.TabIndex = 0;
            this.btnPrevious5.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious5_Click_Event);
            // 
            // pnlTail6
            // 
            this.pnlTail6.BackColor = System.Drawing.Color.White;
            borderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle9.LineWidth = 1F;
            this.pnlTail6.BorderRenderStyle = borderRenderStyle9;
            this.pnlTail6.Controls.Add(this.btnSave6);
            this.pnlTail6.Controls.Add(this.btnPrevious6);
            this.pnlTail6.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail6.ForeColor = System.Drawing.Color.Black;
            this.pnlTail6.Location = new System.Drawing.Point(30, 363);
            this.pnlTail6.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail6.Name = "pnlTail6";
            this.pnlTail6.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail6.TabIndex = 114;
            // 
            // btnSave6
            // 
            this.btnSave6._ForeColor = System.Drawing.Color.White;
            this.btnSave6._Radius = 12;
            this.btnSave6._Title = "暂存，进入下一步";
            this.btnSave6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave6.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave6.Location = new System.Drawing.Point(534, 7);
            this.btnSave6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave6.Name = "btnSave6";
            this.btnSave6.Size = new System.Drawing.Size(155, 38);
            this.btnSave6.TabIndex = 2;
            this.btnSave6.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave6_Click_Event);
            // 
            // btnPrevious6
            // 
            this.btnPrevious6._ForeColor = System.Drawing.Color.White;
            this.btnPrevious6._Radius = 12;
            this.btnPrevious6._Title = "上一步";
            this.btnPrevious6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious6.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious6.Location = new System.Drawing.Point(405, 7);
            this.btnPrevious6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious6.Name = "btnPrevious6";
            this.btnPrevious6.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious6.TabIndex = 0;
            this.btnPrevious6.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious6_Click_Event);
            // 
            // pnlTail7
            // 
            this.pnlTail7.BackColor = System.Drawing.Color.White;
            borderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle10.LineWidth = 1F;
            this.pnlTail7.BorderRenderStyle = borderRenderStyle10;
            this.pnlTail7.Controls.Add(this.btnSave7);
            this.pnlTail7.Controls.Add(this.btnPrevious7);
            this.pnlTail7.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail7.ForeColor = System.Drawing.Color.Black;
            this.pnlTail7.Location = new System.Drawing.Point(30, 415);
            this.pnlTail7.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail7.Name = "pnlTail7";
            this.pnlTail7.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail7.TabIndex = 113;
            // 
            // btnSave7
            // 
            this.btnSave7._ForeColor = System.Drawing.Color.White;
            this.btnSave7._Radius = 12;
            this.btnSave7._Title = "暂存，进入下一步";
            this.btnSave7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave7.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave7.Location = new System.Drawing.Point(534, 7);
            this.btnSave7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave7.Name = "btnSave7";
            this.btnSave7.Size = new System.Drawing.Size(155, 38);
            this.btnSave7.TabIndex = 2;
            this.btnSave7.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave7_Click_Event);
            // 
            // btnPrevious7
            // 
            this.btnPrevious7._ForeColor = System.Drawing.Color.White;
            this.btnPrevious7._Radius = 12;
            this.btnPrevious7._Title = "上一步";
            this.btnPrevious7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious7.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious7.Location = new System.Drawing.Point(405, 7);
            this.btnPrevious7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious7.Name = "btnPrevious7";
            this.btnPrevious7.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious7.TabIndex = 0;
            this.btnPrevious7.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious7_Click_Event);
            // 
            // pnlTail8
            // 
            this.pnlTail8.BackColor = System.Drawing.Color.White;
            borderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle11.LineWidth = 1F;
            this.pnlTail8.BorderRenderStyle = borderRenderStyle11;
            this.pnlTail8.Controls.Add(this.btnSave8);
            this.pnlTail8.Controls.Add(this.btnPrevious8);
            this.pnlTail8.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail8.ForeColor = System.Drawing.Color.Black;
            this.pnlTail8.Location = new System.Drawing.Point(30, 467);
            this.pnlTail8.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail8.Name = "pnlTail8";
            this.pnlTail8.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail8.TabIndex = 112;
            // 
            // btnSave8
            // 
            this.btnSave8._ForeColor = System.Drawing.Color.White;
            this.btnSave8._Radius = 12;
            this.btnSave8._Title = "暂存，进入下一步";
            this.btnSave8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave8.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave8.Location = new System.Drawing.Point(534, 7);
            this.btnSave8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave8.Name = "btnSave8";
            this.btnSave8.Size = new System.Drawing.Size(155, 38);
            this.btnSave8.TabIndex = 2;
            this.btnSave8.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave8_Click_Event);
            // 
            // btnPrevious8
            // 
            this.btnPrevious8._ForeColor = System.Drawing.Color.White;
            this.btnPrevious8._Radius = 12;
            this.btnPrevious8._Title = "上一步";
            this.btnPrevious8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious8.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious8.Location = new System.Drawing.Point(405, 7);
            this.btnPrevious8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious8.Name = "btnPrevious8";
            this.btnPrevious8.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious8.TabIndex = 0;
            this.btnPrevious8.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious8_Click_Event);
            // 
            // pnlTail9
            // 
            this.pnlTail9.BackColor = System.Drawing.Color.White;
            borderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle12.LineWidth = 1F;
            this.pnlTail9.BorderRenderStyle = borderRenderStyle12;
            this.pnlTail9.Controls.Add(this.btnSave9);
            this.pnlTail9.Controls.Add(this.btnPrevious9);
            this.pnlTail9.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail9.ForeColor = System.Drawing.Color.Black;
            this.pnlTail9.Location = new System.Drawing.Point(30, 519);
            this.pnlTail9.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail9.Name = "pnlTail9";
            this.pnlTail9.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail9.TabIndex = 107;
            // 
            // btnSave9
            // 
            this.btnSave9._ForeColor = System.Drawing.Color.White;
            this.btnSave9._Radius = 12;
            this.btnSave9._Title = "暂存，进入下一步";
            this.btnSave9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave9.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSave9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave9.Location = new System.Drawing.Point(534, 7);
            this.btnSave9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave9.Name = "btnSave9";
            this.btnSave9.Size = new System.Drawing.Size(155, 38);
            this.btnSave9.TabIndex = 2;
            this.btnSave9.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave9_Click_Event);
            // 
            // btnPrevious9
            // 
            this.btnPrevious9._ForeColor = System.Drawing.Color.White;
            this.btnPrevious9._Radius = 12;
            this.btnPrevious9._Title = "上一步";
            this.btnPrevious9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious9.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious9.Location = new System.Drawing.Point(405, 7);
            this.btnPrevious9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious9.Name = "btnPrevious9";
            this.btnPrevious9.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious9.TabIndex = 0;
            this.btnPrevious9.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious9_Click_Event);
            // 
            // pnlTail10
            // 
            this.pnlTail10.BackColor = System.Drawing.Color.White;
            borderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle13.LineWidth = 1F;
            this.pnlTail10.BorderRenderStyle = borderRenderStyle13;
            this.pnlTail10.Controls.Add(this.btnSignature);
            this.pnlTail10.Controls.Add(this.btnSubmit);
            this.pnlTail10.Controls.Add(this.btnPrevious10);
            this.pnlTail10.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail10.ForeColor = System.Drawing.Color.Black;
            this.pnlTail10.Location = new System.Drawing.Point(30, 571);
            this.pnlTail10.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail10.Name = "pnlTail10";
            this.pnlTail10.Size = new System.Drawing.Size(1078, 52);
            this.pnlTail10.TabIndex = 111;
            // 
            // btnSignature
            // 
            this.btnSignature._ForeColor = System.Drawing.Color.White;
            this.btnSignature._Radius = 12;
            this.btnSignature._Title = "签章";
            this.btnSignature.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSignature.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSignature.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSignature.Location = new System.Drawing.Point(836, 5);
            this.btnSignature.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(100, 38);
            this.btnSignature.TabIndex = 4;
            this.btnSignature.Visible = false;
            this.btnSignature.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSignature_Click_Event);
            // 
            // btnSubmit
            // 
            this.btnSubmit._ForeColor = System.Drawing.Color.White;
            this.btnSubmit._Radius = 12;
            this.btnSubmit._Title = "提交";
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSubmit.Location = new System.Drawing.Point(563, 7);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 38);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSubmit_Click_Event);
            // 
            // btnPrevious10
            // 
            this.btnPrevious10._ForeColor = System.Drawing.Color.White;
            this.btnPrevious10._Radius = 12;
            this.btnPrevious10._Title = "上一步";
            this.btnPrevious10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious10.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPrevious10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious10.Location = new System.Drawing.Point(437, 7);
            this.btnPrevious10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious10.Name = "btnPrevious10";
            this.btnPrevious10.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious10.TabIndex = 0;
            this.btnPrevious10.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious10_Click_Event);
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            borderRenderStyle14.LineColor = System.Drawing.SystemColors.ControlLight;
            borderRenderStyle14.LineWidth = 1F;
            borderRenderStyle14.ShowBottomLine = false;
            borderRenderStyle14.ShowLeftLine = false;
            borderRenderStyle14.ShowRightLine = false;
            borderRenderStyle14.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = borderRenderStyle14;
            this.pnlHead.Controls.Add(this.pnlStepControlContainer);
            this.pnlHead.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(30, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.pnlHead.Size = new System.Drawing.Size(1078, 52);
            this.pnlHead.TabIndex = 100;
            // 
            // pnlStepControlContainer
            // 
            this.pnlStepControlContainer.BackColor = System.Drawing.Color.White;
            borderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle15.LineWidth = 1F;
            this.pnlStepControlContainer.BorderRenderStyle = borderRenderStyle15;
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay10);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay9);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay8);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay7);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay6);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay5);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay4);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay3);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay2);
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay1);
            this.pnlStepControlContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlStepControlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStepControlContainer.ForeColor = System.Drawing.Color.Black;
            this.pnlStepControlContainer.Location = new System.Drawing.Point(0, 6);
            this.pnlStepControlContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStepControlContainer.Name = "pnlStepControlContainer";
            this.pnlStepControlContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlStepControlContainer.Size = new System.Drawing.Size(1078, 40);
            this.pnlStepControlContainer.TabIndex = 99;
            // 
            // ctrlBulletinStepDisplay10
            // 
            this.ctrlBulletinStepDisplay10._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay10._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay10._title = "招标公告";
            this.ctrlBulletinStepDisplay10.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay10.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay10.IsSelected = false;
            this.ctrlBulletinStepDisplay10.Location = new System.Drawing.Point(965, 1);
            this.ctrlBulletinStepDisplay10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay10.Name = "ctrlBulletinStepDisplay10";
            this.ctrlBulletinStepDisplay10.Size = new System.Drawing.Size(85, 38);
            this.ctrlBulletinStepDisplay10.TabIndex = 9;
            this.ctrlBulletinStepDisplay10.Tag = "10";
            // 
            // ctrlBulletinStepDisplay9
            // 
            this.ctrlBulletinStepDisplay9._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay9._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay9._title = "联系方式";
            this.ctrlBulletinStepDisplay9.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay9.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay9.IsSelected = false;
            this.ctrlBulletinStepDisplay9.Location = new System.Drawing.Point(881, 1);
            this.ctrlBulletinStepDisplay9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay9.Name = "ctrlBulletinStepDisplay9";
            this.ctrlBulletinStepDisplay9.Size = new System.Drawing.Size(84, 38);
            this.ctrlBulletinStepDisplay9.TabIndex = 8;
            this.ctrlBulletinStepDisplay9.Tag = "09";
            // 
            // ctrlBulletinStepDisplay8
            // 
            this.ctrlBulletinStepDisplay8._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay8._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay8._title = "监督部门";
            this.ctrlBulletinStepDisplay8.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay8.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay8.IsSelected = false;
            this.ctrlBulletinStepDisplay8.Location = new System.Drawing.Point(798, 1);
            this.ctrlBulletinStepDisplay8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay8.Name = "ctrlBulletinStepDisplay8";
            this.ctrlBulletinStepDisplay8.Size = new System.Drawing.Size(83, 38);
            this.ctrlBulletinStepDisplay8.TabIndex = 7;
            this.ctrlBulletinStepDisplay8.Tag = "08";
            // 
            // ctrlBulletinStepDisplay7
            // 
            this.ctrlBulletinStepDisplay7._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay7._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay7._title = "其他";
            this.ctrlBulletinStepDisplay7.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay7.IsSelected = false;
            this.ctrlBulletinStepDisplay7.Location = new System.Drawing.Point(740, 1);
            this.ctrlBulletinStepDisplay7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay7.Name = "ctrlBulletinStepDisplay7";
            this.ctrlBulletinStepDisplay7.Size = new System.Drawing.Size(58, 38);
            this.ctrlBulletinStepDisplay7.TabIndex = 6;
            this.ctrlBulletinStepDisplay7.Tag = "07";
            // 
            // ctrlBulletinStepDisplay6
            // 
            this.ctrlBulletinStepDisplay6._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay6._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay6._title = "开标时间及地点";
            this.ctrlBulletinStepDisplay6.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay6.IsSelected = false;
            this.ctrlBulletinStepDisplay6.Location = new System.Drawing.Point(617, 1);
            this.ctrlBulletinStepDisplay6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay6.Name = "ctrlBulletinStepDisplay6";
            this.ctrlBulletinStepDisplay6.Size = new System.Drawing.Size(123, 38);
            this.ctrlBulletinStepDisplay6.TabIndex = 5;
            this.ctrlBulletinStepDisplay6.Tag = "06";
            // 
            // ctrlBulletinStepDisplay5
            // 
            this.ctrlBulletinStepDisplay5._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay5._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay5._title = "投标文件的递交";
            this.ctrlBulletinStepDisplay5.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay5.IsSelected = false;
            this.ctrlBulletinStepDisplay5.Location = new System.Drawing.Point(493, 1);
            this.ctrlBulletinStepDisplay5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay5.Name = "ctrlBulletinStepDisplay5";
            this.ctrlBulletinStepDisplay5.Size = new System.Drawing.Size(124, 38);
            this.ctrlBulletinStepDisplay5.TabIndex = 4;
            this.ctrlBulletinStepDisplay5.Tag = "05";
            // 
            // ctrlBulletinStepDisplay4
            // 
            this.ctrlBulletinStepDisplay4._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay4._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay4._title = "投标人资格要求";
            this.ctrlBulletinStepDisplay4.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay4.IsSelected = false;
            this.ctrlBulletinStepDisplay4.Location = new System.Drawing.Point(368, 1);
            this.ctrlBulletinStepDisplay4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay4.Name = "ctrlBulletinStepDisplay4";
            this.ctrlBulletinStepDisplay4.Size = new System.Drawing.Size(125, 38);
            this.ctrlBulletinStepDisplay4.TabIndex = 3;
            this.ctrlBulletinStepDisplay4.Tag = "04";
            // 
            // ctrlBulletinStepDisplay3
            // 
            this.ctrlBulletinStepDisplay3._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay3._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay3._title = "招标文件的获取";
            this.ctrlBulletinStepDisplay3.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay3.IsSelected = false;
            this.ctrlBulletinStepDisplay3.Location = new System.Drawing.Point(245, 1);
            this.ctrlBulletinStepDisplay3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay3.Name = "ctrlBulletinStepDisplay3";
            this.ctrlBulletinStepDisplay3.Size = new System.Drawing.Size(123, 38);
            this.ctrlBulletinStepDisplay3.TabIndex = 2;
            this.ctrlBulletinStepDisplay3.Tag = "03";
            // 
            // ctrlBulletinStepDisplay2
            // 
            this.ctrlBulletinStepDisplay2._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay2._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay2._title = "项目概况与招标范围";
            this.ctrlBulletinStepDisplay2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay2.IsSelected = false;
            this.ctrlBulletinStepDisplay2.Location = new System.Drawing.Point(88, 1);
            this.ctrlBulletinStepDisplay2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay2.Name = "ctrlBulletinStepDisplay2";
            this.ctrlBulletinStepDisplay2.Size = new System.Drawing.Size(157, 38);
            this.ctrlBulletinStepDisplay2.TabIndex = 1;
            this.ctrlBulletinStepDisplay2.Tag = "02";
            // 
            // ctrlBulletinStepDisplay1
            // 
            this.ctrlBulletinStepDisplay1._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay1._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay1._title = "招标条件";
            this.ctrlBulletinStepDisplay1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay1.IsSelected = false;
            this.ctrlBulletinStepDisplay1.Location = new System.Drawing.Point(1, 1);
            this.ctrlBulletinStepDisplay1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay1.Name = "ctrlBulletinStepDisplay1";
            this.ctrlBulletinStepDisplay1.Size = new System.Drawing.Size(87, 38);
            this.ctrlBulletinStepDisplay1.TabIndex = 0;
            this.ctrlBulletinStepDisplay1.Tag = "01";
            // 
            // CtrlBulletinDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBulletinDetail);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlBulletinDetails";
            this.Size = new System.Drawing.Size(1138, 623);
            this.Load += new System.EventHandler(this.CtrlBulletinDetails_Load);
            this.pnlBulletinDetail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlTail1.ResumeLayout(false);
            this.pnlTail2.ResumeLayout(false);
            this.pnlTail3.ResumeLayout(false);
            this.pnlTail4.ResumeLayout(false);
            this.pnlTail5.ResumeLayout(false);
            this.pnlTail6.ResumeLayout(false);
            this.pnlTail7.ResumeLayout(false);
            this.pnlTail8.ResumeLayout(false);
            this.pnlTail9.ResumeLayout(false);
            this.pnlTail10.ResumeLayout(false);
            this.pnlHead.ResumeLayout(false);
            this.pnlStepControlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Comm.Controls.VCL.PanelEx pnlBulletinDetail;
        public Comm.Controls.VCL.PanelEx panelEx2;
        public Comm.Controls.VCL.PanelEx pnlContent;
        public Comm.Controls.VCL.PanelEx pnlTail9;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave9;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious9;
        public Comm.Controls.VCL.PanelEx pnlHead;
        public Comm.Controls.VCL.PanelEx pnlStepControlContainer;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay10;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay9;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay8;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay7;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay6;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay5;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay4;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay3;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay2;
        private WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay ctrlBulletinStepDisplay1;
        public Comm.Controls.VCL.PanelEx pnlTail1;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave1;
        public Comm.Controls.VCL.PanelEx pnlTail10;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious10;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSubmit;
        public Comm.Controls.VCL.PanelEx pnlTail8;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave8;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious8;
        public Comm.Controls.VCL.PanelEx pnlTail2;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave2;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious2;
        public Comm.Controls.VCL.PanelEx pnlTail3;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave3;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious3;
        public Comm.Controls.VCL.PanelEx pnlTail4;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave4;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious4;
        public Comm.Controls.VCL.PanelEx pnlTail5;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave5;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious5;
        public Comm.Controls.VCL.PanelEx pnlTail6;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave6;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious6;
        public Comm.Controls.VCL.PanelEx pnlTail7;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave7;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious7;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSignature;
    }
}
