/*
 * Handles qualification certificate records (Qualification) for the bid library, and picks the
 * route for each operation by OperationData.QuaLocation: with "00" records are read from,
 * rewritten in or edited in an XML file, and with "01" they go through BidLibraryCloudController.
 * Deleting also removes each scanned certificate image from the Images folder beside the XML.
 * Saving under "01" first registers the record to get a relation id, then zips its scan images,
 * then starts an upload that reports completion and errors to the FileUpload handlers. Results
 * pass between these steps in the shared res, failedMsg and fileReletionId fields, so overlapping
 * calls on one instance would overwrite each other's results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BaseModel;
using WELRITEC.BaseHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.JsonHelper;
using WELRITEC.FormBase.Common;
using Comm.Library.FileTransferV3;
using System.Windows.Forms;
using WELRITEC.QualificationModels.Enums;
using WELRITEC.BaseModel.BidFile;
using LinQManage.Models;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    /// <summary>
    /// 资质证书业务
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
        /// 删除数据
        /// </summary>
        /// <param name="data">结构体数据</param>
        /// <param name="list">列表数据</param>
        /// <param name="model">结构体模型</param>
        /// <returns></returns>
        public override bool DeleteData(Qualification data, ref List<Qualification> list, IModel model)
        {
            // res is shared, so it is reset first; a location other than "00" or "01" leaves it
            // false.
            res = false;
            try
            {
                string saveFilePath = Path.Combine(BidFileMakerSettingConfig.
                    BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), model.QuaSignName);
                string xmlPath = Path.Combine(saveFilePath, model.BidLibraryFileName);
                // The || short-circuits: for any location other than "01" this is true and the
                // cloud is never called, so the local removal below goes ahead; under "01" a false
                // cloud reply keeps both the record and its images.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleQualification("QuaCertificate", model.ChapterType,data.Id);
                // Contains relies on Qualification equality; if the record is not in the list,
                // nothing is removed, yet under "00" the unchanged list is still written back
                // below.
                if (cloudDeleted && list.Contains(data))
                {
                    if (data.ScanCertificateList != null)
                    {
                        string quaImgPath = Path.Combine(saveFilePath, "Images");
                        foreach (TEQAttachment teQAttachment in data.ScanCertificateList)
                        {
                            // Each attachment's FullFileName is taken as relative to the Images
                            // folder, and missing files are skipped without error.
                            string imgPath = Path.Combine(quaImgPath, (string)teQAttachment.FullFileName);
                            if (File.Exists(imgPath))
                            {
                                File.Delete(imgPath);
                            }
                        }
                    }
                    list.Remove(data);
                }

                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // Rewrites the whole XML file from the remaining list, so the result of
                        // that save becomes the return value.
                        res = XmlSerializerHelper.SerializerToFile(list, model.TypeSerializeName, xmlPath);
                        break;
                    case "01":
                        // Nothing is serialized for the cloud; success here equals the reply of
                        // the cloud delete.
                        res = cloudDeleted;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example while deleting an image or writing the XML, yields
                // false and is only logged; by then list may already have lost the record.
                res = false;
                Comm.Library.Log.LogHelper.WriteLog("资格证书删除失败:" + ex.Message);
                return res;
            }
            return res;
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="articleType">文章类型</param>
        /// <param name="path">XML路径</param>
        /// <param name="typeSerializeName">结构体类型名称</param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="pageSize">每页条目数</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="searchWords">查询关键字</param>
        /// <param name="mtType">证书类型</param>
        /// <returns></returns>
        public override List<Qualification> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "",
            string searchWords = "", string mtType = "")
        {
            // Stays null for an unknown location or when an exception comes before assignment, so
            // callers get null rather than an empty list.
            List<Qualification> qualifications = null;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        qualifications = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, typeSerializeName);
                        // pageInfo is replaced only when the file holds records, and then carries
                        // just Total, e.g. 12 records give Total "12"; the paging and search
                        // arguments are ignored here and every record is returned.
                        if (BaseCommonHelper.IsHasData(qualifications))
                        {
                            pageInfo = new PageInfo
                            {
                                Total = qualifications.Count.ToString()
                            };
                        }
                        break;
                    case "01":
                        // The cloud call does the paging and keyword search and fills pageInfo
                        // through ref; path and typeSerializeName are unused in this branch.
                        qualifications = BidLibraryCloudController.GetInstance.GetQualificationList(articleType, searchWords, pageSize, pageNumber, ref pageInfo);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取资格证书列表数据失败:" + ex.Message);
                return qualifications;
            }
            return qualifications;
        }

        /// <summary>
        /// 保存或修改数据
        /// </summary>
        /// <param name="form">窗体对象</param>
        /// <param name="submitData">提交或则修改的数据</param>
        /// <param name="oldData">旧数据</param>
        /// <param name="folderName">文件夹名称</param>
        /// <param name="outMsg">返回信息</param>
        /// <param name="path">Xml路径</param>
        /// <returns></returns>
        public override bool SubmitOrModifyData(Form form, Qualification submitData, Qualification oldData, string folderName, out string outMsg,
            string path = "")
        {
            // failedMsg is reset here but res is not, so under "01" the return value is whatever
            // the upload steps leave in res.
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // 新建保存数据
                        if (oldData == null)
                        {
                            // A null oldData marks a new record, which SaveStructModelToXml adds,
                            // and its result is returned.
                            res = OperationData.SaveStructModelToXml(submitData, path);
                        }
                        else
                        {
                            // 编辑保存数据
                            OperationData.SaveReplacedStructModelToXml(oldData, submitData, path);
                            res = true;
                        }
                        break;
                    case "01":
                        // 点击上传按钮
                        FolderPath = folderName;
                        // The upload runs inside the loading message, and each early failure in
                        // UploadQualificationList closes that message itself.
                        LoadHelper.ShowMsgWithoutClose(msg =>
                         {
                             msg.Message = "正在保存数据，请稍后...";
                             // The record's own ChapTerType is passed as the article type for the
                             // cloud calls.
                             UploadQualificationList(submitData, submitData.ChapTerType);
                         }, form);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                res = false;
                failedMsg = "资格证书数据保存/上传失败:" + ex.Message;
                Comm.Library.Log.LogHelper.WriteLog("资格证书数据保存/上传失败:" + ex.Message);
            }
            // outMsg is empty on success and carries the error text set either by the catch or by
            // the upload steps.
            outMsg = failedMsg;
            return res;
        }

        /// <summary>
        /// 上传资格证书列表
        /// </summary>
        /// <param name="Qualification">资格证书结构体</param>
        /// <param name="articleType">文章类型</param>
        private void UploadQualificationList(Qualification Qualification, string articleType)
        {
            // 获取文件关联Id
            fileReletionId = BidLibraryCloudController.GetInstance.AddQualification(Qualification, articleType);
            // An empty relation id stops the upload before zipping; the cloud's refMsg is used as
            // the message when present.
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                LoadHelper.CloseFrmLoad();
                return;
            }

            // 压缩图片(证书是多张图片)
            bool isZip = ZipFileList(Qualification.ScanCertificateList, null);
            // Nothing is uploaded if zipping the scan images fails.
            if (!isZip)
            {
                res = false;
                failedMsg = "文件压缩失败";
                LoadHelper.CloseFrmLoad();
                return;
            }

            //文件上传
            IUploadFile upload = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate", articleType, fileReletionId);
            // Handlers are attached before UploadFile starts; the outcome of the transfer is
            // reported only through them, not by this method.
            upload.FileTransferException += FileUpload_FileTransferException;
            upload.FileTranOver += FileUpload_FileTranOver;
            upload.UploadFile();
        }

        /// <summary>
        /// 确认资质
        /// </summary>
        /// <param name="fileRelationId">关联Id</param>
        /// <returns></returns>
        public override bool ConfirmQualification(string fileRelationId)
        {
            // Delegates straight to the cloud controller, whatever QuaLocation is.
            return BidLibraryCloudController.GetInstance.ConfirmQualification(fileRelationId);
        }
    }
}
