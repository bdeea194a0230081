/*
 * Downloads the bidder's previous-round quotation package, unpacks it into the "Pre" subfolder of
 * the bidding folder, and copies the price grid XML files for a package and its sub-items into the
 * "EBP" subfolder. On load the form clears or creates Pre and starts the download. The download
 * object's callbacks then carry the work on, each marshalled onto the UI thread with Invoke. On
 * completion the archive is unzipped and the files are copied, and DialogResult becomes OK only
 * when both steps succeed. A missing URL, transfer error, unzip failure or copy failure gives
 * Cancel; transfer and unzip failures also remove Pre's files. Progress and timing callbacks
 * update the bar and the speed and remaining-time labels meanwhile.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.PriceModels;
using WELRITEC.SecondPriceModels;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;

namespace WELRITEC.SecondPrice
{
    public partial class FrmPreBidPriceFile : Form
    {
        /// <summary>
        /// Kept in a field so the exception handler can Stop it; replaced on each DownLoadFile
        /// call.
        /// </summary>
        private IDownloadFile _downloadFile;
        private SecondPriceInfoForBidder secondBidPriceItem;
        private BidPriceTableItemInfo bidPriceTableItemInfo;
        private string biddingDic;
        /// <summary>
        /// Both paths are recomputed from biddingDic on every read, e.g. "D:\Bid" gives
        /// "D:\Bid\Pre" and "D:\Bid\EBP"; Path.Combine throws if biddingDic is null.
        /// </summary>
        private string prePath { get { return Path.Combine(biddingDic, "Pre"); } }
        private string bidPath { get { return Path.Combine(biddingDic, "EBP"); } }
        public FrmPreBidPriceFile(SecondPriceInfoForBidder secondPriceInfoForBidder, BidPriceTableItemInfo bidPriceTableInfo, string biddingDic)
        {
            InitializeComponent();
            secondBidPriceItem = secondPriceInfoForBidder;
            bidPriceTableItemInfo = bidPriceTableInfo;
            this.biddingDic = biddingDic;
        }
        private void FrmPreBidPriceFile_Load(object sender, EventArgs e)
        {
            //下载上一轮次文件 
            if (Directory.Exists(prePath))
            {
                //本地已经存在上一轮次文件夹，则清空其中的文件后重新下载，否则创建文件夹
                DeleteFilesWithOutDir(prePath);
            }
            else
            {
                // When the folder already exists, only its top-level files are removed and any
                // subfolders from an earlier unpack stay in place.
                Directory.CreateDirectory(prePath);
            }

            // A null or empty URL means there is no earlier quotation to reference, so the user is
            // told and the dialog is cancelled without a download.
            if (secondBidPriceItem.PrevBidPriceFileDownloadUrl != null && !string.IsNullOrEmpty(secondBidPriceItem.PrevBidPriceFileDownloadUrl))
            {
                DownLoadFile(secondBidPriceItem.PrevBidPriceFileDownloadUrl, prePath);
            }
            else
            {
                FrmMessage.ShowModal("您未参与上一轮次报价，无法引用。");
                DialogResult = DialogResult.Cancel;
            }
        }

        private void DownLoadFile(string dowloadUrl, string savePath)
        {
            // The logged-in account's access token is passed with the URL and destination folder,
            // and the controller supplies the download object.
            _downloadFile = ProjectManagerCommonInfo.Controller.DownloadFileController.Instance.GetDownloadFileInf(dowloadUrl, savePath, Membership.Membership.GetIMemberShip().LoginAccount.AccessToken);

            // Detaching before attaching keeps each handler subscribed once, even if the
            // controller returns an object that was wired before; -= on a handler that is not
            // attached does nothing.
            _downloadFile.FileTranOver -= _downloadFile_FileTranOver;
            _downloadFile.FileTransferException -= _downloadFile_FileTransferException;
            _downloadFile.ProgressChanged -= downloadBiddingFile_FileProgress;
            _downloadFile.OnTimeChanged -= downloadBiddingFile_OnTimeChanged;

            _downloadFile.FileTranOver += _downloadFile_FileTranOver;
            _downloadFile.FileTransferException += _downloadFile_FileTransferException;
            _downloadFile.ProgressChanged += downloadBiddingFile_FileProgress;
            _downloadFile.OnTimeChanged += downloadBiddingFile_OnTimeChanged;
            // The transfer starts only after all four handlers are attached.
            _downloadFile.DownFile();
        }

        /// <summary>
        /// 下载异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void _downloadFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Invoke runs the block on the form's UI thread and returns only after it finishes,
            // including the modal message below.
            this.Invoke(new MethodInvoker(() =>
            {
                LogHelper.WriteLog("下载上一次多轮报价数据异常：", exception);
                _downloadFile.Stop();
                string msg = ""; 
                // A missing-MD5 error is replaced by a general download-failed message; any other
                // exception text is shown as it is.
                if (exception.Message.Contains("没有从服务器获取文件MD5值"))
                {
                    msg = "多轮报价文件下载失败";
                }
                else
                {
                    msg = exception.Message;
                }
                LogHelper.WriteLog("多轮报价下载失败", exception);
                FrmMessageBox.FrmMessage.ShowModal(msg);
                if (Directory.Exists(prePath))
                {
                    // DeleteFiles removes top-level files and then the folder itself.
                    DeleteFiles(prePath);
                }
                DialogResult = DialogResult.Cancel;
            }));
        }

        /// <summary>
        /// 下载成功 解压
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void _downloadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            //下载成功，解压
            this.Invoke(new MethodInvoker(() =>
            {
                // fileName is the downloaded archive. It is unpacked into Pre, then this package
                // tree's price files are copied to EBP. A copy failure leaves Pre in place, while
                // an unzip failure removes it and tells the user.
                if (UnZipFileList(fileName, prePath))
                {
                    if (CopyBidPriceFile(prePath, bidPath, bidPriceTableItemInfo))
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    if (Directory.Exists(prePath))
                    {
                        DeleteFiles(prePath);
                    }
                    DialogResult = DialogResult.Cancel;
                    FrmMessageBox.FrmMessage.ShowModal("下载解压失败");
                }
            }));
        }

        private void downloadBiddingFile_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Maximum is set before Value so that Value stays in range; Convert.ToInt32 rounds
                // the byte counts and throws OverflowException above int.MaxValue.
                progressBar.Maximum = Convert.ToInt32(totalBytes);
                progressBar.Value = Convert.ToInt32(transBytes);
            }));
        }

        private void downloadBiddingFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Text formatting comes from CommonFunctions; both labels are set visible on every
                // timing update.
                lblRemainingTime.Text = CommonFunctions.GetRemainingTime(speed, totalBytes, transBytes);
                lblSpeed.Text = CommonFunctions.GetSpeed(speed);
                lblRemainingTime.Visible = true;
                lblSpeed.Visible = true;
            }));
        }

        #region 解压文件
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="str">文件名</param>
        public void DeleteFiles(string str)
        {
            try
            {
                // Only files directly in the folder are deleted. Directory.Delete without
                // recursion then throws if any subfolder remains, and every exception is logged
                // and swallowed.
                System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(str);
                System.IO.FileInfo[] file = dirinfo.GetFiles();
                foreach (System.IO.FileInfo tempFile in file)
                {
                    System.IO.File.Delete(tempFile.FullName);
                }
                System.IO.Directory.Delete(str);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("下载失败时删除目录异常", ex);
            }
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="zipOutputFileName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool UnZipFileList(string zipOutputFileName, string filePath)
        {
            try
            {
                // Any exception that escapes UnpackFiles becomes false here.
                return UnpackFiles(zipOutputFileName, filePath);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("解压多轮报价失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 解压上一轮报价文件
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static bool UnpackFiles(string file, string dir)
        {
            System.IO.FileStream fileStream = null;
            ZipInputStream zipInputStream = null;
            FileStream fileWrite = null;
            try
            {
                if (!System.IO.File.Exists(file))
                    return false;

                // Slashes become backslashes and a trailing backslash is added so the base path
                // ends with a separator. The StartsWith check below then matches only paths inside
                // dir: "C:\Bid\Pre\" is not a prefix of "C:\Bid\Pre2\a.xml".
                dir = dir.Replace(@"/", @"\");
                //此路径不能为压缩文件的所在路径（否则会发生错误：...被另一个进程）
                //创建当前文件夹
                if (!dir.EndsWith(@"\")) dir += @"\";
                if (!System.IO.Directory.Exists(dir))
                    System.IO.Directory.CreateDirectory(dir);
                // Resolved once; each entry's resolved path is compared against it.
                string baseFullPath = System.IO.Path.GetFullPath(dir);

                //打开压缩文件
                fileStream = new System.IO.FileStream(file, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                // Entries are read one after another from the open file stream, which is opened
                // with ReadWrite sharing.
                zipInputStream = new ZipInputStream(fileStream);
                ZipEntry zipEntry;

                while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                {
                    string directoryName = System.IO.Path.GetDirectoryName(zipEntry.Name);
                    string fileName = System.IO.Path.GetFileName(zipEntry.Name);
                    // Combining with the entry name and resolving ".." segments gives the real
                    // destination. An entry such as "..\x.xml" resolves outside dir and is skipped
                    // by the next check.
                    string entryFullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(dir, zipEntry.Name));
                    if (!entryFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                        continue;
                    // Directory entries have an empty file name and only create their folder; file
                    // entries also make sure their parent folder exists before writing.
                    if (directoryName != String.Empty)
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(entryFullPath));
                    if (fileName != String.Empty)
                    {
                        //write to file
                        fileWrite = System.IO.File.Create(entryFullPath);
                        // Copies the current entry in 2048-byte chunks until Read returns 0, which
                        // marks the end of that entry's data.
                        int bufferLen = 2048;
                        byte[] data = new byte[bufferLen];
                        while (true)
                        {
                            bufferLen = zipInputStream.Read(data, 0, data.Length);
                            //读入缓冲区
                            if (bufferLen > 0)
                            {
                                fileWrite.Write(data, 0, bufferLen);
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Each output file is closed before the next entry; the finally block
                        // closes the last handle again if an exception cut a write short.
                        fileWrite.Close();
                    }
                }
                zipInputStream.Close();
                fileStream.Close();
                // True once all entries inside dir are written; skipped entries do not make the
                // result false.
                return true;
            }
            catch (Exception ex)
            {
                // Any I/O or archive error is logged and returns false, and a file that was being
                // written may be left partial.
                Comm.Library.Log.LogHelper.WriteLog("解压过程出现异常", ex);
                return false;
            }
            finally
            {
                if (fileWrite != null) fileWrite.Close();
                if (zipInputStream != null) zipInputStream.Close();
                if (fileStream != null) fileStream.Close();
            }
        }


        /// <summary>
        /// 复制报价文件
        /// </summary>
        /// <param name="sourcePath">源文件夹路径</param>
        /// <param name="targetPath">目标文件夹路径</param>
        /// <param name="bidPriceTableItem">包下报价表信息</param>
        /// <returns>复制成功状态</returns>
        public bool CopyBidPriceFile(string sourcePath, string targetPath, BidPriceTableItemInfo bidPriceTableItem)
        {
            try
            {
                //复制分项价格表
                if (!CopyPriceFile("MulPriceGrid_{0}.xml", bidPriceTableItem.PackId, sourcePath, targetPath, true))
                {
                    // CopyPriceFile has already told the user about the missing item grid, so this
                    // only returns false.
                    return false;
                }

                //复制分项总价表
                string totalFilepath = Path.Combine(sourcePath, "MulTotalPriceGrid_" + bidPriceTableItem.PackId + ".xml");
                // The total-price grid is optional and is copied only when it exists in the source
                // folder.
                if (File.Exists(totalFilepath))
                {
                    if (!CopyPriceFile("MulTotalPriceGrid_{0}.xml", bidPriceTableItem.PackId, sourcePath, targetPath, true))
                    {
                        return false;
                    }
                }

                //下级处理
                if (bidPriceTableItem.SubjectSubItem != null && bidPriceTableItem.SubjectSubItem.Count > 0)
                {
                    // Recurses into each sub-item after the parent's own files are copied. Exists
                    // stops at the first sub-item that fails, so the result is true only if all
                    // succeed. Example: with sub-items A, B and C where B fails, C is never
                    // copied.
                    return !bidPriceTableItem.SubjectSubItem.Exists(c => !CopyBidPriceFile(sourcePath, targetPath, c));
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("引用上次报价拷贝文件失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 复制报价文件
        /// </summary>
        /// <param name="fileNameFormat">文件名格式</param>
        /// <param name="packId">包id</param>
        /// <param name="sourceDir">源文件夹</param>
        /// <param name="targetDir">目标文件夹</param>
        /// <param name="isExit">失败后是否退出</param>
        /// <returns>Ture/False</returns>
        private static bool CopyPriceFile(string fileNameFormat, string packId, string sourceDir, string targetDir, bool isExit = true)
        {
            try
            {
                // {0} is filled with packId, e.g. "MulPriceGrid_{0}.xml" with "P01" gives
                // "MulPriceGrid_P01.xml".
                string fileName = String.Format(fileNameFormat, packId);

                // With four arguments whose first is the finished file name, this resolves to the
                // other overload, not back to itself.
                return CopyPriceFile(fileName, sourceDir, targetDir, isExit);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("报价文件复制到投标文件夹出错：" + ex);
                return false;
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="str">文件名</param>
        public void DeleteFilesWithOutDir(string str)
        {
            try
            {
                // Like DeleteFiles but keeps the folder; errors are logged and swallowed, so Load
                // still starts the download even if old files remain.
                System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(str);
                System.IO.FileInfo[] file = dirinfo.GetFiles();
                foreach (System.IO.FileInfo tempFile in file)
                {
                    System.IO.File.Delete(tempFile.FullName);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("下载失败时删除目录异常", ex);
            }
        }


        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="sourceDir">源文件夹</param>
        /// <param name="targetDir">目标文件夹</param>
        /// <param name="isExit">失败后是否退出</param>
        /// <returns>Ture/False</returns>
        private static bool CopyPriceFile(string fileName, string sourceDir, string targetDir, bool isExit = true)
        {
            try
            {
                string sourceFilePath = System.IO.Path.Combine(sourceDir, fileName);
                string targetFilePath = System.IO.Path.Combine(targetDir, fileName);

                // The target folder is created on demand, so the first copy into EBP works.
                if (!Directory.Exists(targetDir))
                {
                    Directory.CreateDirectory(targetDir);
                }

                // With isExit, a missing source tells the user and returns false; without it the
                // file is skipped and true is returned. Both callers in this form pass true.
                if (!File.Exists(sourceFilePath))
                {
                    string msg = "文件：" + sourceFilePath + "不存在";
                    LogHelper.WriteLog(msg);
                    if (isExit)
                    {
                        msg = "初始化报价表失败：" + sourceFilePath + "文件未找到";
                        LogHelper.WriteLog(msg);
                        FrmMessageBox.FrmMessage.ShowModal("引用上一次报价失败，未找到对应的报价文件！");
                        return false;
                    }
                }
                else if (File.Exists(sourceFilePath))
                {
                    // Overwrite is on, so any price file already in EBP is replaced.
                    File.Copy(sourceFilePath, targetFilePath, true);
                }

                return true;
            }
            catch (System.UnauthorizedAccessException)
            {
                // Each exception type shows its own error dialog with a distinct code; only the
                // general case below also writes to the log.
                FrmMessageBox.FrmErrorMessage.ShowUAErrorModal("BPC001");
                return false;
            }
            catch (System.IO.PathTooLongException)
            {
                FrmMessageBox.FrmErrorMessage.ShowPathTooLongModal("BPC002");
                return false;
            }
            catch (Exception ex)
            {
                FrmMessageBox.FrmErrorMessage.ShowOtherCreatePathErrorModal("BPC003");

                LogHelper.WriteLog("引用上次报价出错：" + ex);
                return false;
            }
        }
        #endregion
    }
}
