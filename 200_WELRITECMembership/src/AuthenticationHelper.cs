/*
 * Gates an action behind an identity check and keeps a file of scanned users. Authentication first
 * looks at the current authentication state and shows the method-selection dialog only when no one
 * is authenticated. CoerceUserAuthentication ignores that state and, by platform type and a
 * back-end setting, runs CA certificate checks, the dialog or no check. ValidateCA runs a chain of
 * certificate checks through a helper built by GetCAHelperInstance. SanUserInfoHelper stores
 * ScanUserInfo entries as an XML list under the work path and rereads the file on each add or
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseModel.User;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.FrmMessageBox;
using CA.Helper;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;

namespace WELRITEC.Membership
{
    public class UserAuthentication
    {
        /// <summary>
        /// Returns true at once when already authenticated, and membershipAccessToken then stays
        /// empty. If the dialog returns OK, the token comes from MembershipProvider.LoginAccount.
        /// If it returns No, the method returns false without a message. Any other result is logged
        /// and shown to the user before returning false.
        /// </summary>
        public static bool Authentication(Control control, string userId, string accessToken, string orgCode,
            string organizationName, bool isIncludeCA, out string membershipAccessToken,string title)
        {           
            // An out parameter must be set on every path, so callers see an empty token on every
            // path except a dialog OK.
            membershipAccessToken = "";
            AuthenticationInfo authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
            if (authenticationInfo == null || !authenticationInfo.IsAuthenticated)
            {
                UserInfo userInfo = new UserInfo();
                userInfo.LoginAccount = userId;
                userInfo.UserName = userId;
                userInfo.AccessToken = accessToken;
                userInfo.OrgCode = orgCode;
                userInfo.OrganizationName = organizationName;
                WELRITEC.Membership.AuthenticationMethod.FrmSelectAuthenticationMethodV3 frm = new WELRITEC.Membership.AuthenticationMethod.FrmSelectAuthenticationMethodV3(isIncludeCA, true, userInfo, title);
                DialogResult result = frm.ShowDialog(control);
                if (result == DialogResult.OK)
                {
                    // This is read after the dialog closes, so it depends on the dialog having
                    // filled LoginAccount.
                    membershipAccessToken = Membership.MembershipProvider.LoginAccount.AccessToken;
                    ApplicationConsts.SendMessage("", Membership.MembershipProvider.LoginAccount.AccessToken, "", "notice_AuthenticationSuccess");
                    return true;
                }
                else if (result == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    LogHelper.WriteLog("验证身份不通过");
                    FrmMessage.ShowModal("未通过身份验证！");  
                }
         
                    return false;
            }

            return true;
        }

        /// <summary>
        /// isCancelClose comes back true on the "02" platform, or when the dialog is closed with
        /// No. It stays false for every other outcome.
        /// </summary>
        public static bool CoerceUserAuthentication(Control control, string userId, string accessToken, string orgCode,
            string organizationName, bool isIncludeCA, out bool isCancelClose, string title)
        {
            isCancelClose = false;
            //门户客户端只校验CA
            if (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType == "02")
            {
                // This is set before the CA check, so it is true here even when validation fails.
                isCancelClose = true;
                return ValidateCA(organizationName);
            }

            bool result;

            //验证方式在后台配置
            string validateType = Common.Consts.Instance.GetValidateTypeSetting();
            UserInfo userInfo = new UserInfo();
            userInfo.LoginAccount = userId;
            userInfo.UserName = userId;
            userInfo.AccessToken = accessToken;
            userInfo.OrgCode = orgCode;

            // For example, a setting of "05" matches no case and falls to default. That shows the
            // dialog with CA excluded, whatever isIncludeCA the caller passed.
            switch (validateType)
            {
                case "01":
                    result = ValidateCA(organizationName);
                    break;
                case "02":
                    result = ScanAuthentication(control, isIncludeCA, out isCancelClose, title, userInfo);
                    break;
                case "03":
                    //不进行身份合法性验证
                    result = true;
                    break;
                case "00":
                default:
                    result = ScanAuthentication(control, false, out isCancelClose, title, userInfo);
                    break;
            }
            return result;
        }

        /// <summary>
        /// OK gives true. No gives false and marks the close as cancelled. Any other result gives
        /// false and leaves isCancelClose false.
        /// </summary>
        private static bool ScanAuthentication(Control control, bool isIncludeCA, out bool isCancelClose, string title, UserInfo userInfo)
        {
            bool result;
            isCancelClose = false;
            WELRITEC.Membership.AuthenticationMethod.FrmSelectAuthenticationMethodV3 frm = new WELRITEC.Membership.AuthenticationMethod.FrmSelectAuthenticationMethodV3(isIncludeCA, true, userInfo, title);
            DialogResult dialogResult = frm.ShowDialog(control);
            if (dialogResult == DialogResult.OK)
            {
                result = true;
            }
            else
            {
                result = false;
                if (dialogResult == DialogResult.No)
                {
                    isCancelClose = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Each check returns false as soon as it fails. Only a failed helper, an organization
        /// mismatch or an exception show a message, so the other failures are silent to the user.
        /// </summary>
        private static bool ValidateCA(string deliveryerMan)
        {
            try
            {
                //如果配置为不校验CA则不进行验证
                var isValidateCA = SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();
                // The value is lowered first, so "False" and "FALSE" also skip the check. Any
                // other value goes on to full validation.
                if (isValidateCA == "false")
                {                   
                    LogHelper.WriteLog("配置不校验CA");
                    return true;
                }    

                //创建CA对象
                CAHelper caHelper = GetCAHelperInstance(true);
                if (caHelper == null)
                {
                    FrmMessage.ShowModal("初始化CA库失败，请安装CA或修复CA驱动！");
                    return false;
                }

                //获取证书编号不为空
                var certId = caHelper.GetCurrentCertID();
                if (string.IsNullOrEmpty(certId))
                {
                    return false;
                }
                
                //CA验证
                if (caHelper.CheckCertExpire() == -1)
                {
                    return false; ;
                }

                //CA签名不为空
                if (string.IsNullOrEmpty(caHelper.SignData("123")))
                {
                    return false;
                }

                //机构名称包含配送人所属机构名称
                //机构名称与当前登录用户所在的机构名称不一致，则返回验证不通过
                string orgName = caHelper.GetOrgName();
                string deliveryerManRT = deliveryerMan;
                // This is a substring test. A certificate organization "City Hospital Pharmacy"
                // passes for "City Hospital", while the reverse fails.
                if (!orgName.Contains(deliveryerManRT))
                {
                    string tip = "身份验证失败，CA证书机构名称与当前用户机构名称不一致！";
                    // tip is passed by ref so the lookup under key
                    // "FrmSelectAuthenticationMethod_tip2" can replace the default text.
                    Common.Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmSelectAuthenticationMethod", "tip2"), ref tip);
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal(tip);
                    return false;
                }                
                
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("CA证书验证失败，无法继续！", exp);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("CA证书验证失败，无法继续！\r\n" + exp.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns null when the COM object fails to initialize. The CaType test is
        /// case-insensitive. Types starting with "qrcodeca" skip loading a certificate ID, and
        /// other types load one only when none is held yet.
        /// </summary>
        public static CAHelper GetCAHelperInstance(bool isShowForm)
        {
            var selectedCaId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
            CAHelper caHelper = new CAHelper(selectedCaId);

            if (!caHelper.CAComObjInitSuccess)
                return null;

            if (!caHelper.CaType.ToLower().StartsWith("qrcodeca"))
            {
                if (!caHelper.HasCertId())
                    caHelper.GetCertID();
            }

            return caHelper;
        }
    }

    public static class SanUserInfoHelper
    {
        /// <summary>
        /// This is built once, on first use of the class, from the work path, the platform
        /// separator and a fixed file name.
        /// </summary>
        private static readonly string _filePath = String.Format("{0}{1}{2}", SettingConfig.SystemConfigManager().GetWorkPath(), Path.DirectorySeparatorChar, "SanUserInfo.xml");
        /// <summary>
        /// A cache that AddScanUser and GetScanUserInfoList overwrite from the file on each call.
        /// </summary>
        private static List<ScanUserInfo> _scanUserInfoList;

        public static void AddScanUser(ScanUserInfo scanUser)
        {
            // The static list is reloaded when the file exists. Otherwise the list starts afresh,
            // so users removed by DelScanUserFile are not written back.
            if (File.Exists(_filePath))
            {
                _scanUserInfoList = XmlSerializerHelper.DeserializerFromFile<List<ScanUserInfo>>(_filePath);
            }
            else
                _scanUserInfoList = null;

            if (_scanUserInfoList == null)
                _scanUserInfoList = new List<ScanUserInfo>();
            else
            {
                // Only the first entry with the same SignUserId is removed. The break also
                // matters: changing a list inside foreach would throw on the next step.
                foreach (ScanUserInfo userInfo in _scanUserInfoList)
                {
                    if (userInfo.SignUserId == scanUser.SignUserId)
                    {
                        _scanUserInfoList.Remove(userInfo);
                        break;
                    }
                }
            }

            // The new or replaced user goes to the end, and the whole list is written back.
            _scanUserInfoList.Add(scanUser);
            XmlSerializerHelper.SerializerToFile(_scanUserInfoList, _filePath);
        }

        /// <summary>
        /// Returns null rather than an empty list when the file does not exist.
        /// </summary>
        public static List<ScanUserInfo> GetScanUserInfoList()
        {
            if (File.Exists(_filePath))
            {
                _scanUserInfoList = XmlSerializerHelper.DeserializerFromFile<List<ScanUserInfo>>(_filePath);
                return _scanUserInfoList;
            }
            else
                return null;
        }

        /// <summary>
        /// The cached list is not cleared here. AddScanUser resets it when the file is missing, so
        /// the removed users are not written back.
        /// </summary>
        public static void DelScanUserFile()
        {
            if (File.Exists(_filePath))
            {
                try
                {
                    File.Delete(_filePath);
                }
                catch  {}
            }
        }
    }
}
