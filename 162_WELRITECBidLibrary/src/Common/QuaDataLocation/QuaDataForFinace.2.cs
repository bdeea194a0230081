/*
 * Handles financial-report records in the same two ways, picked by OperationData.QuaLocation: an
 * XML list file under "00", or BidLibraryCloudController calls under "01". DeleteData deletes from
 * the cloud first when required, then clears local scan images and the list entry, then under "00"
 * writes the list back. SubmitOrModifyData saves to XML directly, or under "01" runs
 * UploadFinanceList in a loading window to register, zip and upload the record. Outcomes move
 * through the shared base members res and failedMsg, and the upload's completion is reported by
 * the FileUpload_ handlers.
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
    /// 财务报告Data
    /// </summary>
    public class QuaDataForFinace : QuaDataBase<Finance>
    {
        /// <summary>
        /// 结构名称
        /// </summary>
        public override string StructName
        {
            // Display name of this record type; the log messages below start with the same text.
            get { return "财务报告"; }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="data">被删除数据</param>
        /// <param name="list">数据List</param>
        /// <param name="model">实体</param>
        /// <returns></returns>
        public override bool DeleteData(Finance data, ref List<Finance> list, IModel model)
        {
            // Cleared first so an unmatched QuaLocation leaves the method returning false.
            res = false;
            try
            {
                // The record folder is the configured save path plus model.QuaSignName, and
                // bidPath is the XML list file within it.
                string savePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), model.QuaSignName);
                string bidPath = Path.Combine(savePath, model.BidLibraryFileName);

                // True without any network call unless the location is "01"; there
                // DeleteSingleFinance must succeed before anything local is touched.
                bool cloudDeleted = OperationData.QuaLocation != "01" || BidLibraryCloudController.GetInstance.DeleteSingleFinance("QuaCertificate", model.ChapterType, data.Id);
                // If the record is absent from the list, the cleanup is skipped, yet under "00"
                // the list is still saved again below.
                if (cloudDeleted && list.Contains(data))
                {
                    if (data.ScanCertificateList != null)
                    {
                        //删除存放图片文件 
                        string folderPath = Path.Combine(savePath, "Images");
                        foreach (var item in data.ScanCertificateList)
                        {
                            // Scan files are expected in savePath/Images under their FullFileName;
                            // files already gone are skipped.
                            string delPath = Path.Combine(folderPath, item.FullFileName);
                            if (File.Exists(delPath))
                            {
                                File.Delete(delPath);
                            }
                        }
                    }
                    // Removes from the caller's own list object, which the caller sees after
                    // returning.
                    list.Remove(data);
                }
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // The return value is whether writing the remaining list to bidPath
                        // succeeded.
                        res = XmlSerializerHelper.SerializerToFile(list, model.TypeSerializeName, bidPath);
                        break;
                    case "01":
                        // Under "01" the cloud delete result is returned as is.
                        res = cloudDeleted;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a null list or model, are logged and returned as false.
                res = false;
                LogHelper.WriteLog("财务报告数据保存/上传失败:" + ex.Message);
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
        public override List<Finance> GetDataList(string articleType, string path, string typeSerializeName, ref WELRITEC.BaseModel.PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            // Returned as null when QuaLocation matches neither case or when the read fails.
            List<Finance> modelList = null;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // The file is read without an existence check; an exception from the read
                        // is logged and null is returned.
                        modelList = XmlSerializerHelper.DeserializerFromFile<List<Finance>>(path, typeSerializeName);
                        // Only a non-empty result replaces pageInfo, with Total set to the full
                        // record count as text; articleType, paging and search arguments are not
                        // applied locally.
                        if (WELRITEC.BaseModel.BidFile.BaseCommonHelper.IsHasData(modelList))
                        {
                            pageInfo = new WELRITEC.BaseModel.PageInfo() { Total = modelList.Count.ToString() };
                        }
                        break;
                    case "01":
                        // The cloud call applies type, search and paging itself and updates
                        // pageInfo through ref.
                        modelList = BidLibraryCloudController.GetInstance.GetFinanceList(articleType, searchWords, pageSize, pageNumber, ref pageInfo);
                        break;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取财务报告列表数据失败:" + e.Message);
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
        public override bool SubmitOrModifyData(Form form, Finance submitData, Finance oldData, string folderName, out string outMsg, string path = "")
        {
            // failedMsg is reset here; res is set only by the branches below or by
            // UploadFinanceList.
            failedMsg = string.Empty;
            try
            {
                switch (OperationData.QuaLocation)
                {
                    case "00":
                        // With no oldData the record is appended; with oldData that entry is
                        // replaced by submitData in the file at path.
                        if (oldData == null)
                        {
                            res = OperationData.SaveStructModelToXml<Finance>(submitData, path);
                        }
                        else
                        {
                            OperationData.SaveReplacedStructModelToXml<Finance>(oldData, submitData, path);
                            // Success is assumed after the replace call, whose result is ignored,
                            // unless it throws.
                            res = true;
                        }
                        break;
                    case "01":
                        FolderPath = folderName;
                        // FolderPath is set before the loading window runs UploadFinanceList, and
                        // "EQ_FinancialReport" is the article type sent with the record.
                        WELRITEC.FormBase.Common.LoadHelper.ShowMsgWithoutClose(msg => { msg.Message = "正在保存数据，请稍后..."; UploadFinanceList(submitData, "EQ_FinancialReport"); }, form);
                        break;
                }
            }
            catch (Exception e)
            {
                res = false;
                failedMsg = "财务报告数据保存/上传失败:" + e.Message;
                LogHelper.WriteLog("财务报告数据保存/上传失败:" + e.Message);
            }
            // outMsg gets failedMsg, which is empty unless the catch or an early upload failure
            // set it.
            outMsg = failedMsg;
            return res;
        }

        /// <summary>
        /// 压缩文件并上传
        /// </summary>
        /// <param name="finance">财务报告实体</param>
        /// <param name="articleType">文章类型</param>
        private void UploadFinanceList(Finance finance, string articleType)
        {
            //获取文件关联Id
            fileReletionId = BidLibraryCloudController.GetInstance.AddFinance(finance, articleType);
            // No relation Id means AddFinance failed; refMsg from the cloud controller is
            // preferred as the message, with a fixed fallback.
            if (string.IsNullOrEmpty(fileReletionId))
            {
                res = false;
                failedMsg = BidLibraryCloudController.refMsg ?? "获取文件关联Id失败";
                // The loading window is closed here on this early exit.
                WELRITEC.FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }
            // Zipping happens only after an Id exists, since the upload is keyed by
            // fileReletionId.
            if (!ZipFileList(finance.ScanCertificateList))
            {
                res = false;
                failedMsg = "文件压缩失败";
                WELRITEC.FormBase.Common.LoadHelper.CloseFrmLoad();
                return;
            }
            //上传压缩文件 type=QuaCertificate，articleType=实体中的类型，FileRelationId=实体中的文章Id
            var file = BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate", articleType, fileReletionId);
            // Handlers are attached before UploadFile is called, so transfer errors and completion
            // raised during it are delivered to them.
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
            return BidLibraryCloudController.GetInstance.ConfirmFinance(fileRelationId);
        }
    }
}
