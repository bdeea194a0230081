/*
 * A WinForms row showing one cart item or tender package: title, goods-type badge, sales end time,
 * price, a delete link and a selection checkbox. The goods constructor fills the full row and can
 * hide the delete link and checkbox. The pack constructor shows only the title and badge. Rows
 * that are not effective are greyed and show the "失效" badge with the checkbox hidden. Deleting
 * asks for confirmation and then passes the goods to the CtrlShoppingCartGoodsGroup above the row.
 */
namespace WELRITEC.ShoppingCartAndOrderV2.Controls
{
    using WELRITEC.ShoppingCartAndOrderService;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class CtrlShoppingCartGoodsItem : UserControl
    {
        public static EventHandler RefData;
        public static EventHandler RefData2;
        private Label lblTitle;
        private Label lblEndTime;
        private Label lblPrice;
        private Label lblDel;
        private Panel pnlGoodsType;
        private Panel panel2;
        public CheckBox cbGoodsItem;
        private Panel panel3;
        private Panel pnlSX;
        private Comm.Controls.VCL.LabelRound lblGoodsType;
        private Comm.Controls.VCL.LabelRound label1;
        private Panel panel1;
        private Panel panel4;
        private Panel panel5;
        /// <summary>
        /// Set only by the goods constructor; it stays null for rows built from a GoodsPackInfo.
        /// </summary>
        public ShoppingCartGoods _goods = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When isCanOperating is false, the row is display-only: no delete link and no checkbox.
        /// </summary>
        public CtrlShoppingCartGoodsItem(ShoppingCartGoods goods, bool isCanOperating)
        {
            this.InitializeComponent();
            this._goods = goods;
            this.InitiaLizeUI(goods);
            if (!isCanOperating)
            {
                this.lblDel.Visible = false;
                this.cbGoodsItem.Visible = false;
            }
        }

        public CtrlShoppingCartGoodsItem(GoodsPackInfo packInfo, string goodsType, bool isEffictive)
        {
            this.InitializeComponent();
            this.InitiaLizeUI(packInfo, goodsType, isEffictive);
        }

        private void InitiaLizeUI(ShoppingCartGoods goods)
        {
            // The badge appears only for Consts.BidDocFeeType. Any other type hides the whole
            // badge panel, so the title moves left.
            if (goods.GoodsType == Consts.BidDocFeeType)
            {
                this.lblGoodsType.Text = "招标文件";
            }
            else
            {
                this.pnlGoodsType.Visible = false;
            }
            // The title uses only the first pack. With a null or empty list, the designer
            // placeholder title stays.
            if ((goods.PackInfoList != null) && (goods.PackInfoList.Count > 0))
            {
                this.lblTitle.Text = "[ " + goods.PackInfoList[0].PackNo + " ]" + goods.PackInfoList[0].PackName;
            }
            // A price of 300 shows as "￥300元". The end time is formatted by
            // DateTimeConvert.ToMinutes with "截止" appended.
            this.lblPrice.Text = "￥" + goods.price + "元";
            string str = Comm.Library.DateTimeConvert.ToMinutes(goods.sellEndTime) + "截止";
            this.lblEndTime.Text = str;
            // Hiding the checkbox keeps an ineffective item from being selected. The grey colours
            // and the shown pnlSX badge mark it as expired.
            if (!goods.IsEffectiveBoolen)
            {
                this.pnlSX.Visible = true;
                this.cbGoodsItem.Visible = false;
                this.lblTitle.ForeColor = Color.Gray;
                this.lblPrice.ForeColor = Color.Gray;
                this.lblEndTime.ForeColor = Color.Gray;
                this.lblGoodsType.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                this.lblGoodsType.BorderColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                this.lblGoodsType.ForeColor = Color.Gray;
            }
        }

        private void InitiaLizeUI(GoodsPackInfo packInfo, string goodsType, bool isEffective)
        {
            if (goodsType == Consts.BidDocFeeType)
            {
                this.lblGoodsType.Text = "招标文件";
            }
            else
            {
                this.pnlGoodsType.Visible = false;
            }
            this.lblTitle.Text = "[ " + packInfo.PackNo + " ]" + packInfo.PackName;
            // Pack rows carry no price, end time or goods, so those labels and both operating
            // controls are hidden whether or not the pack is effective.
            this.lblPrice.Visible = false;
            this.lblEndTime.Visible = false;
            this.lblDel.Visible = false;
            this.cbGoodsItem.Visible = false;
            if (!isEffective)
            {
                this.pnlSX.Visible = true;
                this.cbGoodsItem.Visible = false;
                this.lblTitle.ForeColor = Color.Gray;
                this.lblPrice.ForeColor = Color.Gray;
                this.lblEndTime.ForeColor = Color.Gray;
                this.lblGoodsType.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                this.lblGoodsType.BorderColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                this.lblGoodsType.ForeColor = Color.Gray;
            }
        }

        private void lblDel_Click(object sender, EventArgs e)
        {
            // Only a Cancel result aborts; any other answer from the message box goes ahead with
            // the delete.
            if (WELRITEC.FrmMessageBox.FrmMessage.Instance.ShowMessageBox("确定要删除 '" + this.lblTitle.Text + "' 吗？", WELRITEC.FrmMessageBox.FrmMessageType.YesOrNo) != DialogResult.Cancel)
            {
                // The row is expected to sit in a container that is itself inside a
                // CtrlShoppingCartGoodsGroup. That group's DelGoods receives both the goods and
                // this row.
                CtrlShoppingCartGoodsGroup parent = this.Parent.Parent as CtrlShoppingCartGoodsGroup;
                parent.DelGoods(this._goods, this);
            }
        }

        public bool GetCheckValue()
        {
            return this.cbGoodsItem.Checked;
        }

        /// <summary>
        /// The Enabled change is wrapped in a MethodInvoker and handed to
        /// FormController.ControlInvoke rather than set directly.
        /// </summary>
        public void SetCheckEnabled(bool b)
        {
            WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate {
                this.cbGoodsItem.Enabled = b;
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is applied from the last added control backwards. panel2 takes the bottom line,
        /// then panel3, the checkbox, pnlSX and the type badge stack from the left. The delete,
        /// price and end-time panels stack from the right, and lblTitle fills what remains in the
        /// middle.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbGoodsItem = new CheckBox();
            this.lblTitle = new Label();
            this.lblEndTime = new Label();
            this.lblPrice = new Label();
            this.pnlGoodsType = new Panel();
            this.lblGoodsType = new Comm.Controls.VCL.LabelRound();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.pnlSX = new Panel();
            this.label1 = new Comm.Controls.VCL.LabelRound();
            this.lblDel = new Label();
            this.panel1 = new Panel();
            this.panel4 = new Panel();
            this.panel5 = new Panel();
            this.pnlGoodsType.SuspendLayout();
            this.pnlSX.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            base.SuspendLayout();
            this.cbGoodsItem.BackColor = Color.Transparent;
            this.cbGoodsItem.Dock = DockStyle.Left;
            this.cbGoodsItem.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cbGoodsItem.Location = new Point(20, 0);
            this.cbGoodsItem.Margin = new Padding(3, 4, 3, 4);
            this.cbGoodsItem.Name = "cbGoodsItem";
            this.cbGoodsItem.Size = new Size(13, 0x31);
            this.cbGoodsItem.TabIndex = 1;
            this.cbGoodsItem.UseVisualStyleBackColor = false;
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.lblTitle.Location = new Point(0x86, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(320, 0x31);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "[ WELRITEC-20200202 ] 第一包";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.lblEndTime.Location = new Point(3, 0x10);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new Size(0x89, 0x11);
            this.lblEndTime.TabIndex = 4;
            this.lblEndTime.Text = "2020-02-02 12:00 截止";
            this.lblEndTime.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = Color.OrangeRed;
            this.lblPrice.Location = new Point(3, 0x11);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new Size(0x35, 0x11);
            this.lblPrice.TabIndex = 5;
            this.lblPrice.Text = "￥300元";
            this.lblPrice.TextAlign = ContentAlignment.MiddleCenter;
            this.pnlGoodsType.Controls.Add(this.lblGoodsType);
            this.pnlGoodsType.Dock = DockStyle.Left;
            this.pnlGoodsType.Location = new Point(0x48, 0);
            this.pnlGoodsType.Name = "pnlGoodsType";
            this.pnlGoodsType.Size = new Size(0x3e, 0x31);
            this.pnlGoodsType.TabIndex = 7;
            this.lblGoodsType.AutoSize = true;
            this.lblGoodsType.BackColor = Color.FromArgb(0x33, 0xcc, 0xcc);
            this.lblGoodsType.BorderColor = Color.FromArgb(0x33, 0xcc, 0xcc);
            this.lblGoodsType.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblGoodsType.ForeColor = Color.White;
            this.lblGoodsType.Location = new Point(4, 0x10);
            this.lblGoodsType.Name = "lblGoodsType";
            this.lblGoodsType.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Rounded;
            this.lblGoodsType.Size = new Size(0x38, 0x11);
            this.lblGoodsType.TabIndex = 5;
            this.lblGoodsType.Text = "招标文件";
            this.lblGoodsType.TextAlign = ContentAlignment.MiddleCenter;
            this.panel2.BackColor = Color.WhiteSmoke;
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 0x31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x351, 1);
            this.panel2.TabIndex = 8;
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(20, 0x31);
            this.panel3.TabIndex = 9;
            this.panel3.Visible = false;
            this.pnlSX.Controls.Add(this.label1);
            this.pnlSX.Dock = DockStyle.Left;
            this.pnlSX.Location = new Point(0x21, 0);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new Size(0x27, 0x31);
            this.pnlSX.TabIndex = 10;
            this.pnlSX.Visible = false;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(0x99, 0x99, 0x99);
            this.label1.BorderColor = Color.FromArgb(0x99, 0x99, 0x99);
            this.label1.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(2, 0x10);
            this.label1.Name = "label1";
            this.label1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Rounded;
            this.label1.Size = new Size(0x20, 0x11);
            this.label1.TabIndex = 5;
            this.label1.Text = "失效";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDel.BackColor = Color.White;
            this.lblDel.Cursor = Cursors.Hand;
            this.lblDel.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDel.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.lblDel.Image = WELRITEC.ShoppingCartAndOrderV2.Properties.Resources.del;
            this.lblDel.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblDel.Location = new Point(3, 9);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new Size(50, 30);
            this.lblDel.TabIndex = 6;
            this.lblDel.Text = "删除";
            this.lblDel.TextAlign = ContentAlignment.MiddleRight;
            this.lblDel.Click += new EventHandler(this.lblDel_Click);
            this.panel1.Controls.Add(this.lblDel);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(0x306, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x4b, 0x31);
            this.panel1.TabIndex = 15;
            this.panel4.Controls.Add(this.lblPrice);
            this.panel4.Dock = DockStyle.Right;
            this.panel4.Location = new Point(0x289, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x7d, 0x31);
            this.panel4.TabIndex = 0x10;
            this.panel5.Controls.Add(this.lblEndTime);
            this.panel5.Dock = DockStyle.Right;
            this.panel5.Location = new Point(0x1c6, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0xc3, 0x31);
            this.panel5.TabIndex = 0x11;
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.panel5);
            base.Controls.Add(this.panel4);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.pnlGoodsType);
            base.Controls.Add(this.pnlSX);
            base.Controls.Add(this.cbGoodsItem);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel2);
            base.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            base.Margin = new Padding(0);
            base.Name = "CtrlShoppingCartGoodsItem";
            base.Size = new Size(0x351, 50);
            this.pnlGoodsType.ResumeLayout(false);
            this.pnlGoodsType.PerformLayout();
            this.pnlSX.ResumeLayout(false);
            this.pnlSX.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
