namespace WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForProcurement
{
    partial class CtrlBiddingDocumentsItem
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.lblTextGet = new Comm.Controls.VCL.LabelRound();
            this.lblPrice = new Comm.Controls.VCL.LabelRound();
            this.lblAddCar = new Comm.Controls.VCL.LabelRound();
            this.lblBuyNow = new Comm.Controls.VCL.LabelRound();
            this.lblFree = new Comm.Controls.VCL.LabelRound();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.picBoxChanged = new System.Windows.Forms.PictureBox();
            this.lblTextBidding = new Comm.Controls.VCL.LabelRound();
            this.lblTenderNo = new Comm.Controls.VCL.LabelRound();
            this.lblTitleName = new Comm.Controls.VCL.LabelRound();
            this.lblAddCartOver = new Comm.Controls.VCL.LabelRound();
            this.lblBuyOver = new Comm.Controls.VCL.LabelRound();
            this.lblOrderOver = new Comm.Controls.VCL.LabelRound();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.lblDate = new Comm.Controls.VCL.LabelRound();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.lblTextDate = new Comm.Controls.VCL.LabelRound();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.lblHour = new Comm.Controls.VCL.LabelRound();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblTextHour = new Comm.Controls.VCL.LabelRound();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblMinute = new Comm.Controls.VCL.LabelRound();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblTextMinute = new Comm.Controls.VCL.LabelRound();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxChanged)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTextGet
            // 
            this.lblTextGet.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextGet.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextGet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextGet.ForeColor = System.Drawing.Color.Gray;
            this.lblTextGet.Location = new System.Drawing.Point(2, 224);
            this.lblTextGet.Name = "lblTextGet";
            this.lblTextGet.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblTextGet.Size = new System.Drawing.Size(51, 19);
            this.lblTextGet.TabIndex = 3;
            this.lblTextGet.Text = "剩余：";
            this.lblTextGet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoEllipsis = true;
            this.lblPrice.BackColor = System.Drawing.SystemColors.Window;
            this.lblPrice.BorderColor = System.Drawing.SystemColors.Window;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblPrice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.Location = new System.Drawing.Point(4, 166);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblPrice.Size = new System.Drawing.Size(157, 19);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddCar
            // 
            this.lblAddCar.BackColor = System.Drawing.SystemColors.Window;
            this.lblAddCar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            this.lblAddCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddCar.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddCar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblAddCar.Location = new System.Drawing.Point(2, 188);
            this.lblAddCar.Name = "lblAddCar";
            this.lblAddCar.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblAddCar.Size = new System.Drawing.Size(84, 30);
            this.lblAddCar.TabIndex = 3;
            this.lblAddCar.Text = "加入购物车";
            this.lblAddCar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddCar.Click += new System.EventHandler(this.lblAddCar_Click);
            // 
            // lblBuyNow
            // 
            this.lblBuyNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblBuyNow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblBuyNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBuyNow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBuyNow.ForeColor = System.Drawing.SystemColors.Window;
            this.lblBuyNow.Location = new System.Drawing.Point(86, 188);
            this.lblBuyNow.Name = "lblBuyNow";
            this.lblBuyNow.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblBuyNow.Size = new System.Drawing.Size(75, 30);
            this.lblBuyNow.TabIndex = 3;
            this.lblBuyNow.Text = "立即购买";
            this.lblBuyNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBuyNow.Click += new System.EventHandler(this.lblBuyNow_Click);
            // 
            // lblFree
            // 
            this.lblFree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(254)))));
            this.lblFree.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(254)))));
            this.lblFree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblFree.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFree.Location = new System.Drawing.Point(0, 188);
            this.lblFree.Name = "lblFree";
            this.lblFree.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblFree.Size = new System.Drawing.Size(162, 30);
            this.lblFree.TabIndex = 12;
            this.lblFree.Text = "免费标书";
            this.lblFree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFree.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.pnlMain.BackgroundImage = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.lALPGoxXaNV_CdbMoMyg_160_160;
            this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle1.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineWidth = 0F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.picBoxChanged);
            this.pnlMain.Controls.Add(this.lblTextBidding);
            this.pnlMain.Controls.Add(this.lblTenderNo);
            this.pnlMain.Controls.Add(this.lblTitleName);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(162, 162);
            this.pnlMain.TabIndex = 6;
            this.pnlMain.Click += new System.EventHandler(this.lblTitleName_Click);
            this.pnlMain.MouseEnter += new System.EventHandler(this.pnlBidDocument_MouseEnter);
            this.pnlMain.MouseLeave += new System.EventHandler(this.pnlBidDocument_MouseLeave);
            // 
            // picBoxChanged
            // 
            this.picBoxChanged.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.HaveChanged;
            this.picBoxChanged.Location = new System.Drawing.Point(124, 124);
            this.picBoxChanged.Name = "picBoxChanged";
            this.picBoxChanged.Size = new System.Drawing.Size(37, 37);
            this.picBoxChanged.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxChanged.TabIndex = 4;
            this.picBoxChanged.TabStop = false;
            this.picBoxChanged.Visible = false;
            this.picBoxChanged.MouseEnter += new System.EventHandler(this.pnlBidDocumentChanged_MouseEnter);
            this.picBoxChanged.MouseLeave += new System.EventHandler(this.pnlBidDocumentChanged_MouseLeave);
            // 
            // lblTextBidding
            // 
            this.lblTextBidding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTextBidding.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTextBidding.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextBidding.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(150)))), ((int)(((byte)(176)))));
            this.lblTextBidding.Location = new System.Drawing.Point(34, 123);
            this.lblTextBidding.Name = "lblTextBidding";
            this.lblTextBidding.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblTextBidding.Size = new System.Drawing.Size(93, 20);
            this.lblTextBidding.TabIndex = 3;
            this.lblTextBidding.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTextBidding.Click += new System.EventHandler(this.lblTitleName_Click);
            this.lblTextBidding.MouseEnter += new System.EventHandler(this.pnlBidDocument_MouseEnter);
            this.lblTextBidding.MouseLeave += new System.EventHandler(this.pnlBidDocument_MouseLeave);
            // 
            // lblTenderNo
            // 
            this.lblTenderNo.AutoEllipsis = true;
            this.lblTenderNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTenderNo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTenderNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderNo.Location = new System.Drawing.Point(25, 75);
            this.lblTenderNo.Name = "lblTenderNo";
            this.lblTenderNo.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblTenderNo.Size = new System.Drawing.Size(113, 21);
            this.lblTenderNo.TabIndex = 1;
            this.lblTenderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTenderNo.Click += new System.EventHandler(this.lblTitleName_Click);
            this.lblTenderNo.MouseEnter += new System.EventHandler(this.pnlBidDocument_MouseEnter);
            this.lblTenderNo.MouseLeave += new System.EventHandler(this.pnlBidDocument_MouseLeave);
            // 
            // lblTitleName
            // 
            this.lblTitleName.AutoEllipsis = true;
            this.lblTitleName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTitleName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTitleName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitleName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitleName.Location = new System.Drawing.Point(16, 30);
            this.lblTitleName.Name = "lblTitleName";
            this.lblTitleName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblTitleName.Size = new System.Drawing.Size(132, 35);
            this.lblTitleName.TabIndex = 1;
            this.lblTitleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitleName.Click += new System.EventHandler(this.lblTitleName_Click);
            this.lblTitleName.MouseEnter += new System.EventHandler(this.pnlBidDocument_MouseEnter);
            this.lblTitleName.MouseLeave += new System.EventHandler(this.pnlBidDocument_MouseLeave);
            // 
            // lblAddCartOver
            // 
            this.lblAddCartOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblAddCartOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblAddCartOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddCartOver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(172)))), ((int)(((byte)(30)))));
            this.lblAddCartOver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddCartOver.Location = new System.Drawing.Point(2, 188);
            this.lblAddCartOver.Name = "lblAddCartOver";
            this.lblAddCartOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblAddCartOver.Size = new System.Drawing.Size(162, 30);
            this.lblAddCartOver.TabIndex = 13;
            this.lblAddCartOver.Text = "      已加入购物车";
            this.lblAddCartOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddCartOver.Visible = false;
            // 
            // lblBuyOver
            // 
            this.lblBuyOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblBuyOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblBuyOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBuyOver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(172)))), ((int)(((byte)(30)))));
            this.lblBuyOver.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.BuyOver;
            this.lblBuyOver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBuyOver.Location = new System.Drawing.Point(0, 188);
            this.lblBuyOver.Name = "lblBuyOver";
            this.lblBuyOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblBuyOver.Size = new System.Drawing.Size(162, 30);
            this.lblBuyOver.TabIndex = 8;
            this.lblBuyOver.Text = "    已购买";
            this.lblBuyOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBuyOver.Visible = false;
            // 
            // lblOrderOver
            // 
            this.lblOrderOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblOrderOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblOrderOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrderOver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(172)))), ((int)(((byte)(30)))));
            this.lblOrderOver.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.BuyOver1;
            this.lblOrderOver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOrderOver.Location = new System.Drawing.Point(0, 188);
            this.lblOrderOver.Name = "lblOrderOver";
            this.lblOrderOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblOrderOver.Size = new System.Drawing.Size(162, 30);
            this.lblOrderOver.TabIndex = 14;
            this.lblOrderOver.Text = "      已生成订单";
            this.lblOrderOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrderOver.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle2.LineWidth = 0F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.panelEx7);
            this.panelEx1.Controls.Add(this.panelEx6);
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx1.Location = new System.Drawing.Point(38, 225);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(128, 20);
            this.panelEx1.TabIndex = 16;
            // 
            // panelEx7
            // 
            this.panelEx7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle3.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle3.LineWidth = 0F;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx7.Controls.Add(this.lblDate);
            this.panelEx7.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(28, 20);
            this.panelEx7.TabIndex = 21;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblDate.BorderColor = System.Drawing.SystemColors.Window;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblDate.Location = new System.Drawing.Point(6, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblDate.Size = new System.Drawing.Size(22, 17);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "00";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx6
            // 
            this.panelEx6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle4.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle4.LineWidth = 0F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx6.Controls.Add(this.lblTextDate);
            this.panelEx6.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx6.Location = new System.Drawing.Point(28, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(20, 20);
            this.panelEx6.TabIndex = 20;
            // 
            // lblTextDate
            // 
            this.lblTextDate.AutoSize = true;
            this.lblTextDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextDate.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTextDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextDate.ForeColor = System.Drawing.Color.Gray;
            this.lblTextDate.Location = new System.Drawing.Point(0, 0);
            this.lblTextDate.Name = "lblTextDate";
            this.lblTextDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblTextDate.Size = new System.Drawing.Size(20, 17);
            this.lblTextDate.TabIndex = 3;
            this.lblTextDate.Text = "天";
            this.lblTextDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx5
            // 
            this.panelEx5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle5.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle5.LineWidth = 0F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.lblHour);
            this.panelEx5.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx5.Location = new System.Drawing.Point(48, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(20, 20);
            this.panelEx5.TabIndex = 19;
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.BackColor = System.Drawing.SystemColors.Window;
            this.lblHour.BorderColor = System.Drawing.SystemColors.Window;
            this.lblHour.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblHour.Location = new System.Drawing.Point(-2, 0);
            this.lblHour.Name = "lblHour";
            this.lblHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblHour.Size = new System.Drawing.Size(22, 17);
            this.lblHour.TabIndex = 4;
            this.lblHour.Text = "00";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx4
            // 
            this.panelEx4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle6.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle6.LineWidth = 0F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx4.Controls.Add(this.lblTextHour);
            this.panelEx4.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx4.Location = new System.Drawing.Point(68, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(20, 20);
            this.panelEx4.TabIndex = 18;
            // 
            // lblTextHour
            // 
            this.lblTextHour.AutoSize = true;
            this.lblTextHour.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextHour.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextHour.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTextHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextHour.ForeColor = System.Drawing.Color.Gray;
            this.lblTextHour.Location = new System.Drawing.Point(0, 0);
            this.lblTextHour.Name = "lblTextHour";
            this.lblTextHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblTextHour.Size = new System.Drawing.Size(20, 17);
            this.lblTextHour.TabIndex = 3;
            this.lblTextHour.Text = "时";
            this.lblTextHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx3
            // 
            this.panelEx3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle7.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle7.LineWidth = 0F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx3.Controls.Add(this.lblMinute);
            this.panelEx3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx3.Location = new System.Drawing.Point(88, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(20, 20);
            this.panelEx3.TabIndex = 17;
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.BackColor = System.Drawing.SystemColors.Window;
            this.lblMinute.BorderColor = System.Drawing.SystemColors.Window;
            this.lblMinute.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblMinute.Location = new System.Drawing.Point(-2, 0);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblMinute.Size = new System.Drawing.Size(22, 17);
            this.lblMinute.TabIndex = 5;
            this.lblMinute.Text = "00";
            this.lblMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx2
            // 
            this.panelEx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle8.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle8.LineWidth = 0F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx2.Controls.Add(this.lblTextMinute);
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx2.Location = new System.Drawing.Point(108, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(20, 20);
            this.panelEx2.TabIndex = 16;
            // 
            // lblTextMinute
            // 
            this.lblTextMinute.AutoSize = true;
            this.lblTextMinute.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextMinute.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextMinute.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTextMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextMinute.ForeColor = System.Drawing.Color.Gray;
            this.lblTextMinute.Location = new System.Drawing.Point(0, 0);
            this.lblTextMinute.Name = "lblTextMinute";
            this.lblTextMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LeftHalfRound;
            this.lblTextMinute.Size = new System.Drawing.Size(20, 17);
            this.lblTextMinute.TabIndex = 3;
            this.lblTextMinute.Text = "分";
            this.lblTextMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlBiddingDocumentsItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.lblAddCar);
            this.Controls.Add(this.lblBuyNow);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblTextGet);
            this.Controls.Add(this.lblFree);
            this.Controls.Add(this.lblAddCartOver);
            this.Controls.Add(this.lblBuyOver);
            this.Controls.Add(this.lblOrderOver);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(50, 30, 50, 0);
            this.Name = "CtrlBiddingDocumentsItem";
            this.Size = new System.Drawing.Size(167, 245);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxChanged)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Comm.Controls.VCL.LabelRound lblTitleName;
        private Comm.Controls.VCL.LabelRound lblTextGet;
        private Comm.Controls.VCL.LabelRound lblTextBidding;
        private Comm.Controls.VCL.LabelRound lblPrice;
        private Comm.Controls.VCL.LabelRound lblTenderNo;
        private Comm.Controls.VCL.LabelRound lblAddCar;
        private Comm.Controls.VCL.LabelRound lblBuyNow;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.LabelRound lblBuyOver;
        private Comm.Controls.VCL.LabelRound lblFree;
        private FormBase.ChoosePackPay.CtrlPackBackground ctrlPackBackground;
        private Comm.Controls.VCL.LabelRound lblAddCartOver;
        private Comm.Controls.VCL.LabelRound lblOrderOver;
        private CommonMessage.MessageInfo _messageinfo;
        private System.Windows.Forms.PictureBox picBoxChanged;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.LabelRound lblDate;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.LabelRound lblTextDate;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.LabelRound lblHour;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.LabelRound lblTextHour;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.LabelRound lblMinute;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.LabelRound lblTextMinute;
    }
}
