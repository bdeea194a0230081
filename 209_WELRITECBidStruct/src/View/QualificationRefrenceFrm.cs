using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.Bid.Struct.Operation;
using ObjectListViewEx;
using Size = System.Drawing.Size;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// (Written from 209's 引用资信等级 dialog, whose lists, file and titles are the type's here.)
    /// Dialog that lists qualifications of one type from the service one page at a time and copies
    /// or downloads the scans of the picked ones into the project's files folder. It then appends
    /// them to the project list.
    /// </summary>
    public abstract class QualificationRefrenceFrm : Form
    {
        public const int WM_SYSCOMMAND = 274; // WM_SYSCOMMAND 消息
        public const int SC_MOVE = 61456; // SC_MOVE 常量
        public const int HTCAPTION = 2; // HTCAPTION 常量

        private IDownloadFile _downloadFile;
        private List<Qualification> tempList;
        private List<AttachmentFileWithSign> Atta;

        // 当前已加载的页码
        private int page = 0;
        // 初始化页面 一页显示的条数
        private string pageSize = "15";

        // 清单总条数
        private int refCount = 0;
        // 已导入的清单条数
        private int refrenCount = 0;
        private int nextId = 0;
        private IContainer components = null;
        private HeaderFormatStyle headerFormatStyle1;
        private ColumnHeader columnHeader1;
        private Panel panel2;
        private Panel panelLoading;
        private ObjectListView objectListView1;
        private OLVColumn none;
        private OLVColumn IsSelect;
        private OLVColumn CertificateName;
        private OLVColumn level;
        private OLVColumn IssueAuthority;
        private OLVColumn IssueDate;
        private Panel QuaProvePanel;
        private Panel panel1;
        private Label label3;
        private Button searchBTN;
        private TextBox SearchText;
        private CheckBox checkAll;
        private Panel panel3;
        private PictureBox pictureBox1;
        private Label confirmlab;
        private Button btnCancel;
        private Button btnRef;
        private Panel searchPanel;
        private RichTextBox richTextBox1;
        private Label labWait;
        private Label lblRemainingTime;
        private Label lblSpeed;
        private ProgressBar progressBar;
        private Label loadText;
        private Panel panelInit;
        private Label labInfo;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private readonly string _chapterType;
        private readonly string _caption;
        private readonly string _fileName;

        /// <summary>
        /// The type's list in the work folder, and the records this dialog referenced (OperationData's of the type).
        /// </summary>
        protected abstract List<Qualification> OwnList { get; set; }
        protected abstract List<Qualification> RefList { get; set; }

        /// <param name="chapterType">the type's chapter (EQ_Qualification_ZXDJ ...), whose service code the list asks for</param>
        /// <param name="caption">the type's name in the titles (资信等级 ...)</param>
        /// <param name="fileName">the type's file in the work folder (OperationData.ZXDJ_FileName ...)</param>
        protected QualificationRefrenceFrm(string workPath, string chapterType, string caption, string fileName)
        {
            _chapterType = chapterType;
            _caption = caption;
            _fileName = fileName;
            InitializeComponent();
            this.Text = this.confirmlab.Text = "引用" + caption;
            panelLoading.Visible = false;
            SetSearchFunction();

            // Starts each opening with an empty reference list.
            RefList = new List<Qualification>();
        }

        private void SetSearchFunction()
        {
            // Keyword search is offered only when referencing from the service.
            if (!OperationData.isRefrenceForService)
                searchPanel.Visible = false;
        }

        private void LoadIni()
        {
            try
            {
                string strSearch = "";

                // 加载下一页
                page++;
                string countS = "";
                string strErr = "";

                // LoadIni runs on a worker thread, so the search text is read and controls are
                // disabled on the UI thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    SwitchDisabledControl(2);
                    strSearch = SearchText.Text;
                    panelInit.Visible = true;
                }));

                var list = OperationData.LoadQualificationForService(
                    strSearch, pageSize, page.ToString(), ChapterTypeConsts.quaTypeChangeToServiceDic[_chapterType], ref countS, ref strErr);

                this.Invoke(new MethodInvoker(() =>
                {
                    if (list != null)
                    {
                        objectListView1.AddObjects(list);
                    }
                    // A count string that is not a number throws here. The catch below then shows
                    // the error.
                    refCount = Convert.ToInt32(countS);
                    SetTitleCount(refCount.ToString());
                }));
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(() => MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error)));
            }
            finally
            {
                // Controls come back and the loading cover hides whether the load succeeded or
                // failed.
                this.Invoke(new MethodInvoker(() =>
                {
                    SwitchDisabledControl(1);
                    this.ActiveControl = objectListView1;
                    panelInit.Visible = false;
                }));
            }
        }

        #region 事件

        /// <summary>
        /// 设置顶部总条数标题样式
        /// </summary>
        private void SetTitleCount(string _count)
        {
            richTextBox1.Text = "";
            richTextBox1.AppendText("共 ");

            richTextBox1.SelectionColor = OperationData.QualificationRefCountColor;
            richTextBox1.AppendText(_count);

            richTextBox1.SelectionColor = OperationData.QualificationRefCountDefaultColor;
            richTextBox1.AppendText(" 条" + _caption + "，已显示 ");

            richTextBox1.SelectionColor = OperationData.QualificationRefCountColor;
            richTextBox1.AppendText(RefList.Count.ToString());

            richTextBox1.SelectionColor = OperationData.QualificationRefCountDefaultColor;
            richTextBox1.AppendText(" 条");
        }

        private void add_Click(object sender, EventArgs e)
        {
            var m = RefList;

            var m1 = new List<string>();

            if (OwnList == null)
                OwnList = new List<Qualification>();

            foreach (var t in OwnList)
            {
                m1.Add(t.Id);
            }

            // Only ticked items whose Id is not already in the project list are taken, so repeated
            // imports add no duplicates.
            tempList = m.FindAll(tl => tl.IsSelect && !m1.Contains(tl.Id));
            if (tempList == null)
                tempList = new List<Qualification>();

            // With nothing new, the dialog closes at once, without copying files or rewriting the
            // XML.
            if (tempList.Count == 0)
            {
                RefrenceComplete();
            }
            else
            {
                OperationData.isChange = true;

                panelLoading.Visible = true;
                SwitchDisabledControl(2);
                // The import runs off the UI thread. Controls are touched only through Invoke or
                // SetHint.
                new Thread(RefrenceList).Start();
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Called from the import thread, so the label is set through Invoke when needed.
        /// </summary>
        private void SetHint(string hint)
        {
            if (panelLoading.InvokeRequired)
            {
                panelLoading.Invoke(new EventHandler(delegate { loadText.Text = hint; }));
            }
            else
                loadText.Text = hint;
        }

        /// <summary>
        /// 导入完成
        /// </summary>
        private void RefrenceComplete()
        {
            // the type's file under workPath is rewritten only when new certificates were
            // added.
            if (tempList.Count != 0)
            {
                OwnList.AddRange(tempList);
                XmlSerializerHelper.SerializerToFile(OwnList,
                                                     "Qualifications",
                                                     Path.Combine(OperationData.workPath,
                                                                  _fileName));
            }
            // Stops the last transfer object, if one was created.
            if (_downloadFile != null)
                _downloadFile.Stop();

            // This may run on the import thread, so controls are re-enabled through Invoke.
            this.Invoke(new MethodInvoker(() => { SwitchDisabledControl(1); }));
            // After this, RefList holds only the certificates added by this import.
            RefList = tempList;

            this.Invoke(new MethodInvoker(delegate { DialogResult = DialogResult.Yes; }));
        }

        /// <summary>
        /// 清单引用
        /// </summary>
        private void RefrenceList()
        {
            // refrenCount is a 1-based position in tempList. With 2 picked, calls 1 and 2 import,
            // and call 3 completes.
            refrenCount++;
            if (refrenCount > tempList.Count)
            {
                RefrenceComplete();
                return;
            }

            SetHint(string.Format("选择了{0}个" + _caption + "   正在导入第{1}个", tempList.Count, refrenCount));

            // Each certificate restarts at its first attachment.
            nextId = 0;
            Atta = tempList[refrenCount - 1].ScanCertificateList;
            DownLoadFile();
        }

        /// <summary>
        /// 下载清单相关文件
        /// </summary>
        private void DownLoadFile()
        {
            // All attachments of the current certificate are handled, so the next certificate
            // starts. An empty attachment list moves on at once.
            if (nextId == Atta.Count)
            {
                RefrenceList();
                return;
            }

            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            string filepath = Path.Combine(OperationData.workPath, "files");

            if (!Directory.Exists(filepath))
                Directory.CreateDirectory(filepath);

            // A value that starts with '-' and has no other '-' names a file in the library's folder
            // (as 162 keeps a scan: "-<category>\Images\<file>"), so it is copied rather than downloaded.
            if (Atta[nextId].DownloadUrl.LastIndexOf('-') == 0)
            {
                string extensionName = Atta[nextId].FileSuffix;
                string realityPath = Path.Combine(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), Atta[nextId].DownloadUrl.Split('-')[1]);
                // DownloadUrl is overwritten with the new local path, so the saved XML points at
                // the copy under files.
                Atta[nextId].DownloadUrl = Path.Combine(filepath, Guid.NewGuid().ToString("N") + "." + extensionName);
                try
                {
                    File.Copy(realityPath, Atta[nextId].DownloadUrl);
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
                ++nextId;
                DownLoadFile();
            }
            else
            {
                // Holds the value read before DownloadUrl is overwritten on the next line.
                string localFile = Atta[nextId].DownloadUrl;
                Atta[nextId].DownloadUrl = Path.Combine(filepath, Guid.NewGuid().ToString("N") + Atta[nextId].FileSuffix);
                _downloadFile = FileTransferFactory.GetDownloadFileIntf(Atta[nextId].DownloadUrl, localFile, maxThreadCount,
                                                                                 exceptionRetryTimes);
                // Detaching first keeps each handler attached once, even if this instance was
                // wired before.
                _downloadFile.ProgressChanged -= downloadBiddingFile_FileProgress;
                _downloadFile.FileTranOver -= downloadBiddingFile_FileTranOver;
                _downloadFile.FileTransferException -= downloadBiddingFile_FileTransferException;
                _downloadFile.OnTimeChanged -= downloadBiddingFile_OnTimeChanged;
                _downloadFile.ProgressChanged += downloadBiddingFile_FileProgress;
                _downloadFile.FileTranOver += downloadBiddingFile_FileTranOver;
                _downloadFile.FileTransferException += downloadBiddingFile_FileTransferException;
                _downloadFile.OnTimeChanged += downloadBiddingFile_OnTimeChanged;

                // nextId must advance before DownFile, because the FileTranOver handler calls
                // DownLoadFile again and reads nextId.
                ++nextId;
                _downloadFile.DownFile();
            }
        }

        /// <summary>
        /// 清单导入的异常
        /// </summary>
        private void downloadBiddingFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("下载引用数据异常：", exception);
            _downloadFile.Stop();
            // The certificate being imported is dropped from tempList, and the dialog closes with
            // No.
            tempList.RemoveAt(refrenCount - 1);
            this.Invoke(new MethodInvoker(delegate
            {
                MessageBox.Show("下载错误 : " + exception, "下载提示");
                DialogResult = DialogResult.No;
            }));
        }

        /// <summary>
        /// 清单导入完成
        /// </summary>
        private void downloadBiddingFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            DownLoadFile();
        }

        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (objectListView1.Objects == null)
                return;

            bool state = false;
            // An indeterminate state counts as unchecked.
            if (checkAll.CheckState == CheckState.Checked)
                state = true;

            foreach (Qualification q in objectListView1.Objects)
            {
                q.IsSelect = state;
            }
            // IsSelect was changed on the model objects, so the list must repaint to show the
            // checkboxes.
            objectListView1.Refresh();
        }

        private void objectListView1_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                // A further page is requested only while fewer rows are shown than the service
                // reported in total.
                if (objectListView1.Items.Count != refCount)
                {
                    Thread t = new Thread(LoadIni);
                    t.Start();
                }
            }
        }

        private void searchBTN_Click(object sender, EventArgs e)
        {
            // Resetting page and refCount makes the next load fetch page 1 for the new keyword
            // into an empty list.
            RefList = new List<Qualification>();
            page = 0;
            refCount = 0;
            objectListView1.ClearObjects();

            System.Threading.Thread t = new System.Threading.Thread(LoadIni);
            t.Start();
        }

        /// <summary>
        /// The form has no border or title bar. Releasing capture and sending SC_MOVE + HTCAPTION
        /// lets a drag on this area move the window.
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

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid,
                                    Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid,
                                    Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid,
                                    Color.FromArgb(224, 224, 224), 1, ButtonBorderStyle.Solid);
        }

        private void SwitchDisabledControl(int flag)
        {
            if (flag == 2)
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

        /// <summary>
        /// 清单导入的进度条状态
        /// </summary>
        private void downloadBiddingFile_FileProgress(object sender, double totalBytes, double transBytes,
                                                      double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Byte counts are converted to int, so they must stay within int range.
                progressBar.Maximum = Convert.ToInt32(totalBytes);
                progressBar.Value = Convert.ToInt32(transBytes);
            }));
        }

        /// <summary>
        /// 清单导入的时间状态
        /// </summary>
        private void downloadBiddingFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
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

        private void QualificationRefrenceFrm_Load(object sender, EventArgs e)
        {
            this.ActiveControl = objectListView1;

            Thread t = new Thread(LoadIni);
            t.Start();
        }

        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clicking a row toggles its IsSelect flag.
            if (objectListView1.SelectedItem != null)
            {
                if (objectListView1.SelectedIndex == -1)
                    return;

                if (!((Qualification) objectListView1.SelectedObject).IsSelect)
                {
                    ((Qualification) objectListView1.SelectedObject).IsSelect = true;
                }
                else
                {
                    ((Qualification) objectListView1.SelectedObject).IsSelect = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QualificationRefrenceFrm));
            this.headerFormatStyle1 = new HeaderFormatStyle();
            this.panel2 = new Panel();
            this.panelLoading = new Panel();
            this.panelInit = new Panel();
            this.labInfo = new Label();
            this.labWait = new Label();
            this.lblRemainingTime = new Label();
            this.lblSpeed = new Label();
            this.progressBar = new ProgressBar();
            this.loadText = new Label();
            this.objectListView1 = new ObjectListView();
            this.none = new OLVColumn();
            this.IsSelect = new OLVColumn();
            this.CertificateName = new OLVColumn();
            this.level = new OLVColumn();
            this.IssueAuthority = new OLVColumn();
            this.IssueDate = new OLVColumn();
            this.QuaProvePanel = new Panel();
            this.btnCancel = new Button();
            this.btnRef = new Button();
            this.panel1 = new Panel();
            this.richTextBox1 = new RichTextBox();
            this.searchPanel = new Panel();
            this.label3 = new Label();
            this.searchBTN = new Button();
            this.SearchText = new TextBox();
            this.checkAll = new CheckBox();
            this.panel3 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.confirmlab = new Label();
            this.panel2.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.panelInit.SuspendLayout();
            ((ISupportInitialize)(this.objectListView1)).BeginInit();
            this.QuaProvePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panelLoading);
            this.panel2.Controls.Add(this.objectListView1);
            this.panel2.Controls.Add(this.QuaProvePanel);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(851, 498);
            this.panel2.TabIndex = 32;
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = Color.FromArgb(69, 69, 69);
            this.panelLoading.Controls.Add(this.panelInit);
            this.panelLoading.Controls.Add(this.labWait);
            this.panelLoading.Controls.Add(this.lblRemainingTime);
            this.panelLoading.Controls.Add(this.lblSpeed);
            this.panelLoading.Controls.Add(this.progressBar);
            this.panelLoading.Controls.Add(this.loadText);
            this.panelLoading.Location = new Point(176, 183);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new Size(460, 137);
            this.panelLoading.TabIndex = 97;
            this.panelLoading.Visible = false;
            // 
            // panelInit
            // 
            this.panelInit.BackColor = Color.FromArgb(69, 69, 69);
            this.panelInit.Controls.Add(this.labInfo);
            this.panelInit.Location = new Point(0, 0);
            this.panelInit.Name = "panelInit";
            this.panelInit.Size = new Size(460, 137);
            this.panelInit.TabIndex = 104;
            this.panelInit.Visible = false;
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.BackColor = Color.Transparent;
            this.labInfo.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labInfo.ForeColor = Color.White;
            this.labInfo.Location = new Point(174, 62);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new Size(105, 20);
            this.labInfo.TabIndex = 32;
            this.labInfo.Text = "正在加载数据....";
            this.labInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labWait
            // 
            this.labWait.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labWait.AutoSize = true;
            this.labWait.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labWait.ForeColor = Color.White;
            this.labWait.Location = new Point(150, 100);
            this.labWait.Name = "labWait";
            this.labWait.Size = new Size(130, 20);
            this.labWait.TabIndex = 91;
            this.labWait.Text = "正在获取文件信息...";
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblRemainingTime.AutoSize = true;
            this.lblRemainingTime.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = Color.White;
            this.lblRemainingTime.Location = new Point(370, 100);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new Size(65, 20);
            this.lblRemainingTime.TabIndex = 90;
            this.lblRemainingTime.Text = "剩余时间";
            this.lblRemainingTime.Visible = false;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = Color.White;
            this.lblSpeed.Location = new Point(298, 100);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new Size(65, 20);
            this.lblSpeed.TabIndex = 89;
            this.lblSpeed.Text = "下载速率";
            this.lblSpeed.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(28, 58);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(407, 16);
            this.progressBar.TabIndex = 88;
            // 
            // loadText
            // 
            this.loadText.AutoSize = true;
            this.loadText.BackColor = Color.Transparent;
            this.loadText.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.loadText.ForeColor = Color.White;
            this.loadText.Location = new Point(25, 16);
            this.loadText.Name = "loadText";
            this.loadText.Size = new Size(158, 20);
            this.loadText.TabIndex = 87;
            this.loadText.Text = "正在导入清单相关文件...";
            this.loadText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // objectListView1
            // 
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.AlternateRowBackColor = Color.FromArgb(241, 241, 241);
            this.objectListView1.BorderStyle = BorderStyle.None;
            this.objectListView1.Columns.AddRange(new ColumnHeader[] {
            this.none,
            this.IsSelect,
            this.CertificateName,
            this.level,
            this.IssueAuthority,
            this.IssueDate});
            this.objectListView1.Dock = DockStyle.Fill;
            this.objectListView1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.objectListView1.ForeColor = Color.FromArgb(51, 51, 51);
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLineStyle.HasBottomLine = false;
            this.objectListView1.GridLineStyle.HasLeftLine = false;
            this.objectListView1.GridLineStyle.HasRightLine = false;
            this.objectListView1.GridLineStyle.LineColor = Color.FromArgb(224, 224, 224);
            this.objectListView1.HeaderFormatStyle = this.headerFormatStyle1;
            this.objectListView1.HeaderMaximumHeight = 35;
            this.objectListView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.objectListView1.HeaderUsesThemes = false;
            this.objectListView1.HideSelection = false;
            this.objectListView1.HighlightBackgroundColor = Color.FromArgb(233, 243, 251);
            this.objectListView1.HighlightForegroundColor = Color.FromArgb(93, 154, 248);
            this.objectListView1.Location = new Point(0, 70);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.OwnerDraw = true;
            this.objectListView1.RowHeight = 30;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowItemToolTips = true;
            this.objectListView1.Size = new Size(849, 376);
            this.objectListView1.TabIndex = 96;
            this.objectListView1.UnfocusedHighlightBackgroundColor = Color.FromArgb(224, 224, 224);
            this.objectListView1.UnfocusedHighlightForegroundColor = Color.Gray;
            this.objectListView1.UseAlternatingBackColors = true;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.SelectedIndexChanged += new EventHandler(this.objectListView1_SelectedIndexChanged);
            // 
            // none
            // 
            this.none.AspectName = "";
            this.none.CellPadding = null;
            this.none.HeaderTextAlign = HorizontalAlignment.Center;
            this.none.MaximumWidth = 0;
            this.none.MinimumWidth = 0;
            this.none.Text = "";
            this.none.TextAlign = HorizontalAlignment.Center;
            this.none.Width = 0;
            // 
            // IsSelect
            // 
            this.IsSelect.AspectName = "IsSelect";
            this.IsSelect.CellPadding = null;
            this.IsSelect.CheckBoxes = true;
            this.IsSelect.HeaderTextAlign = HorizontalAlignment.Center;
            this.IsSelect.MaximumWidth = 64;
            this.IsSelect.MinimumWidth = 64;
            this.IsSelect.Text = "选择";
            this.IsSelect.TextAlign = HorizontalAlignment.Center;
            this.IsSelect.Width = 64;
            // 
            // CertificateName
            // 
            this.CertificateName.AspectName = "CertificateName";
            this.CertificateName.CellPadding = null;
            this.CertificateName.FillsFreeSpace = true;
            this.CertificateName.HeaderTextAlign = HorizontalAlignment.Center;
            this.CertificateName.Text = "证书名称";
            this.CertificateName.Width = 150;
            // 
            // level
            // 
            this.level.AspectName = "AwardLevel";
            this.level.CellPadding = null;
            this.level.HeaderTextAlign = HorizontalAlignment.Center;
            this.level.Text = "证书等级";
            this.level.Width = 150;
            // 
            // IssueAuthority
            // 
            this.IssueAuthority.AspectName = "IssueAuthority";
            this.IssueAuthority.CellPadding = null;
            this.IssueAuthority.HeaderTextAlign = HorizontalAlignment.Center;
            this.IssueAuthority.Text = "发证单位";
            this.IssueAuthority.Width = 150;
            // 
            // IssueDate
            // 
            this.IssueDate.AspectName = "IssueDateOfDateTime";
            this.IssueDate.AspectToStringFormat = "yyyy-MM-dd";
            this.IssueDate.CellPadding = null;
            this.IssueDate.HeaderTextAlign = HorizontalAlignment.Center;
            this.IssueDate.Text = "发证日期";
            this.IssueDate.TextAlign = HorizontalAlignment.Center;
            this.IssueDate.Width = 150;
            // 
            // QuaProvePanel
            // 
            this.QuaProvePanel.BackColor = Color.White;
            this.QuaProvePanel.Controls.Add(this.btnCancel);
            this.QuaProvePanel.Controls.Add(this.btnRef);
            this.QuaProvePanel.Dock = DockStyle.Bottom;
            this.QuaProvePanel.Location = new Point(0, 446);
            this.QuaProvePanel.Name = "QuaProvePanel";
            this.QuaProvePanel.Size = new Size(849, 50);
            this.QuaProvePanel.TabIndex = 95;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.DimGray;
            this.btnCancel.Location = new Point(728, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(92, 32);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.cancel_Click);
            // 
            // btnRef
            // 
            this.btnRef.BackColor = Color.FromArgb(0, 157, 217);
            this.btnRef.FlatAppearance.BorderSize = 0;
            this.btnRef.FlatStyle = FlatStyle.Flat;
            this.btnRef.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnRef.ForeColor = Color.White;
            this.btnRef.Location = new Point(630, 9);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new Size(92, 32);
            this.btnRef.TabIndex = 44;
            this.btnRef.Text = "引用";
            this.btnRef.UseVisualStyleBackColor = false;
            this.btnRef.Click += new EventHandler(this.add_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Controls.Add(this.searchPanel);
            this.panel1.Controls.Add(this.checkAll);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(849, 40);
            this.panel1.TabIndex = 94;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = SystemColors.Control;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Enabled = false;
            this.richTextBox1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.richTextBox1.Location = new Point(76, 10);
            this.richTextBox1.Multiline = false;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(533, 27);
            this.richTextBox1.TabIndex = 15;
            this.richTextBox1.Text = "";
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.label3);
            this.searchPanel.Controls.Add(this.searchBTN);
            this.searchPanel.Controls.Add(this.SearchText);
            this.searchPanel.Dock = DockStyle.Right;
            this.searchPanel.Location = new Point(615, 0);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new Size(234, 40);
            this.searchPanel.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.Location = new Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 34);
            this.label3.TabIndex = 13;
            this.label3.Text = "关键词";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // searchBTN
            // 
            this.searchBTN.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.searchBTN.BackColor = SystemColors.ControlLight;
            this.searchBTN.Cursor = Cursors.Hand;
            this.searchBTN.FlatAppearance.BorderSize = 0;
            this.searchBTN.FlatStyle = FlatStyle.Flat;
            this.searchBTN.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.searchBTN.Location = new Point(161, 7);
            this.searchBTN.Name = "searchBTN";
            this.searchBTN.Size = new Size(62, 27);
            this.searchBTN.TabIndex = 12;
            this.searchBTN.Text = "搜索";
            this.searchBTN.UseVisualStyleBackColor = false;
            this.searchBTN.Click += new EventHandler(this.searchBTN_Click);
            // 
            // SearchText
            // 
            this.SearchText.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.SearchText.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.SearchText.Location = new Point(61, 10);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new Size(93, 23);
            this.SearchText.TabIndex = 11;
            // 
            // checkAll
            // 
            this.checkAll.AutoSize = true;
            this.checkAll.Dock = DockStyle.Left;
            this.checkAll.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.checkAll.Location = new Point(0, 0);
            this.checkAll.Name = "checkAll";
            this.checkAll.Padding = new Padding(25, 0, 0, 0);
            this.checkAll.Size = new Size(76, 40);
            this.checkAll.TabIndex = 1;
            this.checkAll.Text = "全选";
            this.checkAll.UseVisualStyleBackColor = true;
            this.checkAll.CheckedChanged += new EventHandler(this.checkAll_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(0, 157, 217);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.confirmlab);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(849, 30);
            this.panel3.TabIndex = 93;
            this.panel3.MouseDown += new MouseEventHandler(this.panel2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = global::WELRITEC.Bid.Struct.Properties.Resources.close_01;
            this.pictureBox1.Location = new Point(818, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(28, 24);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.cancel_Click);
            // 
            // confirmlab
            // 
            this.confirmlab.AutoSize = true;
            this.confirmlab.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.confirmlab.ForeColor = Color.White;
            this.confirmlab.Location = new Point(3, 5);
            this.confirmlab.Name = "confirmlab";
            this.confirmlab.Size = new Size(93, 20);
            this.confirmlab.TabIndex = 0;
            this.confirmlab.Text = "引用资信等级";
            // 
            // QualificationRefrenceFrm
            // 
            this.AcceptButton = this.btnRef;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(851, 498);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QualificationRefrenceFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "引用资信等级";
            this.Load += new EventHandler(this.QualificationRefrenceFrm_Load);
            this.panel2.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.panelInit.ResumeLayout(false);
            this.panelInit.PerformLayout();
            ((ISupportInitialize)(this.objectListView1)).EndInit();
            this.QuaProvePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
