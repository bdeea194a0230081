/*
 * Downloads a zipped bid file from a URL supplied by the bid service, extracts it into a
 * per-tender work folder and then shows the extracted files in a list control over the form's
 * content. The WorkState field drives the button: in UnDownLoad a click starts a background
 * download, in DownLoading a click cancels it, and later states ignore clicks. Transfer callbacks
 * arrive off the UI thread and push every control change through Invoke. Completion moves the
 * state to UnZiping, extraction runs on the thread that reported completion, and success ends in
 * Finish with the file list shown. Failures at the URL, transfer or extraction step return the
 * state to UnDownLoad and reset the button and progress panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WELRITEC.BaseModel.User;
using WELRITEC.BaseModel;
using WELRITEC.DeliveryBidService.Model;
using WELRITEC.BaseLibrary;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using System.Threading;
using WELRITEC.DeliveryBidService;

namespace WELRITEC.BidFileDecrypt
{
    public partial class FrmBidFileDecrypt : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// The strPath argument is replaced before it is stored, so the working root is always the
        /// application project data path plus the tender number. Setting the maximum and minimum
        /// size to the designer size keeps the form from being resized.
        /// </summary>
        public FrmBidFileDecrypt(UserInfo userInfo,DeliveryBidStartParaInfo deliveryBidStartParaInfo,BidRecordInfo bidRecordInfo,string strPath)
        {
            InitializeComponent();
            this.MaximumSize = this.MinimumSize = base.Size;
            lbSpeed.Text = "";
            strPath = BaseLibrary.Application.GetApplicationProjectDataPath() + "\\" + deliveryBidStartParaInfo.TenderNoNumber;
            this.userInfo = userInfo;
            this.deliveryBidStartParaInfo = deliveryBidStartParaInfo;
            this.bidRecordInfo = bidRecordInfo;
            this.strPath = strPath;
            
        }

        /// <summary>
        /// Folder under strPath that holds the downloaded zip and its extraction folder; each start
        /// deletes and recreates it.
        /// </summary>
        private const string _workFolder = "BidFileDecryptCheck";
        private const string _zipName = "BidFileData.zip";
        //下载状态
        private WorkState WorkState = WorkState.UnDownLoad;
        //解压完是否成功
        private Boolean isUnZipComplete = false;
        #region 变量

        UserInfo userInfo;
        DeliveryBidStartParaInfo deliveryBidStartParaInfo;
        BidRecordInfo bidRecordInfo;
        string strPath;
        /// <summary>
        /// Set on the download thread by GetDownloadFileInf and stopped from the UI thread on
        /// cancel or on closing.
        /// </summary>
        IDownloadFile iDownLoad;
        #endregion

        /// <summary>
        /// 展示投标文件列表
        /// </summary>
        private void ShowBidFileList()
        {
            UCBidFileList uc = new UCBidFileList();
            // The list is docked to fill panelContent and brought to the front, covering the
            // picture, button and progress panel.
            pnlTip.Visible = false;
            this.panelContent.Controls.Add(uc);
            uc.Dock = DockStyle.Fill;
            uc.BringToFront();
            // The extraction folder is the zip name without its extension, matching the target
            // UnCompress extracts into. The list's worker invokes on its handle, made by the add above.
            uc.LoadData(strPath + "\\" + _workFolder + "\\" + Path.GetFileNameWithoutExtension(_zipName));
            
        }
        
        #region 事件
        private void FrmBidFileDecrypt_Load(object sender, EventArgs e)
        {
            // Centering and alignment run on Load, after the designer layout has set the final
            // panel sizes.
            btnDownLoadHCenter();
            //显示标书的信息
            ShowBidMessage();
            //如果标包名不为空则，则底部靠近标包名居中排列 标段名，标包名，投标单位
            if (lbPackName.Text != "")
            {
                // ShowBidMessage must run first, because the pack name text it sets chooses
                // between the three-label and two-label layouts.
                AlignVCenter(panelTitle, new List<Control>() { lbTenderName, lbPackName, lbDeliveryerMan }, lbTenderName.Location.X);
            }
            else//如果标包名为空则，则底部靠近标包名居中排列 标段名，投标单位
            {
                AlignVCenter(panelTitle, new List<Control>() { lbTenderName, lbDeliveryerMan }, lbTenderName.Location.X);
            }
        }

        //下载逻辑
        private void DownLoad()
        {
            // The service call and transfer setup run off the UI thread so the form stays
            // responsive while the URL is fetched.
            Thread downLoadThread = new Thread(new ThreadStart(() =>
            {
                this.WorkState = WorkState.DownLoading;
                string msg="";
                //下载文件Url
                string strUrl = DeliveryBidService.BidServiceFactory.GetBidService().GetBidFileUrl(userInfo.LoginAccount, userInfo.LoginAccountPassword, userInfo.AccessToken, deliveryBidStartParaInfo.TenderNo,
                    deliveryBidStartParaInfo.PackCode, deliveryBidStartParaInfo.StageType, deliveryBidStartParaInfo.StageId, deliveryBidStartParaInfo.TenderNoNumber, deliveryBidStartParaInfo.DeliveryerOrgCode, ref msg);

                // A null or empty URL ends the attempt: the message is shown and the UI goes back
                // to its start state.
                if (string.IsNullOrEmpty(strUrl))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        FrmMessageBox.FrmMessage.ShowModal("投标文件的下载地址为空！");
                        this.WorkState = WorkState.UnDownLoad;
                        btnDownLoad.Text = "开始模拟";
                        panelProgress.Visible = false;
                    });
                    return;
                }

                // Handlers are attached before DownFile is called, so no progress or completion
                // event is raised before they are in place.
                iDownLoad = GetDownloadFileInf(strUrl, strPath + "\\" + _workFolder + "\\" + _zipName);

                iDownLoad.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(iDownLoad_ProgressChanged);
                iDownLoad.FileTranOver += new FileTranOver(iDownLoad_FileTranOver);
                iDownLoad.FileTransferException += new FileTransferException(iDownLoad_FileTransferException);
                iDownLoad.OnTimeChanged += FileDownload_OnTimeChanged;
                iDownLoad.DownFile();
            }));

            // A background thread does not keep the process alive once the form and main thread
            // have ended.
            downLoadThread.IsBackground = true;
            downLoadThread.Start();
           
        }
        //显示标书的信息
        private void ShowBidMessage()
        {
            // Fills the title labels and the delivery time. When FileSize is empty the size label
            // is cleared rather than showing a bare prefix.
            lbTenderName.Text = "[" + deliveryBidStartParaInfo.TenderNo + "]" + deliveryBidStartParaInfo.TenderName;
            lbPackName.Text = deliveryBidStartParaInfo.PackNameWithCode; ;
            lbDeliveryerMan.Text = "投标单位：" + deliveryBidStartParaInfo.DeliveryerMan;

            lbBidTime.Text = "您于" + bidRecordInfo.OprateTime + "投递了标书";
            if (string.IsNullOrEmpty(bidRecordInfo.FileSize))
            {
                lbBidFileSize.Text = "";
            }
            else
            {
                lbBidFileSize.Text = "文件的大小为:" + bidRecordInfo.FileSize;
            }
        }

        //下载成功
        void iDownLoad_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Runs on the transfer's thread. The state is set before extraction, so button clicks
            // are ignored until extraction ends.
            this.WorkState = WorkState.UnZiping;
            this.Invoke((MethodInvoker)delegate
            {
                // The bar is forced to its maximum because the last progress report may fall short
                // of 100.
                progressBar.Value = progressBar.Maximum;
                lbDownLoading.Text = "正在解压文件...";
                //解压隐藏两个Lable
                lbDownLoadSize.Visible = false;
                lbSpeed.Visible = false;
            });

            // Extraction runs synchronously on this same non-UI thread. Only its results are
            // marshalled to the UI.
            UnCompress();
        }

        /// <summary>
        /// The abort flag is left as the transfer passed it. Resetting the state lets the next
        /// click start a fresh download.
        /// </summary>
        void iDownLoad_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            this.Invoke((MethodInvoker)delegate
            {
                MessageBox.Show(exception.Message);
                LogHelper.WriteLog("下载文件失败", exception);
                btnDownLoad.Text = "开始模拟";
                this.WorkState = WorkState.UnDownLoad;
                panelProgress.Visible = false;
            });
        }
        //进度条
        void iDownLoad_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke((MethodInvoker)delegate
            {
                // Convert.ToInt32 rounds to the nearest integer, so 99.6 becomes 100. A value
                // outside the bar's 0 to 100 range would make the Value setter throw.
                progressBar.Value = Convert.ToInt32(progressPercentage);


                lbDownLoadSize.Text = "文件大小：" + CommonFunctions.GetFileSize(totalBytes);
            });
        }
        /// <summary>
        /// Speed arrives on its own timed event, separate from progress, and only updates the speed
        /// label.
        /// </summary>
        private void FileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            this.Invoke((MethodInvoker)delegate
            {
                lbSpeed.Text = "速率：" + CommonFunctions.GetSpeed(speed);
            });
        }

        //解压
        private void UnCompress()
        {
            // If the zip is absent nothing happens: the state stays UnZiping and the progress
            // panel stays visible.
            if (File.Exists(strPath + "\\" + _workFolder + "\\" + _zipName))
            {
                isUnZipComplete = false;
                UnZipFile unZip = new UnZipFile();
                // The literal folder name used in these paths equals _workFolder, so the target is
                // the work folder's BidFileData subfolder, with a trailing separator.
                if (!Directory.Exists(strPath + "\\" + _workFolder + "\\" + Path.GetFileNameWithoutExtension(_zipName)))
                {
                    Directory.CreateDirectory(strPath + "\\BidFileDecryptCheck\\" + Path.GetFileNameWithoutExtension(_zipName));
                }
                try
                {
                    unZip.UnZip(new string[] { strPath + "\\BidFileDecryptCheck\\" + _zipName,  strPath + "\\BidFileDecryptCheck\\" + Path.GetFileNameWithoutExtension(_zipName) + "\\" });

                    this.Invoke((MethodInvoker)delegate
                    {
                        // The flag and the Finish state are set on the UI thread just before the
                        // list replaces the content.
                        isUnZipComplete = true;
                        
                        this.WorkState = WorkState.Finish;
                        //显示解压后的投标文件
                        ShowBidFileList();
                    });
                }
                catch (Exception ex)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show("解压失败，请重新下载解压");
                        LogHelper.WriteLog("解压失败", ex);
                        panelProgress.Visible = false;
                        // These two labels were hidden when the download completed, so they are
                        // shown again for the next attempt.
                        lbDownLoadSize.Visible = true;
                        lbSpeed.Visible = true;
                        this.WorkState = WorkState.UnDownLoad;
                        btnDownLoad.Text = "开始模拟";
                    });
                }
            }
        }
        private void u_GetUnZipFileProgressEvent(int CurrentUnZipFileLength, long length)
        {
        }
        //下载功能类
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
             // Both transfer settings are read again on each download, so configuration changes
             // apply to the next attempt.
             int maxTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int transferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            iDownLoad = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxTransferThreadCount, transferExceptionRetryTimes);
            return iDownLoad;
        }
        //将控件在父控件中按相同间距垂直排列
        private void AlignVCenter(Control parentControl, List<Control> conList, int x)
        {
            // Spreads the controls evenly in the parent. For a 130-pixel-high title with heights
            // 21, 19 and 19, the total is 59 and the gap is (130-59)/4 = 17 with integer division.
            // The tops are then 17, 55 and 91.
            int totalHeight = 0;
            foreach (Control con in conList)
            {
                totalHeight += con.Height;
            }
            int space = (parentControl.Height - totalHeight) / (conList.Count + 1);
            int usedHeight = 0;
            for (int index = 0; index < conList.Count; index++)
            {
                conList[index].Location = new Point(x, (index + 1) * space + usedHeight);
                usedHeight += conList[index].Height;
            }
        }
        /// <summary>
        /// Only an active transfer is stopped. An extraction already running is left to finish on
        /// its own thread.
        /// </summary>
        private void FrmBidFileDecrypt_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.WorkState == WorkState.DownLoading && iDownLoad != null)
            {
                iDownLoad.Stop();
            }
        }

        //删除文件夹
        private void DeleteFolder(string dir)
        {
                // Deletes the folder recursively, depth first. Read-only files are reset to Normal
                // first, because File.Delete refuses read-only files. Directory.Delete without
                // recursion needs an empty folder, which the loop ensures. Errors propagate to the
                // caller.
                foreach (string d in Directory.GetFileSystemEntries(dir))
                {
                    if (File.Exists(d))
                    {
                        FileInfo fi = new FileInfo(d);
                        if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                            fi.Attributes = FileAttributes.Normal;
                        File.Delete(d);//直接删除其中的文件  
                    }
                    else
                        DeleteFolder(d);        //递归删除子文件夹 
                }
                Directory.Delete(dir);

        }
        #endregion

        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            switch (this.WorkState)
            {
                case WorkState.UnDownLoad:
                    
                    ((Button)sender).Text = "取消";
                    // The progress panel is placed just right of the picture, aligned with its top
                    // edge.
                    panelProgress.Location = new Point(pictureBox.Location.X + pictureBox.Width, pictureBox.Location.Y);
                    panelProgress.Visible = true;
                    progressBar.Maximum = 100;
                    progressBar.Value = 0;
                    DirectoryInfo direct = new DirectoryInfo(strPath + "\\BidFileDecryptCheck");
                    //如果是首次，删除解压目录
                    if (Directory.Exists(strPath + "\\" + _workFolder))
                    {
                        // A failed delete is only logged, and CreateDirectory still succeeds when
                        // the folder already exists.
                        try
                        {
                            DeleteFolder(strPath + "\\" + _workFolder);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("删除工作目录失败", ex);
                        }
                    }
                    Directory.CreateDirectory(strPath + "\\" + _workFolder);
                    DownLoad();

                    break;
                case WorkState.DownLoading:
                   
                    // Cancel stops the transfer and at once returns the UI to its start state.
                    if (iDownLoad != null)
                    {
                        iDownLoad.Stop();
                    }


                    this.WorkState = WorkState.UnDownLoad;

                    progressBar.Value = 0;
                    panelProgress.Visible = false;
                    ((Button)sender).Text = "开始模拟";

                    break;
                // Clicks during extraction and after completion do nothing.
                case WorkState.UnZiping:
                    break;
                case WorkState.Finish:
                    break;
            }
        }
        //该方法用来该按钮居中
        private void btnDownLoadHCenter()
        {
            // Centers the button horizontally in panelContent: with widths of 798 and 118, x =
            // 340.
            btnDownLoad.Location = new Point((panelContent.Width - btnDownLoad.Width) / 2, btnDownLoad.Location.Y);
        }

    }
}
