namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlOther
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlOther));
            this.label7 = new System.Windows.Forms.Label();
            this.lblMedia = new System.Windows.Forms.Label();
            this.chkWebSite = new System.Windows.Forms.CheckBox();
            this.chkPublicServicePlatform = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoByPrj = new System.Windows.Forms.RadioButton();
            this.rdoByPack = new System.Windows.Forms.RadioButton();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.llbBatchPriceSetting = new System.Windows.Forms.LinkLabel();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.rdoOfflineTransfer = new System.Windows.Forms.RadioButton();
            this.rdoBankEnterPrise = new System.Windows.Forms.RadioButton();
            this.pnlMediaPartners = new Comm.Controls.VCL.PanelEx();
            this.pnlReceiveChannel = new Comm.Controls.VCL.PanelEx();
            this.pnlPackListContainer = new Comm.Controls.VCL.PanelEx();
            this.pnlBailPrice = new Comm.Controls.VCL.PanelEx();
            this.txtBailPrice = new System.Windows.Forms.TextBox();
            this.pnlPackage = new Comm.Controls.VCL.PanelEx();
            this.olvPackageList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.picLoadingBailPriceInfo = new System.Windows.Forms.PictureBox();
            this.panelEx15.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlMediaPartners.SuspendLayout();
            this.pnlReceiveChannel.SuspendLayout();
            this.pnlPackListContainer.SuspendLayout();
            this.pnlBailPrice.SuspendLayout();
            this.pnlPackage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingBailPriceInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(105, 34);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 19);
            this.label7.TabIndex = 117;
            this.label7.Text = "*";
            // 
            // lblMedia
            // 
            this.lblMedia.AutoSize = true;
            this.lblMedia.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMedia.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblMedia.Location = new System.Drawing.Point(118, 33);
            this.lblMedia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMedia.Name = "lblMedia";
            this.lblMedia.Size = new System.Drawing.Size(61, 19);
            this.lblMedia.TabIndex = 116;
            this.lblMedia.Text = "指定媒体";
            this.lblMedia.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkWebSite
            // 
            this.chkWebSite.AutoSize = true;
            this.chkWebSite.Checked = true;
            this.chkWebSite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWebSite.Enabled = false;
            this.chkWebSite.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.chkWebSite.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.chkWebSite.Location = new System.Drawing.Point(5, 4);
            this.chkWebSite.Name = "chkWebSite";
            this.chkWebSite.Size = new System.Drawing.Size(80, 23);
            this.chkWebSite.TabIndex = 1;
            this.chkWebSite.Tag = "00";
            this.chkWebSite.Text = "门户网站";
            this.chkWebSite.UseVisualStyleBackColor = true;
            // 
            // chkPublicServicePlatform
            // 
            this.chkPublicServicePlatform.AutoSize = true;
            this.chkPublicServicePlatform.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.chkPublicServicePlatform.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.chkPublicServicePlatform.Location = new System.Drawing.Point(97, 4);
            this.chkPublicServicePlatform.Name = "chkPublicServicePlatform";
            this.chkPublicServicePlatform.Size = new System.Drawing.Size(171, 23);
            this.chkPublicServicePlatform.TabIndex = 2;
            this.chkPublicServicePlatform.Tag = "01";
            this.chkPublicServicePlatform.Text = "中国招投标公共服务平台";
            this.chkPublicServicePlatform.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(66, 74);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 19);
            this.label1.TabIndex = 119;
            this.label1.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label2.Location = new System.Drawing.Point(79, 74);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 19);
            this.label2.TabIndex = 118;
            this.label2.Text = "保证金收取途径";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.checkBox1.Location = new System.Drawing.Point(5, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(54, 23);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Tag = "00";
            this.checkBox1.Text = "电汇";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox3.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.checkBox3.Location = new System.Drawing.Point(68, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(54, 23);
            this.checkBox3.TabIndex = 4;
            this.checkBox3.Tag = "01";
            this.checkBox3.Text = "保函";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox4.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.checkBox4.Location = new System.Drawing.Point(283, 4);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(80, 23);
            this.checkBox4.TabIndex = 7;
            this.checkBox4.Tag = "04";
            this.checkBox4.Text = "银行本票";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox5.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.checkBox5.Location = new System.Drawing.Point(194, 4);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(80, 23);
            this.checkBox5.TabIndex = 6;
            this.checkBox5.Tag = "03";
            this.checkBox5.Text = "银行汇票";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox6.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.checkBox6.Location = new System.Drawing.Point(131, 4);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(54, 23);
            this.checkBox6.TabIndex = 5;
            this.checkBox6.Tag = "02";
            this.checkBox6.Text = "现金";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox7.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.checkBox7.Location = new System.Drawing.Point(372, 4);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(54, 23);
            this.checkBox7.TabIndex = 8;
            this.checkBox7.Tag = "05";
            this.checkBox7.Text = "支票";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(95, 116);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 19);
            this.label3.TabIndex = 121;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label4.Location = new System.Drawing.Point(105, 115);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 19);
            this.label4.TabIndex = 120;
            this.label4.Text = "保证金设置";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelEx15
            // 
            this.panelEx15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx15.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx15.Controls.Add(this.label5);
            this.panelEx15.Controls.Add(this.rdoByPrj);
            this.panelEx15.Controls.Add(this.rdoByPack);
            this.panelEx15.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx15.ForeColor = System.Drawing.Color.Transparent;
            this.panelEx15.Location = new System.Drawing.Point(189, 103);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.panelEx15.Size = new System.Drawing.Size(468, 44);
            this.panelEx15.TabIndex = 122;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.DarkOrange;
            this.label5.Location = new System.Drawing.Point(189, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(279, 42);
            this.label5.TabIndex = 11;
            this.label5.Text = "注：金额为0或不填即为不收取。招标文件中需要求投标保证金小于概算金额的2%；法定规定勘查设计类的项目投标保证金不得超过10万元，其余项目的投标保证金不得超过80万元。";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoByPrj
            // 
            this.rdoByPrj.AutoSize = true;
            this.rdoByPrj.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoByPrj.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoByPrj.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.rdoByPrj.Location = new System.Drawing.Point(97, 1);
            this.rdoByPrj.Margin = new System.Windows.Forms.Padding(4);
            this.rdoByPrj.Name = "rdoByPrj";
            this.rdoByPrj.Size = new System.Drawing.Size(92, 42);
            this.rdoByPrj.TabIndex = 10;
            this.rdoByPrj.Text = "按项目收取";
            this.rdoByPrj.UseVisualStyleBackColor = true;
            this.rdoByPrj.CheckedChanged += new System.EventHandler(this.rdoByPrj_CheckedChanged);
            // 
            // rdoByPack
            // 
            this.rdoByPack.AutoSize = true;
            this.rdoByPack.Checked = true;
            this.rdoByPack.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoByPack.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoByPack.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.rdoByPack.Location = new System.Drawing.Point(5, 1);
            this.rdoByPack.Margin = new System.Windows.Forms.Padding(4);
            this.rdoByPack.Name = "rdoByPack";
            this.rdoByPack.Size = new System.Drawing.Size(92, 42);
            this.rdoByPack.TabIndex = 9;
            this.rdoByPack.TabStop = true;
            this.rdoByPack.Text = "按标段收取";
            this.rdoByPack.UseVisualStyleBackColor = true;
            this.rdoByPack.CheckedChanged += new System.EventHandler(this.rdoByPack_CheckedChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.llbBatchPriceSetting);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.pnlMediaPartners);
            this.panelEx1.Controls.Add(this.lblMedia);
            this.panelEx1.Controls.Add(this.panelEx15);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = System.Drawing.Color.Transparent;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(5, 1, 80, 1);
            this.panelEx1.Size = new System.Drawing.Size(747, 170);
            this.panelEx1.TabIndex = 123;
            // 
            // llbBatchPriceSetting
            // 
            this.llbBatchPriceSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llbBatchPriceSetting.AutoSize = true;
            this.llbBatchPriceSetting.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbBatchPriceSetting.LinkColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.llbBatchPriceSetting.Location = new System.Drawing.Point(569, 148);
            this.llbBatchPriceSetting.Name = "llbBatchPriceSetting";
            this.llbBatchPriceSetting.Size = new System.Drawing.Size(100, 19);
            this.llbBatchPriceSetting.TabIndex = 125;
            this.llbBatchPriceSetting.TabStop = true;
            this.llbBatchPriceSetting.Text = "批量设置保证金";
            this.llbBatchPriceSetting.Click += new System.EventHandler(this.llbBatchPriceSetting_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.rdoOfflineTransfer);
            this.panelEx2.Controls.Add(this.rdoBankEnterPrise);
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx2.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx2.Location = new System.Drawing.Point(189, 70);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(468, 32);
            this.panelEx2.TabIndex = 126;
            // 
            // rdoOfflineTransfer
            // 
            this.rdoOfflineTransfer.AutoSize = true;
            this.rdoOfflineTransfer.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoOfflineTransfer.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.rdoOfflineTransfer.Location = new System.Drawing.Point(97, 4);
            this.rdoOfflineTransfer.Margin = new System.Windows.Forms.Padding(4);
            this.rdoOfflineTransfer.Name = "rdoOfflineTransfer";
            this.rdoOfflineTransfer.Size = new System.Drawing.Size(79, 23);
            this.rdoOfflineTransfer.TabIndex = 12;
            this.rdoOfflineTransfer.Tag = "02";
            this.rdoOfflineTransfer.Text = "线下转账";
            this.rdoOfflineTransfer.UseVisualStyleBackColor = true;
            // 
            // rdoBankEnterPrise
            // 
            this.rdoBankEnterPrise.AutoSize = true;
            this.rdoBankEnterPrise.Checked = true;
            this.rdoBankEnterPrise.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoBankEnterPrise.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.rdoBankEnterPrise.Location = new System.Drawing.Point(5, 4);
            this.rdoBankEnterPrise.Margin = new System.Windows.Forms.Padding(4);
            this.rdoBankEnterPrise.Name = "rdoBankEnterPrise";
            this.rdoBankEnterPrise.Size = new System.Drawing.Size(79, 23);
            this.rdoBankEnterPrise.TabIndex = 11;
            this.rdoBankEnterPrise.TabStop = true;
            this.rdoBankEnterPrise.Tag = "00";
            this.rdoBankEnterPrise.Text = "银企直连";
            this.rdoBankEnterPrise.UseVisualStyleBackColor = true;
            // 
            // pnlMediaPartners
            // 
            this.pnlMediaPartners.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlMediaPartners.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMediaPartners.Controls.Add(this.chkWebSite);
            this.pnlMediaPartners.Controls.Add(this.chkPublicServicePlatform);
            this.pnlMediaPartners.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMediaPartners.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.pnlMediaPartners.Location = new System.Drawing.Point(189, 28);
            this.pnlMediaPartners.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMediaPartners.Name = "pnlMediaPartners";
            this.pnlMediaPartners.Size = new System.Drawing.Size(468, 32);
            this.pnlMediaPartners.TabIndex = 123;
            // 
            // pnlReceiveChannel
            // 
            this.pnlReceiveChannel.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlReceiveChannel.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlReceiveChannel.Controls.Add(this.checkBox1);
            this.pnlReceiveChannel.Controls.Add(this.checkBox3);
            this.pnlReceiveChannel.Controls.Add(this.checkBox4);
            this.pnlReceiveChannel.Controls.Add(this.checkBox5);
            this.pnlReceiveChannel.Controls.Add(this.checkBox6);
            this.pnlReceiveChannel.Controls.Add(this.checkBox7);
            this.pnlReceiveChannel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlReceiveChannel.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.pnlReceiveChannel.Location = new System.Drawing.Point(21, 95);
            this.pnlReceiveChannel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReceiveChannel.Name = "pnlReceiveChannel";
            this.pnlReceiveChannel.Size = new System.Drawing.Size(143, 32);
            this.pnlReceiveChannel.TabIndex = 124;
            this.pnlReceiveChannel.Visible = false;
            // 
            // pnlPackListContainer
            // 
            this.pnlPackListContainer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlPackListContainer.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlPackListContainer.Controls.Add(this.pnlBailPrice);
            this.pnlPackListContainer.Controls.Add(this.pnlReceiveChannel);
            this.pnlPackListContainer.Controls.Add(this.pnlPackage);
            this.pnlPackListContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackListContainer.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPackListContainer.ForeColor = System.Drawing.Color.Transparent;
            this.pnlPackListContainer.Location = new System.Drawing.Point(0, 170);
            this.pnlPackListContainer.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlPackListContainer.Name = "pnlPackListContainer";
            this.pnlPackListContainer.Padding = new System.Windows.Forms.Padding(189, 1, 80, 1);
            this.pnlPackListContainer.Size = new System.Drawing.Size(747, 302);
            this.pnlPackListContainer.TabIndex = 124;
            // 
            // pnlBailPrice
            // 
            this.pnlBailPrice.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 0.5F;
            this.pnlBailPrice.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlBailPrice.Controls.Add(this.txtBailPrice);
            this.pnlBailPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlBailPrice.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.pnlBailPrice.Location = new System.Drawing.Point(192, 7);
            this.pnlBailPrice.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBailPrice.Name = "pnlBailPrice";
            this.pnlBailPrice.Size = new System.Drawing.Size(222, 32);
            this.pnlBailPrice.TabIndex = 116;
            this.pnlBailPrice.Visible = false;
            // 
            // txtBailPrice
            // 
            this.txtBailPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBailPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBailPrice.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBailPrice.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBailPrice.Location = new System.Drawing.Point(3, 7);
            this.txtBailPrice.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBailPrice.MaxLength = 100;
            this.txtBailPrice.Name = "txtBailPrice";
            this.txtBailPrice.Size = new System.Drawing.Size(215, 18);
            this.txtBailPrice.TabIndex = 0;
            this.txtBailPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBailPrice.TextChanged += new System.EventHandler(this.txtBond_TextChanged);
            this.txtBailPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBond_KeyPress);
            // 
            // pnlPackage
            // 
            this.pnlPackage.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 0.5F;
            this.pnlPackage.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlPackage.Controls.Add(this.olvPackageList);
            this.pnlPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPackage.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.pnlPackage.Location = new System.Drawing.Point(189, 1);
            this.pnlPackage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPackage.Name = "pnlPackage";
            this.pnlPackage.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.pnlPackage.Size = new System.Drawing.Size(478, 300);
            this.pnlPackage.TabIndex = 117;
            this.pnlPackage.Visible = false;
            // 
            // olvPackageList
            // 
            this.olvPackageList.AllowSelectNullItem = false;
            this.olvPackageList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvPackageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackageList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvPackageList.CellEditUseWholeCell = false;
            this.olvPackageList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPackageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackageList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackageList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvPackageList.FullRowSelect = true;
            this.olvPackageList.GridLineStyle.HasLeftLine = false;
            this.olvPackageList.GridLineStyle.HasRightLine = false;
            this.olvPackageList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPackageList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPackageList.HeaderMaximumHeight = 40;
            this.olvPackageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackageList.HeaderWordWrap = true;
            this.olvPackageList.HideSelection = false;
            this.olvPackageList.Location = new System.Drawing.Point(1, 1);
            this.olvPackageList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.olvPackageList.MultiSelect = false;
            this.olvPackageList.Name = "olvPackageList";
            this.olvPackageList.RowHeight = 28;
            this.olvPackageList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvPackageList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvPackageList.ShowGroups = false;
            this.olvPackageList.ShowSortIndicators = false;
            this.olvPackageList.Size = new System.Drawing.Size(476, 299);
            this.olvPackageList.TabIndex = 96;
            this.olvPackageList.TabStop = false;
            this.olvPackageList.UseAlternatingBackColors = true;
            this.olvPackageList.UseCompatibleStateImageBehavior = false;
            this.olvPackageList.UseHotItem = true;
            this.olvPackageList.View = System.Windows.Forms.View.Details;
            this.olvPackageList.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.olvPackageList_CellEditFinishing);
            this.olvPackageList.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.olvPackageList_CellEditValidating);
            this.olvPackageList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPackageList_CellClick);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // picLoadingBailPriceInfo
            // 
            this.picLoadingBailPriceInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingBailPriceInfo.BackColor = System.Drawing.Color.Transparent;
            this.picLoadingBailPriceInfo.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingBailPriceInfo.Image")));
            this.picLoadingBailPriceInfo.Location = new System.Drawing.Point(357, 220);
            this.picLoadingBailPriceInfo.Name = "picLoadingBailPriceInfo";
            this.picLoadingBailPriceInfo.Size = new System.Drawing.Size(32, 32);
            this.picLoadingBailPriceInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoadingBailPriceInfo.TabIndex = 148;
            this.picLoadingBailPriceInfo.TabStop = false;
            this.picLoadingBailPriceInfo.Visible = false;
            // 
            // CtrlOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlPackListContainer);
            this.Controls.Add(this.picLoadingBailPriceInfo);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlOther";
            this.Size = new System.Drawing.Size(747, 472);
            this.panelEx15.ResumeLayout(false);
            this.panelEx15.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlMediaPartners.ResumeLayout(false);
            this.pnlMediaPartners.PerformLayout();
            this.pnlReceiveChannel.ResumeLayout(false);
            this.pnlReceiveChannel.PerformLayout();
            this.pnlPackListContainer.ResumeLayout(false);
            this.pnlBailPrice.ResumeLayout(false);
            this.pnlBailPrice.PerformLayout();
            this.pnlPackage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPackageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingBailPriceInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblMedia;
        private System.Windows.Forms.CheckBox chkWebSite;
        private System.Windows.Forms.CheckBox chkPublicServicePlatform;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private System.Windows.Forms.RadioButton rdoByPrj;
        private System.Windows.Forms.RadioButton rdoByPack;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlPackListContainer;
        private System.Windows.Forms.PictureBox picLoadingBailPriceInfo;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx pnlBailPrice;
        private System.Windows.Forms.TextBox txtBailPrice;
        private Comm.Controls.VCL.PanelEx pnlPackage;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private ObjectListViewEx.ObjectListView olvPackageList;
        private Comm.Controls.VCL.PanelEx pnlMediaPartners;
        private Comm.Controls.VCL.PanelEx pnlReceiveChannel;
        private System.Windows.Forms.LinkLabel llbBatchPriceSetting;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.RadioButton rdoOfflineTransfer;
        private System.Windows.Forms.RadioButton rdoBankEnterPrise;
    }
}
