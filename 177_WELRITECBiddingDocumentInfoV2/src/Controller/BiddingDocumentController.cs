using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BiddingDocumentInfoV2.Controller
{
    /// <summary>
    /// 招标文件：模块开关（Config\BiddingDocumentInfoV2.config）与招标文件、订单、风控服务
    /// </summary>
    class BiddingDocumentController
    {
        private static readonly object _obj = new object();
        private static BiddingDocumentController instance = null;

        public static BiddingDocumentController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BiddingDocumentController();
                        }
                    }
                }
                return instance;
            }
        }

        ICommonServiceNormal commonServiceNormal = null;
        GetConfigFile getConfigFile;
        /// <summary>
        /// 免费标书需要去支付界面填写联系人和电话的配置
        /// </summary>
        public string freeDocumentWriteContactInformation = "";
        /// <summary>
        /// 是否是特定平台的免费标书
        /// </summary>
        public string freeDocumentHN = "";

        private BiddingDocumentController()
        {
            commonServiceNormal = ServiceProxy.ServiceProxyFactory.Create();
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\BiddingDocumentInfoV2.config"));
            freeDocumentHN = getConfigFile.GetAppSettingsKeyValue("freeDocumentHN");
        }

        /// <summary>
        /// 公告的招标文件
        /// </summary>
        internal List<BiddingDocument> GetBiddingDocumentList(string bulletinId, string tenderNoNumber, ref MessageInfo messageInfo)
        {
            return QueryBiddingDocumentList(string.Format("&bulletinId={0}&tenderNoNumber={1}", bulletinId, tenderNoNumber), ref messageInfo);
        }

        /// <summary>
        /// 邀请书的招标文件
        /// </summary>
        internal List<BiddingDocument> GetBiddingDocumentList(string inventId, ref MessageInfo messageInfo)
        {
            return QueryBiddingDocumentList(string.Format("&inventId={0}", inventId), ref messageInfo);
        }

        private List<BiddingDocument> QueryBiddingDocumentList(string condition, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip == null)
            {
                return new List<BiddingDocument>();
            }
            var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "getSupplierBiddingDocumentList");
            var param = string.Format("&userName={0}&accessToken={1}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken) + condition;
            return commonServiceNormal.GetResult<List<BiddingDocument>>(url, param, ref messageInfo);
        }

        /// <summary>
        /// 附件名称是否脱敏（bidAttachmentStyle，同类标的控制器读同一开关）
        /// </summary>
        public bool GetAppSettingsOnlinName()
        {
            return SimilarSubjectMetterController.Instance.GetAppSettingsOnlinName();
        }

        public bool GetAppSettingsServiceFee()
        {
            return "true".Equals(getConfigFile.GetAppSettingsKeyValue("isServiceFee"));
        }

        public bool SoldByStage()
        {
            var issoldbystage = getConfigFile.GetAppSettingsKeyValue("IsSoldByStage");
            return !string.IsNullOrEmpty(issoldbystage) && issoldbystage.ToLower().Equals("true");
        }

        /// <summary>
        /// 有无购物车，未配置时为有
        /// </summary>
        public bool GetAppSettingsHasShoppingCart()
        {
            var hasShoppingCart = getConfigFile.GetAppSettingsKeyValue("hasShoppingCart");
            return string.IsNullOrEmpty(hasShoppingCart) || hasShoppingCart.ToLower().Equals("true");
        }

        /// <summary>
        /// 重新生成项目状态（isReCreateStatus：01 成功，00 失败）
        /// </summary>
        internal void GetCreateStatus(string tenderId, string packId, string stageId, out string isReCreateStatus, ref MessageInfo messageInfo)
        {
            isReCreateStatus = "00";
            try
            {
                var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "reCreatePay");
                var param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}&stageId={4}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderId, packId, stageId);
                if (commonServiceNormal.GetResult(url, param, ref messageInfo))
                {
                    isReCreateStatus = "01";
                }
                else
                {
                    LogHelper.WriteLog("重新生成项目状态发生失败。");
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("重新生成项目状态发生错误：", e);
            }
        }

        public bool FreeDocumentWriteContactInformation()
        {
            freeDocumentWriteContactInformation = getConfigFile.GetAppSettingsKeyValue("FreeDocumentWriteContactInformation");
            return !string.IsNullOrEmpty(freeDocumentWriteContactInformation);
        }

        internal string JudgeIsNeedPayDocument(string packId, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip == null)
            {
                return "";
            }
            var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "judgeIsNeedPayDocumentPrice");
            var param = string.Format("&userName={0}&accessToken={1}&packId={2}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, packId);
            return commonServiceNormal.GetResultString(url, param, "isNeedPayDocumentPrice", ref messageInfo);
        }

        /// <summary>
        /// 是否有黑名单限制功能（01 有）
        /// </summary>
        public string GetBlackLimitFunction()
        {
            return getConfigFile.GetAppSettingsKeyValue("hasBlackLimitFunction");
        }

        /// <summary>
        /// 是否有风控限制购买标书（01 有）
        /// </summary>
        public string GetLimitRiskToPurchaseDocFunction()
        {
            return getConfigFile.GetAppSettingsKeyValue("hasLimitRiskToPurchaseDocFunction");
        }

        /// <summary>
        /// 是否被风控：stus、reason 为平台的结论
        /// </summary>
        public bool LimitRiskToPurchaseDoc(string tenderId, ref MessageInfo messageInfo, ref string stus, ref string reason, ref string lInfo)
        {
            try
            {
                if (Consts.MeberShip == null)
                {
                    return false;
                }
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("stus", stus);
                data.Add("reason", reason);
                var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetLimitRiskToPurchaseDocUrl(), "getRiskByPurchaseDoc");
                var param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&orgCode={3}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderId, Consts.MeberShip.LoginAccount.OrgCode);
                if (commonServiceNormal.GetResult(url, param, ref lInfo, ref data, ref messageInfo))
                {
                    stus = data.ContainsKey("stus") && data["stus"] != null ? data["stus"].ToString() : stus;
                    reason = data.ContainsKey("reason") && data["reason"] != null ? data["reason"].ToString() : reason;
                    return true;
                }
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "请求是否被风控接口失败";
                }
                stus = "";
                reason = "";
                return false;
            }
            catch (Exception e)
            {
                if (messageInfo != null && string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = e.Message;
                }
                stus = "";
                reason = "";
                LogHelper.WriteLog("请求是否被风控接口发生错误", e);
                return false;
            }
        }

        #region 项目页的招标文件列表（FrmMain）

        /// <summary>
        /// 项目的招标文件（按标段，分页）：getStage 01 为全部
        /// </summary>
        internal List<PackInfo> GetBiddingDocumentPackList(string tenderNoNumber, string getStage, string pageSize, string pageNumber, ref WELRITEC.BaseModel.PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip == null)
            {
                return null;
            }
            var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "getSupplierBiddingDocumentPackList");
            var param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&getStage={3}&pageSize={4}&pageNo={5}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderNoNumber, getStage, pageSize, pageNumber);
            return commonServiceNormal.GetResult<List<PackInfo>>(url, param, ref pageInfo, ref messageInfo);
        }

        /// <summary>
        /// 招标文件详情（按文件号，平台 02 按标段）；isApplied：01 已申请下载
        /// </summary>
        internal BiddingDocument GetBiddingDetailInfo(string id, ref string isApplied)
        {
            MessageInfo messageInfo = new MessageInfo();
            if (Consts.MeberShip == null)
            {
                return null;
            }
            var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "getSupplierBiddingDocumentDetail");
            var param = string.Format("&userName={0}&accessToken={1}&id={2}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, id);
            BiddingDocument document = commonServiceNormal.GetResult<BiddingDocument>(url, param, ref messageInfo);
            if (document == null)
            {
                LogHelper.WriteLog("获取招标文件详情失败：" + messageInfo.MessageDesc);
            }
            isApplied = document == null ? "" : "01";
            return document;
        }

        /// <summary>
        /// 标段招标文件的本地目录
        /// </summary>
        internal string GetBiddingFilePath(PackInfo packInfo)
        {
            return BiddingDocumentDownloadController.Instance.GetBiddingFilePath(Consts.TenderProjectPacks.TenderNoNumber, packInfo.ProcfileId, packInfo.StageId);
        }

        /// <summary>
        /// 标段招标文件下载到的文件（同一文件号的标段共用）
        /// </summary>
        internal string GetFilePath(PackInfo packInfo)
        {
            return Path.Combine(GetBiddingFilePath(packInfo), packInfo.ProcfileId + ".zip");
        }

        private string Setting(string key)
        {
            return getConfigFile.GetAppSettingsKeyValue(key) ?? "";
        }

        public bool GetIsJudgeBidServiceFee() { return Setting("isJudgeBidServiceFee").ToLower() == "true"; }
        public bool GetAppSettingsPlatformServiceCharge() { return Setting("isPlatformServiceCharge").ToLower() == "true"; }
        public bool GetAppSettingHasJumpPages() { return Setting("hasJumpPages").ToLower() == "true"; }
        public bool GetAppSettingHasSscrollBar() { return Setting("hasScrollBar").ToLower() == "true"; }
        public bool GetAppSettingHasShowAllTip() { return Setting("hasShowAllTip").ToLower() == "true"; }
        public bool GetHasSubscribe() { return Setting("hasSubscribe").ToLower() == "true"; }
        public bool GetAppSettingsExportEZB() { return Setting("isExportEZB").ToLower() == "true"; }
        public string GetShowIsRejectedFunction() { return Setting("hasShowIsRejectedFunction"); }
        public string GetOverdueCanBuyDocFunction() { return Setting("hasOverdueCanBuyDocFunction"); }
        public string GetHasShowPaymentQRcodeFunction() { return Setting("hasShowPaymentQRcodeFunction"); }
        public string GetAppSettingIsRXLMPlatformUsageFee() { return Setting("isRXLMPlatformUsageFee"); }

        /// <summary>
        /// 是否是特定平台的免费标书（同时记入 freeDocumentHN）
        /// </summary>
        public string GetIsHNFreeDocument()
        {
            freeDocumentHN = Setting("getIsHNFreeDocument");
            return freeDocumentHN;
        }

        #endregion

        #region 导出招标文件：先收集（源文件 → 导出名），再一次导出

        private Dictionary<string, string> dc = new Dictionary<string, string>();

        public void ClearDc()
        {
            dc = new Dictionary<string, string>();
        }

        private void AddIndexFiles(string indexFile)
        {
            List<WELRITEC.BaseModel.FileIndexItemInfo> items = indexFile.EndsWith("BiddingFileIndex.xml") ? BiddingDocumentDownloadController.Instance.ReadDocumentFileList(indexFile) : BiddingDocumentDownloadController.Instance.ReadAppendixIndexList(indexFile);
            if (items == null)
            {
                return;
            }
            foreach (WELRITEC.BaseModel.FileIndexItemInfo item in items)
            {
                string file = Path.Combine(Path.GetDirectoryName(indexFile), item.FileNameWithExt);
                if (File.Exists(file) && !dc.ContainsKey(file))
                {
                    dc.Add(file, Path.GetFileNameWithoutExtension(item.FileNameWithExt));
                }
            }
        }

        private void AddFolderFiles(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                if (!dc.ContainsKey(file))
                {
                    dc.Add(file, Path.GetFileName(folder) + "_" + Path.GetFileNameWithoutExtension(file));
                }
            }
        }

        public void ExportTechnologyFile(string path) { AddFolderFiles(Path.Combine(path, "Technology")); }
        public void ExportDocpropsFile(string path) { AddFolderFiles(Path.Combine(path, "DocProps")); }
        public void ExportAppendFile(string path) { AddIndexFiles(Path.Combine(path, "BiddingAppendixIndex.xml")); }
        public void ExportBiddingFile(string path) { AddIndexFiles(Path.Combine(path, "BiddingFileIndex.xml")); }

        public void ExportEZBFile(PackInfo packInfo)
        {
            string file = GetFilePath(packInfo);
            if (File.Exists(file) && !dc.ContainsKey(file))
            {
                dc.Add(file, Path.GetFileName(file));
            }
        }

        /// <summary>
        /// 把收集的文件导出到用户选择的目录（以招标文件名建文件夹）
        /// </summary>
        public void ExportFiles()
        {
            if (dc.Count == 0)
            {
                MessageBox.Show("没有找到" + Consts.FileTypeName + "！", "消息");
                return;
            }
            string errorMsg, dirPath;
            if (ExportController.Instance.ExportFiles(dc.Keys.ToArray(), Consts.FileTypeName, out errorMsg, out dirPath, dc))
            {
                MessageBox.Show("导出成功！" + Environment.NewLine + dirPath, "消息");
            }
            else if (!string.IsNullOrEmpty(errorMsg))
            {
                MessageBox.Show("导出失败！" + errorMsg, "消息");
            }
        }

        #endregion
    }
}
