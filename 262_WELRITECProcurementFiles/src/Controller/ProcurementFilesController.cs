/*
 * Builds and sends procurement service requests through one shared controller instance. Each
 * method first checks Consts.MeberShip for a session, then joins a service URL from configuration
 * with a method path and a query string. GetPaymentInfo and GetProcurementFileList send the
 * request through the service proxy, with the login name and access token in the parameter string,
 * and return the typed result. DownloadProcurementFile only builds and returns the download URL.
 * On failure the request methods log the error text and return null, and the download method
 * returns an empty string.
 */
using System;
using System.Collections.Generic;
using WELRITEC.CommonService;
using WELRITEC.ProjectManager.NonTender.Models;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using Comm.Library.Log;
using WELRITEC.ServiceProxy;
using WELRITEC.Membership;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProcurementFiles.Common;
using System.Windows.Forms;
using Comm.Library.FileTransferV3;

namespace WELRITEC.ProcurementFiles.Controller
{
    class ProcurementFilesController
    {

        private IDownloadFile _fileDownload;
        /// <summary>
        /// Private, so instances come only through Instance; it creates the service proxy that both
        /// request methods use.
        /// </summary>
        private ProcurementFilesController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }
        private static readonly object _obj = new object();
        private static ProcurementFilesController instance = null;
        public static IMemberShip _meberShip;
        /// <summary>
        /// Creates the controller on first access and returns the stored instance afterwards.
        /// </summary>
        public static ProcurementFilesController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ProcurementFilesController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 调用公共服务( 项目查询接口）
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
        /// <summary>
        /// Static, so this list is shared by every user of the class rather than held per instance.
        /// </summary>
        public static List<Control> contrl = new List<Control>();
        /// <summary>
        /// 获取交易文件采购文件Id
        /// </summary>
        /// <param name="PackId"></param>
        /// <returns></returns>
        internal PaymentInfo GetPaymentInfo(string packId, ref MessageInfo messageInfo)
        {
            // A request is made only when the membership and its login account both exist;
            // otherwise null is returned and nothing is logged.
            if ((Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null))
            {
                string errorMsg = "";
                //获取采购文件Id接口
                string getPaymentInfoUri = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetPaymentInfoServiceUrl(), "paymentOfTenderFeeMessage") + "?packId=" + packId;
                // The parameter string carries the login name and access token, and packId is sent
                // both here and in the URL query.
                string getPaymentInfoParams = string.Format("&userName={0}&accessToken={1}&packId={2}",
                    Consts.MeberShip.LoginAccount.LoginAccount,
                    Consts.MeberShip.LoginAccount.AccessToken, packId);
                // Any non-null result is returned unchanged; a null result leads to logging the
                // error text that the call filled in through errorMsg.
                PaymentInfo result = commonServiceNormal.GetResultNoPage<PaymentInfo>(getPaymentInfoUri, getPaymentInfoParams, ref errorMsg, ref messageInfo);
                if (result != null)
                {
                    return result;
                }
                LogHelper.WriteLog("采购--获取bizId/procfileId采购文件Id信息失败:" + errorMsg);
            }
            return null;
        }


        /// <summary>
        /// 根据procFileid/bizId来获取通知书信息
        /// </summary>
        internal List<ProcurementFile> GetProcurementFileList(String fileTypeProcfile, string bizId, ref MessageInfo messageInfo)
        {
            // The same session check as GetPaymentInfo: without a login account, null is returned
            // and nothing is logged.
            if ((WELRITEC.ProcurementFiles.Common.Consts.MeberShip != null && WELRITEC.ProcurementFiles.Common.Consts.MeberShip.LoginAccount != null))
            {
                string errorMsg = "";
                //单个获取采购文档接口
                string getProcurementFileUri = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProcurementUpDownloadServiceUrl(), "getFileDetail") + "?fileType=" + fileTypeProcfile
                    + "&bizId=" + bizId;
                //传递参数
                string getProcurementFileParams = string.Format("&userName={0}&accessToken={1}&fileType={2}&bizId={3}",
                    WELRITEC.ProcurementFiles.Common.Consts.MeberShip.LoginAccount.LoginAccount,
                    WELRITEC.ProcurementFiles.Common.Consts.MeberShip.LoginAccount.AccessToken, fileTypeProcfile, bizId);

                List<ProcurementFile> result = commonServiceNormal.GetResultNoPage<List<ProcurementFile>>(getProcurementFileUri, getProcurementFileParams, ref errorMsg, ref messageInfo);
                // An empty list is treated the same as null, so callers get either a list with at
                // least one entry or null.
                if (result != null && result.Count > 0)
                {
                    return result;
                }
                LogHelper.WriteLog("采购--获取通知书信息失败:" + errorMsg);
            }
            return null;
        }

        /// <summary>
        /// Sends no request and only builds the download URL from fileType and fileId; the caller
        /// performs the download with that address.
        /// </summary>
        internal string DownloadProcurementFile(String fileId, string fileType)
        {
            if ((WELRITEC.ProcurementFiles.Common.Consts.MeberShip != null))
            {
                string errorMsg = "";
                //下载采购文档接口
                string downProcurementFileUri = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProcurementUpDownloadServiceUrl(), "downLoadFile") + "?fileType=" + fileType
                    + "&fileId=" + fileId;
                return downProcurementFileUri;
            }
            // An empty string, rather than null, is the result when there is no membership.
            return "";
        }
    }
}
