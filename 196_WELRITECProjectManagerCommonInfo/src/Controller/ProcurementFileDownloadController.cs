/*
 * Talks to the procurement upload and download service. GetProcurementFileList asks the service,
 * through a service proxy, for the files of one business record. DownloadProcurementFile only
 * builds the download URL for one file and makes no request. Both need a logged-in account in
 * Consts.MeberShip and give null or an empty string without one. The proxy is created once when
 * the shared instance is constructed and reused by every call.
 */
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ServiceProxy;
using System;
using System.Collections.Generic;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    /// <summary>
    /// 采购文件下载控制类
    /// </summary>
    public class ProcurementFileDownloadController
    {
        private static readonly object _obj = new object();
        private static ProcurementFileDownloadController instance = null;

        /// <summary>
        /// 单件模式
        /// </summary>
        public static ProcurementFileDownloadController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The instance is created on first access; the private constructor makes
                        // Instance the only entry point.
                        instance = new ProcurementFileDownloadController();
                    }
                }

                return instance;
            }
        }

        WELRITEC.CommonService.ICommonServiceNormal commonServiceNormal = null;
        private ProcurementFileDownloadController()
        {
            // The proxy is created here once and shared by every request this instance makes.
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 获取文件详情
        /// </summary>
        /// <param name="fileTypeProcfile"></param>
        /// <param name="bizId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<ProcurementFile> GetProcurementFileList(string fileTypeProcfile, string bizId, ref MessageInfo messageInfo)
        {
            // Without a login, the method returns null and contacts no service.
            if (Consts.MeberShip != null)
            {
                string errorMsg = "";
                // fileType and bizId go both into the URI query string and into the parameter
                // string, which also carries the account name and access token.
                string strURI = URIUtils.CombineUrlAndMethodPath(
                   SettingConfig.SystemConfigManager().GetProcurementUpDownloadServiceUrl(), "getFileDetail") + "?fileType=" + fileTypeProcfile + "&bizId=" + bizId;
                String strParamseter = String.Format("&userName={0}&accessToken={1}&fileType={2}&bizId={3}",
                                                        Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, fileTypeProcfile, bizId);
                List<ProcurementFile> procurementFiles = commonServiceNormal.GetResultNoPage<List<ProcurementFile>>(strURI, strParamseter, ref errorMsg, ref messageInfo);
                // An empty list is treated like a failure. It is logged with the service's error
                // text and reported as null, so callers only need to check for null.
                if (procurementFiles != null && procurementFiles.Count > 0)
                {
                    return procurementFiles;
                }
                else
                {
                    LogHelper.WriteLog($"采购--获取{fileTypeProcfile}文件失败:{errorMsg}");
                }

            }
            return null;
        }

        /// <summary>
        /// 获取采购文件下载地址
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="fileType"></param>
        public string DownloadProcurementFile(string fileId, string fileType)
        {
            // Without a login, the method returns an empty string and builds no URL.
            if (Consts.MeberShip != null)
            {
                string errorMsg = "";
                // The URL carries only the file type and id and no credentials. For example,
                // fileId 42 with fileType pdf ends in downLoadFile?fileType=pdf&fileId=42.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProcurementUpDownloadServiceUrl(), "downLoadFile") +
                    "?fileType=" + fileType + "&fileId=" + fileId;
                return url;
            }
            return "";
        }

    }
}
