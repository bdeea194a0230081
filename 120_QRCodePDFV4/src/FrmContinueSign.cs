using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.SweepCodeServiceV4;
using WELRITEC.SweepCodeServiceV4.Model;

namespace QRCodePDF.V4
{
    /// <summary>
    /// 已扫码认证的签章任务（PId）的签名：把要签名的摘要发给扫码服务，等手机App确认签名后取回签名值
    /// </summary>
    public class FrmContinueSign : Form
    {
        private static FrmContinueSign _frmContinueSign;

        private readonly ISweepCodeServiceV4 _sweepCodeService;
        private readonly string _userName;
        private readonly string _password;
        private readonly string _accessToken;
        private readonly string _TId;
        private readonly DateTime _expireTime = DateTime.Now.AddMinutes(3);
        private string _signatureValue = "";
        private bool _isRequesting;

        private Label lblInfo;
        private Button btnCancel;
        private System.Windows.Forms.Timer timerOfGetSignInfo;

        /// <summary>
        /// 发送摘要并等待签名
        /// </summary>
        /// <param name="hashInfoJson">摘要列表（hashCodeInfo的JSON数组）</param>
        /// <param name="isContinuousSign">是否连续签章</param>
        /// <returns>签名值；取消、超时或失败时为空</returns>
        public static string ExecFrmContinueSign(IWin32Window owner, string serviceUrl, string hashInfoJson, string accessToken, string password, string userName,
            string PId, string sealBelong, string sealImageType, string signUserId, bool isContinuousSign)
        {
            ISweepCodeServiceV4 sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV4();
            sweepCodeService.SetServiceUrl(serviceUrl);
            string lInfo;
            // 服务返回本次签名的任务号TId
            string tid = sweepCodeService.setNoIdentitySignInfo(userName, password, accessToken, PId, hashInfoJson, isContinuousSign ? "01" : "00", sealBelong, sealImageType, signUserId, out lInfo);
            if (string.IsNullOrEmpty(tid))
            {
                MessageBox.Show("发送签名数据失败：" + lInfo);
                return "";
            }
            using (FrmContinueSign frm = new FrmContinueSign(sweepCodeService, userName, password, accessToken, tid))
            {
                _frmContinueSign = frm;
                frm.ShowDialog(owner);
                _frmContinueSign = null;
                return frm.DialogResult == DialogResult.OK ? frm._signatureValue : "";
            }
        }

        /// <summary>
        /// 关闭正在等待签名的窗口（退出连续签章时）
        /// </summary>
        public static void CloseForm()
        {
            FrmContinueSign frm = _frmContinueSign;
            if (frm != null && !frm.IsDisposed)
                frm.Close();
        }

        private FrmContinueSign(ISweepCodeServiceV4 sweepCodeService, string userName, string password, string accessToken, string tid)
        {
            InitializeComponent();
            _sweepCodeService = sweepCodeService;
            _userName = userName;
            _password = password;
            _accessToken = accessToken;
            _TId = tid;
        }

        private void timerOfGetSignInfo_Tick(object sender, EventArgs e)
        {
            if (_isRequesting) return;
            if (DateTime.Now > _expireTime)
            {
                timerOfGetSignInfo.Enabled = false;
                lblInfo.Text = "等待签名超时，请关闭后重新签章";
                return;
            }
            _isRequesting = true;
            Thread thread = new Thread(() =>
            {
                string lInfo;
                QRCodeSignInfo signInfo = _sweepCodeService.GetQRCodeSignInfo(_userName, _password, _accessToken, _TId, out lInfo);
                if (IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new MethodInvoker(() =>
                {
                    _isRequesting = false;
                    if (signInfo == null) return;
                    // 批量签名时取摘要列表中的签名值
                    _signatureValue = signInfo.SignatureValueList != null && signInfo.SignatureValueList.Count > 0
                        ? signInfo.SignatureValueList[0].SignatureValue
                        : signInfo.SignatureValue;
                    timerOfGetSignInfo.Enabled = false;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }) { IsBackground = true };
            thread.Start();
        }

        private void FrmContinueSign_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerOfGetSignInfo.Enabled = false;
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnCancel = new Button();
            this.timerOfGetSignInfo = new System.Windows.Forms.Timer();

            this.lblInfo.Location = new Point(10, 25);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(340, 50);
            this.lblInfo.Text = "请在手机App上确认签章...";
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(136, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.timerOfGetSignInfo.Interval = 2000;
            this.timerOfGetSignInfo.Enabled = true;
            this.timerOfGetSignInfo.Tick += new EventHandler(this.timerOfGetSignInfo_Tick);

            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(360, 135);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmContinueSign";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "扫码签章";
            this.FormClosed += new FormClosedEventHandler(this.FrmContinueSign_FormClosed);
        }
    }
}
