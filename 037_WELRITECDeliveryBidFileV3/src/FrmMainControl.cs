using System;
using System.Collections.Generic;
using System.IO;
using CA.Helper;
using CA.Helper.Model;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.DeliveryBidFileV3.Common;
using WELRITEC.DeliveryBidFileV3.Controller;
using WELRITEC.DeliveryBidServiceV3;
using WELRITEC.DeliveryBidServiceV3.Model;

namespace WELRITEC.DeliveryBidFileV3
{
    /// <summary>
    /// 投标/撤标界面的响应层：投标申请、投标文件上传、确认投标、撤标、投/撤标记录和回执
    /// </summary>
    public class FrmMainControl
    {
        private readonly IBidService bidService = BidServiceFactory.GetBidService();

        #region 投/撤标记录
        /// <summary>
        /// 最新的投/撤标记录
        /// </summary>
        public BidRecordInfo GetNewBidRecord()
        {
            string lInfo = "";
            return this.bidService.GetNewBidRecordInfo(Consts.UserName, Consts.AccessToken, Consts.StageType, Consts.StageId, Consts.StartParaInfo.TenderNoNumber, Consts.BidType, ref lInfo);
        }

        /// <summary>
        /// 投/撤标记录
        /// </summary>
        public List<BidRecordInfo> GetBidRecordList()
        {
            string lInfo = "";
            return this.bidService.GetBidRecordInfoList(Consts.UserName, Consts.AccessToken, Consts.StageType, Consts.StageId, Consts.StartParaInfo.TenderNoNumber, Consts.BidType, ref lInfo);
        }
        #endregion

        #region 投标
        /// <summary>
        /// 申请投标：返回本次投标文件的关系Id，失败时为空，原因在messageInfo
        /// </summary>
        public string BidApply(ref MessageInfo messageInfo)
        {
            string lastTime = GetBiddingFileChangedTime();
            if (string.IsNullOrEmpty(lastTime))
            {
                messageInfo.MessageDesc = "没有获取到招标文件版本号信息!请重新编制投标文件后继续.";
                return "";
            }
            return this.bidService.BidApply(Consts.UserName, Consts.AccessToken, Consts.StageType, Consts.StageId, Consts.StartParaInfo.TenderNoNumber, Consts.BidType, lastTime, ref messageInfo);
        }

        /// <summary>
        /// 加密投标文件（&lt;包件编号MD5&gt;.etb）
        /// </summary>
        public string GetEncryptedBidFile()
        {
            return Consts.BidEditPath + "\\" + TenderInfoController.Instance.PackCodeToMD5() + ".etb";
        }

        /// <summary>
        /// 投标文件分块上传
        /// </summary>
        public IUploadFile GetUploadBidFileInf(string fileName, string fileRelationId)
        {
            string serviceUrl = SettingConfig.SystemConfigManager().GetUploadBidFileServiceUrl();
            serviceUrl += string.Format("?fileType=bidFile&userName={0}&accessToken={1}&stageType={2}&orgCode={3}&stageIds={4}&tenderNoNumber={5}&fileRelationId={6}&fileExt={7}",
                Consts.UserName, Consts.AccessToken, Consts.StageType, Consts.orgCode, Consts.StageId, Consts.StartParaInfo.TenderNoNumber, fileRelationId, "etb");
            int maxTryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            return FileTransferFactory.GetFileUploadIntf(fileName, serviceUrl, maxFileTransferThreadCount, maxTryTimes, "");
        }

        /// <summary>
        /// 确认投标完成：返回投标回执的下载地址，失败时为空
        /// </summary>
        public string ConfirmBidComplete(string fileRelationId, ref string message, ref MessageInfo messageInfo)
        {
            BidEnvelop bidEnvelop = null;
            PrepareToBidController.Instance.HasBidEnvelop(ref bidEnvelop);
            if (bidEnvelop == null)
            {
                bidEnvelop = new BidEnvelop();
            }
            return this.bidService.ConfirmBidComplete(Consts.UserName, Consts.AccessToken, Consts.StageType, Consts.StageId, Consts.StartParaInfo.TenderNoNumber, Consts.BidType,
                fileRelationId, bidEnvelop.EncMethod, bidEnvelop.CaType, bidEnvelop.CaUserName, bidEnvelop.CaMobilePhone, bidEnvelop.EncCertId, GetBiddingFileChangedTime(), ref message, ref messageInfo);
        }

        private static string GetBiddingFileChangedTime()
        {
            string docPropsFilePath = Consts.BidEditPath + "\\" + Consts.DocPropsFileName;
            if (!File.Exists(docPropsFilePath))
            {
                return "";
            }
            return XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsFilePath).BiddingFileChangedTime;
        }
        #endregion

        #region 撤标
        /// <summary>
        /// 撤标：返回撤标回执的下载地址，失败时为空，原因在message
        /// </summary>
        public string WithdrawBid(string bidType, ref string message, ref MessageInfo messageInfo)
        {
            string url = this.bidService.WithdrawBid(Consts.UserName, Consts.AccessToken, Consts.StageType, Consts.StageId, Consts.StartParaInfo.TenderNoNumber, bidType, ref message, ref messageInfo);
            if (string.IsNullOrEmpty(message) && messageInfo != null)
            {
                message = messageInfo.MessageDesc;
            }
            return url;
        }
        #endregion

        #region 回执
        /// <summary>
        /// 投标回执文件名
        /// </summary>
        public string CreateBidHuizhiFileName(string timeStr)
        {
            return CreateHuizhiFileName("BidHuizhi", timeStr);
        }

        /// <summary>
        /// 撤标回执文件名
        /// </summary>
        public string CreateCancelBidHuizhiFileName(string timeStr)
        {
            return CreateHuizhiFileName("CancelBidHuizhi", timeStr);
        }

        private string CreateHuizhiFileName(string folder, string timeStr)
        {
            string dir = Consts.BidEditPath + "\\" + folder + "\\";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            return dir + IsNum(timeStr) + ".pdf";
        }

        /// <summary>
        /// 只留下数字和逗号
        /// </summary>
        public string IsNum(string str)
        {
            string result = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (Char.IsNumber(str, i) || str.Substring(i, 1) == ",")
                {
                    result += str.Substring(i, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// 回执下载
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string url, string fileName)
        {
            int maxTryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            return FileTransferFactory.GetDownloadFileIntf(fileName, url, maxFileTransferThreadCount, maxTryTimes);
        }
        #endregion

        #region CA
        /// <summary>
        /// 当前选择的是扫码CA
        /// </summary>
        public bool IsSweepCodeCAType()
        {
            return (ServicesConfig.ServicesConfigManager().GetSelectedCAId() ?? "").ToLower().StartsWith("qrcodeca");
        }

        public CAHelper GetCAHelperInstance(bool isShowForm)
        {
            return CaInfoController.Instance.GetCAHelperInstance(isShowForm);
        }
        #endregion
    }
}
