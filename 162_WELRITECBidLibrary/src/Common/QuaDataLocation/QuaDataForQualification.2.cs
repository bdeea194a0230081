/*
 * Saves, lists, deletes and uploads qualification certificate records, using a local XML file when
 * OperationData.QuaLocation is "00" and the cloud controller when it is "01"; any other value runs
 * neither branch. It overrides QuaDataBase and shares that base's res, failedMsg, fileReletionId
 * and FolderPath fields between methods, so a call's outcome is read from those fields rather than
 * from locals. In cloud saving, SubmitOrModifyData runs UploadQualificationList inside a loading
 * dialog. That method registers a relation Id, zips the scanned certificates, then starts an
 * upload whose outcome is reported through event handlers.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FormBase.Common;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    /// <summary>
    /// 资格文件_资质证书
    /// </summary>
    public class QuaDataForQualification : QuaDataBase<Qualification>
    {
        /// <summary>
        /// 结构体名称
        /// </summary>
        public override string StructName
        {
            get
            {
                return "资质证书";
            }
        }

        /// <summary>
        /// 删除资质证书数据
        /// </summary>
        /// <param name="data">删除项</param>
        /// <param name="list">列表对象</param>
        /// <param name="model">模型</param>
        /// <returns></returns>
        public override bool DeleteData(Qualification data, ref List<Qualification> list, IModel model)
        {
            // The shared res is cleared first, so a location value matching neither case reports
            // failure.
            res = false;

            try
            {
                // With save root R, QuaSignName S and BidLibraryFileName F, the list file is R\S\F
                // and the certificate images sit in R\S\Images.
                string typeSerializePathForSavePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), model.QuaSignName);
                string typeSerializePath = Path.Combine(typeSerializePathForSavePath, model.BidLibraryFileName);

                // In cloud mode the server delete is sent first, so a failed call leaves the local
                // images and the list entry untouched.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleQualification("QuaCertificate", model.ChapterType, data.Id);

                // In local mode cloudDeleted is true by short-circuit, so this runs whenever the
                // item is found. If the item is not in the list, nothing is removed, but local
                // mode still rewrites the file.
                if (cloudDeleted && list.Contains(data))
                {
                    if (data.ScanCertificateList != null)
                    {
                        var certificateFilePath = Path.Combine(typeSerializePathForSavePath, "Images");

                        // Images are deleted before the list entry is removed. If File.Delete
                        // throws, the catch returns false with some images already gone and the
                        // entry still in the list.
                        foreach (var item in data.ScanCertificateList)
                        {
                            string deleteFilePath = Path.Combine(certificateFilePath, item.FullFileName);

                            if (File.Exists(deleteFilePath))
                            {
                                File.Delete(deleteFilePath);
                            }
                        }
                    }

                    list.Remove(data);
                }

                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // The whole remaining list is written back over the file, and the
                        // serializer's result becomes the return value.
                        res = XmlSerializerHelper.SerializerToFile<List<Qualification>>(list, model.TypeSerializeName, typeSerializePath);
                        break;
                    case "01":
                        // The cloud delete uses only data.Id; the list and local files are changed
                        // only when that call succeeded.
                        res = cloudDeleted;
                        break;
                }
            }
            catch (Exception ex)
            {
                res = false;
                LogHelper.WriteLog("资格证书删除失败:" + ex.Message);
                return res;
            }

            return res;
        }

        /// <summary>
        /// 获取资质证书数据列表
        /// </summary>
        /// <param name="articleType">访问类型（01.业绩       02.人员    03.通用机械  04.材料设备  05.不合格产品  06.资格文件  07.专用机械）</param>
        /// <param name="path">路径</param>
        /// <param name="typeSerializeName">类型</param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="pageNumber">页数</param>
        /// <param name="searchWords">查询字符串</param>
        /// <returns></returns>
        public override List<Qualification> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "",string mtType="")
        {
            List<Qualification> qualificationList = null;

            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // Local mode loads the whole file and ignores pageSize, pageNumber and
                        // searchWords, so the list comes back unpaged and unfiltered.
                        qualificationList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, typeSerializeName);
                        if (BaseCommonHelper.IsHasData(qualificationList))
                        {
                            // Total is the entry count as a string, for example 12 entries give
                            // "12"; with no data, pageInfo keeps whatever the caller passed in.
                            pageInfo = new PageInfo() { Total = qualificationList.Count.ToString() };
                        }
                        break;
                    case "01":
                        // In cloud mode, paging and search values are passed through, and the
                        // controller fills pageInfo by reference.
                        qualificationList = BidLibraryCloudController.GetInstance.GetQualificationList(articleType, searchWords, pageSize, pageNumber, ref pageInfo);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取资格证书列表数据失败:" + ex.Message);
                // On an exception the error is logged and whatever was assigned so far is
                // returned, which is null if the load itself threw.
                return qualificationList;
            }

            return qualificationList;
        }

        /// <summary>
        /// 提交/保存 资质证书的数据
        /// </summary>
        /// <param name="form">对象</param>
        /// <param name="submitData">提交数据</param>
        /// <param name="oldData">修改前数据</param>
        /// <param name="folderName">文件夹名称</param>
        /// <param name="outMsg">消息提示</param>
        /// <param name="path">路径</param>
        /// <returns></returns>
        public override bool SubmitOrModifyData(Form form, Qualification submitData, Qualification oldData, string folderName, out string outMsg, string path = "")
        {
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // A null oldData takes the new-record path; otherwise the replace call
                        // receives both oldData and submitData for the file at path.
                        if (oldData == null)
                        {
                            res = OperationData.SaveStructModelToXml<Qualification>(submitData, path);
                        }
                        else
                        {
                            OperationData.SaveReplacedStructModelToXml<Qualification>(oldData, submitData, path);
                            // The replace call gives no result here, so success is reported unless
                            // it throws.
                            res = true;
                        }
                        break;
                    case "01":
                        // folderName is stored in the shared FolderPath before the upload starts.
                        FolderPath = folderName;
                        LoadHelper.ShowMsgWithoutClose(msg =>
                        {
                            msg.Message = "正在保存数据，请稍后...";
                            // The submitted record's ChapTerType is used as the article type, and
                            // the outcome is left in res and failedMsg, which are copied out
                            // below.
                            UploadQualificationList(submitData, submitData.ChapTerType);
                        }, (Control)form);
                        break;
                }
            }
            catch (Exception ex)
            {
                res = false;
                failedMsg = "资格证书数据保存/上传失败:" + ex.Message;
                LogHelper.WriteLog("资格证书数据保存/上传失败:" + ex.Message);
            }
            // failedMsg was cleared on entry, so an empty outMsg means this call recorded no
            // failure message.
            outMsg = failedMsg;
            return res;
        }

        /// <summary>
        /// 上传资质证书数据
        /// </summary>
        /// <param name="Qualification">资质证书对象</param>
        /// <param name="articleType">访问类型</param>
        private void UploadQualificationList(Qualification Qualification, string articleType)
        {
            // The returned relation Id is kept in the shared field and used below as the upload
            // target; a null or empty Id stops the method before any zipping.
            fileReletionId = BidLibraryCloudController.GetInstance.AddQualification(Qualification, articleType);
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                // The controller's refMsg is preferred, with a fixed text used when it is null.
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                // Each failure path closes the loading dialog itself; on the upload path it is not
                // closed here.
                LoadHelper.CloseFrmLoad();
                return;
            }
            else if (!ZipFileList(Qualification.ScanCertificateList, null))
            {
                res = false;
                failedMsg = "文件压缩失败";
                LoadHelper.CloseFrmLoad();
                return;
            }
            //上传组装好的.zip文件
            IUploadFile compareUploader = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate",
                                                                                                         articleType,
                                                                                                         fileReletionId);
            // Handlers are attached before UploadFile, so errors or completion raised during the
            // transfer are not missed.
            compareUploader.FileTransferException += FileUpload_FileTransferException;
            compareUploader.FileTranOver += FileUpload_FileTranOver;
            compareUploader.UploadFile();
        }

        /// <summary>
        /// 确认资质证书
        /// </summary>
        /// <param name="fileRelationId">文件关联Id</param>
        /// <returns></returns>
        public override bool ConfirmQualification(string fileRelationId)
        {
            // Confirms with the Id passed in.
            return BidLibraryCloudController.GetInstance.ConfirmQualification(fileRelationId);
        }
    }
}
