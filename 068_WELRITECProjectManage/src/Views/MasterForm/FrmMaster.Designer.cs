namespace WELRITEC.ProjectManage.Views.MasterForm
{
    partial class FrmMaster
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
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.pnlStepControlContainer = new Comm.Controls.VCL.PanelEx();
            this.ctrlStepDisplay7 = new WELRITEC.ProjectManage.UserControls.CtrlStepDisplay();
            this.ctrlStepDisplay6 = new WELRITEC.ProjectManage.UserControls.CtrlStepDisplay();
            this.ctrlStepDisplay5 = new WELRITEC.ProjectManage.UserControls.CtrlStepDisplay();
            this.ctrlStepDisplay4 = new WELRITEC.ProjectManage.UserControls.CtrlStepDisplay();
            this.ctrlStepDisplay3 = new WELRITEC.ProjectManage.UserControls.CtrlStepDisplay();
            this.ctrlStepDisplay2 = new WELRITEC.ProjectManage.UserControls.CtrlStepDisplay();
            this.ctrlStepDisplay1 = new WELRITEC.ProjectManage.UserControls.CtrlStepDisplay();
            this.pnlTail1 = new Comm.Controls.VCL.PanelEx();
            this.btnNextStep1 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlTail2 = new Comm.Controls.VCL.PanelEx();
            this.btnPrevious2 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnNextStep2 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail4 = new Comm.Controls.VCL.PanelEx();
            this.btnPrevious3 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnNextStep3 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail5 = new Comm.Controls.VCL.PanelEx();
            this.btnPrevious4 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnComplete = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail6 = new Comm.Controls.VCL.PanelEx();
            this.btnPrevious5 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnPreview5 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail7 = new Comm.Controls.VCL.PanelEx();
            this.btnSubmit = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnEdit = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail3 = new Comm.Controls.VCL.PanelEx();
            this.ctrlRoundPanel1 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.ctrlRoundPanel2 = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlHead.SuspendLayout();
            this.pnlStepControlContainer.SuspendLayout();
            this.pnlTail1.SuspendLayout();
            this.pnlTail2.SuspendLayout();
            this.pnlTail4.SuspendLayout();
            this.pnlTail5.SuspendLayout();
            this.pnlTail6.SuspendLayout();
            this.pnlTail7.SuspendLayout();
            this.pnlTail3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.pnlStepControlContainer);
            this.pnlHead.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1190, 52);
            this.pnlHead.TabIndex = 98;
            // 
            // pnlStepControlContainer
            // 
            this.pnlStepControlContainer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlStepControlContainer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlStepControlContainer.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlStepControlContainer.Controls.Add(this.ctrlStepDisplay7);
            this.pnlStepControlContainer.Controls.Add(this.ctrlStepDisplay6);
            this.pnlStepControlContainer.Controls.Add(this.ctrlStepDisplay5);
            this.pnlStepControlContainer.Controls.Add(this.ctrlStepDisplay4);
            this.pnlStepControlContainer.Controls.Add(this.ctrlStepDisplay3);
            this.pnlStepControlContainer.Controls.Add(this.ctrlStepDisplay2);
            this.pnlStepControlContainer.Controls.Add(this.ctrlStepDisplay1);
            this.pnlStepControlContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlStepControlContainer.ForeColor = System.Drawing.Color.Black;
            this.pnlStepControlContainer.Location = new System.Drawing.Point(52, 7);
            this.pnlStepControlContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStepControlContainer.Name = "pnlStepControlContainer";
            this.pnlStepControlContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlStepControlContainer.Size = new System.Drawing.Size(1085, 37);
            this.pnlStepControlContainer.TabIndex = 99;
            // 
            // ctrlStepDisplay7
            // 
            this.ctrlStepDisplay7._backColor = System.Drawing.Color.White;
            this.ctrlStepDisplay7._fontColor = System.Drawing.Color.Black;
            this.ctrlStepDisplay7._HornIconImage = WELRITEC.ProjectManage.Properties.Resources.Horn_White;
            this.ctrlStepDisplay7._hornVisible = true;
            this.ctrlStepDisplay7._stepIconImage = WELRITEC.ProjectManage.Properties.Resources.Step_Selected_7;
            this.ctrlStepDisplay7._title = "预览";
            this.ctrlStepDisplay7.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStepDisplay7.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctrlStepDisplay7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlStepDisplay7.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStepDisplay7.IsSelected = false;
            this.ctrlStepDisplay7.Location = new System.Drawing.Point(966, 1);
            this.ctrlStepDisplay7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlStepDisplay7.Name = "ctrlStepDisplay7";
            this.ctrlStepDisplay7.Size = new System.Drawing.Size(118, 35);
            this.ctrlStepDisplay7.TabIndex = 5;
            // 
            // ctrlStepDisplay6
            // 
            this.ctrlStepDisplay6._backColor = System.Drawing.Color.White;
            this.ctrlStepDisplay6._fontColor = System.Drawing.Color.Black;
            this.ctrlStepDisplay6._HornIconImage = WELRITEC.ProjectManage.Properties.Resources.Horn_White;
            this.ctrlStepDisplay6._hornVisible = true;
            this.ctrlStepDisplay6._stepIconImage = WELRITEC.ProjectManage.Properties.Resources.Step_Selected_6;
            this.ctrlStepDisplay6._title = "其他";
            this.ctrlStepDisplay6.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStepDisplay6.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctrlStepDisplay6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlStepDisplay6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStepDisplay6.IsSelected = false;
            this.ctrlStepDisplay6.Location = new System.Drawing.Point(851, 1);
            this.ctrlStepDisplay6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlStepDisplay6.Name = "ctrlStepDisplay6";
            this.ctrlStepDisplay6.Size = new System.Drawing.Size(115, 35);
            this.ctrlStepDisplay6.TabIndex = 4;
            // 
            // ctrlStepDisplay5
            // 
            this.ctrlStepDisplay5._backColor = System.Drawing.Color.White;
            this.ctrlStepDisplay5._fontColor = System.Drawing.Color.Black;
            this.ctrlStepDisplay5._HornIconImage = WELRITEC.ProjectManage.Properties.Resources.Horn_White;
            this.ctrlStepDisplay5._hornVisible = true;
            this.ctrlStepDisplay5._stepIconImage = WELRITEC.ProjectManage.Properties.Resources.Step_Selected_5;
            this.ctrlStepDisplay5._title = "标段（包）信息";
            this.ctrlStepDisplay5.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStepDisplay5.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctrlStepDisplay5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlStepDisplay5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStepDisplay5.IsSelected = false;
            this.ctrlStepDisplay5.Location = new System.Drawing.Point(667, 1);
            this.ctrlStepDisplay5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlStepDisplay5.Name = "ctrlStepDisplay5";
            this.ctrlStepDisplay5.Size = new System.Drawing.Size(184, 35);
            this.ctrlStepDisplay5.TabIndex = 3;
            // 
            // ctrlStepDisplay4
            // 
            this.ctrlStepDisplay4._backColor = System.Drawing.Color.White;
            this.ctrlStepDisplay4._fontColor = System.Drawing.Color.Black;
            this.ctrlStepDisplay4._HornIconImage = WELRITEC.ProjectManage.Properties.Resources.Horn_White;
            this.ctrlStepDisplay4._hornVisible = true;
            this.ctrlStepDisplay4._stepIconImage = WELRITEC.ProjectManage.Properties.Resources.Step_Selected_4;
            this.ctrlStepDisplay4._title = "标的清单";
            this.ctrlStepDisplay4.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStepDisplay4.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctrlStepDisplay4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlStepDisplay4.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStepDisplay4.IsSelected = false;
            this.ctrlStepDisplay4.Location = new System.Drawing.Point(522, 1);
            this.ctrlStepDisplay4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlStepDisplay4.Name = "ctrlStepDisplay4";
            this.ctrlStepDisplay4.Size = new System.Drawing.Size(145, 35);
            this.ctrlStepDisplay4.TabIndex = 2;
            // 
            // ctrlStepDisplay3
            // 
            this.ctrlStepDisplay3._backColor = System.Drawing.Color.White;
            this.ctrlStepDisplay3._fontColor = System.Drawing.Color.Black;
            this.ctrlStepDisplay3._HornIconImage = WELRITEC.ProjectManage.Properties.Resources.Horn_White;
            this.ctrlStepDisplay3._hornVisible = true;
            this.ctrlStepDisplay3._stepIconImage = WELRITEC.ProjectManage.Properties.Resources.Step_Selected_3;
            this.ctrlStepDisplay3._title = "相关机构信息";
            this.ctrlStepDisplay3.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStepDisplay3.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctrlStepDisplay3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlStepDisplay3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStepDisplay3.IsSelected = false;
            this.ctrlStepDisplay3.Location = new System.Drawing.Point(352, 1);
            this.ctrlStepDisplay3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlStepDisplay3.Name = "ctrlStepDisplay3";
            this.ctrlStepDisplay3.Size = new System.Drawing.Size(170, 35);
            this.ctrlStepDisplay3.TabIndex = 6;
            // 
            // ctrlStepDisplay2
            // 
            this.ctrlStepDisplay2._backColor = System.Drawing.Color.White;
            this.ctrlStepDisplay2._fontColor = System.Drawing.Color.Black;
            this.ctrlStepDisplay2._HornIconImage = WELRITEC.ProjectManage.Properties.Resources.Horn_Blue;
            this.ctrlStepDisplay2._hornVisible = true;
            this.ctrlStepDisplay2._stepIconImage = WELRITEC.ProjectManage.Properties.Resources.Step_Selected_2;
            this.ctrlStepDisplay2._title = "招标项目信息";
            this.ctrlStepDisplay2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStepDisplay2.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctrlStepDisplay2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlStepDisplay2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStepDisplay2.IsSelected = false;
            this.ctrlStepDisplay2.Location = new System.Drawing.Point(178, 1);
            this.ctrlStepDisplay2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlStepDisplay2.Name = "ctrlStepDisplay2";
            this.ctrlStepDisplay2.Size = new System.Drawing.Size(174, 35);
            this.ctrlStepDisplay2.TabIndex = 1;
            // 
            // ctrlStepDisplay1
            // 
            this.ctrlStepDisplay1._backColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.ctrlStepDisplay1._fontColor = System.Drawing.Color.White;
            this.ctrlStepDisplay1._HornIconImage = WELRITEC.ProjectManage.Properties.Resources.Horn_Blue;
            this.ctrlStepDisplay1._hornVisible = false;
            this.ctrlStepDisplay1._stepIconImage = WELRITEC.ProjectManage.Properties.Resources.Step_UnSelected_1;
            this.ctrlStepDisplay1._title = "招标项目类型";
            this.ctrlStepDisplay1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStepDisplay1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctrlStepDisplay1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlStepDisplay1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStepDisplay1.IsSelected = false;
            this.ctrlStepDisplay1.Location = new System.Drawing.Point(1, 1);
            this.ctrlStepDisplay1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlStepDisplay1.Name = "ctrlStepDisplay1";
            this.ctrlStepDisplay1.Size = new System.Drawing.Size(177, 35);
            this.ctrlStepDisplay1.TabIndex = 0;
            // 
            // pnlTail1
            // 
            this.pnlTail1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTail1.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTail1.Controls.Add(this.btnNextStep1);
            this.pnlTail1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail1.ForeColor = System.Drawing.Color.Black;
            this.pnlTail1.Location = new System.Drawing.Point(0, 253);
            this.pnlTail1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail1.Name = "pnlTail1";
            this.pnlTail1.Size = new System.Drawing.Size(1190, 52);
            this.pnlTail1.TabIndex = 99;
            // 
            // btnNextStep1
            // 
            this.btnNextStep1._ForeColor = System.Drawing.Color.White;
            this.btnNextStep1._Radius = 12;
            this.btnNextStep1._Title = "下一步";
            this.btnNextStep1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNextStep1.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnNextStep1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextStep1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNextStep1.Location = new System.Drawing.Point(534, 7);
            this.btnNextStep1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNextStep1.Name = "btnNextStep1";
            this.btnNextStep1.Size = new System.Drawing.Size(110, 38);
            this.btnNextStep1.TabIndex = 0;
            this.btnNextStep1.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnNextStep1_Click_Event);
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlContent.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(52, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlContent.Size = new System.Drawing.Size(1085, 201);
            this.pnlContent.TabIndex = 100;
            // 
            // pnlTail2
            // 
            this.pnlTail2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTail2.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTail2.Controls.Add(this.btnPrevious2);
            this.pnlTail2.Controls.Add(this.btnNextStep2);
            this.pnlTail2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail2.ForeColor = System.Drawing.Color.Black;
            this.pnlTail2.Location = new System.Drawing.Point(0, 305);
            this.pnlTail2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail2.Name = "pnlTail2";
            this.pnlTail2.Size = new System.Drawing.Size(1190, 52);
            this.pnlTail2.TabIndex = 101;
            this.pnlTail2.Visible = false;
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
            this.btnPrevious2.Location = new System.Drawing.Point(462, 7);
            this.btnPrevious2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious2.Name = "btnPrevious2";
            this.btnPrevious2.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious2.TabIndex = 2;
            this.btnPrevious2.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious2_Click_Event);
            // 
            // btnNextStep2
            // 
            this.btnNextStep2._ForeColor = System.Drawing.Color.White;
            this.btnNextStep2._Radius = 12;
            this.btnNextStep2._Title = "暂存，进入下一步";
            this.btnNextStep2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNextStep2.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnNextStep2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextStep2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNextStep2.Location = new System.Drawing.Point(585, 7);
            this.btnNextStep2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNextStep2.Name = "btnNextStep2";
            this.btnNextStep2.Size = new System.Drawing.Size(158, 38);
            this.btnNextStep2.TabIndex = 1;
            this.btnNextStep2.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnNextStep2_Click_Event);
            // 
            // pnlTail4
            // 
            this.pnlTail4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTail4.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTail4.Controls.Add(this.btnPrevious3);
            this.pnlTail4.Controls.Add(this.btnNextStep3);
            this.pnlTail4.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail4.ForeColor = System.Drawing.Color.Black;
            this.pnlTail4.Location = new System.Drawing.Point(0, 409);
            this.pnlTail4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail4.Name = "pnlTail4";
            this.pnlTail4.Size = new System.Drawing.Size(1190, 52);
            this.pnlTail4.TabIndex = 102;
            this.pnlTail4.Visible = false;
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
            this.btnPrevious3.Location = new System.Drawing.Point(462, 7);
            this.btnPrevious3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious3.Name = "btnPrevious3";
            this.btnPrevious3.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious3.TabIndex = 3;
            this.btnPrevious3.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious3_Click_Event);
            // 
            // btnNextStep3
            // 
            this.btnNextStep3._ForeColor = System.Drawing.Color.White;
            this.btnNextStep3._Radius = 12;
            this.btnNextStep3._Title = "暂存，进入下一步";
            this.btnNextStep3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNextStep3.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnNextStep3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextStep3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNextStep3.Location = new System.Drawing.Point(585, 7);
            this.btnNextStep3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNextStep3.Name = "btnNextStep3";
            this.btnNextStep3.Size = new System.Drawing.Size(158, 38);
            this.btnNextStep3.TabIndex = 1;
            this.btnNextStep3.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnNextStep3_Click_Event);
            // 
            // pnlTail5
            // 
            this.pnlTail5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTail5.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTail5.Controls.Add(this.btnPrevious4);
            this.pnlTail5.Controls.Add(this.btnComplete);
            this.pnlTail5.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail5.ForeColor = System.Drawing.Color.Black;
            this.pnlTail5.Location = new System.Drawing.Point(0, 461);
            this.pnlTail5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail5.Name = "pnlTail5";
            this.pnlTail5.Size = new System.Drawing.Size(1190, 52);
            this.pnlTail5.TabIndex = 103;
            this.pnlTail5.Visible = false;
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
            this.btnPrevious4.Location = new System.Drawing.Point(462, 7);
            this.btnPrevious4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious4.Name = "btnPrevious4";
            this.btnPrevious4.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious4.TabIndex = 4;
            this.btnPrevious4.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious4_Click_Event);
            // 
            // btnComplete
            // 
            this.btnComplete._ForeColor = System.Drawing.Color.White;
            this.btnComplete._Radius = 12;
            this.btnComplete._Title = "暂存，进入下一步";
            this.btnComplete.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnComplete.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnComplete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComplete.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnComplete.Location = new System.Drawing.Point(585, 7);
            this.btnComplete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(158, 38);
            this.btnComplete.TabIndex = 1;
            this.btnComplete.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnComplete_Click_Event);
            // 
            // pnlTail6
            // 
            this.pnlTail6.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlTail6.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlTail6.Controls.Add(this.btnPrevious5);
            this.pnlTail6.Controls.Add(this.btnPreview5);
            this.pnlTail6.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail6.ForeColor = System.Drawing.Color.Black;
            this.pnlTail6.Location = new System.Drawing.Point(0, 513);
            this.pnlTail6.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail6.Name = "pnlTail6";
            this.pnlTail6.Size = new System.Drawing.Size(1190, 52);
            this.pnlTail6.TabIndex = 104;
            this.pnlTail6.Visible = false;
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
            this.btnPrevious5.Location = new System.Drawing.Point(462, 7);
            this.btnPrevious5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrevious5.Name = "btnPrevious5";
            this.btnPrevious5.Size = new System.Drawing.Size(110, 38);
            this.btnPrevious5.TabIndex = 5;
            this.btnPrevious5.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPrevious5_Click_Event);
            // 
            // btnPreview5
            // 
            this.btnPreview5._ForeColor = System.Drawing.Color.White;
            this.btnPreview5._Radius = 12;
            this.btnPreview5._Title = "预览";
            this.btnPreview5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPreview5.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnPreview5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreview5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPreview5.Location = new System.Drawing.Point(585, 7);
            this.btnPreview5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPreview5.Name = "btnPreview5";
            this.btnPreview5.Size = new System.Drawing.Size(110, 38);
            this.btnPreview5.TabIndex = 2;
            this.btnPreview5.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPreview5_Click_Event);
            // 
            // pnlTail7
            // 
            this.pnlTail7.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlTail7.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlTail7.Controls.Add(this.btnSubmit);
            this.pnlTail7.Controls.Add(this.btnEdit);
            this.pnlTail7.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail7.ForeColor = System.Drawing.Color.Black;
            this.pnlTail7.Location = new System.Drawing.Point(0, 565);
            this.pnlTail7.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail7.Name = "pnlTail7";
            this.pnlTail7.Size = new System.Drawing.Size(1190, 52);
            this.pnlTail7.TabIndex = 105;
            this.pnlTail7.Visible = false;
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
            this.btnSubmit.Location = new System.Drawing.Point(590, 7);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(110, 38);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSubmit_Click_Event);
            // 
            // btnEdit
            // 
            this.btnEdit._ForeColor = System.Drawing.Color.White;
            this.btnEdit._Radius = 12;
            this.btnEdit._Title = "编辑";
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnEdit.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnEdit.Location = new System.Drawing.Point(461, 7);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(110, 38);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnEdit_Click_Event);
            // 
            // pnlTail3
            // 
            this.pnlTail3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlTail3.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlTail3.Controls.Add(this.ctrlRoundPanel1);
            this.pnlTail3.Controls.Add(this.ctrlRoundPanel2);
            this.pnlTail3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail3.ForeColor = System.Drawing.Color.Black;
            this.pnlTail3.Location = new System.Drawing.Point(0, 357);
            this.pnlTail3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail3.Name = "pnlTail3";
            this.pnlTail3.Size = new System.Drawing.Size(1190, 52);
            this.pnlTail3.TabIndex = 106;
            this.pnlTail3.Visible = false;
            // 
            // ctrlRoundPanel1
            // 
            this.ctrlRoundPanel1._ForeColor = System.Drawing.Color.White;
            this.ctrlRoundPanel1._Radius = 12;
            this.ctrlRoundPanel1._Title = "上一步";
            this.ctrlRoundPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ctrlRoundPanel1.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.ctrlRoundPanel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlRoundPanel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlRoundPanel1.Location = new System.Drawing.Point(462, 7);
            this.ctrlRoundPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlRoundPanel1.Name = "ctrlRoundPanel1";
            this.ctrlRoundPanel1.Size = new System.Drawing.Size(110, 38);
            this.ctrlRoundPanel1.TabIndex = 2;
            this.ctrlRoundPanel1.Click_Event += new System.Windows.Forms.MouseEventHandler(this.ctrlRoundPanel1_Click_Event);
            // 
            // ctrlRoundPanel2
            // 
            this.ctrlRoundPanel2._ForeColor = System.Drawing.Color.White;
            this.ctrlRoundPanel2._Radius = 12;
            this.ctrlRoundPanel2._Title = "暂存，进入下一步";
            this.ctrlRoundPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ctrlRoundPanel2.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.ctrlRoundPanel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlRoundPanel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlRoundPanel2.Location = new System.Drawing.Point(585, 7);
            this.ctrlRoundPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlRoundPanel2.Name = "ctrlRoundPanel2";
            this.ctrlRoundPanel2.Size = new System.Drawing.Size(158, 38);
            this.ctrlRoundPanel2.TabIndex = 1;
            this.ctrlRoundPanel2.Click_Event += new System.Windows.Forms.MouseEventHandler(this.ctrlRoundPanel2_Click_Event);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx2.Controls.Add(this.pnlContent);
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.ForeColor = System.Drawing.Color.Black;
            this.panelEx2.Location = new System.Drawing.Point(0, 52);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(50, 0, 50, 0);
            this.panelEx2.Size = new System.Drawing.Size(1190, 201);
            this.panelEx2.TabIndex = 107;
            // 
            // FrmMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1190, 617);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.pnlTail1);
            this.Controls.Add(this.pnlTail2);
            this.Controls.Add(this.pnlTail3);
            this.Controls.Add(this.pnlTail4);
            this.Controls.Add(this.pnlTail5);
            this.Controls.Add(this.pnlTail6);
            this.Controls.Add(this.pnlTail7);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmMaster";
            this.Text = "FrmMaster";
            this.SizeChanged += new System.EventHandler(this.FrmMaster_SizeChanged);
            this.pnlHead.ResumeLayout(false);
            this.pnlStepControlContainer.ResumeLayout(false);
            this.pnlTail1.ResumeLayout(false);
            this.pnlTail2.ResumeLayout(false);
            this.pnlTail4.ResumeLayout(false);
            this.pnlTail5.ResumeLayout(false);
            this.pnlTail6.ResumeLayout(false);
            this.pnlTail7.ResumeLayout(false);
            this.pnlTail3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlHead;
        public Comm.Controls.VCL.PanelEx pnlTail1;
        public Comm.Controls.VCL.PanelEx pnlContent;
        private WELRITEC.ProjectManage.UserControls.CtrlStepDisplay ctrlStepDisplay1;
        public Comm.Controls.VCL.PanelEx pnlStepControlContainer;
        private WELRITEC.ProjectManage.UserControls.CtrlStepDisplay ctrlStepDisplay2;
        private WELRITEC.ProjectManage.UserControls.CtrlStepDisplay ctrlStepDisplay5;
        private WELRITEC.ProjectManage.UserControls.CtrlStepDisplay ctrlStepDisplay4;
        private WELRITEC.ProjectManage.UserControls.CtrlStepDisplay ctrlStepDisplay7;
        private WELRITEC.ProjectManage.UserControls.CtrlStepDisplay ctrlStepDisplay6;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnNextStep1;
        public Comm.Controls.VCL.PanelEx pnlTail2;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnNextStep2;
        public Comm.Controls.VCL.PanelEx pnlTail4;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnNextStep3;
        public Comm.Controls.VCL.PanelEx pnlTail5;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnComplete;
        public Comm.Controls.VCL.PanelEx pnlTail6;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPreview5;
        public Comm.Controls.VCL.PanelEx pnlTail7;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSubmit;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnEdit;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious2;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious3;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious4;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnPrevious5;
        private WELRITEC.ProjectManage.UserControls.CtrlStepDisplay ctrlStepDisplay3;
        public Comm.Controls.VCL.PanelEx pnlTail3;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel ctrlRoundPanel1;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel ctrlRoundPanel2;
        public Comm.Controls.VCL.PanelEx panelEx2;
    }
}
