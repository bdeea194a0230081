namespace WELRITEC.BidOpeningList
{
    partial class FrmCreateOpeningList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateOpeningList));
            this.pnlExForm = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // pnlExForm
            // 
            this.pnlExForm.BackColor = System.Drawing.Color.White;
            this.pnlExForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExForm.Location = new System.Drawing.Point(1, 30);
            this.pnlExForm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlExForm.Name = "pnlExForm";
            this.pnlExForm.Size = new System.Drawing.Size(1112, 652);
            this.pnlExForm.TabIndex = 18;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmCreateOpeningList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1114, 684);
            this.Controls.Add(this.pnlExForm);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1114, 684);
            this.Name = "FrmCreateOpeningList";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "制作开标一览表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCreateOpeningList_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlExForm;
        private System.Windows.Forms.Timer timer1;

        #endregion

        public event FinishBidOpeningList OpeningListEditFinishEvent;
    }
}
