/*
 * Shows a borderless modal dialog with a message, one confirm button and a close picture. Clicking
 * the button returns Yes and clicking the picture returns No. Show builds the form, fills in the
 * message and button text, wires up both clicks, shows the form modally and disposes it
 * afterwards. Dragging the title label moves the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Comm.Controls.VCL;

namespace WELRITEC.BiddingToNegotiation
{
    public class FrmRefuseMessage : Form
    {
        private PanelEx pnlTitle;
        private Label lblTitle;
        private PanelEx pnlClose;
        private Button btnConfirm;
        private PanelEx pnlCaption;
        private PictureBox picClose;
        private Label lblMessage;

        private IContainer components = null;

        public FrmRefuseMessage()
        {
            InitializeComponent();
            lblTitle.MouseDown += lblTitle_MouseDown;
        }

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Assigning DialogResult in either click handler ends ShowDialog. The finally block
        /// disposes the form even if ShowDialog throws.
        /// </summary>
        public static DialogResult Show(string text, string btnConfirmStr )
        {
            FrmRefuseMessage form = new FrmRefuseMessage();
            form.lblMessage.Text = text;
            form.btnConfirm.Text = btnConfirmStr;
            form.btnConfirm.Click += (s, e) =>
            {
                form.DialogResult = DialogResult.Yes;
            };
            form.picClose.Click += (s, e) =>
            {
                form.DialogResult = DialogResult.No;
            };
            try
            {
                return form.ShowDialog();
            }
            finally
            {
                form.Dispose();
            }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Capture is released first so the label stops holding the mouse. SC_MOVE + HTCAPTION
            // gives 0xF012, which makes Windows drag the borderless form as if by its caption.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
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
            TBorderRenderStyle titleBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle closeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle captionBorderStyle = new TBorderRenderStyle();
            this.pnlTitle = new PanelEx();
            this.picClose = new PictureBox();
            this.lblTitle = new Label();
            this.pnlClose = new PanelEx();
            this.btnConfirm = new Button();
            this.pnlCaption = new PanelEx();
            this.lblMessage = new Label();
            this.pnlTitle.SuspendLayout();
            ((ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlClose.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.FromArgb(12, 76, 175);
            titleBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            titleBorderStyle.LineWidth = 1F;
            titleBorderStyle.ShowBottomLine = false;
            titleBorderStyle.ShowLeftLine = false;
            titleBorderStyle.ShowRightLine = false;
            this.pnlTitle.BorderRenderStyle = titleBorderStyle;
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(1, 1);
            this.pnlTitle.Margin = new Padding(3, 5, 3, 5);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(489, 30);
            this.pnlTitle.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Image = global::WELRITEC.BiddingToNegotiation.Properties.Resources.CtrlTenderTurnNego02;
            this.picClose.Location = new Point(459, 2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(25, 24);
            this.picClose.SizeMode = PictureBoxSizeMode.Zoom;
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(489, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "拒绝变更提示";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlClose
            // 
            this.pnlClose.BackColor = Color.White;
            closeBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            closeBorderStyle.LineWidth = 1F;
            closeBorderStyle.ShowTopLine = false;
            this.pnlClose.BorderRenderStyle = closeBorderStyle;
            this.pnlClose.Controls.Add(this.btnConfirm);
            this.pnlClose.Dock = DockStyle.Bottom;
            this.pnlClose.Location = new Point(1, 207);
            this.pnlClose.Margin = new Padding(3, 5, 3, 5);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new Size(489, 63);
            this.pnlClose.TabIndex = 2;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = Color.White;
            this.btnConfirm.FlatAppearance.BorderColor = Color.Gray;
            this.btnConfirm.FlatStyle = FlatStyle.Flat;
            this.btnConfirm.ForeColor = Color.FromArgb(58, 58, 58);
            this.btnConfirm.Location = new Point(178, 14);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(125, 36);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "拒绝参与并撤标";
            this.btnConfirm.UseVisualStyleBackColor = false;
            // 
            // pnlCaption
            // 
            this.pnlCaption.BackColor = Color.White;
            captionBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            captionBorderStyle.LineWidth = 1F;
            this.pnlCaption.BorderRenderStyle = captionBorderStyle;
            this.pnlCaption.Controls.Add(this.lblMessage);
            this.pnlCaption.Controls.Add(this.pnlTitle);
            this.pnlCaption.Controls.Add(this.pnlClose);
            this.pnlCaption.Dock = DockStyle.Fill;
            this.pnlCaption.Location = new Point(0, 0);
            this.pnlCaption.Margin = new Padding(3, 5, 3, 5);
            this.pnlCaption.Name = "pnlCaption";
            this.pnlCaption.Padding = new Padding(1);
            this.pnlCaption.Size = new Size(491, 271);
            this.pnlCaption.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = Color.Black;
            this.lblMessage.Location = new Point(10, 36);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(468, 134);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "     您若拒绝采购方式转换，系统将自动撤标，您的投标文件会被撤回，不再参与后续环节。此操作代表贵单位的最终决定，请谨慎选择。";
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FrmRefuseMessage
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(491, 271);
            this.Controls.Add(this.pnlCaption);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "FrmRefuseMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmPact";
            this.pnlTitle.ResumeLayout(false);
            ((ISupportInitialize)(this.picClose)).EndInit();
            this.pnlClose.ResumeLayout(false);
            this.pnlCaption.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
