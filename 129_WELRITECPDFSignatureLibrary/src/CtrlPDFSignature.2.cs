/*
 * Hosts a PDF viewer inside a signing control and sends seal requests to one of several viewer
 * implementations chosen by configuration. The viewer types and CA types are read from
 * configuration when each instance is created. InitializePDFContrl builds a viewer for a type id,
 * wires its signature and continuous-sign events, docks it and, for the QR viewer, pushes scan
 * parameters. AddSeal picks CA or QR signing by comparing the selected CA id with the configured
 * types; each signing path swaps the viewer when its type differs, reloads PdfFile, sets
 * parameters and then calls the viewer's AddSeal. Every added or removed signature saves the
 * document back to PdfFile before the control's own events fire.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using WELRITEC.Membership.AuthenticationMethod;
using Comm.Library.Filters;
using WELRITEC.BaseLibrary.Platform;
using PDF.Helper;
using PDF.Interface;
using WELRITEC.Membership.Base.Session;
using WELRITEC.FrmMessageBox;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using WELRITEC.UserService.Model.User;
using Comm.Library.Log;

namespace WELRITEC.PDFSignatureLibrary
{
    public partial class CtrlPDFSignature : CtrlPDFPreview
    {
        /// <summary>
        /// These configuration values are read once per instance, when the field initialisers run
        /// before the constructor body. Later configuration changes are not seen, except where a
        /// method calls the config manager again, as AddSeal does for the selected CA id.
        /// </summary>
        string _caType = SystemConfigManager.GetPlatformCaType();
        string _caPdfType = SystemConfigManager.GetPlatformPDFType();
        string _qrCodePDFType = SystemConfigManager.GetQRCodePDFType();
        string _plateformCode = ServicesConfigManager.GetSelectedPlatformCode();
        string _qrCodeCaType = SystemConfigManager.GetQRCodeCaType();
        /// <summary>
        /// Switches QR signing between the who-scan-who-sign path (AddSealByQRCodeV2, with
        /// parameters from the login account) and the path that checks authentication info first.
        /// </summary>
        bool isWhoScanWhoSign = SystemConfigManager.GetIsWhoScanWhoSign();

        public CtrlPDFSignature() : base("")
        {

            InitializeComponent();
            // When no account is logged in, one is built from the stored authentication info, so
            // later code that reads LoginAccount finds values; this includes AddSealByQRCodeV2 and
            // the dialog branches. If the info is also null, LoginAccount stays null.
            if (Membership.Membership.MembershipProvider.LoginAccount == null)
            {
                AuthenticationInfo ai = AuthenticationHelper.GetAuthenticationInfoInfo();
                if (ai != null)
                {
                    Membership.Membership.MembershipProvider.LoginAccount = new WELRITEC.UserService.Model.User.UserInfo();
                    // LegalCode takes priority, and OrgCode is used only when LegalCode is null;
                    // an empty LegalCode still wins.
                    Membership.Membership.MembershipProvider.LoginAccount.OrgCode = ai.LegalCode ?? ai.OrgCode;
                    Membership.Membership.MembershipProvider.LoginAccount.IdNumber = ai.IdNumber;
                    Membership.Membership.MembershipProvider.LoginAccount.LoginUserType = ai.UserType;
                    Membership.Membership.MembershipProvider.LoginAccount.AccessToken = ai.AccessToken;
                    Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode = ai.UnifiedTransactionCode;
                    Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode = ai.PersonalTransactionCode;
                    Membership.Membership.MembershipProvider.LoginAccount.OrganizationName = ai.OrganizationName;
                    // A null or empty UserName falls back to MI as the account name.
                    if (!string.IsNullOrEmpty(ai.UserName)) { Membership.Membership.MembershipProvider.LoginAccount.LoginAccount = ai.UserName; }
                    else { Membership.Membership.MembershipProvider.LoginAccount.LoginAccount = ai.MI; }
                    Membership.Membership.MembershipProvider.LoginAccount.LoginAccountPassword = ai.MT;

                }
            }
            // The selected PDF id becomes the active viewer type, which AddSealByCA compares
            // against to decide whether to rebuild the viewer. The boolean from initialisation is
            // ignored here, so a failed lookup only leaves the tip panel showing and PDFShow null.
            _currentPDFType = ServicesConfigManager.GetSelectedPDFId();
          
            InitializePDFContrl(_currentPDFType);

        }

        /// <summary>
        /// Asks PdfHelper for the viewer matching pdfId and stores it in PDFShow. It returns false,
        /// with the tip label filling the control, when no viewer comes back. Callers that switch
        /// viewers close and remove the old control first, because this method only adds the new
        /// one.
        /// </summary>
        private bool InitializePDFContrl(string pdfId)
        {
            PDFShow = PdfHelper.GetPDF(pdfId);
            if (PDFShow != null)
            {
                this.lblPdfTip_pnl.Visible = false;
                PDFShow.SetSignView();

                // Removing each handler before adding it keeps exactly one subscription if the
                // same viewer object passes through here more than once. Otherwise every signature
                // change would save and raise events several times.
                PDFShow.OnAddSignature -= new ControlEventHandler(PDFShow_OnAddSignature);
                PDFShow.OnAddSignature += new ControlEventHandler(PDFShow_OnAddSignature);
                PDFShow.OnDelSignature -= new ControlEventHandler(PDFShow_OnDelSignature);
                PDFShow.OnDelSignature += new ControlEventHandler(PDFShow_OnDelSignature);

                // Only viewers that implement IPdfContinuousSign get the handlers that show and
                // hide the continuous-sign banner, so other viewers never show it.
                if (PDFShow is IPdfContinuousSign)
                {
                    IPdfContinuousSign ipdfConinuousSign = PDFShow as IPdfContinuousSign;

                    ipdfConinuousSign.OnSetUpContinuousSign -= ipdfConinuousSign_OnSetUpContinuousSign;
                    ipdfConinuousSign.OnSetUpContinuousSign += ipdfConinuousSign_OnSetUpContinuousSign;
                    ipdfConinuousSign.OnCancleContinuousSign -= ipdfConinuousSign_OnCancleContinuousSign;
                    ipdfConinuousSign.OnCancleContinuousSign += ipdfConinuousSign_OnCancleContinuousSign;
                }

                // The contains check stops the same control from being added twice. Dock Fill
                // makes the layout size it to the client area, and the explicit location and size
                // set its starting bounds.
                if (!this.Controls.Contains(PDFShow.Control))
                {
                    this.Controls.Add(PDFShow.Control);
                    Size size = new Size(this.Size.Width, this.Size.Height);
                    PDFShow.Control.Location = new Point(0, 0);
                    PDFShow.Control.Size = size;
                    PDFShow.Control.Dock = DockStyle.Fill;
                }

                // How the QR component gets its parameters depends on the mode. Outside
                // who-scan-who-sign they are pushed at once on the calling thread with an empty token
                // and default codes. Otherwise they come from the current authentication info, and
                // nothing is set when that info is null.
                if (pdfId == _qrCodePDFType)
                {
                    if (!isWhoScanWhoSign)
                    {
                        // SetScanSignaturePara then runs on the calling thread before this method
                        // returns.
                        InitializeQRCodePDFContrlParas();
                    }
                    else
                    {
                        // Because empty mi and mt are passed, the userName entry is empty whenever
                        // UserName is empty, and the password entry is always empty on this path.
                        AuthenticationInfo ai = AuthenticationHelper.GetAuthenticationInfoInfo();
                        if (ai != null)
                        {
                            string accessToken = ai.AccessToken;
                            string unicode = ai.UnifiedTransactionCode;
                            string perUnicode = ai.PersonalTransactionCode;
                            string userType = ai.UserType;
                            string userName = ai.UserName;
                            SetScanSignaturePara(accessToken, unicode, perUnicode, userType, userName, "", "");
                        }
                    }
                }
            }
            else
            {
                this.lblPdfTip_pnl.Visible = true;
                lblPdfTip_pnl.Dock = DockStyle.Fill;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Raised by the viewer when it leaves continuous-sign mode; hides the banner docked at the
        /// top.
        /// </summary>
        void ipdfConinuousSign_OnCancleContinuousSign(object sender, ControlEventArgs e)
        {
            pnlContinuousSign.Visible = false;
        }

        /// <summary>
        /// Raised when the viewer enters continuous-sign mode; shows the banner, whose exit label
        /// calls back into the viewer.
        /// </summary>
        void ipdfConinuousSign_OnSetUpContinuousSign(object sender, ControlEventArgs e)
        {
            pnlContinuousSign.Visible = true;
        }

        /// <summary>
        /// Reapplies the full-size bounds whenever the control resizes, and does nothing while no
        /// viewer exists.
        /// </summary>
        private void CtrlSignature_SizeChanged(object sender, EventArgs e)
        {
            if (PDFShow != null)
            {
                Size size = new Size(this.Size.Width, this.Size.Height);
                PDFShow.Control.Location = new Point(0, 0);
                PDFShow.Control.Size = size;
                PDFShow.Control.Dock = DockStyle.Fill;
            }
        }

        #region "---------------- event ----------------"
        public event ControlEventHandler OnAddSignature;
        public event ControlEventHandler OnDelSignature;
        /// <summary>
        /// Saves the viewer's document to PdfFile before forwarding, so subscribers see a file that
        /// already contains the change. The sender and args passed on are those of the viewer's
        /// event.
        /// </summary>
        void PDFShow_OnDelSignature(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            this.PDFShow.SaveAs(PdfFile);
            if (OnDelSignature != null)
            {
                OnDelSignature(sender, e);
            }
        }

        void PDFShow_OnAddSignature(object sender, ControlEventArgs e)
        {
            // Uses the same save-then-forward order as deletion.
            this.PDFShow.SaveAs(PdfFile);
            if (OnAddSignature != null)
            {
                OnAddSignature(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Builds the key-value set the QR viewer expects and hands it over in a single
        /// SetQRCodeParas call. Nothing happens unless the viewer's type name, lowercased, starts
        /// with qrcodepdf. Each key is added once, so Dictionary.Add cannot throw for duplicates.
        /// orgCode is included only when the static user info has a non-empty OrgCode.
        /// </summary>
        private void SetScanSignaturePara(string accessToken, string unicode, string perUnicode, string userType, string userName = "", string mi = "", string mt = "")
        {
            if (PDFShow.PdfType().ToLower().StartsWith("qrcodepdf"))
            {
                IPdfQRCodeV3 ipdfQRCode = (PDFShow as IPdfQRCodeV3);
                Dictionary<string, string> paras = new Dictionary<string, string>();
                paras.Add("appDownUrl", SystemConfigManager.GetAppIntroduceUrl());
                paras.Add("isCreateQRCode", "false");
                // userName falls back to mi when empty, and password is mt as given, so callers
                // that use the defaults send empty strings for both.
                if (!string.IsNullOrEmpty(userName)) { paras.Add("userName", userName); }
                else
                { paras.Add("userName", mi); }
                paras.Add("password", mt);
                paras.Add("accessToken", accessToken);
                paras.Add("serviceUrl", SystemConfigManager.GetQRCodeBaseServiceUrl());
                paras.Add("unifiedTransactionCode", unicode);
                paras.Add("personalTransactionCode", perUnicode);
                // A null or empty userType becomes "02"; for example, AddSealByQRCodeV2 passes ""
                // and the viewer receives "02".
                if(string.IsNullOrEmpty(userType))
                    userType = "02";
                paras.Add("userType",userType);
                paras.Add("plateformCode", _plateformCode);
               // signUserId is always sent empty on this path; only AddSealByOthers fills it.
               string signUserId="";
                paras.Add("signUserId", signUserId);
                if (Membership.Membership._userInfo != null && !string.IsNullOrEmpty(Membership.Membership._userInfo.OrgCode)) 
                {
                    paras.Add("orgCode", Membership.Membership._userInfo.OrgCode);
                }
                ipdfQRCode.SetQRCodeParas(paras);
            }
        }



        /// <summary>
        /// Chooses a signing path from the CA id currently selected in services configuration. It
        /// returns true only when the chosen path's viewer AddSeal returns true. It returns false
        /// on dialog cancel, on failed setup, or when the id matches neither configured type.
        /// </summary>
        public bool AddSeal()
        {
            {
                string caProfileID = ServicesConfigManager.GetSelectedCAId();
                // The authentication prompt is considered only when who-scan-who-sign is off and
                // both a QR PDF type and a CA type are configured. It is shown only when info
                // exists but is not authenticated; with null info or an authenticated session, the
                // code goes straight to the comparisons below.
                if (!isWhoScanWhoSign && !string.IsNullOrEmpty(_qrCodePDFType) && !string.IsNullOrEmpty(_caType))
                {

                    AuthenticationInfo ai = AuthenticationHelper.GetAuthenticationInfoInfo();
                    if (ai != null)
                    {
                        if (!ai.IsAuthenticated)
                        {
                            FrmSelectAuthenticationMethodV3 fsam = new FrmSelectAuthenticationMethodV3(true, true, "签章需要验证您的身份");
                            DialogResult dr = fsam.ShowDialog(this);
                            // Cancelling ends the call with false. OK with a non-QR id falls
                            // through to the comparisons below.
                            if (dr == DialogResult.OK)
                            {
                                // The selected CA id is read again after the dialog, so the
                                // comparison uses its value at that moment rather than the one
                                // read on entry.
                                caProfileID = ServicesConfigManager.GetSelectedCAId();
                                if (_qrCodeCaType == caProfileID)
                                {
                                    string access_token = "";
                                    string unicode = "";
                                    string perUnicode = "";
                                    string userType = "02";
                                    // These parameters come from LoginAccount, not from the
                                    // authentication info, and are pushed to the current viewer
                                    // before AddSealByQRCode runs. That method then sets
                                    // parameters again on whichever path it takes.
                                    access_token = Membership.Membership.MembershipProvider.LoginAccount.AccessToken;
                                    unicode = Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode;
                                    perUnicode = Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode;
                                    userType = Membership.Membership.MembershipProvider.LoginAccount.LoginUserType;
                                    SetScanSignaturePara(access_token, unicode, perUnicode, userType);

                                    return AddSealByQRCode();

                                }
                            }
                            else return false;
                        }
                    }
                }

                // The CA type is tested first, so if both configured types equal the selected id,
                // the CA path wins. Example: a selected id equal only to _qrCodeCaType, with
                // _caType different, leads to AddSealByQRCode.
                if (!string.IsNullOrEmpty(_caType) && _caType == caProfileID)
                {
                    return AddSealByCA();
                }
                else if (!string.IsNullOrEmpty(_qrCodeCaType) && _qrCodeCaType == caProfileID)
                {
                    return AddSealByQRCode();
                }
                 
            }
            return false ;
        }


        /// <summary>
        /// CA添加印章
        /// </summary>
        /// <returns></returns>
        public bool AddSealByCA()
        {
            // The viewer is rebuilt only when the active type differs from the CA PDF type.
            // Otherwise the seal goes to the existing viewer with its document as already loaded.
            // _currentPDFType is updated before initialisation.
            if (_currentPDFType != _caPdfType)
            {
                _currentPDFType = _caPdfType;
                if (PDFShow != null)
                {
                    // The old viewer's document is closed and its control removed before the
                    // replacement is created, since initialisation only adds controls.
                    PDFShow.CloseDoc(1);
                    this.Controls.Remove(PDFShow.Control);
                }
                bool result = InitializePDFContrl(_caPdfType);
                if (result == false)
                {
                    return false;
                }

                // A missing file aborts with a message and false. An existing file is loaded only
                // if the new viewer does not report that it is already opening one.
                if (System.IO.File.Exists(PdfFile))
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

            if (PDFShow != null)
            {
                return PDFShow.AddSeal();
            }

            return false;
        }

        /// <summary>
        /// 二维码签章
        /// </summary>
        /// <returns></returns>
        public bool AddSealByQRCode()
        {

            // The file check runs before any branch, so a missing PdfFile fails every QR path. The
            // current viewer reloads the file if it is not already opening one.
            if (System.IO.File.Exists(PdfFile))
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
            // Who-scan-who-sign skips the authentication checks entirely and signs with the login
            // account.
            if (isWhoScanWhoSign)
            {
                return AddSealByQRCodeV2();
            }
            // These defaults matter for the condition below. userType is still "02" there, so a
            // non-empty UnifiedTransactionCode is required and the "01" clause passes.
            string accessToken = "", unicode = "", perUnicode = "", userType = "02";
            AuthenticationInfo ai = AuthenticationHelper.GetAuthenticationInfoInfo();
            // The existing session is reused only when the info is authenticated and carries a
            // non-empty ScanAccessToken, which also satisfies the login-mode clause; otherwise the
            // authentication dialog is shown.
            if (ai != null && ai.IsAuthenticated
                && (ai.UserLoginMode != UserLoginMode.ByUserCodeAndPassword || !string.IsNullOrEmpty(ai.ScanAccessToken))
                && !string.IsNullOrEmpty(ai.ScanAccessToken) && (userType!="02" || !string.IsNullOrEmpty(ai.UnifiedTransactionCode))
                && (userType != "01" || !string.IsNullOrEmpty(ai.PersonalTransactionCode))
                ) 
            {
                _currentPDFType = _qrCodePDFType;
                string userName = "";
                // In this branch the viewer is rebuilt only when it is missing or of another type,
                // unlike the dialog branch below, which always rebuilds it.
                if (PDFShow == null || PDFShow.PdfType() != _qrCodePDFType)
                {
                    if (PDFShow != null)
                    {
                        PDFShow.CloseDoc(1);
                        this.Controls.Remove(PDFShow.Control);
                    }
                    bool result = InitializePDFContrl(_qrCodePDFType);
                    if (result == false)
                    {
                        return false;
                    }
                    if (System.IO.File.Exists(PdfFile))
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
                // The scan token, not AccessToken, is sent as accessToken. The values are re-read
                // from the info using its own UserType, which the check below then uses.
                accessToken = ai.ScanAccessToken;
                unicode = ai.UnifiedTransactionCode;
                perUnicode = ai.PersonalTransactionCode;
                userName = ai.UserName;
                userType = ai.UserType;
                // Example: userType "01" with an empty PersonalTransactionCode fails, while a type
                // other than "01" or "02" with any token passes whatever the codes. The log masks
                // the token but writes the codes as they are.
                if (string.IsNullOrEmpty(accessToken) || (userType=="02" && string.IsNullOrEmpty(unicode)) || (userType=="01" && string.IsNullOrEmpty(perUnicode)))
                {
                    LogHelper.WriteLog("扫码签章参数：accessToken:" + (string.IsNullOrEmpty(accessToken) ? "" : "******") + "&userType" + userType + "&uninCode" + unicode + "&perunicode" + perUnicode);
                    FrmMessage.Show("缺少扫码签章参数，无法完成签章");
                    return false;
                }

                SetScanSignaturePara(accessToken, unicode, perUnicode, userType, userName);
            }
            else
            {
                // The dialog arguments differ from those in AddSeal. The form is disposed as soon
                // as it closes, before its result is used.
                FrmSelectAuthenticationMethodV3 fsam = new FrmSelectAuthenticationMethodV3(false, true, "签章需要验证您的身份");
                DialogResult dr = fsam.ShowDialog(this);
                fsam.Dispose();
                if (dr == DialogResult.OK)
                {
                    _currentPDFType = _qrCodePDFType;
                    accessToken = Membership.Membership.MembershipProvider.LoginAccount.AccessToken;
                    unicode = Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode;
                    perUnicode = Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode;
                    userType = Membership.Membership.MembershipProvider.LoginAccount.LoginUserType;
                    // Values are checked before the viewer is torn down, so a failed check leaves
                    // the current viewer untouched.
                    if (string.IsNullOrEmpty(accessToken) || (userType == "02" && string.IsNullOrEmpty(unicode)) || (userType == "01" && string.IsNullOrEmpty(perUnicode)))
                    {
                        LogHelper.WriteLog("扫码签章参数：accessToken:" + (string.IsNullOrEmpty(accessToken) ? "" : "******") + "&userType" + userType + "&uninCode" + unicode + "&perunicode" + perUnicode);
                        FrmMessage.Show("缺少扫码签章参数，无法完成签章");
                        return false; 
                    }

                    if (PDFShow != null)
                    {
                        PDFShow.CloseDoc(1);
                        this.Controls.Remove(PDFShow.Control);
                    }
                    bool result = InitializePDFContrl(_qrCodePDFType);
                    if (result == false)
                    {
                        return false;
                    }

                    if (System.IO.File.Exists(PdfFile))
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

                    // userName is left at its default here, so the userName entry is empty.
                    SetScanSignaturePara(accessToken, unicode, perUnicode, userType);
                }
                else
                {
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
        /// Who-scan-who-sign path: makes sure the QR viewer is active and loaded, then signs with
        /// only LoginAccount's token and account name. Both codes and userType are passed empty, so
        /// the viewer receives userType "02" and empty transaction codes. LoginAccount must be
        /// non-null here, and the constructor fills it only when authentication info exists.
        /// </summary>
        private bool AddSealByQRCodeV2()
        {
            _currentPDFType = _qrCodePDFType;
            if (PDFShow == null || PDFShow.PdfType() != _qrCodePDFType)
            {
                if (PDFShow != null)
                {
                    PDFShow.CloseDoc(1);
                    this.Controls.Remove(PDFShow.Control);
                }
                bool result = InitializePDFContrl(_qrCodePDFType);
                if (result == false)
                {
                    return false;
                }
                if (System.IO.File.Exists(PdfFile))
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

            SetScanSignaturePara(WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.AccessToken, "", "", "",
                WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.LoginAccount);
            if (PDFShow != null)
            {
                return PDFShow.AddSeal();
            }
            return false;
        }

        #region 外来用户签名

        /// <summary>
        /// Closes the viewer's document with argument 0, whereas viewer switches use 1, and logs
        /// the returned flag; the viewer stays in place.
        /// </summary>
        public void ClosePDFFile()
        {
            if (PDFShow != null)
            {
                bool isclose=PDFShow.CloseDoc(0);
                LogHelper.WriteLog("关闭PDF文件--" + isclose);
            }
        }

        /// <summary>
        /// Signs for another person. It ensures a QR viewer holds PdfFile, shows the personal scan
        /// dialog with the given token and, on OK, signs with the scanned user's SignUserId. suser
        /// is set to null first, so it stays null on cancel and on every false return before the
        /// dialog.
        /// </summary>
        public bool AddSealByOthers(string accessToken,out ScanUserInfo suser)
        {
            suser = null;
            _currentPDFType = _qrCodePDFType;
            // There are three cases: a viewer of another type is replaced, a missing viewer is
            // created, and a QR viewer already present is reused without reloading the file.
            if (PDFShow != null && PDFShow.PdfType() != _qrCodePDFType)
            {
                PDFShow.CloseDoc(1);
                this.Controls.Remove(PDFShow.Control);
                bool result = InitializePDFContrl(_qrCodePDFType);
                if (result == false)
                {
                    return false;
                }
                if (System.IO.File.Exists(PdfFile))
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
                if (result == false)
                {
                    return false;
                }
                if (System.IO.File.Exists(PdfFile))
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
          
            
            FrmAuthenticationPersonalScanV3 fapsv3 = new FrmAuthenticationPersonalScanV3(accessToken);
            if (fapsv3.ShowDialog() == DialogResult.OK)
            {
                suser = fapsv3.Suser;
                IPdfQRCodeV3 ipdfQRCode = (PDFShow as IPdfQRCodeV3);
                // Unlike SetScanSignaturePara, these parameters skip the type-prefix check and
                // carry no userName or password. SignUserId fills both personalTransactionCode and
                // signUserId, userType is fixed to "01" and unifiedTransactionCode is empty.
                Dictionary<string, string> paras = new Dictionary<string, string>();
                paras.Add("appDownUrl", SystemConfigManager.GetAppIntroduceUrl());
                paras.Add("accessToken", accessToken);
                paras.Add("serviceUrl", SystemConfigManager.GetQRCodeBaseServiceUrl());
               paras.Add("isCreateQRCode", "false");
               paras.Add("unifiedTransactionCode", "");
               paras.Add("personalTransactionCode", fapsv3.Suser.SignUserId);
               paras.Add("plateformCode", _plateformCode);
               paras.Add("userType", "01");
               paras.Add("signUserId", fapsv3.Suser.SignUserId);
               paras.Add("orgCode", WELRITEC.Membership.Membership._userInfo.OrgCode);
               ipdfQRCode.SetQRCodeParas(paras);
                return PDFShow.AddSeal();
            }

            return false;
        }

        /// <summary>
        /// Works like the overload above but with an already known scanned user, so no dialog
        /// appears. suser must be non-null because its SignUserId is read directly.
        /// </summary>
        public bool AddSealByOthers(string accessToken, ScanUserInfo suser)
        {
            _currentPDFType = _qrCodePDFType;
            if (PDFShow != null && PDFShow.PdfType() != _qrCodePDFType)
            {
                PDFShow.CloseDoc(1);
                this.Controls.Remove(PDFShow.Control);
                bool result = InitializePDFContrl(_qrCodePDFType);
                if (result == false)
                {
                    return false;
                }
                if (System.IO.File.Exists(PdfFile))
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
                if (result == false)
                {
                    return false;
                }
                if (System.IO.File.Exists(PdfFile))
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

            IPdfQRCodeV3 ipdfQRCode = (PDFShow as IPdfQRCodeV3);
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("appDownUrl", SystemConfigManager.GetAppIntroduceUrl());
            paras.Add("accessToken", accessToken);
            paras.Add("serviceUrl", SystemConfigManager.GetQRCodeBaseServiceUrl());
            paras.Add("isCreateQRCode", "false");
            paras.Add("unifiedTransactionCode", "");
            paras.Add("personalTransactionCode", suser.SignUserId);
            paras.Add("plateformCode", _plateformCode);
            paras.Add("userType", "01");
            paras.Add("signUserId", suser.SignUserId);
            paras.Add("orgCode", WELRITEC.Membership.Membership._userInfo.OrgCode);
            ipdfQRCode.SetQRCodeParas(paras);
            return PDFShow.AddSeal();
        }
      

        #endregion

        /// <summary>
        /// Runs on the calling thread during initialisation, with an empty token and the
        /// default userType "02".
        /// </summary>
        private void InitializeQRCodePDFContrlParas()
        {
            string accessToken = "", unicode = "", perUnicode = "", userType = "02";
            SetScanSignaturePara(accessToken, unicode, perUnicode, userType);
        }

        #region "连续扫码签章"
        /// <summary>
        /// Leaves continuous-sign mode in the viewer and hides the banner; with a viewer lacking
        /// IPdfContinuousSign it does nothing.
        /// </summary>
        private void lblCloseContinuousSign_Click(object sender, EventArgs e)
        {
            if (PDFShow is IPdfContinuousSign)
            {
                IPdfContinuousSign ipdfConinuousSign = PDFShow as IPdfContinuousSign;
                ipdfConinuousSign.CancleConinuousSignModel();
                pnlContinuousSign.Visible = false;
            }
        }

        /// <summary>
        /// Has the same effect as the banner's exit label, for callers outside the control.
        /// </summary>
        public void StopContinuousSign()
        {
            if (PDFShow is IPdfContinuousSign)
            {
                IPdfContinuousSign ipdfConinuousSign = PDFShow as IPdfContinuousSign;
                ipdfConinuousSign.CancleConinuousSignModel();
                pnlContinuousSign.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Forwards to the viewer. PDFShow must be non-null, which it is not after a failed
        /// initialisation.
        /// </summary>
        public void SetSignView()
        {

            PDFShow.SetSignView();
        }

        public void SetPreview()
        {
            
            PDFShow.SetPreview();

        }

        /// <summary>
        /// Only viewers implementing IPdfQYSPeculiar run a check; for any other viewer, or a null
        /// one, the call does nothing. Exceptions from the check still reach the caller.
        /// </summary>
        public void CheckSeal()
        {
            try
            {
                if (PDFShow is IPdfQYSPeculiar)
                {
                    IPdfQYSPeculiar ipdfQYS = PDFShow as IPdfQYSPeculiar;
                    ipdfQYS.CheckSeal();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
