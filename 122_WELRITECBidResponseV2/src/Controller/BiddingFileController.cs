/*
 * Fetches bidding-document listings for the logged-in supplier from the bidding-documents service
 * and picks out what callers need, as a lazily created singleton. GetBiddingDocument(stageid, ...)
 * requests the tender's document list through GetBiddingDocumentBaseInfoList, then scans each
 * document's PackList for the stage id. The seven-parameter overload queries a newer list endpoint
 * with paging chosen by the caller. DocumentHasChanged gets the tender's packs through
 * TenderController and passes the matching pack's DocumentVersion to
 * BiddingDocumentChangedController to compare against a local folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common;
using Comm.Net.Base;
using Comm.Library.Security;
using WELRITEC.BiddingDocumentChanged.BLL.Controller;
using WELRITEC.BidResponseV2.Common;
using static WELRITEC.BidResponseV2.Common.Consts;
using Consts = WELRITEC.BidResponseV2.Common.Consts;
using WELRITEC.BidResponseV2.View.Controls;
using System.IO;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.GetProjectConfigFile;

namespace WELRITEC.BidResponseV2.Controller
{
    class BiddingFileController
    {
        #region 变量

        private readonly static object _obj = new object();

        /// <summary>
        /// Shared instance, created once under _obj by the same double-checked pattern as the other
        /// controllers.
        /// </summary>
        private static BiddingFileController instance = null;
        #endregion

        private BiddingDocument biddingDocument = null;

        /// <summary>
        /// Proxy created once in the constructor and used by both list queries.
        /// </summary>
        ICommonServiceNormal commonServiceNormal = null;

        #region 单例类创建及构造函数
        public static BiddingFileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new BiddingFileController();
                    }
                }
                return instance;
            }
        }

        private BiddingFileController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }
        #endregion


        /// <summary>
        /// 获取招标文件数据
        /// </summary>
        /// <param name="stageid">包件Id</param>
        /// <param name="tenderNoNumber">当前标段</param>
        /// <param name="getStage">是否打包下载 "00"是下载,"01"是打包</param>
        /// <param name="getBidFileError">错误</param>
        /// <param name="messageInfo">错误MessageInfo</param>
        /// <returns></returns>
        public BiddingDocument GetBiddingDocument(string stageid, string tenderNoNumber, string getStage, ref string getBidFileError, ref MessageInfo messageInfo)
        {
            try
            {
                // getBidFileError and messageInfo are filled by this call, so server errors reach
                // the caller even when null is returned.
                List<BiddingDocument> response = this.GetBiddingDocumentBaseInfoList(tenderNoNumber, getStage, ref getBidFileError, ref messageInfo);

                if (response != null && response.Count >= 0)
                {
                    // Returns the first document whose pack list holds stageid. No match, or a
                    // null list, gives null; exceptions are logged and also give null.
                    foreach (BiddingDocument bd in response)
                    {
                        if (bd.PackList != null && bd.PackList.Count >= 0)
                        {
                            foreach (PackInfo pi in bd.PackList)
                            {
                                if (pi.StageId == stageid)
                                {
                                    return bd;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-获取包件对应的招标文件失败", ex);
            }
            return null;
        }

        /// <summary>
        /// 调用平台服务接口查询招标文件信息
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="tenderStageType"></param>
        /// <param name="getStage"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<PackInfo> GetBiddingDocument(string tenderNoNumber, string tenderStageType, string getStage, string pageSize, string pageNo, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {

            // Without a login account, no request is made and null is returned.
            if (MemerShip != null && MemerShip.LoginAccount != null)
            {
                //新交易版 招标文件下载

                string errorMsg = "";
                string stageType = tenderStageType;
                // fileType and keyWord are sent empty. pageInfo is filled by the proxy with the
                // paging data of the reply.
                string fileType = "";
                string userName = MemerShip.LoginAccount.LoginAccount;
                string accessToken = MemerShip.LoginAccount.AccessToken;

                string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "getSupplierBiddingDocumentListNew");
                string requestParams = string.Format("&userName={0}&accessToken={1}&fileType={2}&stageType={3}&tenderNoNumber={4}&keyWord={5}&pageSize={6}&pageNo={7}&getState={8}",
                    userName, accessToken, fileType, stageType, tenderNoNumber, "", pageSize, pageNo, getStage);
                List<PackInfo> response = commonServiceNormal.GetResult<List<PackInfo>>(requestUrl, requestParams, ref pageInfo, ref errorMsg, ref messageInfo);

                return response;
            }

            return null;
        }

        /// <summary>
        /// 获取招标文件列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="getState"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<BiddingDocument> GetBiddingDocumentBaseInfoList(string tenderNoNumber, string getState, ref string lInfo, ref MessageInfo messageInfo)
        {
            if (MemerShip != null && MemerShip.LoginAccount != null)
            {
                // Both stage type and file type come from the shared ProjectContext, not from
                // parameters.
                string stageType = ProjectContext.StageType;
                string fileType = ProjectContext.FileType;
                PageInfo pageInfo = new PageInfo();
                string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "getSupplierBiddingDocumentList");
                // pageSize equals the number of packs in ProjectInfo.TenderProjectPacks, so 3
                // packs give "3", and an empty list gives "10". pageNo is fixed to "1". If
                // TenderProjectPacks or its list is null, the count is a null int?, which is not
                // equal to 0, and its ToString() gives "".
                string requestParams = string.Format("&userName={0}&accessToken={1}&fileType={2}&stageType={3}&tenderNoNumber={4}&keyWord={5}&pageSize={6}&pageNo={7}&getState={8}",
                    Consts.MemerShip.LoginAccount.LoginAccount, Consts.MemerShip.LoginAccount.AccessToken,
                    fileType, stageType, tenderNoNumber, "", ProjectInfo.TenderProjectPacks?.PackInfoList?.Count == 0 ? "10" : (ProjectInfo.TenderProjectPacks?.PackInfoList?.Count).ToString(), "1", getState);
                var response = commonServiceNormal.GetResult<List<BiddingDocument>>(requestUrl, requestParams, ref pageInfo , ref lInfo, ref messageInfo);
                return response;
            }

            return null;
        }


        /// <summary>
        /// 检查招标文件签章是否已经被修改
        /// </summary>
        /// <param name="packInfo">当前已选择的包件</param>
        /// <param name="biddingDocumentPath">招标文件签章的存储路径</param>
        /// <returns></returns>
        internal bool DocumentHasChanged(PackInfo packInfo, string biddingDocumentPath)
        {
            // Stays false when the pack list is null or empty, or when no pack matches the stage
            // id. Consts.Instance.tenderProjectPacks and packInfo must both be non-null, or this
            // throws.
            bool hasChanged = false;
            MessageInfo messageInfo = new MessageInfo();
            List<PackInfo> packList = TenderController.Instance.GetSupplierTenderInfoList(Consts.Instance.tenderProjectPacks.TenderNoNumber, ProjectContext.StageType, ref messageInfo);
            if (packList != null && packList.Count > 0)
            {
                foreach (var pack in packList)
                {
                    if (packInfo.StageId == pack.StageId)
                    {
                        // Compares the server's DocumentVersion for the matching pack against the
                        // copy under biddingDocumentPath. The loop stops at the first pack with
                        // the same stage id.
                        hasChanged = BiddingDocumentChangedController.Instance.EditBufferCompareToBiddingDocumentHasChanged(pack.DocumentVersion, pack.StageId, biddingDocumentPath);
                        break;
                    }
                }
            }
            return hasChanged;
        }
    }
}
