/*
 * A row control for one tender project: title, buyer caption and name, tender method, quote
 * deadline and a details link. Init fills the labels and keeps the item. Clicking the link or the
 * title raises EnterBiddingDetails with that item.
 */
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary.Controller;
using WELRITEC.ProjectManager.NonTender.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.ListEx
{
    public class CtrlItem<T> : UserControl
    {
        public delegate void EnterBiddingDetailsHandle<T1>(T1 bulletin);
        /// <summary>
        /// Raised with the item last given to Init, or default(T) if Init never got a non-null
        /// item.
        /// </summary>
        public event EnterBiddingDetailsHandle<T> EnterBiddingDetails;

        private Label label15;
        private LabelRound btnLook;
        private Label lblEndTime;
        private PictureBox picAddress;
        private Label lblBuyersName;
        private PictureBox picType;
        private Label lblBuyersNameMemo;
        private Label lblType;
        private Label lblAddress;
        private Label lblBMText;
        private Panel panel1;
        private PictureBox picHY;
        private Label lblHY;
        private Panel pnlDetail;
        private PanelEx panelEx1;
        private Panel panel2;
        private Label lblBulletinName;
        private IContainer components = null;

        public CtrlItem()
        {
            InitializeComponent();
        }
        T t2 = default(T);
        public void Init(T t)
        {
            // A null item leaves the previous item and text in place. The item is read as
            // NonTenderTenderProjectPacks, so T is expected to be that type or derive from it.
            if (t != null)
            {
                t2 = t;
                var item = t as NonTenderTenderProjectPacks;
                this.lblBulletinName.Text = "【" + item.TenderName + "】";
                lblType.Text = TenderMethodInfoController.Instance.GetTenderMethodStr(item.TenderMethod);
                DateTime endDateTime = DateTime.MinValue;
                // A QuoteEndTime that fails to parse leaves the deadline blank.
                if (DateTime.TryParse(item.QuoteEndTime, out endDateTime))
                {
                    lblEndTime.Text = endDateTime.ToString("yyyy-MM-dd HH:mm");
                }
                else
                {
                    lblEndTime.Text = "";
                }
                this.lblBuyersName.Text = item.ProjectBuyersName;
                this.lblBuyersNameMemo.Text = item.BuyerMemo + ":";
            }
        }
        private void btnLook_Click(object sender, EventArgs e)
        {
            EnterBiddingDetails?.Invoke(t2);
        }

        private void CtrlBiddingItem_MouseEnter(object sender, EventArgs e)
        {
        }

        private void CtrlBiddingItem_MouseLeave(object sender, EventArgs e)
        {
        }

        public int Index { get; set; }

        private void lblBuyersNameMemo_SizeChanged(object sender, EventArgs e)
        {
            // The caption auto-sizes to its text. The name is placed 6 px after it, and the method
            // label 6 px after the name. With designer values (X 19, width 56, name width 456),
            // these are X 81 and X 543.
            lblBuyersName.Location = new Point(lblBuyersNameMemo.Location.X + lblBuyersNameMemo.Width + 6, lblBuyersName.Location.Y);
            lblType.Location = new Point(lblBuyersName.Location.X + lblBuyersName.Width + 6, lblType.Location.Y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking runs in reverse of add order: panel1 takes the right, panel2 the top, and
        /// pnlDetail fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle borderRenderStyle = new TBorderRenderStyle();
            this.label15 = new Label();
            this.btnLook = new LabelRound();
            this.lblEndTime = new Label();
            this.lblBuyersName = new Label();
            this.lblBuyersNameMemo = new Label();
            this.lblType = new Label();
            this.lblAddress = new Label();
            this.lblBMText = new Label();
            this.panel1 = new Panel();
            this.lblHY = new Label();
            this.pnlDetail = new Panel();
            this.picAddress = new PictureBox();
            this.picType = new PictureBox();
            this.picHY = new PictureBox();
            this.panelEx1 = new PanelEx();
            this.panel2 = new Panel();
            this.lblBulletinName = new Label();
            this.panel1.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            ((ISupportInitialize)(this.picAddress)).BeginInit();
            ((ISupportInitialize)(this.picType)).BeginInit();
            ((ISupportInitialize)(this.picHY)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label15.ForeColor = Color.FromArgb(96, 98, 102);
            this.label15.Location = new Point(-449, 52);
            this.label15.Name = "label15";
            this.label15.Size = new Size(56, 17);
            this.label15.TabIndex = 15;
            this.label15.Text = "招标人：";
            this.label15.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.label15.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // btnLook
            // 
            this.btnLook.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnLook.BorderColor = Color.Transparent;
            this.btnLook.Cursor = Cursors.Hand;
            this.btnLook.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnLook.ForeColor = Color.FromArgb(18, 67, 133);
            this.btnLook.Image = WELRITEC.FormBase.Properties.Resources.enter;
            this.btnLook.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnLook.Location = new Point(172, 26);
            this.btnLook.Name = "btnLook";
            this.btnLook.RoundeStyle = LabelRound.RoundStyle.All;
            this.btnLook.Size = new Size(74, 22);
            this.btnLook.TabIndex = 27;
            this.btnLook.Text = "查看详情";
            this.btnLook.TextAlign = ContentAlignment.MiddleRight;
            this.btnLook.Click += new EventHandler(this.btnLook_Click);
            this.btnLook.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.btnLook.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblEndTime.Location = new Point(14, 38);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new Size(109, 17);
            this.lblEndTime.TabIndex = 24;
            this.lblEndTime.Text = "2018-12-12 16:00";
            this.lblEndTime.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblEndTime.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblBuyersName
            // 
            this.lblBuyersName.AutoEllipsis = true;
            this.lblBuyersName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBuyersName.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblBuyersName.Location = new Point(76, 13);
            this.lblBuyersName.Name = "lblBuyersName";
            this.lblBuyersName.Size = new Size(456, 17);
            this.lblBuyersName.TabIndex = 16;
            this.lblBuyersName.Text = "示例采购单位";
            this.lblBuyersName.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblBuyersName.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblBuyersNameMemo
            // 
            this.lblBuyersNameMemo.AutoSize = true;
            this.lblBuyersNameMemo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBuyersNameMemo.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblBuyersNameMemo.Location = new Point(19, 13);
            this.lblBuyersNameMemo.Name = "lblBuyersNameMemo";
            this.lblBuyersNameMemo.Size = new Size(56, 17);
            this.lblBuyersNameMemo.TabIndex = 28;
            this.lblBuyersNameMemo.Text = "招标人：";
            this.lblBuyersNameMemo.SizeChanged += new EventHandler(this.lblBuyersNameMemo_SizeChanged);
            this.lblBuyersNameMemo.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblBuyersNameMemo.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblType
            // 
            this.lblType.AutoEllipsis = true;
            this.lblType.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblType.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblType.Location = new Point(319, 13);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(65, 17);
            this.lblType.TabIndex = 18;
            this.lblType.Text = "招标公告";
            this.lblType.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblType.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoEllipsis = true;
            this.lblAddress.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAddress.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblAddress.Location = new Point(608, 13);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(96, 17);
            this.lblAddress.TabIndex = 22;
            this.lblAddress.Text = "河南省";
            this.lblAddress.Visible = false;
            this.lblAddress.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblAddress.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblBMText
            // 
            this.lblBMText.AutoSize = true;
            this.lblBMText.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBMText.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblBMText.Location = new Point(14, 17);
            this.lblBMText.Name = "lblBMText";
            this.lblBMText.Size = new Size(92, 17);
            this.lblBMText.TabIndex = 23;
            this.lblBMText.Text = "报价截止时间：";
            this.lblBMText.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblBMText.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblBMText);
            this.panel1.Controls.Add(this.btnLook);
            this.panel1.Controls.Add(this.lblEndTime);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(806, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(267, 69);
            this.panel1.TabIndex = 29;
            this.panel1.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.panel1.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblHY
            // 
            this.lblHY.AutoEllipsis = true;
            this.lblHY.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblHY.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblHY.Location = new Point(423, 13);
            this.lblHY.Name = "lblHY";
            this.lblHY.Size = new Size(151, 17);
            this.lblHY.TabIndex = 20;
            this.lblHY.Text = "交通运输、仓储和邮政业";
            this.lblHY.Visible = false;
            this.lblHY.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblHY.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Controls.Add(this.picAddress);
            this.pnlDetail.Controls.Add(this.lblBuyersName);
            this.pnlDetail.Controls.Add(this.picType);
            this.pnlDetail.Controls.Add(this.lblBuyersNameMemo);
            this.pnlDetail.Controls.Add(this.lblType);
            this.pnlDetail.Controls.Add(this.lblAddress);
            this.pnlDetail.Controls.Add(this.picHY);
            this.pnlDetail.Controls.Add(this.lblHY);
            this.pnlDetail.Dock = DockStyle.Fill;
            this.pnlDetail.Location = new Point(0, 28);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new Size(806, 41);
            this.pnlDetail.TabIndex = 31;
            this.pnlDetail.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.pnlDetail.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // picAddress
            // 
            this.picAddress.Location = new Point(583, 9);
            this.picAddress.Name = "picAddress";
            this.picAddress.Size = new Size(24, 24);
            this.picAddress.TabIndex = 21;
            this.picAddress.TabStop = false;
            this.picAddress.Visible = false;
            this.picAddress.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.picAddress.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // picType
            // 
            this.picType.Location = new Point(294, 9);
            this.picType.Name = "picType";
            this.picType.Size = new Size(24, 24);
            this.picType.TabIndex = 17;
            this.picType.TabStop = false;
            this.picType.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.picType.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // picHY
            // 
            this.picHY.Location = new Point(397, 9);
            this.picHY.Name = "picHY";
            this.picHY.Size = new Size(24, 24);
            this.picHY.TabIndex = 19;
            this.picHY.TabStop = false;
            this.picHY.Visible = false;
            this.picHY.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.picHY.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // panelEx1
            // 
            borderRenderStyle.LineColor = Color.FromArgb(220, 223, 230);
            borderRenderStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            borderRenderStyle.LineWidth = 1F;
            borderRenderStyle.ShowLeftLine = false;
            borderRenderStyle.ShowRightLine = false;
            borderRenderStyle.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = borderRenderStyle;
            this.panelEx1.Controls.Add(this.pnlDetail);
            this.panelEx1.Controls.Add(this.panel2);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.label15);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new Padding(0, 0, 0, 1);
            this.panelEx1.Size = new Size(1073, 70);
            this.panelEx1.TabIndex = 15;
            this.panelEx1.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.panelEx1.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblBulletinName);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(10, 0, 0, 0);
            this.panel2.Size = new Size(806, 28);
            this.panel2.TabIndex = 30;
            this.panel2.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.panel2.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblBulletinName
            // 
            this.lblBulletinName.AutoEllipsis = true;
            this.lblBulletinName.Cursor = Cursors.Hand;
            this.lblBulletinName.Dock = DockStyle.Bottom;
            this.lblBulletinName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBulletinName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblBulletinName.Location = new Point(10, 5);
            this.lblBulletinName.Name = "lblBulletinName";
            this.lblBulletinName.Size = new Size(796, 23);
            this.lblBulletinName.TabIndex = 14;
            this.lblBulletinName.Text = "【示例项目名称】招标公告";
            this.lblBulletinName.TextAlign = ContentAlignment.BottomLeft;
            this.lblBulletinName.Click += new EventHandler(this.btnLook_Click);
            this.lblBulletinName.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblBulletinName.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // CtrlItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlItem";
            this.Size = new Size(1073, 70);
            this.MouseEnter += new EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.MouseLeave += new EventHandler(this.CtrlBiddingItem_MouseLeave);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            ((ISupportInitialize)(this.picAddress)).EndInit();
            ((ISupportInitialize)(this.picType)).EndInit();
            ((ISupportInitialize)(this.picHY)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
