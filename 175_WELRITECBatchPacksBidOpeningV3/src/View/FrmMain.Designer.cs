namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    partial class FrmMain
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlNavi = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlFinishNavi = new System.Windows.Forms.Panel();
            this.picFinish = new System.Windows.Forms.PictureBox();
            this.lblFinish = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDecryptNavi = new System.Windows.Forms.Panel();
            this.picDecrypt = new System.Windows.Forms.PictureBox();
            this.lblDecrypt = new System.Windows.Forms.Label();
            this.pnlConfirmNavi = new System.Windows.Forms.Panel();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlSignNavi = new System.Windows.Forms.Panel();
            this.picSign = new System.Windows.Forms.PictureBox();
            this.lblSign = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lblEmptyNotice = new System.Windows.Forms.Label();
            this.picEmptyBox = new System.Windows.Forms.PictureBox();
            this.panelNotice = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblNotice = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblzn = new System.Windows.Forms.Label();
            this.picZN = new System.Windows.Forms.PictureBox();
            this.lblStageType = new System.Windows.Forms.Label();
            this.labProName = new System.Windows.Forms.Label();
            this.timerReceive = new System.Windows.Forms.Timer(this.components);
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.panelFail = new System.Windows.Forms.Panel();
            this.lblAutoRefresh = new System.Windows.Forms.Label();
            this.lblTiming = new System.Windows.Forms.Label();
            this.lblTryAgain = new System.Windows.Forms.Label();
            this.lblEnterfail = new System.Windows.Forms.Label();
            this.timerRetry = new System.Windows.Forms.Timer(this.components);
            this.lblTel = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlNavi.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlFinishNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFinish)).BeginInit();
            this.pnlDecryptNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDecrypt)).BeginInit();
            this.pnlConfirmNavi.SuspendLayout();
            this.pnlSignNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).BeginInit();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyBox)).BeginInit();
            this.panel4.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlLoading.SuspendLayout();
            this.panelFail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.panel7);
            this.panelMain.Controls.Add(this.panel5);
            this.panelMain.Controls.Add(this.panelRight);
            this.panelMain.Controls.Add(this.pnlTop);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(1, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1364, 688);
            this.panelMain.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.LightGray;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(1093, 50);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1, 638);
            this.panel7.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pnlContent);
            this.panel5.Controls.Add(this.pnlNavi);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 50);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1094, 638);
            this.panel5.TabIndex = 6;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 40);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1094, 598);
            this.pnlContent.TabIndex = 8;
            // 
            // pnlNavi
            // 
            this.pnlNavi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.pnlNavi.Controls.Add(this.panel3);
            this.pnlNavi.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavi.Location = new System.Drawing.Point(0, 0);
            this.pnlNavi.Name = "pnlNavi";
            this.pnlNavi.Size = new System.Drawing.Size(1094, 40);
            this.pnlNavi.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.panel3.Controls.Add(this.pnlFinishNavi);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.pnlDecryptNavi);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.pnlSignNavi);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1094, 40);
            this.panel3.TabIndex = 5;
            this.panel3.SizeChanged += new System.EventHandler(this.panel3_SizeChanged);
            // 
            // pnlFinishNavi
            // 
            this.pnlFinishNavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlFinishNavi.Controls.Add(this.picFinish);
            this.pnlFinishNavi.Controls.Add(this.lblFinish);
            this.pnlFinishNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFinishNavi.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFinishNavi.Enabled = false;
            this.pnlFinishNavi.Location = new System.Drawing.Point(612, 0);
            this.pnlFinishNavi.Name = "pnlFinishNavi";
            this.pnlFinishNavi.Size = new System.Drawing.Size(305, 39);
            this.pnlFinishNavi.TabIndex = 10;
            this.pnlFinishNavi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlFinishNavi_MouseClick);
            // 
            // picFinish
            // 
            this.picFinish.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picFinish.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.unSelectedFinish;
            this.picFinish.Location = new System.Drawing.Point(115, 8);
            this.picFinish.Name = "picFinish";
            this.picFinish.Size = new System.Drawing.Size(24, 24);
            this.picFinish.TabIndex = 1;
            this.picFinish.TabStop = false;
            this.picFinish.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlFinishNavi_MouseClick);
            // 
            // lblFinish
            // 
            this.lblFinish.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFinish.AutoSize = true;
            this.lblFinish.BackColor = System.Drawing.Color.Transparent;
            this.lblFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFinish.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFinish.ForeColor = System.Drawing.Color.Black;
            this.lblFinish.Location = new System.Drawing.Point(139, 10);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(69, 20);
            this.lblFinish.TabIndex = 0;
            this.lblFinish.Text = "查看结果";
            this.lblFinish.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlFinishNavi_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(611, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 39);
            this.panel1.TabIndex = 11;
            // 
            // pnlDecryptNavi
            // 
            this.pnlDecryptNavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlDecryptNavi.Controls.Add(this.picDecrypt);
            this.pnlDecryptNavi.Controls.Add(this.lblDecrypt);
            this.pnlDecryptNavi.Controls.Add(this.pnlConfirmNavi);
            this.pnlDecryptNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlDecryptNavi.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDecryptNavi.Enabled = false;
            this.pnlDecryptNavi.Location = new System.Drawing.Point(306, 0);
            this.pnlDecryptNavi.Name = "pnlDecryptNavi";
            this.pnlDecryptNavi.Size = new System.Drawing.Size(305, 39);
            this.pnlDecryptNavi.TabIndex = 10;
            this.pnlDecryptNavi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlDecryptNavi_MouseClick);
            // 
            // picDecrypt
            // 
            this.picDecrypt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picDecrypt.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.unSelectedDec;
            this.picDecrypt.Location = new System.Drawing.Point(122, 8);
            this.picDecrypt.Name = "picDecrypt";
            this.picDecrypt.Size = new System.Drawing.Size(24, 24);
            this.picDecrypt.TabIndex = 1;
            this.picDecrypt.TabStop = false;
            this.picDecrypt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlDecryptNavi_MouseClick);
            // 
            // lblDecrypt
            // 
            this.lblDecrypt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDecrypt.AutoSize = true;
            this.lblDecrypt.BackColor = System.Drawing.Color.Transparent;
            this.lblDecrypt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDecrypt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDecrypt.ForeColor = System.Drawing.Color.Black;
            this.lblDecrypt.Location = new System.Drawing.Point(146, 10);
            this.lblDecrypt.Name = "lblDecrypt";
            this.lblDecrypt.Size = new System.Drawing.Size(39, 20);
            this.lblDecrypt.TabIndex = 0;
            this.lblDecrypt.Text = "解密";
            this.lblDecrypt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlDecryptNavi_MouseClick);
            // 
            // pnlConfirmNavi
            // 
            this.pnlConfirmNavi.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.naviMiddleNormal;
            this.pnlConfirmNavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlConfirmNavi.Controls.Add(this.lblConfirm);
            this.pnlConfirmNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlConfirmNavi.Enabled = false;
            this.pnlConfirmNavi.Location = new System.Drawing.Point(296, 20);
            this.pnlConfirmNavi.Name = "pnlConfirmNavi";
            this.pnlConfirmNavi.Size = new System.Drawing.Size(1, 1);
            this.pnlConfirmNavi.TabIndex = 10;
            this.pnlConfirmNavi.Visible = false;
            this.pnlConfirmNavi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlConfirmNavi_MouseClick);
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConfirm.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConfirm.ForeColor = System.Drawing.Color.White;
            this.lblConfirm.Location = new System.Drawing.Point(70, 5);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(82, 24);
            this.lblConfirm.TabIndex = 0;
            this.lblConfirm.Text = "确认结果";
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlConfirmNavi_MouseClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(305, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 39);
            this.panel2.TabIndex = 12;
            // 
            // pnlSignNavi
            // 
            this.pnlSignNavi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(116)))), ((int)(((byte)(0)))));
            this.pnlSignNavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSignNavi.Controls.Add(this.picSign);
            this.pnlSignNavi.Controls.Add(this.lblSign);
            this.pnlSignNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSignNavi.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSignNavi.Enabled = false;
            this.pnlSignNavi.Location = new System.Drawing.Point(0, 0);
            this.pnlSignNavi.Name = "pnlSignNavi";
            this.pnlSignNavi.Size = new System.Drawing.Size(305, 39);
            this.pnlSignNavi.TabIndex = 10;
            this.pnlSignNavi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlSignNavi_MouseClick);
            // 
            // picSign
            // 
            this.picSign.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picSign.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.selectedSign;
            this.picSign.Location = new System.Drawing.Point(121, 8);
            this.picSign.Name = "picSign";
            this.picSign.Size = new System.Drawing.Size(24, 24);
            this.picSign.TabIndex = 1;
            this.picSign.TabStop = false;
            this.picSign.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlSignNavi_MouseClick);
            // 
            // lblSign
            // 
            this.lblSign.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSign.AutoSize = true;
            this.lblSign.BackColor = System.Drawing.Color.Transparent;
            this.lblSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSign.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSign.ForeColor = System.Drawing.Color.White;
            this.lblSign.Location = new System.Drawing.Point(145, 10);
            this.lblSign.Name = "lblSign";
            this.lblSign.Size = new System.Drawing.Size(39, 20);
            this.lblSign.TabIndex = 0;
            this.lblSign.Text = "签到";
            this.lblSign.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlSignNavi_MouseClick);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.LightGray;
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 39);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1094, 1);
            this.panel9.TabIndex = 13;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelRight.Controls.Add(this.lblEmptyNotice);
            this.panelRight.Controls.Add(this.picEmptyBox);
            this.panelRight.Controls.Add(this.panelNotice);
            this.panelRight.Controls.Add(this.panel4);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1094, 50);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(270, 638);
            this.panelRight.TabIndex = 3;
            this.panelRight.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRight_Paint);
            // 
            // lblEmptyNotice
            // 
            this.lblEmptyNotice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmptyNotice.AutoSize = true;
            this.lblEmptyNotice.BackColor = System.Drawing.Color.Transparent;
            this.lblEmptyNotice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmptyNotice.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmptyNotice.Location = new System.Drawing.Point(140, 277);
            this.lblEmptyNotice.Name = "lblEmptyNotice";
            this.lblEmptyNotice.Size = new System.Drawing.Size(69, 20);
            this.lblEmptyNotice.TabIndex = 21;
            this.lblEmptyNotice.Text = "暂无消息";
            this.lblEmptyNotice.Visible = false;
            // 
            // picEmptyBox
            // 
            this.picEmptyBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picEmptyBox.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.emptyBox;
            this.picEmptyBox.Location = new System.Drawing.Point(67, 256);
            this.picEmptyBox.Name = "picEmptyBox";
            this.picEmptyBox.Size = new System.Drawing.Size(64, 64);
            this.picEmptyBox.TabIndex = 0;
            this.picEmptyBox.TabStop = false;
            this.picEmptyBox.Visible = false;
            // 
            // panelNotice
            // 
            this.panelNotice.AutoScroll = true;
            this.panelNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNotice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelNotice.Location = new System.Drawing.Point(0, 40);
            this.panelNotice.Name = "panelNotice";
            this.panelNotice.Size = new System.Drawing.Size(270, 598);
            this.panelNotice.TabIndex = 22;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Controls.Add(this.lblNotice);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panel4.Size = new System.Drawing.Size(270, 40);
            this.panel4.TabIndex = 0;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.LightGray;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel8.Location = new System.Drawing.Point(269, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1, 39);
            this.panel8.TabIndex = 6;
            // 
            // lblNotice
            // 
            this.lblNotice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.lblNotice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNotice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblNotice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNotice.Location = new System.Drawing.Point(0, 0);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(270, 39);
            this.lblNotice.TabIndex = 4;
            this.lblNotice.Text = "公告信息";
            this.lblNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotice.Click += new System.EventHandler(this.lblNotice_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.lblzn);
            this.pnlTop.Controls.Add(this.picZN);
            this.pnlTop.Controls.Add(this.lblStageType);
            this.pnlTop.Controls.Add(this.labProName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1364, 50);
            this.pnlTop.TabIndex = 1;
            // 
            // lblzn
            // 
            this.lblzn.AutoSize = true;
            this.lblzn.BackColor = System.Drawing.Color.Transparent;
            this.lblzn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblzn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblzn.ForeColor = System.Drawing.Color.White;
            this.lblzn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblzn.ImageKey = "zn.png";
            this.lblzn.Location = new System.Drawing.Point(1220, 33);
            this.lblzn.Name = "lblzn";
            this.lblzn.Size = new System.Drawing.Size(61, 19);
            this.lblzn.TabIndex = 2;
            this.lblzn.Text = "开标指南";
            this.lblzn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblzn.Visible = false;
            this.lblzn.Click += new System.EventHandler(this.lblzn_Click);
            this.lblzn.MouseEnter += new System.EventHandler(this.lblTel_MouseEnter);
            this.lblzn.MouseLeave += new System.EventHandler(this.lblTel_MouseLeave);
            // 
            // picZN
            // 
            this.picZN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picZN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picZN.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.Flag;
            this.picZN.Location = new System.Drawing.Point(1227, 2);
            this.picZN.Name = "picZN";
            this.picZN.Size = new System.Drawing.Size(39, 33);
            this.picZN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picZN.TabIndex = 24;
            this.picZN.TabStop = false;
            this.picZN.Visible = false;
            this.picZN.Click += new System.EventHandler(this.lblzn_Click);
            // 
            // lblStageType
            // 
            this.lblStageType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStageType.AutoSize = true;
            this.lblStageType.BackColor = System.Drawing.Color.Transparent;
            this.lblStageType.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblStageType.ForeColor = System.Drawing.Color.Orange;
            this.lblStageType.Location = new System.Drawing.Point(1015, 13);
            this.lblStageType.Name = "lblStageType";
            this.lblStageType.Size = new System.Drawing.Size(183, 26);
            this.lblStageType.TabIndex = 22;
            this.lblStageType.Text = "商务技术标开标阶段";
            this.lblStageType.Visible = false;
            // 
            // labProName
            // 
            this.labProName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labProName.AutoEllipsis = true;
            this.labProName.BackColor = System.Drawing.Color.Transparent;
            this.labProName.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labProName.ForeColor = System.Drawing.Color.White;
            this.labProName.Location = new System.Drawing.Point(11, 13);
            this.labProName.Name = "labProName";
            this.labProName.Size = new System.Drawing.Size(996, 25);
            this.labProName.TabIndex = 16;
            this.labProName.Text = "[ DEMO-0000001 ]  示例工程施工监理 ";
            this.labProName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerReceive
            // 
            this.timerReceive.Interval = 10000;
            this.timerReceive.Tick += new System.EventHandler(this.timerReceive_Tick);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.orangeLoading;
            this.picLoading.Location = new System.Drawing.Point(6, -12);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(203, 26);
            this.picLoading.TabIndex = 36;
            this.picLoading.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.Black;
            this.lblTip.Location = new System.Drawing.Point(-223, 29);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(659, 25);
            this.lblTip.TabIndex = 35;
            this.lblTip.Text = "正在进入开标室，请稍等...";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BackColor = System.Drawing.Color.White;
            this.pnlLoading.Controls.Add(this.panelFail);
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblTip);
            this.pnlLoading.Location = new System.Drawing.Point(165, -30);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(226, 70);
            this.pnlLoading.TabIndex = 1;
            this.pnlLoading.Visible = false;
            // 
            // panelFail
            // 
            this.panelFail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelFail.BackColor = System.Drawing.Color.Transparent;
            this.panelFail.Controls.Add(this.lblAutoRefresh);
            this.panelFail.Controls.Add(this.lblTiming);
            this.panelFail.Controls.Add(this.lblTryAgain);
            this.panelFail.Controls.Add(this.lblEnterfail);
            this.panelFail.Location = new System.Drawing.Point(-125, -56);
            this.panelFail.Name = "panelFail";
            this.panelFail.Size = new System.Drawing.Size(495, 179);
            this.panelFail.TabIndex = 37;
            this.panelFail.Visible = false;
            // 
            // lblAutoRefresh
            // 
            this.lblAutoRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAutoRefresh.AutoSize = true;
            this.lblAutoRefresh.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAutoRefresh.ForeColor = System.Drawing.Color.Black;
            this.lblAutoRefresh.Location = new System.Drawing.Point(213, 105);
            this.lblAutoRefresh.Name = "lblAutoRefresh";
            this.lblAutoRefresh.Size = new System.Drawing.Size(97, 15);
            this.lblAutoRefresh.TabIndex = 32;
            this.lblAutoRefresh.Text = "秒后自动刷新";
            // 
            // lblTiming
            // 
            this.lblTiming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTiming.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTiming.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblTiming.Location = new System.Drawing.Point(178, 103);
            this.lblTiming.Margin = new System.Windows.Forms.Padding(0);
            this.lblTiming.Name = "lblTiming";
            this.lblTiming.Size = new System.Drawing.Size(33, 15);
            this.lblTiming.TabIndex = 33;
            this.lblTiming.Text = "10";
            this.lblTiming.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTryAgain
            // 
            this.lblTryAgain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTryAgain.AutoEllipsis = true;
            this.lblTryAgain.AutoSize = true;
            this.lblTryAgain.BackColor = System.Drawing.Color.Transparent;
            this.lblTryAgain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTryAgain.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lblTryAgain.ForeColor = System.Drawing.Color.Black;
            this.lblTryAgain.Location = new System.Drawing.Point(357, 60);
            this.lblTryAgain.Name = "lblTryAgain";
            this.lblTryAgain.Size = new System.Drawing.Size(110, 31);
            this.lblTryAgain.TabIndex = 31;
            this.lblTryAgain.Text = "点此重试";
            this.lblTryAgain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTryAgain.Click += new System.EventHandler(this.lblTryAgain_Click);
            // 
            // lblEnterfail
            // 
            this.lblEnterfail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEnterfail.AutoEllipsis = true;
            this.lblEnterfail.BackColor = System.Drawing.Color.Transparent;
            this.lblEnterfail.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lblEnterfail.ForeColor = System.Drawing.Color.Black;
            this.lblEnterfail.Location = new System.Drawing.Point(50, 43);
            this.lblEnterfail.Name = "lblEnterfail";
            this.lblEnterfail.Size = new System.Drawing.Size(313, 58);
            this.lblEnterfail.TabIndex = 30;
            this.lblEnterfail.Text = "开标会还未开启，请耐心等待！";
            this.lblEnterfail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerRetry
            // 
            this.timerRetry.Interval = 1000;
            this.timerRetry.Tick += new System.EventHandler(this.timerRetry_Tick);
            // 
            // lblTel
            // 
            this.lblTel.BackColor = System.Drawing.Color.Transparent;
            this.lblTel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTel.ForeColor = System.Drawing.Color.White;
            this.lblTel.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.telB;
            this.lblTel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTel.Location = new System.Drawing.Point(1205, 6);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(73, 12);
            this.lblTel.TabIndex = 2;
            this.lblTel.Text = "联系客服";
            this.lblTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTel.Click += new System.EventHandler(this.lblTel_Click);
            this.lblTel.MouseEnter += new System.EventHandler(this.lblTel_MouseEnter);
            this.lblTel.MouseLeave += new System.EventHandler(this.lblTel_MouseLeave);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.ClientSize = new System.Drawing.Size(1366, 720);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(1366, 720);
            this.Name = "FrmMain";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一键开标";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.panelMain.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlNavi.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlFinishNavi.ResumeLayout(false);
            this.pnlFinishNavi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFinish)).EndInit();
            this.pnlDecryptNavi.ResumeLayout(false);
            this.pnlDecryptNavi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDecrypt)).EndInit();
            this.pnlConfirmNavi.ResumeLayout(false);
            this.pnlConfirmNavi.PerformLayout();
            this.pnlSignNavi.ResumeLayout(false);
            this.pnlSignNavi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).EndInit();
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyBox)).EndInit();
            this.panel4.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.panelFail.ResumeLayout(false);
            this.panelFail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblStageType;
        private System.Windows.Forms.Label labProName;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Label lblEmptyNotice;
        private System.Windows.Forms.PictureBox picEmptyBox;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.Panel pnlNavi;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlSignNavi;
        private System.Windows.Forms.Label lblSign;
        private System.Windows.Forms.Panel pnlFinishNavi;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.Panel pnlConfirmNavi;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Panel pnlDecryptNavi;
        private System.Windows.Forms.Label lblDecrypt;
        private System.Windows.Forms.Timer timerReceive;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Panel panelFail;
        private System.Windows.Forms.Label lblAutoRefresh;
        private System.Windows.Forms.Label lblTiming;
        private System.Windows.Forms.Label lblTryAgain;
        private System.Windows.Forms.Label lblEnterfail;
        private System.Windows.Forms.Timer timerRetry;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.PictureBox picFinish;
        private System.Windows.Forms.PictureBox picDecrypt;
        private System.Windows.Forms.PictureBox picSign;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Label lblzn;
        private System.Windows.Forms.PictureBox picZN;
        private System.Windows.Forms.FlowLayoutPanel panelNotice;
    }
}
