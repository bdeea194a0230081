/*
 * Keeps an AuthenticationInfo record in an XML file named qrCodeInfos.xml under the configured
 * work path, so that login data can pass between processes. Every method reads the file, changes
 * some fields, writes it back, and also keeps the result in a static field. SavePasswordLoginParam
 * always starts a fresh record. SaveScanCodeParams and GetAuthenticationInfoInfo throw if the file
 * is missing, so a save must come first. SaveScanAuthentication and SetIsAuthenticated create a
 * blank record when no file exists.
 */
using WELRITEC.BaseModel.User;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using System.IO;

namespace WELRITEC.Membership
{
    /// <summary>
    /// 跨进程验证实体
    /// </summary>
    public static class AuthenticationHelper
    {
        #region variables

        //跨进程数据交换xml文件
        private static readonly string _filePath = SettingConfig.SystemConfigManager().GetWorkPath() + Path.DirectorySeparatorChar + "qrCodeInfos.xml";

        /// <summary>
        /// This holds the last record read or written. Each method reloads from the file before
        /// changing anything, so the file, not this field, is what another process sees.
        /// </summary>
        private static AuthenticationInfo _authenticationInfo;
        #endregion

        #region 删除交换文件
        /// <summary>
        /// 删除交换文件
        /// </summary>
        public static void DelAuthenticationFile()
        {
            if (File.Exists(_filePath))
            {
                // Delete errors are swallowed. A file that can't be deleted stays in place, and
                // later File.Exists checks still find it.
                try { File.Delete(_filePath); } catch { }
            }
        }
        #endregion

        #region 密码登录

        /// <summary>
        /// Starts a new AuthenticationInfo and overwrites the file, so any scan fields saved
        /// earlier are lost.
        /// </summary>
        public static void SavePasswordLoginParam(UserInfo userInfo)
        {
            _authenticationInfo = new AuthenticationInfo();
            _authenticationInfo.LegalCodePasswordLogin = userInfo.OrgCode;

            // Both the legal-name field and the organization-name field get OrganizationName.
            _authenticationInfo.LegalNamePasswordLogin = userInfo.OrganizationName;
            _authenticationInfo.OrganizationNamePassowrdLogin = userInfo.OrganizationName;
            _authenticationInfo.BindingIds = userInfo.BindingIds;

            XmlSerializerHelper.SerializerToFile<AuthenticationInfo>(_authenticationInfo, _filePath);
        }
        #endregion

        #region 扫码

        /// <summary>
        /// 扫码
        /// </summary>
        /// <param name="userInfo"></param>
        public static void SaveScanCodeParams(UserInfo userInfo)
        {
            // There is no fallback record here. A missing file raises an exception whose message
            // carries the path.
            if (File.Exists(_filePath))
            {
                _authenticationInfo = XmlSerializerHelper.DeserializerFromFile<AuthenticationInfo>(_filePath);
                _authenticationInfo.UnifiedTransactionCode = userInfo.UnifiedTransactionCode;
                _authenticationInfo.AccessToken_AppService = userInfo.AccessToken_AppService;
                _authenticationInfo.CaOrgType = userInfo.CaOrgType;
                _authenticationInfo.LegalCode = userInfo.LegalCode;
                XmlSerializerHelper.SerializerToFile<AuthenticationInfo>(_authenticationInfo, _filePath);
            }
            else
            {
                throw new System.Exception("数据交换文件不存在！" + _filePath);
            }
        }
        #endregion

        #region 扫码验证身份
        /// <summary>
        /// 扫码验证身份通过：记下验证返回的accessToken、交易码、用户类型，并标记已验证
        /// </summary>
        public static void SaveScanAuthentication(UserInfo userInfo)
        {
            // A missing file is not an error here. A blank record is used, so only the scan fields
            // below and IsAuthenticated end up set.
            _authenticationInfo = File.Exists(_filePath) ? XmlSerializerHelper.DeserializerFromFile<AuthenticationInfo>(_filePath) : new AuthenticationInfo();
            _authenticationInfo.ScanAccessToken = userInfo.AccessToken;
            _authenticationInfo.UnifiedTransactionCode = userInfo.UnifiedTransactionCode;
            _authenticationInfo.PersonalTransactionCode = userInfo.PersonalTransactionCode;
            _authenticationInfo.UserType = userInfo.LoginUserType;
            _authenticationInfo.IsAuthenticated = true;
            XmlSerializerHelper.SerializerToFile<AuthenticationInfo>(_authenticationInfo, _filePath);
        }
        #endregion

        #region 获取验证信息
        /// <summary>
        /// 获取验证信息
        /// </summary>
        /// <returns></returns>
        public static AuthenticationInfo GetAuthenticationInfoInfo()
        {
            // Returns a freshly deserialized copy, so changes written by another process are seen.
            if (File.Exists(_filePath))
            {
                _authenticationInfo = XmlSerializerHelper.DeserializerFromFile<AuthenticationInfo>(_filePath);
                return _authenticationInfo;
            }
            else
                throw new System.Exception("数据交换文件不存在！" + _filePath);
        }
        #endregion

        #region 设置登录
        public static void SetIsAuthenticated(bool isAuthenticated)
        {
            if (File.Exists(_filePath))
            {
                _authenticationInfo = XmlSerializerHelper.DeserializerFromFile<AuthenticationInfo>(_filePath);
                _authenticationInfo.IsAuthenticated = isAuthenticated;
                XmlSerializerHelper.SerializerToFile<AuthenticationInfo>(_authenticationInfo, _filePath);
            }
            else
            {
                // With no file, the record written has IsAuthenticated as its only set field.
                _authenticationInfo = new AuthenticationInfo();
                _authenticationInfo.IsAuthenticated = isAuthenticated;
                XmlSerializerHelper.SerializerToFile<AuthenticationInfo>(_authenticationInfo, _filePath);
            }
        }
        #endregion
    }
}
