/*
 * Shows the registration agreement in a borderless 800x600 dialog. After the designer builds the
 * controls, InitializeUIResContext replaces the title texts from the language resources. It then
 * loads a language-specific plain-text agreement file over the default text when one exists, and
 * applies the language helper to the whole form. Pressing the title label sends a system command
 * to the window, links in the text open through Process.Start, and Paint draws a gray outline
 * because the form has no border.
 */
using WELRITEC.Res;
using WELRITEC.Membership.Common;
using Comm.Controls.VCL;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.Membership
{
    public class FrmPact : Form
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        private PanelEx pnlTitle;
        private Label lblRegAgreementTitle;
        private PanelEx pnlCaption;
        private Label lblCaption;
        private PanelEx pnlClose;
        private Button btnClose;
        private PanelEx pnlContent;
        private RichTextBox rtbContent;
        private System.ComponentModel.IContainer components = null;

        private const string RegAgreementFileName = "regAgreement.txt";
        public FrmPact()
        {
            // InitializeUIResContext must follow InitializeComponent, because it writes into the
            // controls created there.
            InitializeComponent();
            InitializeUIResContext();
            this.lblRegAgreementTitle.Focus();
        }

        private void InitializeUIResContext()
        {
            string res = "";
            // Looks up text keyed by the label's Name; an empty result keeps the designer texts in
            // both labels.
            LangRes.Instance().GetKeyRes(this.lblRegAgreementTitle.Name, out res);
            if (res != "")
            {
                this.lblRegAgreementTitle.Text = res;
                this.lblCaption.Text = res;
            }
            string langType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            // For example, language "en" gives "regAgreement_en.txt", while an empty or null
            // language falls back to "regAgreement.txt".
            string fileName = RegAgreementFileName;
            if (!string.IsNullOrEmpty(langType))
                fileName = "regAgreement_" + langType + ".txt";
            string regFileName = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootResPlatformPath(), fileName);
            // A missing file leaves the agreement text that was loaded from the form's resources.
            if (File.Exists(regFileName))
            {
                // Opened read-only with shared read access, so other readers of the file are not
                // blocked while it loads.
                FileStream fs = new FileStream(regFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                this.rtbContent.LoadFile(fs, RichTextBoxStreamType.PlainText);
                fs.Close();
            }
            // Runs last, after both label texts and the file content have been set.
            Consts.GetLangHelperInstance().GetControls(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rtbContent_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The link text goes straight to the shell, which opens it with the system's default
            // handler.
            Process.Start(e.LinkText);
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, 0xF012, 0);
        }

        private void FrmPact_Paint(object sender, PaintEventArgs e)
        {
            Point point = this.PointToClient(this.Location);

            // Subtracting one from width and height keeps the right and bottom edges inside the
            // form: at 800x600 the rectangle spans 800 by 600 pixels counted from the point.
            Rectangle rect = new Rectangle(point.X, point.Y, this.Width - 1, this.Height - 1);

            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void FrmPact_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TBorderRenderStyle borderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle4 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPact));
            this.pnlTitle = new PanelEx();
            this.lblRegAgreementTitle = new Label();
            this.pnlCaption = new PanelEx();
            this.lblCaption = new Label();
            this.pnlClose = new PanelEx();
            this.btnClose = new Button();
            this.pnlContent = new PanelEx();
            this.rtbContent = new RichTextBox();
            this.pnlTitle.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(76)))), ((int)(((byte)(175)))));
            borderRenderStyle1.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            this.pnlTitle.BorderRenderStyle = borderRenderStyle1;
            this.pnlTitle.Controls.Add(this.lblRegAgreementTitle);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Margin = new Padding(3, 5, 3, 5);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(800, 30);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblRegAgreementTitle
            // 
            this.lblRegAgreementTitle.Dock = DockStyle.Fill;
            this.lblRegAgreementTitle.ForeColor = Color.White;
            this.lblRegAgreementTitle.Location = new Point(0, 0);
            this.lblRegAgreementTitle.Name = "lblRegAgreementTitle";
            this.lblRegAgreementTitle.Size = new Size(800, 30);
            this.lblRegAgreementTitle.TabIndex = 0;
            this.lblRegAgreementTitle.Text = "服务条款";
            this.lblRegAgreementTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRegAgreementTitle.MouseDown += new MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // pnlCaption
            // 
            this.pnlCaption.BackColor = Color.White;
            borderRenderStyle2.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlCaption.BorderRenderStyle = borderRenderStyle2;
            this.pnlCaption.Controls.Add(this.lblCaption);
            this.pnlCaption.Dock = DockStyle.Top;
            this.pnlCaption.Location = new Point(0, 30);
            this.pnlCaption.Margin = new Padding(3, 5, 3, 5);
            this.pnlCaption.Name = "pnlCaption";
            this.pnlCaption.Padding = new Padding(1);
            this.pnlCaption.Size = new Size(800, 53);
            this.pnlCaption.TabIndex = 1;
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = Color.White;
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblCaption.ForeColor = Color.Black;
            this.lblCaption.Location = new Point(1, 1);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(798, 51);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "宏远招标投标交易平台服务条款";
            this.lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlClose
            // 
            this.pnlClose.BackColor = Color.White;
            borderRenderStyle3.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle3.LineWidth = 1F;
            borderRenderStyle3.ShowTopLine = false;
            this.pnlClose.BorderRenderStyle = borderRenderStyle3;
            this.pnlClose.Controls.Add(this.btnClose);
            this.pnlClose.Dock = DockStyle.Bottom;
            this.pnlClose.Location = new Point(0, 537);
            this.pnlClose.Margin = new Padding(3, 5, 3, 5);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new Size(800, 63);
            this.pnlClose.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(310, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(180, 36);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = Color.White;
            borderRenderStyle4.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle4.LineWidth = 1F;
            borderRenderStyle4.ShowBottomLine = false;
            borderRenderStyle4.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = borderRenderStyle4;
            this.pnlContent.Controls.Add(this.rtbContent);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 83);
            this.pnlContent.Margin = new Padding(3, 5, 3, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new Padding(25, 0, 25, 0);
            this.pnlContent.Size = new Size(800, 454);
            this.pnlContent.TabIndex = 3;
            // 
            // rtbContent
            // 
            this.rtbContent.BackColor = Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.rtbContent.BorderStyle = BorderStyle.None;
            this.rtbContent.Dock = DockStyle.Fill;
            this.rtbContent.Location = new Point(25, 0);
            this.rtbContent.Name = "rtbContent";
            this.rtbContent.Size = new Size(750, 454);
            this.rtbContent.TabIndex = 0;
            this.rtbContent.Text = resources.GetString("rtbContent.Text");
            this.rtbContent.LinkClicked += new LinkClickedEventHandler(this.rtbContent_LinkClicked);
            // 
            // FrmPact
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(76)))), ((int)(((byte)(175)))));
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlClose);
            this.Controls.Add(this.pnlCaption);
            this.Controls.Add(this.pnlTitle);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "FrmPact";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmPact";
            this.Load += new EventHandler(this.FrmPact_Load);
            this.Paint += new PaintEventHandler(this.FrmPact_Paint);
            this.pnlTitle.ResumeLayout(false);
            this.pnlCaption.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
