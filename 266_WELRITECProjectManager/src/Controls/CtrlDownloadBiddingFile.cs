/*
 * Runs the download of a bidding file for one tender pack and shows its progress, speed and
 * remaining time. ExecDownLoad stores the tender and pack, resets the UI, creates the folder for
 * the tender and stage, then fetches a download interface from FrmMainControl on the UI thread and
 * starts it. Transfer callbacks are marshalled through Invoke to update the progress bar and
 * labels. On success the saved archive is extracted beside itself, the user is told,
 * OnDownloadComplete is raised, and the server time is appended to a timestamp file on another
 * thread. On failure the user may be asked to retry, DeleRedownloadEvent(true) follows a Yes, and
 * OnCloseDownload is raised; cancelling unhooks the callbacks, stops the transfer and raises
 * OnCloseDownload too.
 */
using Comm.Library;
using Comm.Library.FileTransferV3;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.Controls
{
    public class CtrlDownloadBiddingFile : UserControl
    {
        #region 变量

        /// <summary>
        /// Set by ExecDownLoad before any other method reads it.
        /// </summary>
        private TenderProjectPacks _tenderProjectPacks;
        /// <summary>
        /// 当前操作的子包
        /// </summary>
        private PackInfo _packInfo;

        /// <summary>
        /// Replaced on each DoDownLoad call; its SaveFileName is the archive that UnZipBiz extracts
        /// and whose folder receives the timestamp file.
        /// </summary>
        private IDownloadFile _downloadFile;
        /// <summary>
        /// Subscribers are only ever passed true, and only after the user answers Yes to a retry
        /// prompt.
        /// </summary>
        public delegate void DeleRedownload(bool isRedownload);
        public event DeleRedownload DeleRedownloadEvent;
        /// <summary>
        /// Written into lblSpeed every time the UI is reset; the constructor swaps in the localized
        /// text before the first reset.
        /// </summary>
        string downstr = "准备下载...";
        /// <summary>
        /// 标段阶段类型，为00代表资审阶段，01代表投标阶段
        /// </summary>
        public string StageType { get; set; }
        #endregion
        /// <summary>
        /// 关闭下载
        /// </summary>
        public EventHandler OnCloseDownload;

        /// <summary>
        /// 下载完毕
        /// </summary>
        public EventHandler OnDownloadComplete;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblCancel;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlDownloadBiddingFile()
        {
            InitializeComponent();
            // Each lookup passes a default, and that default is the text shown when the key has no
            // translation.
            downstr = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblSpeed", "准备下载...");
            this.lblCancel.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlDownloadBiddingFile_lblCancel", "取消");
            InitUIStatus();
        }
        #region 相关方法
        /// <summary>
        /// 初始化界面状态
        /// </summary>
        private void InitUIStatus()
        {
            // Both branches do the same reset; the check lets threads other than the UI thread
            // call this method too.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.progressBar.Value = 0;
                    this.lblSpeed.Text = downstr;
                    this.lblRemainingTime.Text = "";
                    // DoEvents pumps pending messages so the cleared bar and labels are painted
                    // before the download work starts.
                    System.Windows.Forms.Application.DoEvents();
                }));
            }
            else
            {

                this.progressBar.Value = 0;
                this.lblSpeed.Text = downstr;
                this.lblRemainingTime.Text = "";
                System.Windows.Forms.Application.DoEvents();
            }
        }
        /// <summary>
        /// 下载任务完成
        /// </summary>
        public void DoDownloadComplete()
        {
            // Listeners run before the reset, so they still see the final progress values.
            if (this.OnDownloadComplete != null) this.OnDownloadComplete(this, new EventArgs());
            InitUIStatus();
        }
        /// <summary>
        /// 执行下载
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <param name="packInfo"></param>
        public void ExecDownLoad(TenderProjectPacks tenderProjectPacks, PackInfo packInfo)
        {
            this._tenderProjectPacks = tenderProjectPacks;
            this._packInfo = packInfo;
            InitUIStatus();
            CreatePath(_tenderProjectPacks);
            // Called from the UI thread, Invoke runs DoDownLoad synchronously; the control's
            // window handle is passed to the interface factory.
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                DoDownLoad(this.Handle);
            }));
        }
        /// <summary>
        /// 创建个人下载路径
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        private void CreatePath(TenderProjectPacks tenderProjectPacks)
        {
            string path = "";
            if (!tenderProjectPacks.HasPack)
            {
                foreach (PackInfo packInfo in tenderProjectPacks.PackInfoList)
                {
                    path = tenderProjectPacks.TenderIdOrNo + @"\" + this.StageType + @"\" + packInfo.PackCodeWithOutSpecialCharacters;
                }

            }
            else
            {
                path = tenderProjectPacks.TenderIdOrNo + @"\" + this.StageType;
            }
            // Only the folder "<TenderIdOrNo>\<StageType>" is created, for example "T01\00".
            FrmMainControl.FrmMainControlManager().CreateBizPath(tenderProjectPacks.TenderIdOrNo + @"\" + this.StageType); //创建个人下载文件夹
        }
        /// <summary>
        /// 执行标书下载方法
        /// </summary>
        /// <param name="ptr"></param>
        private void DoDownLoad(IntPtr ptr)
        {
            _downloadFile = FrmMainControl.FrmMainControlManager().GetBiddingFileDownloadIntf(ptr, _tenderProjectPacks, _packInfo, this.StageType);
            if (_downloadFile == null)
            {
                // A null interface is handled like a user cancel, so OnCloseDownload is still
                // raised.
                this.DoCancel();
            }
            else
            {
                // Removing each handler before adding it keeps every handler attached once, even
                // if the factory returns an interface already hooked by an earlier call.
                _downloadFile.ProgressChanged -= this.downloadBiddingFile_FileProgress;
                _downloadFile.FileTranOver -= this.downloadBiddingFile_FileTranOver;
                _downloadFile.FileTransferException -= this.downloadBiddingFile_FileTransferException;
                _downloadFile.OnTimeChanged -= this.downloadBiddingFile_OnTimeChanged;

                _downloadFile.ProgressChanged += this.downloadBiddingFile_FileProgress;
                _downloadFile.FileTranOver += this.downloadBiddingFile_FileTranOver;
                _downloadFile.FileTransferException += this.downloadBiddingFile_FileTransferException;
                _downloadFile.OnTimeChanged += this.downloadBiddingFile_OnTimeChanged;
                _downloadFile.DownFile();
            }
        }

        /// <summary>
        /// 执行取消操作
        /// </summary>
        private void DoCancel()
        {
            // Handlers are removed before Stop so that no progress, completion or exception
            // callback reaches this control after a cancel.
            if (_downloadFile != null)
            {
                _downloadFile.ProgressChanged -= this.downloadBiddingFile_FileProgress;
                _downloadFile.FileTranOver -= this.downloadBiddingFile_FileTranOver;
                _downloadFile.FileTransferException -= this.downloadBiddingFile_FileTransferException;
                _downloadFile.OnTimeChanged -= this.downloadBiddingFile_OnTimeChanged;
                _downloadFile.Stop();
            }
            this.DoCloseDownload();
        }
        /// <summary>
        /// 关闭任务下载
        /// </summary>
        public void DoCloseDownload()
        {
            if (OnCloseDownload != null) OnCloseDownload(this, new EventArgs());
            // The UI is reset after listeners run, so it is ready for the next ExecDownLoad.
            InitUIStatus();
        }
        /// <summary>
        /// 解压文件的方法
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <param name="packInfo"></param>
        private void UnZipBiz(TenderProjectPacks tenderProjectPacks, PackInfo packInfo)
        {
            // Extracts into the archive's own folder and does nothing if the file is missing;
            // exceptions propagate to the caller, where the completion handler catches them.
            string _FileName = _downloadFile.SaveFileName;
            if (File.Exists(_FileName))
            {
                //解压文件
                string directory = Path.GetDirectoryName(_FileName) + "\\";
                UnZipFile unZipFile = new UnZipFile();
                unZipFile.UnZip(new string[] { _FileName, directory });
            }
        }

        /// <summary>
        /// 下载失败时事件触发调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void downloadBiddingFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            string fail = "下载失败！";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDownloadBiddingFile_downloadFailed", ref fail);
            // A checksum failure gets a Yes/No prompt that blames the network.
            if (!string.IsNullOrEmpty(exception.Message) && exception.Message.Contains("MD5校验失败"))
            {
                // A retry is requested only when the dialog returns Yes (是).
                DialogResult dialogResult = FrmMessage.Show(fail + "\r\n网络不稳定,是否重新下载？", FrmMessageType.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    if (DeleRedownloadEvent != null)
                    {
                        DeleRedownloadEvent(true);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(exception.Message) && exception.Message.Contains("文件未找到") || exception.Message.Contains("没有从服务器获取文件MD5值"))
                {
                    // Messages about a missing file or a missing server MD5 value get a plain
                    // notice with no retry offer.
                    DialogResult messageBox = FrmMessage.ShowModal(fail + "\r\n未找到文件，请稍后重试！");
                }
                else
                {
                    // Every other error shows its own message and offers a retry.
                    DialogResult dialogResult = FrmMessage.Show(fail + "\r\n" + exception.Message + "\r\n是否重新下载？", FrmMessageType.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        if (DeleRedownloadEvent != null)
                        {
                            DeleRedownloadEvent(true);
                        }
                    }
                }
            }
            // In every branch the error is logged, the transfer is told to abort and
            // OnCloseDownload is raised; a retry request is raised before that close event.
            Comm.Library.LogHelper.WriteLog(exception.Message, exception);
            abort = true;
            this.DoCloseDownload();
        }

        /// <summary>
        /// 下载完成后事件触发调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void downloadBiddingFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                try
                {
                    // If extraction fails, the error is logged and reported, but the completion
                    // message and OnDownloadComplete still follow.
                    UnZipBiz(this._tenderProjectPacks, this._packInfo);//解压文件
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog("异常", ex);
                    string zwMsg = "解压文件失败，请确认文件是否未损坏！";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDownloadBiddingFile_UnpackFailure", ref zwMsg);
                    FrmMessage.Show(zwMsg);
                }
                string msg = "下载完毕！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlDownloadBiddingFile_downloadComplete", ref msg);
                FrmMessage.Show(msg);
                this.DoDownloadComplete();

                QueryServerTimeHelper.ExchangeTime(false);
                DateTime dtNow = FrmMainControl.FrmMainControlManager().GetServerTime();
                Thread t;
                // The timestamp is written on a separate thread so that file I/O does not hold the
                // UI thread; any exception there is logged only.
                t = new Thread(() => { try { WriteDownLoadFileTime(); } catch (Exception ex) { Comm.Library.LogHelper.WriteLog("异常", ex); } });
                t.Start();
            }));
        }

        /// <summary>
        /// 记录下载文件时间戳
        /// </summary>
        private void WriteDownLoadFileTime()
        {
            // The file goes beside the downloaded archive: stage "00" writes
            // preBiddingFileDownLoadTime.txt and any other stage writes
            // biddingFileDownLoadTime.txt, one 24-hour "yyyy-MM-dd HH:mm:ss" line per completed
            // download.
            DateTime dtNow = FrmMainControl.FrmMainControlManager().GetServerTime();
            string saveFileName = System.IO.Path.GetDirectoryName(this._downloadFile.SaveFileName);
            string realFileName = saveFileName + "\\biddingFileDownLoadTime.txt";            
            if(this.StageType == "00")
            {
                realFileName = saveFileName + "\\preBiddingFileDownLoadTime.txt";
            }
            //如果文件不存在则直接写入
            if (!File.Exists(realFileName))
            {
                string[] dataArray = new string[] { dtNow.ToString("yyyy-MM-dd HH:mm:ss") };
                File.WriteAllLines(realFileName, dataArray, Encoding.UTF8);
            }
            else  //文件已存在则追加写入
            {
                using (StreamWriter sw = new StreamWriter(realFileName, true))
                {
                    sw.WriteLine(dtNow.ToString("yyyy-MM-dd HH:mm:ss"));
                    sw.Close();
                }
            }

        }
        /// <summary>
        /// 下载进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void downloadBiddingFile_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                // Maximum is set before Value so Value stays in range while transBytes is not
                // above totalBytes; for example, 524288 of 1048576 bytes fills half the bar. Sizes
                // above Int32.MaxValue make Convert.ToInt32 throw an OverflowException.
                progressBar.Maximum = Convert.ToInt32(totalBytes);
                progressBar.Value = Convert.ToInt32(transBytes);

            }));
        }

        /// <summary>
        /// 剩余时间等进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        private void downloadBiddingFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                // Formatting of remaining time and speed is left to CommonFunctions; this handler
                // only marshals the results onto the labels.
                lblRemainingTime.Text = CommonFunctions.GetRemainingTime(speed, totalBytes, transBytes);
                lblSpeed.Text = CommonFunctions.GetSpeed(speed);

            }));
        }

        #endregion
        #region 事件
        /// <summary>
        /// 单击执行取消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCancel_Click(object sender, EventArgs e)
        {
            // Same path as a null interface: unhook the callbacks, stop the transfer, then raise
            // OnCloseDownload.
            this.DoCancel();
        }
        #endregion
        #region 控件自带方法
        /// <summary>
        /// 公共方法重写
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件属性绑定
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblCancel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoSize = true;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.Location = new System.Drawing.Point(89, 24);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(65, 20);
            this.lblRemainingTime.TabIndex = 6;
            this.lblRemainingTime.Text = "剩余时间";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.Location = new System.Drawing.Point(17, 23);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(65, 20);
            this.lblSpeed.TabIndex = 5;
            this.lblSpeed.Text = "下载速率";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(21, 11);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(268, 5);
            this.progressBar.TabIndex = 4;
            // 
            // lblCancel
            // 
            this.lblCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCancel.AutoSize = true;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancel.Location = new System.Drawing.Point(246, 23);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(37, 20);
            this.lblCancel.TabIndex = 7;
            this.lblCancel.Text = "取消";
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // CtrlDownloadBiddingFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblRemainingTime);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.progressBar);
            this.Name = "CtrlDownloadBiddingFile";
            this.Size = new System.Drawing.Size(309, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
