/*
 * Shows a borderless dialog that loads performance records from the service page by page on worker
 * threads and lets the user tick which to reference. After the referenced records are chosen, it
 * copies or downloads each one's attachments into workPath\files, appends the new records to
 * OperationData.PerforListSTC and saves that list to Performance.xml. The flow is add_Click, then
 * RefrenceList and DownLoadFile on a worker thread, then RefrenceComplete. RefrenceList takes one
 * record at a time and DownLoadFile takes one attachment at a time, each calling back into the
 * other. Loaded rows gather in the static OperationData.PerforListSTCref. On success that list is
 * replaced by the newly referenced records and the dialog closes with DialogResult.Yes; on cancel
 * or failure it closes with No.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Comm.Library.FileTransfer;
using System.IO;

namespace WELRITEC.Bid.Struct.View
{
    public partial class PerformanceRefrenceFrm : Form
    {
        /// <summary>
        /// Transfer object for the attachment currently being downloaded; replaced for each remote
        /// attachment and stopped in RefrenceComplete.
        /// </summary>
        private IDownloadFile _downloadFile;

        /// <summary>
        /// Ticked records whose Id is not yet in PerforListSTC, i.e. the records this dialog will
        /// actually add.
        /// </summary>
        private List<WELRITEC.QualificationModels.StructBaseModel.Performance> tempList;
        private List<LinQManage.Models.TEQAttachment> Atta;//用户存储三种引用（投标项目，确认通知书供货记录，清单服务）的附件对象
        /// <summary>
        /// Sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012) asks the system to start a
        /// window move as if the caption were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// ReleaseCapture must run before SendMessage so the mouse capture held by the clicked
        /// control does not keep the move from starting.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Last page number requested; 0 means nothing is loaded yet, so the first LoadIni asks for
        /// page 1.
        /// </summary>
        int page = 0;
        /// <summary>
        /// Rows per page, passed to the service as a string.
        /// </summary>
        string pageSize = "15";
        /// <summary>
        /// Total number of matching records as reported by the service, used to decide whether more
        /// pages remain.
        /// </summary>
        int refCount = 0;
        /// <summary>
        /// Product rows used to seed empty goods lists of referenced records.
        /// </summary>
        List<WELRITEC.BaseModel.EvaluationFactors.Product> ListProduct = new List<WELRITEC.BaseModel.EvaluationFactors.Product>();

        /// <summary>
        /// The workPath argument is not read here; the files are placed under
        /// OperationData.workPath.
        /// </summary>
        public PerformanceRefrenceFrm(string workPath,List<WELRITEC.BaseModel.EvaluationFactors.Product> listProduct)
        {
            this.InitializeComponent();

            this.panelLoading.Visible = false;            
            SetSearchFunction();
            // The static list is emptied so that the pages loaded in this dialog accumulate from
            // zero.
            WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTCref = new List<WELRITEC.QualificationModels.StructBaseModel.Performance>();
            ListProduct = listProduct;
        }

        /// <summary>
        /// The date and keyword filters are shown only when OperationData.isRefrenceForService is
        /// set.
        /// </summary>
        private void SetSearchFunction()
        {
            if (!WELRITEC.Bid.Struct.Operation.OperationData.isRefrenceForService)
                this.searchPanel.Visible = false;
        }

        /// <summary>
        /// Applies a 14px header font and centred header text to every column through the shared
        /// headerFormatStyle1.
        /// </summary>
        void SetStyle()
        {
            this.headerFormatStyle1.SetFont(new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel));

            foreach (var item in this.objectListView1.Columns)
            {
                ((ObjectListViewEx.OLVColumn)item).HeaderFormatStyle = this.headerFormatStyle1;
                ((ObjectListViewEx.OLVColumn)item).HeaderTextAlign = HorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// Fetches the next page on a worker thread, appends it to the list and to
        /// PerforListSTCref, and refreshes the count line; UI access goes through Invoke.
        /// </summary>
        private void LoadIni()
        {
            // Started from Load, which Mono raises before it records the window's thread: until then Invoke runs on this one.
            while (!InvokeRequired)
            {
                // If the form is closed during the wait, the method returns without fetching.
                if (IsDisposed) return;
                System.Threading.Thread.Sleep(10);
            }
            try
            {
                string strSearch = "";
                string startTime = "";
                string endTime = "";
                // The page number is incremented before the request, so successive calls ask for
                // pages 1, 2, 3 in turn.
                this.page++;
                string countS = "";
                string result = "";
                // The filter values are read on the UI thread, and the controls are disabled
                // before the slow call starts.
                this.Invoke(new MethodInvoker(delegate()
                {
                    SwitchDisabledControl(2);
                    strSearch = this.SearchText.Text;
                    startTime = this.startTimeP.Text;
                    endTime = this.endTimeP.Text;
                    this.panelInit.Visible = true;
                }));

                // The call blocks this worker thread; countS receives the total count and result
                // receives the service's message.
                List<WELRITEC.QualificationModels.StructBaseModel.Performance> tempPer = WELRITEC.Bid.Struct.Operation.OperationData.LoadPerformanceForService(strSearch, pageSize, page.ToString(), startTime, endTime, ref countS, ref result);
                this.Invoke(new MethodInvoker(delegate()
                {
                    if (tempPer != null)
                    {
                        WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTCref.AddRange(tempPer);
                        this.objectListView1.AddObjects(tempPer);
                    }
                    // A null countS converts to 0, while an empty or non-numeric string throws and
                    // is reported by the catch below.
                    this.refCount = Convert.ToInt32(countS);
                    this.SetTitleCount(this.refCount.ToString());
                }));
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                // This runs even after an error, so the controls are always re-enabled and the
                // overlay is always hidden.
                System.Windows.Forms.MethodInvoker m = delegate
                {
                    this.SwitchDisabledControl(1);
                    this.ActiveControl = this.objectListView1;
                    panelInit.Visible = false;
                };
                this.Invoke(m);
            }
        }

        /// <summary>
        /// Writes "共 N 条供货记录，已显示 M 条", where N is the server total and M is the number of rows
        /// loaded so far; for example, 40 and 15 after the first page.
        /// </summary>
        private void SetTitleCount(string _count)
        {
            this.richTextBox1.Text = "";

            richTextBox1.AppendText("共 ");
            // Each SelectionColor set before an AppendText colours the text appended next, so only
            // the two numbers get the highlight colour.
            this.richTextBox1.SelectionColor = WELRITEC.Bid.Struct.Operation.OperationData.QualificationRefCountColor;
            richTextBox1.AppendText(_count);
            this.richTextBox1.SelectionColor = WELRITEC.Bid.Struct.Operation.OperationData.QualificationRefCountDefaultColor;
            richTextBox1.AppendText(" 条供货记录，已显示 ");
            this.richTextBox1.SelectionColor = WELRITEC.Bid.Struct.Operation.OperationData.QualificationRefCountColor;
            richTextBox1.AppendText(WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTCref.Count.ToString());
            this.richTextBox1.SelectionColor = WELRITEC.Bid.Struct.Operation.OperationData.QualificationRefCountDefaultColor;
            richTextBox1.AppendText(" 条");
        }

        /// <summary>
        /// Returns true as soon as Performance.xml is missing from workPath, and false when it
        /// exists.
        /// </summary>
        private bool CheckWorkFile(string workPath)
        {
            bool b = false;
            string[] list = new string[] { "Performance.xml" };
            foreach (var item in list)
            {
                string path = Path.Combine(workPath, item);
                if (!File.Exists(path))
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Handler for the 引用 button (also the AcceptButton) that starts importing the ticked
        /// records.
        /// </summary>
        private void add_Click(object sender, EventArgs e)
        {
            var items = WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTCref;
            List<string> idList = new List<string>();

            if (WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTC == null)
                WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTC = new List<WELRITEC.QualificationModels.StructBaseModel.Performance>();
            // Ids already referenced are collected so that a record referenced earlier is not
            // imported twice.
            foreach (var item in WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTC)
            {
                idList.Add(item.Id);
            }

            tempList = items.FindAll(delegate(WELRITEC.QualificationModels.StructBaseModel.Performance tl) { if (tl.IsSelect && !idList.Contains(tl.Id)) return true; else return false; });
            tempList = tempList == null ? new List<WELRITEC.QualificationModels.StructBaseModel.Performance>() : tempList;

            // With nothing new, RefrenceComplete runs here on the UI thread, so its Invoke calls
            // execute directly, and the dialog closes with Yes.
            if (tempList.Count == 0)
            {
                RefrenceComplete();
            }
            else
            {
                // The change flag is set only when at least one record will be added.
                WELRITEC.Bid.Struct.Operation.OperationData.isChange = true;
                this.panelLoading.Visible = true;
                this.SwitchDisabledControl(2);
                // The import runs on its own thread so the copies and downloads do not freeze the
                // form; refrenCount starts from its current value.
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(RefrenceList));
                thread.Start();
            }
        }

        /// <summary>
        /// Flag 2 disables the list, search and buttons, and any other value enables them again;
        /// callers pass 1 to enable.
        /// </summary>
        private void SwitchDisabledControl(int flag)
        {
            if (flag == 2)//false窗体不可用
            {
                this.checkAll.Enabled = false;
                this.searchBTN.Enabled = false;
                this.SearchText.Enabled = false;
                this.objectListView1.Enabled = false;
                this.btnRef.Enabled = false;
                this.btnCancel.Enabled = false;
                this.pictureBox1.Enabled = false;
            }
            else
            {
                this.checkAll.Enabled = true;
                this.searchBTN.Enabled = true;
                this.SearchText.Enabled = true;
                this.objectListView1.Enabled = true;
                this.btnRef.Enabled = true;
                this.btnCancel.Enabled = true;
                this.pictureBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by the 取消 button, the close image and Escape. A Button applies its own Cancel
        /// result before raising Click, so this handler's No is the value the caller sees.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// The check is made on panelLoading but the invoke targets loadText; both belong to the
        /// same thread, so either works.
        /// </summary>
        private void SetHint(string hint)
        {
            if (this.panelLoading.InvokeRequired)
            {
                this.loadText.Invoke(new EventHandler(delegate { this.loadText.Text = hint; }));
            }
            else
                this.loadText.Text = hint;
        }
                
        /// <summary>
        /// Ends the import: seeds goods lists, adds the new records, saves the XML, stops the
        /// transfer and closes the form with Yes.
        /// </summary>
        private void RefrenceComplete()
        {
            if (tempList.Count != 0)
            {
                foreach (WELRITEC.QualificationModels.StructBaseModel.Performance item in tempList)
                {
                    SynchronousGoodsListData(item);
                }
                // The records are appended only after all their attachments are copied or
                // downloaded, because each attachment's DownloadUrl now points at its file under
                // workPath\files.
                WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTC.AddRange(tempList);
                // The whole PerforListSTC is rewritten to workPath\Performance.xml under the root
                // name "Performances", not just the new items.
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile(WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTC, "Performances", Path.Combine(WELRITEC.Bid.Struct.Operation.OperationData.workPath, "Performance.xml"));
            }
            // The last transfer is normally already finished here; stopping it releases it before
            // the form closes.
            if (_downloadFile != null)
            {
                _downloadFile.Stop();
            }
            this.Invoke(new MethodInvoker(
                delegate
                {
                    this.SwitchDisabledControl(1);
                }));
            // From here on, PerforListSTCref holds only the newly referenced records rather than
            // the loaded rows, and the caller reads it after DialogResult.Yes.
            WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTCref = tempList;
            this.Invoke(new MethodInvoker(delegate { DialogResult = DialogResult.Yes; }));
        }

        /// <summary>
        /// A 1-based position of the record being imported in tempList, increased on each
        /// RefrenceList call.
        /// </summary>
        int refrenCount = 0;
        /// <summary>
        /// Moves to the next ticked record. With 2 records, calls 1 and 2 import tempList[0] and
        /// tempList[1], and call 3 exceeds the count and finishes.
        /// </summary>
        private void RefrenceList()
        {
            refrenCount++;
            if (refrenCount > tempList.Count)
            {
                RefrenceComplete();
            }
            else
            {
                this.SetHint(string.Format("选择了{0}个业绩   正在导入第{1}个", tempList.Count, refrenCount));
                nextId = 0;
                // Attachments are taken by reference, so rewriting their DownloadUrl below changes
                // the record that will be saved.
                Atta = tempList[refrenCount - 1].ScanCertificateList;
                DownLoadFile();
            }
        }

        /// <summary>
        /// Index of the next attachment of the current record that has not been started yet.
        /// </summary>
        int nextId;//当前附件
        /// <summary>
        /// 下载附件的方法（引用暂时需求不需要验证签名）
        /// </summary>
        private void DownLoadFile()
        {
            // When every attachment of this record is done, control passes back to RefrenceList
            // for the next record.
            if (nextId == Atta.Count)
            {
                //下一个
                RefrenceList();
            }
            else
            {
                int count = BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();//同时下载的最大文件数（投标附件）
                int retryTimes = BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes(); //异常重试次数（投标附件）
                //三个引用的附件下载在工作目录/files下面
                string fileRoot = Path.Combine(WELRITEC.Bid.Struct.Operation.OperationData.workPath, "files");//附件根目录
                if (!Directory.Exists(fileRoot))
                    Directory.CreateDirectory(fileRoot);
                // An entry whose only '-' is its first character is a file already on this
                // machine. The part after the '-' is a name under the library's folder (as 162 keeps
                // a scan: "-<category>\Images\<file>"), and it is copied rather than downloaded.
                if (Atta[nextId].DownloadUrl.LastIndexOf('-') == 0)//是否本地文件
                {
                    //拷贝文件
                    string fileSuffix = Atta[nextId].FileSuffix;//后缀名
                    // The part after the leading '-' is joined to the library save path to locate
                    // the source file.
                    string oldFile = Path.Combine(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), Atta[nextId].DownloadUrl.Split('-')[1]);
                    // The entry is repointed to a fresh GUID-named file in fileRoot before the
                    // copy, so the saved record refers to the copy.
                    Atta[nextId].DownloadUrl = Path.Combine(fileRoot, Guid.NewGuid().ToString("N") + "." + fileSuffix);
                    // A failed copy shows an error and closes with No, and the return ends the
                    // chain before RefrenceComplete, so nothing is added or saved.
                    try
                    {
                        File.Copy(oldFile, Atta[nextId].DownloadUrl);
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog("复制引用附件异常：", ex);
                        this.Invoke(new MethodInvoker(delegate
                        {
                            this.SwitchDisabledControl(1);
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DialogResult = DialogResult.No;
                        }));
                        return;
                    }
                    // A local copy finishes synchronously, so the next attachment is handled by
                    // direct recursion on the same thread.
                    nextId++;
                    DownLoadFile();
                }
                else
                {
                    //正常下载
                    string localPath = Atta[nextId].DownloadUrl;
                    // As with copies, the entry is repointed to a GUID-named target in fileRoot,
                    // and its previous DownloadUrl is kept in localPath for the factory call.
                    Atta[nextId].DownloadUrl = Path.Combine(fileRoot, Guid.NewGuid().ToString("N") + Atta[nextId].FileSuffix);
                    // The factory receives the target path, the previous DownloadUrl, the
                    // configured maximum thread count and the retry count.
                    _downloadFile = FileTransferFactory.GetDownloadFileIntf(Atta[nextId].DownloadUrl, localPath, count, retryTimes);
                    // Each handler is removed before it is added, which keeps one subscription per
                    // handler even if the factory returns an object that is already wired.
                    _downloadFile.ProgressChanged -= new Comm.Library.FileTransfer.ProgressChangedEventHandler(downloadBiddingFile_FileProgress);
                    _downloadFile.FileTranOver -= new Comm.Library.FileTransfer.FileTranOver(downloadBiddingFile_FileTranOver);
                    _downloadFile.FileTransferException -= new Comm.Library.FileTransfer.FileTransferException(downloadBiddingFile_FileTransferException);
                    _downloadFile.OnTimeChanged -= new Comm.Library.FileTransfer.OnTimeChangedEventHandler(downloadBiddingFile_OnTimeChanged);
                    _downloadFile.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(downloadBiddingFile_FileProgress);
                    _downloadFile.FileTranOver += new Comm.Library.FileTransfer.FileTranOver(downloadBiddingFile_FileTranOver);
                    _downloadFile.FileTransferException += new Comm.Library.FileTransfer.FileTransferException(downloadBiddingFile_FileTransferException);
                    _downloadFile.OnTimeChanged += new Comm.Library.FileTransfer.OnTimeChangedEventHandler(downloadBiddingFile_OnTimeChanged);
                    // nextId is advanced before DownFile starts, so when FileTranOver calls
                    // DownLoadFile it already points at the next attachment.
                    nextId++;
                    _downloadFile.DownFile();
                }
            }
        }

        #region 下载的基本事件
        /// <summary>
        /// Stops the transfer, shows the error and closes with No; RefrenceComplete is not reached,
        /// so nothing is saved.
        /// </summary>
        private void downloadBiddingFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            Comm.Library.LogHelper.WriteLog("下载引用数据异常：", exception);
            _downloadFile.Stop();
            this.Invoke(new MethodInvoker(delegate
            {
                System.Windows.Forms.MessageBox.Show("下载错误 : " + exception, "下载提示");
                DialogResult = DialogResult.No;
            }));
        }

        /// <summary>
        /// Completion of one download continues the chain with the next attachment, on whatever
        /// thread raises this event.
        /// </summary>
        private void downloadBiddingFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            DownLoadFile();
        }

        /// <summary>
        /// Sets the progress bar in bytes; for example, 524288 of 1048576 bytes fills half the bar.
        /// </summary>
        private void downloadBiddingFile_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                // Maximum is set before Value so that Value stays within range; byte counts above
                // int.MaxValue would make Convert.ToInt32 throw.
                this.progressBar.Maximum = Convert.ToInt32(totalBytes);
                this.progressBar.Value = Convert.ToInt32(transBytes);
            }));
        }

        /// <summary>
        /// Shows the remaining time and speed once timing data arrives.
        /// </summary>
        private void downloadBiddingFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                this.lblRemainingTime.Text = CommonFunctions.GetRemainingTime(speed, totalBytes, transBytes);//添加剩余下载时间的中文描述。
                this.lblSpeed.Text = CommonFunctions.GetSpeed(speed);//添加速度的中文描述。
            this.lblRemainingTime.Visible = true;
            this.lblSpeed.Visible = true;
            // The "正在获取文件信息..." wait text is hidden as soon as real timing data is shown.
            this.labWait.Visible = false;
            }));
        }
        #endregion 下载的基本事件

        /// <summary>
        /// Wired to Click; a CheckBox toggles its state before raising Click, so CheckState already
        /// holds the new value.
        /// </summary>
        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.objectListView1.Objects == null)
                return;
            bool b = false;
            // Only Checked ticks the rows; Unchecked (and Indeterminate) clears them.
            if (this.checkAll.CheckState == CheckState.Checked)
                b = true;
            foreach (WELRITEC.QualificationModels.StructBaseModel.Performance item in this.objectListView1.Objects)
            {
                item.IsSelect = b;
            }
            this.objectListView1.Refresh();
        }

        /// <summary>
        /// Starts a new search: clears the loaded rows, the page number and the count, then loads
        /// page 1 with the current filters.
        /// </summary>
        private void searchBTN_Click(object sender, EventArgs e)
        {
            // A new list is assigned rather than the old one cleared, so the shown count starts
            // again from 0.
            WELRITEC.Bid.Struct.Operation.OperationData.PerforListSTCref = new List<WELRITEC.QualificationModels.StructBaseModel.Performance>();
            this.page = 0;
            this.refCount = 0;
            this.objectListView1.ClearObjects();
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadIni));
            thread.Start();
        }

        /// <summary>
        /// Loads the next page when the user releases the scrollbar, unless every reported record
        /// is already in the list.
        /// </summary>
        private void objectListView1_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)//滚动链表结束时发生，当用户释放滚动条时。
            {
                // For example, with refCount 40 and 15 rows shown this loads page 2; once 40 rows
                // are shown, nothing more is fetched.
                if (this.objectListView1.Items.Count != this.refCount)
                {
                    System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadIni));
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// Lets the user drag the borderless form by the pressed control, using the same message as
        /// panel2_MouseDown.
        /// </summary>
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
        /// Draws only a 1px light-grey bottom edge under the toolbar, because the left, top and
        /// right widths are 0.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.panel1.ClientRectangle, Color.FromArgb(224, 224, 224), 0, System.Windows.Forms.ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, System.Windows.Forms.ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, System.Windows.Forms.ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 1, System.Windows.Forms.ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 业绩同步清单
        /// </summary>
        /// <param name="Performan">业绩</param>
        public void SynchronousGoodsListData(WELRITEC.QualificationModels.StructBaseModel.Performance Performan)
        {
            //业绩清单为Null
            if (Performan.DetailsList == null)
            {
                // A record with no DetailsList, no Details, or an empty Details list gets one
                // blank detail per product with a Name, Unit or BaseCount. A non-empty list is
                // left unchanged.
                Performan.DetailsList = new WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetailsList();
                Performan.DetailsList.Details = new List<WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetails>();
                foreach (var item in ListProduct)
                {
                    WELRITEC.BaseModel.EvaluationFactors.Product Products = item;
                    {
                        // Products with all three fields empty are skipped. For example,
                        // ("Pump","set","") yields a detail with Memo Pump and Unit set, while
                        // ("","","") yields none. BaseCount is only tested here and never copied.
                        if (!string.IsNullOrEmpty(Products.Name) ||
                            !string.IsNullOrEmpty(Products.Unit) ||
                            !string.IsNullOrEmpty(Products.BaseCount))
                        {
                            var per = new WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetails();
                            List<WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.GoodsDetail> detaillist = new List<WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.GoodsDetail>();
                            per.Detaillist = detaillist;
                            per.Id = Guid.NewGuid().ToString("N");
                            per.Memo = Products.Name;
                            per.Unit = Products.Unit;

                            Performan.DetailsList.Details.Add(per);
                        }
                    }
                }
            }
            else
            {
                // Same seeding as above, for a DetailsList that exists but has no Details list.
                if (Performan.DetailsList.Details == null)
                {
                    Performan.DetailsList.Details = new List<WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetails>();
                    foreach (var item in ListProduct)
                    {
                        WELRITEC.BaseModel.EvaluationFactors.Product Products = item;
                        {
                            if (!string.IsNullOrEmpty(Products.Name) ||
                                !string.IsNullOrEmpty(Products.Unit) ||
                                !string.IsNullOrEmpty(Products.BaseCount))
                            {
                                var per = new WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetails();
                                List<WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.GoodsDetail> detaillist = new List<WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.GoodsDetail>();
                                per.Detaillist = detaillist;
                                per.Id = Guid.NewGuid().ToString("N");
                                per.Memo = Products.Name;
                                per.Unit = Products.Unit;

                                Performan.DetailsList.Details.Add(per);
                            }
                        }
                    }
                }
                else
                {
                    // An existing but empty Details list is filled in place with the same seeding.
                    if (Performan.DetailsList.Details.Count == 0)
                    {
                        foreach (var item in ListProduct)
                        {
                            WELRITEC.BaseModel.EvaluationFactors.Product Products = item;
                            {
                                if (!string.IsNullOrEmpty(Products.Name) ||
                                    !string.IsNullOrEmpty(Products.Unit) ||
                                    !string.IsNullOrEmpty(Products.BaseCount))
                                {
                                    var per = new WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetails();
                                    List<WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.GoodsDetail> detaillist = new List<WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail.GoodsDetail>();
                                    per.Detaillist = detaillist;
                                    per.Id = Guid.NewGuid().ToString("N");
                                    per.Memo = Products.Name;
                                    per.Unit = Products.Unit;

                                    Performan.DetailsList.Details.Add(per);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the default date range and starts the first page load on a worker thread.
        /// </summary>
        private void PerformanceRefrenceFrm_Load(object sender, EventArgs e)
        {
            // The default range covers the last two years up to today; LoadIni reads the pickers'
            // yyyy-MM-dd text.
            this.startTimeP.Value = DateTime.Now.AddYears(-2);
            this.endTimeP.Value = DateTime.Now;
            this.ActiveControl = this.objectListView1;
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadIni));//新的线程加载数据，防止数据量过大的时候卡住主线程
            thread.Start();
        }

        /// <summary>
        /// Each change of the selected row flips that row's IsSelect tick, so clicking a row
        /// toggles it.
        /// </summary>
        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.objectListView1.SelectedItem != null)
            {
                if (this.objectListView1.SelectedIndex != -1)
                {
                    if (!((WELRITEC.QualificationModels.StructBaseModel.Performance)(this.objectListView1.SelectedObject)).IsSelect)
                    {
                        ((WELRITEC.QualificationModels.StructBaseModel.Performance)(this.objectListView1.SelectedObject)).IsSelect = true;
                    }
                    else
                    {
                        ((WELRITEC.QualificationModels.StructBaseModel.Performance)(this.objectListView1.SelectedObject)).IsSelect = false;
                    }
                }
            }
        }
    }
}
