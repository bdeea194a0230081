/*
 * Shared state and upload plumbing for handlers that each manage one qualification record type T.
 * A subclass sets FolderPath, then ZipFileList packs each attachment still marked N, plus a
 * generated index XML, into the archive at FileHelper.ZipPath. The upload object's events are
 * wired to the two handlers below, which record the outcome in res and failedMsg. On completion
 * the handler hashes the archive and calls ConfirmQualification with the relation Id held in the
 * static field. Both handlers close the loading form on every exit path.
 */
using LogHelper = Comm.Library.Log.LogHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LinQManage.Models;
using System.IO;
using System.Security.Cryptography;
using Comm.Net.Base;
using Comm.Library.Log;
using Comm.Library.Zip;
using Comm.Library.FileTransferV3;
using Comm.Library;
using Comm.Library.XML;
using System.Data.SQLite;
using Comm.Library.AsposeHelper;
using WELRITEC.FormBase.Common;
using WELRITEC.BidLibrary.Common.QuaDataLocation;
using WELRITEC.UserService;
using WELRITEC.BaseModel;
using WELRITEC.BaseHelper;
using WELRITEC.ServiceProxy;
using WELRITEC.JsonHelper;
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.MinTemplateModels;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.Membership;
using WELRITEC.OcrModels;
using WELRITEC.Res;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    public abstract class QuaDataBase<T> : IQuaData<T>
    {
        /// <summary>
        /// Result of the latest save, delete or upload. Subclasses return it directly and the
        /// upload handlers overwrite it, so its value depends on which step ran last.
        /// </summary>
        protected bool res = false;
        /// <summary>
        /// Error text for the caller, set when a file is missing or an upload or confirmation
        /// throws, and otherwise left as it was.
        /// </summary>
        protected string failedMsg = string.Empty;
        /// <summary>
        /// Attachment root that a subclass assigns before zipping; attachmentsSavePath is rebuilt
        /// from it on each read.
        /// </summary>
        protected string FolderPath = string.Empty;
        /// <summary>
        /// This field is static inside a generic class, so all instances with the same T share one
        /// value. The upload code stores the relation Id here and FileUpload_FileTranOver reads it
        /// back.
        /// </summary>
        protected static string fileReletionId;
        protected string attachmentsSavePath
        {
            // The subfolder depends on a case-sensitive check of the whole path. For example,
            // C:\data\EBB01 gives C:\data\EBB01\files, while C:\data\Q01 gives C:\data\Q01\Images.
            get { return Path.Combine(FolderPath, FolderPath.Contains("EBB") ? "files" : "Images"); }
        }

        /// <summary>
        /// 获取文件上传错误信息
        /// </summary>
        protected void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // The abort flag is not changed here; StructName only labels the log entry.
            LogHelper.WriteLog("上传" + StructName + "文件失败：" + exception.Message);
            failedMsg = exception.Message;
            res = false;
            LoadHelper.CloseFrmLoad();
        }
        /// <summary>
        /// 文件上传完成操作
        /// </summary>
        protected void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                // The archive that ZipFileList wrote is hashed. A null result means the file could
                // not be read, so the upload counts as failed and confirmation is not attempted.
                var md5 = GetFileMD5Hash(FileHelper.ZipPath);
                if (string.IsNullOrEmpty(md5))
                {
                    res = false;
                    LoadHelper.CloseFrmLoad();
                    return;
                }

                // res becomes true only when confirmation returns true. When it returns false, res
                // keeps the value it had before this handler ran.
                if (ConfirmQualification(QuaDataBase<T>.fileReletionId))
                {
                    LogHelper.WriteLog(StructName + "信息上传确认完成");
                    res = true;
                }
                // If an exception is thrown before this point, this line is skipped and the catch
                // below closes the loading form.
                LoadHelper.CloseFrmLoad();
            }
            catch (Exception ex)
            {
                res = false;
                failedMsg = ex.Message;
                LogHelper.WriteLog(ex.Message);
                LoadHelper.CloseFrmLoad();
            }
        }

        /// <summary>
        /// 压缩文件
        /// </summary>
        protected bool ZipFileList(List<TEQAttachment> fileItemList, List<TEqProjectLeaderList> projectLeaderList = null)
        {
            // Removing the old archive first keeps files from an earlier run out of this one.
            if (File.Exists(FileHelper.ZipPath))
            {
                File.Delete(FileHelper.ZipPath);
            }
            ZipFile zipfile = new ZipFile();
            List<string> filesList = new List<string>();
            List<BidFileIndexItem> bidFileItemList = new List<BidFileIndexItem>();
            foreach (var item in fileItemList)
            {
                // Only attachments marked N are packed, and any other value is skipped.
                if (item.Upload.Equals("N"))
                {
                    string fileName = Path.Combine(attachmentsSavePath, item.FullFileName);
                    if (!File.Exists(fileName))
                    {
                        // One missing file aborts the whole archive: nothing is zipped, and the
                        // caller gets false with the path in failedMsg.
                        failedMsg = "方法名：ZipfFileList ，文件缺失：" + fileName;
                        LogHelper.WriteLog("方法名：ZipfFileList ，文件缺失：" + fileName);
                        return false;
                    }
                    filesList.Add(fileName);
                    // Each entry takes its Id from the file name without its extension, so
                    // 3f2a.jpg gives FileId 3f2a. Every entry is typed scanCertificate.
                    bidFileItemList.Add(new BidFileIndexItem
                    {
                        Name = Path.GetFileName(fileName),
                        FileName = Path.GetFileName(fileName),
                        FileFullPath = fileName,
                        Type = "scanCertificate",
                        FileId = Path.GetFileNameWithoutExtension(Path.GetFileName(fileName))
                    });
                }
            }
            // Leader certificates follow the same rules. A null list, or a leader whose
            // ScanCertificate is null, is skipped.
            if (projectLeaderList != null)
            {
                foreach (var item in projectLeaderList)
                {
                    if (item.ScanCertificate != null)
                    {
                        foreach (var zz in item.ScanCertificate)
                        {
                            if (zz.Upload.Equals("N"))
                            {
                                string fileName = Path.Combine(attachmentsSavePath, zz.FullFileName);
                                if (!File.Exists(fileName))
                                {
                                    LogHelper.WriteLog("方法名：ZipfFileList ，项目负责人附件文件缺失：" + fileName);
                                    failedMsg = "方法名：ZipfFileList ，项目负责人附件缺失：" + fileName;
                                    return false;
                                }
                                filesList.Add(fileName);
                                bidFileItemList.Add(new BidFileIndexItem
                                {
                                    Name = Path.GetFileName(fileName),
                                    FileName = Path.GetFileName(fileName),
                                    FileFullPath = fileName,
                                    Type = "scanCertificate",
                                    FileId = Path.GetFileNameWithoutExtension(Path.GetFileName(fileName))
                                });
                            }
                        }
                    }
                }
            }
            // The index lists exactly the files collected above. It is written before zipping and
            // is then packed into the archive itself.
            XmlSerializerHelper.SerializerToFile(bidFileItemList, "bidFileItemList", FileHelper.BidFileIndexXmlPath);
            filesList.Add(FileHelper.BidFileIndexXmlPath);
            // With no attachments to pack, filesList still holds the index path, and the result of
            // ZipFiles becomes the method's result.
            return zipfile.ZipFiles(filesList, FileHelper.ZipPath);
        }

        /// <summary>
        /// Reads the whole file and returns its MD5 as lowercase hex. Any exception, such as a
        /// missing file, is logged and yields null.
        /// </summary>
        protected static string GetFileMD5Hash(string fileName)
        {
            try
            {
                using (FileStream file = new FileStream(fileName, System.IO.FileMode.Open))
                {
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(file);

                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        // The x2 format pads each byte to two lowercase digits, so 0x0A becomes 0a
                        // and the 16-byte digest becomes 32 characters.
                        sb.Append(retVal[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                string errMsg = "获取文件MD5值异常";
                LogHelper.WriteLog(errMsg + ex.ToString());
            }
            return null;
        }

        public abstract string StructName { get; }

        public abstract bool DeleteData(T data, ref List<T> list, IModel model);

        public virtual T GetDataDetail(T getData) { throw new NotSupportedException(); }

        public abstract List<T> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "");

        public abstract bool SubmitOrModifyData(Form form, T submitData, T oldData, string folderName, out string msg, string path = "");

        /// <summary>
        /// FileUpload_FileTranOver calls this with the static relation Id after the upload; the
        /// result decides whether res turns true.
        /// </summary>
        public abstract bool ConfirmQualification(string fileRelationId);

        public virtual List<T> GetDataListForCheck(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            // When QuaLocation is 01, the caller gets null. Any other value delegates to
            // GetDataList with the same arguments.
            if (OperationData.QuaLocation.Equals("01"))
            {
                return null;
            }
            else
            {
                return GetDataList(articleType, path, typeSerializeName, ref pageInfo, pageSize, pageNumber, searchWords, mtType);
            }
        }
    }
}
