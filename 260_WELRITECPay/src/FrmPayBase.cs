using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel.User;
using WELRITEC.BidPayService;
using WELRITEC.BidPayService.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.Pay
{
    /// <summary>
    /// 缴费窗体的共同部分：项目与阶段、应缴费用列表（包件、金额、订单、支付与审核状态），
    /// 缴费时还有支付方式与联系人。费用、下单和支付页面都由缴费服务（IBidPayService）给出，
    /// 支付在平台的支付页面完成。
    /// </summary>
    public abstract class FrmPayBase : Form
    {
        protected readonly string _stageId;
        protected readonly TenderProjectPacks _project;
        protected readonly UserInfo _userInfo;
        protected readonly string _stageType;
        protected readonly IBidPayService _payService = BidPayServiceFactory.GetBidPayService();

        protected readonly Label lblTitle = new Label();
        protected readonly Label lblHint = new Label();
        protected readonly ListView lvFee = new ListView();
        protected readonly ComboBox cboPayMode = new ComboBox();
        protected readonly TextBox txtLinker = new TextBox();
        protected readonly TextBox txtLinkTel = new TextBox();
        protected readonly Button btnPay = new Button();
        protected readonly Button btnClose = new Button();
        private readonly Panel pnlPay = new Panel();

        /// <summary>
        /// 当前列出的应缴费用
        /// </summary>
        protected List<BidPayBaseInfo> FeeList = new List<BidPayBaseInfo>();

        protected FrmPayBase(string stageId, TenderProjectPacks project, UserInfo userInfo, string stageType, string title, bool canPay)
        {
            _stageId = stageId;
            _project = project;
            _userInfo = userInfo;
            _stageType = stageType;

            SetDialogStyle(this, title, new Size(640, canPay ? 400 : 320));

            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 36;
            lblTitle.Padding = new Padding(10, 0, 0, 0);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.Text = title + "：" + project.TenderNameAndNoStr;
            lblHint.Dock = DockStyle.Top;
            lblHint.Height = 24;
            lblHint.Padding = new Padding(10, 0, 0, 0);
            lblHint.ForeColor = Color.OrangeRed;

            lvFee.Dock = DockStyle.Fill;
            lvFee.View = System.Windows.Forms.View.Details;
            lvFee.FullRowSelect = true;
            lvFee.Columns.Add("包件", 200);
            lvFee.Columns.Add("金额（元）", 100);
            lvFee.Columns.Add("订单号", 140);
            lvFee.Columns.Add("支付状态", 90);
            lvFee.Columns.Add("审核状态", 90);

            pnlPay.Dock = DockStyle.Bottom;
            pnlPay.Height = canPay ? 120 : 50;
            int y = 10;
            if (canPay)
            {
                AddRow("支付方式：", cboPayMode, y);
                cboPayMode.DropDownStyle = ComboBoxStyle.DropDownList;
                AddRow("联系人：", txtLinker, y + 32);
                AddRow("联系电话：", txtLinkTel, y + 64);
                txtLinker.Text = userInfo.RealName;
                txtLinkTel.Text = string.IsNullOrEmpty(userInfo.PhoneNumber) ? userInfo.TelephoneNum : userInfo.PhoneNumber;
                btnPay.Text = "确认支付";
                btnPay.SetBounds(420, y + 62, 100, 30);
                btnPay.Click += btnPay_Click;
                pnlPay.Controls.Add(btnPay);
            }
            btnClose.Text = canPay ? "取消" : "关闭";
            btnClose.SetBounds(530, pnlPay.Height - 40, 100, 30);
            btnClose.DialogResult = DialogResult.Cancel;
            pnlPay.Controls.Add(btnClose);
            this.CancelButton = btnClose;

            this.Controls.Add(lvFee);
            this.Controls.Add(pnlPay);
            this.Controls.Add(lblHint);
            this.Controls.Add(lblTitle);
            this.Load += (s, e) => LoadData();
        }

        /// <summary>
        /// 缴费对话框的共同外观：标题、字体、居中于父窗体、固定边框、白底与客户区大小
        /// </summary>
        internal static void SetDialogStyle(Form form, string title, Size clientSize)
        {
            form.Text = title;
            form.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.BackColor = Color.White;
            form.ClientSize = clientSize;
        }

        private void AddRow(string caption, Control control, int y)
        {
            Label label = new Label { Text = caption, AutoSize = false, TextAlign = ContentAlignment.MiddleRight };
            label.SetBounds(10, y, 90, 26);
            control.SetBounds(105, y, 300, 26);
            pnlPay.Controls.Add(label);
            pnlPay.Controls.Add(control);
        }

        /// <summary>
        /// 应缴费用（null 为失败，lInfo 为原因）
        /// </summary>
        protected abstract List<BidPayBaseInfo> GetFeeList(ref string lInfo);

        /// <summary>
        /// 支付方式的费用类型
        /// </summary>
        protected abstract string FeeType { get; }

        /// <summary>
        /// 下单（订单号，失败为空）并打开支付页面
        /// </summary>
        protected abstract string CreateOrderAndPay(string payModeId, string linker, string linkTel, ref string lInfo);

        private void LoadData()
        {
            string lInfo = "";
            List<BidPayBaseInfo> list = GetFeeList(ref lInfo);
            if (list == null)
            {
                lblHint.Text = "获取费用信息失败：" + lInfo;
                btnPay.Enabled = false;
                return;
            }
            FeeList = list;
            lvFee.Items.Clear();
            foreach (BidPayBaseInfo fee in list)
            {
                ListViewItem item = new ListViewItem(string.IsNullOrEmpty(fee.PackName) ? fee.TenderName : fee.PackName);
                item.SubItems.Add(fee.Amount);
                item.SubItems.Add(fee.OrderNo);
                item.SubItems.Add(PayStatusText(fee.PayStatus));
                item.SubItems.Add(AuditStatusText(fee.AuditStatus));
                lvFee.Items.Add(item);
            }
            if (pnlPay.Controls.Contains(btnPay))
            {
                List<PayModeInfo> payModes = _payService.GetPayTypes(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                    _project.TenderNo, _stageType, _project.TenderNoNumber, FeeType, ref lInfo);
                cboPayMode.DisplayMember = "PayMode";
                cboPayMode.ValueMember = "PayModeId";
                cboPayMode.DataSource = payModes ?? new List<PayModeInfo>();
                btnPay.Enabled = list.Count > 0 && payModes != null && payModes.Count > 0;
                if (payModes == null)
                    lblHint.Text = "获取支付方式失败：" + lInfo;
            }
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLinker.Text.Trim()) || string.IsNullOrEmpty(txtLinkTel.Text.Trim()))
            {
                FrmMessage.Show("请填写联系人和联系电话！");
                return;
            }
            string lInfo = "";
            string orderNo = CreateOrderAndPay((string)cboPayMode.SelectedValue, txtLinker.Text.Trim(), txtLinkTel.Text.Trim(), ref lInfo);
            if (string.IsNullOrEmpty(orderNo))
            {
                FrmMessage.Show("生成订单失败！\r\n" + lInfo);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 已下单未完成的订单号（继续支付时沿用）
        /// </summary>
        protected string PendingOrderNo
        {
            get
            {
                BidPayBaseInfo pending = FeeList.Find(x => !string.IsNullOrEmpty(x.OrderNo) && x.PayStatus != "01");
                return pending == null ? "" : pending.OrderNo;
            }
        }

        protected string BulletinId
        {
            get { return FeeList.Count > 0 ? FeeList[0].BulletinId : ""; }
        }

        private static string PayStatusText(string status)
        {
            switch (status)
            {
                case "01": return "已支付";
                case "02": return "已取消";
                case "00": return "未支付";
                default: return status;
            }
        }

        private static string AuditStatusText(string status)
        {
            switch (status)
            {
                case "00": return "未缴纳";
                case "01": return "已缴纳";
                case "02": return "审核不通过";
                case "03": return "审核不通过";
                case "04": return "审核中";
                default: return status;
            }
        }
    }

    /// <summary>
    /// 购买招标文件（标书费）：下单后打开平台的支付页面
    /// </summary>
    public class FrmPayDoc : FrmPayBase
    {
        public FrmPayDoc(string stageId, TenderProjectPacks project, UserInfo userInfo, string stageType, bool isOnLineSaleBidDoc)
            : base(stageId, project, userInfo, stageType, "购买招标文件", true)
        {
            if (isOnLineSaleBidDoc)
                lblHint.Text = "文件发售时间已截止，仍可在投标截止前线上购买。";
        }

        protected override string FeeType
        {
            get { return "zb"; }
        }

        protected override List<BidPayBaseInfo> GetFeeList(ref string lInfo)
        {
            List<BidDocPayInfo> list = _payService.GetBidDocPayInfoList(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                _project.TenderNo, _stageType, _project.TenderNoNumber, _stageId, ref lInfo);
            return list == null ? null : list.ConvertAll(x => (BidPayBaseInfo)x);
        }

        protected override string CreateOrderAndPay(string payModeId, string linker, string linkTel, ref string lInfo)
        {
            string orderNo = _payService.CreateBidDocPayOrder(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                _project.TenderNo, _stageType, _project.TenderNoNumber, "zb", payModeId, _stageId, linker, linkTel, BulletinId, PendingOrderNo,
                "", "00", "00", "", "", "", "", "", ref lInfo);
            if (!string.IsNullOrEmpty(orderNo))
                _payService.PayOrder(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                    _project.TenderNo, _stageType, _project.TenderNoNumber, "zb", payModeId, _stageId, linker, linkTel, orderNo, BulletinId,
                    "", "00", "00", "", "", "", "", "");
            return orderNo;
        }
    }

    /// <summary>
    /// 缴纳投标服务费：下单后打开平台的支付页面
    /// </summary>
    public class FrmPayBidServiceFee : FrmPayBase
    {
        public FrmPayBidServiceFee(string stageId, TenderProjectPacks project, UserInfo userInfo, string stageType)
            : base(stageId, project, userInfo, stageType, "缴纳投标服务费", true)
        {
        }

        protected override string FeeType
        {
            get { return "fw"; }
        }

        protected override List<BidPayBaseInfo> GetFeeList(ref string lInfo)
        {
            List<BidServicePayInfo> list = _payService.GetProjectBidServicePayInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                _project.TenderNo, _stageType, _project.TenderNoNumber, _stageId, "", ref lInfo);
            return list == null ? null : list.ConvertAll(x => (BidPayBaseInfo)x);
        }

        protected override string CreateOrderAndPay(string payModeId, string linker, string linkTel, ref string lInfo)
        {
            string orderNo = _payService.CreateBidServicePayOrder(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                _project.TenderNo, _stageType, _project.TenderNoNumber, "fw", payModeId, _stageId, linker, linkTel, PendingOrderNo,
                "", "00", "", "", "", BulletinId, "", "", "", "", ref lInfo);
            if (!string.IsNullOrEmpty(orderNo))
                _payService.PayBidServiceOrder(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                    _project.TenderNo, _stageType, _project.TenderNoNumber, "fw", payModeId, _stageId, linker, linkTel, orderNo,
                    "", "00", "", "", "", BulletinId, "", "", "");
            return orderNo;
        }
    }

    /// <summary>
    /// 购买（缴费）情况：feeType 为 BidDocFee（标书费）或 BidServiceFee（投标服务费）
    /// </summary>
    public class FrmPayInfo : FrmPayBase
    {
        private readonly string _feeType;

        public FrmPayInfo(string stageId, TenderProjectPacks project, UserInfo userInfo, string stageType, string feeType)
            : base(stageId, project, userInfo, stageType, feeType == "BidServiceFee" ? "投标服务费缴纳情况" : "购买情况", false)
        {
            _feeType = feeType;
        }

        protected override string FeeType
        {
            get { return _feeType == "BidServiceFee" ? "fw" : "zb"; }
        }

        protected override List<BidPayBaseInfo> GetFeeList(ref string lInfo)
        {
            if (_feeType == "BidServiceFee")
            {
                List<BidServicePayInfo> services = _payService.GetProjectBidServicePayInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                    _project.TenderNo, _stageType, _project.TenderNoNumber, _stageId, "", ref lInfo);
                return services == null ? null : services.ConvertAll(x => (BidPayBaseInfo)x);
            }
            List<BidDocPayInfo> docs = _payService.GetBidDocPayInfoList(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                _project.TenderNo, _stageType, _project.TenderNoNumber, _stageId, ref lInfo);
            return docs == null ? null : docs.ConvertAll(x => (BidPayBaseInfo)x);
        }

        protected override string CreateOrderAndPay(string payModeId, string linker, string linkTel, ref string lInfo)
        {
            return "";
        }
    }
}
