/*
 * Fixed-size skinned dialog with three bordered tiles. Clicking the first tile, its label or its
 * picture opens a fixed web address through Process.Start. The other tiles have no working action.
 */
namespace WELRITEC.ProjectManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Comm.Controls.VCL;
    using System.Diagnostics;
    using SkinForm.FormUI;

    public class FrmBidCredit : FrmSkin
    {
        private IContainer components;
        private Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private PanelEx panel2;
        private Label label1;
        private PanelEx panelEx1;
        private Label label3;
        private PictureBox pictureBox3;
        private PanelEx panelEx7;
        private Label label6;

        public FrmBidCredit()
        {
            InitializeComponent();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address hands it to the shell, which opens the system's
            // registered handler.
            Process.Start("http://www.bidding-portal.example/dzzb/PortalController.do?financialService");
        }

        /// <summary>
        /// Disposes the designer component container only when called with disposing set, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires panel2, label1 and pictureBox1 to label1_Click so the whole first tile is
        /// clickable; images and the icon come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle e = new TBorderRenderStyle();
            TBorderRenderStyle f = new TBorderRenderStyle();
            ComponentResourceManager g = new ComponentResourceManager(typeof(FrmBidCredit));
            TBorderRenderStyle m = new TBorderRenderStyle();
            this.panel1 = new Panel();
            this.panelEx7 = new PanelEx();
            this.label6 = new Label();
            this.panelEx1 = new PanelEx();
            this.label3 = new Label();
            this.pictureBox3 = new PictureBox();
            this.panel2 = new PanelEx();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.panelEx7);
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x275, 0x11e);
            this.panel1.TabIndex = 0;
            e.LineColor = Color.SkyBlue;
            e.LineWidth = 1f;
            this.panelEx7.BorderRenderStyle = e;
            this.panelEx7.Controls.Add(this.label6);
            this.panelEx7.Cursor = Cursors.Hand;
            this.panelEx7.Location = new Point(430, 0x1b);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new Size(180, 60);
            this.panelEx7.TabIndex = 8;
            this.label6.AutoSize = true;
            this.label6.Cursor = Cursors.Hand;
            this.label6.Font = new System.Drawing.Font("SimSun", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label6.ForeColor = Color.RoyalBlue;
            this.label6.Location = new Point(0x48, 0x16);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x2a, 0x10);
            this.label6.TabIndex = 1;
            this.label6.Text = "更多";
            f.LineColor = Color.SkyBlue;
            f.LineWidth = 1f;
            this.panelEx1.BorderRenderStyle = f;
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.pictureBox3);
            this.panelEx1.Cursor = Cursors.Hand;
            this.panelEx1.Location = new Point(0xe5, 0x1b);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(180, 60);
            this.panelEx1.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Cursor = Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("SimSun", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label3.Location = new Point(0x60, 0x16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4c, 0x10);
            this.label3.TabIndex = 1;
            this.label3.Text = "阿里金融";
            this.pictureBox3.Cursor = Cursors.Hand;
            this.pictureBox3.Image = (Image)g.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(8, 11);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(0x52, 0x27);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new EventHandler(this.pictureBox3_Click);
            m.LineColor = Color.SkyBlue;
            m.LineWidth = 1f;
            this.panel2.BorderRenderStyle = m;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Cursor = Cursors.Hand;
            this.panel2.Location = new Point(0x18, 0x1b);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(180, 60);
            this.panel2.TabIndex = 0;
            this.panel2.Click += new EventHandler(this.label1_Click);
            this.label1.AutoSize = true;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("SimSun", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.Location = new Point(0x3d, 0x16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4c, 0x10);
            this.label1.TabIndex = 1;
            this.label1.Text = "平台金融";
            this.label1.Click += new EventHandler(this.label1_Click);
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = (Image)g.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(8, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x2e, 0x27);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.label1_Click);
            this.AutoScaleDimensions = new SizeF(9f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x277, 0x13e);
            base.Controls.Add(this.panel1);
            base.Icon = (Icon)g.GetObject("$this.Icon");
            base.IsOpenEffect = false;
            base.IsShowSkinSelectBtn = false;
            base.IsShowToolsBtn = false;
            base.Location = new Point(0, 0);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmBidCredit";
            base.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投标贷互联";
            this.panel1.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
