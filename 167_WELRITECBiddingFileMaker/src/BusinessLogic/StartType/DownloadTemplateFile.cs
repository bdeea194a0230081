/*
 * Downloads the tender's template package, unpacks it into the edit directory and then reports
 * completion through a static event. PreProducessData registers the caller's callback on
 * PreProducessDataDone and calls StartDownloadTemplate. That method names the target file from an
 * MD5 of the tender number, adds the access token to the URL and starts the transfer with its
 * handlers attached. When the transfer ends, fileDownload_FileTranOver unzips the file, reads
 * DocProps.xml to set the template flag, hides the progress bar and raises the event, while a
 * transfer error ends the process. The offline overloads only log, or call back at once.
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;
using Comm.Library.Security;
using Comm.Library.Zip;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingFileMaker.Views.Template;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.StartType
{
    /// <summary>
    /// 下载模板文件
    /// </summary>
    public class DownloadTemplateFile : TemplateFileSourceBase
    {
        /// <summary>
        /// Static, so it is shared by every instance; it becomes true once the transfer has started
        /// and is cleared by the error handler, by the completion handler and by a failed start.
        /// </summary>
        private static bool _isDownLoading;

        /// <summary>
        /// Holds the callbacks registered by PreProducessData and is raised with a null sender and
        /// null args from the completion handler's finally block.
        /// </summary>
        private static event EventHandler PreProducessDataDone;

        /// <summary>
        /// 开始下载模板文件
        /// </summary>
        public void StartDownloadTemplate()
        {
            // With a null or empty URL nothing happens: no progress bar, no flags, and
            // PreProducessDataDone is never raised, so the caller's callback does not run.
            if (!string.IsNullOrEmpty(downLoadUrl))
            {
                try
                {
                    FrmProcessBar.StartShow();
                    // The name is the 32-character MD5 of the tender number plus ".ezb", so one
                    // tender always maps to one file; UnZipBiz rebuilds the same path, so both
                    // must change together.
                    var fileName = Consts.EditPath + "\\" +
                         StringCryptography.StringTo32MD5(Consts.TenderNo)
                         + ".ezb";
                    // The token is joined with "&", which expects downLoadUrl to already contain a
                    // query string.
                    downLoadUrl = downLoadUrl + "&accessToken=" + Consts.AccessToken;
                    var fileDownload = FrmMainControl.Manager.GetDownloadBiddingFileInf(downLoadUrl, fileName);
                    // Each handler is removed before it is added, so a transfer object that the
                    // manager hands out again keeps exactly one subscription per handler; removing
                    // a handler that is not attached does nothing.
                    fileDownload.ProgressChanged -= fileDownload_FileProgress;
                    fileDownload.FileTranOver -= (fileDownload_FileTranOver);
                    fileDownload.FileTransferException -= (fileDownload_FileTransferException);
                    fileDownload.OnTimeChanged -= (fileDownload_OnTimeChanged);
                    fileDownload.ProgressChanged += fileDownload_FileProgress;
                    fileDownload.FileTranOver += (fileDownload_FileTranOver);
                    fileDownload.FileTransferException += (fileDownload_FileTransferException);
                    fileDownload.OnTimeChanged += (fileDownload_OnTimeChanged);
                    fileDownload.DownFile();
                    // These flags are set once DownFile returns without throwing, and the
                    // completion handler does not reset them when unzipping fails.
                    Consts.IsHadDownloadBiddingFile = true;
                    Consts.IsHadDownloadEvalFile = true;
                    Consts.IsHadDownloadPriceFile = true;
                    _isDownLoading = true;
                }
                catch (Exception ex)
                {
                    // Any exception while preparing or starting the transfer clears all three
                    // flags; the completion event is not raised on this path.
                    LogHelper.WriteLog("下载招标书失败,原因:", ex);
                    Consts.IsHadDownloadBiddingFile = false;
                    Consts.IsHadDownloadEvalFile = false;
                    Consts.IsHadDownloadPriceFile = false;
                    _isDownLoading = false;
                }
            }
        }

        /// <summary>
        /// 异常处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private static void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                _isDownLoading = false;
                // Setting abort through the ref parameter tells the transfer to stop; after the
                // message and a three-second pause the process exits with code 0, so the callback
                // never runs.
                abort = true;
                LogHelper.WriteLog("下载招标文件发生异常事件");
                FrmStartSplash.StopShow();
                FrmProcessBar.StopShow();
                FrmMessage.Show(exception.ToString());
                Thread.Sleep(3000);
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载招标文件发生异常事件时,处理失败,原因:", ex);
            }
        }

        /// <summary>
        /// 下载招标文件完成处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private static void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                // A failed unzip is caught and shown, but execution continues into the DocProps
                // step, and the finally block still raises the completion event.
                LogHelper.WriteLog(">>>当前进度：下载招标文件完成，开始解压招标文件");
                //下载完成, 解压文件

                UnZipBiz();
                LogHelper.WriteLog(">>>当前进度：解压招标文件完成");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("解压文件失败,原因:", ex);
                FrmMessage.Show("解压文件失败，请确认文件是否损坏！");
            }

            try
            {
                //判断是否为范本文件
                DocProps docProps = null;
                var docPropsPath = Path.Combine(Consts.EditPath, "DocProps.xml");
                // When DocProps.xml is absent from the unpacked package, IsTemplateDocument keeps
                // whatever value it had before.
                if (File.Exists(docPropsPath))
                {
                    docProps = XmlSerializerHelper
                        .DeserializerFromFile<DocProps>(docPropsPath);
                    // Only the exact lower-case string "true" sets the flag; "True" or an empty
                    // value gives false.
                    Consts.IsTemplateDocument = (docProps.IsTemplate == "true" ? true : false);
                }

                FrmMainControl.Manager.IsNeedToEdited = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:", ex);
                FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");

            }
            finally
            {
                // Runs whichever way the two try blocks end, so the progress bar is closed and the
                // callbacks fire even after an unzip or DocProps failure.
                _isDownLoading = false;
                FrmProcessBar.StopShow();
                if (PreProducessDataDone != null)
                {
                    PreProducessDataDone(null, null);
                }
            }
        }

        /// <summary>
        /// 下载时间变化处理
        /// </summary>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        private static void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes,
            double speed)
        {
        }

        /// <summary>
        /// 文件下载进度处理
        /// </summary>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private static void fileDownload_FileProgress(object sender, double totalBytes, double transBytes,
            double progressPercentage, double speed)
        {
            // The percentage is truncated, so 99.9 shows as 99; speed is divided by 1000 before
            // display, so 25600 shows as "25.6 kb/s".
            FrmProcessBar.UpdateProgressBarInfo((int)progressPercentage, "正在下载文件,速度：" + (speed / 1000).ToString() + " kb/s");
        }

        /// <summary>
        /// 解压招标书
        /// </summary>
        private static void UnZipBiz()
        {
            try
            {
                LogHelper.WriteLog(">>>当前进度：开始解压文件");
                var fileName = Consts.EditPath + "\\" + StringCryptography.StringTo32MD5(Consts.TenderNo) + ".ezb";
                // If the downloaded file is not there, nothing is extracted and no error is
                // raised.
                if (File.Exists(fileName))
                {
                    // The output folder is the archive's own directory with a trailing backslash,
                    // which is the edit path.
                    string outputPath = Path.GetDirectoryName(fileName) + "\\";
                    var unZipFile = new UnZipFile();
                    unZipFile.UnZip(new[] { fileName, outputPath });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("解压标书失败,原因:", ex);
                // Rethrown so that the caller's catch logs the failure again and shows the
                // corrupted-file message.
                throw;
            }
        }

        public override FrmFrame Start()
        {
            // Application.Run blocks until the main form closes; this source then returns null
            // rather than the form.
            Application.Run(InitMainForm());
            return null;
        }

        /// <summary>
        /// 获取分包信息
        /// </summary>
        /// <param name="startTypeOnline"></param>
        public override void GetPackList(StartTypeOnline startTypeOnline)
        {
            try
            {
                List<PackInfo> packInfos = new List<PackInfo>();
                // The empty list is replaced by the file result, which may be null; a null result
                // leaves Manager.PackList unchanged, and the loop below then runs over an empty
                // list.
                packInfos = FrmMainControl.Manager.GetPackListFromFile();
                if (packInfos != null)
                {
                    FrmMainControl.Manager.PackList = packInfos;
                    LogHelper.WriteLog(">>>当前进度：成功从平台获取分包信息");


                }


                //清除所以包评价因素信息
                FrmMainControl.Manager.ClearEvaluationFactors();
                // Clearing before the loop makes the per-pack evaluation and bid price entries
                // match only the packs just read.
                FrmMainControl.Manager.ClearBidPriceTableInfos();
                foreach (PackInfo pack in packInfos ?? new List<PackInfo>())
                {
                    FrmMainControl.Manager
                        .AddPackEvaluationFactors(pack.PackId, pack.PackCode, pack.PackName);
                    FrmMainControl.Manager
                        .AddPackBidPriceTableInfo(pack.PackId, pack.PackCode, pack.PackName);

                }
                //更改是否产生模板的标志
                FrmMainControl.Manager.IsNeedToEdited = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// 离线获取分包信息（离线调用接口不可使用）
        /// </summary>
        /// <param name="startTypeOffline"></param>
        public override void GetPackList(StartTypeOffline startTypeOffline)
        {
            LogHelper.WriteLog(">>>离线项目启动，不会调用此方法");
        }

        /// <summary>
        /// 数据预处理流程
        /// </summary>
        /// <param name="preProducessDataDone"></param>
        public override void PreProducessData(StartTypeOnline startType, EventHandler preProducessDataDone)
        {
            //注销原有的事件，加上新事件
            PreProducessDataDone -= preProducessDataDone;
            // Removing before adding keeps one subscription when the same delegate is passed
            // again; different delegates passed on later calls all stay attached, because the
            // event is static.
            PreProducessDataDone += preProducessDataDone;
            // The callback does not run here; it arrives later from fileDownload_FileTranOver, or
            // not at all if the transfer cannot start.
            StartDownloadTemplate();
        }

        /// <summary>
        /// 离线数据预处理流程
        /// </summary>
        /// <param name="preProducessDataDone"></param>
        public override void PreProducessData(StartTypeOffline startType, EventHandler preProducessDataDone)
        {
            LogHelper.WriteLog(">>>离线项目启动，不会调用此方法");
            if (preProducessDataDone != null)
            {
                // The callback is still invoked, so the caller's start-up sequence continues.
                preProducessDataDone(null, null);
            }
        }

        /// <summary>
        /// 生成相关文件
        /// </summary>
        public override void GenerateFileByStatus(StartTypeOnline startTypeOnline)
        {
            // Without packs, data items are added at project level; with packs, they are built
            // from Manager.PackList. Evaluation factors are then saved, and the bid price index is
            // updated last.
            if (!Consts.IsPack)
            {
                AddPrjPackDataItems();
            }
            else
            {
                CreatePackInfoDataItems(FrmMainControl.Manager.PackList);
            }

            FrmMainControl.Manager.SaveEvaluationFactors();
            //保存开标一览表索引信息
            UpdateBidPriceTableIndex();
        }

        /// <summary>
        /// 生成相关文件
        /// </summary>
        public override void GenerateFileByStatus(StartTypeOffline startTypeOffline)
        {
            LogHelper.WriteLog(">>>离线项目启动，不会调用此方法");
        }
    }
}
