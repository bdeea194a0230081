using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;
using WELRITEC.FrmMessageBox;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.QRCodeService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.QrCode
{
    /// <summary>
    /// 扫码签章管理的一页：从上到下排的若干行（说明、数值、按钮）。
    /// </summary>
    public class CtrlMgPage : UserControl
    {
        private int _top = 16;

        public CtrlMgPage()
        {
            this.BackColor = Color.White;
            this.Size = new Size(1000, 360);
        }

        protected Label AddLine(string name, string caption, string text)
        {
            this.Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(40, _top) });
            Label value = new Label { Name = name, Text = text, AutoSize = true, Location = new Point(200, _top) };
            this.Controls.Add(value);
            _top += 32;
            return value;
        }

        protected Button AddButton(string name, string text, int left, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Size = new Size(120, 30), Location = new Point(left, _top) };
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        protected void NextLine(int height)
        {
            _top += height;
        }

        protected static void Raise(EventHandler handler, object sender)
        {
            if (handler != null) handler(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 服务状态：是否已开通扫码签章、剩余签章次数；未开通时可开通，已开通时可激活App或充值。
    /// </summary>
    public class CtrlMgServiceStatus : CtrlMgPage
    {
        public event EventHandler BtnOpenQrCodeClickEvent;
        public event EventHandler BtnActivateClickEvent;

        private readonly Label lblStatus;
        private readonly Label lblTimes;
        private readonly Button btnOpenQrCode;
        private readonly Button btnActivate;

        public CtrlMgServiceStatus()
        {
            this.Name = "CtrlMgServiceStatus";
            lblStatus = AddLine("lblStatus", "服务状态", "");
            lblTimes = AddLine("lblTimes", "剩余签章次数", "");
            NextLine(8);
            btnOpenQrCode = AddButton("btnOpenQrCode", "开通服务", 40, (s, e) => Raise(BtnOpenQrCodeClickEvent, this));
            btnActivate = AddButton("btnActivate", "激活App", 180, (s, e) => Raise(BtnActivateClickEvent, this));
            AddButton("btnPay", "购买次数", 320, btnPay_Click);
            this.Load += (s, e) => RefreshStatus();
        }

        /// <summary>
        /// 向平台查询开通状态与剩余次数
        /// </summary>
        public void RefreshStatus()
        {
            string lInfo = "";
            CertificateInfo certificate;
            bool opened = FrmMainControl.Manager.IsOpenSignatureService(out certificate, ref lInfo);
            if (opened) Consts.CertificateInfo = certificate;
            lblStatus.Text = opened ? "已开通" : "未开通";
            btnOpenQrCode.Visible = !opened;
            btnActivate.Visible = opened;
            lInfo = "";
            string times = opened ? FrmMainControl.Manager.GetUserSignatureTimes(ref lInfo) : "";
            lblTimes.Text = string.IsNullOrEmpty(times) ? "0" : times;
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (new FrmPayBidServiceFee().ShowDialog(this) == DialogResult.Yes)
            {
                RefreshStatus();
            }
        }
    }

    /// <summary>
    /// 用户证书：开通时平台签发的证书信息；可更新签署人的手机号。
    /// </summary>
    public class CtrlMgUserCertificate : CtrlMgPage
    {
        private readonly CertificateInfo _certificate;

        public CtrlMgUserCertificate(CertificateInfo certificateInfo)
        {
            this.Name = "CtrlMgUserCertificate";
            _certificate = certificateInfo ?? new CertificateInfo();
            AddLine("lblProvider", "证书颁发机构", _certificate.Provider);
            AddLine("lblValidityDate", "有效期", _certificate.ValidityDate);
            AddLine("lblStatus", "证书状态", _certificate.Status);
            AddLine("lblUseOrg", "使用单位", _certificate.UseOrg);
            AddLine("lblOrgCode", "统一社会信用代码", _certificate.OrgCode);
            AddLine("lblUserName", "签署人", _certificate.UserName);
            AddLine("lblIdNum", "身份证号", _certificate.IdNum);
            Label mobile = AddLine("lblMobileNum", "手机号", _certificate.MobileNum);
            NextLine(8);
            AddButton("btnUpdateMobile", "更换手机号", 40, (s, e) =>
            {
                string phone = Microsoft.VisualBasic.Interaction.InputBox("新的手机号", "更换手机号", _certificate.MobileNum);
                if (string.IsNullOrEmpty(phone)) return;
                string lInfo = "";
                if (FrmMainControl.Manager.UpdateCaUserMobile(_certificate.IdNum, _certificate.UserName, phone, ref lInfo))
                {
                    _certificate.MobileNum = phone;
                    mobile.Text = phone;
                }
                else
                {
                    FrmMessage.ShowModal("更换手机号失败！" + lInfo);
                }
            });
        }
    }

    /// <summary>
    /// 记录列表页：关键字与起止时间查询，按页显示（每页 PageSize 条），页码栏在 pnlNavCon。
    /// </summary>
    public abstract class CtrlMgRecordList : UserControl
    {
        protected const int PageSize = 10;
        protected readonly TextBox txtKeyword = new TextBox();
        protected readonly DateTimePicker dtStart = new DateTimePicker();
        protected readonly DateTimePicker dtEnd = new DateTimePicker();
        protected readonly ListView lvRecords = new ListView();
        public readonly Panel pnlNavCon = new Panel();
        private readonly Label lblPage = new Label();
        private int _pageNo = 1;
        private int _pageCount = 1;

        protected CtrlMgRecordList(string[] columns)
        {
            this.BackColor = Color.White;
            this.Size = new Size(1000, 400);
            Panel search = new Panel { Dock = DockStyle.Top, Height = 40 };
            search.Controls.Add(new Label { Text = "关键字", AutoSize = true, Location = new Point(10, 12) });
            txtKeyword.Location = new Point(70, 8);
            txtKeyword.Size = new Size(200, 23);
            txtKeyword.Name = "txtKeyword";
            dtStart.Location = new Point(290, 8);
            dtStart.Size = new Size(130, 23);
            dtStart.Format = DateTimePickerFormat.Short;
            dtStart.Value = DateTime.Today.AddMonths(-1);
            dtEnd.Location = new Point(430, 8);
            dtEnd.Size = new Size(130, 23);
            dtEnd.Format = DateTimePickerFormat.Short;
            Button btnSearch = new Button { Name = "btnSearch", Text = "查询", Location = new Point(580, 6), Size = new Size(80, 28) };
            btnSearch.Click += (s, e) => LoadPage(1);
            search.Controls.AddRange(new Control[] { txtKeyword, dtStart, dtEnd, btnSearch });
            lvRecords.Dock = DockStyle.Fill;
            lvRecords.View = View.Details;
            lvRecords.FullRowSelect = true;
            lvRecords.Name = "lvRecords";
            foreach (string column in columns)
                lvRecords.Columns.Add(column, 900 / columns.Length);
            pnlNavCon.Dock = DockStyle.Bottom;
            pnlNavCon.Height = 40;
            pnlNavCon.Name = "pnlNavCon";
            Button prev = new Button { Name = "btnPrev", Text = "上一页", Location = new Point(300, 6), Size = new Size(80, 28) };
            prev.Click += (s, e) => { if (_pageNo > 1) LoadPage(_pageNo - 1); };
            Button next = new Button { Name = "btnNext", Text = "下一页", Location = new Point(520, 6), Size = new Size(80, 28) };
            next.Click += (s, e) => { if (_pageNo < _pageCount) LoadPage(_pageNo + 1); };
            lblPage.Location = new Point(390, 12);
            lblPage.Size = new Size(120, 20);
            lblPage.TextAlign = ContentAlignment.MiddleCenter;
            lblPage.Name = "lblPage";
            pnlNavCon.Controls.AddRange(new Control[] { prev, lblPage, next });
            this.Controls.Add(lvRecords);
            this.Controls.Add(pnlNavCon);
            this.Controls.Add(search);
            this.Load += (s, e) => LoadPage(1);
        }

        /// <summary>
        /// 取一页记录，每条一行
        /// </summary>
        protected abstract List<string[]> GetRows(string keyword, string startTime, string endTime, int pageNo, out string totalCount, ref string lInfo);

        private void LoadPage(int pageNo)
        {
            string lInfo = "", totalCount;
            List<string[]> rows = GetRows(txtKeyword.Text.Trim(), dtStart.Value.ToString("yyyy-MM-dd"), dtEnd.Value.ToString("yyyy-MM-dd"), pageNo, out totalCount, ref lInfo);
            if (rows == null)
            {
                FrmMessage.ShowModal("查询失败！" + lInfo);
                return;
            }
            lvRecords.Items.Clear();
            foreach (string[] row in rows)
                lvRecords.Items.Add(new ListViewItem(row));
            int total;
            int.TryParse(totalCount, out total);
            _pageNo = pageNo;
            _pageCount = Math.Max(1, (total + PageSize - 1) / PageSize);
            lblPage.Text = string.Format("{0}/{1}", _pageNo, _pageCount);
        }
    }

    /// <summary>
    /// 印章使用记录
    /// </summary>
    public class CtrlMgSignatureManage : CtrlMgRecordList
    {
        public CtrlMgSignatureManage() : base(new[] { "公告名称", "印章", "签署人", "签章时间" })
        {
            this.Name = "CtrlMgSignatureManage";
        }

        protected override List<string[]> GetRows(string keyword, string startTime, string endTime, int pageNo, out string totalCount, ref string lInfo)
        {
            var records = FrmMainControl.Manager.GetSignatureRecordList(keyword, startTime, endTime, pageNo.ToString(), PageSize.ToString(), out totalCount, ref lInfo);
            if (records == null) return null;
            return records.ConvertAll(r => new[] { r.NoticeName, r.SealName, r.UserName, r.SignTime });
        }
    }

    /// <summary>
    /// 缴费记录
    /// </summary>
    public class CtrlMgPaymentRecords : CtrlMgRecordList
    {
        public CtrlMgPaymentRecords() : base(new[] { "订单号", "套餐", "金额（元）", "支付时间", "状态" })
        {
            this.Name = "CtrlMgPaymentRecords";
        }

        protected override List<string[]> GetRows(string keyword, string startTime, string endTime, int pageNo, out string totalCount, ref string lInfo)
        {
            var records = FrmMainControl.Manager.GetPaymentRecordList(keyword, startTime, endTime, pageNo.ToString(), PageSize.ToString(), out totalCount, ref lInfo);
            if (records == null) return null;
            return records.ConvertAll(r => new[] { r.OrderNo, r.OrderName, r.Amount, r.PayTime, r.PayStatus == "01" ? "已支付" : "未支付" });
        }
    }

    /// <summary>
    /// 开通第一步：开通协议，勾选同意后可继续。
    /// </summary>
    public class CtrlQrCodeAgreement : CtrlMgPage
    {
        public event EventHandler CloseEvent;
        public event EventHandler BtnAgreeClickEvent;

        public CtrlQrCodeAgreement()
        {
            this.Name = "CtrlQrCodeAgreement";
            TextBox agreement = new TextBox
            {
                Name = "txtAgreement", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical,
                Location = new Point(40, 16), Size = new Size(900, 200),
                Text = "扫码签章服务开通协议\r\n\r\n1. 单位开通扫码签章服务后，由平台为单位签署人申请电子签名证书，签署人须如实提供身份信息。\r\n" +
                       "2. 签署人用手机App扫码确认后加盖的电子签章，与手写签名或盖章具有同等效力。\r\n" +
                       "3. 每次签章扣减一次可用签章次数，次数用完后须购买。\r\n4. 单位应妥善保管签署人的手机与App账号，因保管不善造成的后果由单位承担。"
            };
            this.Controls.Add(agreement);
            NextLine(210);
            CheckBox agree = new CheckBox { Name = "cbxAgree", Text = "我已阅读并同意以上协议", AutoSize = true, Location = new Point(40, 230) };
            this.Controls.Add(agree);
            NextLine(30);
            Button btnAgree = AddButton("btnAgree", "同意并继续", 40, (s, e) => Raise(BtnAgreeClickEvent, this));
            btnAgree.Enabled = false;
            agree.CheckedChanged += (s, e) => btnAgree.Enabled = agree.Checked;
            AddButton("btnClose", "取消", 180, (s, e) => Raise(CloseEvent, this));
        }
    }

    /// <summary>
    /// 开通第二步：确认签署人身份信息；确定时更新身份信息并开通服务，以平台签发的证书信息为 sender 引发 BtnOkClickEvent。
    /// </summary>
    public class CtrlConfirmIdentityInfo : CtrlMgPage
    {
        public event EventHandler BtnOkClickEvent;
        public event EventHandler BtnCancelClickEvent;

        private readonly TextBox txtName = new TextBox { Name = "txtName" };
        private readonly TextBox txtIdNum = new TextBox { Name = "txtIdNum" };
        private readonly TextBox txtPhone = new TextBox { Name = "txtPhone" };

        public CtrlConfirmIdentityInfo()
        {
            this.Name = "CtrlConfirmIdentityInfo";
            var user = Consts.MembershipApp.LoginAccount;
            AddInput("姓名", txtName, user.RealName);
            AddInput("身份证号", txtIdNum, "");
            AddInput("手机号", txtPhone, user.PhoneNumber);
            NextLine(8);
            AddButton("btnOk", "确定", 40, btnOk_Click);
            AddButton("btnCancel", "取消", 180, (s, e) => Raise(BtnCancelClickEvent, this));
        }

        private void AddInput(string caption, TextBox box, string text)
        {
            Label anchor = AddLine("lbl" + box.Name, caption, "");
            box.Location = anchor.Location;
            box.Size = new Size(260, 23);
            box.Text = text;
            this.Controls.Add(box);
            box.BringToFront();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "" || txtIdNum.Text.Trim() == "" || txtPhone.Text.Trim() == "")
            {
                FrmMessage.ShowModal("姓名、身份证号、手机号不能为空");
                return;
            }
            string lInfo = "";
            if (!FrmMainControl.Manager.UpdateIdentityInfo(txtIdNum.Text.Trim(), txtName.Text.Trim(), txtPhone.Text.Trim(), ref lInfo))
            {
                FrmMessage.ShowModal("更新身份信息失败！" + lInfo);
                return;
            }
            CertificateInfo certificate;
            if (!FrmMainControl.Manager.OpenSignatureService(out certificate, ref lInfo) || certificate == null)
            {
                FrmMessage.ShowModal("开通扫码签章服务失败！" + lInfo);
                return;
            }
            Consts.CertificateInfo = certificate;
            Raise(BtnOkClickEvent, certificate);
        }
    }

    /// <summary>
    /// 开通第三步：平台签发的证书；下一步激活App。
    /// </summary>
    public class CtrlApplyCredential : CtrlMgPage
    {
        public event EventHandler BtnActivateAppClickEvent;

        public CtrlApplyCredential(CertificateInfo certificateInfo)
        {
            this.Name = "CtrlApplyCredential";
            AddLine("lblResult", "", "证书申请成功");
            AddLine("lblProvider", "证书颁发机构", certificateInfo.Provider);
            AddLine("lblValidityDate", "有效期", certificateInfo.ValidityDate);
            AddLine("lblUserName", "签署人", certificateInfo.UserName);
            AddLine("lblMobileNum", "手机号", certificateInfo.MobileNum);
            NextLine(8);
            AddButton("btnActivateApp", "激活App", 40, (s, e) => Raise(BtnActivateAppClickEvent, this));
        }
    }

    /// <summary>
    /// 开通第四步：下载并激活App，完成后结束开通。
    /// </summary>
    public class CtrlDownloadApp : CtrlMgPage
    {
        public event EventHandler BtnFinishClickEvent;

        public CtrlDownloadApp()
        {
            this.Name = "CtrlDownloadApp";
            AddLine("lblStep1", "1", "在手机应用商店搜索并下载签章App");
            AddLine("lblStep2", "2", "用签署人的手机号登录App，按提示完成实名认证");
            AddLine("lblStep3", "3", "激活后即可在公告PDF上扫码签章");
            NextLine(8);
            AddButton("btnFinish", "完成", 40, (s, e) => Raise(BtnFinishClickEvent, this));
        }
    }
}
