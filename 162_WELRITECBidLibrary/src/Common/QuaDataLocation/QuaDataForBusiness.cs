/*
 * Stores business-license qualification records either in a local XML file or in the cloud
 * library, and OperationData.QuaLocation picks which one: "00" means local and "01" means cloud.
 * Listing reads the whole XML file in local mode, or runs a paged, searchable cloud query.
 * Deleting first removes the cloud record when in cloud mode, then the record's local scan images
 * and its list entry, and in local mode rewrites the XML file. Saving writes or replaces the
 * record in XML locally; in cloud mode it registers the record to get a relation Id, zips its
 * scans and starts an event-driven upload inside a loading dialog. The inherited res, failedMsg,
 * fileReletionId and FolderPath fields carry results between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using LinQManage.Models;
using Comm.Library.XML;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.FormBase.Common;
using WELRITEC.CommonMessage.QualificationModels;
using Comm.Library.FileTransferV3;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel.BidFile;
using Comm.Library.Log;
using WELRITEC.BaseModel;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    public class QuaDataForBusiness : QuaDataBase<BusinessLicense>
    {
        public override string StructName
        {
            get
            {
                return "营业执照";
            }
        }

        /// <summary>
        /// 删除营业执照数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="list"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public override bool DeleteData(BusinessLicense data, ref List<BusinessLicense> list, IModel model)
        {
            // Starts at false, so a QuaLocation other than "00" or "01" falls through both switch
            // cases and returns false.
            res = false;
            try
            {
                var bidFileMakerSettingConfig = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager();
                var expectedFolderPath = Path.Combine(bidFileMakerSettingConfig.GetBidLibraryFileSavePath(), model.QuaSignName);
                string expectedfilePath = System.IO.Path.Combine(expectedFolderPath, model.BidLibraryFileName);
                // Short-circuit: outside cloud mode this is true with no network call. In cloud
                // mode the remote record is deleted by Id and chapter type first, and a false
                // result skips all local cleanup below.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleBusiness("QuaCertificate", model.ChapterType, data.Id);
                // When data is not in the list, nothing local is deleted, but local mode still
                // rewrites the list below.
                if (cloudDeleted && list.Contains(data))
                {
                    //删除图片文件
                    if (data.ScanCertificateList != null)
                    {
                        string expectedFolderPath1 = System.IO.Path.Combine(expectedFolderPath, "Images");
                        foreach (TEQAttachment attachment in data.ScanCertificateList)
                        {
                            // Each attachment's FullFileName is resolved inside the Images folder.
                            // Files that no longer exist are skipped, so a partly cleaned folder
                            // does not throw.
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
                // Local mode saves the reduced list by rewriting the whole XML file, and that
                // write decides the result. Cloud mode reports the remote delete result.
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
                // An exception from the config lookup, the cloud call, a file delete or
                // serialization is logged and turned into false. By then the entry may already be
                // gone from the caller's list.
                res = false;
                LogHelper.WriteLog("营业执照数据保存/上传失败:" + ex.Message);                
                return res;
            }

            return res;
        }

        /// <summary>
        /// 获取营业执照列表数据
        /// </summary>
        /// <param name="artileType"></param>
        /// <param name="path"></param>
        /// <param name="typeSerializeName"></param>
        /// <returns></returns>
        public override List<BusinessLicense> GetDataList(string artileType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            List<BusinessLicense> lstBus = null;
            try
            {
                // Local mode returns every record in the file. Cloud mode sends articleType,
                // search words and paging to the server, which also fills pageInfo through the
                // ref.
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // A missing file skips deserialization, so lstBus stays null.
                        if (System.IO.File.Exists(path))
                            lstBus = XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(path, typeSerializeName);
                        if (BaseCommonHelper.IsHasData<List<BusinessLicense>>(lstBus))
                        {
                            // pageInfo is replaced only when records exist, and Total holds the
                            // count as text; for example, 3 records give "3". Otherwise the
                            // caller's pageInfo is left as it was.
                            pageInfo = new PageInfo()
                            {
                                Total = lstBus.Count.ToString()
                            };
                        }

                        break;
                    case "01":                        
                        lstBus= BidLibraryCloudController.GetInstance.GetBusinessList(artileType, searchWords, pageSize, pageNumber, ref pageInfo);                        
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged, not thrown. The caller gets null if the failure came before
                // the list was assigned.
                LogHelper.WriteLog("获取营业执照列表数据失败:" + ex.Message);
                return lstBus;
            }
            return lstBus;
        }

        /// <summary>
        /// 营业执照数据保存 OR 修改
        /// </summary>
        /// <param name="submitData"></param>
        /// <param name="oldData"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool SubmitOrModifyData(Form form, BusinessLicense submitData, BusinessLicense oldData, string folderName, out string outMsg, string path = "")
        {
            // Cleared first so outMsg does not carry a message left over from an earlier call on
            // this instance.
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // With no old record, submitData is added as a new entry. Otherwise
                        // oldData is replaced by submitData in the same file.
                        if (null == oldData)
                        {
                            res = OperationData.SaveStructModelToXml(submitData, path);
                        }
                        else
                        {
                            OperationData.SaveReplacedStructModelToXml(oldData, submitData, path);
                            // Success is reported here unless the replace call throws.
                            res = true;
                        }
                        break;
                    case "01":
                        // FolderPath is a shared field, set before the upload starts instead of
                        // being passed to it.
                        FolderPath = folderName;
                        // The upload runs inside a loading dialog owned by form. On this path, res
                        // and failedMsg come from what UploadBusinessList leaves in the shared
                        // fields, not from this method.
                        WELRITEC.FormBase.Common.LoadHelper.ShowMsgWithoutClose(msg =>
                        {
                            msg.Message = "正在保存数据，请稍后...";
                            UploadBusinessList(submitData, "EQ_BusinessLicense");
                        }, form);
                        break;
                }

            }
            catch (Exception ex)
            {
                res = false;
                failedMsg = "营业执照数据保存/上传失败:" + ex.Message;
                LogHelper.WriteLog("营业执照数据保存/上传失败:" + ex.Message);
            }
            outMsg = failedMsg;
            return res;
        }

        /// <summary>
        /// 上传营业执照
        /// </summary>
        /// <param name="businessLicense"></param>
        /// <returns></returns>
        private void UploadBusinessList(WELRITEC.QualificationModels.StructBaseModel.BusinessLicense businessLicense, string articleType)
        {
            // Step one registers the record in the cloud. It returns the relation Id that links
            // the later file upload to this record; an empty Id stops the method here.
            fileReletionId = BidLibraryCloudController.GetInstance.AddBusiness(businessLicense, articleType);
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                // Uses the controller's static error text when it is set, otherwise a generic
                // message about the relation Id.
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                // Each early exit closes the loading dialog itself, because no transfer will
                // start.
                FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }

            // Only the scan attachments are zipped; the second list is null for this record kind.
            if (!ZipFileList(businessLicense.ScanCertificateList, null))
            {
                res = false;
                failedMsg = "文件压缩失败";
                FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }

            // The upload is addressed by the QuaCertificate category, the article type and the
            // relation Id from step one.
            IUploadFile fileUpload = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate",
                 articleType, fileReletionId);
            // Both handlers are attached before UploadFile, so the completion and error events of
            // this transfer are not missed.
            fileUpload.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
            fileUpload.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
            fileUpload.UploadFile();
        }

        public override bool ConfirmQualification(string fileRelationId)
        {
            // Confirmation uses the relation Id passed in by the caller.
            return BidLibraryCloudController.GetInstance.ConfirmBusiness(fileRelationId);
        }

    }
}
