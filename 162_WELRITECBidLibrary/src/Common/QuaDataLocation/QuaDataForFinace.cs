/*
 * Stores financial-report qualification records either in a local XML file or in the cloud
 * library, and OperationData.QuaLocation picks which one: "00" means local and "01" means cloud.
 * Listing reads the XML file or a paged cloud query. Deleting removes the cloud record first when
 * in cloud mode, then the scan images and the list entry, and locally rewrites the file. Saving
 * writes or replaces the record in XML; in cloud mode it registers the record for a relation Id,
 * zips its scans and starts an upload under a loading dialog. The inherited res, failedMsg,
 * fileReletionId and FolderPath fields carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using LinQManage.Models;
using Comm.Library.XML;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.CommonMessage.QualificationModels;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.FormBase.Common;
using Comm.Library.FileTransferV3;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel.BidFile;
using Comm.Library.Log;
using WELRITEC.BaseModel;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    public class QuaDataForFinace : QuaDataBase<Finance>
    {
        public override string StructName
        {
            get
            {
                return "财务报告";
            }
        }

        /// <summary>
        /// 删除财务数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="list"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public override bool DeleteData(Finance data, ref List<Finance> list, IModel model)
        {
            // Starts at false, so a QuaLocation outside "00" and "01" matches neither switch case
            // and returns false.
            res = false;
            try
            {
                var bidFileMakerSettingConfig = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager();
                // The XML list lives at <save path>\<QuaSignName>\<BidLibraryFileName>, and scan
                // images are under an Images subfolder of the same folder.
                var expectedFolderPath = Path.Combine(bidFileMakerSettingConfig.GetBidLibraryFileSavePath(), model.QuaSignName);
                string expectedfilePath = System.IO.Path.Combine(expectedFolderPath, model.BidLibraryFileName);
                // Outside cloud mode this short-circuits to true without a network call. In cloud
                // mode DeleteSingleFinance must succeed before any local file or list entry is
                // touched.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleFinance("QuaCertificate", model.ChapterType, data.Id);
                // If data is not found in the list, no images are removed, yet local mode still
                // writes the unchanged list back.
                if (cloudDeleted && list.Contains(data))
                {
                    //删除图片文件
                    if (data.ScanCertificateList != null)
                    {
                        string expectedFolderPath1 = System.IO.Path.Combine(expectedFolderPath, "Images");
                        foreach (TEQAttachment attachment in data.ScanCertificateList)
                        {
                            // FullFileName is treated as a name inside Images. A missing file is
                            // skipped rather than raising an error.
                            string fileName = System.IO.Path.Combine(expectedFolderPath1, (string)attachment.FullFileName);
                            if (System.IO.File.Exists(fileName))
                            {
                                System.IO.File.Delete(fileName);
                            }
                        }
                    }
                    //保存被移除后的列表
                    list.Remove(data);
                }
                // In local mode the result is the success of rewriting the whole file. In cloud
                // mode it is the remote delete result.
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        res = XmlSerializerHelper.SerializerToFile(list, model.TypeSerializeName, expectedfilePath);
                        break;
                    case "01":
                        res = cloudDeleted;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure along the way is logged and returned as false. Image files or the
                // list entry may already be removed at that point.
                res = false;
                LogHelper.WriteLog("财务报告数据保存/上传失败:" + ex.Message);                
                return res;
            }

            return res;           
        }

        /// <summary>
        /// 获取财务报告列表数据
        /// </summary>
        /// <param name="articleType"></param>
        /// <param name="path"></param>
        /// <param name="typeSerializeName"></param>
        /// <returns></returns>
        public override List<Finance> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            List<Finance> lstCertificate = null;
            try
            {
                // Cloud mode leaves filtering and paging to the server, which also sets pageInfo.
                // Local mode returns every record stored at path.
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // There is no existence check here, so a missing file depends on how the
                        // helper handles it. An exception is logged below and yields null.
                        lstCertificate = XmlSerializerHelper.DeserializerFromFile<List<Finance>>(path, typeSerializeName);
                        if (BaseCommonHelper.IsHasData<List<Finance>>(lstCertificate))
                        {
                            // Total is set only when records were loaded; for example, 5 records
                            // give "5". With no data, the caller's pageInfo is left as it was.
                            pageInfo = new PageInfo()
                            {
                                Total = lstCertificate.Count.ToString()
                            };
                        }

                        break;
                    case "01":
                        lstCertificate = BidLibraryCloudController.GetInstance.GetFinanceList(articleType, searchWords, pageSize, pageNumber, ref pageInfo);                        
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("获取财务报告列表数据失败:" + ex.Message);
                return lstCertificate;
            }
            return lstCertificate;
        }

        /// <summary>
        /// 财务数据保存 OR 修改
        /// </summary>
        /// <param name="submitData"></param>
        /// <param name="oldData"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool SubmitOrModifyData(Form form, Finance submitData, Finance oldData, string folderName, out string outMsg, string path = "")
        {
            // Reset so outMsg reflects only this call.
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // A null oldData adds a new record; otherwise oldData is swapped for
                        // submitData in the XML file at path.
                        if (null == oldData)
                        {
                            res = OperationData.SaveStructModelToXml(submitData, path);
                        }
                        else
                        {
                            OperationData.SaveReplacedStructModelToXml(oldData, submitData, path);
                            // Reported as success unless the replace call throws.
                            res = true;
                        }
                        break;
                    case "01":
                        // Stored in the shared field before the upload begins; the upload helper
                        // takes no folder argument.
                        FolderPath = folderName;
                        // The loading dialog wraps the upload. In cloud mode the returned res and
                        // outMsg are whatever UploadFinanceList left in the shared fields.
                        FormBase.Common.LoadHelper.ShowMsgWithoutClose(msg =>
                        {
                            msg.Message = "正在保存数据，请稍后...";                            
                            UploadFinanceList(submitData, "EQ_FinancialReport");
                        }, form);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message keeps the exception text so the caller can show it through outMsg.
                res = false;
                failedMsg = "财务报告数据保存/上传失败:" + ex.Message;
                LogHelper.WriteLog("财务报告数据保存/上传失败:" + ex.Message);
            }
            outMsg = failedMsg;
            return res;
        }

        /// <summary>
        /// 上传财务报告
        /// </summary>
        /// <param name="finance"></param>
        /// <returns></returns>
        private void UploadFinanceList(WELRITEC.QualificationModels.StructBaseModel.Finance finance, string articleType)
        {
            // Step one creates the cloud record and returns the relation Id that the file upload
            // is attached to. An empty Id ends the operation.
            fileReletionId = BidLibraryCloudController.GetInstance.AddFinance(finance, articleType);
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                // Uses the controller's last error text when available, otherwise a generic
                // message.
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                // The dialog is closed here because this early return means no transfer will
                // start.
                FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }

            // Zips only the scan attachments; financial reports pass null for the second list.
            if (!ZipFileList(finance.ScanCertificateList, null))
            {
                res = false;
                failedMsg = "文件压缩失败";
                FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }

            // The file goes to the QuaCertificate category under the given article type, tied to
            // the relation Id from step one.
            IUploadFile fileUpload = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate",
                 articleType, fileReletionId);
            // Handlers are hooked before UploadFile so the transfer's completion and error events
            // reach this instance.
            fileUpload.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
            fileUpload.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
            fileUpload.UploadFile();
        }

        public override bool ConfirmQualification(string fileRelationId)
        {
            // Confirmation uses the relation Id passed in by the caller.
            return BidLibraryCloudController.GetInstance.ConfirmFinance(fileRelationId);
        }

    }
}
