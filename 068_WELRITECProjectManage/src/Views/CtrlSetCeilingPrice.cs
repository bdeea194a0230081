/*
 * Shows and edits a tender's maximum limited price. RefreshData loads the value from
 * FrmMainControl.Manager on a background thread, and SaveLimitedPriceInfo writes it back the same
 * way. Each worker marshals its result to the UI thread with Invoke. picLoading is shown at the
 * start of each call and hidden when the result arrives. The text box accepts only digits, one
 * decimal point and backspace, and it re-formats with thousands separators on every change. The
 * return link and picture raise OnReturnPackageMainForm.
 */
namespace WELRITEC.ProjectManage.Views
{
    using Comm.Controls.VCL;
    using Common;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManageService.Model;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class CtrlSetCeilingPrice : UserControl
    {
        /// <summary>
        /// Raised with null sender and args when either the return link or the return picture is
        /// clicked.
        /// </summary>
        public EventHandler OnReturnPackageMainForm;
        private PanelEx panelEx12;
        private TextBox txtCeilingPrice;
        private Label lblTenderBudgetTotalMoney;
        private Label label1;
        private PictureBox picReturn;
        private LinkLabel llbReturn;
        private PictureBox picLoading;
        private PanelEx panelEx1;
        private IContainer components = null;

        public CtrlSetCeilingPrice()
        {
            this.InitializeComponent();
        }

        private void InitializeCeilingPriceDisplay()
        {
            string NullPackageList = string.Empty;
            this.picLoading.Visible = true;
            // Runs the query off the UI thread, so the control stays responsive while the loading
            // picture is shown.
            new Thread(delegate () {
                // NullPackageList receives text from the query through the ref parameter, and it
                // is logged when no info comes back.
                PackageInfo packageInfo = FrmMainControl.Manager.QueryLimitedPriceInfo(Constants.tenderId, ref NullPackageList);
                MethodInvoker method = delegate {
                    if (packageInfo == null)
                    {
                        Comm.Library.LogHelper.WriteLog("查询项目限价异常，" + NullPackageList);
                    }
                    else
                    {
                        // Setting Text here also fires txtCeilingPrice_TextChanged, which adds
                        // thousands separators to the loaded value.
                        this.txtCeilingPrice.Text = string.IsNullOrEmpty(packageInfo.MaxLimitedPrice) ? "" : packageInfo.MaxLimitedPrice.ToString();
                    }
                    this.picLoading.Visible = false;
                };
                // Invoke needs a window handle, so the worker spins until the control's handle
                // exists, then posts the UI update once and exits.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        base.Invoke(method);
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void llbReturn_Click(object sender, EventArgs e)
        {
            if (this.OnReturnPackageMainForm != null)
            {
                this.OnReturnPackageMainForm(null, null);
            }
        }

        /// <summary>
        /// Public entry point for reloading the displayed price.
        /// </summary>
        public void RefreshData()
        {
            this.InitializeCeilingPriceDisplay();
        }

        public void SaveLimitedPriceInfo()
        {
            string NullPackageList = string.Empty;
            this.picLoading.Visible = true;
            new Thread(delegate () {
                bool saved;
                // An empty box is saved with flag "00" and no price, while any value is saved with
                // flag "01".
                if (string.IsNullOrEmpty(this.txtCeilingPrice.Text.Trim()))
                {
                    saved = FrmMainControl.Manager.SaveLimitedPriceInfo(Constants.tenderId, "", "00", ref NullPackageList);
                }
                else
                {
                    // The commas added by the TextChanged formatting are removed before the price
                    // is sent.
                    saved = FrmMainControl.Manager.SaveLimitedPriceInfo(Constants.tenderId, this.txtCeilingPrice.Text.Replace(",", string.Empty), "01", ref NullPackageList);
                }
                MethodInvoker method = delegate {
                    // On failure the message is both shown to the user and logged, using the text
                    // returned through NullPackageList.
                    if (!saved)
                    {
                        FrmMessage.Show("保存项目限价异常，" + NullPackageList);
                        Comm.Library.LogHelper.WriteLog("保存项目限价异常，" + NullPackageList);
                    }
                    this.picLoading.Visible = false;
                };
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        base.Invoke(method);
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TBorderRenderStyle borderRenderStyle = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlSetCeilingPrice));
            TBorderRenderStyle style2 = new TBorderRenderStyle();
            this.panelEx12 = new PanelEx();
            this.txtCeilingPrice = new TextBox();
            this.lblTenderBudgetTotalMoney = new Label();
            this.label1 = new Label();
            this.picReturn = new PictureBox();
            this.llbReturn = new LinkLabel();
            this.picLoading = new PictureBox();
            this.panelEx1 = new PanelEx();
            this.panelEx12.SuspendLayout();
            ((ISupportInitialize) this.picReturn).BeginInit();
            ((ISupportInitialize) this.picLoading).BeginInit();
            this.panelEx1.SuspendLayout();
            base.SuspendLayout();
            this.panelEx12.Anchor = AnchorStyles.None;
            this.panelEx12.BackColor = Color.White;
            borderRenderStyle.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            borderRenderStyle.LineWidth = 0.5f;
            this.panelEx12.BorderRenderStyle = borderRenderStyle;
            this.panelEx12.Controls.Add(this.txtCeilingPrice);
            this.panelEx12.Font = new Font("Microsoft YaHei", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx12.ForeColor = Color.FromArgb(0xb3, 0xbb, 0xcd);
            this.panelEx12.Location = new Point(0xe1, 0x59);
            this.panelEx12.Margin = new Padding(4, 6, 4, 6);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new Size(0x124, 30);
            this.panelEx12.TabIndex = 0x73;
            this.txtCeilingPrice.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtCeilingPrice.BorderStyle = BorderStyle.None;
            this.txtCeilingPrice.Font = new Font("Microsoft YaHei", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtCeilingPrice.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
            this.txtCeilingPrice.Location = new Point(4, 6);
            this.txtCeilingPrice.Margin = new Padding(4, 6, 4, 6);
            this.txtCeilingPrice.MaxLength = 20;
            this.txtCeilingPrice.Name = "txtCeilingPrice";
            this.txtCeilingPrice.Size = new Size(0x119, 0x12);
            this.txtCeilingPrice.TabIndex = 0;
            this.txtCeilingPrice.TextAlign = HorizontalAlignment.Right;
            this.txtCeilingPrice.TextChanged += new EventHandler(this.txtCeilingPrice_TextChanged);
            this.txtCeilingPrice.KeyPress += new KeyPressEventHandler(this.txtCeilingPrice_KeyPress);
            this.lblTenderBudgetTotalMoney.Anchor = AnchorStyles.None;
            this.lblTenderBudgetTotalMoney.AutoSize = true;
            this.lblTenderBudgetTotalMoney.Font = new Font("Microsoft YaHei", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTenderBudgetTotalMoney.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
            this.lblTenderBudgetTotalMoney.Location = new Point(0x58, 0x5e);
            this.lblTenderBudgetTotalMoney.Margin = new Padding(4, 0, 4, 0);
            this.lblTenderBudgetTotalMoney.Name = "lblTenderBudgetTotalMoney";
            this.lblTenderBudgetTotalMoney.Size = new Size(0x7e, 0x13);
            this.lblTenderBudgetTotalMoney.TabIndex = 0x74;
            this.lblTenderBudgetTotalMoney.Text = "项目最高限价（元）";
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft YaHei", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(0x58, 0x9f);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xb2, 0x13);
            this.label1.TabIndex = 0x75;
            this.label1.Text = "注：最高限价不填即不设限价";
            this.picReturn.Cursor = Cursors.Hand;
            this.picReturn.Image = Properties.Resources.Return;
            this.picReturn.Location = new Point(40, 0x19);
            this.picReturn.Name = "picReturn";
            this.picReturn.Size = new Size(0x18, 0x18);
            this.picReturn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picReturn.TabIndex = 0x76;
            this.picReturn.TabStop = false;
            this.picReturn.Click += new EventHandler(this.llbReturn_Click);
            this.llbReturn.ActiveLinkColor = Color.FromArgb(0x11, 0x6c, 0xc9);
            this.llbReturn.AutoSize = true;
            this.llbReturn.Cursor = Cursors.Hand;
            this.llbReturn.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llbReturn.LinkColor = Color.FromArgb(0x55, 0x55, 0x55);
            this.llbReturn.Location = new Point(70, 0x1b);
            this.llbReturn.Name = "llbReturn";
            this.llbReturn.Size = new Size(0x71, 0x13);
            this.llbReturn.TabIndex = 0x77;
            this.llbReturn.TabStop = true;
            this.llbReturn.Text = "返回设置分包状态";
            this.llbReturn.Click += new EventHandler(this.llbReturn_Click);
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = (Image) resources.GetObject("picLoading.Image");
            this.picLoading.Location = new Point(0x120, 0xc0);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(0x20, 0x20);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 130;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            this.panelEx1.BackColor = Color.White;
            style2.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style2.LineWidth = 0.5f;
            style2.ShowBottomLine = false;
            this.panelEx1.BorderRenderStyle = style2;
            this.panelEx1.Controls.Add(this.picLoading);
            this.panelEx1.Controls.Add(this.llbReturn);
            this.panelEx1.Controls.Add(this.picReturn);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.lblTenderBudgetTotalMoney);
            this.panelEx1.Controls.Add(this.panelEx12);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Font = new Font("Microsoft YaHei", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = Color.FromArgb(0xb3, 0xbb, 0xcd);
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Margin = new Padding(4, 6, 4, 6);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new Padding(1);
            this.panelEx1.Size = new Size(0x261, 0x1a1);
            this.panelEx1.TabIndex = 0x83;
            base.AutoScaleDimensions = new SizeF(8f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.panelEx1);
            this.Font = new Font("Microsoft YaHei", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            base.Margin = new Padding(4, 5, 4, 5);
            base.Name = "CtrlSetCeilingPrice";
            base.Size = new Size(0x261, 0x1a1);
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            ((ISupportInitialize) this.picReturn).EndInit();
            ((ISupportInitialize) this.picLoading).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void txtCeilingPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace pass through, a '.' is checked further, and every other key is
            // swallowed.
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == '.') || (e.KeyChar == '\b'))
            {
                if (e.KeyChar == '.')
                {
                    TextBox box = sender as TextBox;
                    // A decimal point cannot be the first character, and only one is allowed.
                    if (box.Text.Length == 0)
                    {
                        e.Handled = true;
                    }
                    else if (box.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtCeilingPrice_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtCeilingPrice.Text.Trim()))
            {
                // The text goes through SkipThousandMark before conversion, so input such as
                // "12345" formats back as "12,345".
                double price = Convert.ToDouble(FrmMainControl.Manager.SkipThousandMark(this.txtCeilingPrice.Text.Trim()));
                this.txtCeilingPrice.Text = string.Format("{0:#,#}", price);
                // Replacing Text resets the caret, so it is moved back to the end to let typing
                // continue.
                this.txtCeilingPrice.Select(this.txtCeilingPrice.Text.Length, 0);
            }
        }
    }
}
