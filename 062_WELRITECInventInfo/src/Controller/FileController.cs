/*
 * Moves invitation files between this client and the server and passes the transfer library's
 * callbacks on to the UI through its own events. DownloadFile gets a downloader from
 * DownloadFileController and keeps it in a field so Close can stop it; its progress, completion
 * and failure reach TransProgressChanged, TransOver and TransException. UploadloadFile builds an
 * uploader whose URL carries tender, login and stage values from Consts, and sends its callbacks
 * to the four Uploadload events. Helpers zip attachments into the temp folder, write an attachment
 * index XML and turn a count of seconds into text.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.Zip;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.InventInfo.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.AttachmentModels;
using Comm.Library.XML;

namespace WELRITEC.InventInfo.Controller
{
    class FileController
    {
        private static readonly object _obj = new object();
        private static FileController instance = null;
        /// <summary>
        /// Built on first access; the constructor is also public, so separate instances can exist,
        /// each with its own subscribers.
        /// </summary>
        public static FileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new FileController();
                    }
                }

                return instance;
            }
        }

        #region 事件声明

        #region 下载文件事件

        /// <summary>
        /// 文件传输进度改变事件
        /// </summary>
        public event TransProgressChangedHandle TransProgressChanged;

        /// <summary>
        /// 文件传输异常事件
        /// </summary>
        public event TransExceptionHandle TransException;

        /// <summary>
        /// 文件传输完成事件
        /// </summary>
        public event TransOverHandle TransOver;

        #endregion

        #region 上传文件事件

        /// <summary>
        /// 文件上传异常事件
        /// </summary>
        public event UploadloadExceptionHandle UploadloadException;

        /// <summary>
        /// 文件上传成功事件
        /// </summary>
        public event UploadloadOverHandle UploadloadOver;

        /// <summary>
        /// 文件上传一段时间后计算速度的事件
        /// </summary>
        public event UploadloadOnTimeHandle UploadloadOnTime;

        /// <summary>
        /// 文件上传进度事件
        /// </summary>
        public event UploadloadProcessHandle UploadloadProcess;

        #endregion

        #endregion

        /// <summary>
        /// These handler shapes match the transfer library's callbacks, so the private relay
        /// methods pass arguments on unchanged. Because abort and responseData are ref, a value a
        /// subscriber sets flows back through the relay to the library that raised the callback.
        /// </summary>
        public delegate void TransProgressChangedHandle(object sender, double totalBytes, double transBytes, double progressPercentage, double speed);

        public delegate void TransExceptionHandle(object sender, Exception exception, ref bool abort);

        public delegate void TransOverHandle(object sender, string fileName, string url, ref object responseData);

        /// <summary>
        /// 文件上传失败事件处理器
        /// </summary>
        public delegate void UploadloadExceptionHandle(object sender, Exception exception, ref bool abort);

        /// <summary>
        /// 文件上传完成事件处理器
        /// </summary>
        public delegate void UploadloadOverHandle(object sender, string fileName, string url, ref object responseData);

        /// <summary>
        /// 文件上传- 耗时计算事件处理器
        /// </summary>
        public delegate void UploadloadOnTimeHandle(object sender, double totalBytes, double transBytes, double speed);

        /// <summary>
        /// 文件上传 - 进度事件处理器
        /// </summary>
        public delegate void UploadloadProcessHandle(object sender, double totalBytes, double transBytes, double progressPercentage, double speed);

        /// <summary>
        /// 构造函数
        /// </summary>
        public FileController()
        {
            
        }

        #region 下载文件


        /// <summary>
        /// Holds the last downloader made by GetDownloadFileInf; Close works on the separate
        /// downloadFile field instead.
        /// </summary>
        private IDownloadFile _fileDownload;

        /// <summary>
        /// Builds a downloader from the configured thread count and retry count. It attaches no
        /// handlers and does not start the transfer; both are left to the caller.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            _fileDownload = null;
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, exceptionRetryTimes);

            return _fileDownload;
        }

        private IDownloadFile downloadFile;

        /// <summary>
        /// 下载邀请函
        /// </summary>
        /// <param name="filePath">本地保存文件路径</param>
        /// <param name="downloadUrl">邀请函下载路径</param>
        internal void DownloadFile(string filePath, string downloadUrl)
        {
            //下载附件获取地址
            try
            {
                // The downloader comes from DownloadFileController, which, unlike
                // GetDownloadFileInf here, also receives the access token. It is kept in the field
                // so Close can stop it later.
                downloadFile = null;
                //获取附件需要的参数
                downloadFile = DownloadFileController.Instance.GetDownloadFileInf(
                    downloadUrl
                    , filePath
                    , Consts.MeberShip.LoginAccount.AccessToken);

                // 下载进度改变事件-- 总大小，已下载大小，下载百分比，下载速度(B/S)
                downloadFile.ProgressChanged -= new ProgressChangedEventHandler(TransProgressChange);
                // Removing before adding leaves one subscription per handler, even if this
                // downloader already had it; removing a handler that is not attached does nothing.
                downloadFile.ProgressChanged += new ProgressChangedEventHandler(TransProgressChange);

                // 下载完成及失败事件
                downloadFile.FileTranOver -= new FileTranOver(FileTransOver);
                downloadFile.FileTransferException -= new FileTransferException(FileTransException);

                // Completion and failure handlers are attached before DownFile starts the transfer
                // thread, so early callbacks are not missed.
                downloadFile.FileTranOver += new FileTranOver(FileTransOver);
                downloadFile.FileTransferException += new FileTransferException(FileTransException);

                // 下载，以线程方式下载，不会阻塞界面
                downloadFile.DownFile();



            }
            catch (Exception ex)
            {
                // Any failure while setting up or starting the download deletes the partly written
                // file, and the error is logged and raised through TransException.
                LogHelper.WriteLog("邀请函-下载失败", ex);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                // abort starts as true and goes through the same relay the library calls.
                // TransException subscribers therefore see setup failures the same way as transfer
                // failures.
                bool abort = true;
                FileTransException(this, ex, ref abort);
            }

        }

        /// <summary>
        /// Each relay first checks for subscribers; with none, the callback is dropped without
        /// error.
        /// </summary>
        private void TransProgressChange(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            if (TransProgressChanged != null)
            {
                // 下载 - 进度改变，批量次数改变也会触发
                TransProgressChanged(sender, totalBytes, transBytes, progressPercentage, speed);
            }
        }

        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            // 下载失败
            if (TransException != null)
            {
                TransException(sender, exception, ref abort);
            }
        }


        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            // 下载完成
            if (TransOver != null)
            {
                // responseData is passed by ref, so a subscriber's replacement goes back to the
                // library.
                TransOver(sender, fileName, url, ref responseData);
            }



        }


        /// <summary>
        /// Stops only the downloader started by the latest DownloadFile call. Before any download
        /// it does nothing, and uploads are not affected.
        /// </summary>
        public void Close()
        {
            if (downloadFile != null)
            {
                downloadFile.Stop();
            }
        }


        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="mainFileName">招标文件名称，就是投标时选择的那个文件</param>
        /// <param name="attachmentList">多个附件集合</param>
        /// <returns></returns>
        internal bool ZipFiles(string mainFileName, List<string> attachmentList, string fileId, ref string filePath)
        {
            bool returnBool = false;
            try
            {
                string strTempPath = Path.GetTempPath(); //获取系统临时文件路径
                // The archive is named after fileId in the system temp folder. For example, fileId
                // "abc" gives TEMP\abc.zip, so calls with the same fileId target the same path.
                // Only the files in attachmentList are passed to the zipper.
                string filePathname = Path.Combine(strTempPath, fileId + ".zip");//组合一个路径，将文件文件路径与文件名组合在一起
                ZipFile zipFile = new ZipFile();
                returnBool = zipFile.ZipFiles(attachmentList, filePathname);

                // filePath is set whenever ZipFiles returns, even if it returns false. On an
                // exception, the caller's value is left as it was and false is returned.
                filePath = filePathname;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-提交邀请前压缩文件失败", ex);
            }
            return returnBool;
        }

        #endregion

        /// <summary>
        /// The upload relays mirror the download ones: each passes the library callback on to the
        /// matching Uploadload event when it has subscribers.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // 上传完成事件 --  文件名，以 “ ” 做为分隔符分隔的上传成功的文件Url,以 “ ” 做为分隔符分隔的上传失败的文件名 
            if (UploadloadOver != null)
            {
                UploadloadOver(sender, fileName, url, ref responseData);
            }

        }

        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            if (UploadloadOnTime != null)
            {
                // 上传 - 耗时计算 一段时间后计算速度的
                UploadloadOnTime(sender, totalBytes, transBytes, speed);
            }
        }

        private void FileUpload_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            if (UploadloadProcess != null)
            {
                // 上传 - 进度改变 
                UploadloadProcess(sender, totalBytes, transBytes, progressPercentage, speed);

            }
        }
        /// <summary>
        /// 上传失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            if (UploadloadException != null)
            {
                // 上传失败
                UploadloadException(sender, exception, ref abort);
            }
        }

        /// <summary>
        /// 上传投标文件
        /// </summary>
        /// <param name="fileId">文件relationId</param>
        internal void UploadloadFile(string fileId, string filePath, string stageIds)
        {
            // Nothing here is caught, so failures from GetUploadBidFileInf or UploadFile reach the
            // caller, unlike in DownloadFile. The uploader lives only in this local, so Close
            // cannot stop it.
            IUploadFile _uploadFile = null;

            //添加投标文件上传参数
            _uploadFile = GetUploadBidFileInf(filePath, stageIds, fileId);

            //上传文件失败事件
            _uploadFile.FileTransferException -= new Comm.Library.FileTransferV3.FileTransferException(FileUpload_FileTransferException);
            //上传进度改变事件
            _uploadFile.ProgressChanged -= new Comm.Library.FileTransferV3.ProgressChangedEventHandler(FileUpload_ProgressChanged);
            //上传一段时间计算速度的事件
            _uploadFile.OnTimeChanged -= new Comm.Library.FileTransferV3.OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
            //上传完成事件 
            _uploadFile.FileTranOver -= new Comm.Library.FileTransferV3.FileTranOver(FileUpload_FileTranOver);

            // Handlers are removed, then added again, and all are attached before UploadFile so
            // the first callbacks are not missed.
            _uploadFile.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(FileUpload_FileTransferException);
            _uploadFile.ProgressChanged += new Comm.Library.FileTransferV3.ProgressChangedEventHandler(FileUpload_ProgressChanged);
            _uploadFile.OnTimeChanged += new Comm.Library.FileTransferV3.OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
            _uploadFile.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(FileUpload_FileTranOver);

            //开始上传
            _uploadFile.UploadFile();
        }

        /// <summary>
        /// 创建文件上传接口
        /// </summary>
        /// <returns>文件操作接口</returns>
        public IUploadFile GetUploadBidFileInf(string fileName, string stageIds, string fileRelationId)
        {
            IUploadFile _upload = null;
            //获取上传文件url
            string suploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();

            // The query fixes fileType and fileExt=zip and sends orgCode and packCodes as empty
            // values. TenderNo, StageType and TenderNoNumber come from Consts.tenderProjectPacks,
            // the user name and token from the login account, and stageIds and fileRelationId from
            // the arguments.
            suploadUrl += string.Format("?fileType=receiveInventFile&tenderNo={0}&userName={1}&accessToken={2}&stageType={3}&orgCode={4}&packCodes={5}&stageIds={6}&tenderNoNumber={7}&fileRelationId={8}&fileExt=zip", Consts.tenderProjectPacks.TenderNo, Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.tenderProjectPacks.StageType, "", "", stageIds, Consts.tenderProjectPacks.TenderNoNumber, fileRelationId);

            int exceptionCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();


            //指定文件上传线程数                
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            // Thread and retry counts come from the same settings as downloads; the last argument
            // is an empty string.
            _upload = FileTransferFactory.GetFileUploadIntf(fileName, suploadUrl, maxThreadCount, exceptionCount, "");

            return _upload;
        }




        /// <summary>
        /// 耗时解析
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ParseTimeSeconds(double t)
        {
            // Picks the largest unit that fits, then splits t with floor and modulo. For example,
            // 90061 gives "1天 1小时 1分 1秒 ", 3725 gives "1小时 2分 5秒 " and 59.9 gives "59秒 ". A
            // negative t falls to the seconds branch, so -1.5 gives "-2秒 ". More than 32767 days
            // makes Convert.ToInt16 throw OverflowException.
            string sbuilder = "";
            int d, h, m, s;
            // 如果大于等于一天
            if (t >= 24 * 3600)
            {
                // 转成天
                d = Convert.ToInt16(Math.Floor(t / (24 * 3600)));
                // In the day branch, hours, minutes and seconds come from what remains after whole
                // days.
                h = Convert.ToInt16(Math.Floor((t % (24 * 3600)) / 3600));
                m = Convert.ToInt16(Math.Floor((t % (24 * 3600) % 3600) / 60));
                s = Convert.ToInt16(Math.Floor((t % (24 * 3600) % 3600) % 60));
                sbuilder = d.ToString() + "天 " + h.ToString() + "小时 " + m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else if (t >= 3600)
            {
                // 如果小于天
                // 转成小时
                h = Convert.ToInt16(Math.Floor(t / 3600));
                m = Convert.ToInt16(Math.Floor((t % 3600) / 60));
                s = Convert.ToInt16(Math.Floor((t % 3600) % 60));
                sbuilder = h.ToString() + "小时 " + m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else if (t >= 60)
            {
                // 如果小于小时
                // 转成分钟
                m = Convert.ToInt16(Math.Floor((t) / 60));
                s = Convert.ToInt16(Math.Floor((t) % 60));
                sbuilder = m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else
            {
                // 如果小于分
                // 返回秒
                s = Convert.ToInt16(Math.Floor(t));
                sbuilder = s.ToString() + "秒 ";
            }
            return sbuilder;
        }

        /// <summary>
        /// 获取附件文件索引
        /// </summary>
        /// <returns></returns>
        internal bool GetAttachmentXml(string mainFile, List<AttachmentFile> attachmentList, string inventId)
        {
            try
            {
                //生成附件索引xml文件路径
                string filePath = "";
                // The index file always goes to the same path, built from two Consts values;
                // mainFile and the attachments are only described, not opened.
                filePath = Path.Combine(Consts.InventAttachmentFilePath, Consts.AttachmentIndexXmlFilePath);

                //所有附件状态和类型设为01，并补充扩展名
                attachmentList.ForEach(AddTypeAndStatus);

                //生成附件索引xml
                List<AttachmentFile> attachmentListIndex = new List<AttachmentFile>();
                // AddTypeAndStatus has already changed the caller's list in place. The index is a
                // separate list holding those same objects plus the main-file entry.
                attachmentListIndex.AddRange(attachmentList);
                AttachmentFile attachmentFile = new AttachmentFile();
                // The main file is added last, with FileType "00" where attachments get "01", and
                // inventId as its Id. For example, mainFile C:\docs\letter.docx gives Name
                // letter.docx and Ext .docx.
                attachmentFile.FileType = "00";
                attachmentFile.Ext = Path.GetExtension(mainFile);
                attachmentFile.Name = Path.GetFileName(mainFile);
                attachmentFile.Id = inventId;
                attachmentFile.Status = "01";

                attachmentListIndex.Add(attachmentFile);

                //序列化
                XmlSerializerHelper.SerializerToFile<List<AttachmentFile>>(attachmentListIndex, Consts.InventAttachmentFileRootName, filePath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请函-获取附件索引失败", ex);
            }


            // Any exception, such as a null attachmentList or a failed write, is logged and turned
            // into false.
            return false;
        }

        /// <summary>
        /// Ext comes from Name, so "a.pdf" gives ".pdf", and a Name without an extension gives an
        /// empty Ext.
        /// </summary>
        private void AddTypeAndStatus(AttachmentFile attachmentFile)
        {
            attachmentFile.Status = "01";
            attachmentFile.FileType = "01";
            attachmentFile.Ext = Path.GetExtension(attachmentFile.Name);
        }
    }
}
