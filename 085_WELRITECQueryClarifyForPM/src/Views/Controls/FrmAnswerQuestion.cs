/*
 * Shows the attachment files of one clarify addendum in a borderless window and records that the
 * addendum has been viewed. The constructor stores the addendum and stretches the form to the
 * height of its screen's working area. On Load the form may translate its labels, shows a loading
 * panel, adds a file viewer to the main panel and then hides the loading panel. It then asks
 * ProjectController to set the read status. The top bar drags the window through Win32 messages,
 * and the close picture may raise setCtrlClarifySuspectItemStatus before closing.
 */
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using WELRITEC.QueryClarifyService.Model;
using System;
using System.ComponentModel;
using Comm.Controls.VCL;
using Comm.Library.Log;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using System.Drawing;
using FormController = WELRITEC.FormBase.Controller.FormController;

namespace WELRITEC.QueryClarifyForPM.Views.Controls
{
    public class FrmAnswerQuestion : Form
    {
        public int _PageCount = 0;

        /// <summary>
        /// Passed to the viewer's InitC during Load, so it must be set before the form loads to
        /// have any effect.
        /// </summary>
        public bool needDownload = true;

        public string pdfFilePath;

        /// <summary>
        /// Set once in the constructor and read by Load and the close handler; a null addendum
        /// would throw in either of them.
        /// </summary>
        private WELRITEC.QueryClarifyService.Model.ClarifyAddendum _ClarifyAddendum;

        public static EventHandler RefSuspected;

        /// <summary>
        /// Raised only from picClose_Click, and only when a handler is attached, with the pairs
        /// ("00","01") or ("01","01").
        /// </summary>
        public event SetCtrlClarifySuspectItemStatus setCtrlClarifySuspectItemStatus;

        public delegate void SetCtrlClarifySuspectItemStatus(string answerType, string symbol);

        public const int WM_SYSCOMMAND = 274;

        public const int SC_MOVE = 61456;

        public const int HTCAPTION = 2;

        private IContainer components = null;

        private PanelEx pnlBackground;

        private PanelEx pnlShowMain;

        private PanelEx pnlAttachments;

        private FlowLayoutPanel flpAttachments;

        private PanelEx pnlAttachmentTitle;

        private PanelEx pnlNoData;

        private PictureBox picNoData;

        private Label lblNoData;

        private PanelRound pnlFormLoading;

        private Label label3;

        private PictureBox pictureBox3;

        private Label lblLoading;

        private PanelEx panelEx2;

        private PictureBox picClose;

        private Label lblTitel;

        private PanelEx panelEx5;

        private Label label6;

        private Label lblAttachmentTitle;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public FrmAnswerQuestion(ClarifyAddendum clarifyAddendum)
        {
            this.InitializeComponent();
            this._ClarifyAddendum = clarifyAddendum;
            // Uses the working area of the screen that holds the form; Y is then pinned to 0 so
            // the full-height window starts at the top, while X is kept.
            base.Height = Screen.GetWorkingArea(this).Height;
            base.Location = new Point(base.Location.X, 0);
        }

        private void CtrlLookClarify_Load(object sender, EventArgs e)
        {
            if (QueryClarifyForPM.Common.Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                this.InitializeLanguage();
            }
            this.FormLoading();
            // The loading panel is hidden inside this delegate, after the viewer has been added,
            // so it stays visible until the viewer is in place.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                CtrlShowFileAndAttachment ctrlShowFileAndAttachment = new CtrlShowFileAndAttachment();
                ctrlShowFileAndAttachment.InitC(this._ClarifyAddendum.ClarifyattachmentFileList, "01", this.needDownload);
                ctrlShowFileAndAttachment.Dock = DockStyle.Fill;
                ctrlShowFileAndAttachment.BringToFront();
                this.pnlShowMain.Controls.Add(ctrlShowFileAndAttachment);
                this.pnlFormLoading.Visible = false;
            }));
            // Runs whatever the viewer setup does; a failure is only logged, and the form still
            // opens.
            string lInfo = "";
            WELRITEC.CommonMessage.MessageInfo messageInfo = new WELRITEC.CommonMessage.MessageInfo();
            if (!WELRITEC.QueryClarifyForPM.Controllers.ProjectController.Instance.SetClarifyAddendumReadStatus(this._ClarifyAddendum.Id, ref lInfo, ref messageInfo))
            {
                LogHelper.WriteLog("修改补遗查看状态失败！" + lInfo);
            }
        }

        private void InitializeLanguage()
        {
            this.lblNoData.Text = WELRITEC.QueryClarifyForPM.Common.Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_lblNoData", this.lblNoData.Text);
            this.lblLoading.Text = WELRITEC.QueryClarifyForPM.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlChoosePackInfo_lblLoading", this.lblLoading.Text);
            this.lblTitel.Text = WELRITEC.QueryClarifyForPM.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlChoosePackInfo_lblTitel", this.lblTitel.Text);
        }

        private void FormLoading()
        {
            // Invoke needs a window handle, so before the handle exists nothing is shown.
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(delegate
                {
                    this.pnlFormLoading.Visible = true;
                    this.pnlFormLoading.BringToFront();
                    // Centres the panel over pnlShowMain; with the designer sizes 932x610 and
                    // 205x48 this gives (363, 281).
                    this.pnlFormLoading.Location = new Point((this.pnlShowMain.Width - this.pnlFormLoading.Width) / 2, (this.pnlShowMain.Height - this.pnlFormLoading.Height) / 2);
                }));
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Frees the mouse from the panel so the system move loop can take it over.
            FrmAnswerQuestion.ReleaseCapture();
            // SC_MOVE + HTCAPTION = 61458 asks Windows to move the window as if its caption were
            // dragged, because the form has no border.
            FrmAnswerQuestion.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // Only clarifyType "00" (checked with ReadStatus) and "01" (checked with
            // ReceiptStatus) can raise the event; any other type just closes.
            if (this._ClarifyAddendum.clarifyType == "00")
            {
                if (this._ClarifyAddendum.ReadStatus == "00")
                {
                    if (this.setCtrlClarifySuspectItemStatus != null)
                    {
                        this.setCtrlClarifySuspectItemStatus("00", "01");
                    }
                }
            }
            else
            {
                if (this._ClarifyAddendum.clarifyType == "01")
                {
                    if (this._ClarifyAddendum.ReceiptStatus == "00")
                    {
                        if (this.setCtrlClarifySuspectItemStatus != null)
                        {
                            this.setCtrlClarifySuspectItemStatus("01", "01");
                        }
                    }
                }
            }
            // Runs on every path, so the form closes whether or not the event fired.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the title bar docked to the top with the drag and close handlers, the
        /// main panel filling the rest, and the hidden loading, no-data and attachment panels.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAnswerQuestion));
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            this.pnlBackground = new PanelEx();
            this.pnlNoData = new PanelEx();
            this.picNoData = new PictureBox();
            this.lblNoData = new Label();
            this.pnlFormLoading = new PanelRound();
            this.label3 = new Label();
            this.pictureBox3 = new PictureBox();
            this.lblLoading = new Label();
            this.pnlShowMain = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.picClose = new PictureBox();
            this.lblTitel = new Label();
            this.pnlAttachments = new PanelEx();
            this.flpAttachments = new FlowLayoutPanel();
            this.pnlAttachmentTitle = new PanelEx();
            this.panelEx5 = new PanelEx();
            this.label6 = new Label();
            this.lblAttachmentTitle = new Label();
            this.pnlBackground.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((ISupportInitialize)this.picNoData).BeginInit();
            this.pnlFormLoading.SuspendLayout();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            this.panelEx2.SuspendLayout();
            ((ISupportInitialize)this.picClose).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlNoData);
            this.pnlBackground.Controls.Add(this.pnlFormLoading);
            this.pnlBackground.Controls.Add(this.pnlShowMain);
            this.pnlBackground.Controls.Add(this.panelEx2);
            this.pnlBackground.Controls.Add(this.pnlAttachments);
            this.pnlBackground.Dock = DockStyle.Fill;
            this.pnlBackground.Location = new Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new Size(934, 652);
            this.pnlBackground.TabIndex = 6;
            // 
            // pnlNoData
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new Point(375, 292);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new Size(200, 100);
            this.pnlNoData.TabIndex = 102;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = WELRITEC.QueryClarifyForPM.Properties.Resources.NoData;
            this.picNoData.Location = new Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = Color.White;
            this.pnlFormLoading.BorderColor = Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.lblLoading);
            this.pnlFormLoading.Location = new Point(373, 296);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new Padding(0);
            this.pnlFormLoading.Size = new Size(205, 48);
            this.pnlFormLoading.TabIndex = 109;
            this.pnlFormLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Cursor = Cursors.Hand;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(105, 63);
            this.label3.Name = "label3";
            this.label3.Size = new Size(69, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "重新加载";
            this.label3.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.Image = WELRITEC.QueryClarifyForPM.Properties.Resources.loading;
            this.pictureBox3.Location = new Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(32, 32);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoEllipsis = true;
            this.lblLoading.BackColor = Color.Transparent;
            this.lblLoading.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = Color.White;
            this.lblLoading.Location = new Point(49, 15);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(153, 20);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "加载数据中...";
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlShowMain.Dock = DockStyle.Fill;
            this.pnlShowMain.Location = new Point(0, 30);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new Size(932, 610);
            this.pnlShowMain.TabIndex = 105;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = Color.FromArgb(18, 67, 133);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.picClose);
            this.panelEx2.Controls.Add(this.lblTitel);
            this.panelEx2.Dock = DockStyle.Top;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(932, 30);
            this.panelEx2.TabIndex = 7;
            this.panelEx2.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Image = (Image)resources.GetObject("picClose.Image");
            this.picClose.Location = new Point(907, 1);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.BackColor = Color.Transparent;
            this.lblTitel.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitel.ForeColor = Color.White;
            this.lblTitel.Location = new Point(12, 6);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new Size(65, 20);
            this.lblTitel.TabIndex = 2;
            this.lblTitel.Text = "查看答疑";
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = Color.White;
            tBorderRenderStyle5.LineColor = Color.FromArgb(228, 228, 228);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Dock = DockStyle.Bottom;
            this.pnlAttachments.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlAttachments.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlAttachments.Location = new Point(0, 640);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Padding = new Padding(0, 1, 0, 0);
            this.pnlAttachments.Size = new Size(932, 10);
            this.pnlAttachments.TabIndex = 3;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.AutoScroll = true;
            this.flpAttachments.BackColor = Color.White;
            this.flpAttachments.Dock = DockStyle.Fill;
            this.flpAttachments.Location = new Point(100, 1);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Size = new Size(832, 9);
            this.flpAttachments.TabIndex = 5;
            this.flpAttachments.Visible = false;
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = Color.FromArgb(226, 236, 245);
            tBorderRenderStyle6.LineColor = Color.FromArgb(241, 241, 241);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAttachmentTitle.Controls.Add(this.panelEx5);
            this.pnlAttachmentTitle.Dock = DockStyle.Left;
            this.pnlAttachmentTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlAttachmentTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlAttachmentTitle.Location = new Point(0, 1);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new Size(100, 9);
            this.pnlAttachmentTitle.TabIndex = 2;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = Color.FromArgb(226, 236, 245);
            tBorderRenderStyle7.LineColor = Color.FromArgb(241, 241, 241);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx5.Controls.Add(this.label6);
            this.panelEx5.Controls.Add(this.lblAttachmentTitle);
            this.panelEx5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx5.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx5.Location = new Point(2, 10);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new Padding(0, 5, 0, 5);
            this.panelEx5.Size = new Size(96, 28);
            this.panelEx5.TabIndex = 112;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Right;
            this.label6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label6.ForeColor = Color.FromArgb(51, 51, 51);
            this.label6.Image = WELRITEC.QueryClarifyForPM.Properties.Resources.Attachment;
            this.label6.Location = new Point(-6, 5);
            this.label6.Name = "label6";
            this.label6.Size = new Size(17, 19);
            this.label6.TabIndex = 0;
            this.label6.Tag = " ";
            this.label6.Text = "  ";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.AutoSize = true;
            this.lblAttachmentTitle.Dock = DockStyle.Right;
            this.lblAttachmentTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblAttachmentTitle.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new Point(11, 5);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new Size(85, 19);
            this.lblAttachmentTitle.TabIndex = 2;
            this.lblAttachmentTitle.Text = "附件(10个)：";
            this.lblAttachmentTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FrmAnswerQuestion
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(934, 652);
            this.Controls.Add(this.pnlBackground);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FrmAnswerQuestion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.CtrlLookClarify_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((ISupportInitialize)this.picNoData).EndInit();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((ISupportInitialize)this.picClose).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
