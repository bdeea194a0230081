namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter
{
    partial class CtrlInvitationLetterDetails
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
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
            this.btnInvitationLetterNext = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnInvitationLetterPrevious = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail10 = new Comm.Controls.VCL.PanelEx();
            this.btnSave9 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious9 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail11 = new Comm.Controls.VCL.PanelEx();
            this.btnSignature = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnSubmit = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPrevious10 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.pnlStepControlContainer = new Comm.Controls.VCL.PanelEx();
            this.ctrlBulletinStepDisplay11 = new WELRITEC.ProjectManage.UserControls.CtrlBulletinStepDisplay();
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
            this.pnlTail11.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlStepControlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBulletinDetail
            // 
            this.pnlBulletinDetail.AutoScroll = true;
            this.pnlBulletinDetail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBulletinDetail.BorderRenderStyle = tBorderRenderStyle1;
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
            this.pnlBulletinDetail.Controls.Add(this.pnlTail11);
            this.pnlBulletinDetail.Controls.Add(this.pnlHead);
            this.pnlBulletinDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBulletinDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinDetail.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlBulletinDetail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBulletinDetail.Name = "pnlBulletinDetail";
            this.pnlBulletinDetail.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.pnlBulletinDetail.Size = new System.Drawing.Size(1241, 661);
            this.pnlBulletinDetail.TabIndex = 111;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlContent);
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.ForeColor = System.Drawing.Color.Black;
            this.panelEx2.Location = new System.Drawing.Point(30, 52);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1181, 37);
            this.panelEx2.TabIndex = 109;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlContent.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(1181, 37);
            this.pnlContent.TabIndex = 100;
            // 
            // pnlTail1
            // 
            this.pnlTail1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlTail1.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlTail1.Controls.Add(this.btnSave1);
            this.pnlTail1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail1.ForeColor = System.Drawing.Color.Black;
            this.pnlTail1.Location = new System.Drawing.Point(30, 89);
            this.pnlTail1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail1.Name = "pnlTail1";
            this.pnlTail1.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail1.TabIndex = 110;
            // 
            // btnSave1
            // 
            this.btnSave1._ForeColor = System.Drawing.Color.White;
            this.btnSave1._Radius = 12;
            this.btnSave1._Title = "暂存，进入下一步";
            this.btnSave1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave1.Location = new System.Drawing.Point(527, 7);
            this.btnSave1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(155, 38);
            this.btnSave1.TabIndex = 2;
            this.btnSave1.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave1_Click_Event);
            // 
            // pnlTail2
            // 
            this.pnlTail2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTail2.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTail2.Controls.Add(this.btnSave2);
            this.pnlTail2.Controls.Add(this.btnPrevious2);
            this.pnlTail2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail2.ForeColor = System.Drawing.Color.Black;
            this.pnlTail2.Location = new System.Drawing.Point(30, 141);
            this.pnlTail2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail2.Name = "pnlTail2";
            this.pnlTail2.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail2.TabIndex = 118;
            // 
            // btnSave2
            // 
            this.btnSave2._ForeColor = System.Drawing.Color.White;
            this.btnSave2._Radius = 12;
            this.btnSave2._Title = "暂存，进入下一步";
            this.btnSave2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave2.Location = new System.Drawing.Point(585, 7);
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
            this.btnPrevious2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious2.Location = new System.Drawing.Point(456, 7);
            this.btnPrevious2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious2.Name = "btnPrevious2";
            this.btnPrevious2.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious2.TabIndex = 0;
            this.btnPrevious2.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious2_Click_Event);
            // 
            // pnlTail3
            // 
            this.pnlTail3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTail3.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTail3.Controls.Add(this.btnSave3);
            this.pnlTail3.Controls.Add(this.btnPrevious3);
            this.pnlTail3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail3.ForeColor = System.Drawing.Color.Black;
            this.pnlTail3.Location = new System.Drawing.Point(30, 193);
            this.pnlTail3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail3.Name = "pnlTail3";
            this.pnlTail3.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail3.TabIndex = 117;
            // 
            // btnSave3
            // 
            this.btnSave3._ForeColor = System.Drawing.Color.White;
            this.btnSave3._Radius = 12;
            this.btnSave3._Title = "暂存，进入下一步";
            this.btnSave3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave3.Location = new System.Drawing.Point(585, 7);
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
            this.btnPrevious3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious3.Location = new System.Drawing.Point(456, 7);
            this.btnPrevious3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious3.Name = "btnPrevious3";
            this.btnPrevious3.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious3.TabIndex = 0;
            this.btnPrevious3.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious3_Click_Event);
            // 
            // pnlTail4
            // 
            this.pnlTail4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTail4.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTail4.Controls.Add(this.btnSave4);
            this.pnlTail4.Controls.Add(this.btnPrevious4);
            this.pnlTail4.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail4.ForeColor = System.Drawing.Color.Black;
            this.pnlTail4.Location = new System.Drawing.Point(30, 245);
            this.pnlTail4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail4.Name = "pnlTail4";
            this.pnlTail4.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail4.TabIndex = 116;
            // 
            // btnSave4
            // 
            this.btnSave4._ForeColor = System.Drawing.Color.White;
            this.btnSave4._Radius = 12;
            this.btnSave4._Title = "暂存，进入下一步";
            this.btnSave4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave4.Location = new System.Drawing.Point(585, 7);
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
            this.btnPrevious4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious4.Location = new System.Drawing.Point(456, 7);
            this.btnPrevious4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious4.Name = "btnPrevious4";
            this.btnPrevious4.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious4.TabIndex = 0;
            this.btnPrevious4.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious4_Click_Event);
            // 
            // pnlTail5
            // 
            this.pnlTail5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlTail5.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlTail5.Controls.Add(this.btnSave5);
            this.pnlTail5.Controls.Add(this.btnPrevious5);
            this.pnlTail5.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail5.ForeColor = System.Drawing.Color.Black;
            this.pnlTail5.Location = new System.Drawing.Point(30, 297);
            this.pnlTail5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail5.Name = "pnlTail5";
            this.pnlTail5.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail5.TabIndex = 115;
            // 
            // btnSave5
            // 
            this.btnSave5._ForeColor = System.Drawing.Color.White;
            this.btnSave5._Radius = 12;
            this.btnSave5._Title = "暂存，进入下一步";
            this.btnSave5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave5.Location = new System.Drawing.Point(585, 7);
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
            this.btnPrevious5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious5.Location = new System.Drawing.Point(456, 7);
            this.btnPrevious5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious5.Name = "btnPrevious5";
            this.btnPrevious5.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious5.TabIndex = 0;
            this.btnPrevious5.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious5_Click_Event);
            // 
            // pnlTail6
            // 
            this.pnlTail6.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlTail6.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlTail6.Controls.Add(this.btnSave6);
            this.pnlTail6.Controls.Add(this.btnPrevious6);
            this.pnlTail6.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail6.ForeColor = System.Drawing.Color.Black;
            this.pnlTail6.Location = new System.Drawing.Point(30, 349);
            this.pnlTail6.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail6.Name = "pnlTail6";
            this.pnlTail6.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail6.TabIndex = 114;
            // 
            // btnSave6
            // 
            this.btnSave6._ForeColor = System.Drawing.Color.White;
            this.btnSave6._Radius = 12;
            this.btnSave6._Title = "暂存，进入下一步";
            this.btnSave6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave6.Location = new System.Drawing.Point(585, 7);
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
            this.btnPrevious6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious6.Location = new System.Drawing.Point(456, 7);
            this.btnPrevious6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious6.Name = "btnPrevious6";
            this.btnPrevious6.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious6.TabIndex = 0;
            this.btnPrevious6.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious6_Click_Event);
            // 
            // pnlTail7
            // 
            this.pnlTail7.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlTail7.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlTail7.Controls.Add(this.btnSave7);
            this.pnlTail7.Controls.Add(this.btnPrevious7);
            this.pnlTail7.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail7.ForeColor = System.Drawing.Color.Black;
            this.pnlTail7.Location = new System.Drawing.Point(30, 401);
            this.pnlTail7.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail7.Name = "pnlTail7";
            this.pnlTail7.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail7.TabIndex = 113;
            // 
            // btnSave7
            // 
            this.btnSave7._ForeColor = System.Drawing.Color.White;
            this.btnSave7._Radius = 12;
            this.btnSave7._Title = "暂存，进入下一步";
            this.btnSave7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave7.Location = new System.Drawing.Point(585, 7);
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
            this.btnPrevious7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious7.Location = new System.Drawing.Point(456, 7);
            this.btnPrevious7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious7.Name = "btnPrevious7";
            this.btnPrevious7.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious7.TabIndex = 0;
            this.btnPrevious7.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious7_Click_Event);
            // 
            // pnlTail8
            // 
            this.pnlTail8.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlTail8.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlTail8.Controls.Add(this.btnSave8);
            this.pnlTail8.Controls.Add(this.btnPrevious8);
            this.pnlTail8.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail8.ForeColor = System.Drawing.Color.Black;
            this.pnlTail8.Location = new System.Drawing.Point(30, 453);
            this.pnlTail8.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail8.Name = "pnlTail8";
            this.pnlTail8.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail8.TabIndex = 112;
            // 
            // btnSave8
            // 
            this.btnSave8._ForeColor = System.Drawing.Color.White;
            this.btnSave8._Radius = 12;
            this.btnSave8._Title = "暂存，进入下一步";
            this.btnSave8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave8.Location = new System.Drawing.Point(585, 7);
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
            this.btnPrevious8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious8.Location = new System.Drawing.Point(456, 7);
            this.btnPrevious8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious8.Name = "btnPrevious8";
            this.btnPrevious8.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious8.TabIndex = 0;
            this.btnPrevious8.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious8_Click_Event);
            // 
            // pnlTail9
            // 
            this.pnlTail9.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlTail9.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlTail9.Controls.Add(this.btnInvitationLetterNext);
            this.pnlTail9.Controls.Add(this.btnInvitationLetterPrevious);
            this.pnlTail9.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail9.ForeColor = System.Drawing.Color.Black;
            this.pnlTail9.Location = new System.Drawing.Point(30, 505);
            this.pnlTail9.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail9.Name = "pnlTail9";
            this.pnlTail9.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail9.TabIndex = 119;
            // 
            // btnInvitationLetterNext
            // 
            this.btnInvitationLetterNext._ForeColor = System.Drawing.Color.White;
            this.btnInvitationLetterNext._Radius = 12;
            this.btnInvitationLetterNext._Title = "暂存，进入下一步";
            this.btnInvitationLetterNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnInvitationLetterNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnInvitationLetterNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInvitationLetterNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnInvitationLetterNext.Location = new System.Drawing.Point(585, 7);
            this.btnInvitationLetterNext.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnInvitationLetterNext.Name = "btnInvitationLetterNext";
            this.btnInvitationLetterNext.Size = new System.Drawing.Size(155, 38);
            this.btnInvitationLetterNext.TabIndex = 2;
            this.btnInvitationLetterNext.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnInvitationLetterNext_Click_Event);
            // 
            // btnInvitationLetterPrevious
            // 
            this.btnInvitationLetterPrevious._ForeColor = System.Drawing.Color.White;
            this.btnInvitationLetterPrevious._Radius = 12;
            this.btnInvitationLetterPrevious._Title = "上一步";
            this.btnInvitationLetterPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnInvitationLetterPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnInvitationLetterPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInvitationLetterPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnInvitationLetterPrevious.Location = new System.Drawing.Point(456, 7);
            this.btnInvitationLetterPrevious.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnInvitationLetterPrevious.Name = "btnInvitationLetterPrevious";
            this.btnInvitationLetterPrevious.Size = new System.Drawing.Size(110, 38);
            this.btnInvitationLetterPrevious.TabIndex = 0;
            this.btnInvitationLetterPrevious.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnInvitationLetterPrevious_Click_Event);
            // 
            // pnlTail10
            // 
            this.pnlTail10.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlTail10.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlTail10.Controls.Add(this.btnSave9);
            this.pnlTail10.Controls.Add(this.btnPrevious9);
            this.pnlTail10.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail10.ForeColor = System.Drawing.Color.Black;
            this.pnlTail10.Location = new System.Drawing.Point(30, 557);
            this.pnlTail10.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail10.Name = "pnlTail10";
            this.pnlTail10.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail10.TabIndex = 107;
            // 
            // btnSave9
            // 
            this.btnSave9._ForeColor = System.Drawing.Color.White;
            this.btnSave9._Radius = 12;
            this.btnSave9._Title = "暂存，进入下一步";
            this.btnSave9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSave9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave9.Location = new System.Drawing.Point(585, 7);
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
            this.btnPrevious9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious9.Location = new System.Drawing.Point(456, 7);
            this.btnPrevious9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious9.Name = "btnPrevious9";
            this.btnPrevious9.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious9.TabIndex = 0;
            this.btnPrevious9.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious9_Click_Event);
            // 
            // pnlTail11
            // 
            this.pnlTail11.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlTail11.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlTail11.Controls.Add(this.btnSignature);
            this.pnlTail11.Controls.Add(this.btnSubmit);
            this.pnlTail11.Controls.Add(this.btnPrevious10);
            this.pnlTail11.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail11.ForeColor = System.Drawing.Color.Black;
            this.pnlTail11.Location = new System.Drawing.Point(30, 609);
            this.pnlTail11.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail11.Name = "pnlTail11";
            this.pnlTail11.Size = new System.Drawing.Size(1181, 52);
            this.pnlTail11.TabIndex = 111;
            // 
            // btnSignature
            // 
            this.btnSignature._ForeColor = System.Drawing.Color.White;
            this.btnSignature._Radius = 12;
            this.btnSignature._Title = "签章";
            this.btnSignature.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSignature.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSignature.Location = new System.Drawing.Point(942, 7);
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
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSubmit.Location = new System.Drawing.Point(625, 7);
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
            this.btnPrevious10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnPrevious10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevious10.Location = new System.Drawing.Point(497, 7);
            this.btnPrevious10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious10.Name = "btnPrevious10";
            this.btnPrevious10.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious10.TabIndex = 0;
            this.btnPrevious10.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious10_Click_Event);
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlHead.Controls.Add(this.pnlStepControlContainer);
            this.pnlHead.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(30, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.pnlHead.Size = new System.Drawing.Size(1181, 52);
            this.pnlHead.TabIndex = 100;
            // 
            // pnlStepControlContainer
            // 
            this.pnlStepControlContainer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle16.LineWidth = 1F;
            this.pnlStepControlContainer.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlStepControlContainer.Controls.Add(this.ctrlBulletinStepDisplay11);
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
            this.pnlStepControlContainer.Size = new System.Drawing.Size(1181, 40);
            this.pnlStepControlContainer.TabIndex = 99;
            // 
            // ctrlBulletinStepDisplay11
            // 
            this.ctrlBulletinStepDisplay11._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay11._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay11._title = "邀请函";
            this.ctrlBulletinStepDisplay11.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay11.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay11.IsSelected = false;
            this.ctrlBulletinStepDisplay11.Location = new System.Drawing.Point(1042, 1);
            this.ctrlBulletinStepDisplay11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay11.Name = "ctrlBulletinStepDisplay11";
            this.ctrlBulletinStepDisplay11.Size = new System.Drawing.Size(78, 38);
            this.ctrlBulletinStepDisplay11.TabIndex = 9;
            this.ctrlBulletinStepDisplay11.Tag = "10";
            // 
            // ctrlBulletinStepDisplay10
            // 
            this.ctrlBulletinStepDisplay10._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay10._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay10._title = "联系方式";
            this.ctrlBulletinStepDisplay10.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay10.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay10.IsSelected = false;
            this.ctrlBulletinStepDisplay10.Location = new System.Drawing.Point(960, 1);
            this.ctrlBulletinStepDisplay10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay10.Name = "ctrlBulletinStepDisplay10";
            this.ctrlBulletinStepDisplay10.Size = new System.Drawing.Size(82, 38);
            this.ctrlBulletinStepDisplay10.TabIndex = 8;
            this.ctrlBulletinStepDisplay10.Tag = "09";
            // 
            // ctrlBulletinStepDisplay9
            // 
            this.ctrlBulletinStepDisplay9._borderColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlBulletinStepDisplay9._fontColor = System.Drawing.Color.Black;
            this.ctrlBulletinStepDisplay9._title = "邀请名单";
            this.ctrlBulletinStepDisplay9.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBulletinStepDisplay9.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlBulletinStepDisplay9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlBulletinStepDisplay9.IsSelected = false;
            this.ctrlBulletinStepDisplay9.Location = new System.Drawing.Point(876, 1);
            this.ctrlBulletinStepDisplay9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay9.Name = "ctrlBulletinStepDisplay9";
            this.ctrlBulletinStepDisplay9.Size = new System.Drawing.Size(84, 38);
            this.ctrlBulletinStepDisplay9.TabIndex = 10;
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
            this.ctrlBulletinStepDisplay8.Location = new System.Drawing.Point(794, 1);
            this.ctrlBulletinStepDisplay8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlBulletinStepDisplay8.Name = "ctrlBulletinStepDisplay8";
            this.ctrlBulletinStepDisplay8.Size = new System.Drawing.Size(82, 38);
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
            this.ctrlBulletinStepDisplay7.Size = new System.Drawing.Size(54, 38);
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
            // CtrlInvitationLetterDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBulletinDetail);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlInvitationLetterDetails";
            this.Size = new System.Drawing.Size(1241, 661);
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
            this.pnlTail11.ResumeLayout(false);
            this.pnlHead.ResumeLayout(false);
            this.pnlStepControlContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
