namespace WELRITEC.BidFileMaker {
    partial class FrmMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelList = new System.Windows.Forms.Panel();
            this.panelPrice = new System.Windows.Forms.Panel();
            this.panelFinish = new System.Windows.Forms.Panel();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblFinish = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblPrice = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblListFile = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblEdit = new System.Windows.Forms.Label();
            this.toolTipTenderName = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.panelContent);
            this.panelMain.Controls.Add(this.panel2);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(1, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1022, 611);
            this.panelMain.TabIndex = 19;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.panelList);
            this.panelContent.Controls.Add(this.panelPrice);
            this.panelContent.Controls.Add(this.panelFinish);
            this.panelContent.Controls.Add(this.panelEdit);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 40);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1022, 571);
            this.panelContent.TabIndex = 21;
            // 
            // panelList
            // 
            this.panelList.BackColor = System.Drawing.Color.White;
            this.panelList.Location = new System.Drawing.Point(230, 21);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(128, 92);
            this.panelList.TabIndex = 21;
            this.panelList.Visible = false;
            // 
            // panelPrice
            // 
            this.panelPrice.BackColor = System.Drawing.Color.White;
            this.panelPrice.Location = new System.Drawing.Point(452, 21);
            this.panelPrice.Name = "panelPrice";
            this.panelPrice.Size = new System.Drawing.Size(122, 92);
            this.panelPrice.TabIndex = 19;
            this.panelPrice.Visible = false;
            // 
            // panelFinish
            // 
            this.panelFinish.BackColor = System.Drawing.Color.White;
            this.panelFinish.Location = new System.Drawing.Point(673, 21);
            this.panelFinish.Name = "panelFinish";
            this.panelFinish.Size = new System.Drawing.Size(128, 92);
            this.panelFinish.TabIndex = 20;
            this.panelFinish.Visible = false;
            // 
            // panelEdit
            // 
            this.panelEdit.BackColor = System.Drawing.Color.White;
            this.panelEdit.Location = new System.Drawing.Point(29, 21);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(128, 92);
            this.panelEdit.TabIndex = 19;
            this.panelEdit.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(150, 76, 129, 213);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.lblFinish);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.lblListFile);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.lblEdit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1022, 40);
            this.panel2.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(823, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1, 40);
            this.panel8.TabIndex = 11;
            // 
            // lblFinish
            // 
            this.lblFinish.BackColor = System.Drawing.Color.Transparent;
            this.lblFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFinish.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFinish.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblFinish.ForeColor = System.Drawing.Color.White;
            this.lblFinish.Image = global::WELRITEC.BidFileMaker.Properties.Resources.finishWhite;
            this.lblFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFinish.Location = new System.Drawing.Point(618, 0);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Padding = new System.Windows.Forms.Padding(55, 0, 30, 0);
            this.lblFinish.Size = new System.Drawing.Size(205, 40);
            this.lblFinish.TabIndex = 5;
            this.lblFinish.Text = "合成签章";
            this.lblFinish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFinish.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEdit_MouseClick);
            this.lblFinish.MouseEnter += new System.EventHandler(this.lblEdit_MouseEnter);
            this.lblFinish.MouseLeave += new System.EventHandler(this.lblEdit_MouseLeave);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(617, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 40);
            this.panel5.TabIndex = 7;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrice.ForeColor = System.Drawing.Color.White;
            this.lblPrice.Image = global::WELRITEC.BidFileMaker.Properties.Resources.priceWhite;
            this.lblPrice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.Location = new System.Drawing.Point(412, 0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Padding = new System.Windows.Forms.Padding(60, 0, 40, 0);
            this.lblPrice.Size = new System.Drawing.Size(205, 40);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.Text = "经济标";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEdit_MouseClick);
            this.lblPrice.MouseEnter += new System.EventHandler(this.lblEdit_MouseEnter);
            this.lblPrice.MouseLeave += new System.EventHandler(this.lblEdit_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(411, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 40);
            this.panel1.TabIndex = 13;
            // 
            // lblListFile
            // 
            this.lblListFile.BackColor = System.Drawing.Color.Transparent;
            this.lblListFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblListFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblListFile.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblListFile.ForeColor = System.Drawing.Color.White;
            this.lblListFile.Image = global::WELRITEC.BidFileMaker.Properties.Resources.billWhite;
            this.lblListFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblListFile.Location = new System.Drawing.Point(206, 0);
            this.lblListFile.Name = "lblListFile";
            this.lblListFile.Padding = new System.Windows.Forms.Padding(70, 0, 45, 0);
            this.lblListFile.Size = new System.Drawing.Size(205, 40);
            this.lblListFile.TabIndex = 12;
            this.lblListFile.Text = "清单";
            this.lblListFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblListFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEdit_MouseClick);
            this.lblListFile.MouseEnter += new System.EventHandler(this.lblEdit_MouseEnter);
            this.lblListFile.MouseLeave += new System.EventHandler(this.lblEdit_MouseLeave);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(205, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 40);
            this.panel6.TabIndex = 9;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 46);
            this.panel4.TabIndex = 6;
            // 
            // lblEdit
            // 
            this.lblEdit.BackColor = System.Drawing.Color.White;
            this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEdit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEdit.ForeColor = System.Drawing.Color.Black;
            this.lblEdit.Image = global::WELRITEC.BidFileMaker.Properties.Resources.editBlue;
            this.lblEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEdit.Location = new System.Drawing.Point(0, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Padding = new System.Windows.Forms.Padding(55, 0, 55, 0);
            this.lblEdit.Size = new System.Drawing.Size(205, 40);
            this.lblEdit.TabIndex = 4;
            this.lblEdit.Text = "投标文件";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEdit_MouseClick);
            this.lblEdit.MouseEnter += new System.EventHandler(this.lblEdit_MouseEnter);
            this.lblEdit.MouseLeave += new System.EventHandler(this.lblEdit_MouseLeave);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 643);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmMain";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投标文件制作工具";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.panelMain.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelPrice;
        private System.Windows.Forms.Panel panelFinish;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblListFile;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.ToolTip toolTipTenderName;
    }
}
