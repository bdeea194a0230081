namespace WELRITEC.BiddingDocumentsList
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
            this.lblTitleName = new Comm.Controls.VCL.LabelRound();
            this.pnlMain = new Comm.Controls.VCL.PanelRound();
            this.lblTextBidding = new Comm.Controls.VCL.LabelRound();
            this.lblTextGet = new Comm.Controls.VCL.LabelRound();
            this.pnlBackGround = new Comm.Controls.VCL.PanelRound();
            this.lblTextPrice = new Comm.Controls.VCL.LabelRound();
            this.lblPrice = new Comm.Controls.VCL.LabelRound();
            this.lblTextDate = new Comm.Controls.VCL.LabelRound();
            this.lblTextHour = new Comm.Controls.VCL.LabelRound();
            this.lblTextMinute = new Comm.Controls.VCL.LabelRound();
            this.lblDate = new Comm.Controls.VCL.LabelRound();
            this.lblHour = new Comm.Controls.VCL.LabelRound();
            this.lblMinute = new Comm.Controls.VCL.LabelRound();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.panelRound2 = new Comm.Controls.VCL.PanelRound();
            this.lblAddCar = new Comm.Controls.VCL.LabelRound();
            this.lblBuyNow = new Comm.Controls.VCL.LabelRound();
            this.lblTenderNo = new Comm.Controls.VCL.LabelRound();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlMain.SuspendLayout();
            this.pnlBackGround.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitleName
            // 
            this.lblTitleName.AutoEllipsis = true;
            this.lblTitleName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTitleName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTitleName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitleName.Location = new System.Drawing.Point(10, 22);
            this.lblTitleName.Name = "lblTitleName";
            this.lblTitleName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblTitleName.Size = new System.Drawing.Size(138, 42);
            this.lblTitleName.TabIndex = 1;
            this.lblTitleName.Text = "【WELRITEC20191226】安全生产监管信息化工程住房和城乡建设项目文件";
            this.lblTitleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.pnlMain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(199)))));
            this.pnlMain.BorderLineWidth = 1;
            this.pnlMain.Controls.Add(this.lblTenderNo);
            this.pnlMain.Controls.Add(this.lblTitleName);
            this.pnlMain.Controls.Add(this.lblTextBidding);
            this.pnlMain.Location = new System.Drawing.Point(0, 8);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Radius = 1;
            this.pnlMain.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.pnlMain.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnlMain.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlMain.Size = new System.Drawing.Size(159, 158);
            this.pnlMain.TabIndex = 2;
            // 
            // lblTextBidding
            // 
            this.lblTextBidding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTextBidding.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTextBidding.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextBidding.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(150)))), ((int)(((byte)(176)))));
            this.lblTextBidding.Location = new System.Drawing.Point(46, 119);
            this.lblTextBidding.Name = "lblTextBidding";
            this.lblTextBidding.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblTextBidding.Size = new System.Drawing.Size(68, 19);
            this.lblTextBidding.TabIndex = 3;
            this.lblTextBidding.Text = "文件";
            this.lblTextBidding.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextGet
            // 
            this.lblTextGet.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextGet.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextGet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextGet.ForeColor = System.Drawing.Color.Gray;
            this.lblTextGet.Location = new System.Drawing.Point(2, 214);
            this.lblTextGet.Name = "lblTextGet";
            this.lblTextGet.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblTextGet.Size = new System.Drawing.Size(146, 19);
            this.lblTextGet.TabIndex = 3;
            this.lblTextGet.Text = "剩余：";
            this.lblTextGet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.pnlBackGround.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(199)))));
            this.pnlBackGround.BorderLineWidth = 1;
            this.pnlBackGround.Controls.Add(this.panelEx3);
            this.pnlBackGround.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.pnlBackGround.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnlBackGround.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlBackGround.Size = new System.Drawing.Size(159, 10);
            this.pnlBackGround.TabIndex = 3;
            // 
            // lblTextPrice
            // 
            this.lblTextPrice.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextPrice.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblTextPrice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTextPrice.Location = new System.Drawing.Point(2, 166);
            this.lblTextPrice.Name = "lblTextPrice";
            this.lblTextPrice.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblTextPrice.Size = new System.Drawing.Size(45, 19);
            this.lblTextPrice.TabIndex = 3;
            this.lblTextPrice.Text = "价格：";
            this.lblTextPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.SystemColors.Window;
            this.lblPrice.BorderColor = System.Drawing.SystemColors.Window;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblPrice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.Location = new System.Drawing.Point(48, 166);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblPrice.Size = new System.Drawing.Size(45, 19);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.Text = "￥300元";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextDate
            // 
            this.lblTextDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextDate.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextDate.ForeColor = System.Drawing.Color.Gray;
            this.lblTextDate.Location = new System.Drawing.Point(59, 214);
            this.lblTextDate.Name = "lblTextDate";
            this.lblTextDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblTextDate.Size = new System.Drawing.Size(17, 19);
            this.lblTextDate.TabIndex = 3;
            this.lblTextDate.Text = "天";
            this.lblTextDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextHour
            // 
            this.lblTextHour.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextHour.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextHour.ForeColor = System.Drawing.Color.Gray;
            this.lblTextHour.Location = new System.Drawing.Point(101, 214);
            this.lblTextHour.Name = "lblTextHour";
            this.lblTextHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblTextHour.Size = new System.Drawing.Size(19, 19);
            this.lblTextHour.TabIndex = 3;
            this.lblTextHour.Text = "时";
            this.lblTextHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextMinute
            // 
            this.lblTextMinute.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextMinute.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextMinute.ForeColor = System.Drawing.Color.Gray;
            this.lblTextMinute.Location = new System.Drawing.Point(142, 214);
            this.lblTextMinute.Name = "lblTextMinute";
            this.lblTextMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblTextMinute.Size = new System.Drawing.Size(20, 19);
            this.lblTextMinute.TabIndex = 3;
            this.lblTextMinute.Text = "分";
            this.lblTextMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblDate.BorderColor = System.Drawing.SystemColors.Window;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblDate.Location = new System.Drawing.Point(41, 214);
            this.lblDate.Name = "lblDate";
            this.lblDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblDate.Size = new System.Drawing.Size(14, 19);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "3";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHour
            // 
            this.lblHour.BackColor = System.Drawing.SystemColors.Window;
            this.lblHour.BorderColor = System.Drawing.SystemColors.Window;
            this.lblHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblHour.Location = new System.Drawing.Point(78, 214);
            this.lblHour.Name = "lblHour";
            this.lblHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblHour.Size = new System.Drawing.Size(22, 19);
            this.lblHour.TabIndex = 4;
            this.lblHour.Text = "09";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinute
            // 
            this.lblMinute.BackColor = System.Drawing.SystemColors.Window;
            this.lblMinute.BorderColor = System.Drawing.SystemColors.Window;
            this.lblMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblMinute.Location = new System.Drawing.Point(121, 214);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblMinute.Size = new System.Drawing.Size(22, 19);
            this.lblMinute.TabIndex = 5;
            this.lblMinute.Text = "22";
            this.lblMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelRound1
            // 
            this.panelRound1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.panelRound1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(199)))));
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Location = new System.Drawing.Point(148, 0);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.RoundBackColor = System.Drawing.SystemColors.Window;
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(10, 10);
            this.panelRound1.TabIndex = 3;
            // 
            // panelRound2
            // 
            this.panelRound2.BackColor = System.Drawing.SystemColors.Window;
            this.panelRound2.BorderColor = System.Drawing.SystemColors.Window;
            this.panelRound2.BorderLineWidth = 1;
            this.panelRound2.Location = new System.Drawing.Point(154, 0);
            this.panelRound2.Name = "panelRound2";
            this.panelRound2.Radius = 1;
            this.panelRound2.RoundBackColor = System.Drawing.SystemColors.Window;
            this.panelRound2.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound2.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound2.Size = new System.Drawing.Size(15, 9);
            this.panelRound2.TabIndex = 3;
            // 
            // lblAddCar
            // 
            this.lblAddCar.BackColor = System.Drawing.SystemColors.Window;
            this.lblAddCar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblAddCar.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddCar.ForeColor = System.Drawing.Color.Gray;
            this.lblAddCar.Location = new System.Drawing.Point(2, 185);
            this.lblAddCar.Name = "lblAddCar";
            this.lblAddCar.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddCar.Size = new System.Drawing.Size(79, 26);
            this.lblAddCar.TabIndex = 3;
            this.lblAddCar.Text = "加入购物车";
            this.lblAddCar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBuyNow
            // 
            this.lblBuyNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblBuyNow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblBuyNow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBuyNow.ForeColor = System.Drawing.SystemColors.Window;
            this.lblBuyNow.Location = new System.Drawing.Point(80, 185);
            this.lblBuyNow.Name = "lblBuyNow";
            this.lblBuyNow.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBuyNow.Size = new System.Drawing.Size(79, 26);
            this.lblBuyNow.TabIndex = 3;
            this.lblBuyNow.Text = "立即购买";
            this.lblBuyNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTenderNo
            // 
            this.lblTenderNo.AutoEllipsis = true;
            this.lblTenderNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTenderNo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.lblTenderNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderNo.Location = new System.Drawing.Point(20, 68);
            this.lblTenderNo.Name = "lblTenderNo";
            this.lblTenderNo.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Right;
            this.lblTenderNo.Size = new System.Drawing.Size(119, 21);
            this.lblTenderNo.TabIndex = 1;
            this.lblTenderNo.Text = "【WELRITEC20191226】";
            this.lblTenderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(199)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Location = new System.Drawing.Point(148, 9);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(10, 1);
            this.panelEx1.TabIndex = 4;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(199)))));
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Location = new System.Drawing.Point(143, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(10, 1);
            this.panelEx2.TabIndex = 5;
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(199)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Location = new System.Drawing.Point(1, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1, 10);
            this.panelEx3.TabIndex = 4;
            // 
            // CtrlBiddingInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelRound2);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.lblBuyNow);
            this.Controls.Add(this.lblAddCar);
            this.Controls.Add(this.panelRound1);
            this.Controls.Add(this.pnlBackGround);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.lblTextMinute);
            this.Controls.Add(this.lblTextHour);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.lblTextDate);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblTextPrice);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTextGet);
            this.Name = "CtrlBiddingInfo";
            this.Size = new System.Drawing.Size(169, 238);
            this.pnlMain.ResumeLayout(false);
            this.pnlBackGround.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.LabelRound lblTitleName;
        public Comm.Controls.VCL.PanelRound pnlMain;
        public Comm.Controls.VCL.PanelRound pnlBackGround;
        public Comm.Controls.VCL.LabelRound lblTextGet;
        public Comm.Controls.VCL.LabelRound lblTextBidding;
        public Comm.Controls.VCL.LabelRound lblTextPrice;
        public Comm.Controls.VCL.LabelRound lblPrice;
        public Comm.Controls.VCL.LabelRound lblTextDate;
        public Comm.Controls.VCL.LabelRound lblTextHour;
        public Comm.Controls.VCL.LabelRound lblTextMinute;
        public Comm.Controls.VCL.LabelRound lblDate;
        public Comm.Controls.VCL.LabelRound lblHour;
        public Comm.Controls.VCL.LabelRound lblMinute;
        public Comm.Controls.VCL.PanelRound panelRound1;
        public Comm.Controls.VCL.PanelRound panelRound2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        public Comm.Controls.VCL.LabelRound lblTenderNo;
        public Comm.Controls.VCL.LabelRound lblAddCar;
        public Comm.Controls.VCL.LabelRound lblBuyNow;
    }
}
