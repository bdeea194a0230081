/*
 * Manages performance records, storing them in an XML list file when OperationData.QuaLocation is
 * "00" and through BidLibraryCloudController when it is "01". Unlike a flat list, the local read
 * keeps only records whose ChapterType equals the requested article type, and the upload uses the
 * record's own ChapterType as its article type. Deletion calls the cloud first when required, then
 * removes scan images and the list entry, and under "00" rewrites the file. Saving under "01" runs
 * UploadPerformanceList in a loading window, with results passed back through the shared base
 * members res and failedMsg and the FileUpload_ handlers.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    /// <summary>
    /// 业绩Data
    /// </summary>
    public class QuaDataForPerformance : QuaDataBase<Performance>
    {
        /// <summary>
        /// 结构名称
        /// </summary>
        public override string StructName
        {
            // Display name for performance records, also used at the start of log messages.
            get { return "业绩"; }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="data">被删除数据</param>
        /// <param name="list">数据List</param>
        /// <param name="model">实体</param>
        /// <returns></returns>
        public override bool DeleteData(Performance data, ref List<Performance> list, IModel model)
        {
            // Starts false so an unknown QuaLocation falls through the switch and reports failure.
            res = false;
            try
            {
                // bidPath is the XML list file inside the record folder, which is the configured
                // save path plus model.QuaSignName.
                string savePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), model.QuaSignName);
                string bidPath = Path.Combine(savePath, model.BidLibraryFileName);

                // Outside "01" this is true with no cloud call; under "01" DeleteSingleAchievement
                // must succeed before local cleanup runs.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleAchievement("QuaCertificate", model.ChapterType, data.Id);
                // A record missing from the list skips cleanup, though under "00" the list is
                // still saved.
                if (cloudDeleted && list.Contains(data))
                {
                    if (data.ScanCertificateList != null)
                    {
                        //删除存放图片文件 
                        string folderPath = Path.Combine(savePath, "Images");
                        foreach (var item in data.ScanCertificateList)
                        {
                            // Each scan image is expected at savePath/Images/FullFileName, and
                            // absent files are ignored.
                            string delPath = Path.Combine(folderPath, item.FullFileName);
                            if (File.Exists(delPath))
                            {
                                File.Delete(delPath);
                            }
                        }
                    }
                    // The caller's list object loses the record directly.
                    list.Remove(data);
                }
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // Returns whether the remaining list was written to bidPath.
                        res = XmlSerializerHelper.SerializerToFile(list, model.TypeSerializeName, bidPath);
                        break;
                    case "01":
                        // Under "01" the result is the cloud delete result.
                        res = cloudDeleted;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step are logged and turned into false.
                res = false;
                LogHelper.WriteLog("业绩数据保存/上传失败:" + ex.Message);
                return res;
            }
            return res;
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <param name="articleType">文章分类</param>
        /// <param name="path">路径</param>
        /// <param name="pageInfo">分页</param>
        /// <param name="typeSerializeName">类型</param>
        /// <param name="pageSize">页数</param>
        /// <param name="pageNumber">行数</param>
        /// <param name="searchWords">检索条件</param>
        /// <param name="mtType">模板分类</param>
        /// <returns></returns>
        public override List<Performance> GetDataList(string articleType, string path, string typeSerializeName, ref WELRITEC.BaseModel.PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            // Null is returned for an unmatched QuaLocation or after a caught exception.
            List<Performance> modelList = null;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        modelList = XmlSerializerHelper.DeserializerFromFile<List<Performance>>(path, typeSerializeName);
                        // Keeps only records whose ChapterType exactly equals articleType, and
                        // records with a null ChapterType are dropped. For example, with
                        // articleType "A", records typed "A", "B" and null leave one record, and a
                        // null articleType leaves none.
                        modelList = modelList.FindAll(c => c.ChapterType != null && c.ChapterType.Equals(articleType));
                        // pageInfo is replaced only when the filtered list is non-empty, with
                        // Total as the filtered count as text; paging and search arguments are not
                        // used locally.
                        if (WELRITEC.BaseModel.BidFile.BaseCommonHelper.IsHasData(modelList))
                        {
                            pageInfo = new WELRITEC.BaseModel.PageInfo() { Total = modelList.Count.ToString() };
                        }
                        break;
                    case "01":
                        // The cloud applies type, search and paging and returns the page along
                        // with updated pageInfo.
                        modelList = BidLibraryCloudController.GetInstance.GetAchievementList(articleType, searchWords, pageSize, pageNumber, ref pageInfo);
                        break;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取业绩列表数据失败:" + e.Message);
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
        public override bool SubmitOrModifyData(Form form, Performance submitData, Performance oldData, string folderName, out string outMsg, string path = "")
        {
            // Only failedMsg is reset; res comes from the branch taken or from
            // UploadPerformanceList.
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // No oldData means a new record is added; otherwise the old entry is
                        // replaced by submitData in the file at path.
                        if (oldData == null)
                        {
                            res = OperationData.SaveStructModelToXml<Performance>(submitData, path);
                        }
                        else
                        {
                            OperationData.SaveReplacedStructModelToXml<Performance>(oldData, submitData, path);
                            // Reported as success after the replace call unless it throws, because
                            // its result is not checked.
                            res = true;
                        }
                        break;
                    case "01":
                        FolderPath = folderName;
                        // The article type for registration and upload is the record's own
                        // ChapterType, matching the ChapterType filter used when listing;
                        // FolderPath is set before the upload runs.
                        WELRITEC.FormBase.Common.LoadHelper.ShowMsgWithoutClose(msg => { msg.Message = "正在保存数据，请稍后..."; UploadPerformanceList(submitData, submitData.ChapterType); }, form);
                        break;
                }
            }
            catch (Exception e)
            {
                res = false;
                failedMsg = "业绩数据保存/上传失败:" + e.Message;
                LogHelper.WriteLog("业绩数据保存/上传失败:" + e.Message);
            }
            // outMsg is empty unless the catch or an early failure in the upload set failedMsg.
            outMsg = failedMsg;
            return res;
        }

        /// <summary>
        /// 压缩文件并上传
        /// </summary>
        /// <param name="performance">业绩模板实体</param>
        /// <param name="articleType">文章类型</param>
        private void UploadPerformanceList(Performance performance, string articleType)
        {
            //获取文件关联Id
            fileReletionId = BidLibraryCloudController.GetInstance.AddAchievement(performance, articleType);
            // A null or empty Id from AddAchievement stops the upload, with refMsg used as the
            // message when it is present.
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                // Closes the loading window before this early return.
                WELRITEC.FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }
            // The scans are zipped only after a relation Id exists, which the upload needs.
            if (!ZipFileList(performance.ScanCertificateList))
            {
                res = false;
                failedMsg = "文件压缩失败";
                WELRITEC.FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }
            //上传压缩文件 type=QuaCertificate，articleType=实体中的类型，FileRelationId=实体中的文章Id
            var file = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate", articleType, fileReletionId);
            // Events are subscribed before UploadFile so the transfer's error and completion reach
            // the handlers; success is not reported by this method.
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
            // Confirms the record whose Id is passed in.
            return BidLibraryCloudController.GetInstance.ConfirmAchievement(fileRelationId);
        }
    }
}
