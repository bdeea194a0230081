/*
 * A WinForms row for one bid document pack, showing its name, its price with unit, and either a
 * selection checkbox or a status label chosen from the pack's pay status and price. The owner
 * creates the row and then calls Init with a PackInfo; the constructor first calls the
 * controller's FreeDocumentWriteContactInformation, and Init's free-price branch reads the
 * controller's freeDocumentWriteContactInformation field. User checkbox clicks are passed on
 * through checkedChanged, and clicks on the name go through EnterBiddingDocumentDetails.
 * AddCartState, BuyOverState and CheckedItem let the owner change the row later.
 */
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using System;
using System.Windows.Forms;
using WELRITEC.FormBase.Controller;
using WELRITEC.BiddingDocumentsService.Model;
using System.Drawing;

namespace WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForAnnouncement
{
    public class CtrlBidItem : UserControl
    {
        /// <summary>
        /// Raised only from the checkbox's Click handler, with this row as sender, so setting
        /// Checked in code (as CheckedItem does) does not raise it.
        /// </summary>
        public EventHandler checkedChanged;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private Comm.Controls.VCL.PanelEx pnlMain;
        public System.Windows.Forms.CheckBox cbSelect;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblName;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label lblPayState;
        private Comm.Controls.VCL.PanelEx pnlAddOver;
        /// <summary>
        /// 招标文件
        /// </summary>
        public BiddingDocument _biddingDocument = null;
        /// <summary>
        /// 文件包相关信息
        /// </summary>
        public PackInfo _packInfo = null;
        public string _isCanForward = "";
        private System.ComponentModel.IContainer components = null;

        public delegate void EnterBiddingDocumentDetailsHandle(BroadcastMsgForPM msg);
        public event EnterBiddingDocumentDetailsHandle EnterBiddingDocumentDetails;
        
        public CtrlBidItem()
		{
			this.InitializeComponent();
            //初始化自由文件需要填写联系人信息
            BiddingDocumentController.Instance.FreeDocumentWriteContactInformation();
		}

        public void Init(PackInfo packInfo)
        {
            _packInfo = packInfo;
            this.lblName.Text = packInfo.PackName;

            // An empty or zero price is rewritten on the caller's PackInfo, so "0.00" becomes "0"
            // and every later test against "0" treats the pack as free; text that is not a number
            // makes Convert.ToDecimal throw.
            if (packInfo.PackPrice == null || packInfo.PackPrice == "" || Convert.ToDecimal(packInfo.PackPrice) == decimal.Zero)
            {
                packInfo.PackPrice = "0";
            }
            this.lblPrice.Text = packInfo.PackPrice+BiddingDocumentInfoV2.Common.Consts.PriceUnitStr(packInfo.BidPriceUnit);
            // Right-aligns the AutoSize price label inside pnlMain, e.g. a panel 245 wide and a
            // label 40 wide give X = 205.
            this.lblPrice.Location = new Point(this.pnlMain.Width - this.lblPrice.Width, this.lblPrice.Location.Y);

            // A status with a nonzero price other than 00 to 03 matches no branch and leaves the
            // row as it was, with pnlLeft and pnlAddOver hidden on a fresh control.
            if (packInfo.PayStatus == "00" && packInfo.PackPrice != "0")
            {
                this.cbSelect.Checked = false;
                this.cbSelect.Enabled = true;
                this.pnlAddOver.Visible = false;
                this.cbSelect.Visible = true;
                this.pnlLeft.Visible = true;
                this.lblPrice.ForeColor = Color.FromArgb(18, 67, 133);
            }
            else if (packInfo.PayStatus == "01" && packInfo.PackPrice != "0")
            {
                // Status 01 changes the row only when the shopping-cart setting is on; with it off
                // the row keeps its earlier or designer state.
                if (BiddingDocumentController.Instance.GetAppSettingsHasShoppingCart())
                {
                    this.cbSelect.Checked = false;
                    this.cbSelect.Enabled = true;
                    this.cbSelect.Visible = true;
                    this.lblPayState.Text = BiddingDocumentInfoV2.Common.Consts.GetLangHelperInstance().GetValueByKey("", "已加入购物车");
                    this.pnlAddOver.Visible = true;
                    this.pnlLeft.Visible = true;
                    this.lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
                }
            }
            else if (packInfo.PayStatus == "02" && packInfo.PackPrice != "0")
            {
                // Ordered (02) and bought (03) rows hide the whole checkbox column and show only
                // the status text in grey.
                this.cbSelect.Checked = false;
                this.cbSelect.Enabled = false;
                this.cbSelect.Visible = false;
                this.lblPayState.Text = BiddingDocumentInfoV2.Common.Consts.GetLangHelperInstance().GetValueByKey("", "已生成订单");
                this.pnlLeft.Visible=false;
                this.pnlAddOver.Visible = true;
                this.lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
            }
            else if (packInfo.PayStatus == "03" && packInfo.PackPrice != "0")
            {
                this.cbSelect.Checked = false;
                this.cbSelect.Enabled = false;
                this.cbSelect.Visible = false;
                this.lblPayState.Text = BiddingDocumentInfoV2.Common.Consts.GetLangHelperInstance().GetValueByKey("", "已购买");
                this.pnlLeft.Visible = false;
                this.pnlAddOver.Visible = true;
                this.lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
            }
            else if (packInfo.PackPrice == "0")
            {
                this.cbSelect.Checked = false;
                this.cbSelect.Enabled = true;
                this.cbSelect.Visible = true;
                // When this setting is "01", a free pack is selectable like a paid one unless
                // FreeDocumentPricePayStatus "01" marks it as already bought; any other value just
                // shows the free label with no checkbox.
                if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                {
                    this.pnlLeft.Visible = true;
                    if (!String.IsNullOrEmpty(packInfo.FreeDocumentPricePayStatus) && packInfo.FreeDocumentPricePayStatus == "01")
                    {
                        this.cbSelect.Checked = false;
                        this.cbSelect.Enabled = false;
                        this.cbSelect.Visible = false;
                        this.lblPayState.Text = BiddingDocumentInfoV2.Common.Consts.GetLangHelperInstance().GetValueByKey("", "已购买");
                        this.pnlLeft.Visible = false;
                        this.pnlAddOver.Visible = true;
                        this.lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
                    }
                    else
                    {
                        this.cbSelect.Checked = false;
                        this.cbSelect.Enabled = true;
                        this.pnlAddOver.Visible = false;
                        this.cbSelect.Visible = true;
                        this.pnlLeft.Visible = true;
                        this.lblPrice.ForeColor = Color.FromArgb(18, 67, 133);
                    }
                }
                else
                {
                    this.lblPayState.Text = BiddingDocumentInfoV2.Common.Consts.GetLangHelperInstance().GetValueByKey("", "免费");
                    this.pnlLeft.Visible = false;
                    this.pnlAddOver.Visible = true;
                    this.lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
                }
            }

            // Removing before adding leaves exactly one handler when Init runs more than once on
            // the same row.
            this.pnlMain.SizeChanged -= new EventHandler(pnlMain_SizeChanged);
            this.pnlMain.SizeChanged += new EventHandler(pnlMain_SizeChanged);
        }

        /// <summary>
        /// Does not set lblPayState, so the overlay shows whatever text was last set, which is
        /// empty on a row that never got one.
        /// </summary>
        public void AddCartState()
        {
            this.cbSelect.Checked = true;
            this.cbSelect.Enabled = true;
            this.pnlAddOver.Visible = true;
            this.lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
        }

        /// <summary>
        /// The checkbox ends up checked and disabled, so later CheckedItem calls leave it
        /// unchanged.
        /// </summary>
        public void BuyOverState()
        {
            this.cbSelect.Checked = true;
            this.cbSelect.Enabled = false;
            this.pnlAddOver.Visible = true;
            this.lblPayState.Text = BiddingDocumentInfoV2.Common.Consts.GetLangHelperInstance().GetValueByKey("", "已购买");
            this.lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
        }

        /// <summary>
        /// True for rows marked in cart, ordered, bought or free by Init or by AddCartState or
        /// BuyOverState.
        /// </summary>
        public bool PnlAddOverState()
        {
            return this.pnlAddOver.Visible;
        }

        internal void CheckedItem(bool isCheck)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Disabled checkboxes are skipped, so selecting every row leaves bought and
                // ordered rows untouched.
                if (this.cbSelect.Enabled)
                {
                    this.cbSelect.Checked = isCheck;
                }
            });
        }

        public bool CheckedState()
        {
            return this.cbSelect.Checked;
        }

        private void lblName_Click(object sender, EventArgs e)
        {
            // Uses the control's Name as the message Extras, so the owner must set Name before a
            // click can do anything.
            if (!String.IsNullOrEmpty(this.Name))
            {
                // Nothing is sent unless a member with a login account is present.
                if (Common.Consts.MeberShip != null && Common.Consts.MeberShip.LoginAccount != null)
                {
                    BroadcastMsgForPM msg = new BroadcastMsgForPM();
                    msg.AccepterName = "BiddingDocumentInfo";
                    msg.Extras = this.Name;
                    msg.Data = "enterbiddingdocumentdetails";
                    if (EnterBiddingDocumentDetails != null)
                    {
                        this.EnterBiddingDocumentDetails(msg);
                    }
          
                }
            }
        }

        private void pnlMain_SizeChanged(Object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // The name takes the space left of the price minus a 6 pixel gap, e.g. 245 - 40 -
                // 6 = 199; AutoEllipsis shortens longer names.
                this.lblName.Width = this.pnlMain.Width - this.lblPrice.Width - 6;
            });

        
        }

        private void cbSelect_Click(object sender, EventArgs e)
        {
            if (checkedChanged != null)
            {
                this.checkedChanged(this, new EventArgs());
            }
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
        /// pnlLeft and pnlAddOver start hidden until Init shows them. The docked children are added
        /// fill panel first, so pnlLeft and pnlAddOver claim the left and right edges and panelEx2
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle pnlLeftBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlMainBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlAddOverBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle panelEx2BorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.cbSelect = new System.Windows.Forms.CheckBox();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlAddOver = new Comm.Controls.VCL.PanelEx();
            this.lblPayState = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlLeft.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlAddOver.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            pnlLeftBorderStyle.LineWidth = 1F;
            pnlLeftBorderStyle.ShowBottomLine = false;
            pnlLeftBorderStyle.ShowLeftLine = false;
            pnlLeftBorderStyle.ShowRightLine = false;
            pnlLeftBorderStyle.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = pnlLeftBorderStyle;
            this.pnlLeft.Controls.Add(this.cbSelect);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(1, 1);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(31, 47);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.Visible = false;
            // 
            // cbSelect
            // 
            this.cbSelect.AutoSize = true;
            this.cbSelect.Location = new System.Drawing.Point(8, 16);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(15, 14);
            this.cbSelect.TabIndex = 0;
            this.cbSelect.UseVisualStyleBackColor = true;
            this.cbSelect.Click += new System.EventHandler(this.cbSelect_Click);
            // 
            // pnlMain
            // 
            pnlMainBorderStyle.LineWidth = 1F;
            pnlMainBorderStyle.ShowBottomLine = false;
            pnlMainBorderStyle.ShowLeftLine = false;
            pnlMainBorderStyle.ShowRightLine = false;
            pnlMainBorderStyle.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = pnlMainBorderStyle;
            this.pnlMain.Controls.Add(this.lblPrice);
            this.pnlMain.Controls.Add(this.lblName);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(245, 47);
            this.pnlMain.TabIndex = 0;
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblPrice.Location = new System.Drawing.Point(181, 13);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(0, 20);
            this.lblPrice.TabIndex = 1;
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(3, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(101, 18);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // pnlAddOver
            // 
            this.pnlAddOver.AutoSize = true;
            pnlAddOverBorderStyle.LineWidth = 1F;
            pnlAddOverBorderStyle.ShowBottomLine = false;
            pnlAddOverBorderStyle.ShowLeftLine = false;
            pnlAddOverBorderStyle.ShowRightLine = false;
            pnlAddOverBorderStyle.ShowTopLine = false;
            this.pnlAddOver.BorderRenderStyle = pnlAddOverBorderStyle;
            this.pnlAddOver.Controls.Add(this.lblPayState);
            this.pnlAddOver.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAddOver.Location = new System.Drawing.Point(277, 1);
            this.pnlAddOver.Name = "pnlAddOver";
            this.pnlAddOver.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.pnlAddOver.Size = new System.Drawing.Size(0, 47);
            this.pnlAddOver.TabIndex = 1;
            this.pnlAddOver.Visible = false;
            // 
            // lblPayState
            // 
            this.lblPayState.AutoSize = true;
            this.lblPayState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPayState.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayState.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblPayState.Location = new System.Drawing.Point(0, 15);
            this.lblPayState.Name = "lblPayState";
            this.lblPayState.Size = new System.Drawing.Size(0, 17);
            this.lblPayState.TabIndex = 2;
            this.lblPayState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx2
            // 
            panelEx2BorderStyle.LineWidth = 1F;
            panelEx2BorderStyle.ShowBottomLine = false;
            panelEx2BorderStyle.ShowLeftLine = false;
            panelEx2BorderStyle.ShowRightLine = false;
            panelEx2BorderStyle.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = panelEx2BorderStyle;
            this.panelEx2.Controls.Add(this.pnlMain);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(32, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(245, 47);
            this.panelEx2.TabIndex = 2;
            // 
            // CtrlBidItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.pnlAddOver);
            this.Controls.Add(this.pnlLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBidItem";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(278, 49);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlAddOver.ResumeLayout(false);
            this.pnlAddOver.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
