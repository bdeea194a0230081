/*
 * Hosts a PDF viewer obtained from PdfHelper by a configured id and seals the loaded document,
 * either through a CA certificate viewer or through a QR-code scan viewer. The constructor fills a
 * missing LoginAccount from stored authentication info and then loads the configured viewer
 * through InitializePDFContrl. Each sealing path that needs another viewer type closes the current
 * viewer, removes its control, runs InitializePDFContrl again and reloads PdfFile. It then sets QR
 * parameters where needed and calls PDFShow.AddSeal. Shared state is PDFShow, PdfFile and
 * _currentPDFType from the base class, plus the fields read from configuration when the control is
 * built. Viewer add and delete signature events save the document to PdfFile before they are
 * raised again to callers, and continuous-sign events show or hide the top banner panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.Membership;
using WELRITEC.FrmMessageBox;
using PDF.Helper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using System.IO;
using System.Threading;
using PDF.Interface;

namespace WELRITEC.PDFSignatureLibrary
{
    /// <summary>
    /// PDF签章通用控件
    /// </summary>
    public partial class CtrlPDFSignature : CtrlPDFPreview
    {
        /// <summary>
        /// InitializeComponent runs first so that the banner panel and the tip label are laid out
        /// before InitializePDFContrl adds the viewer control and decides whether the tip label is
        /// shown.
        /// </summary>
        public CtrlPDFSignature()
            : base("")
        {
            InitializeComponent();
            // LoginAccount is rebuilt only when nobody is logged in, and an existing account is
            // left untouched. If the stored authentication info is also null, LoginAccount stays
            // null, and later code that reads MembershipProvider.LoginAccount depends on it being
            // filled some other way.
            if (Membership.Membership.MembershipProvider.LoginAccount == null)
            {
                AuthenticationInfo _authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
                if (_authenticationInfo != null)
                {
                    Membership.Membership.MembershipProvider.LoginAccount = new UserInfo();
                    // The ?? operator picks LegalCode whenever it is not null, even when it is an
                    // empty string. OrgCode is used only when LegalCode is null.
                    Membership.Membership.MembershipProvider.LoginAccount.OrgCode = _authenticationInfo.LegalCode ?? _authenticationInfo.OrgCode;
                    Membership.Membership.MembershipProvider.LoginAccount.IdNumber = _authenticationInfo.IdCard;
                    Membership.Membership.MembershipProvider.LoginAccount.LoginUserType = _authenticationInfo.UserType;
                    Membership.Membership.MembershipProvider.LoginAccount.AccessToken = _authenticationInfo.AccessToken;
                    Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode = _authenticationInfo.UnifiedTransactionCode;
                    Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode = _authenticationInfo.PersonalTransactionCode;
                    Membership.Membership.MembershipProvider.LoginAccount.OrganizationName = _authenticationInfo.OrganizationName;
                    Membership.Membership.MembershipProvider.LoginAccount.LoginAccount = _authenticationInfo.MI;
                    Membership.Membership.MembershipProvider.LoginAccount.LoginAccountPassword = _authenticationInfo.MT;
                }
            }
            // The viewer type comes from service configuration. The bool result of
            // InitializePDFContrl is ignored here; on failure the control simply shows the tip
            // label instead of a viewer.
            _currentPDFType = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
            InitializePDFContrl(_currentPDFType);
        }
        /// <summary>
        /// 事件-添加签章
        /// </summary>
        public event ControlEventHandler OnAddSignature;

        /// <summary>
        /// 事件-删除签章
        /// </summary>
        public event ControlEventHandler OnDelSignature;

        /// <summary>
        /// CA类型
        /// </summary>
        private string _caType = SettingConfig.SystemConfigManager().GetPlatformCaType();
        /// <summary>
        /// CAPDF类型
        /// </summary>
        private string _caPdfType = SettingConfig.SystemConfigManager().GetPlatformPDFType();
        /// <summary>
        /// 二维码签章PDF类型
        /// </summary>
        private string _qrCodePDFType = SettingConfig.SystemConfigManager().GetQRCodePDFType();
        /// <summary>
        /// 平台代码
        /// </summary>
        private string _plateformCode = ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode();
        /// <summary>
        /// 二维码签章使用CA类型
        /// </summary>
        private string _qrCodeCaType = SettingConfig.SystemConfigManager().GetQRCodeCaType();

        /// <summary>
        /// Read once when the control is built. When true, AddSealByQRCode goes straight to
        /// AddSealByQRCodeV2 and AddSeal skips its verification dialog, and InitializePDFContrl
        /// passes stored credentials instead of empty ones.
        /// </summary>
        private bool isWhoScanWhoSign = SettingConfig.SystemConfigManager().GetIsWhoScanWhoSign();

        /// <summary>
        /// 初始化PDF文件显示控件
        /// </summary>
        /// <param name="pdfId"></param>
        /// <returns></returns>
        private bool InitializePDFContrl(string pdfId)
        {
            // If GetPDF yields null, the else branch shows the tip label and the method returns
            // false. The previous viewer control has already been removed by the callers that swap
            // viewers.
            PDFShow = PdfHelper.GetPDF(pdfId);
            if (PDFShow != null)
            {
                this.lblPdfTip_pnl.Visible = false;
                PDFShow.SetSignView();
                // These handlers let the control save the file and re-raise the event each time
                // the user adds or deletes a signature in the viewer.
                PDFShow.OnAddSignature += new ControlEventHandler(PDFShow_OnAddSignature);
                PDFShow.OnDelSignature += new ControlEventHandler(PDFShow_OnDelSignature);
                if (PDFShow is IPdfContinuousSign)
                {
                    IPdfContinuousSign ipdfConinuousSign = PDFShow as IPdfContinuousSign;
                    // Removing each handler before adding it keeps a single subscription if the
                    // same viewer instance goes through this method again.
                    ipdfConinuousSign.OnSetUpContinuousSign -= new ControlEventHandler(ipdfConinuousSign_OnSetUpContinuousSign);
                    ipdfConinuousSign.OnSetUpContinuousSign += new ControlEventHandler(ipdfConinuousSign_OnSetUpContinuousSign);
                    ipdfConinuousSign.OnCancleContinuousSign -= new ControlEventHandler(ipdfConinuousSign_OnCancleContinuousSign);
                    ipdfConinuousSign.OnCancleContinuousSign += new ControlEventHandler(ipdfConinuousSign_OnCancleContinuousSign);
                }
                // The Contains check keeps an already hosted viewer control from being added
                // twice. Dock Fill then keeps it sized to the whole control after the explicit
                // size is set.
                if (!this.Controls.Contains(PDFShow.Control))
                {
                    this.Controls.Add(PDFShow.Control);
                    Size pdfsize = new Size(this.Size.Width, this.Size.Height);
                    PDFShow.Control.Location = new Point(0, 0);
                    PDFShow.Control.Size = pdfsize;
                    PDFShow.Control.Dock = DockStyle.Fill;
                }
                // Only the QR viewer gets scan parameters here. With isWhoScanWhoSign off, they
                // are filled with empty credentials on the calling thread, before a caller sets
                // its own. With it on, the system's own stored credentials are passed.
                if (pdfId == _qrCodePDFType)
                {
                    // For example, with isWhoScanWhoSign false, InitializeQRCodePDFContrlParas
                    // sends empty credentials, and the sealing paths later call
                    // SetScanSignaturePara again with real ones.
                    if (!isWhoScanWhoSign)
                    {
                        InitializeQRCodePDFContrlParas();
                    }
                    else
                    {
                        // If no stored authentication info exists, no parameters are set here at
                        // all.
                        AuthenticationInfo _authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
                        if (_authenticationInfo != null)
                        {

                            string accessToken = _authenticationInfo.AccessToken;
                            string unicode = _authenticationInfo.UnifiedTransactionCode;
                            string perUnicode = _authenticationInfo.PersonalTransactionCode;
                            string userType = _authenticationInfo.UserType;
                            //签章界面单独签章，传入系统自身的信息
                            this.SetScanSignaturePara(accessToken, unicode, perUnicode, userType, "", "");
                        }
                    }
                }
            }
            else
            {
                // Docking the tip label to fill makes it cover the whole control area when no
                // viewer could be created.
                this.lblPdfTip_pnl.Visible = true;
                lblPdfTip_pnl.Dock = DockStyle.Fill;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fired by the viewer when it leaves continuous signing, so the banner is hidden.
        /// </summary>
        void ipdfConinuousSign_OnCancleContinuousSign(object sender, ControlEventArgs e)
        {
            this.pnlContinuousSign.Visible = false;
        }

        /// <summary>
        /// Fired by the viewer when it enters continuous signing, so the banner with its exit label
        /// becomes visible.
        /// </summary>
        void ipdfConinuousSign_OnSetUpContinuousSign(object sender, ControlEventArgs e)
        {
            this.pnlContinuousSign.Visible = true;
        }

        /// <summary>
        /// Re-applies the full-size layout whenever the control is resized. It does nothing until a
        /// viewer exists.
        /// </summary>
        private void CtrlSignature_SizeChanged(object sender, EventArgs e)
        {
            if (PDFShow != null)
            {
                Size pdfsize = new Size(this.Size.Width, this.Size.Height);
                PDFShow.Control.Location = new Point(0, 0);
                PDFShow.Control.Size = pdfsize;
                PDFShow.Control.Dock = DockStyle.Fill;
            }

        }

        /// <summary>
        /// 删除签章事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PDFShow_OnDelSignature(object sender, ControlEventArgs e)
        {
            // The viewer writes its current document to PdfFile before subscribers are told, so a
            // handler that reads PdfFile sees the deletion.
            PDFShow.SaveAs(PdfFile);
            if (OnDelSignature != null)
            {
                OnDelSignature(sender, e);
            }
        }

        /// <summary>
        /// 添加签章事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PDFShow_OnAddSignature(object sender, ControlEventArgs e)
        {
            // As with deletion, the file is saved first so OnAddSignature subscribers find the new
            // seal already in PdfFile.
            PDFShow.SaveAs(PdfFile);
            if (OnAddSignature != null)
            {
                OnAddSignature(sender, e);
            }
        }

        /// <summary>
        /// 设置扫码签章需要的参数
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="unicode"></param>
        /// <param name="perUnicode"></param>
        /// <param name="mi"></param>
        /// <param name="mt"></param>
        /// <param name="userType"></param>
        private void SetScanSignaturePara(string accessToken, string unicode, string perUnicode, string userType, string mi = "", string mt = "")
        {

            //PDFShow不为空，且当前PDF类型为二维码PDF
            if (PDFShow.PdfType().ToLower().StartsWith("qrcodepdf"))
            {
                // Reached only when the viewer's type string, lower-cased, starts with
                // "qrcodepdf". For example "QRCodePdfV3" passes, while any other type leaves the
                // viewer's parameters unchanged.
                IPdfQRCodeV3 pdfQRCodeV3 = PDFShow as IPdfQRCodeV3;
                // Dictionary.Add throws on a duplicate key, so each key is added exactly once.
                // Only orgCode is conditional.
                Dictionary<string, string> paras = new Dictionary<string, string>();
                //从配置文件读取App下载地址
                paras.Add("appDownUrl", SettingConfig.SystemConfigManager().GetAppIntroduceUrl());
                //是否需要CreateQRCode（自动生成二维码）
                paras.Add("isCreateQRCode", "false");
                //登录的账号
                paras.Add("userName", mi);
                //登录的密码
                paras.Add("password", mt);
                //用户认证口返回的accessToken，标识是由统一认证平台返回的
                paras.Add("accessToken", accessToken);
                //后台服务地址
                paras.Add("serviceUrl", SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl());
                //统一社会信用代码
                paras.Add("unifiedTransactionCode", unicode);
                //身份证号码
                paras.Add("personalTransactionCode", perUnicode);
                // For example, a null or empty userType, as passed by AddSealByQRCodeV2, is sent
                // as "02". Any other value, such as "01", passes through unchanged.
                if (string.IsNullOrEmpty(userType))
                    userType = "02";
                //企业还是个人，默认是企业
                paras.Add("userType", userType);
                //平台编号
                paras.Add("plateformCode", _plateformCode);
                // This path always sends an empty signer id. Only the AddSealByOthers overloads
                // put a real signer id into signUserId.
                string signUserId = "";
                paras.Add("signUserId", signUserId);
                //是否添加orgCode参数，扫码中进行tocken的验证
                if (Membership.Membership._userInfo != null && !string.IsNullOrEmpty(Membership.Membership._userInfo.OrgCode))
                {
                    // orgCode comes from Membership._userInfo, not from the
                    // MembershipProvider.LoginAccount filled in the constructor. It is sent only
                    // when that object exists and has a non-empty OrgCode.
                    paras.Add("orgCode", Membership.Membership._userInfo.OrgCode);
                }
                // The viewer receives the whole parameter set in one call. The same call is made
                // again before every QR seal, with that call's values.
                pdfQRCodeV3.SetQRCodeParas(paras);
            }
        }

        /// <summary>
        /// 签章界面执行签章
        /// </summary>
        /// <returns></returns>
        public bool AddSeal()
        {
            // The selected CA id decides below which sealing method runs. It is read again if the
            // verification dialog succeeds, because the dialog can change the selection.
            string caId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();

            //系统开启扫码签章（显示签章控件），并且有二维码的配置ID以及CA配置类型ID
            if (!isWhoScanWhoSign && !string.IsNullOrEmpty(_qrCodePDFType)
        && !string.IsNullOrEmpty(_caType))
            {
                //只有在显示Scan模式下才能进行Scan的用户验证：
                AuthenticationInfo _authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
                // When the authentication info is null, or the user is already authenticated, no
                // dialog is shown and control falls through to the dispatch on caId.
                if (_authenticationInfo != null)
                {
                    //如果未进行用户验证，弹出身份验证api...
                    if (!_authenticationInfo.IsAuthenticated)
                    {
                        Membership.AuthenticationMethod.FrmSelectAuthenticationMethodV3 frm = new Membership.AuthenticationMethod.FrmSelectAuthenticationMethodV3(true, true, "签章需要验证您的身份");
                        DialogResult dialogResult = frm.ShowDialog(this);
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here once its result is read.
                        frm.Dispose();
                        //弹出身份验证窗口后的操作：
                        if (dialogResult == DialogResult.OK)
                        {
                            //获取重新认证后的caId
                            caId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
                            //如果选择的是二维码签章
                            if (_qrCodeCaType == caId)
                            {
                                // These defaults are overwritten straight away from LoginAccount.
                                // A null LoginUserType is later turned into "02" by
                                // SetScanSignaturePara.
                                string accessToken = "";
                                string unicode = "";
                                string perUnicode = "";
                                string userType = "02";

                                // The credentials come from MembershipProvider.LoginAccount as it
                                // stands after the dialog, not from the authentication info read
                                // before it.
                                accessToken = Membership.Membership.MembershipProvider.LoginAccount.AccessToken;
                                unicode = Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode;
                                perUnicode = Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode;
                                userType = Membership.Membership.MembershipProvider.LoginAccount.LoginUserType;

                                // Sets the viewer parameters before sealing. Because
                                // isWhoScanWhoSign is false on this path, AddSealByQRCode will
                                // read the authentication info again and may show its own dialog
                                // and reset the parameters.
                                SetScanSignaturePara(accessToken, unicode, perUnicode, userType);

                                return AddSealByQRCode();
                            }
                        }
                        else
                        {
                            // Cancelling verification ends the attempt with false, without trying
                            // the CA path.
                            return false;
                        }
                    }
                }
            }
            // Dispatch example: if caId equals _caType, the CA method runs; if it equals
            // _qrCodeCaType, the QR method runs; otherwise the result is false. If both configured
            // values are equal, the CA check wins because it is tested first. A successful dialog
            // whose caId is not the QR type also lands here.
            if (!string.IsNullOrEmpty(_caType) && _caType == caId)
            {
                return AddSealByCA();
            }
            else if (!string.IsNullOrEmpty(_qrCodeCaType) && _qrCodeCaType == caId)
            {
                return AddSealByQRCode();
            }
            else
                return false;
        }

        /// <summary>
        /// 用数字证书签章
        /// </summary>
        /// <returns></returns>
        public bool AddSealByCA()
        {
            // The viewer is swapped only when the current type differs. If the CA viewer is
            // already in use, its loaded document is sealed directly.
            if (_currentPDFType != _caPdfType)
            {// CA 签章所用的PDF类型不同
                _currentPDFType = _caPdfType;
                if (PDFShow != null)
                {// 关闭文档重新打开
                    // The old viewer is closed and its control removed before InitializePDFContrl
                    // adds the new one, so only one viewer control stays hosted.
                    PDFShow.CloseDoc(1);
                    this.Controls.Remove(PDFShow.Control);
                }
                // _currentPDFType has already been switched, so on failure it names the CA type
                // while only the tip label is shown.
                bool result = InitializePDFContrl(_caPdfType);
                if (!result)
                {
                    return false;
                }
                // The file is checked only after the new viewer is created. A missing file shows a
                // message and returns false, leaving the new viewer empty.
                if (File.Exists(PdfFile))
                {
                    // IsOpening guards against loading the file into a viewer that already has it
                    // open.
                    if (!PDFShow.IsOpening)
                    {
                        PDFShow.LoadFile(PdfFile);
                    }
                }
                else
                {
                    FrmMessage.Show("PDF不存在！");
                    return false;
                }
            }
            if (PDFShow != null)
            {

                return PDFShow.AddSeal();
            }
            return false;
        }

        /// <summary>
        /// 用国密（SM2）数字证书签章：证书在 CA 驱动之下，签章同 AddSealByCA
        /// </summary>
        /// <returns></returns>
        public bool AddSealBySM2()
        {
            // Sealing with an SM2 certificate goes through exactly the same CA viewer and steps.
            return AddSealByCA();
        }

        /// <summary>
        /// 用二维码签章
        /// </summary>
        /// <returns></returns>
        public bool AddSealByQRCode()
        {
            // PdfFile must exist before anything else happens. If the current viewer, of whatever
            // type, is not already opening a file, PdfFile is loaded into it here, before any
            // viewer swap further down.
            if (File.Exists(PdfFile))
            {
                if (PDFShow != null && !PDFShow.IsOpening)
                {
                    PDFShow.LoadFile(PdfFile);
                }
            }
            else
            {
                FrmMessage.Show("PDF不存在！");
                return false;
            }
            //单独签章界面

            if (isWhoScanWhoSign)
            {
                // The who-scans-who-signs mode skips every credential check below and signs with
                // LoginAccount's access token only.
                return AddSealByQRCodeV2();
            }

            // Because userType is still "02" when the condition below is tested, that condition
            // checks UnifiedTransactionCode and never the personal code.
            string accessToken = "";
            string unicode = "";
            string perUnicode = "";
            string userType = "02";
            // The condition below sends the user to the dialog when the info is null, not
            // authenticated, or has an empty ScanAccessToken in any login mode, or has an empty
            // unified code. For example, an authenticated user with an empty ScanAccessToken still
            // gets the dialog.
            AuthenticationInfo _authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();

            //未进行验证操作或accessToken为空，和个人时身份证号码为空事，弹出
            if (_authenticationInfo == null || !_authenticationInfo.IsAuthenticated || _authenticationInfo.UserLoginMode == UserLoginMode.Scan && string.IsNullOrEmpty(_authenticationInfo.ScanAccessToken) ||
                 string.IsNullOrEmpty(_authenticationInfo.ScanAccessToken) || userType == "02" && string.IsNullOrEmpty(_authenticationInfo.UnifiedTransactionCode) ||
                userType == "01" && string.IsNullOrEmpty(_authenticationInfo.PersonalTransactionCode))
            {
                Membership.AuthenticationMethod.FrmSelectAuthenticationMethodV3 frm = new Membership.AuthenticationMethod.FrmSelectAuthenticationMethodV3(false, true, "签章需要验证您的身份");
                DialogResult dialogResult = frm.ShowDialog(this);
                // Disposed here because a form shown with ShowDialog is not disposed when it
                // closes.
                frm.Dispose();
                if (dialogResult == DialogResult.OK)
                {
                    // The type is switched before the credential check, so a failed check leaves
                    // _currentPDFType set to the QR type while the old viewer is still hosted.
                    _currentPDFType = _qrCodePDFType;

                    accessToken = Membership.Membership.MembershipProvider.LoginAccount.AccessToken;
                    unicode = Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode;
                    perUnicode = Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode;
                    userType = Membership.Membership.MembershipProvider.LoginAccount.LoginUserType;
                    // Example: userType "01" with an empty perUnicode, or "02" with an empty
                    // unicode, or an empty token in any case, is logged and refused.
                    if (string.IsNullOrEmpty(accessToken) || userType == "02" && string.IsNullOrEmpty(unicode) || userType == "01" && string.IsNullOrEmpty(perUnicode))
                    {
                        // The access token is logged only as "******", or as nothing when it is
                        // empty. The other values are written as they are.
                        LogHelper.WriteLog("扫码签章参数：accessToken:" + (string.IsNullOrEmpty(accessToken) ? "" : "******") + "&userType" + userType + "&uninCode" + unicode + "&perunicode" + perUnicode);
                        FrmMessage.Show("缺少扫码签章参数，无法完成签章");
                        return false;
                    }
                    // After a successful dialog this branch always rebuilds the QR viewer, even if
                    // one is already in use.
                    if (PDFShow != null)
                    {// 关闭文档重新打开
                        PDFShow.CloseDoc(1);
                        this.Controls.Remove(PDFShow.Control);
                    }
                    // InitializePDFContrl may set empty or stored parameters itself, so the
                    // SetScanSignaturePara call after it must come last for the dialog's
                    // credentials to be the ones the viewer uses.
                    bool result = InitializePDFContrl(_qrCodePDFType);
                    if (!result)
                    {
                        return false;
                    }
                    if (File.Exists(PdfFile))
                    {
                        if (!PDFShow.IsOpening)
                        {
                            PDFShow.LoadFile(PdfFile);
                        }
                    }
                    else
                    {
                        FrmMessage.Show("PDF不存在！");
                        return false;
                    }
                    SetScanSignaturePara(accessToken, unicode, perUnicode, userType);
                }
                else
                {
                    return false;
                }

            }
            else
            {
                // The user is already verified with a scan token, so the stored authentication
                // info is used without any dialog.
                _currentPDFType = _qrCodePDFType;

                // This is an exact, case-sensitive comparison of the type string. A QR viewer that
                // is already hosted keeps its loaded document.
                if (PDFShow == null || PDFShow.PdfType() != _qrCodePDFType)
                {// 关闭文档重新打开
                    if (PDFShow != null)
                    {
                        PDFShow.CloseDoc(1);
                        this.Controls.Remove(PDFShow.Control);
                    }
                    bool result = InitializePDFContrl(_qrCodePDFType);
                    if (!result)
                    {
                        return false;
                    }
                    if (File.Exists(PdfFile))
                    {
                        if (!PDFShow.IsOpening)
                        {
                            PDFShow.LoadFile(PdfFile);
                        }
                    }
                    else
                    {
                        FrmMessage.Show("PDF不存在！");
                        return false;
                    }
                }
                // The scan token is used here, not the AccessToken that other paths read from
                // LoginAccount.
                accessToken = _authenticationInfo.ScanAccessToken;
                unicode = _authenticationInfo.UnifiedTransactionCode;
                perUnicode = _authenticationInfo.PersonalTransactionCode;
                userType = _authenticationInfo.UserType;
                // The same completeness rule as in the dialog branch, now applied to the stored
                // userType.
                if (string.IsNullOrEmpty(accessToken) || userType == "02" && string.IsNullOrEmpty(unicode) || userType == "01" && string.IsNullOrEmpty(perUnicode))
                {
                    LogHelper.WriteLog("扫码签章参数：accessToken:" + (string.IsNullOrEmpty(accessToken) ? "" : "******") + "&userType" + userType + "&uninCode" + unicode + "&perunicode" + perUnicode);
                    FrmMessage.Show("缺少扫码签章参数，无法完成签章");
                    return false;
                }
                SetScanSignaturePara(accessToken, unicode, perUnicode, userType);
            }

            // Both branches reach this point with the QR viewer's parameters set, and the result
            // of the viewer's seal operation is returned.
            if (PDFShow != null)
            {
                return PDFShow.AddSeal();
            }
            return false;
        }

        private bool AddSealByQRCodeV2()
        {
            _currentPDFType = _qrCodePDFType;

            // The viewer is rebuilt and the file reloaded only when no QR viewer is hosted.
            if (PDFShow == null || PDFShow.PdfType() != _qrCodePDFType)
            {// 关闭文档重新打开
                if (PDFShow != null)
                {
                    PDFShow.CloseDoc(1);
                    this.Controls.Remove(PDFShow.Control);
                }
                bool result = InitializePDFContrl(_qrCodePDFType);
                if (!result)
                {
                    return false;
                }
                if (File.Exists(PdfFile))
                {
                    if (!PDFShow.IsOpening)
                    {
                        PDFShow.LoadFile(PdfFile);
                    }
                }
                else
                {
                    FrmMessage.Show("PDF不存在！");
                    return false;
                }
            }
            // Only LoginAccount's access token is passed. The empty userType becomes "02", and
            // userName and password get their empty defaults.
            SetScanSignaturePara(Membership.Membership.MembershipProvider.LoginAccount.AccessToken, "", "", "");

            if (PDFShow != null)
            {
                return PDFShow.AddSeal();
            }
            return false;
        }

        /// <summary>
        /// 关闭PDF文件
        /// </summary>
        public void ClosePDFFile()
        {
            if (PDFShow != null)
            {
                // The close result is only logged. PDFShow keeps its reference and its control
                // stays hosted.
                var ret = PDFShow.CloseDoc(0);
                LogHelper.WriteLog("关闭PDF文件--" + ret);
            }
        }

        /// <summary>
        /// 他人代替签章
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="suser"></param>
        /// <returns></returns>
        public bool AddSealByOthers(string accessToken, out ScanUserInfo suser)
        {
            // suser stays null on every failure path and is set only after the scan dialog returns
            // OK.
            suser = null;
            //强制更改签章为二维码模式
            _currentPDFType = _qrCodePDFType;

            // There are three cases: a viewer of another type is closed and replaced, no viewer is
            // created fresh, and an existing QR viewer keeps its document without a reload.
            if (PDFShow != null && PDFShow.PdfType() != _qrCodePDFType)
            {// 关闭文档重新打开

                PDFShow.CloseDoc(1);
                this.Controls.Remove(PDFShow.Control);
                bool result = InitializePDFContrl(_qrCodePDFType);
                if (!result)
                {
                    return false;
                }

                if (File.Exists(PdfFile))
                {
                    if (!PDFShow.IsOpening)
                    {
                        PDFShow.LoadFile(PdfFile);
                    }
                }
                else
                {
                    FrmMessage.Show("PDF不存在！");
                    return false;
                }


            }
            else if (PDFShow == null)
            {
                bool result = InitializePDFContrl(_qrCodePDFType);
                if (!result)
                {
                    return false;
                }

                if (File.Exists(PdfFile))
                {
                    if (!PDFShow.IsOpening)
                    {
                        PDFShow.LoadFile(PdfFile);
                    }
                }
                else
                {
                    FrmMessage.Show("PDF不存在！");
                    return false;
                }

            }
            //调用扫码认证API
            Membership.AuthenticationMethod.FrmAuthenticationPersonalScanV3 frm = new Membership.AuthenticationMethod.FrmAuthenticationPersonalScanV3(accessToken);
            // The scan dialog receives the caller's access token, and the scanned signer is taken
            // from it only when the dialog returns OK.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //传递suser给上一级
                suser = frm.Suser;

                // Unlike SetScanSignaturePara, this set puts the signer id into both
                // personalTransactionCode and signUserId, fixes userType to "01", sends an empty
                // unified code, has no userName or password keys, and always adds orgCode from
                // Membership._userInfo.
                IPdfQRCodeV3 pdfQRCodeV3 = PDFShow as IPdfQRCodeV3;
                Dictionary<string, string> paras = new Dictionary<string, string>();
                //从配置文件读取App下载地址
                paras.Add("appDownUrl", SettingConfig.SystemConfigManager().GetAppIntroduceUrl());
                //用户认证口返回的accessToken，标识是由统一认证平台返回的
                paras.Add("accessToken", accessToken);
                //后台服务地址
                paras.Add("serviceUrl", SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl());
                //是否需要CreateQRCode（自动生成二维码）
                paras.Add("isCreateQRCode", "false");
                //统一社会信用代码
                paras.Add("unifiedTransactionCode", "");
                //身份证号码
                paras.Add("personalTransactionCode", frm.Suser.SignUserId);
                //平台编号
                paras.Add("plateformCode", _plateformCode);
                //企业还是个人，默认是企业
                paras.Add("userType", "01");
                //签署人ID
                paras.Add("signUserId", frm.Suser.SignUserId);
                //单位编码
                paras.Add("orgCode", Membership.Membership._userInfo.OrgCode);
                pdfQRCodeV3.SetQRCodeParas(paras);
                // The document is sealed with the scanned signer's parameters, and the viewer's
                // result is returned.
                return PDFShow.AddSeal();
            }
            return false;
        }

        /// <summary>
        /// 他人代替签章---传入suser
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="suser"></param>
        /// <returns></returns>
        public bool AddSealByOthers(string accessToken, ScanUserInfo suser)
        {
            //强制更改签章为二维码模式
            _currentPDFType = _qrCodePDFType;

            // Prepares the viewer in the same three cases as the out overload, but with no scan
            // dialog, because the caller supplies the signer.
            if (PDFShow != null && PDFShow.PdfType() != _qrCodePDFType)
            {// 关闭文档重新打开

                PDFShow.CloseDoc(1);
                this.Controls.Remove(PDFShow.Control);
                bool result = InitializePDFContrl(_qrCodePDFType);
                if (!result)
                {
                    return false;
                }

                if (File.Exists(PdfFile))
                {
                    if (!PDFShow.IsOpening)
                    {
                        PDFShow.LoadFile(PdfFile);
                    }
                }
                else
                {
                    FrmMessage.Show("PDF不存在！");
                    return false;
                }
            }
            else if (PDFShow == null)
            {
                bool result = InitializePDFContrl(_qrCodePDFType);
                if (!result)
                {
                    return false;
                }

                if (File.Exists(PdfFile))
                {
                    if (!PDFShow.IsOpening)
                    {
                        PDFShow.LoadFile(PdfFile);
                    }
                }
                else
                {
                    FrmMessage.Show("PDF不存在！");
                    return false;
                }

            }
            // Builds the same parameter set as the out overload, taking the signer id from the
            // caller's suser.
            IPdfQRCodeV3 pdfQRCodeV3 = PDFShow as IPdfQRCodeV3;
            Dictionary<string, string> paras = new Dictionary<string, string>();
            //从配置文件读取App下载地址
            paras.Add("appDownUrl", SettingConfig.SystemConfigManager().GetAppIntroduceUrl());
            //用户认证口返回的accessToken，标识是由统一认证平台返回的
            paras.Add("accessToken", accessToken);
            //后台服务地址
            paras.Add("serviceUrl", SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl());
            //是否需要CreateQRCode（自动生成二维码）
            paras.Add("isCreateQRCode", "false");
            //统一社会信用代码
            paras.Add("unifiedTransactionCode", "");
            //身份证号码
            paras.Add("personalTransactionCode", suser.SignUserId);
            //平台编号
            paras.Add("plateformCode", _plateformCode);
            //企业还是个人，默认是企业
            paras.Add("userType", "01");
            //签署人ID
            paras.Add("signUserId", suser.SignUserId);
            //单位编码
            paras.Add("orgCode", Membership.Membership._userInfo.OrgCode);

            pdfQRCodeV3.SetQRCodeParas(paras);
            // The viewer's seal result is returned straight to the caller.
            return PDFShow.AddSeal();
        }

        /// <summary>
        /// This runs in InitializePDFContrl on the calling thread. It sends empty
        /// credentials with userType "02" so the QR viewer has its base parameters before sealing.
        /// </summary>
        private void InitializeQRCodePDFContrlParas()
        {
            string accessToken = "";
            string unicode = "";
            string perUnicode = "";
            string userType = "02";
            // SetScanSignaturePara leaves userName and password at their empty defaults here.
            SetScanSignaturePara(accessToken, unicode, perUnicode, userType);
        }

        /// <summary>
        /// Clicking the exit label cancels continuous signing and hides the banner at once, without
        /// waiting for the viewer's cancel event. Viewers that do not support continuous signing
        /// ignore the click.
        /// </summary>
        private void lblCloseContinuousSign_Click(object sender, EventArgs e)
        {
            if (PDFShow is IPdfContinuousSign)
            {
                IPdfContinuousSign ipdfContinuousSign = PDFShow as IPdfContinuousSign;
                ipdfContinuousSign.CancleConinuousSignModel();
                this.pnlContinuousSign.Visible = false;
            }
        }

        /// <summary>
        /// 停止连续签章
        /// </summary>
        public void StopContinuousSign()
        {
            // The public equivalent of clicking the exit label. It does nothing when the viewer
            // does not support continuous signing.
            if (PDFShow is IPdfContinuousSign)
            {
                IPdfContinuousSign ipdfContinuousSign = PDFShow as IPdfContinuousSign;
                ipdfContinuousSign.CancleConinuousSignModel();
                this.pnlContinuousSign.Visible = false;
            }
        }

        /// <summary>
        /// Needs a viewer to be loaded, and forwards the call straight to it.
        /// </summary>
        public void SetSignView()
        {
            PDFShow.SetSignView();
        }

        /// <summary>
        /// Needs a viewer to be loaded, and switches it to preview through a direct call.
        /// </summary>
        public void SetPreview()
        {
            PDFShow.SetPreview();
        }

        public void CheckSeal()
        {
            try
            {
                // Only viewers that implement IPdfQYSPeculiar perform a seal check. For any other
                // viewer, or none, nothing happens.
                if (PDFShow is IPdfQYSPeculiar)
                {
                    IPdfQYSPeculiar ipdfPeculiar = PDFShow as IPdfQYSPeculiar;
                    ipdfPeculiar.CheckSeal();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the viewer's check is thrown on to the caller.
                throw ex;
            }

        }
    }
}
