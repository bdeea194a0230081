/*
 * Shows an overlay form over a parent form for QR-code scanning, and switches to a panel with a
 * message and a refresh button when a timer runs out. The full constructor stores login and
 * signing context, sizes the form from the parent, and uses the given bitmap as its background.
 * Load then moves the form to the stored coordinates. Each timer handler stops its own timer,
 * blanks the signature and certificate fields, and shows the panel with its own message. Refresh
 * hides the panel and restarts the QR-cycle timer. Cancel records a flag and sets DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.DeliveryBidFileV3.Common;
using WELRITEC.SweepCodeServiceV3;
using CA.Helper;
using WELRITEC.BaseLibrary;
using Comm.Library;


namespace WELRITEC.DeliveryBidFileV3
{
    public partial class FrmSweepCodeLayer : Form
    {
        private Form _pFrm = null;
        private string _QRCodeType, _userName, _accessToken, _orgCode, _IdNumber, _password;
        /// <summary>
        /// Public, so callers can read them; both timer handlers reset _signVal, _encert,
        /// _encCertSn and _signCerSn to empty strings.
        /// </summary>
        public string _TId, _signCerSn, _signVal, _encCertSn, _encert, _caOrgType, _platformCode, _encType,
            _unifiedTransactionCode, _caOrgType_selected, _loginUserType;
        /// <summary>
        /// Screen position applied in FrmLayer_Load; the parameterless constructor leaves both at
        /// 0, so Load places the form at the top-left of the screen.
        /// </summary>
        private int _x = 0, _y = 0;
        private string _signOriVal;

        ISweepCodeServiceV3 _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV3();  

        /// <summary>
        /// 是否点击取消按钮
        /// </summary>
        public bool isActiveCancel = false;

        /// <summary>
        /// Only builds the layout and applies the language; all context fields stay null.
        /// </summary>
        public FrmSweepCodeLayer()
            : base()
        {
            InitializeComponent();
            SetControlLanguage();
        }

        public FrmSweepCodeLayer(Form pFrm, int x, int y, Bitmap bit, string QRCodeType, string userName, string accessToken, string orgCode, string signOriVal, string IdNumber, string pwd, string caOrgType, string platformCode,string unifiedTransactionCode,string loginUserType)
            : base()
        {
            InitializeComponent();
            SetControlLanguage();
            _QRCodeType = QRCodeType;
            _userName = userName;
            _accessToken = accessToken;
            _orgCode = orgCode;
            _signOriVal = signOriVal;
            _IdNumber = IdNumber;
            _password = pwd;
            _loginUserType = loginUserType;

            this._pFrm = pFrm;
            this._caOrgType = caOrgType;
            this._platformCode = platformCode;
            
            this._unifiedTransactionCode = unifiedTransactionCode;
            // Height is the parent's minus 178 pixels (30 + 148); for example, an 1000x800 parent
            // gives a 1000x622 form.
            this.Size = new Size(pFrm.Width, pFrm.Height - 30 - 148);

            this._x = x;
            this._y = y;
            this.BackgroundImage = bit;

            // The configured app name is followed by the localized text for the
            // "FrmSweepCodeLayer_scanCode" key.
            lblSweepApp.Text = SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName() + Common.Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_scanCode", "扫码");
        }

        private void SetControlLanguage()
        {
            try
            {
                // Any exception is logged and swallowed, so a language lookup failure does not
                // stop the form from being built.
                Common.Consts.GetLangHelperInstance().GetControls("FrmSweepCodeLayerk", this);
            }
            catch(Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("多语言转换时出错",ex);
            }
           

        }

        private void FrmLayer_Load(object sender, EventArgs e)
        {
            this.Left = this._x;
            this.Top = this._y;
            pnlSX.Focus();
        }

        /// <summary>
        /// The designer sets Interval to 180000 ms, so this runs three minutes after the timer is
        /// enabled.
        /// </summary>
        private void timerQRCodeCycle_Tick(object sender, EventArgs e)
        {
            _signVal = "";
            _encert = "";
            _encCertSn = "";
            _signCerSn = "";

            // Stopping here makes the tick fire once until btnSX_Click enables the timer again.
            timerQRCodeCycle.Enabled = false;
            this.picQRCode.Image = null;

            this.pnlSX.Visible = true;
            this.lblSX.Visible = true;
            this.btnSX.Visible = true;

            this.picScaned.Visible = false;
            this.lblLoading.Visible = false;

            this.lblSX.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_codeExpired", "二维码已失效");
            pnlSX.Focus();
        }

        private void lblReCreateQRCode_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isActiveCancel = true;
            // Setting DialogResult closes a form opened with ShowDialog; isActiveCancel lets the
            // caller tell a user cancel apart from other results.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Restores the QR picture box and restarts the three-minute cycle timer; no new image is
        /// assigned here.
        /// </summary>
        private void btnSX_Click(object sender, EventArgs e)
        {
            this.pnlSX.Visible = false;
            this.picQRCode.Visible = true;

            this.timerQRCodeCycle.Enabled = true;
            this.lblLoading.Visible = true;
            pnlSX.Focus();
        }

        /// <summary>
        /// Resets the same fields as the cycle tick, but leaves picQRCode.Image in place and shows
        /// the password-timeout message.
        /// </summary>
        private void timerOverTime_Tick(object sender, EventArgs e)
        {
            _signVal = "";
            _encert = "";
            _encCertSn = "";
            _signCerSn = "";

            timerOverTime.Enabled = false;

            this.pnlSX.Visible = true;
            this.lblSX.Visible = true;
            this.btnSX.Visible = true;

            this.picScaned.Visible = false;
            this.lblLoading.Visible = false;

            this.lblSX.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_notEnterPassowrd", "输入密码超时，请重新扫码");
            pnlSX.Focus();
        }

        private void lblSweepApp_Click(object sender, EventArgs e)
        {

        }
    }
}
