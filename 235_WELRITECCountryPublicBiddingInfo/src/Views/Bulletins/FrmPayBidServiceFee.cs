using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 购买电子签章次数：选套餐（平台的套餐列表）和支付方式，填联系人与发票信息，“立即支付”向平台下单并在浏览器中
    /// 打开该支付方式的付款页；付款后点“支付完成”查询订单，已支付（payStatus 为 01）时对话框结果为 Yes。
    /// </summary>
    public class FrmPayBidServiceFee : SkinForm.FormUI.FrmSkin
    {
        private readonly FlowLayoutPanel pnlPackages = new FlowLayoutPanel();
        private readonly ComboBox cmbPayMode = new ComboBox();
        private readonly TextBox txtLinker = new TextBox();
        private readonly TextBox txtLinkTel = new TextBox();
        private readonly CheckBox cbxOpenTicket = new CheckBox();
        private readonly TextBox txtInvoiceTitle = new TextBox();
        private readonly TextBox txtTaxNo = new TextBox();
        private readonly TextBox txtEmail = new TextBox();
        private readonly Button btnPay = new Button();
        private readonly Button btnPaid = new Button();
        private readonly Label lblStatus = new Label();

        /// <summary>
        /// 已下的订单（未下单时为空）
        /// </summary>
        public PayOrderInfo Order { get; private set; }

        /// <summary>
        /// 支付方式代码及名称（与平台付款页的代码一致）
        /// </summary>
        private static readonly Dictionary<string, string> PayModeNames = new Dictionary<string, string>
        {
            { "00", "易宝支付" }, { "01", "支付宝" }, { "02", "中金支付" }, { "04", "微信" }
        };

        public FrmPayBidServiceFee()
        {
            this.SuspendLayout();
            int y = 44;
            AddRow("套餐", this.pnlPackages, ref y, 460, 120);
            this.pnlPackages.FlowDirection = FlowDirection.TopDown;
            this.pnlPackages.AutoScroll = true;
            this.cmbPayMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPayMode.DisplayMember = "Value";
            this.cmbPayMode.ValueMember = "Key";
            AddRow("支付方式", this.cmbPayMode, ref y, 200, 27);
            AddRow("联系人", this.txtLinker, ref y, 200, 27);
            AddRow("联系电话", this.txtLinkTel, ref y, 200, 27);
            this.cbxOpenTicket.Text = "开具发票";
            this.cbxOpenTicket.CheckedChanged += (s, e) => txtInvoiceTitle.Enabled = txtTaxNo.Enabled = txtEmail.Enabled = cbxOpenTicket.Checked;
            AddRow("", this.cbxOpenTicket, ref y, 200, 27);
            AddRow("发票抬头", this.txtInvoiceTitle, ref y, 300, 27);
            AddRow("税号", this.txtTaxNo, ref y, 300, 27);
            AddRow("电子邮箱", this.txtEmail, ref y, 300, 27);
            this.txtInvoiceTitle.Enabled = this.txtTaxNo.Enabled = this.txtEmail.Enabled = false;
            this.lblStatus.Location = new Point(24, y);
            this.lblStatus.Size = new Size(560, 22);
            this.lblStatus.Name = "lblStatus";
            y += 28;
            this.btnPay.Name = "btnPay";
            this.btnPay.Text = "立即支付";
            this.btnPay.Location = new Point(150, y);
            this.btnPay.Size = new Size(110, 32);
            this.btnPay.Click += btnPay_Click;
            this.btnPaid.Name = "btnPaid";
            this.btnPaid.Text = "支付完成";
            this.btnPaid.Location = new Point(290, y);
            this.btnPaid.Size = new Size(110, 32);
            this.btnPaid.Enabled = false;
            this.btnPaid.Click += btnPaid_Click;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.btnPaid);
            this.ClientSize = new Size(620, y + 50);
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmPayBidServiceFee";
            this.Text = "购买电子签章次数";
            this.Load += FrmPayBidServiceFee_Load;
            this.ResumeLayout(false);
        }

        private void AddRow(string caption, Control control, ref int y, int width, int height)
        {
            this.Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(24, y + 5) });
            control.Location = new Point(130, y);
            control.Size = new Size(width, height);
            control.Name = control.Name.Length > 0 ? control.Name : caption;
            this.Controls.Add(control);
            y += height + 8;
        }

        private void FrmPayBidServiceFee_Load(object sender, EventArgs e)
        {
            string lInfo = "";
            List<PackAgeInfo> packages = FrmMainControl.Manager.GetPackAgeInfos(ref lInfo);
            if (packages != null)
            {
                foreach (PackAgeInfo package in packages)
                {
                    this.pnlPackages.Controls.Add(new RadioButton
                    {
                        AutoSize = true,
                        Tag = package,
                        Text = string.Format("{0}  {1}元  {2}", package.PackAgeName, package.PackAgePrice, package.PackAgeMemo),
                        Checked = package.IsRecommend == "1" || this.pnlPackages.Controls.Count == 0
                    });
                }
            }
            if (this.pnlPackages.Controls.Count == 0)
            {
                this.lblStatus.Text = "获取套餐失败：" + lInfo;
                this.btnPay.Enabled = false;
            }
            var modes = new List<KeyValuePair<string, string>>();
            foreach (PayModeInfo mode in FrmMainControl.Manager.GetPayModeInfoList(ref lInfo))
            {
                string name;
                modes.Add(new KeyValuePair<string, string>(mode.PayModeId + "|" + mode.PayMode,
                    PayModeNames.TryGetValue(mode.PayMode, out name) ? name : mode.PayMode));
            }
            this.cmbPayMode.DataSource = modes;
            var user = Consts.MembershipApp.LoginAccount;
            this.txtLinker.Text = user.RealName;
            this.txtLinkTel.Text = user.PhoneNumber;
        }

        private PackAgeInfo SelectedPackage
        {
            get
            {
                foreach (RadioButton rb in this.pnlPackages.Controls)
                {
                    if (rb.Checked) return (PackAgeInfo)rb.Tag;
                }
                return null;
            }
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            PackAgeInfo package = SelectedPackage;
            if (package == null)
            {
                FrmMessage.ShowModal("请选择套餐");
                return;
            }
            if (string.IsNullOrEmpty(txtLinker.Text.Trim()) || string.IsNullOrEmpty(txtLinkTel.Text.Trim()))
            {
                FrmMessage.ShowModal("请填写联系人和联系电话");
                return;
            }
            if (cbxOpenTicket.Checked && (string.IsNullOrEmpty(txtInvoiceTitle.Text.Trim()) || string.IsNullOrEmpty(txtEmail.Text.Trim())))
            {
                FrmMessage.ShowModal("请填写发票抬头和电子邮箱");
                return;
            }
            string[] mode = ((string)cmbPayMode.SelectedValue).Split('|');
            string lInfo = "";
            PayOrderInfo order = FrmMainControl.Manager.CreateBulletinPayOrder("addvalue", mode[1], cbxOpenTicket.Checked ? "1" : "0",
                txtInvoiceTitle.Text.Trim(), txtTaxNo.Text.Trim(), txtEmail.Text.Trim(), txtLinker.Text.Trim(), txtLinkTel.Text.Trim(),
                Order == null ? "" : Order.OrderNo, package.PackAgeId, ref lInfo);
            if (order == null || string.IsNullOrEmpty(order.OrderNo))
            {
                FrmMessage.ShowModal("下单失败！" + lInfo);
                return;
            }
            Order = order;
            FrmMainControl.Manager.PayBidServiceOrder(mode[0], order.OrderNo, order.PayExtinfoId, order.PayConfigId, order.OrderName, mode[1]);
            this.lblStatus.Text = "订单号：" + order.OrderNo + "，请在打开的页面中完成支付后点击“支付完成”。";
            this.btnPaid.Enabled = true;
        }

        private void btnPaid_Click(object sender, EventArgs e)
        {
            string lInfo = "";
            BulletinPayInfo payInfo = FrmMainControl.Manager.GetBulletinInfoListByOrderNo(Order.OrderNo, ref lInfo);
            if (payInfo != null && payInfo.PayStatus == "01")
            {
                FrmMessage.ShowModal("支付成功！");
                this.DialogResult = DialogResult.Yes;
                return;
            }
            FrmMessage.ShowModal("订单尚未支付成功，请完成支付后再试。" + lInfo);
        }
    }
}
