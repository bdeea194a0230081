namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    using System;
    using System.Drawing;
    using Comm.Controls;
    using Comm.Library;

    using System.Windows.Forms;
    using System.ComponentModel;
    using Comm.Library.Controls;
    using WELRITEC.BatchPacksBidOpeningV3.View.Controls;
    using WELRITEC.BatchPacksBidOpeningV3.View.control;
    using WELRITEC.BatchPacksBidOpeningV3.View.Decrypt;

    partial class CtrlDecryptContainer
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        private Panel pnlSignContrls;
        private Panel pnlUnDecrptyContent;
        private Panel panTop;
        /// <summary>
        /// 解密按钮
        /// </summary>
        public Comm.Controls.VCL.LabelRound lRDecrypt;
        private Label lblDJS;
        private Label lblTip;
        private Timer timerDJS;
        private Timer timer1;
        private Panel pnlDecrptyContent;
        /// <summary>
        /// 未解密的容器
        /// </summary>
        public FlowLayoutPanel fpnlUnDecrypt;
        /// <summary>
        /// 已解密的容器
        /// </summary>
        public FlowLayoutPanel fpnlDecrypt;
        
        private System.Windows.Forms.ContextMenuStrip cmsGroup;

        private PanelScroll pnlGroup;

        private Panel pnlAllGroup;
        private Label labMore;
        private Panel pnlNav;
        private CtrlNavigate btnDecrptyContent;
        private CtrlNavigate btnUnDecrptyContent;
        private CheckBox cboxSelectAll;
        private CtrlNotHaveBlock ctrlUnDecrptyEmpty;
        private CtrlNotHaveBlock ctrlDecrptyEmpty;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDecryptContainer));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlSignContrls = new System.Windows.Forms.Panel();
            this.ctrlDecrptyEmpty = new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNotHaveBlock();
            this.ctrlUnDecrptyEmpty = new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNotHaveBlock();
            this.pnlDecrptyContent = new System.Windows.Forms.Panel();
            this.fpnlDecrypt = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlUnDecrptyContent = new System.Windows.Forms.Panel();
            this.fpnlUnDecrypt = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlNav = new System.Windows.Forms.Panel();
            this.btnDecrptyContent = new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate();
            this.btnUnDecrptyContent = new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate();
            this.cboxSelectAll = new System.Windows.Forms.CheckBox();
            this.pnlAllGroup = new System.Windows.Forms.Panel();
            this.pnlGroup = new WELRITEC.BatchPacksBidOpeningV3.View.Controls.PanelScroll();
            this.labMore = new System.Windows.Forms.Label();
            this.panTop = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblDJS = new System.Windows.Forms.Label();
            this.lRDecrypt = new Comm.Controls.VCL.LabelRound();
            this.timerDJS = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmsGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlSignContrls.SuspendLayout();
            this.pnlDecrptyContent.SuspendLayout();
            this.pnlUnDecrptyContent.SuspendLayout();
            this.pnlNav.SuspendLayout();
            this.pnlAllGroup.SuspendLayout();
            this.panTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSignContrls
            // 
            this.pnlSignContrls.BackColor = System.Drawing.Color.White;
            this.pnlSignContrls.Controls.Add(this.ctrlDecrptyEmpty);
            this.pnlSignContrls.Controls.Add(this.ctrlUnDecrptyEmpty);
            this.pnlSignContrls.Controls.Add(this.pnlDecrptyContent);
            this.pnlSignContrls.Controls.Add(this.pnlUnDecrptyContent);
            this.pnlSignContrls.Controls.Add(this.pnlNav);
            this.pnlSignContrls.Controls.Add(this.pnlAllGroup);
            this.pnlSignContrls.Controls.Add(this.panTop);
            this.pnlSignContrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignContrls.Location = new System.Drawing.Point(0, 0);
            this.pnlSignContrls.Name = "pnlSignContrls";
            this.pnlSignContrls.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.TabIndex = 10;
            // 
            // ctrlDecrptyEmpty
            // 
            this.ctrlDecrptyEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDecrptyEmpty.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlDecrptyEmpty.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlDecrptyEmpty.Location = new System.Drawing.Point(0, 150);
            this.ctrlDecrptyEmpty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlDecrptyEmpty.Name = "ctrlDecrptyEmpty";
            this.ctrlDecrptyEmpty.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlDecrptyEmpty.PicImage")));
            this.ctrlDecrptyEmpty.Size = new System.Drawing.Size(846, 283);
            this.ctrlDecrptyEmpty.TabIndex = 0;
            this.ctrlDecrptyEmpty.TipText = "您还没有进行解密，请尽快进行解密。";
            this.ctrlDecrptyEmpty.Visible = false;
            // 
            // ctrlUnDecrptyEmpty
            // 
            this.ctrlUnDecrptyEmpty.BackColor = System.Drawing.Color.White;
            this.ctrlUnDecrptyEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlUnDecrptyEmpty.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlUnDecrptyEmpty.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlUnDecrptyEmpty.Location = new System.Drawing.Point(0, 150);
            this.ctrlUnDecrptyEmpty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlUnDecrptyEmpty.Name = "ctrlUnDecrptyEmpty";
            this.ctrlUnDecrptyEmpty.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlUnDecrptyEmpty.PicImage")));
            this.ctrlUnDecrptyEmpty.Size = new System.Drawing.Size(846, 283);
            this.ctrlUnDecrptyEmpty.TabIndex = 0;
            this.ctrlUnDecrptyEmpty.TipText = "本分组没有需要解密的标段了";
            this.ctrlUnDecrptyEmpty.Visible = false;
            // 
            // pnlDecrptyContent
            // 
            this.pnlDecrptyContent.BackColor = System.Drawing.Color.NavajoWhite;
            this.pnlDecrptyContent.Controls.Add(this.fpnlDecrypt);
            this.pnlDecrptyContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDecrptyContent.Location = new System.Drawing.Point(0, 150);
            this.pnlDecrptyContent.Name = "pnlDecrptyContent";
            this.pnlDecrptyContent.Size = new System.Drawing.Size(846, 283);
            this.pnlDecrptyContent.TabIndex = 10;
            // 
            // fpnlDecrypt
            // 
            this.fpnlDecrypt.AutoScroll = true;
            this.fpnlDecrypt.BackColor = System.Drawing.Color.White;
            this.fpnlDecrypt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlDecrypt.Location = new System.Drawing.Point(0, 0);
            this.fpnlDecrypt.Name = "fpnlDecrypt";
            this.fpnlDecrypt.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlDecrypt.Size = new System.Drawing.Size(846, 283);
            this.fpnlDecrypt.TabIndex = 1;
            this.fpnlDecrypt.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.fpnlDecrypt_ControlAdded);
            // 
            // pnlUnDecrptyContent
            // 
            this.pnlUnDecrptyContent.BackColor = System.Drawing.Color.MistyRose;
            this.pnlUnDecrptyContent.Controls.Add(this.fpnlUnDecrypt);
            this.pnlUnDecrptyContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUnDecrptyContent.Location = new System.Drawing.Point(0, 150);
            this.pnlUnDecrptyContent.Name = "pnlUnDecrptyContent";
            this.pnlUnDecrptyContent.Size = new System.Drawing.Size(846, 283);
            this.pnlUnDecrptyContent.TabIndex = 5;
            // 
            // fpnlUnDecrypt
            // 
            this.fpnlUnDecrypt.AutoScroll = true;
            this.fpnlUnDecrypt.BackColor = System.Drawing.Color.White;
            this.fpnlUnDecrypt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlUnDecrypt.Location = new System.Drawing.Point(0, 0);
            this.fpnlUnDecrypt.Name = "fpnlUnDecrypt";
            this.fpnlUnDecrypt.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlUnDecrypt.Size = new System.Drawing.Size(846, 283);
            this.fpnlUnDecrypt.TabIndex = 1;
            // 
            // pnlNav
            // 
            this.pnlNav.BackColor = System.Drawing.Color.FromArgb(242, 243, 248);
            this.pnlNav.Controls.Add(this.btnDecrptyContent);
            this.pnlNav.Controls.Add(this.btnUnDecrptyContent);
            this.pnlNav.Controls.Add(this.cboxSelectAll);
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNav.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlNav.Location = new System.Drawing.Point(0, 110);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Size = new System.Drawing.Size(846, 40);
            this.pnlNav.TabIndex = 12;
            // 
            // btnDecrptyContent
            // 
            this.btnDecrptyContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecrptyContent.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDecrptyContent.IsSelected = false;
            this.btnDecrptyContent.Location = new System.Drawing.Point(98, 3);
            this.btnDecrptyContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDecrptyContent.Name = "btnDecrptyContent";
            this.btnDecrptyContent.Size = new System.Drawing.Size(92, 36);
            this.btnDecrptyContent.TabIndex = 8;
            this.btnDecrptyContent.TitleText = "已解密";
            this.btnDecrptyContent.TotalNumber = "0";
            this.btnDecrptyContent.ButtonClick += new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate.ButtonClickHandle(this.btnDecrptyContent_ButtonClick);
            // 
            // btnUnDecrptyContent
            // 
            this.btnUnDecrptyContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnDecrptyContent.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnUnDecrptyContent.IsSelected = false;
            this.btnUnDecrptyContent.Location = new System.Drawing.Point(4, 3);
            this.btnUnDecrptyContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUnDecrptyContent.Name = "btnUnDecrptyContent";
            this.btnUnDecrptyContent.Size = new System.Drawing.Size(88, 36);
            this.btnUnDecrptyContent.TabIndex = 7;
            this.btnUnDecrptyContent.TitleText = "未解密";
            this.btnUnDecrptyContent.TotalNumber = "0";
            this.btnUnDecrptyContent.ButtonClick += new WELRITEC.BatchPacksBidOpeningV3.View.control.CtrlNavigate.ButtonClickHandle(this.btnUnDecrptyContent_ButtonClick);
            // 
            // cboxSelectAll
            // 
            this.cboxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboxSelectAll.AutoSize = true;
            this.cboxSelectAll.Checked = true;
            this.cboxSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cboxSelectAll.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboxSelectAll.Location = new System.Drawing.Point(787, 11);
            this.cboxSelectAll.Name = "cboxSelectAll";
            this.cboxSelectAll.Size = new System.Drawing.Size(51, 21);
            this.cboxSelectAll.TabIndex = 6;
            this.cboxSelectAll.Text = "全选";
            this.cboxSelectAll.UseVisualStyleBackColor = true;
            this.cboxSelectAll.CheckedChanged += new System.EventHandler(this.cboxSelectAll_CheckedChanged);
            // 
            // pnlAllGroup
            // 
            this.pnlAllGroup.Controls.Add(this.pnlGroup);
            this.pnlAllGroup.Controls.Add(this.labMore);
            this.pnlAllGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllGroup.Location = new System.Drawing.Point(0, 80);
            this.pnlAllGroup.Name = "pnlAllGroup";
            this.pnlAllGroup.Size = new System.Drawing.Size(846, 30);
            this.pnlAllGroup.TabIndex = 4;
            // 
            // pnlGroup
            // 
            this.pnlGroup.AutoScroll = true;
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlGroup.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(741, 30);
            this.pnlGroup.TabIndex = 0;
            // 
            // labMore
            // 
            this.labMore.AutoEllipsis = true;
            this.labMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMore.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labMore.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labMore.Location = new System.Drawing.Point(741, 0);
            this.labMore.Name = "labMore";
            this.labMore.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labMore.Size = new System.Drawing.Size(105, 30);
            this.labMore.TabIndex = 3;
            this.labMore.Text = "其他分组...";
            this.labMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMore.Click += new System.EventHandler(this.labMore_Click);
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.White;
            this.panTop.Controls.Add(this.lblTip);
            this.panTop.Controls.Add(this.lblDJS);
            this.panTop.Controls.Add(this.lRDecrypt);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(846, 80);
            this.panTop.TabIndex = 11;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(200, 94, 32);
            this.lblTip.Location = new System.Drawing.Point(16, 29);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(106, 21);
            this.lblTip.TabIndex = 6;
            this.lblTip.Text = "距开始开标：";
            // 
            // lblDJS
            // 
            this.lblDJS.AutoSize = true;
            this.lblDJS.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDJS.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblDJS.Location = new System.Drawing.Point(137, 27);
            this.lblDJS.Name = "lblDJS";
            this.lblDJS.Size = new System.Drawing.Size(130, 24);
            this.lblDJS.TabIndex = 6;
            this.lblDJS.Text = "00时00分00秒";
            this.lblDJS.Visible = false;
            // 
            // lRDecrypt
            // 
            this.lRDecrypt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lRDecrypt.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lRDecrypt.BorderColor = System.Drawing.Color.Silver;
            this.lRDecrypt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lRDecrypt.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lRDecrypt.ForeColor = System.Drawing.Color.White;
            this.lRDecrypt.Location = new System.Drawing.Point(660, 22);
            this.lRDecrypt.Name = "lRDecrypt";
            this.lRDecrypt.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lRDecrypt.Radius = 8;
            this.lRDecrypt.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lRDecrypt.Size = new System.Drawing.Size(146, 35);
            this.lRDecrypt.TabIndex = 4;
            this.lRDecrypt.Text = "一键解密";
            this.lRDecrypt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lRDecrypt.Click += new System.EventHandler(this.lRDecrypt_Click);
            // 
            // timerDJS
            // 
            this.timerDJS.Interval = 1000;
            this.timerDJS.Tick += new System.EventHandler(this.timerDJS_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmsGroup
            // 
            this.cmsGroup.Name = "cmsGroup";
            this.cmsGroup.Size = new System.Drawing.Size(61, 4);
            this.cmsGroup.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsGroup_ItemClicked);
            // 
            // CtrlDecryptContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlSignContrls);
            this.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlDecryptContainer";
            this.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.ResumeLayout(false);
            this.pnlDecrptyContent.ResumeLayout(false);
            this.pnlUnDecrptyContent.ResumeLayout(false);
            this.pnlNav.ResumeLayout(false);
            this.pnlNav.PerformLayout();
            this.pnlAllGroup.ResumeLayout(false);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


        
       #region 分组

        private System.Collections.Generic.List<WELRITEC.BatchPacksBidOpeningV3.Model.PackDecryptGroupInfo> GroupInfoList = new System.Collections.Generic.List<WELRITEC.BatchPacksBidOpeningV3.Model.PackDecryptGroupInfo>();

       #endregion
    }

}
