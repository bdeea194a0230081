/*
 * Builds one 965×70 list row: a white panel with only a bottom gray border, an icon, a title, a
 * hidden status tag, right-docked subtitle and time labels, and a right-to-left strip holding two
 * stage controls.
 */
using Comm.Controls.VCL;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService.Model;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.Controls
{
    public class CtrlBidOpeningItem : UserControl
    {
        /// <summary>
        /// Public, so code outside the class can set these texts and show pnlBidStatus and
        /// lblSubTitle, which start hidden.
        /// </summary>
        public PanelEx pnlTop;
        public Panel pnlBidStatus;
        public LabelRound lblBidTip;
        public Label lbTime;
        public Label lblSubTitle;
        public Label lblTitle;
        public FlowLayoutPanel pnlAction;

        private Panel pnlIndicate;

        private PictureBox pictureBox1;
        private CtrlStageBidOpening ctrlStageBidOpening1;
        private CtrlStageBidOpening ctrlStageBidOpening2;

        private IContainer components = null;
  
        public CtrlBidOpeningItem()
        {
            InitializeComponent();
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
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            this.pnlTop = new PanelEx();
            this.pnlBidStatus = new Panel();
            this.lblBidTip = new LabelRound();
            this.lbTime = new Label();
            this.lblSubTitle = new Label();
            this.lblTitle = new Label();
            this.pnlIndicate = new Panel();
            this.pictureBox1 = new PictureBox();
            this.pnlAction = new FlowLayoutPanel();
            this.ctrlStageBidOpening1 = new CtrlStageBidOpening();
            this.ctrlStageBidOpening2 = new CtrlStageBidOpening();
            this.pnlTop.SuspendLayout();
            this.pnlBidStatus.SuspendLayout();
            this.pnlIndicate.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.White;
            tBorderRenderStyle1.LineColor = Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTop.Controls.Add(this.pnlBidStatus);
            this.pnlTop.Controls.Add(this.lbTime);
            this.pnlTop.Controls.Add(this.lblSubTitle);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.pnlIndicate);
            this.pnlTop.Controls.Add(this.pnlAction);
            this.pnlTop.Dock = DockStyle.Fill;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new Padding(0, 0, 0, 1);
            this.pnlTop.Size = new Size(965, 70);
            this.pnlTop.TabIndex = 3;
            // 
            // pnlBidStatus
            // 
            this.pnlBidStatus.AutoSize = true;
            this.pnlBidStatus.Controls.Add(this.lblBidTip);
            this.pnlBidStatus.Dock = DockStyle.Left;
            this.pnlBidStatus.Location = new Point(72, 0);
            this.pnlBidStatus.Name = "pnlBidStatus";
            this.pnlBidStatus.Padding = new Padding(0, 10, 0, 0);
            this.pnlBidStatus.Size = new Size(57, 69);
            this.pnlBidStatus.TabIndex = 5;
            this.pnlBidStatus.Visible = false;
            // 
            // lblBidTip
            // 
            this.lblBidTip.AutoSize = true;
            this.lblBidTip.BorderColor = Color.Green;
            this.lblBidTip.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBidTip.ForeColor = Color.Green;
            this.lblBidTip.Location = new Point(5, 22);
            this.lblBidTip.Name = "lblBidTip";
            this.lblBidTip.Padding = new Padding(4, 5, 4, 5);
            this.lblBidTip.Radius = 3;
            this.lblBidTip.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblBidTip.Size = new Size(49, 22);
            this.lblBidTip.TabIndex = 2;
            this.lblBidTip.Text = "已投标";
            this.lblBidTip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbTime
            // 
            this.lbTime.AutoEllipsis = true;
            this.lbTime.AutoSize = true;
            this.lbTime.Dock = DockStyle.Right;
            this.lbTime.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lbTime.Location = new Point(412, 0);
            this.lbTime.Margin = new Padding(3, 15, 3, 0);
            this.lbTime.Name = "lbTime";
            this.lbTime.Padding = new Padding(0, 10, 0, 0);
            this.lbTime.Size = new Size(0, 30);
            this.lbTime.TabIndex = 1;
            this.lbTime.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoEllipsis = true;
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.Dock = DockStyle.Right;
            this.lblSubTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSubTitle.Location = new Point(412, 0);
            this.lblSubTitle.Margin = new Padding(3, 15, 3, 0);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Padding = new Padding(5, 10, 0, 0);
            this.lblSubTitle.Size = new Size(18, 30);
            this.lblSubTitle.TabIndex = 0;
            this.lblSubTitle.Text = " ";
            this.lblSubTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSubTitle.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = DockStyle.Left;
            this.lblTitle.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.Location = new Point(35, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(0, 22, 0, 0);
            this.lblTitle.Size = new Size(37, 42);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlIndicate
            // 
            this.pnlIndicate.Controls.Add(this.pictureBox1);
            this.pnlIndicate.Dock = DockStyle.Left;
            this.pnlIndicate.Location = new Point(0, 0);
            this.pnlIndicate.Name = "pnlIndicate";
            this.pnlIndicate.Size = new Size(35, 69);
            this.pnlIndicate.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.box_48_gray;
            this.pictureBox1.Location = new Point(1, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // pnlAction
            // 
            this.pnlAction.AutoSize = true;
            this.pnlAction.Controls.Add(this.ctrlStageBidOpening1);
            this.pnlAction.Controls.Add(this.ctrlStageBidOpening2);
            this.pnlAction.Dock = DockStyle.Right;
            this.pnlAction.FlowDirection = FlowDirection.RightToLeft;
            this.pnlAction.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlAction.Location = new Point(430, 0);
            this.pnlAction.Margin = new Padding(0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Padding = new Padding(0, 0, 5, 0);
            this.pnlAction.Size = new Size(535, 69);
            this.pnlAction.TabIndex = 1;
            this.pnlAction.WrapContents = false;
            // 
            // ctrlStageBidOpening1
            // 
            this.ctrlStageBidOpening1.BackColor = Color.Transparent;
            this.ctrlStageBidOpening1.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStageBidOpening1.Location = new Point(265, 0);
            this.ctrlStageBidOpening1.Margin = new Padding(0);
            this.ctrlStageBidOpening1.Name = "ctrlStageBidOpening1";
            this.ctrlStageBidOpening1.Padding = new Padding(3, 2, 3, 3);
            this.ctrlStageBidOpening1.Size = new Size(265, 70);
            this.ctrlStageBidOpening1.TabIndex = 0;
            // 
            // ctrlStageBidOpening2
            // 
            this.ctrlStageBidOpening2.BackColor = Color.Transparent;
            this.ctrlStageBidOpening2.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlStageBidOpening2.Location = new Point(0, 0);
            this.ctrlStageBidOpening2.Margin = new Padding(0);
            this.ctrlStageBidOpening2.Name = "ctrlStageBidOpening2";
            this.ctrlStageBidOpening2.Padding = new Padding(3, 2, 3, 3);
            this.ctrlStageBidOpening2.Size = new Size(265, 70);
            this.ctrlStageBidOpening2.TabIndex = 1;
            // 
            // CtrlBidOpeningItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlTop);
            this.Name = "CtrlBidOpeningItem";
            this.Size = new Size(965, 70);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBidStatus.ResumeLayout(false);
            this.pnlBidStatus.PerformLayout();
            this.pnlIndicate.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
