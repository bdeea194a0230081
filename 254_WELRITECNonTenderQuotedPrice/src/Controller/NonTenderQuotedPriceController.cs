using System;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Comm.Net.Base;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.NonTenderQuotedPrice.Common;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;

namespace WELRITEC.NonTenderQuotedPrice.Controller
{
    /// <summary>
    /// 报价的服务请求：轮次、报价信息、保存/提交/撤销报价、报价记录、文件列表与删除
    /// </summary>
    public class NonTenderQuotedPriceController
    {
        // 单例
        public static NonTenderQuotedPriceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new NonTenderQuotedPriceController();
                    }
                }
                return instance;
            }
        }

        // 服务接口
        private readonly ICommonServiceNormal commonService = null;

        private NonTenderQuotedPriceController()
        {
            commonService = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 获取轮次信息（及当前供应商Id）
        /// </summary>
        internal List<NonTenderStageInfo> DistinguishBetween(string packId, ref string supplierId, ref string info, ref MessageInfo messageInfo)
        {
            JObject data = Query(SettingConfig.SystemConfigManager().GetRoundInformationServiceUrl(), "getStageListByPackId",
                string.Format("packId={0}", packId), ref info, ref messageInfo);
            if (data == null) return null;
            supplierId = (string)data["supplierId"] ?? "";
            return data["stageList"] == null ? null : data["stageList"].ToObject<List<NonTenderStageInfo>>();
        }

        /// <summary>
        /// 根据包Id、轮次Id获取报价信息
        /// </summary>
        internal BasePriceInfo QueryNoOfferByPackId(string packId, string stageId, ref string info, ref MessageInfo messageInfo)
        {
            JObject data = Query(SettingConfig.SystemConfigManager().GetQuotationInformationServiceUrl(), "queryNoOfferByPackId",
                string.Format("packId={0}&stageId={1}", packId, stageId), ref info, ref messageInfo);
            return data == null ? null : data.ToObject<BasePriceInfo>();
        }

        /// <summary>
        /// 供应商的评审报告（谈判文件）签章列表
        /// </summary>
        internal List<NegotiateFile> GetSupplierBySignatureReportByPackId(string packId, string supplierId, string fileType, ref string info, ref MessageInfo messageInfo)
        {
            return QueryList<NegotiateFile>(Consts.ServiceUrl + OwnSettingConfig.SystemConfigManager().GetqryEvalExpertSignatureReportStatusServiceUrl(),
                "getSupplierBySignatureReportByPackId", string.Format("packId={0}&supplierId={1}&fileType={2}", packId, supplierId, fileType), ref info, ref messageInfo);
        }

        /// <summary>
        /// 应答文件列表
        /// </summary>
        internal List<FilesInfo> GetProtProcurementBidReplyList(string packId, string bizId, string tenderId, string fileType, ref string info, ref MessageInfo messageInfo)
        {
            return QueryList<FilesInfo>(SettingConfig.SystemConfigManager().GetResponseFileServiceUrl(), "getProtProcurementBidReplyList",
                string.Format("packId={0}&bizId={1}&tenderId={2}&fileType={3}", packId, bizId, tenderId, fileType), ref info, ref messageInfo);
        }

        /// <summary>
        /// 业务的文件列表（附件、模板、明细要求附件、审批附件）
        /// </summary>
        internal List<FilesInfo> getFileDetaillist(string bizId, string fileType, string tenderId, ref string info, ref MessageInfo messageInfo)
        {
            return QueryList<FilesInfo>(SettingConfig.SystemConfigManager().GetAttachedFileServiceUrl(), "getFileDetaillist",
                string.Format("bizId={0}&fileType={1}&tenderId={2}", bizId, fileType, tenderId), ref info, ref messageInfo);
        }

        /// <summary>
        /// 保存（或更新）报价，返回报价记录编号
        /// </summary>
        internal bool SaveOrUpdateOffer(string offerId, string packId, string stageId, string tenderId, string subjectInfoList, string offerTotal,
            string offerTotalChinese, string isSubmit, string offerType, ref string offerRecordCode, ref string info, ref MessageInfo messageInfo)
        {
            JObject data = Query(SettingConfig.SystemConfigManager().GetSavePriceServiceUrl(), "saveOrUpdateOffer",
                string.Format("offerId={0}&packId={1}&stageId={2}&tenderId={3}&offerTotal={4}&offerTotalChinese={5}&isSubmit={6}&offerType={7}&offerList={8}",
                    offerId, packId, stageId, tenderId, Uri.EscapeDataString(offerTotal ?? ""), Uri.EscapeDataString(offerTotalChinese ?? ""), isSubmit, offerType,
                    Uri.EscapeDataString(subjectInfoList ?? "")), ref info, ref messageInfo);
            if (data == null) return false;
            offerRecordCode = (string)data["offerRecordCode"] ?? "";
            return true;
        }

        /// <summary>
        /// 生成报价单所需的联系人信息
        /// </summary>
        internal LinkerInfo ImmediatelyQuotedPrice(string packId, ref string info, ref MessageInfo messageInfo)
        {
            JObject data = Query(Consts.ServiceUrl + OwnSettingConfig.SystemConfigManager().GetImmediatelyQuotedPriceUrl(), "immediatelyQuotedPrice",
                string.Format("packId={0}", packId), ref info, ref messageInfo);
            return data == null ? null : data.ToObject<LinkerInfo>();
        }

        /// <summary>
        /// 提交（01，带报价明细）或撤销（02）报价
        /// </summary>
        internal bool SubmitOrUndoOffer(string offerId, string offerList, string operType, ref string info, ref MessageInfo messageInfo)
        {
            return Query(SettingConfig.SystemConfigManager().GetSubmitPriceServiceUrl(), "submitOrUndoOffer",
                string.Format("offerId={0}&operType={1}&offerList={2}", offerId, operType, Uri.EscapeDataString(offerList ?? "")), ref info, ref messageInfo) != null;
        }

        /// <summary>
        /// 供应商本轮的报价记录
        /// </summary>
        internal List<PriceRecords> GetOfferRecordBySupplierId(string stageId, string supplierId, string pageSize, string pageNo, ref PageInfo pageInfo, ref string info, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip == null) return null;
            string url = URIUtils.CombineUrlAndMethodPath(Consts.ServiceUrl + OwnSettingConfig.SystemConfigManager().GetOfferRecordBySupplierIdUrl(), "offerRecordBySupplierId")
                + string.Format("?stageId={0}&supplierId={1}&pageSize={2}&pageNo={3}", stageId, supplierId, pageSize, pageNo);
            List<PriceRecords> result = commonService.GetResult<List<PriceRecords>>(url, Token(), ref pageInfo, ref info, ref messageInfo);
            if (result == null) LogHelper.WriteLog("报价--获取报价记录失败:" + info);
            return result;
        }

        /// <summary>
        /// 删除应答文件
        /// </summary>
        internal bool DelBidReply(string fileId, string fileType, ref MessageInfo messageInfo)
        {
            string info = "";
            return Query(SettingConfig.SystemConfigManager().GetResponseFileServiceUrl(), "delBidReply",
                string.Format("fileId={0}&fileType={1}", fileId, fileType), ref info, ref messageInfo) != null;
        }

        /// <summary>
        /// 删除附件
        /// </summary>
        internal bool DelFile(string fileId, string fileType, ref MessageInfo messageInfo)
        {
            string info = "";
            return Query(SettingConfig.SystemConfigManager().GetDeleteFileServiceUrl(), "delFile",
                string.Format("fileId={0}&fileType={1}", fileId, fileType), ref info, ref messageInfo) != null;
        }

        /// <summary>
        /// 上传文件的地址（文件类型、业务Id、文件Id、签章、任务）
        /// </summary>
        internal string GetUploadFileUrl(string fileId, Consts.FileTypeNnum fileType, string fileSignature, string bizId, string taskId)
        {
            if (Consts.MeberShip == null) return "";
            return URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetNonTenderUploadFileServiceUrl(), "upload")
                + string.Format("?fileId={0}&fileType={1}&fileSignature={2}&bizId={3}&taskId={4}", fileId, fileType, fileSignature, bizId, Uri.EscapeDataString(taskId ?? ""))
                + Token();
        }

        /// <summary>
        /// 报价文件在本地的保存目录：项目文件夹\报价\包Id\轮次Id[\Id]\类别，没有时创建
        /// </summary>
        internal string GetNonTenderQuotedPriceFilePath(string packId, string stageId, string id, string kind)
        {
            string path = Path.Combine(WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath(), "NonTenderQuotedPrice", packId ?? "", stageId ?? "");
            if (!string.IsNullOrEmpty(id)) path = Path.Combine(path, id);
            path = Path.Combine(path, kind ?? "");
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        private string Token()
        {
            return string.Format("&userName={0}&accessToken={1}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken);
        }

        private JObject Query(string serviceUrl, string method, string query, ref string info, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip == null) return null;
            info = "";
            string url = URIUtils.CombineUrlAndMethodPath(serviceUrl, method) + "?" + query;
            JObject result = commonService.GetResultNoPage<JObject>(url, Token(), ref info, ref messageInfo);
            if (result == null) LogHelper.WriteLog("报价--" + method + "失败:" + info);
            return result;
        }

        private List<T> QueryList<T>(string serviceUrl, string method, string query, ref string info, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip == null) return null;
            info = "";
            string url = URIUtils.CombineUrlAndMethodPath(serviceUrl, method) + "?" + query;
            List<T> result = commonService.GetResultNoPage<List<T>>(url, Token(), ref info, ref messageInfo);
            if (result == null) LogHelper.WriteLog("报价--" + method + "失败:" + info);
            return result;
        }

        #region 私有属性
        private static readonly object _obj = new object();
        private static NonTenderQuotedPriceController instance = null;
        #endregion
    }
}
