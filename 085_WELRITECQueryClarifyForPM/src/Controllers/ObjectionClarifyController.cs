/*
 * Provides one lazily created controller that reads clarification feature switches from the
 * queryClarifyForPM.config file beside the assembly and calls the remote clarification services
 * for the logged-in account. The configuration getters wrap GetConfigFile lookups, and several
 * return a default (sign required, option shown, or empty string) when reading throws. The list,
 * apply and check methods join a base URL from SystemConfigManager with a method path. They build
 * an &-prefixed parameter string holding the user name and access token from Consts.MeberShip,
 * then pass both to the common service. DownFile shows a cached attachment at once or downloads
 * it, and it raises RefPdfCtrl with the local path when the file is on disk.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.AttachmentModels;
using AttachmentFile = WELRITEC.AttachmentModels.AttachmentFile;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.PDFSignModels;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyService.Model;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.QueryClarifyForPM.Controllers
{
    public class ObjectionClarifyController
    {
        /// <summary>
        /// Signature for listeners that receive the full local path of a PDF that is ready to
        /// display.
        /// </summary>
        public delegate void RefPdfCtrlHandle(string pdfFile);

        /// <summary>
        /// Raised with a local file path when an attachment is already in the save folder or has
        /// just finished downloading; with no handler attached, nothing happens.
        /// </summary>
        public event RefPdfCtrlHandle RefPdfCtrl;

        /// <summary>
        /// Reader for this module's own config file; the constructor creates it, and each call to
        /// NewConfigFileClass replaces it.
        /// </summary>
        private GetConfigFile getConfigFile;

        /// <summary>
        /// Holds the raw needRefreshProjectInfo text from the last HasRefreshProjectInfoFunction
        /// call so callers can read the exact value; it stays null until that method has read it.
        /// </summary>
        public string needRefreshProjectInfo;

        /// <summary>
        /// Lock object that guards first-time creation of the shared instance.
        /// </summary>
        private static object _obj = new object();
        private static ObjectionClarifyController instance = null;

        public static ObjectionClarifyController Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check stops two threads that both passed the outer check from each
                // building a controller.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ObjectionClarifyController();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to get a controller; the common service and the
        /// config reader are both ready before any method runs.
        /// </summary>
        private ObjectionClarifyController()
        {
            commonService = CommonServiceNormalFactory.GetCommonService();
            NewConfigFileClass();
        }

        private ICommonServiceNormal commonService = null;

        private Views.Controls.CtrlShowFileAndAttachment _ctrlShowFileAndAttachment = null;

        private string serviceNodeName = "service";

        public void NewConfigFileClass()
        {
            // The config path is resolved against the folder of the assembly that holds this
            // class, not the working directory, so the file must sit in a Config subfolder next to
            // that assembly.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\queryClarifyForPM.config"));
        }

        /// <summary>
        /// 获取往来文件的显示类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsShowView()
        {
            // Returns the raw viewType text with no default and no error handling; the caller
            // interprets it.
            return getConfigFile.GetAppSettingsKeyValue("viewType");
        }

        /// <summary>
        /// 获取配置文件中是否需要签章选项
        /// </summary>
        /// <returns></returns>
        internal NeedSignType GetNeedSign()
        {
            // NeedSign is the result if reading or converting the value throws, for example on
            // non-numeric text.
            NeedSignType needSign = NeedSignType.NeedSign;
            try
            {
                //参照现有（不需要ca）项目管理端改动，如无ca，则不需要签章
                if (Consts.ISNoCaTender)
                {
                    return NeedSignType.NoNeedSign;
                }
                else
                {
                    // The config stores the enum's integer value as text; Convert.ToInt32 turns
                    // "2" into 2 before the cast, and the cast accepts any integer, even one that
                    // matches no named member.
                    needSign = (NeedSignType)Convert.ToInt32(getConfigFile.GetAppSettingsKeyValue("needSign"));
                }
            }
            catch (Exception ex)
            {
                // The error is only logged; execution continues and the NeedSign default is
                // returned.
                Comm.Library.Log.LogHelper.WriteLog("澄清-获取是否需要签章失败", ex);
            }

            return needSign;
        }

        /// <summary>
        /// 获取配置文件中投标文件澄清是否需要签章选项
        /// </summary>
        /// <returns></returns>
        internal NeedSignType GetBidDocumentClairfyNeedSign()
        {
            // Same pattern as GetNeedSign for the BidDocumentClairfyNeedSign key, but with no
            // no-CA override: the config value always decides unless reading or converting it
            // throws.
            NeedSignType needSign = NeedSignType.NeedSign;
            try
            {
                needSign = (NeedSignType)Convert.ToInt32(getConfigFile.GetAppSettingsKeyValue("BidDocumentClairfyNeedSign"));
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("投标文件澄清-获取是否需要签章失败", ex);
            }

            return needSign;
        }

        /// <summary>
        /// 获取配置文件中澄清回执是否需要签章选项
        /// </summary>
        /// <returns></returns>
        internal NeedSignType GetClarifyReceiptNeedSign()
        {
            // Same read-and-cast rule for the clarifyReceiptNeedSign key, with NeedSign as the
            // fallback on error.
            NeedSignType needSign = NeedSignType.NeedSign;
            try
            {
                needSign = (NeedSignType)Convert.ToInt32(getConfigFile.GetAppSettingsKeyValue("clarifyReceiptNeedSign"));
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("澄清回执-获取是否需要签章失败", ex);
            }

            return needSign;
        }


        /// <summary>
        /// 获取配置文件中是否显示提问窗口选项
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsAskVisible()
        {
            // Only the text false, in any letter case because of ToLower, hides the window; any
            // other value shows it.
            if (getConfigFile.GetAppSettingsKeyValue("askVisible").ToLower().Equals("false"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 获取配置文件中是否有刷新前附件的功能
        /// </summary>
        /// <returns></returns>
        public bool HasRefreshProjectInfoFunction()
        {
            try
            {
                // The value is stored in the public field as well as tested, so the caller can
                // inspect it afterwards.
                needRefreshProjectInfo = getConfigFile.GetAppSettingsKeyValue("needRefreshProjectInfo");
                if (string.IsNullOrEmpty(needRefreshProjectInfo))
                {
                    return false;
                }
                // An empty value and 00 both mean there is no refresh function; any other
                // non-empty value turns it on.
                if (needRefreshProjectInfo == "00")//不存在刷新功能
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A read error counts as having no refresh function.
                Comm.Library.Log.LogHelper.WriteLog("读取配置发生错误", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取配置文件中是否显示“签字”
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsSignVisible()
        {
            try
            {
                // A case-insensitive match on false hides the sign option; anything else shows it.
                if (getConfigFile.GetAppSettingsKeyValue("signVisible").ToLower().Equals("false"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any error, such as ToLower on a null value, makes the option visible.
                LogHelper.WriteLog(ex.Message, ex);
                return true;
            }
        }

        /// <summary>
        /// 获取配置文件中是否显示“向谁提问”
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsToAskPeople()
        {
            // Same rule as GetAppSettingsSignVisible, for the toAskPeople key: only false hides
            // it, and a read error shows it.
            try
            {
                if (getConfigFile.GetAppSettingsKeyValue("toAskPeople").ToLower().Equals("false"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return true;
            }

        }

        /// <summary>
        /// 获取配置文件中是否显示问题办理状态
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsProblemState()
        {
            // Same rule for the problemState key: only false hides the state column, and a read
            // error shows it.
            try
            {
                if (getConfigFile.GetAppSettingsKeyValue("problemState").ToLower().Equals("false"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return true;
            }

        }

        /// <summary>
        /// Requests one page of questions for a tender and its stages; pageSize and pageNumber go
        /// out as pageSize and pageNo, and pageInfo, lInfo and messageInfo are passed by ref to the
        /// common service.
        /// </summary>
        internal List<Question> GetQuestionLists(string tenderNoNumber, string stageIds, string keyWord, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string lInfo, ref MessageInfo messageInfo)
        {
            try
            {
                string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryClarifyServiceUrl(), "listClarificationQuestionOfSupplierPages");
                // The parameter string begins with & and is kept separate from the service URL;
                // both are handed to GetResult.
                string paramUrl = "&userName=" + WELRITEC.QueryClarifyForPM.Common.Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + WELRITEC.QueryClarifyForPM.Common.Consts.MeberShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + stageIds + "&keyWord=" + keyWord + "&pageSize=" + pageSize + "&pageNo=" + pageNumber;


                return commonService.GetResult<List<Question>>(serviceUrl, paramUrl, ref pageInfo, ref lInfo, ref messageInfo);

            }
            catch (Exception ex)
            {
                // Any failure, including a missing login account when its fields are read, is
                // logged and becomes a null list, so callers must check for null instead of
                // catching.
                Comm.Library.Log.LogHelper.WriteLog("获取我的问题列表发生错误：", ex);
                return null;
            }
        }

        internal List<ClarifyAddendum> GetClarifyAddendumLists(string tenderNoNumber, string stageIds, string keyWord, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string lInfo, ref MessageInfo messageInfo)
        {
            try
            {
                // Unlike the other list calls, paging is also put on the URL itself as current and
                // size, and pageSize and pageNo are still sent in the parameter string; page 2
                // with size 20 makes the URL end in ?current=2&size=20.
                string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryClarifySuspectedServiceUrl(), "listClarificationOfToolesPages") + "?current=" + pageNumber + "&size=" + pageSize;
                string paramUrl = "&userName=" + WELRITEC.QueryClarifyForPM.Common.Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + WELRITEC.QueryClarifyForPM.Common.Consts.MeberShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + stageIds + "&keyWord=" + keyWord + "&pageSize=" + pageSize + "&pageNo=" + pageNumber;

                return commonService.GetResult<List<ClarifyAddendum>>(serviceUrl, paramUrl, ref pageInfo, ref lInfo, ref messageInfo);

            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取澄清补疑列表发生错误： ", ex);
                return null;
            }
        }
        internal List<ClarifyLetter> GetBidClarifyLists(string tenderNoNumber, string stageIds, string keyWord, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string lInfo, ref MessageInfo messageInfo)
        {
            try
            {
                // Bid-document clarifications come from the bid manager service, with the same
                // parameters and the same null-on-error rule as GetQuestionLists.
                string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidClarificationOfBidManagerUrl(), "listBidClarificationOfBidManagerPages");
                string paramUrl = "&userName=" + WELRITEC.QueryClarifyForPM.Common.Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + WELRITEC.QueryClarifyForPM.Common.Consts.MeberShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + stageIds + "&keyWord=" + keyWord + "&pageSize=" + pageSize + "&pageNo=" + pageNumber;

                return commonService.GetResult<List<ClarifyLetter>>(serviceUrl, paramUrl, ref pageInfo, ref lInfo, ref messageInfo);

            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取投标文件澄清列表发生错误： ", ex);
                return null;
            }
        }

        /// <summary>
        /// 打开PDF
        /// </summary>
        /// <param name="pdfFilePath">PDF文件下载保存路径</param>
        public void DownFile(string pdfFilePath, AttachmentFile attachmentFile)
        {
            // The path used is built from the configured save folder plus the attachment Id and
            // Ext, so Id 12 with Ext pdf becomes 12.pdf in that folder.
            pdfFilePath = System.IO.Path.Combine(Consts.Instance.GetFileSavePath(), attachmentFile.Id + "." + attachmentFile.Ext);
            // A file already on disk is treated as cached and shown at once, with no contact with
            // the server.
            if (System.IO.File.Exists(pdfFilePath))
            {
                if (RefPdfCtrl != null)
                {
                    RefPdfCtrl(pdfFilePath);
                }
            }
            else
            {
                IDownloadFile downloader = Consts.Instance.GetDownloadFileInf(attachmentFile.DownloadUrl, pdfFilePath, Consts.MeberShip.LoginAccount.AccessToken);
                // Each handler is removed before it is added, so neither is attached twice if the
                // same downloader object comes back; removing a handler that was never attached
                // does nothing.
                downloader.FileTranOver -= new FileTranOver(biddingInfoFileTranOver);
                downloader.FileTransferException -= new FileTransferException(biddingInfoFileTransferException);
                downloader.FileTranOver += new FileTranOver(biddingInfoFileTranOver);
                downloader.FileTransferException += new FileTransferException(biddingInfoFileTransferException);
                // Completion and failure are reported only through the two handlers attached
                // above.
                downloader.DownFile();
            }
        }

        /// <summary>
        /// Passes the path reported by the downloader to RefPdfCtrl listeners; url and responseData
        /// are not read.
        /// </summary>
        private void biddingInfoFileTranOver(object sender, string pdfFile, string url, ref object responseData)
        {
            if (RefPdfCtrl != null)
            {
                RefPdfCtrl(pdfFile);
            }
        }

        private void biddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("澄清疑问-附件下载失败", exception);
            // Setting abort to true tells the transfer to stop; the failure is only logged, and
            // RefPdfCtrl is not raised.
            abort = true;
        }

        /// <summary>
        /// Chooses the service and parameters by applyType. The three question-related types all
        /// call applyClarificationQuestion with parameter1 as the stage ids. ApplyReceipt sends
        /// parameter1 as id and parameter2 as receiptType. ApplyBidClarify sends only parameter2,
        /// as bidClarificationId. The service's reply string is returned unchanged.
        /// </summary>
        internal string Apply(string tenderNoNumber, string parameter1, string parameter2, Consts.ApplyType applyType, ref string lInfo, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            string serviceUrl = "";
            string paramUrl = "";
            // An applyType matching no case leaves both strings empty, and the service is still
            // called with them.
            switch (applyType)
            {
                case Consts.ApplyType.ApplyDefult:
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryClarifyServiceUrl(), "applyClarificationQuestion");
                    paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + parameter1;
                    break;
                case Consts.ApplyType.ApplyBidDocument:
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryClarifyServiceUrl(), "applyClarificationQuestion");
                    paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + parameter1;
                    break;
                case Consts.ApplyType.ApplyBulltin:
                    paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + parameter1;
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryClarifyServiceUrl(), "applyClarificationQuestion");
                    break;

                case Consts.ApplyType.ApplyReceipt:
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetTenderClarificationReceiptUrl(), "applyClarificationReceipt");
                    paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&id=" + parameter1 + "&receiptType=" + parameter2;
                    break;
                case Consts.ApplyType.ApplyBidClarify:
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidClarificationSupplierRecordUrl(), "applyBidClarificationSupplierRecord");
                    paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&bidClarificationId=" + parameter2;
                    break;
            }
            return commonService.GetResultString(serviceUrl, paramUrl, ref messageInfo);
        }

        /// <summary>
        /// For sendType 00, parameterId goes to saveClarificationCheckInfo as clarificationId; for
        /// 01, it goes to saveBidClarificationCheckInfo as bidClarificationId. Any other value
        /// calls the service with empty strings, and the bool comes from the common service.
        /// </summary>
        internal bool SendId(string parameterId, string sendType, ref string lInfo, ref MessageInfo messageInfo)
        {
            string serviceUrl = "";
            string paramUrl = "";
            switch (sendType)
            {
                case "00":
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetClarificationSupplierOperationRecordUrl(), "saveClarificationCheckInfo");
                    paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&clarificationId=" + parameterId;
                    break;
                case "01":
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidClarificationSupplierOperationRecordUrl(), "saveBidClarificationCheckInfo");
                    paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&bidClarificationId=" + parameterId;
                    break;
                default: break;
            }
            return commonService.GetResult(serviceUrl, paramUrl, ref lInfo, ref messageInfo);
        }

        /// <summary>
        /// 获取配置文件中是否显示“状态管控”信息
        /// </summary>
        /// <returns></returns>
        public string GetIsViewReply()
        {
            // Returns the raw isViewReply text with no default and no error handling.
            return getConfigFile.GetAppSettingsKeyValue("isViewReply");
        }

        /// <summary>
        /// 获取配置文件中“信息导出”的类型（质询，工作报告，回复表）只支持导出文件
        /// </summary>
        /// <returns></returns>
        public string GetIsExportFiles()
        {
            return getConfigFile.GetAppSettingsKeyValue("IsExportFiles");
        }

        /// <summary>
        /// 获取配置文件中是否有“暗标澄清”功能
        /// </summary>
        /// <returns></returns>
        public string HasDarkBidClarifyFuction()
        {
            // Read errors are logged with their message, and an empty string is returned.
            try
            {

                return getConfigFile.GetAppSettingsKeyValue("hasDarkBidClarifyFuction");
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("读取是否有暗标澄清澄清功能发生错误" + ex.Message, ex);
                return "";
            }
        }

        internal string NeedUpLoadAttachmentFileTip()
        {
            try
            {

                // A read error is logged, and an empty string comes back instead of the setting.
                return getConfigFile.GetAppSettingsKeyValue("needUpLoadAttachmentFileTip");
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("上传附件前是否需要弹窗提示的配置项发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 获取是否有澄清回复模板
        /// </summary>
        /// <returns></returns>
        public string BidClarifyTemplateFuction()
        {
            try
            {

                // As with the other text switches, a read error is logged and an empty string is
                // returned.
                return getConfigFile.GetAppSettingsKeyValue("bidClarifyTemplateFuction");
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("读取是否有用澄清回复模板的功能发生错误" + ex.Message, ex);
                return "";
            }
        }
    }
}
