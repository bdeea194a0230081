/*
 * Wraps the invitation web-service calls for the logged-in supplier. Each request URL joins a
 * configured service base, either the invitation or the invitation-apply address, with a method
 * name. The parameters carry the account name, access token and an id. A common service object
 * sends the request and deserializes the reply into InventsInfo objects or lists. Most read
 * methods return null when no member is logged in. Confirm and refuse use a second service object
 * that returns one named field. A local attachment lookup and the one-time creation of the shared
 * PDF preview control stored in Consts.PDFShow are also here.
 */
using WELRITEC.InventInfo.Common;
using WELRITEC.InventInfo.Model;
using WELRITEC.InventService.Model;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.CommonService;
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.PDFSignModels;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using Comm.Net.Base;
using WELRITEC.ServiceProxy;

namespace WELRITEC.InventInfo.Controller
{
    /// <summary>
    /// 邀请函控制器
    /// </summary>
    internal class InventInfoController
    {
        #region 单例声明

        private static readonly object _obj = new object();

        private static InventInfoController instance = null;

        public static InventInfoController Instance
        {
            get
            {

                // The lock is taken only while the field is still null, and a new controller is
                // assigned inside it.
                if (InventInfoController.instance == null)
                {
                    lock (InventInfoController._obj)
                    {
                        InventInfoController.instance = new InventInfoController();
                    }
                }
                return InventInfoController.instance;
            }
        }

        #endregion

        /// <summary>
        /// 公用服务
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;

        /// <summary>
        /// 获取fileId的Service
        /// </summary>
        private ICommonServiceNormal getFileIdService = null;

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private InventInfoController()
        {
            // This service handles calls whose reply is deserialized into typed objects or lists.
            commonServiceNormal = ServiceProxyFactory.Create();
            // This service handles calls that return a single named string field from the reply.
            getFileIdService = CommonServiceNormalFactory.GetCommonService();
        }

        /// <summary>
        /// 获取项目下邀请列表
        /// </summary>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="messageInfo">消息</param>
        /// <returns>邀请列表</returns>
        internal List<InventsInfo> GetInventListByTenderNoNumber(string tenderNoNumber, ref MessageInfo messageInfo)
        {
            // With no logged-in member, the method returns null without calling the service.
            if (Consts.MeberShip != null)
            {
                string errorInfo = "";

                string reqUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationServiceUrl(), "listTenderInvitationByTenderNoNumber");

                // The parameter string starts with "&" and is passed separately from the URL to
                // the service call.
                string reqParam = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}",
                                                Consts.MeberShip.LoginAccount.LoginAccount,
                                                Consts.MeberShip.LoginAccount.AccessToken,
                                                tenderNoNumber);

                // The service fills errorInfo and messageInfo. A null result is logged with
                // errorInfo, and null is returned below.
                List<InventsInfo> resultList = commonServiceNormal.GetResultNoPage<List<InventsInfo>>(reqUrl, reqParam, ref errorInfo, ref messageInfo);

                if (resultList != null)
                {
                    return resultList;
                }
                else
                {
                    LogHelper.WriteLog("邀请-获取项目下邀请列表失败:" + errorInfo);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取邀请信息
        /// </summary>
        /// <param name="inventId">邀请ID</param>
        /// <returns></returns>
        internal InventsInfo GetInventsInfo(string inventId, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null)
            {
                string errorInfo = "";

                // Uses the same invitation service base as the list call, with a different method
                // name.
                string reqUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationServiceUrl(), "getSupplierInventionInfoByInventionId");

                string reqParam = string.Format("&userName={0}&accessToken={1}&id={2}",
                                                Consts.MeberShip.LoginAccount.LoginAccount,
                                                Consts.MeberShip.LoginAccount.AccessToken,
                                                inventId);

                // The result is returned unchanged and may be null. errorInfo is filled but not
                // logged.
                InventsInfo curInventsInfo = commonServiceNormal.GetResultNoPage<InventsInfo>(reqUrl, reqParam, ref errorInfo);

                return curInventsInfo;
            }
            return null;
        }

        /// <summary>
        /// 获取变更通知
        /// </summary>
        /// <param name="inventId">邀请Id</param>
        /// <returns></returns>
        internal InventsInfo GetChangeInventsInfo(string inventId, ref MessageInfo messageInfo)
        {
            // Exceptions while building or sending the request are caught, logged, and end in
            // null.
            try
            {
                if (Consts.MeberShip != null)
                {

                    string errorInfo = "";

                    string reqUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationServiceUrl(), "getSupplierChangeInventionInfoById");

                    string reqParam = string.Format("&userName={0}&accessToken={1}&id={2}",
                                                Consts.MeberShip.LoginAccount.LoginAccount,
                                                Consts.MeberShip.LoginAccount.AccessToken,
                                                inventId);


                    InventsInfo curInventsInfo = commonServiceNormal.GetResultNoPage<InventsInfo>(reqUrl, reqParam, ref errorInfo);

                    return curInventsInfo;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取邀请变更公告失败", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取文件方法
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="inventId">邀请Id</param>
        /// <returns></returns>
        internal string GetBulletinFileById(string filePath,string inventId, string downloadUrl)
        {
            // For invite "A1" this is the bidding attachment folder followed by "A1\". The folder
            // is created if it is missing.
            string bulletinPath = ApplicationConsts.GetBiddingAttachmentFile()+inventId+"\\";

            if (!Directory.Exists(bulletinPath))
            {
                Directory.CreateDirectory(bulletinPath);
            }

            // Path.Combine returns filePath unchanged when filePath is already rooted.
            string bulletinFile = Path.Combine(bulletinPath, filePath);

            // Only the local copy is checked. An empty string means the file is not on disk.
            if (File.Exists(bulletinFile))
            {
                return bulletinFile;
            }


            return "";
        }


        /// <summary>
        /// 获取邀请状态
        /// </summary>
        /// <param name="inventId">邀请ID</param>
        /// <returns></returns>
        internal List<InventsInfo> GetInventStatusList(string inventId, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null)
            {

                string errorInfo = "";

                string reqUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationServiceUrl(), "getSupplierInventionInfoNew");

                string reqParam = string.Format("&userName={0}&accessToken={1}&id={2}",
                                                Consts.MeberShip.LoginAccount.LoginAccount,
                                                Consts.MeberShip.LoginAccount.AccessToken,
                                                inventId);

                // The list is returned as is. A null reply is not logged, unlike the per-project
                // list call.
                List<InventsInfo> resultList = commonServiceNormal.GetResultNoPage<List<InventsInfo>>(reqUrl, reqParam, ref errorInfo, ref messageInfo);
                return resultList;
            }
            return null;
        }


        /// <summary>
        /// 获取Pdf文件预览
        /// </summary>
        internal void InitPdf()
        {
            // The preview control is created once and then shared through Consts. If its
            // constructor throws, PDFShow stays null and the next call tries again.
            if (Consts.PDFShow == null)
            {
                try
                {
                    Consts.PDFShow = new CtrlPDFPreview();

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取PDF控件失败", ex);
                }
            }
        }

        /// <summary>
        /// 确认邀约
        /// </summary>
        /// <param name="inventId"></param>
        /// <returns></returns>
        public string ApplyConfirm(string inventId, string stageIds, ref MessageInfo messageInfo)
        {
            string errorMessage = "";

            // Confirm and refuse go to the invitation-apply service, not the invitation service.
            string reqUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationApplyServiceUrl(), "applyConfirmInvention");

            // MeberShip and its LoginAccount are used directly, so a member must be logged in
            // before this is called.
            string reqParam = string.Format("&userName={0}&accessToken={1}&id={2}&stageIds={3}",
                                            Common.Consts.MeberShip.LoginAccount.LoginAccount, 
                                            Common.Consts.MeberShip.LoginAccount.AccessToken,
                                            inventId,
                                            stageIds);

            // Returns the reply's "fileId" value. The local errorMessage is dropped, while
            // messageInfo goes back to the caller.
            return this.getFileIdService.GetResultString(reqUrl, reqParam, "fileId", ref errorMessage, ref messageInfo);

        }


        /// <summary>
        /// 拒绝邀约
        /// </summary>
        /// <param name="inventId"></param>
        /// <returns></returns>
        public string ApplyRefuse(string inventId, string stageIds, ref MessageInfo messageInfo)
        {

            string errorMessage = "";
            // Mirrors ApplyConfirm apart from the service method name.
            string reqUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationApplyServiceUrl(), "applyRefuseInvention");

            string reqParam = string.Format("&userName={0}&accessToken={1}&id={2}&stageIds={3}",
                                            Common.Consts.MeberShip.LoginAccount.LoginAccount,
                                            Common.Consts.MeberShip.LoginAccount.AccessToken,
                                            inventId,
                                            stageIds);

            // As in ApplyConfirm, the "fileId" field of the reply is returned and only messageInfo
            // reaches the caller.
            return getFileIdService.GetResultString(reqUrl, reqParam, "fileId", ref errorMessage, ref messageInfo);
        }

        /// <summary>
        /// 初始化邀请函列表
        /// </summary>
        /// <param name="pageSize">分页数</param>
        /// <param name="pageNumber">当前页数</param>
        /// <param name="searchStartTime">开始时间</param>
        /// <param name="searchEndTime">结束时间</param>
        /// <param name="keyWords">关键字</param>
        /// <param name="pageInfo">分页数据</param>
        /// <param name="messageInfo">消息数据</param>
        /// <returns>列表数据</returns>
        internal List<InventsInfo> GetInvitationList(string pageSize, string pageNumber, string searchStartTime, string searchEndTime,
                                                     string keyWords, string inventType, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            // Both the member and its LoginAccount must be present, or null is returned without a
            // request.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount!=null)
            {
                string errorInfo = "";

                string reqUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationApplyServiceUrl(), "listTenderInvitationSupplierPages");

                // pageNumber is sent as pageNo, and the search times and keyword are inserted as
                // given.
                string reqParam = string.Format("&userName={0}&accessToken={1}&startTime={2}&endTime={3}&keyword={4}&pageSize={5}&pageNo={6}",
                                                Consts.MeberShip.LoginAccount.LoginAccount,
                                                Consts.MeberShip.LoginAccount.AccessToken,
                                                searchStartTime,
                                                searchEndTime,
                                                keyWords,
                                                pageSize,
                                                pageNumber,
                                                inventType);

                // This paged call also fills pageInfo through ref, for the caller's pager.
                List<InventsInfo> resultList = commonServiceNormal.GetResult<List<InventsInfo>>(reqUrl, reqParam, ref pageInfo, ref errorInfo, ref messageInfo);

                if (resultList != null)
                {
                    return resultList;
                }
                else
                {
                    LogHelper.WriteLog("首页-获取邀请列表失败:" + errorInfo);
                }
            }
            return null;
        }
    }
}
