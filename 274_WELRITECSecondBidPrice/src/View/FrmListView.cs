/*
 * Shows the second-round bid price items for one tender, pack and stage, lets the user filter them
 * by offer state, and downloads an item's attachment template into a folder the user picks.
 * Loading the form and each filter menu click start a new thread that runs LoadSecondPriceItemList
 * under loadLock. That method fetches the list through frmControl, filters it by labState.Tag, and
 * rebuilds panelList through Invoke. Each row control raises edit and download events. Edits are
 * forwarded to EventEditPrice subscribers. Downloads go through a file transfer object whose
 * callbacks update the progress bar and labels by marshalling onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Controls;
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.SecondBidPriceService.Model;
using WELRITEC.SecondBidPrice.Controls;
using WELRITEC.SecondBidPrice.Properties;

namespace WELRITEC.SecondBidPrice.View
{
    public partial class FrmListView : Form
    {
        /// <summary>
        /// Supplies the item list through GetUserSecondBidPriceList.
        /// </summary>
        private FrmControl frmControl = new FrmControl();

        public delegate void EditPriceEvent(SecondBidPriceItem secondBidPriceItem);

        /// <summary>
        /// Raised by ucItem_EventEditPrice with the item a row control asked to edit.
        /// </summary>
        public event EditPriceEvent EventEditPrice;

        public delegate void DownLoadSecondBidPriceTempAttEvent(AttachmentFile attFile);

        public event DownLoadSecondBidPriceTempAttEvent EventDownLoadTemp;


        /// <summary>
        /// These five query keys are set once in the constructor and passed unchanged to every list
        /// fetch.
        /// </summary>
        string TenderNoNumber = "";
        string TenderNo = "";
        string PackCode = "";
        string StageType = "";
        string StageId = "";

        /// <summary>
        /// Holds the most recent transfer; each DownLoadFile call replaces it, and the exception
        /// handler calls Stop on it.
        /// </summary>
        IDownloadFile _downloadFile;

        /// <summary>
        /// Lets only one load run at a time, so a reload's clear and re-add steps cannot interleave
        /// with another's.
        /// </summary>
        private readonly object loadLock = new object();

        public FrmListView(string tenderNoNumber, string tenderNo, string packCode, string stageType, string stageId)
        {
            InitializeComponent();
            this.TenderNoNumber = tenderNoNumber;
            this.TenderNo = tenderNo;
            this.PackCode = packCode;
            this.StageType = stageType;
            this.StageId = stageId;
        }

        /// <summary>
        /// 加载列表数据
        /// </summary>
        public void LoadSecondPriceItemList()
        {
            // A second filter click made during a load waits here, then reloads using whatever Tag
            // is current when it gets the lock.
            Monitor.Enter(loadLock);
            try
            {
                // This method runs on a worker thread, so every control access is sent to the UI
                // thread through Invoke.
                this.Invoke(new MethodInvoker(() =>
                {
                    picLoading.Top = this.Height / 2;
                    picLoading.Left = this.Width / 2;
                    picLoading.Visible = true;
                }));
                string strError = "";
                // The fetch itself runs outside Invoke, so the window keeps responding while it
                // waits; a null result is treated as failure.
                List<SecondBidPriceItem> secondBidPriceList = frmControl.GetUserSecondBidPriceList(TenderNoNumber, TenderNo, PackCode, StageType, StageId, ref strError);
                if (secondBidPriceList != null)
                {
                    // Tag "02" means all items; the menu handlers set "00" or "01", and only items
                    // whose OfferState equals that tag are kept. For example, Tag "01" keeps only
                    // items with OfferState "01".
                    if (labState.Tag.ToString() != "02")
                    {
                        secondBidPriceList = secondBidPriceList.FindAll(o => o.OfferState == labState.Tag.ToString());
                    }
                    if (secondBidPriceList != null)
                    {
                        this.Invoke(new MethodInvoker(() =>
                            {
                                // The count shown is taken after filtering.
                                labCount.Text = secondBidPriceList.Count.ToString();
                                // Walks backwards because disposing a child removes it from the
                                // collection, so descending indices stay valid as the collection
                                // shrinks.
                                for (int i = panelList.Controls.Count - 1; i >= 0; i--)
                                {
                                    panelList.Controls[i].Dispose();
                                }
                                panelList.Controls.Clear();
                            }));
                        foreach (var item in secondBidPriceList)
                        {
                            // Each row is created on the UI thread in its own Invoke call. Its
                            // handlers are attached before InitData fills it.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                UCSecondPriceItem ucItem = new UCSecondPriceItem();
                                ucItem.Dock = DockStyle.Top;
                                ucItem.EventEditPrice += new UCSecondPriceItem.EditPriceEvent(ucItem_EventEditPrice);
                                ucItem.EventDownLoadTemp += new UCSecondPriceItem.DownLoadSecondBidPriceTempAttEvent(ucItem_EventDownLoadTemp);
                                panelList.Controls.Add(ucItem);
                                ucItem.InitData(item);
                            }));
                        }
                    }
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Shown only when the fetch returns null.
                        FrmMessage.Show("获取多轮报价失败");
                    }));
                }
            }
            catch (Exception ex)
            {
                // The form may have closed while the worker was fetching, so the catch and finally
                // blocks use InvokeIfAlive instead of a plain Invoke.
                InvokeIfAlive(new MethodInvoker(() =>
                {
                    FrmMessage.Show("获取多轮报价异常" + ex.Message);
                    LogHelper.WriteLog("加载多轮报价异常:" + ex.Message);
                }));
            }
            finally
            {
                InvokeIfAlive(new MethodInvoker(() =>
                {
                    picLoading.Visible = false;
                }));
                // Released in finally so that a failed load does not block later ones.
                // Monitor.Exit is called on the same thread that called Enter, as the lock
                // requires.
                Monitor.Exit(loadLock);
            }
        }

        /// <summary>
        /// Runs the action on the UI thread only while the form is undisposed and has a handle. It
        /// swallows the disposed and invalid-operation exceptions that occur if the form closes
        /// between that check and the Invoke.
        /// </summary>
        private void InvokeIfAlive(MethodInvoker action)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(action);
                }
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// 下载附件模板
        /// </summary>
        /// <param name="attFile"></param>
        private void ucItem_EventDownLoadTemp(AttachmentFile attFile)
        {
            // A null attachment or an empty URL is ignored without a message. Cancelling the
            // folder dialog also does nothing.
            if (attFile != null)
            {
                if (!string.IsNullOrEmpty(attFile.DownloadUrl))
                {
                    FolderBrowserDialog openFolderDialog = new FolderBrowserDialog();
                    openFolderDialog.Description = "请选择标书库导出目录";
                    if (openFolderDialog.ShowDialog() == DialogResult.OK)
                    {
                        DownLoadFile(attFile, openFolderDialog.SelectedPath);
                    }
                }
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmListView_Load(object sender, EventArgs e)
        {
            // The first load runs off the UI thread so the form can appear before the fetch
            // finishes.
            System.Threading.Thread thread = new Thread(this.LoadSecondPriceItemList);
            thread.Start();
        }

        /// <summary>
        /// 编辑价格
        /// </summary>
        /// <param name="secondBidPriceItem"></param>
        public void ucItem_EventEditPrice(SecondBidPriceItem secondBidPriceItem)
        {
            // With no subscribers, the edit request is dropped.
            if (EventEditPrice != null)
            {
                EventEditPrice(secondBidPriceItem);
            }
        }

        /// <summary>
        /// 弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labState_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsState);
        }

        /// <summary>
        /// 未报价状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspWBJ_Click(object sender, EventArgs e)
        {
            // The Tag is set before the thread starts, so the worker reads the new filter.
            labState.Text = "未报价";
            labState.Tag = "00";
            Thread thread = new Thread(this.LoadSecondPriceItemList);
            thread.Start();
        }

        /// <summary>
        /// 已报价状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspYBH_Click(object sender, EventArgs e)
        {
            labState.Text = "已报价";
            labState.Tag = "01";
            Thread thread = new Thread(this.LoadSecondPriceItemList);
            thread.Start();
        }

        private void tsmALL_Click(object sender, EventArgs e)
        {
            labState.Text = "全部";
            labState.Tag = "02";
            Thread thread = new Thread(this.LoadSecondPriceItemList);
            thread.Start();
        }

        /// <summary>
        /// Builds the local folder
        /// root\TenderNoNumber\StageType\[PackCode\]StageIds\SecondBidPrice\OfferTimes\ and creates
        /// it if it is missing. For example, with IsHasPack "01":
        /// root\T1\S\P1\ID\SecondBidPrice\2\. Without "01" the pack segment is left out. Returns ""
        /// if creating the folder fails.
        /// </summary>
        public string GetEditPath(SecondBidPriceItem secondBidPriceItem)
        { 
            string editPath = this.GetLocalProjectPath();
            editPath += secondBidPriceItem.TenderNoNumber + Path.DirectorySeparatorChar
                + secondBidPriceItem.StageType + Path.DirectorySeparatorChar;
            if (secondBidPriceItem.IsHasPack == "01")
            {
                editPath += secondBidPriceItem.PackCodeWithOutSpecialCharacters + Path.DirectorySeparatorChar 
                    + secondBidPriceItem.StageIds + Path.DirectorySeparatorChar;
            }
            else
            {
                editPath += secondBidPriceItem.StageIds + Path.DirectorySeparatorChar;
            }
            editPath += "SecondBidPrice" + Path.DirectorySeparatorChar
                   + secondBidPriceItem.OfferTimes + Path.DirectorySeparatorChar;

            if (!System.IO.Directory.Exists(editPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(editPath);
                    return editPath;
                }
                catch 
                {
                    Comm.Library.LogHelper.WriteLog("创建二次报价编辑路径失败");
                    return "";
                }
            }
            else
            {
                return editPath;
            }
        }

        public string GetLocalProjectPath()
        {
            string projectPath = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath();
            // The trailing separator lets callers append segments by plain concatenation. A
            // failure to create the directory here is not caught in this method.
            projectPath = projectPath + Path.DirectorySeparatorChar;
            if (!System.IO.Directory.Exists(projectPath))
                System.IO.Directory.CreateDirectory(projectPath);
            return projectPath;
        }

        /// <summary>
        /// 开始下载
        /// </summary>
        private void DownLoadFile(AttachmentFile attFile, string savePath)
        {
            int fileTransferMaxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int fileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            // Keeps the remote address, then overwrites DownloadUrl with the local target path.
            // The target file name is a GUID in "N" form (32 hex digits) plus FileSuffix, so
            // repeated downloads do not collide.
            string fileFullname = attFile.DownloadUrl;
            attFile.DownloadUrl = Path.Combine(savePath, System.Guid.NewGuid().ToString("N")+ attFile.FileSuffix);
            _downloadFile = FileTransferFactory.GetDownloadFileIntf(attFile.DownloadUrl, fileFullname, fileTransferMaxThreadCount, fileTransferExceptionRetryTimes);

            // Removing each handler before adding it means it is attached at most once, even if
            // the factory returns an instance that already has it. Removing an unattached handler
            // has no effect.
            _downloadFile.ProgressChanged -= new ProgressChangedEventHandler(downloadBiddingFile_FileProgress);
            _downloadFile.FileTranOver -= new FileTranOver(downloadBiddingFile_FileTranOver);
            _downloadFile.FileTransferException -= new FileTransferException(downloadBiddingFile_FileTransferException);
            _downloadFile.OnTimeChanged -= new OnTimeChangedEventHandler(downloadBiddingFile_OnTimeChanged);

            _downloadFile.ProgressChanged += new ProgressChangedEventHandler(downloadBiddingFile_FileProgress);
            _downloadFile.FileTranOver += new FileTranOver(downloadBiddingFile_FileTranOver);
            _downloadFile.FileTransferException += new FileTransferException(downloadBiddingFile_FileTransferException);
            _downloadFile.OnTimeChanged += new OnTimeChangedEventHandler(downloadBiddingFile_OnTimeChanged);
            // The callbacks below wrap all their UI work in Invoke, so they can be raised from a
            // thread other than the UI thread.
            _downloadFile.DownFile();
        }

        /// <summary>
        /// 文件传输进度变化
        /// </summary>
        /// <param name="totalBytes">文件大小</param>
        /// <param name="transBytes">已经传输大小</param>
        /// <param name="progressPercentage">完成百分比</param>
        void downloadBiddingFile_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Maximum is set before Value so the value stays within range. Both are rounded to
                // int; for example, 2048.0 total and 1024.0 transferred bytes give 2048 and 1024,
                // a half-full bar.
                progressBar.Maximum = Convert.ToInt32(totalBytes);
                progressBar.Value = Convert.ToInt32(transBytes);
            }));
        }

        /// <summary>
        /// 时间(秒)发生变化
        /// </summary>
        /// <param name="totalBytes">文件大小</param>
        /// <param name="transBytes">已经传输大小</param>
        void downloadBiddingFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Formatting is left to CommonFunctions. The designer hides both labels, and they
                // become visible on the first time tick.
                lblRemainingTime.Text = CommonFunctions.GetRemainingTime(speed, totalBytes, transBytes);
                lblSpeed.Text = CommonFunctions.GetSpeed(speed);

                lblRemainingTime.Visible = true;
                lblSpeed.Visible = true;
            }));
        }

        void downloadBiddingFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Stops the transfer and then shows a message. A message containing the MD5 text is
            // replaced by a generic failure text; any other message is shown as it is. The abort
            // flag is left unchanged.
            this.Invoke(new MethodInvoker(() =>
            {
                LogHelper.WriteLog("下载多轮报价附件模板异常：", exception);
                _downloadFile.Stop();
                string errorMessage = "";
                if (exception.Message.Contains("没有从服务器获取文件MD5值"))
                {
                    errorMessage = "下载多轮报价附件模板失败";
                }
                else
                {
                    errorMessage = exception.Message;
                }
                LogHelper.WriteLog("多轮报价模板下载失败", exception);
                FrmMessage.Show(errorMessage, FrmMessageType.OKCancel);
            }));
        }

        void downloadBiddingFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // The success message names the file reported by the transfer callback.
                FrmMessage.Show("下载附件" + fileName + "成功", FrmMessageType.OKCancel);
            }));
        }
    }
}
