/*
 * Wraps the remote bid-library services behind one lazily created shared object, and every call
 * goes through that object's single service proxy. Six record kinds share one pattern: business
 * licence, award achievement, bidder basic info, qualification, project leader and finance report.
 * An Add method splices accessToken and articleType into the serialized model, posts it and
 * returns an id or an empty string. Confirm, list, single-record and delete methods send query
 * strings to named methods under a configured base URL. Two helpers build file upload and download
 * interfaces, and Add failures leave the server's message in the static refMsg.
 */
namespace WELRITEC.BidLibrary.Common
{
    using Comm.Library.FileTransferV3;
    using Comm.Library.Log;
    using Comm.Net.Base;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.CommonMessage;
    using WELRITEC.CommonService;
    using WELRITEC.JsonHelper;
    using WELRITEC.QualificationModels.StructBaseModel;
    using WELRITEC.ServiceProxy;
    using System.Collections.Generic;

    /// <summary>
    /// Callers reach the object only through GetInstance, since the constructor is private; the
    /// request methods are instance members sharing commonServiceNormal.
    /// </summary>
    public class BidLibraryCloudController
    {
        /// <summary>
        /// Static, so all callers and threads share it. Each Add method writes the server's message
        /// here when no id comes back, and no method here resets it on success, so it holds the
        /// message of the most recent failed Add.
        /// </summary>
        public static string refMsg;
        /// <summary>
        /// Assigned once in the private constructor and used by every request method except
        /// GetBidderBasicInfoByMI, which calls the HTTP utility directly.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
        /// <summary>
        /// Guards only the first creation of the shared instance inside GetInstance.
        /// </summary>
        private static readonly object lockObj = new object();
        private static BidLibraryCloudController bidLibraryCloudController = null;

        public static BidLibraryCloudController GetInstance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test inside the lock stops two threads that both saw null from
                // each building an instance.
                if (bidLibraryCloudController == null)
                {
                    lock (lockObj)
                    {
                        if (bidLibraryCloudController == null)
                        {
                            bidLibraryCloudController = new BidLibraryCloudController();
                        }
                    }
                }
                return bidLibraryCloudController;
            }
        }

        /// <summary>
        /// The service proxy is created here, so it is built once, when GetInstance first creates
        /// the instance.
        /// </summary>
        private BidLibraryCloudController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// Builds an upload interface for the archive at FileHelper.ZipPath; relationId is sent as
        /// fileRelationId, the same parameter name the Confirm methods use, and fileExt is fixed to
        /// zip.
        /// </summary>
        public IUploadFile UploadInquireCompareFile(string fileType, string chapterType, string relationId)
        {
            string toolsUploadFileUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetCommonAttachmentUrl(), "toolsUploadFile");
            // Values are appended without URL encoding, and the query starts with "?&", which
            // gives an empty first parameter. Example: fileType "1", chapterType "2" and
            // relationId "r9" give a URL ending in
            // "?&fileType=1&chapterType=2&fileRelationId=r9&accessToken=", then the current token,
            // then "&fileExt=zip".
            toolsUploadFileUrl = toolsUploadFileUrl + "?&fileType=" + fileType
					+ "&chapterType=" + chapterType + "&fileRelationId=" + relationId + "&accessToken="
					+ BidLibraryConsts.AccessToken + "&fileExt=zip";
			// Retry count and thread count come from system configuration, fetched on each call,
			// not from the caller.
			int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
			int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
			return FileTransferFactory.GetFileUploadIntf(FileHelper.ZipPath,
								toolsUploadFileUrl, threadCount, exceptionRetryTimes,string.Empty);
        }

		/// <summary>
		/// Builds a download interface that saves to savePath; the request targets
		/// toolsDownloadFileNew with fileId and the access token, using the same configured thread
		/// and retry settings as the upload.
		/// </summary>
		public IDownloadFile DownloadFileIntf(string savePath,string fileId)
		{
			string toolsUploadFileUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetCommonAttachmentUrl(), "toolsDownloadFileNew");
			toolsUploadFileUrl = toolsUploadFileUrl + "?&fileId=" + fileId  + "&accessToken=" + BidLibraryConsts.AccessToken;
			int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
			int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
			return FileTransferFactory.GetDownloadFileIntf(savePath, toolsUploadFileUrl, threadCount, exceptionRetryTimes);
		}

		#region 营业执照
		/// <summary>
		/// 添加营业执照
		/// </summary>
		public string AddBusiness(BusinessLicense businessLicense, string articleType)
		{
			// Returns the id from the addOrUpdateBusinessLicense call, or string.Empty on failure
			// with the reason left in refMsg.
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			PageInfo pInfo = new PageInfo();
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBusinessLicenseUrl(), "addOrUpdateBusinessLicense");
			string businessLicenseJson = JsonResolveTool.Serialize(businessLicense);
			// Drops the last character, the closing brace of the serialized object, so two more
			// properties can be spliced in before a new brace closes it. Example: {"name":"A"}
			// with token T and articleType "1" becomes
			// {"name":"A","accessToken":"T","articleType":"1"}. The serialized text must end with
			// "}", and an empty string makes Substring throw ArgumentOutOfRangeException.
			businessLicenseJson = businessLicenseJson.Substring(0, businessLicenseJson.Length - 1);
			// articleType and the token are placed between quotes as they are, with no JSON
			// escaping, so they are expected to hold no quote or backslash.
			businessLicenseJson = businessLicenseJson + ",\"accessToken\":\"" + BidLibraryConsts.AccessToken + "\",\"articleType\":\"" + articleType + "\"}";
			// The "json:" prefix is part of the string handed to the proxy and sits outside the
			// JSON object.
			string strJson = "json:" + businessLicenseJson;
			string strResultId = commonServiceNormal.GetResultString(businessLicenseUrl, strJson, "", ref pInfo, ref strResult, ref messageInfo);
			// A null or empty result both count as failure and are returned as string.Empty, so
			// callers need only test for empty.
			if (string.IsNullOrEmpty(strResultId))
			{
				LogHelper.WriteLog("获取文件关联Id错误:" + messageInfo.MessageDesc);
				refMsg = messageInfo.MessageDesc;
				return string.Empty;
			}
			return strResultId;
		}

		/// <summary>
		/// 确认营业执照
		/// </summary>
		public bool ConfirmBusiness(string fileRelationId)
		{
			string strResult = "";
			// Posts fileRelationId with the token to businessLicenseFeeFile. The bool comes
			// straight from the proxy, and the local messageInfo is dropped, so a failure reason
			// reaches neither the caller nor refMsg.
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBusinessLicenseUrl(), "businessLicenseFeeFile");
			string queryString = "fileRelationId=" + fileRelationId + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看营业执照列表
		/// </summary>
		public List<BusinessLicense> GetBusinessList(string articleType, string searchWord,
			string pageSize, string pageNo, ref PageInfo pageInfo)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBusinessLicenseUrl(), "businessLicenseList");
			// Paging values are strings passed through unchecked, and the query starts with "&".
			// Example: articleType "1", empty searchWord, pageSize "10" and pageNo "2" give
			// "&articleType=1&searchWord=&pageSize=10&pageNo=2&accessToken=" followed by the
			// token. An empty searchWord still sends the parameter, with no value.
			string queryString = "&articleType=" + articleType + "&searchWord=" + searchWord + "&pageSize=" + pageSize + "&pageNo=" + pageNo + "&accessToken=" + BidLibraryConsts.AccessToken;
			// pageInfo is passed by ref, so whatever the proxy writes into it reaches the caller
			// along with the list.
			return commonServiceNormal.GetResult<List<BusinessLicense>>(businessLicenseUrl, queryString, ref  pageInfo, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看单个营业执照信息
		/// </summary>
		public BusinessLicense GetSingleBusiness(string businessId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBusinessLicenseUrl(), "findBusinessLicenseInfo");
			string queryString = "&id=" + businessId + "&accessToken=" + BidLibraryConsts.AccessToken;
			// Uses the proxy's no-paging call without a MessageInfo, so on failure no message is
			// captured here or in refMsg.
			return commonServiceNormal.GetResultNoPage<BusinessLicense>(businessLicenseUrl, queryString, ref strResult);
		}

		/// <summary>
		/// 删除单个营业执照
		/// </summary>
		public bool DeleteSingleBusiness(string fileType, string chapterType, string businessId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBusinessLicenseUrl(), "deleteBusinessLicense");
			// Unlike the single-record query, this one starts directly with "id=" and also carries
			// fileType and chapterType.
			string queryString = "id=" + businessId + "&fileType=" + fileType + "&chapterType=" + chapterType + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}
		#endregion

		#region 获奖业绩
		/// <summary>
		/// 添加获奖业绩
		/// </summary>
		public string AddAchievement(Performance performance, string articleType)
		{
			// Same splice-and-post flow as AddBusiness, aimed at addOrUpdateAchievement under the
			// achievement base URL; on failure it overwrites the same shared refMsg.
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			PageInfo pInfo = new PageInfo();
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetAchievementUrl(), "addOrUpdateAchievement");
			string performanceJson = JsonResolveTool.Serialize(performance);
			// Same brace removal as in AddBusiness; the serialized Performance must end with "}".
			performanceJson = performanceJson.Substring(0, performanceJson.Length - 1);
			performanceJson = performanceJson + ",\"accessToken\":\"" + BidLibraryConsts.AccessToken + "\",\"articleType\":\"" + articleType + "\"}";
			string strJson = "json:" + performanceJson;
			string strResultId = commonServiceNormal.GetResultString(businessLicenseUrl, strJson, "", ref pInfo, ref strResult, ref messageInfo);
			if (string.IsNullOrEmpty(strResultId))
			{
				LogHelper.WriteLog("获取文件关联Id错误:" + messageInfo.MessageDesc);
				refMsg = messageInfo.MessageDesc;
				return string.Empty;
			}
			return strResultId;
		}

		/// <summary>
		/// 确认获奖业绩
		/// </summary>
		public bool ConfirmAchievement(string fileRelationId)
		{
			string strResult = "";
			// Confirms against achievementFeeFile; as with the other Confirm methods, only the
			// proxy's bool is returned.
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetAchievementUrl(), "achievementFeeFile");
			string queryString = "fileRelationId=" + fileRelationId + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看获奖业绩列表
		/// </summary>
		public List<Performance> GetAchievementList(string articleType, string searchWord,
			string pageSize, string pageNo, ref PageInfo pageInfo)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetAchievementUrl(), "achievementList");
			// Same query layout as the licence list, sent to achievementList.
			string queryString = "&articleType=" + articleType + "&searchWord=" + searchWord + "&pageSize=" + pageSize + "&pageNo=" + pageNo + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResult<List<Performance>>(businessLicenseUrl, queryString, ref  pageInfo, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看单个获奖业绩
		/// </summary>
		public Performance GetSingleAchievement(string achievementId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetAchievementUrl(), "findAchievementInfo");
			// Looks up one achievement record by id through findAchievementInfo, with no paging
			// data.
			string queryString = "&id=" + achievementId + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResultNoPage<Performance>(businessLicenseUrl, queryString, ref strResult);
		}

		/// <summary>
		/// 删除单个获奖业绩
		/// </summary>
		public bool DeleteSingleAchievement(string fileType, string chapterType, string achievementId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetAchievementUrl(), "deleteChievement");
			// Sends id, fileType and chapterType to the deleteChievement method of the achievement
			// service.
			string queryString = "id=" + achievementId + "&fileType=" + fileType + "&chapterType=" + chapterType + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}
		#endregion

		#region 投标人基本情况
		/// <summary>
		/// 添加投标人基本情况
		/// </summary>
		public string AddBidderBasicInfo(BidderBasicInfo bidderBasicInfo, string articleType)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			PageInfo pInfo = new PageInfo();
			// This section's base URL comes from GetBidderInfoUrl; the remaining steps follow
			// AddBusiness, including the brace splice.
			string urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderInfoUrl(), "addOrUpdateBidderInfo");
			string businessLicenseJson = JsonResolveTool.Serialize(bidderBasicInfo);
			businessLicenseJson = businessLicenseJson.Substring(0, businessLicenseJson.Length - 1);
			businessLicenseJson = businessLicenseJson + ",\"accessToken\":\"" + BidLibraryConsts.AccessToken + "\",\"articleType\":\"" + articleType + "\"}";
			string strJson = "json:" + businessLicenseJson;
			string strResultId = commonServiceNormal.GetResultString(urlPath, strJson, "", ref pInfo, ref strResult, ref messageInfo);
			if (string.IsNullOrEmpty(strResultId))
			{
				LogHelper.WriteLog("获取文件关联Id错误:" + messageInfo.MessageDesc);
				refMsg = messageInfo.MessageDesc;
				return string.Empty;
			}
			return strResultId;
		}

		/// <summary>
		/// 确认投标人基本情况
		/// </summary>
		public bool ConfirmBidderBasicInfo(string fileRelationId)
		{
			string strResult = "";
			// Confirms against bidderFeeFile with the same query shape as the other Confirm
			// methods.
			string urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderInfoUrl(), "bidderFeeFile");
			string queryString = "fileRelationId=" + fileRelationId + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(urlPath, queryString, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看投标人基本情况列表
		/// </summary>
		public List<BidderBasicInfo> GetBidderBasicInfoList(string articleType, string searchWord,
			string pageSize, string pageNo, ref PageInfo pageInfo)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			string urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderInfoUrl(), "bidderInfoList");
			// Same list query layout as the other sections, sent to bidderInfoList.
			string queryString = "&articleType=" + articleType + "&searchWord=" + searchWord + "&pageSize=" + pageSize + "&pageNo=" + pageNo + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResult<List<BidderBasicInfo>>(urlPath, queryString, ref  pageInfo, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看单个投标人基本情况
		/// </summary>
		public BusinessLicense GetSingleBidderBasicInfo(string bidderBasicInfoId)
		{
			string strResult = "";
			string urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderInfoUrl(), "findBidderInfo");
			string queryString = "&id=" + bidderBasicInfoId + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResultNoPage<BusinessLicense>(urlPath, queryString, ref strResult);
		}

		/// <summary>
		/// 删除单个投标人基本情况
		/// </summary>
		public bool DeleteSingleBidderBasicInfo(string fileType, string chapterType, string bidderBasicInfoId)
		{
			string strResult = "";
			string urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderInfoUrl(), "deleteBidder");
			// Delete request to deleteBidder, carrying id, fileType and chapterType.
			string queryString = "id=" + bidderBasicInfoId + "&fileType=" + fileType + "&chapterType=" + chapterType + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(urlPath, queryString, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 添加工程业绩时直接从平台获取投标人基本情况数据
		/// </summary>
		public BidderBasicInfo GetBidderBasicInfoByMI(out string lInfo)
		{
			// The method name is appended as bare query text after "?" rather than joined through
			// CombineUrlAndMethodPath. Example: a base ending in "/svc" gives
			// ".../svc?getBidderBasicInfoByMI".
			string strPath = SettingConfig.SystemConfigManager().GetBidServiceUrl() + "?getBidderBasicInfoByMI";
			// The request data starts with "&" and carries the user id, password and access token
			// from BidLibraryConsts; only the URL, not this string, is logged below.
			string strptData = "&ui=" + BidLibraryConsts.UserId + "&up=" + BidLibraryConsts.Password + "&accessToken=" + BidLibraryConsts.AccessToken;
			LogHelper.WriteLog("添加时从平台获取投标人基本情况数据Url:" + strPath);
			string strRegResult;
			string strRegeMsg;
			// RequestString's bool reports whether the request went through; strRegResult then
			// holds the response body, and strRegeMsg the error text when it did not.
			if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strPath, strptData, out strRegResult, out strRegeMsg))
			{
				LogHelper.WriteLog("添加时从平台获取投标人基本情况数据:" + strRegResult);
				// lInfo is cleared first and replaced only if the response is not OK, so on
				// success the caller gets the object with an empty lInfo.
				lInfo = "";
				JsonResultPack jp = JsonResultPack.GetInstance(strRegResult);
				if (jp.RetIsOk())
				{
					BidderBasicInfo bidderBasicInfo = new BidderBasicInfo();
					// The "bidderBasicInfo" entry in the response data is taken as a JSON string
					// and deserialized into the model.
					string sInfo = jp.GetDataKeyValue("bidderBasicInfo");
					bidderBasicInfo = JsonResolveTool.Deserialize<BidderBasicInfo>(sInfo);
					return bidderBasicInfo;
				}
				// A reply that arrived but was not OK is logged whole, and its message is returned
				// through lInfo with null.
				LogHelper.WriteLog(strRegResult);
				lInfo = jp.Msg;
				return null;
			}
			// When the request itself fails, lInfo carries the request's error text; in both
			// failure paths null is returned and the reason sits in lInfo.
			lInfo = strRegeMsg;
			return null;
		}
		#endregion

		#region 资质荣誉
		/// <summary>
		/// 添加资质
		/// </summary>
		public string AddQualification(Qualification qualification, string articleType)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			PageInfo pInfo = new PageInfo();
			// Qualifications use the certificate service base URL, with addOrUpdateCertificate as
			// the save method.
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetCertificateUrl(), "addOrUpdateCertificate");
			string certificateJson = JsonResolveTool.Serialize(qualification);
			// Same brace removal as in AddBusiness, applied to the serialized Qualification.
			certificateJson = certificateJson.Substring(0, certificateJson.Length - 1);
			certificateJson = certificateJson + ",\"accessToken\":\"" + BidLibraryConsts.AccessToken + "\",\"articleType\":\"" + articleType + "\"}";
			string strJson = "json:" + certificateJson;
			string strResultId = commonServiceNormal.GetResultString(businessLicenseUrl, strJson, "", ref pInfo, ref strResult, ref messageInfo);
			if (string.IsNullOrEmpty(strResultId))
			{
				LogHelper.WriteLog("获取文件关联Id错误:" + messageInfo.MessageDesc);
				refMsg = messageInfo.MessageDesc;
				return string.Empty;
			}
			return strResultId;
		}

		/// <summary>
		/// 确认资质
		/// </summary>
		public bool ConfirmQualification(string fileRelationId)
		{
			string strResult = "";
			// Confirms against certificateFeeFile and returns only the proxy's bool.
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetCertificateUrl(), "certificateFeeFile");
			string queryString = "fileRelationId=" + fileRelationId + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看资质列表
		/// </summary>
		public List<Qualification> GetQualificationList(string articleType, string searchWord,
			string pageSize, string pageNo, ref PageInfo pageInfo)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetCertificateUrl(), "certificateList");
			// Same list query layout, sent to certificateList.
			string queryString = "&articleType=" + articleType + "&searchWord=" + searchWord + "&pageSize=" + pageSize + "&pageNo=" + pageNo + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResult<List<Qualification>>(businessLicenseUrl, queryString, ref  pageInfo, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看单个资质
		/// </summary>
		public Qualification GetSingleQualification(string qualificationId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetCertificateUrl(), "findCertificateInfo");
			// Fetches one record from findCertificateInfo by id, with no paging data.
			string queryString = "&id=" + qualificationId + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResultNoPage<Qualification>(businessLicenseUrl, queryString, ref strResult);
		}

		/// <summary>
		/// 删除单个资质
		/// </summary>
		public bool DeleteSingleQualification(string fileType, string chapterType, string qualificationId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetCertificateUrl(), "deleteCertificate");
			// Delete request to deleteCertificate, carrying id, fileType and chapterType.
			string queryString = "id=" + qualificationId + "&fileType=" + fileType + "&chapterType=" + chapterType + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}
		#endregion

		#region 项目负责人
		/// <summary>
		/// 添加项目负责人
		/// </summary>
		public string AddProjectLeader(ProjectLeader projectLeader, string articleType)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			PageInfo pInfo = new PageInfo();
			// Project leaders use the people service base URL, with addOrUpdatePeople as the save
			// method; the body is built as in AddBusiness.
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetPeopleUrl(), "addOrUpdatePeople");
			string certificateJson = JsonResolveTool.Serialize(projectLeader);
			certificateJson = certificateJson.Substring(0, certificateJson.Length - 1);
			certificateJson = certificateJson + ",\"accessToken\":\"" + BidLibraryConsts.AccessToken + "\",\"articleType\":\"" + articleType + "\"}";
			string strJson = "json:" + certificateJson;
			string strResultId = commonServiceNormal.GetResultString(businessLicenseUrl, strJson, "", ref pInfo, ref strResult, ref messageInfo);
			// Failure handling matches the other Add methods: log, store the message in refMsg,
			// and return string.Empty.
			if (string.IsNullOrEmpty(strResultId))
			{
				LogHelper.WriteLog("获取文件关联Id错误:" + messageInfo.MessageDesc);
				refMsg = messageInfo.MessageDesc;
				return string.Empty;
			}
			return strResultId;
		}

		/// <summary>
		/// 确认项目负责人
		/// </summary>
		public bool ConfirmProjectLeader(string fileRelationId)
		{
			string strResult = "";
			// Confirms against peopleFeeFile and returns only the proxy's bool.
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetPeopleUrl(), "peopleFeeFile");
			string queryString = "fileRelationId=" + fileRelationId + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看项目负责人列表
		/// </summary>
		public List<ProjectLeader> GetProjectLeaderList(string articleType, string searchWord,
			string pageSize, string pageNo, ref PageInfo pageInfo)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetPeopleUrl(), "peopleList");
			// Same list query layout, sent to peopleList.
			string queryString = "&articleType=" + articleType + "&searchWord=" + searchWord + "&pageSize=" + pageSize + "&pageNo=" + pageNo + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResult<List<ProjectLeader>>(businessLicenseUrl, queryString, ref  pageInfo, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看单个项目负责人
		/// </summary>
		public ProjectLeader GetSingleProjectLeader(string projectLeaderId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetPeopleUrl(), "findPeopleInfo");
			// Fetches one record from findPeopleInfo by id, with no paging data.
			string queryString = "&id=" + projectLeaderId + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResultNoPage<ProjectLeader>(businessLicenseUrl, queryString, ref strResult);
		}

		/// <summary>
		/// 删除单个项目负责人
		/// </summary>
		public bool DeleteSingleProjectLeader(string fileType, string chapterType,string projectLeaderId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetPeopleUrl(), "deleteChargePeople");
			// Delete request to deleteChargePeople, carrying id, fileType and chapterType.
			string queryString = "id=" + projectLeaderId + "&fileType=" + fileType + "&chapterType=" + chapterType + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}
		#endregion

		#region 财务状况
		/// <summary>
		/// 添加财务状况
		/// </summary>
		public string AddFinance(Finance finance, string articleType)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			PageInfo pInfo = new PageInfo();
			// Finance records use the financial reports base URL, with addOrUpdateFinancialReports
			// as the save method.
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetFinancialReportsUrl(), "addOrUpdateFinancialReports");
			string certificateJson = JsonResolveTool.Serialize(finance);
			// Same brace removal as in AddBusiness, applied to the serialized Finance.
			certificateJson = certificateJson.Substring(0, certificateJson.Length - 1);
			certificateJson = certificateJson + ",\"accessToken\":\"" + BidLibraryConsts.AccessToken + "\",\"articleType\":\"" + articleType + "\"}";
			string strJson = "json:" + certificateJson;
			string strResultId = commonServiceNormal.GetResultString(businessLicenseUrl, strJson, "", ref pInfo, ref strResult, ref messageInfo);
			// Failure handling matches the other Add methods: log, store the message in refMsg,
			// and return string.Empty.
			if (string.IsNullOrEmpty(strResultId))
			{
				LogHelper.WriteLog("获取文件关联Id错误:" + messageInfo.MessageDesc);
				refMsg = messageInfo.MessageDesc;
				return string.Empty;
			}
			return strResultId;
		}

		/// <summary>
		/// 确认财务状况
		/// </summary>
		public bool ConfirmFinance(string fileRelationId)
		{
			string strResult = "";
			// Confirms against financialReportsFeeFile and returns only the proxy's bool.
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetFinancialReportsUrl(), "financialReportsFeeFile");
			string queryString = "fileRelationId=" + fileRelationId + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(businessLicenseUrl, queryString, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看财务状况列表
		/// </summary>
		public List<Finance> GetFinanceList(string articleType, string searchWord,
			string pageSize, string pageNo, ref PageInfo pageInfo)
		{
			string strResult = "";
			MessageInfo messageInfo = new MessageInfo();
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetFinancialReportsUrl(), "financialReportsList");
			// Same list query layout, sent to financialReportsList.
			string queryString = "&articleType=" + articleType + "&searchWord=" + searchWord + "&pageSize=" + pageSize + "&pageNo=" + pageNo + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResult<List<Finance>>(businessLicenseUrl, queryString, ref  pageInfo, ref strResult, ref messageInfo);
		}

		/// <summary>
		/// 查看单个财务状况
		/// </summary>
		public Finance GetSingleFinance(string financeId)
		{
			string strResult = "";
			string businessLicenseUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetFinancialReportsUrl(), "findFinancialReportsInfo");
			// Fetches one record from findFinancialReportsInfo by id, with no paging data.
			string queryString = "&id=" + financeId + "&accessToken=" + BidLibraryConsts.AccessToken;
			return commonServiceNormal.GetResultNoPage<Finance>(businessLicenseUrl, queryString, ref strResult);
		}

		/// <summary>
		/// 删除单个财务状况
		/// </summary>
		public bool DeleteSingleFinance(string fileType, string chapterType, string financeId)
		{
			string strResult = "";
			string finacialReprotsUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetFinancialReportsUrl(), "deleteFinancialReports");
			// Delete request to deleteFinancialReports, carrying id, fileType and chapterType.
			string queryString = "id=" + financeId + "&fileType=" + fileType + "&chapterType=" + chapterType + "&accessToken=" + BidLibraryConsts.AccessToken;
			MessageInfo messageInfo = new MessageInfo();
			return commonServiceNormal.GetResult(finacialReprotsUrl, queryString, ref strResult, ref messageInfo);
		}
		#endregion
    }
}
