/*
 * Stores project-leader qualification records either in a local XML file or in the cloud library,
 * and OperationData.QuaLocation picks which one: "00" means local and "01" means cloud. Cloud
 * calls for this record kind use the leaderCertificate category instead of QuaCertificate. A cloud
 * upload also zips the record's ProjectLeaderList along with its scans. A local listing is
 * filtered by the mtType argument, with an empty mtType selecting records that have no MtType.
 * Deleting removes the cloud record first when in cloud mode, then the scan images and list entry,
 * then rewrites the local file. Saving either writes XML or registers the record, zips and uploads
 * it under a loading dialog. Results pass through the inherited res, failedMsg, fileReletionId and
 * FolderPath fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using LinQManage.Models;
using Comm.Library.XML;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.UserService;
using WELRITEC.QualificationModels;
using WELRITEC.CommonService;
using WELRITEC.CommonMessage.QualificationModels;
using WELRITEC.FormBase.Common;
using Comm.Library.FileTransferV3;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel.BidFile;
using Comm.Library.Log;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BaseModel;


namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    public class QuaDataForProjectLeader : QuaDataBase<ProjectLeader>
    {
        public override string StructName
        {
            get
            {
                return "项目负责人";
            }
        }

        /// <summary>
        /// 删除项目负责人数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="list"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public override bool DeleteData(ProjectLeader data, ref List<ProjectLeader> list, IModel model)
        {
            // Starts at false so a QuaLocation outside "00" and "01" returns false.
            res = false;
            try
            {
                var bidFileMakerSettingConfig = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager();
                // The XML list sits at <save path>\<QuaSignName>\<BidLibraryFileName>, with scan
                // images in Images in the same folder.
                var expectedFolderPath = Path.Combine(bidFileMakerSettingConfig.GetBidLibraryFileSavePath(), model.QuaSignName);
                string expectedfilePath = System.IO.Path.Combine(expectedFolderPath, model.BidLibraryFileName);
                // Outside cloud mode this is true without a remote call. In cloud mode
                // DeleteSingleProjectLeader, under the leaderCertificate category, must succeed
                // before local cleanup.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleProjectLeader("leaderCertificate", model.ChapterType, data.Id);
                // Only the scans are deleted from disk; nothing here removes files belonging to
                // ProjectLeaderList. When data is not in the list, local mode still rewrites the
                // file.
                if (cloudDeleted && list.Contains(data))
                {
                    //删除图片文件
                    if (data.ScanCertificateList != null)
                    {
                        string expectedFolderPath1 = System.IO.Path.Combine(expectedFolderPath, "Images");
                        foreach (TEQAttachment attachment in data.ScanCertificateList)
                        {
                            // FullFileName is resolved inside Images, and files that are already
                            // missing are skipped.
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
                // Local mode returns whether the XML rewrite succeeded; cloud mode returns the
                // remote delete result.
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        res = XmlSerializerHelper.SerializerToFile(list, model.TypeSerializeName, expectedfilePath);
                        break;
                    case "01":
                        //文件列表参数 leaderCertificate 需要单独处理
                        res = cloudDeleted;
                        break;
                }

            }
            catch (Exception ex)
            {
                // Logged and returned as false; deletions done before the failure stay done.
                res = false;
                LogHelper.WriteLog("项目负责人数据保存/上传失败:" + ex.Message);
                return res;
            }

            return res;
        }

        /// <summary>
        /// 获取项目负责人列表数据
        /// </summary>
        /// <param name="articleType"></param>
        /// <param name="path"></param>
        /// <param name="typeSerializeName"></param>
        /// <returns></returns>
        public override List<ProjectLeader> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            List<ProjectLeader> lstCertificate = null;
            try
            {
                // Cloud mode sends articleType, search words and paging to the server, which sets
                // pageInfo. Local mode ignores articleType and filters by mtType instead.
                switch (OperationData.QuaLocation)
	            {
                    case "00":
                        // No existence check precedes this call; a failure is logged below and
                        // gives null.
                        lstCertificate = XmlSerializerHelper.DeserializerFromFile<List<ProjectLeader>>(path, typeSerializeName);

                        //RC 处理商应项目简历的时候适用
                        if (mtType == "")
                        {
                            // An empty mtType keeps records whose MtType is null or empty. For
                            // example, records with MtType null, "", and "A" give the first two.
                            lstCertificate = lstCertificate.FindAll(c => c.MtType == null || c.MtType.Equals(""));
                        }
                        else
                        {
                            // A non-empty mtType keeps exact, case-sensitive matches only. With
                            // mtType "A", only the third record of that example remains.
                            lstCertificate = lstCertificate.FindAll(c => c.MtType != null && c.MtType.Equals(mtType));
                        }
                        if (BaseCommonHelper.IsHasData<List<ProjectLeader>>(lstCertificate))
                        {
                            // Total counts the filtered records, and pageInfo is replaced only
                            // when at least one record matches.
                            pageInfo = new PageInfo()
                            {
                                Total = lstCertificate.Count.ToString()
                            };
                        }

                        break;
                    case "01":
                        lstCertificate = BidLibraryCloudController.GetInstance.GetProjectLeaderList(articleType, searchWords, pageSize, pageNumber, ref pageInfo);
                        break;
	            }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("获取项目负责人列表数据失败:" + ex.Message);
                return lstCertificate;
            }
            return lstCertificate;
        }

        /// <summary>
        /// 项目负责人数据保存 OR 修改
        /// </summary>
        /// <param name="submitData"></param>
        /// <param name="oldData"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool SubmitOrModifyData(Form form, ProjectLeader submitData, ProjectLeader oldData, string folderName, out string outMsg, string path = "")
        {
            // Reset so outMsg holds only this call's failure, if any.
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // A null oldData appends submitData; otherwise oldData is replaced by
                        // submitData in the XML file.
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
                        // Set on the shared field before the upload begins, since the upload
                        // helper takes no folder argument.
                        FolderPath = folderName;
                        // The loading dialog wraps the upload. In cloud mode the return value and
                        // outMsg come from what UploadProjectLeaderList leaves in res and
                        // failedMsg.
                        FormBase.Common.LoadHelper.ShowMsgWithoutClose(msg =>
                        {
                            msg.Message = "正在保存数据，请稍后...";
                            UploadProjectLeaderList(submitData, "EQ_ProjectLeader");
                        }, form);
                        break;
                }

            }
            catch (Exception ex)
            {
                res = false;
                failedMsg = "项目负责人数据保存/上传失败:" + ex.Message;
                LogHelper.WriteLog("项目负责人数据保存/上传失败:" + ex.Message);
            }
            outMsg = failedMsg;
            return res;
        }

        /// <summary>
        /// 上传项目负责人
        /// </summary>
        /// <param name="projectLeader"></param>
        /// <returns></returns>
        private void UploadProjectLeaderList(ProjectLeader projectLeader, string articleType)
        {
            // Creates the cloud record and returns the relation Id the file upload attaches to. An
            // empty Id ends the operation here.
            fileReletionId = BidLibraryCloudController.GetInstance.AddProjectLeader(projectLeader,articleType);
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                // Uses the controller's error text when present, otherwise a generic message.
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                // Closed on each early exit because no transfer will follow.
                FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }

            // Unlike the other record kinds, both the scans and ProjectLeaderList are handed to
            // ZipFileList, so a failure in either list stops the upload.
            if (!ZipFileList(projectLeader.ScanCertificateList, projectLeader.ProjectLeaderList))
            {
                res = false;
                failedMsg = "文件压缩失败";
                FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }

            // Uses the leaderCertificate category, matching the category used when deleting, with
            // the relation Id from the create step.
            IUploadFile fileUpload = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("leaderCertificate",
                 articleType, fileReletionId);
            // Both handlers are attached before UploadFile so completion and error events from
            // this transfer are caught.
            fileUpload.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
            fileUpload.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
            fileUpload.UploadFile();
        }

        public override bool ConfirmQualification(string fileRelationId)
        {
            // Confirmation uses the relation Id passed in by the caller.
            return BidLibraryCloudController.GetInstance.ConfirmProjectLeader(fileRelationId);
        }
    }
}
