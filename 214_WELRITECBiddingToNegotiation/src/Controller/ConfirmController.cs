/*
 * Prepares a supplier's confirmation letter for switching a tender to negotiation and sends the
 * confirmation requests. Remote calls go through one service proxy and use the configured
 * tender-method-change URL, the logged-in account's access token and the shared project's tender
 * number. Local files all live in one folder: the local project path, then TenderNoNumber, then
 * StageId. In that folder the code turns a Word template into StageId.pdf, chooses fixed names for
 * the downloaded letter and the receipt, writes an XML index of attachments plus the main file,
 * and zips files under the file id. Every method logs exceptions and returns false or an empty
 * string instead of throwing.
 */
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Library.Zip;
using Comm.Net.Base;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingToNegotiation.Common;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.FormBase.Controls;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BiddingToNegotiation.Controller
{
    /// <summary>
    /// 确认函相关逻辑控制
    /// </summary>
    class ConfirmController
    {
        #region 单实例

        private  static readonly object _obj = new object();
        private static ConfirmController instance = null;

        public static ConfirmController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                      instance = new ConfirmController();
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// This proxy is created once in the constructor and used for every remote call in this
        /// class.
        /// </summary>
        private readonly ICommonServiceNormal commonServiceNormal;

        private  GetConfigFile getConfigFile;

        public void NewConfigFileClass()
        {
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\BiddingToNegotiation.config"));
        }
        private ConfirmController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

        /// <summary>
        /// 确认达成一致
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public bool ConfirmTenderMethodChange(string fileId,string stageId, ref MessageInfo messageInfo)
        {
            try
            {
                // The endpoint name is appended to the configured tender-method-change service
                // base URL.
                var urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderMethodChangeUrlServiceUrl(), "confirmChangeComplete");
                // The parameters form a query string that begins with '&'. Here operate=01 marks
                // agreement, while the give-up controller sends 02 for refusal.
                var parames = string.Format("&accessToken={0}&stageId={1}&fileRelationId={2}&operate=01&tenderNoNumber={3}", Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, stageId, fileId, ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber);
                // The service sets messageInfo. If an exception is caught instead, the method
                // returns false and messageInfo keeps whatever was already in it.
                return commonServiceNormal.GetResult(urlPath, parames, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("确认函上传完成后-确认失败", ex);
            }
            return false;
        }

        /// <summary>
        /// 供应商-申请确认函
        /// </summary>
        /// <param name="prjInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal string ApplyConfirm(PackInfo prjInfo, ref MessageInfo messageInfo)
        {
            // This stays empty if the request throws.
            var fileId = "";
            try
            {
                var urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderMethodChangeUrlServiceUrl(), "applysupplierConfirmChange");
                var parames = string.Format("&accessToken={0}&tenderNoNumber={1}&stageType={2}&stageId={3}&operate={4}", Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, prjInfo.StageId, "01");
                // The file id is read from the "attachmentRelationId" field of the response.
                fileId = commonServiceNormal.GetResultString(urlPath, parames, "attachmentRelationId", ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判-放弃转换失败", ex);
            }
            return fileId;
        }

        /// <summary>
        /// 获取确认函
        /// </summary>
        /// <returns></returns>
        internal string GetConfirmFile(Form frmMain,string changeTenderMethod,PackInfo packInfo)
        {
            // The template must exist under the application startup directory; otherwise the
            // method returns an empty string and nothing is created.
            var confirmTemple = Path.Combine(System.Windows.Forms.Application.StartupPath, "utils\\welritec_plugins\\zbztp\\template\\ConfirmFile.docx");
            var confirmFile = "";
            if (File.Exists(confirmTemple))
            {
                // The parts are joined by plain concatenation, so the project path must already
                // end with a separator. For example, "D:\p\" + "T1" + "\" + "S9" + "\" gives
                // D:\p\T1\S9\.
                var downLoadPath = BiddingDocumentDownloadController.Instance.GetLocalProjectPath() + ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber + Path.DirectorySeparatorChar + packInfo.StageId + Path.DirectorySeparatorChar;
               
                //创建路径
                if (!Directory.Exists(downLoadPath))
                {
                    Directory.CreateDirectory(downLoadPath);
                }
               var confirmFilePath = packInfo.StageId + ".pdf";
                confirmFile = Path.Combine(downLoadPath, confirmFilePath);


                //如果对应标段已下载，则不下载           
                if (!File.Exists(confirmFile))
                {
                    confirmFile = ChangeDocxConfirmFileToPdf(frmMain, confirmTemple, changeTenderMethod,packInfo,downLoadPath);
                }
            }
            return confirmFile;
        }

        /// <summary>
        /// 替换待替换文本
        /// </summary>
        /// <param name="cfDocx"></param>
        /// <returns></returns>
        private string ChangeDocxConfirmFileToPdf(Form frmMain,string cfDocx, string changeTenderMethod, PackInfo packInfo,string fileDir)
        {
            try
            {
                // The keys are the placeholder marks that the Aspose helper replaces in the
                // template.
                var dicValue = new Dictionary<string, string>();
                var tenderNameAndNo1 = string.Format("{0}({1})", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderName, ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNo);
                dicValue.Add("Buyer", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.BuyersName);
                // "D" is the long date pattern of the current culture.
                dicValue.Add("Time", DateTime.Now.ToString("D"));
                dicValue.Add("TenderNameAndTenderNo1", tenderNameAndNo1);
                // Both marks receive the same "name(number)" text.
                dicValue.Add("TenderNameAndTenderNo", tenderNameAndNo1);
                dicValue.Add("Unit", Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName);
                // A null method name falls back to "竞争性谈判".
                dicValue.Add("ChangeTenderMethodStr1", changeTenderMethod ?? "竞争性谈判");
                // The license must pass before replacement runs. On failure, a warning is shown on
                // frmMain and logged.
                if (AsposeHelper.AuthorizationLicense())
                {
                    if (AsposeHelper.TenderTurnNegoReplaceMark(dicValue, cfDocx, fileDir, packInfo.StageId))
                    {
                        // The path is rebuilt from the StageId.pdf name that GetConfirmFile
                        // checks, so later calls find this file and reuse it.
                        return Path.Combine(fileDir, packInfo.StageId+".pdf");
                    }
                }
                else
                {
                    CtrlNetWarn.NewInstance(frmMain, "Aspose证书验证失败！", false, null);
                    LogHelper.WriteLog("Aspose证书验证失败！");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判-生成确认函PDF失败", ex);

            }
            // An empty string is returned for a license failure, a failed replacement or an
            // exception.
            return "";
        }

        /// <summary>
        ///保存确认函
        /// </summary>
        /// <returns></returns>
        internal string SaveConfirmFile(PackInfo packInfo)
        {
            var confirmFilePath = "";
            try
            {
                // This only works out a path and creates the folder; no file is written. The fixed
                // name confirmFileDown.pdf means every call for a stage returns the same path.
                var downLoadPath = BiddingDocumentDownloadController.Instance.GetLocalProjectPath() + ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber + Path.DirectorySeparatorChar + packInfo.StageId + Path.DirectorySeparatorChar;

                //创建路径
                if (!Directory.Exists(downLoadPath))
                {
                    Directory.CreateDirectory(downLoadPath);
                }
                confirmFilePath = downLoadPath + "confirmFileDown.pdf";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判-获取确认函保存路径失败", ex);
            }
            return confirmFilePath;
        }

        /// <summary>
        /// 保存回执文件
        /// </summary>
        /// <param name="packInfo"></param>
        /// <returns></returns>
        internal string SaveBidReceiptFile(PackInfo packInfo)
        {
            var BidReceiptFilePath = "";
            try
            {
                var downLoadPath = BiddingDocumentDownloadController.Instance.GetLocalProjectPath() + ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber + Path.DirectorySeparatorChar + packInfo.StageId + Path.DirectorySeparatorChar;

                //创建路径
                if (!Directory.Exists(downLoadPath))
                {
                    Directory.CreateDirectory(downLoadPath);
                }
                // The receipt uses the same stage folder under the fixed name BidReceipt.pdf.
                BidReceiptFilePath = downLoadPath + "BidReceipt.pdf";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判-获取确认函保存路径失败", ex);
            }
            return BidReceiptFilePath;
        }

        /// <summary>
        /// 生成索引文件
        /// </summary>
        /// <returns></returns>
        internal bool GetAttachmentXml(string mainFile, List<AttachmentFile> attachmentList, string stageId)
        {
            try
            {
                var attachmentFileListPath = "";
                // The index is written beside the main file.
                attachmentFileListPath = Path.Combine(Path.GetDirectoryName(mainFile), "AttachmentFileIndex.xml");
                // Each attachment is marked with status "01", type "01" and the extension taken
                // from its name.
                attachmentList.ForEach(AddTypeAndStatus);
                // A copy is used so that the main-file entry is not added to the caller's list.
                List<AttachmentFile> list = new List<AttachmentFile>();
                list.AddRange(attachmentList);
                var mainFileInfo = new AttachmentFile();
                // Type "00" sets the main file apart from the "01" attachments. Its Id is the
                // stage id, and it goes last in the index.
                mainFileInfo.FileType = "00";
                mainFileInfo.Ext=Path.GetExtension(mainFile);
                mainFileInfo.Name = Path.GetFileName(mainFile);
                mainFileInfo.Id = stageId;
                mainFileInfo.Status = "01";
                list.Add(mainFileInfo);
                // The list is serialized under the root element "attachmentFileList".
                XmlSerializerHelper.SerializerToFile(list, "attachmentFileList", attachmentFileListPath);
                return true;
             }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请函-获取附件索引失败", ex);
            }
            return false;
        }

        internal bool ZipFiles(string sourceFile,List<string> attachmentList, string fileId, ref string filePath)
        {
            bool isSuccess = false;
            try
            {
                var dicPath=Path.GetDirectoryName(sourceFile);
                // sourceFile only supplies the target folder; it goes into the archive only if it
                // is listed in attachmentList. The archive is named fileId.zip.
                var resultFilePath = Path.Combine(dicPath, fileId + ".zip");
                ZipFile zipFile = new ZipFile();
                isSuccess = zipFile.ZipFiles(attachmentList, resultFilePath);
                // filePath is assigned only if the zip call returns without throwing.
                filePath = resultFilePath;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-提交邀请前压缩文件失败", ex);
            }
            return isSuccess;

        }

        private void AddTypeAndStatus(AttachmentFile attachmentFile)
        {
            attachmentFile.Status = "01";
            attachmentFile.FileType = "01";
            // For example, "a.pdf" gives ".pdf", and a name without an extension gives an empty
            // string.
            attachmentFile.Ext = Path.GetExtension(attachmentFile.Name);
        }

    }
}
