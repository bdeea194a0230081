/*
 * Fetches similar-subject bulletin lists, bulletin details and joined-project lists from remote
 * services, and maps bulletin PDFs to local file paths. Each request reads the current login
 * account and access token from Membership, builds an ampersand-led query string, and sends it
 * through the one commonServiceNormal proxy to a URL from SettingConfig. The private constructor
 * creates that proxy and loads a config file next to the assembly. The two settings getters then
 * read from that file. Instance hands out the shared object.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonService;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using Comm.Net.Base;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System.IO;
using WELRITEC.GetProjectConfigFile;

namespace WELRITEC.BiddingDocumentInfoV2.Controller
{
    class SimilarSubjectMetterController
    {
        private static readonly object _obj = new object();
        private static SimilarSubjectMetterController instance = null;
        /// <summary>
        /// Replaced on every NewConfigFileClass call, so the settings getters read whichever file
        /// was loaded last.
        /// </summary>
        private GetConfigFile getConfigFile;

        public static SimilarSubjectMetterController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new SimilarSubjectMetterController();
                    }
                }
                return instance;
            }
        }

        private ICommonServiceNormal commonServiceNormal = null;
        #region
        private SimilarSubjectMetterController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            // The settings getters dereference getConfigFile without a null check, so it must be
            // loaded before either of them runs.
            NewConfigFileClass();

        }
        public void NewConfigFileClass()
        {
            // Resolved against the folder holding this assembly, not the process working
            // directory.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\BiddingDocumentInfoV2.config"));
        }
        /// <returns>
        ///true 服务经脱敏后提供的文件名称；参数值默认值为 false，服务直接提供源文件
        /// </returns>
        public bool GetAppSettingsOnlinName()
        {
            string bidAttachmentStyle = getConfigFile.GetAppSettingsKeyValue("bidAttachmentStyle");
            if (!string.IsNullOrEmpty(bidAttachmentStyle))
            {
                // Uses an ordinal, case-sensitive match, so "true" gives true while "True" or
                // "TRUE" give false.
                return string.Equals("true", bidAttachmentStyle);
            }
            // A missing or empty key falls back to false.
            return false;

        }
        public string GetAppSettingsSubLink()
        {
            string subLink = getConfigFile.GetAppSettingsKeyValue("subLink");
            // Returned unchanged, with no default applied.
            return subLink;
        }
        /// <summary>
        /// 获得订阅公告列表
        /// </summary>
        internal List<PackInfo> GetSubcribeBulletinList(string stageId, string type, string pageNo, string pageSize, PageInfo pageInfo, string keyWords, ref MessageInfo commonMessage)
        {
            string message = "";
            string loginAccount = Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount;
            string token = Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            string fullUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSimilarSubjectMetterUrl(), "queryPackInfoListByStageId");
            // Values go into the string exactly as given. For example, stageId "S1", type "2",
            // pageNo "1", pageSize "10" and empty keyWords end the string with
            // "&stageId=S1&type=2&pageNo=1&pageSize=10&keyWords=".
            string parameter = string.Format("&userName={0}&accessToken={1}&stageId={2}&type={3}&pageNo={4}&pageSize={5}&keyWords={6}", loginAccount, token, stageId, type, pageNo, pageSize, keyWords);
            // Calls the paging overload of GetResult. The local message is discarded, and
            // commonMessage carries the outcome back to the caller.
            List<PackInfo> result = commonServiceNormal.GetResult<List<PackInfo>>(fullUrl, parameter, ref pageInfo, ref message, ref commonMessage);
            return result;
        }
        /// <summary>
        /// 获取已参与项目
        /// </summary>
        /// <param name="startTime"> 格式为yyyy/MM/dd</param>
        /// <param name="endTime"> 格式为yyyy/MM/dd</param>
        internal List<PackInfo> GetJoinProjectList(string startTime, string endTime, ref MessageInfo commonMessage)
        {
            string message = "";
            string token = Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            string fullUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetJoinProjectUrl(), "getSupplierInfoByCondition");
            // Identifies the user by OrganizationName as companyName, not by login account.
            // startTime and endTime go in as given, expected as yyyy/MM/dd.
            string parameter = string.Format("&accessToken={0}&companyName={1}&startTime={2}&endTime={3}", token, Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName, startTime,endTime);
            // Calls the overload without paging.
            List<PackInfo> result = commonServiceNormal.GetResult<List<PackInfo>>(fullUrl, parameter, ref message, ref commonMessage);
            return result;
        }
        /// <summary>
        /// 获得相似标的详情
        /// </summary>
        internal PackInfo GetSubcribeBulletinDetail(string bulletinId, string type, ref MessageInfo commonMessage)
        {
            string loginAccount = Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount;
            string token = Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            string fullUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSimilarSubjectMetterDetailUrl(), "getPdfAndAttachmentListByBulletinId");
            string parameter = string.Format("&userName={0}&accessToken={1}&bulletinId={2}&type={3}", loginAccount, token, bulletinId, type);
            // Calls the overload that takes only commonMessage, with no message string.
            PackInfo result = commonServiceNormal.GetResult<PackInfo>(fullUrl, parameter, ref commonMessage);
            return result;
        }

        internal string GetFilePath(PackInfo packInfo, string type)
        {
            // Keeps similar-subject files in their own folder under the local project path,
            // creating it on first use.
            string tempPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), "similarSubjectMetterFile");
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            // The file name is StageId-type.pdf. For example, StageId "S1" and type "2" give
            // ...\similarSubjectMetterFile\S1-2.pdf. The same pair always maps to the same path.
            string path = Path.Combine(tempPath, packInfo.StageId + "-" + type + ".pdf");
            return path;
        }
        #endregion
    }
}
