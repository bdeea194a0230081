/*
 * Wraps two remote services for the main bidding window: the bidding-info service for bulletins,
 * invitations and refusals, and the apply service for applications and applicant lists. Most
 * methods read the current login (account, token, password) from Consts.MeberShip.LoginAccount and
 * fall back to empty strings when nobody is logged in. They then forward those credentials with
 * the caller's arguments to one service and return its result, with a message passed back through
 * a ref string. The upload method and the pay-info lookup differ, because they take credentials
 * from the caller instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using WELRITEC.BiddingInfo.Common;

using WELRITEC.ApplyService;
using WELRITEC.ApplyService.Model;
using WELRITEC.BiddingInfoService;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BiddingService;
using WELRITEC.BaseLibrary;

using Comm.Library.FileTransfer;

namespace WELRITEC.BiddingInfo
{
    /// <summary>
    /// 主窗体视图
    /// </summary>
    public class FrmMainControl
    {

        #region 字段

        /// <summary>
        /// Created once per instance when the field initializes. The bulletin, invitation,
        /// related-bulletin and refusal methods all share it.
        /// </summary>
        private IBiddingInfoService _biddingInfoServer = BiddingInfoServiceFactory.GetBiddingInfoService();
        /// <summary>
        /// Apply service, used by anonymous participation and the two applicant-list lookups.
        /// </summary>
        private IApplyService _applyInfoServer = ApplyServiceFactory.GetApplyService();

        /// <summary>
        /// Holds the uploader built by the most recent UploadInquireCompareFile call and is
        /// replaced on every call. It stays null until the first upload is prepared.
        /// </summary>
        private IUploadFile _fileUpload = null;
        #endregion
        #region 方法

        /// <summary>
        /// 匿名参与
        /// </summary>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="lifo">返回的报名ID</param>
        /// <returns>true:成功</returns>
        public bool AnonymousParticipation(string bulletinId, ref string lifo)
        {
            // Empty defaults let a session without a LoginAccount still reach the service instead
            // of failing on a null dereference below.
            string loginAccount = "";
            string accessToken = "";
            string loginAccountPassword = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                loginAccount = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                loginAccountPassword = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }
            // Only the credentials and bulletinId carry data; the twelve remaining application
            // fields are sent as empty strings. The service writes the new application ID into
            // lifo, and its boolean result is returned unchanged.
            return this._applyInfoServer.SubmitProjectApplyInfo(loginAccount, accessToken, loginAccountPassword, bulletinId,
               "", "", "", "", "", "", "", "", "", "", "", "", ref lifo);
        }

        /// <summary>
        /// 报名/应邀企业列表
        /// </summary>
        public List<ApplyInfo> GetApplyInfoList(string bulletinId, ref string retResult)
        {
            string loginAccount = "";
            string accessToken = "";
            string loginAccountPassword = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                loginAccount = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                loginAccountPassword = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }
            // retResult receives the service's status text alongside the returned applicant list.
            return this._applyInfoServer.GetApplyInfoListByBulletinId(loginAccount, accessToken, loginAccountPassword, bulletinId,
                ref retResult);
        }

        /// <summary>
        /// 公告列表
        /// </summary>
        public List<Bulletin> GetBulletinList(string keyword, string bulletinType,
            string pageSize, string startTime, string endTime, ref String lInfo)
        {
            string loginAccount = "";
            string accessToken = "";
            string loginAccountPassword = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                loginAccount = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                loginAccountPassword = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }
            // Paging size and the time range stay strings and are forwarded unparsed, so any
            // format checking is left to the service.
            return this._biddingInfoServer.GetBulletinList(loginAccount, accessToken, loginAccountPassword,
                keyword, bulletinType, pageSize, startTime, endTime, ref lInfo);
        }

        /// <summary>
        /// 应邀列表
        /// </summary>
        public List<Bulletin> GetInvitationList(string keyword, string pageSize, string startTime, string endTime,
            ref String lInfo)
        {
            string loginAccount = "";
            string accessToken = "";
            string loginAccountPassword = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                loginAccount = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                loginAccountPassword = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }
            // Same call shape as GetBulletinList but without a bulletin type, and it goes to the
            // invitation query instead.
            return this._biddingInfoServer.GetInvitationList(loginAccount, accessToken, loginAccountPassword,
                keyword, pageSize, startTime, endTime, ref lInfo);
        }
        /// <summary>
        ///6.2 根据公告ID 查询 公告详细  常用的就是本公告的情况
        /// </summary>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="bulletinType">公告类型</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns>公告详细</returns>
        public BulletinInfo GetBulletinInfo(string bulletinId, string bulletinType, ref string lInfo)
        {
            string loginAccount = "";
            string accessToken = "";
            string loginAccountPassword = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                loginAccount = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                loginAccountPassword = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }
            // bulletinType is passed through so the service can pick which kind of detail to
            // return for the ID.
            return this._biddingInfoServer.GetBulletinInfo(loginAccount, accessToken, loginAccountPassword, bulletinId, bulletinType, ref lInfo);
        }

        /// <summary>
        /// Lists bulletins related to the given bulletin ID, using the same current-login
        /// credentials; lInfo carries the service message.
        /// </summary>
        public List<Bulletin> GetRelationBulletinList(string bulletinId, ref string lInfo)
        {
            string loginAccount = "";
            string accessToken = "";
            string loginAccountPassword = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                loginAccount = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                loginAccountPassword = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }
            return this._biddingInfoServer.GetBulletinListByBulletinId(loginAccount, accessToken, loginAccountPassword, bulletinId, ref lInfo);
        }

       

        /// <summary>
        /// 上传询比采文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="userName">账户名</param>
        /// <param name="accessToken">accessToken</param>
        /// <param name="password">密码</param>
        /// <param name="relationId">关联ID</param>
        /// <returns></returns>
        public IUploadFile UploadInquireCompareFile(string fileName, string userName, string accessToken, string password, string relationId,
            string tenderNo, string tenderNoNumber)
        {
            // The base address comes from system configuration. Because the query is appended
            // starting with "?", the configured URL must end where a query string can begin.
            string uploadFileUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // fileType is fixed to refuseInvitationFile. Every value is escaped first, so a
            // password such as "a&b" is sent as "a%26b" and cannot start a new parameter.
            uploadFileUrl += string.Format("?fileType=refuseInvitationFile&userName={0}&accessToken={1}&password={2}&fileRelationId={3}&tenderNo={4}&tenderNoNumber={5}",
                EscapeQueryValue(userName), EscapeQueryValue(accessToken), EscapeQueryValue(password),
                EscapeQueryValue(relationId), EscapeQueryValue(tenderNo), EscapeQueryValue(tenderNoNumber));

            //上传文件
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            // Retry count and thread limit are read from configuration on every call, so a
            // configuration change applies to the next upload.
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();// 上传文件的最大线程数

            // The factory only builds the uploader here; nothing in this method starts the
            // transfer. The same object is returned to the caller and kept in _fileUpload.
            this._fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadFileUrl, threadCount, retryTimes, string.Empty);
            return this._fileUpload;            
        }

        /// <summary>
        /// Null and empty both map to an empty value, which keeps Uri.EscapeDataString from
        /// receiving null. Otherwise reserved characters are percent-encoded; for example "a b"
        /// becomes "a%20b".
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }


        /// <summary>
        ///6.9 放弃投标 
        /// </summary>
        /// <param name="invatationId">邀请ID</param>
        /// <param name="relationFileId">关联文件ID</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns>true:成功</returns>
        public bool RefuseInvatation(string invatationId,string relationFileId ,ref string lInfo)
        {
            // Same current-login lookup as the other methods, with empty strings when no account
            // is set.
            string loginAccount = "";
            string accessToken = "";
            string loginAccountPassword = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                loginAccount = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                loginAccountPassword = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }
            // Both IDs go to the service unchanged, and its success flag and lInfo message are
            // returned as they are.
            return this._biddingInfoServer.RefuseInvitation(loginAccount, accessToken, loginAccountPassword, invatationId,relationFileId, ref lInfo);
        }

        /// <summary>
        /// Unlike most methods here, this one takes the credentials from the caller rather than
        /// from the current login, and passes them straight to the apply service.
        /// </summary>
        public List<ApplyAndPayInfo> GetApplyPayInfoListByBulletinId(string userName, string accessToken, string password, string bulletinId, ref String lInfo)
        {
            return this._applyInfoServer.GetApplyPayInfoListByBulletinId(userName, accessToken, password, bulletinId, ref lInfo);
        }
        #endregion

    }
}
