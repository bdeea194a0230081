/*
 * Shows a paged list of qualification records fetched from a service, lets the user tick rows, and
 * on confirm appends the ticked rows not already in OperationData.QuaXJSList to that list after
 * copying or downloading each row's scan attachments into a local "files" folder. Page loading
 * runs on worker threads in LoadIni, which passes UI work through Invoke. Referencing walks
 * tempList one item at a time in RefrenceList and each item's attachments in DownLoadFile. A
 * library file is copied at once, while a remote file is downloaded and its completion event calls
 * DownLoadFile again. When the item counter passes the end, RefrenceComplete writes
 * QualificationXJS.xml and closes with Yes; tempList, refrenCount, nextId, Atta and _downloadFile
 * carry the state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.Bid.Struct.Operation;
using ObjectListViewEx;
using Comm.Library.FileTransfer;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;



namespace WELRITEC.Bid.Struct.View
{
    public partial class QuaXJSRefrenceFrm : Form
    {
        /// <summary>
        /// ReleaseCapture followed by SendMessage lets the borderless form be dragged by its
        /// coloured header panel.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// SC_MOVE + HTCAPTION is sent as 0xF010 + 0x0002 = 0xF012 with WM_SYSCOMMAND, so Windows
        /// starts a move as if the caption were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Holds the download in progress so that RefrenceComplete and the exception handler can
        /// stop it; a new one is created for each remote attachment.
        /// </summary>
        private IDownloadFile _downloadFile;
        /// <summary>
        /// The ticked rows whose Id is not yet in QuaXJSList; built by add_Click and read by index
        /// in RefrenceList.
        /// </summary>
        List<Qualification> tempList;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="workPath"></param>
        public QuaXJSRefrenceFrm(string workPath)
        {
            InitializeComponent();
            // The loading overlay stays hidden until a reference run starts.
            panelLoading.Visible = false;
            SetSearchFunction();
            // QuaXJSref is reset for each new dialog, so the "shown" count in the title starts
            // from zero.
            OperationData.QuaXJSref = new List<Qualification>();
        }

        #region

        /// <summary>
        /// 设置引用和微服务搜索方式
        /// </summary>
        private void SetSearchFunction()
        {
            // With the search panel hidden, LoadIni still reads SearchText.Text, which is then the
            // empty designer value.
            if (!OperationData.isRefrenceForService)
                searchPanel.Visible = false;
        }
        #endregion


        #region 加载数据
        /// <summary>
        /// 加载新技术资质文件
        /// </summary>
        private void LoadIni()
        {
            // The keyword is read inside the Invoke below, because LoadIni runs on a worker thread
            // and must not touch controls directly.
            string strSearch = "";
            try
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SwitchDisabledControl(2);
                    strSearch = SearchText.Text;
                    panelInit.Visible = true;
                }));
                // The page number is raised before the request. After a reset to 0 the first call
                // fetches page 1, and each later call fetches the next page of pageSize (15) rows.
                page++;
                string countS = "";
                string errstr = "";
                List<Qualification> list = OperationData.LoadQualificationForService(strSearch, pageSize, page.ToString(),
                    ChapterTypeConsts.quaTypeChangeToServiceDic["EQ_Qualification_XJS"], ref  countS, ref errstr);

                this.Invoke(new MethodInvoker(delegate
                {
                    // Rows are appended rather than replaced, so repeated calls build up the list
                    // page by page.
                    if (list != null)
                    {
                        objectListView1.AddObjects(list);
                    }
                    // countS carries the server's total as text. A non-numeric value makes
                    // Convert.ToInt32 throw, and the catch below shows that error.
                    refCount =Convert.ToInt32(countS);
                    SetTitleCount(refCount.ToString());

                }));
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(ex.Message, "错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                // The finally block runs on success and on failure alike, so the controls are
                // always enabled again and the "loading" panel hidden.
                this.Invoke(new MethodInvoker(delegate
                {
                    SwitchDisabledControl(1);
                    this.ActiveControl = objectListView1;
                    panelInit.Visible = false;

                }));
            };

        }

        /// <summary>
        /// Each SelectionColor set before AppendText colours the text appended next. For example,
        /// _count "42" with 15 entries in QuaXJSref shows "共 42 条新技术，已显示 15 条", with 42 and 15 in
        /// the highlight colour.
        /// </summary>
        private void SetTitleCount(string _count)
        {
            richTextBox1.Text = "";
            richTextBox1.AppendText("共 ");
            richTextBox1.SelectionColor = OperationData.QualificationRefCountColor;

            richTextBox1.AppendText(_count);

            richTextBox1.SelectionColor = OperationData.QualificationRefCountDefaultColor;
            richTextBox1.AppendText(" 条新技术，已显示 ");
            richTextBox1.SelectionColor = OperationData.QualificationRefCountColor;

            richTextBox1.AppendText(OperationData.QuaXJSref.Count.ToString());
            richTextBox1.SelectionColor = OperationData.QualificationRefCountDefaultColor;

            richTextBox1.AppendText(" 条");
        }
        #endregion


        #region 控件事件

        /// <summary>
        /// 引用按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void add_Click(object sender, EventArgs e)
        {
            // Ids already referenced are collected so a ticked row that is already in QuaXJSList
            // is not added a second time.
            List<string> idList = new List<string>();
            if (OperationData.QuaXJSList == null)
                OperationData.QuaXJSList = new List<Qualification>();
            foreach (Qualification t in OperationData.QuaXJSList)
            {
                idList.Add(t.Id);
            }
            tempList = OperationData.QuaXJSref.FindAll((tl) =>
            {
                if (tl.IsSelect && !idList.Contains(tl.Id))
                    return true;
                else return false;
            });
            tempList = tempList == null ? new List<Qualification>() : tempList;
            // When nothing new is ticked, the dialog completes at once with Yes and no file is
            // written.
            if (tempList.Count == 0)
            {
                RefrenceComplete();
            }
            else
            {
                // Controls stay disabled while the worker thread imports; RefrenceComplete enables
                // them again.
                OperationData.isChange = true;
                panelLoading.Visible = true;
                SwitchDisabledControl(2);
                Thread thread = new Thread(RefrenceList);
                thread.Start();
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; the close picture in the header uses
            // this handler too.
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// 设置提示文字
        /// </summary>
        /// <param name="hint"></param>
        private void SetHint(string hint)
        {
            // SetHint is called from the import worker or a download event thread, so it marshals
            // to the UI thread when needed.
            if (panelLoading.InvokeRequired)
                panelLoading.Invoke(new EventHandler(delegate
                {
                    loadText.Text = hint;
                }));
            else
                loadText.Text = hint;
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void RefrenceComplete()
        {
            // The whole list, not just the new items, is written to QualificationXJS.xml in
            // workPath, under the root name "Qualifications".
            if (tempList.Count != 0)
            {
                OperationData.QuaXJSList.AddRange(tempList);
                XmlSerializerHelper.SerializerToFile(OperationData.QuaXJSList, "Qualifications",
                    Path.Combine(OperationData.workPath, "QualificationXJS.xml"));
            }
            // Stops a transfer that may still be running before the dialog closes.
            if (_downloadFile != null)
                _downloadFile.Stop();//如果没下载完阻止
            // Control.Invoke runs the delegate directly when this method is already on the UI
            // thread, as it is when called from add_Click.
            this.Invoke(new MethodInvoker(delegate { SwitchDisabledControl(1); }));
            // After closing, QuaXJSref holds only the items just referenced.
            OperationData.QuaXJSref = tempList;
            this.Invoke(new MethodInvoker(delegate { DialogResult = DialogResult.Yes; }));
        }

        /// <summary>
        /// refrenCount is the 1-based number of the item being imported. With 2 items, calls 1 and
        /// 2 handle tempList[0] and tempList[1], and on call 3 the check 3 &gt; 2 completes the
        /// run.
        /// </summary>
        private void RefrenceList()
        {
            refrenCount++;
            if (refrenCount > tempList.Count)
            {
                RefrenceComplete();
                return;
            }
            SetHint(string.Format("选择了{0}个新技术   正在导入第{1}个", tempList.Count, refrenCount));
            // Resets the attachment cursor for the new item.
            nextId = 0;
            #region
            // The attachment objects are changed in place: each DownloadUrl is replaced by its
            // local path, so the stored item points to local copies.
            Atta = tempList[refrenCount - 1].ScanCertificateList;
            DownLoadFile();
            return;
            #endregion
        }

        int nextId = 0;
        List<AttachmentFileWithSign> Atta = null;
        private void DownLoadFile()
        {
            #region
            // When every attachment of the item is done, the next item starts. Copies and finished
            // items chain by direct recursion on the same thread.
            if (nextId == Atta.Count)
            {
                RefrenceList();
                return;
            }

            int maxDownTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int failedTransferRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            // All copied and downloaded attachments go into workPath\files, which is created on
            // first use.
            string cfDownloadFolder = Path.Combine(OperationData.workPath, "files");
            if (!Directory.Exists(cfDownloadFolder))
                Directory.CreateDirectory(cfDownloadFolder);

            // A URL whose only '-' is its first character names a file already in the library's
            // folder (as 162 keeps a scan: "-<category>\Images\<file>"). It is copied instead of downloaded.
            if (Atta[nextId].DownloadUrl.LastIndexOf('-') == 0)
            {
                string fileSuffix = Atta[nextId].FileSuffix;
                // Split('-')[1] takes the text after the leading '-', so "-lib\Images\a.png"
                // resolves to "lib\Images\a.png" under the library save path.
                string OriginPath = Path.Combine(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), Atta[nextId].DownloadUrl.Split('-')[1]);
                // A GUID in "N" format (32 hex digits) gives each local copy a fresh name, so
                // attachments with the same original name do not clash.
                Atta[nextId].DownloadUrl = Path.Combine(cfDownloadFolder, Guid.NewGuid().ToString("N") + "." + fileSuffix);

                try
                {
                    // File.Copy throws when the source is missing or the target exists. The catch
                    // then logs the error, enables the controls and closes with No, so QuaXJSList
                    // is left unchanged.
                    File.Copy(OriginPath, Atta[nextId].DownloadUrl);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("复制引用附件异常：", ex);
                    this.Invoke(new MethodInvoker(delegate
                    {
                        SwitchDisabledControl(1);
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.No;
                    }));
                    return;
                }
                // Moves on to the next attachment at once, since a copy finishes synchronously.
                nextId++;
                DownLoadFile();
                return;
            }
            else
            {

                // The remote address is saved before DownloadUrl is overwritten with the local
                // target path.
                string sourchUrl = Atta[nextId].DownloadUrl;
                Atta[nextId].DownloadUrl = Path.Combine(cfDownloadFolder, Guid.NewGuid().ToString("N") + Atta[nextId].FileSuffix);
                _downloadFile = FileTransferFactory.GetDownloadFileIntf(Atta[nextId].DownloadUrl, sourchUrl,
                    maxDownTransferThreadCount, failedTransferRetryTimes);
                // Each -= before its += keeps every handler attached at most once to this transfer
                // object.
                _downloadFile.ProgressChanged -= downloadBiddingFile_FileProgress;
                _downloadFile.FileTranOver -= downloadBiddingFile_FileTranOver;
                _downloadFile.FileTransferException -= downloadBiddingFile_FileTransferException;
                _downloadFile.OnTimeChanged -= downloadBiddingFile_OnTimeChanged;
                _downloadFile.ProgressChanged += downloadBiddingFile_FileProgress;
                _downloadFile.FileTranOver += downloadBiddingFile_FileTranOver;
                _downloadFile.FileTransferException += downloadBiddingFile_FileTransferException;
                _downloadFile.OnTimeChanged += downloadBiddingFile_OnTimeChanged;
                // nextId is advanced before DownFile, so when FileTranOver calls DownLoadFile
                // again it handles the following attachment.
                nextId++;
                _downloadFile.DownFile();
            }
            #endregion
        }
        /// <summary>
        /// 下载异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        void downloadBiddingFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // On a transfer failure the current item is removed from tempList and the dialog
            // closes with No. RefrenceComplete is not reached, so nothing is written.
            LogHelper.WriteLog("下载引用数据异常：",exception);
            _downloadFile.Stop();
            tempList.RemoveAt(refrenCount-1);
            this.Invoke(new MethodInvoker(delegate
            {
                MessageBox.Show("下载错误 : " + exception, "下载提示");
                this.DialogResult = DialogResult.No;
            }));
            return;
        }
        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        void downloadBiddingFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            #region

            // Completion goes on to the next attachment on the thread that raised the event, which
            // is why the UI updates elsewhere go through Invoke.
            DownLoadFile();
            #endregion
        }
        #endregion


        #region


        /// <summary>
        /// 全选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing to tick before the first page has loaded.
            if (objectListView1.Objects == null)
                return;
            bool Isselect = false;
            if (checkAll.CheckState == CheckState.Checked)
                Isselect = true;
            // Sets IsSelect on every loaded row, then Refresh redraws the check boxes in the
            // IsSelect column.
            foreach (Qualification tl in objectListView1.Objects)
            {
                tl.IsSelect = Isselect;
            }
            objectListView1.Refresh();
        }

        /// <summary>
        /// 滚动条滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objectListView1_Scroll(object sender, ScrollEventArgs e)
        {
            // At the end of a scroll, another page is loaded unless the row count already equals
            // the server total in refCount.
            if (e.Type == ScrollEventType.EndScroll)
            {
                if (objectListView1.Items.Count == refCount)
                {
                    return;
                }
                Thread thread = new Thread(LoadIni);
                thread.Start();
            }
        }

        /// <summary>
        /// 搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchBTN_Click(object sender, EventArgs e)
        {
            // A new search resets the page, the total, the shown list and QuaXJSref, then fetches
            // page 1 on a worker thread.
            OperationData.QuaXJSref = new List<Qualification>();
            page = 0;
            refCount = 0;
            objectListView1.ClearObjects();
            Thread thread = new Thread(LoadIni);
            thread.Start();
        }
        #endregion



        /// <summary>
        /// 最上方色块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// panel 描边
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // The widths 0, 0, 0 and 1 for left, top, right and bottom draw only a 1-pixel grey
            // line under the toolbar panel.
            ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, Color.FromArgb(224, 224, 224), 0,
               ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0,
                ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0,
                ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 1,
                ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// page is the last page fetched, pageSize is passed to the service as text, refCount is
        /// the server total, and refrenCount is the 1-based import index.
        /// </summary>
        int page = 0;
        string pageSize = "15";
        int refCount = 0;
        int refrenCount = 0;
        /// <summary>
        /// A flag of 2 disables the interactive controls; any other value enables them.
        /// </summary>
        private void SwitchDisabledControl(int flag)
        {
            if (flag == 2) // 2 disable    others able
            {
                checkAll.Enabled = false;
                searchBTN.Enabled = false;
                SearchText.Enabled = false;
                objectListView1.Enabled = false;
                btnRef.Enabled = false;
                btnCancel.Enabled = false;
                pictureBox1.Enabled = false;
            }
            else
            {
                checkAll.Enabled = true;
                searchBTN.Enabled = true;
                SearchText.Enabled = true;
                objectListView1.Enabled = true;
                btnRef.Enabled = true;
                btnCancel.Enabled = true;
                pictureBox1.Enabled = true;
            }
        }

        #region
        /// <summary>
        /// Maps the transferred bytes onto the progress bar. Convert.ToInt32 rounds the double byte
        /// counts to whole numbers.
        /// </summary>
        void downloadBiddingFile_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                progressBar.Maximum = Convert.ToInt32(totalBytes);
                progressBar.Value = Convert.ToInt32(transBytes);
            }));
        }
        /// <summary>
        /// Once timing data arrives, the speed and remaining-time labels replace the "getting file
        /// info" text.
        /// </summary>
        void downloadBiddingFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                lblRemainingTime.Text = CommonFunctions.GetRemainingTime(speed, totalBytes, transBytes);
                lblSpeed.Text = CommonFunctions.GetSpeed(speed);
                lblRemainingTime.Visible = true;
                lblSpeed.Visible = true;
                labWait.Visible = false;
            }));
        }
        #endregion
        /// <summary>
        /// The list is made the active control first so that row clicks register, then the first
        /// page loads on a worker thread.
        /// </summary>
        private void QuaXJSRefrenceFrm_Load(object sender, EventArgs e)
        {
            //自动加载
            this.ActiveControl = objectListView1;///为了选择项能捕获，先激活空间
            Thread thread = new Thread(LoadIni);
            thread.Start();
        }

        /// <summary>
        /// Clicking a row flips its IsSelect tick. The null and -1 checks skip the change event
        /// raised when the selection is cleared.
        /// </summary>
        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objectListView1.SelectedItem == null)
                return;
            if (objectListView1.SelectedIndex == -1)
                return;
            if (!((Qualification)objectListView1.SelectedObject).IsSelect)
            {
                ((Qualification)objectListView1.SelectedObject).IsSelect = true;
            }
            else
            {
                ((Qualification)objectListView1.SelectedObject).IsSelect = false;
            }
        }
    }
}
