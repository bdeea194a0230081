/*
 * Stores, lists, deletes and confirms business-licence records, with the storage chosen by
 * OperationData.QuaLocation: under "00" records live in an XML list file, and under "01" they go
 * through BidLibraryCloudController. Deleting calls the cloud first (only under "01"), then
 * removes the record's scan images and list entry, and under "00" rewrites the XML file. Saving
 * under "01" runs UploadBusinessList inside a loading window. That method registers the record,
 * zips its scans and starts an upload whose outcome arrives through the FileUpload_ event
 * handlers. Results and failure text pass through the shared base members res and failedMsg, so
 * the upload steps and SubmitOrModifyData report through the same state.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    /// <summary>
    /// 营业执照Data
    /// </summary>
    public class QuaDataForBusiness : QuaDataBase<BusinessLicense>
    {
        /// <summary>
        /// 结构名称
        /// </summary>
        public override string StructName
        {
            // Fixed display name for this record type; the same text starts the log messages
            // below.
            get { return "营业执照"; }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="data">被删除数据</param>
        /// <param name="list">数据List</param>
        /// <param name="model">实体</param>
        /// <returns></returns>
        public override bool DeleteData(BusinessLicense data, ref List<BusinessLicense> list, IModel model)
        {
            // res is shared base state and is cleared first, so a QuaLocation other than "00" or
            // "01" matches no case in the switch and returns false.
            res = false;
            try
            {
                // Local data sits under the configured bid-library save path, in a subfolder named
                // by model.QuaSignName; bidPath is the XML list file inside it.
                string savePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), model.QuaSignName);
                string bidPath = Path.Combine(savePath, model.BidLibraryFileName);

                // Short-circuit: for any location other than "01" this is true with no network
                // call. Under "01" the cloud delete must succeed first, or the images and list
                // entry are left as they are.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleBusiness("QuaCertificate", model.ChapterType, data.Id);
                // A record not found in the list skips the cleanup, but under "00" the unchanged
                // list is still written back below.
                if (cloudDeleted && list.Contains(data))
                {
                    if (data.ScanCertificateList != null)
                    {
                        //删除存放图片文件 
                        string folderPath = Path.Combine(savePath, "Images");
                        foreach (var item in data.ScanCertificateList)
                        {
                            // Each scan is looked up as savePath/Images/FullFileName, and missing
                            // files are skipped rather than treated as errors.
                            string delPath = Path.Combine(folderPath, item.FullFileName);
                            if (File.Exists(delPath))
                            {
                                File.Delete(delPath);
                            }
                        }
                    }
                    // This changes the caller's list object itself, so the caller sees the record
                    // gone under either location.
                    list.Remove(data);
                }
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // The whole remaining list is rewritten to bidPath, and the result of that
                        // write becomes the return value.
                        res = XmlSerializerHelper.SerializerToFile(list, model.TypeSerializeName, bidPath);
                        break;
                    case "01":
                        // Under "01" only the cloud delete result is returned, and no local file
                        // is written.
                        res = cloudDeleted;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from a null list or model, is logged and reported as
                // false.
                res = false;
                LogHelper.WriteLog("营业执照数据保存/上传失败:" + ex.Message);
                return res;
            }
            return res;
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <param name="artileType">文章分类</param>
        /// <param name="path">路径</param>
        /// <param name="pageInfo">分页</param>
        /// <param name="typeSerializeName">类型</param>
        /// <param name="pageSize">页数</param>
        /// <param name="pageNumber">行数</param>
        /// <param name="searchWords">检索条件</param>
        /// <param name="mtType">模板分类</param>
        /// <returns></returns>
        public override List<BusinessLicense> GetDataList(string artileType, string path, string typeSerializeName, ref WELRITEC.BaseModel.PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            // Stays null when the file is missing, when QuaLocation matches neither case, or when
            // an exception is caught.
            List<BusinessLicense> modelList = null;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // A missing file skips deserialization, so the result stays null.
                        if (File.Exists(path))
                            modelList = XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(path, typeSerializeName);

                        // pageInfo is replaced only when records exist; otherwise the caller's
                        // value is left as passed. Total is the full count as a string (3 records
                        // give "3"), and artileType, pageSize, pageNumber and searchWords are not
                        // applied to the local list.
                        if (WELRITEC.BaseModel.BidFile.BaseCommonHelper.IsHasData(modelList))
                        {
                            pageInfo = new WELRITEC.BaseModel.PageInfo() { Total = modelList.Count.ToString() };
                        }
                        break;
                    case "01":
                        // Under "01" filtering and paging happen in the cloud call, which fills
                        // pageInfo through ref.
                        modelList = BidLibraryCloudController.GetInstance.GetBusinessList(artileType, searchWords, pageSize, pageNumber, ref pageInfo);
                        break;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取营业执照列表数据失败:" + e.Message);
                return modelList;
            }
            return modelList;
        }

        /// <summary>
        /// 保存数据成功后
        /// </summary>
        /// <param name="form">当前窗体</param>
        /// <param name="submitData">被提交的数据</param>
        /// <param name="oldData">被编辑的旧数据</param>
        /// <param name="folderName">文件夹名称</param>
        /// <param name="outMsg">保存失败的时候提示信息</param>
        /// <param name="path">路径</param>
        /// <returns></returns>
        public override bool SubmitOrModifyData(System.Windows.Forms.Form form, BusinessLicense submitData, BusinessLicense oldData, string folderName, out string outMsg, string path = "")
        {
            // Only failedMsg is cleared at entry; res is assigned by the branches below or by
            // UploadBusinessList.
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // A null oldData appends submitData as a new record; otherwise oldData is
                        // replaced by submitData in the XML file at path.
                        if (oldData == null)
                        {
                            res = OperationData.SaveStructModelToXml<BusinessLicense>(submitData, path);
                        }
                        else
                        {
                            OperationData.SaveReplacedStructModelToXml<BusinessLicense>(oldData, submitData, path);
                            // The replace call's result is not used, so this branch reports
                            // success unless it throws.
                            res = true;
                        }
                        break;
                    case "01":
                        FolderPath = folderName;
                        // The folder name goes into the shared FolderPath before the loading
                        // window runs the upload; "EQ_BusinessLicense" is the article type sent
                        // with the record and its upload.
                        WELRITEC.FormBase.Common.LoadHelper.ShowMsgWithoutClose(msg => { msg.Message = "正在保存数据，请稍后..."; UploadBusinessList(submitData, "EQ_BusinessLicense"); }, form);
                        break;
                }
            }
            catch (Exception e)
            {
                res = false;
                failedMsg = "营业执照数据保存/上传失败:" + e.Message;
                LogHelper.WriteLog("营业执照数据保存/上传失败:" + e.Message);
            }
            // outMsg carries failedMsg, which is either empty or the text set by the catch or by
            // an early failure in UploadBusinessList.
            outMsg = failedMsg;
            return res;
        }

        /// <summary>
        /// 压缩文件并上传
        /// </summary>
        /// <param name="businessLicense">营业执照实体</param>
        /// <param name="articleType">文章类型</param>
        private void UploadBusinessList(BusinessLicense businessLicense, string articleType)
        {
            //获取文件关联Id
            fileReletionId = BidLibraryCloudController.GetInstance.AddBusiness(businessLicense, articleType);
            // A null or empty relation Id means the record was not registered; the cloud's refMsg
            // becomes the failure text when present, and a fixed message otherwise.
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                // Each early exit closes the loading window here before returning.
                WELRITEC.FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }
            // Scans are zipped only after registration succeeds, because the upload below needs
            // fileReletionId.
            if (!ZipFileList(businessLicense.ScanCertificateList))
            {
                res = false;
                failedMsg = "文件压缩失败";
                WELRITEC.FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }
            //上传压缩文件 type=QuaCertificate，articleType=实体中的类型，FileRelationId=实体中的文章Id
            var file = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate", articleType, fileReletionId);
            // Both handlers are attached before UploadFile starts the transfer so that events
            // raised during it reach them. The upload's outcome comes through these handlers, not
            // through this method.
            file.FileTransferException += FileUpload_FileTransferException;
            file.FileTranOver += FileUpload_FileTranOver;
            file.UploadFile();
        }

        /// <summary>
        /// 更改企业资质数据
        /// </summary>
        /// <param name="fileRelationId">文章Id</param>
        /// <returns></returns>
        public override bool ConfirmQualification(string fileRelationId)
        {
            // Confirms the record whose relation Id is passed in.
            return BidLibraryCloudController.GetInstance.ConfirmBusiness(fileRelationId);
        }
    }
}
