using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevControl;
using Comm.Library;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 确认把所选 Word 附件合并到公告 PDF 之后（合并后需重新签章）。
    /// </summary>
    public class FrmAddAttachmentTip : FrmNoticeDialog
    {
        public FrmAddAttachmentTip(string fileName)
            : base("添加附件", string.Format("将把附件“{0}”合并到公告PDF之后，合并后需要重新签章。", fileName))
        {
            this.Name = "FrmAddAttachmentTip";
        }
    }

    /// <summary>
    /// 扫码签章说明。
    /// </summary>
    public class FrmQrCodeHelpDoc : FrmNoticeDialog
    {
        public FrmQrCodeHelpDoc()
            : base("扫码签章说明", "选择印章后，用手机App扫描弹出的二维码并确认签署，签章即加到公告PDF上；每次签章扣减一次可用签章次数。")
        {
            this.Name = "FrmQrCodeHelpDoc";
        }
    }

    /// <summary>
    /// 开通扫码签章服务：确定时向平台开通，成功后为 OK（证书信息存入 Consts.CertificateInfo）。
    /// </summary>
    public class FrmOpenQrCode : FrmNoticeDialog
    {
        public FrmOpenQrCode()
            : base("开通扫码签章", "您尚未开通扫码签章服务，点击下方按钮开通。")
        {
            this.Name = "FrmOpenQrCode";
            this.FormClosing += (s, e) =>
            {
                if (this.DialogResult != DialogResult.OK)
                    return;
                string lInfo = "";
                if (!FrmMainControl.Manager.OpenSignatureService(out Consts.CertificateInfo, ref lInfo))
                {
                    FrmMessage.ShowModal("开通扫码签章服务失败！" + lInfo);
                    this.DialogResult = DialogResult.Cancel;
                }
            };
        }
    }

    /// <summary>
    /// 核对签署人的身份信息（姓名、身份证号、手机号），确定时向平台更新。
    /// </summary>
    public class FrmIdentityInfo : SkinForm.FormUI.FrmSkin
    {
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtIdNum = new TextBox();
        private readonly TextBox txtPhone = new TextBox();

        public FrmIdentityInfo(string name, string idNum, string phone)
        {
            this.SuspendLayout();
            int top = 44;
            foreach (var row in new[] { Tuple.Create("姓名", txtName, name), Tuple.Create("身份证号", txtIdNum, idNum), Tuple.Create("手机号", txtPhone, phone) })
            {
                this.Controls.Add(new Label { Location = new Point(20, top + 3), Size = new Size(80, 20), Text = row.Item1 });
                row.Item2.Location = new Point(110, top);
                row.Item2.Size = new Size(260, 23);
                row.Item2.Text = row.Item3;
                this.Controls.Add(row.Item2);
                top += 36;
            }
            Button ok = new Button { Location = new Point(150, top + 6), Name = "btnOK", Size = new Size(90, 30), Text = "确定" };
            ok.Click += btnOK_Click;
            this.Controls.Add(ok);
            this.ClientSize = new Size(400, top + 52);
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIdentityInfo";
            this.ShowInTaskbar = false;
            this.Text = "身份信息";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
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
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 签章二维码：向平台取签署这一摘要的二维码并显示，每3秒查询一次签名值；
    /// 签署后签名值存入 Consts.SignatureValue，结果为 OK。
    /// </summary>
    public class FrmQRCode : SkinForm.FormUI.FrmSkin
    {
        private readonly string _hashCode;
        private readonly string _sealBelong;
        private readonly string _caId;
        private string _qrCode;
        private readonly BarCodeControlEx qRCodeControl = new BarCodeControlEx();
        private readonly Label lblStatus = new Label();
        private readonly System.Windows.Forms.Timer timerPoll = new System.Windows.Forms.Timer();

        public FrmQRCode(string hashCode, string sealBelong, string caId)
        {
            _hashCode = hashCode;
            _sealBelong = sealBelong;
            _caId = caId;
            this.SuspendLayout();
            qRCodeControl.Location = new Point(60, 40);
            qRCodeControl.Name = "qRCodeControl";
            qRCodeControl.Size = new Size(200, 200);
            lblStatus.Location = new Point(20, 250);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(280, 20);
            lblStatus.Text = "正在获取二维码...";
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(qRCodeControl);
            this.Controls.Add(lblStatus);
            this.ClientSize = new Size(320, 280);
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmQRCode";
            this.ShowInTaskbar = false;
            this.Text = "扫码签章";
            this.ResumeLayout(false);
            timerPoll.Interval = 3000;
            timerPoll.Tick += (s, e) => PollSignature();
            this.Load += (s, e) => GetQRCode();
            this.FormClosed += (s, e) => timerPoll.Stop();
        }

        private void GetQRCode()
        {
            Thread thread = new Thread(() =>
            {
                string lInfo = "";
                string qrCode = FrmMainControl.Manager.GetQRCode(_hashCode, _sealBelong, _caId, ref lInfo);
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    if (string.IsNullOrEmpty(qrCode))
                    {
                        lblStatus.Text = "获取二维码失败！" + lInfo;
                        return;
                    }
                    _qrCode = qrCode;
                    qRCodeControl.Text = qrCode;
                    lblStatus.Text = "请用手机App扫码签署";
                    timerPoll.Start();
                }));
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void PollSignature()
        {
            timerPoll.Stop();
            Thread thread = new Thread(() =>
            {
                string lInfo = "";
                string signature = FrmMainControl.Manager.GetSignatureValue(_qrCode, _hashCode, _sealBelong, ref lInfo);
                if (IsDisposed) return;
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    if (string.IsNullOrEmpty(signature))
                    {
                        timerPoll.Start();
                        return;
                    }
                    LogHelper.WriteLog("扫码签署完成");
                    Consts.SignatureValue = signature;
                    this.DialogResult = DialogResult.OK;
                }));
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
