/*
 * Stores BidderBasicInfo records either in a local XML file or through BidLibraryCloudController,
 * chosen by OperationData.QuaLocation: 00 uses the file and 01 uses the cloud. A cloud save runs
 * inside a loading form. UploadBusinessList registers the record and keeps the returned relation
 * Id in the shared static field, then zips the scan certificates and starts an upload. The base
 * completion handler hashes the archive and calls ConfirmQualification. The outcome comes back
 * through res and failedMsg, which SubmitOrModifyData returns. Deletion removes the record's image
 * files, then either rewrites the XML or reports the cloud result.
 */
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FormBase.Common;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.UserService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LinQManage.Models;
using Comm.Library.FileTransferV3;
using Comm.Library.XML;
using WELRITEC.BaseHelper;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    public class QuaDataForBidderInfo : QuaDataBase<BidderBasicInfo>
    {
        public override string StructName
        {
            get { return "投标人基本情况"; }
        }
        public override bool DeleteData(BidderBasicInfo data, ref List<BidderBasicInfo> list, WELRITEC.QualificationModels.StructModel.IModel model)
        {
            res = false;
            try
            {
                var dir = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), model.QuaSignName);
                string savePath = Path.Combine(dir, model.BidLibraryFileName);
                // Outside 01 this short-circuits to true without a cloud call. Under 01, local
                // cleanup proceeds only if the server delete succeeds.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleBidderBasicInfo("QuaCertificate", model.ChapterType, data.Id);
                // A record absent from the list leaves the files and the list untouched, yet under
                // 00 the list is still rewritten below.
                if (cloudDeleted && list.Contains(data))
                {
                    if (data.ScanCertificateList != null)
                    {
                        // Images are removed from the fixed Images folder under the signature
                        // directory, not through attachmentsSavePath.
                        var imagePath = Path.Combine(dir, "Images");
                        foreach (var item in data.ScanCertificateList)
                        {
                            var fileName = Path.Combine(imagePath, item.FullFileName);
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                        }
                    }
                    list.Remove(data);
                }
                // Any QuaLocation other than 00 or 01 leaves res false.
                switch (OperationData.QuaLocation)
                {
                    case "00":

                        // The whole remaining list is written back, replacing the file at
                        // savePath.
                        res = XmlSerializerHelper.SerializerToFile(list, model.TypeSerializeName, savePath);
                        break;

                    case "01":
                        res = cloudDeleted;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                res = false;
                LogHelper.WriteLog("投标人基本情况数据保存/上传失败:" + ex.Message);
                return res;
            }
            return res;
        }

        public override List<BidderBasicInfo> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            List<BidderBasicInfo> temp = null;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // If this yields null, the FindAll below throws and the catch returns
                        // null.
                        temp = XmlSerializerHelper.DeserializerFromFile<List<BidderBasicInfo>>(path, typeSerializeName);
                        // With no mtType, only records whose MtType is null or empty are kept.
                        // Otherwise MtType must match exactly, so mtType A keeps A but not a.
                        if (string.IsNullOrEmpty(mtType))
                        {
                            temp = temp.FindAll(c => (c.MtType == null || c.MtType.Equals(string.Empty)));
                        }
                        else
                        {
                            temp = temp.FindAll(c => c.MtType != null && c.MtType.Equals(mtType));
                        }
                        // Total holds the filtered count, so 3 matches give Total 3, but it is set
                        // only when IsHasData passes; otherwise pageInfo keeps the caller's value.
                        if (temp.IsHasData())
                        {
                            pageInfo = new PageInfo
                            {
                                Total = temp.Count.ToString()
                            };
                        }
                        break;
                    case "01":
                        // The cloud call does its own search and paging, and mtType is not
                        // applied.
                        temp = BidLibraryCloudController.GetInstance.GetBidderBasicInfoList(articleType, searchWords, pageSize, pageNumber, ref pageInfo);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取投标人基本情况列表数据失败:" + ex.Message);
                return temp;
            }
            return temp;
        }

        public override bool SubmitOrModifyData(Form form, BidderBasicInfo submitData, BidderBasicInfo oldData, string folderName, out string outMsg, string path = "")
        {
            // failedMsg is cleared first so that outMsg carries no text from an earlier call.
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        if (oldData == null)
                        {
                            res = OperationData.SaveStructModelToXml(submitData, path);
                        }
                        else
                        {
                            OperationData.SaveReplacedStructModelToXml(oldData, submitData, path);
                            res = true;
                        }
                        break;
                    case "01":
                        // FolderPath must be set before zipping so that ZipFileList resolves
                        // attachment paths under this folder.
                        FolderPath = folderName;
                        // res is not reset on this path. The returned value is whatever
                        // UploadBusinessList and the upload handlers have written by the time this
                        // call returns.
                        LoadHelper.ShowMsgWithoutClose(msg =>
                        {
                            msg.Message = "正在保存数据，请稍后...";
                            UploadBusinessList(submitData, "EQ_BidderBasicInfo"); //基本情况
                        }, form);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                res = false;
                failedMsg = "投标人基本情况数据保存/上传失败:" + ex.Message;
                LogHelper.WriteLog("投标人基本情况数据保存/上传失败:" + ex.Message);
            }
            outMsg = failedMsg;
            return res;
        }

        public override BidderBasicInfo GetDataDetail(BidderBasicInfo getData)
        {
            throw new NotSupportedException();
        }
        private void UploadBusinessList(BidderBasicInfo bidderBasicInfo, string articleType)
        {
            // The relation Id is obtained first because both the upload request and the later
            // confirmation use it.
            fileReletionId = BidLibraryCloudController.GetInstance.AddBidderBasicInfo(bidderBasicInfo, articleType);
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                LoadHelper.CloseFrmLoad();
                return;
            }
            // The upload is skipped if any scan certificate file is missing. The specific message
            // from ZipFileList is replaced with a generic one.
            if (!ZipFileList(bidderBasicInfo.ScanCertificateList))
            {
                res = false;
                failedMsg = "文件压缩失败";
                LoadHelper.CloseFrmLoad();
                return;
            }
            IUploadFile uploadFile = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate", articleType, fileReletionId);
            // The handlers are attached before UploadFile starts, so failure and completion events
            // reach the base handlers that set res.
            uploadFile.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
            uploadFile.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
            uploadFile.UploadFile();
        }

        public override bool ConfirmQualification(string fileRelationId)
        {
            // Confirms the record whose relation Id is passed in.
            return BidLibraryCloudController.GetInstance.ConfirmBidderBasicInfo(fileRelationId);
        }
        public BidderBasicInfo GetBidderBasicInfoByMI(string info)
        {
            BidderBasicInfo obj = null;
            try
            {
                // info is passed as out, so its incoming value is never sent to the cloud call.
                obj = BidLibraryCloudController.GetInstance.GetBidderBasicInfoByMI(out info);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取投标人基本情况数据失败:" + ex.Message);
                LogHelper.WriteLog("info:" + info);
                return obj;
            }
            return obj;
        }
    }
}
