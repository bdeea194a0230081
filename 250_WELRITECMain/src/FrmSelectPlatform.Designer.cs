namespace WELRITEC.Main
{
    partial class FrmSelectPlatform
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectPlatform));
            this.btnEnter = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.prTDKQ = new Comm.Controls.VCL.PanelRound();
            this.picTDKQ2 = new System.Windows.Forms.PictureBox();
            this.picTDKQ = new System.Windows.Forms.PictureBox();
            this.lblTDKQ = new System.Windows.Forms.Label();
            this.prZFCG = new Comm.Controls.VCL.PanelRound();
            this.picZFCG2 = new System.Windows.Forms.PictureBox();
            this.picZFCG = new System.Windows.Forms.PictureBox();
            this.lblZFCG = new System.Windows.Forms.Label();
            this.prGCJS = new Comm.Controls.VCL.PanelRound();
            this.picGCJS2 = new System.Windows.Forms.PictureBox();
            this.picGCJS = new System.Windows.Forms.PictureBox();
            this.lblGCJS = new System.Windows.Forms.Label();
            this.cbNotShowAgain = new System.Windows.Forms.CheckBox();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.prTDKQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTDKQ2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTDKQ)).BeginInit();
            this.prZFCG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZFCG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZFCG)).BeginInit();
            this.prGCJS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGCJS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGCJS)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.cbNotShowAgain);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.btnEnter);
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Size = new System.Drawing.Size(798, 328);
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.FlatAppearance.BorderSize = 0;
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnter.Location = new System.Drawing.Point(333, 277);
            this.btnEnter.Margin = new System.Windows.Forms.Padding(0);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnEnter.Size = new System.Drawing.Size(130, 35);
            this.btnEnter.TabIndex = 72;
            this.btnEnter.TabStop = false;
            this.btnEnter.Text = "进入";
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.prTDKQ);
            this.panel1.Controls.Add(this.prZFCG);
            this.panel1.Controls.Add(this.prGCJS);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(798, 260);
            this.panel1.TabIndex = 73;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 259);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(798, 1);
            this.panel2.TabIndex = 3;
            // 
            // prTDKQ
            // 
            this.prTDKQ.BorderColor = System.Drawing.Color.Gray;
            this.prTDKQ.BorderLineWidth = 1;
            this.prTDKQ.Controls.Add(this.picTDKQ2);
            this.prTDKQ.Controls.Add(this.picTDKQ);
            this.prTDKQ.Controls.Add(this.lblTDKQ);
            this.prTDKQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prTDKQ.Location = new System.Drawing.Point(545, 48);
            this.prTDKQ.Name = "prTDKQ";
            this.prTDKQ.Radius = 13;
            this.prTDKQ.RoundBackColor = System.Drawing.Color.WhiteSmoke;
            this.prTDKQ.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.prTDKQ.RoundPadding = new System.Windows.Forms.Padding(0);
            this.prTDKQ.Size = new System.Drawing.Size(200, 160);
            this.prTDKQ.TabIndex = 2;
            this.prTDKQ.Click += new System.EventHandler(this.prTDKQ_Click);
            // 
            // picTDKQ2
            // 
            this.picTDKQ2.BackColor = System.Drawing.Color.Transparent;
            this.picTDKQ2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTDKQ2.Location = new System.Drawing.Point(151, 4);
            this.picTDKQ2.Name = "picTDKQ2";
            this.picTDKQ2.Size = new System.Drawing.Size(45, 45);
            this.picTDKQ2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTDKQ2.TabIndex = 2;
            this.picTDKQ2.TabStop = false;
            this.picTDKQ2.Click += new System.EventHandler(this.prTDKQ_Click);
            // 
            // picTDKQ
            // 
            this.picTDKQ.BackColor = System.Drawing.Color.Transparent;
            this.picTDKQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTDKQ.Image = global::WELRITEC.Main.Properties.Resources.tdkq;
            this.picTDKQ.Location = new System.Drawing.Point(55, 31);
            this.picTDKQ.Name = "picTDKQ";
            this.picTDKQ.Size = new System.Drawing.Size(95, 95);
            this.picTDKQ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTDKQ.TabIndex = 0;
            this.picTDKQ.TabStop = false;
            this.picTDKQ.Click += new System.EventHandler(this.prTDKQ_Click);
            // 
            // lblTDKQ
            // 
            this.lblTDKQ.AutoSize = true;
            this.lblTDKQ.BackColor = System.Drawing.Color.Transparent;
            this.lblTDKQ.Location = new System.Drawing.Point(71, 129);
            this.lblTDKQ.Name = "lblTDKQ";
            this.lblTDKQ.Size = new System.Drawing.Size(65, 20);
            this.lblTDKQ.TabIndex = 1;
            this.lblTDKQ.Text = "土地矿权";
            // 
            // prZFCG
            // 
            this.prZFCG.BorderColor = System.Drawing.Color.Gray;
            this.prZFCG.BorderLineWidth = 1;
            this.prZFCG.Controls.Add(this.picZFCG2);
            this.prZFCG.Controls.Add(this.picZFCG);
            this.prZFCG.Controls.Add(this.lblZFCG);
            this.prZFCG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prZFCG.Location = new System.Drawing.Point(299, 48);
            this.prZFCG.Name = "prZFCG";
            this.prZFCG.Radius = 13;
            this.prZFCG.RoundBackColor = System.Drawing.Color.WhiteSmoke;
            this.prZFCG.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.prZFCG.RoundPadding = new System.Windows.Forms.Padding(0);
            this.prZFCG.Size = new System.Drawing.Size(200, 160);
            this.prZFCG.TabIndex = 2;
            this.prZFCG.Click += new System.EventHandler(this.prZFCG_Click);
            // 
            // picZFCG2
            // 
            this.picZFCG2.BackColor = System.Drawing.Color.Transparent;
            this.picZFCG2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picZFCG2.Location = new System.Drawing.Point(151, 6);
            this.picZFCG2.Name = "picZFCG2";
            this.picZFCG2.Size = new System.Drawing.Size(45, 45);
            this.picZFCG2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picZFCG2.TabIndex = 2;
            this.picZFCG2.TabStop = false;
            this.picZFCG2.Click += new System.EventHandler(this.prZFCG_Click);
            // 
            // picZFCG
            // 
            this.picZFCG.BackColor = System.Drawing.Color.Transparent;
            this.picZFCG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picZFCG.Image = global::WELRITEC.Main.Properties.Resources.zfcg;
            this.picZFCG.Location = new System.Drawing.Point(53, 31);
            this.picZFCG.Name = "picZFCG";
            this.picZFCG.Size = new System.Drawing.Size(95, 95);
            this.picZFCG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picZFCG.TabIndex = 0;
            this.picZFCG.TabStop = false;
            this.picZFCG.Click += new System.EventHandler(this.prZFCG_Click);
            // 
            // lblZFCG
            // 
            this.lblZFCG.AutoSize = true;
            this.lblZFCG.BackColor = System.Drawing.Color.Transparent;
            this.lblZFCG.Location = new System.Drawing.Point(70, 131);
            this.lblZFCG.Name = "lblZFCG";
            this.lblZFCG.Size = new System.Drawing.Size(65, 20);
            this.lblZFCG.TabIndex = 1;
            this.lblZFCG.Text = "政府采购";
            // 
            // prGCJS
            // 
            this.prGCJS.BorderColor = System.Drawing.Color.Gold;
            this.prGCJS.BorderLineWidth = 1;
            this.prGCJS.Controls.Add(this.picGCJS2);
            this.prGCJS.Controls.Add(this.picGCJS);
            this.prGCJS.Controls.Add(this.lblGCJS);
            this.prGCJS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prGCJS.Location = new System.Drawing.Point(52, 48);
            this.prGCJS.Name = "prGCJS";
            this.prGCJS.Radius = 13;
            this.prGCJS.RoundBackColor = System.Drawing.Color.WhiteSmoke;
            this.prGCJS.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.prGCJS.RoundPadding = new System.Windows.Forms.Padding(0);
            this.prGCJS.Size = new System.Drawing.Size(200, 160);
            this.prGCJS.TabIndex = 2;
            this.prGCJS.Click += new System.EventHandler(this.prGCJS_Click);
            // 
            // picGCJS2
            // 
            this.picGCJS2.BackColor = System.Drawing.Color.Transparent;
            this.picGCJS2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGCJS2.Image = global::WELRITEC.Main.Properties.Resources.check;
            this.picGCJS2.Location = new System.Drawing.Point(151, 4);
            this.picGCJS2.Name = "picGCJS2";
            this.picGCJS2.Size = new System.Drawing.Size(45, 45);
            this.picGCJS2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGCJS2.TabIndex = 0;
            this.picGCJS2.TabStop = false;
            this.picGCJS2.Click += new System.EventHandler(this.prGCJS_Click);
            // 
            // picGCJS
            // 
            this.picGCJS.BackColor = System.Drawing.Color.Transparent;
            this.picGCJS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGCJS.Image = global::WELRITEC.Main.Properties.Resources.gcjs;
            this.picGCJS.Location = new System.Drawing.Point(52, 31);
            this.picGCJS.Name = "picGCJS";
            this.picGCJS.Size = new System.Drawing.Size(95, 95);
            this.picGCJS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGCJS.TabIndex = 0;
            this.picGCJS.TabStop = false;
            this.picGCJS.Click += new System.EventHandler(this.prGCJS_Click);
            // 
            // lblGCJS
            // 
            this.lblGCJS.AutoSize = true;
            this.lblGCJS.BackColor = System.Drawing.Color.Transparent;
            this.lblGCJS.Location = new System.Drawing.Point(67, 132);
            this.lblGCJS.Name = "lblGCJS";
            this.lblGCJS.Size = new System.Drawing.Size(65, 20);
            this.lblGCJS.TabIndex = 1;
            this.lblGCJS.Text = "工程建设";
            // 
            // cbNotShowAgain
            // 
            this.cbNotShowAgain.AutoSize = true;
            this.cbNotShowAgain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbNotShowAgain.Location = new System.Drawing.Point(44, 284);
            this.cbNotShowAgain.Name = "cbNotShowAgain";
            this.cbNotShowAgain.Size = new System.Drawing.Size(140, 24);
            this.cbNotShowAgain.TabIndex = 74;
            this.cbNotShowAgain.Text = "下次进入不再显示";
            this.cbNotShowAgain.UseVisualStyleBackColor = true;
            // 
            // FrmSelectPlatform
            // 
            this.AcceptButton = this.btnEnter;
            this.ClientSize = new System.Drawing.Size(800, 360);
            this.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(800, 360);
            this.MinimumSize = new System.Drawing.Size(800, 360);
            this.Name = "FrmSelectPlatform";
            this.ShowIcon = false;
            this.Text = "  选择业务类型";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.prTDKQ.ResumeLayout(false);
            this.prTDKQ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTDKQ2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTDKQ)).EndInit();
            this.prZFCG.ResumeLayout(false);
            this.prZFCG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZFCG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZFCG)).EndInit();
            this.prGCJS.ResumeLayout(false);
            this.prGCJS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGCJS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGCJS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picTDKQ;
        private System.Windows.Forms.PictureBox picZFCG;
        private System.Windows.Forms.Label lblTDKQ;
        private System.Windows.Forms.Label lblZFCG;
        private System.Windows.Forms.Label lblGCJS;
        private System.Windows.Forms.CheckBox cbNotShowAgain;
        private Comm.Controls.VCL.PanelRound prTDKQ;
        private Comm.Controls.VCL.PanelRound prZFCG;
        private Comm.Controls.VCL.PanelRound prGCJS;
        private System.Windows.Forms.PictureBox picGCJS;
        private System.Windows.Forms.PictureBox picTDKQ2;
        private System.Windows.Forms.PictureBox picZFCG2;
        private System.Windows.Forms.PictureBox picGCJS2;
        private System.Windows.Forms.Panel panel2;
    }
}
