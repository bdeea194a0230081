/*
 * Shows a paged list of performance records fetched through bll, lets the user tick rows, and adds
 * the ticked rows to performanceModel.PerformanceList, which is then written to an XML file. Load,
 * the search button and scrolling to the end each start a worker thread running LoadIni, which
 * fetches one page, filters it by status and appends it to the grid. The 引用 button collects ticked
 * rows, checks the supplier name against the logged-in organization, then runs RefrenceList on a
 * worker thread. RefrenceList copies attachments into workPath\files and rewrites their URLs, then
 * RefrenceComplete maps goods onto the product list, saves, and sets DialogResult. Paging counters
 * and selectedList are shared by the UI and worker threads; control changes go through Invoke.
 */
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualificationService.View;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationAutoReference;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail;
using WELRITEC.QualificationModels.StructModel;
using LinQManage.Models;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using EvaluationFactors = WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.BidQualification.View
{
    /// <summary>
    /// 业绩引用
    /// </summary>
    public partial class PerformanceRefrenceFrm : Form
    {
        /// <summary>
        /// Stopped by RefrenceComplete when not null, and by the transfer-exception handler.
        /// </summary>
        private IDownloadFile _downloadFile;
        #region

        /// <summary>
        /// True when OperationData.QuaLocation is "01". It shows the search panel, keeps scroll
        /// paging hooked, and is passed on to the loader.
        /// </summary>
        private bool IsRefrenceForService => OperationData.QuaLocation.Equals("01");
        /// <summary>
        /// Last page requested. LoadIni increments it before each fetch, so the first fetch asks
        /// for page 1; a search resets it to 0.
        /// </summary>
        int pageNumber = 0;

        /// <summary>
        /// Rows per page, passed to the loader as a string.
        /// </summary>
        string pageSize = "15";

        /// <summary>
        /// Index into Atta for DownLoadFile; once it equals Atta.Count the walk hands off to
        /// RefrenceList.
        /// </summary>
        private int nextId = 0;
        /// <summary>
        /// Total row count reported by the server, or the rows already shown once a page comes back
        /// empty; scroll paging stops when the grid holds this many rows.
        /// </summary>
        private int refCount = 0;
        /// <summary>
        /// Read by the download error paths as a one-based position in selectedList.
        /// </summary>
        private int refrenCount = 0;

        /// <summary>
        /// totalList is the last page fetched. selectedList holds the rows ticked when 引用 was
        /// pressed. Atta is the attachment list that DownLoadFile walks.
        /// </summary>
        List<Performance> totalList;
        List<Performance> selectedList;
        List<LinQManage.Models.TEQAttachment> Atta;
        /// <summary>
        /// Inserted into the missing-attachment message in DownLoadFile.
        /// </summary>
        private string infoName = "";
        /// <summary>
        /// Shared model that supplies the grid columns, the duplicate-check fields and workPath,
        /// and receives the referenced rows.
        /// </summary>
        private PerformanceModelBase performanceModel;
        /// <summary>
        /// Win32 values used to drag the borderless form; SC_MOVE + HTCAPTION gives 0xF012, which
        /// is sent as the wParam of WM_SYSCOMMAND.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Data access used by GetTotalList.
        /// </summary>
        private readonly IBLL bll;

        /// <summary>
        /// Built in the constructor from the library save path, QuaSignName and BidLibraryFileName.
        /// </summary>
        private string performanceXmlPath = "";

        /// <summary>
        /// Product list for goods mapping. When it is empty, RefrenceComplete clears each
        /// referenced row's DetailsList instead.
        /// </summary>
        private List<EvaluationFactors.Product> ListProduct = new List<EvaluationFactors.Product>();
        #endregion


        /// <summary>
        /// 
        /// </summary>
        /// <param name="workPath"></param>
        /// <param name="bll"></param>
        /// <param name="performanceModel"></param>
        /// <param name="list"></param>
        public PerformanceRefrenceFrm(string workPath,
            IBLL bll,
            PerformanceModelBase performanceModel,
            List<EvaluationFactors.Product> list = null)
        {
            // Must run first, because every call after it touches the designer's controls.
            InitializeComponent();
            BidQualificationConsts.SetOLVGridSttyle(this.objectListView1, this.headerFormatStyle1);
            this.performanceModel = performanceModel;
            this.bll = bll;

            // Configured columns are appended after the designer's two checkbox columns.
            this.SetOlvColumns();
            this.SetSearchFunction();

            // QuaSignName and BidLibraryFileName are joined with a literal backslash before being
            // combined with the library root.
            performanceXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager()
                    .GetBidLibraryFileSavePath(), performanceModel.QuaSignName + "\\" + performanceModel.BidLibraryFileName);
            // A null list becomes empty, so the later Count checks need no null test.
            ListProduct = list ?? new List<EvaluationFactors.Product>();
        }

        /// <summary>
        /// In service mode the search panel is shown. Otherwise it is hidden and Scroll is
        /// unhooked, so only the page loaded on Load is ever fetched.
        /// </summary>
        private void SetSearchFunction()
        {
            if (IsRefrenceForService)
            {
                this.searchPanel.Visible = true;
                return;
            }
            this.searchPanel.Visible = false;
            this.objectListView1.Scroll -= objectListView1_Scroll;
        }

        /// <summary>
        /// Adds one OLVColumn per configured entry, casting the stored alignment numbers to
        /// HorizontalAlignment. Nothing is added when the list is null or empty.
        /// </summary>
        private void SetOlvColumns()
        {
            if (performanceModel.FormInfos?.OlvColumnlist != null && performanceModel.FormInfos.OlvColumnlist.Count > 0)
            {
                foreach (var item in performanceModel.FormInfos.OlvColumnlist)
                {
                    this.objectListView1.Columns.Add(new OLVColumn()
                    {
                        DisplayIndex = item.DisplayIndex,
                        AspectName = item.AspectName,
                        Text = item.Text,
                        FillsFreeSpace = item.FillsFreeSpace,
                        MinimumWidth = item.MinimumWidth,
                        Width = item.Width,
                        HeaderTextAlign = (HorizontalAlignment)item.HeaderTextAlign,
                        TextAlign = (HorizontalAlignment)item.TextAlign,
                        ForeColor = Color.Empty
                    });
                }
            }
        }

        /// <summary>
        /// 加载列表
        /// </summary>
        void LoadIni()
        {
            // Started from Load, which Mono raises before it records the window's thread: until then Invoke runs on this one.
            while (!InvokeRequired)
            {
                // Stops the thread if the form was disposed while waiting, so no Invoke reaches a
                // disposed form.
                if (IsDisposed) return;
                // Polls every 10 ms until InvokeRequired turns true.
                Thread.Sleep(10);
            }
            // Filled inside the first Invoke, because the TextBox may only be read on the UI
            // thread.
            string strSearch = "";
            PageInfo pageInfo = new PageInfo();
            try
            {
                string receiveInfo = "";
                // Advanced before the fetch, so a failed fetch still moves on to the next page
                // number.
                pageNumber++;
                this.Invoke(new MethodInvoker(delegate
                {
                    // Disables every input while the page loads; the finally block enables them
                    // again.
                    SwitchDisabledControl(2);
                    strSearch = this.SearchText.Text;
                }));

                // The fetch runs on this worker thread, which keeps the UI responsive.
                totalList = this.GetTotalList(strSearch, ref pageInfo, ref receiveInfo);
                // May drop rows from the page, so a page can add fewer than pageSize rows.
                FilterListByStatus(ref totalList);
                this.Invoke(new MethodInvoker(delegate
                {
                    if (totalList.IsHasData())
                    {
                        // AddObjects appends, so pages pile up; searchBTN_Click clears the grid
                        // before a fresh load.
                        this.objectListView1.AddObjects(totalList);
                        // TryParse sets refCount to 0 when Total is not a number. Example: Total
                        // "42" with pages of 15, 15 and 12 rows shows 共 42 … 已显示 42 after page
                        // three, and scrolling stops.
                        int.TryParse(pageInfo.Total, out refCount);
                        SetTitleCount(this.refCount.ToString(), this.objectListView1.Items.Count.ToString());
                    }
                    else
                    {
                        // An empty page makes the total equal the rows already shown, so
                        // objectListView1_Scroll starts no further loads.
                        this.refCount = this.objectListView1.Items.Count;
                        SetTitleCount(this.refCount.ToString(), this.refCount.ToString());
                    }
                }));
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    // Errors from the fetch or the filter are shown here; the finally block still
                    // re-enables the controls.
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SwitchDisabledControl(1);
                    // Returns focus to the grid once the controls are enabled again.
                    this.ActiveControl = this.objectListView1;
                }));
            }
        }

        /// <summary>
        /// Rebuilds the text as 共 {total} 条供货记录，已显示 {showcount} 条. Setting SelectionColor before
        /// each AppendText colours that piece, so the two numbers use the highlight colour and the
        /// rest the default colour.
        /// </summary>
        void SetTitleCount(string total, string showcount)
        {
            this.richTextBox1.Text = "";
            this.richTextBox1.SelectionColor = WELRITEC.QualificationModels.BidFileModel.CommonHelper.qualificationRefCountDefaultColor;
            this.richTextBox1.AppendText("共 ");
            this.richTextBox1.SelectionColor = WELRITEC.QualificationModels.BidFileModel.CommonHelper.qualificationRefCountColor;
            this.richTextBox1.AppendText(total);
            this.richTextBox1.SelectionColor = WELRITEC.QualificationModels.BidFileModel.CommonHelper.qualificationRefCountDefaultColor;
            this.richTextBox1.AppendText(" 条供货记录，已显示 ");
            this.richTextBox1.SelectionColor = WELRITEC.QualificationModels.BidFileModel.CommonHelper.qualificationRefCountColor;
            this.richTextBox1.AppendText(showcount);
            this.richTextBox1.SelectionColor = WELRITEC.QualificationModels.BidFileModel.CommonHelper.qualificationRefCountDefaultColor;
            this.richTextBox1.AppendText(" 条");
        }

        /// <summary>
        /// Flag 2 disables all inputs, including the close image; any other value enables them all.
        /// </summary>
        void SwitchDisabledControl(int flag)
        {
            if (flag == 2)
            {
                this.checkAll.Enabled = false;
                this.searchBTN.Enabled = false;
                this.SearchText.Enabled = false;
                this.objectListView1.Enabled = false;
                this.btnRef.Enabled = false;
                this.btnCancel.Enabled = false;
                this.pictureBox1.Enabled = false;
                return;
            }
            this.checkAll.Enabled = true;
            this.searchBTN.Enabled = true;
            this.SearchText.Enabled = true;
            this.objectListView1.Enabled = true;
            this.btnRef.Enabled = true;
            this.btnCancel.Enabled = true;
            this.pictureBox1.Enabled = true;
        }

        /// <summary>
        /// 是否已经存在此业绩
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool IsExist(Performance model)
        {
            // With nothing referenced yet, no row can be a duplicate.
            if (this.performanceModel.PerformanceList == null || this.performanceModel.PerformanceList.Count == 0)
                return false;

            // Only form fields flagged IsCheckExists take part in the comparison.
            List<FrmControl> frmControlList = new List<FrmControl>();

            foreach (FrmControl item in performanceModel.FormInfos.FrmControllist)
            {
                if (item.IsCheckExists)
                {
                    frmControlList.Add(item);
                }
            }

            foreach (var item in this.performanceModel.PerformanceList)
            {
                // Skips existing entries from another chapter; entries with a null ChapterType are
                // always compared.
                if (item.ChapterType != null && !item.ChapterType.Equals(performanceModel.ChapterType))
                {
                    continue;
                }
                // Counts matching flagged fields, compared as strings, and reports a duplicate
                // once all of them match. Example: with BuyerName and ProjectName flagged, a row
                // that matches only on buyer reaches 1 of 2 and is not a duplicate. With no
                // flagged fields the inner loop never runs, and the result is false.
                int existCount = 0;
                foreach (FrmControl itemControl in frmControlList)
                {
                    if (CommonHelper.GetValue<Performance>(itemControl.ModelName, model).ToString().Equals(CommonHelper.GetValue<Performance>(itemControl.ModelName, item).ToString()))
                    {
                        existCount++;
                    }
                    if (existCount == frmControlList.Count)
                    {
                        return true;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// 业绩引用项目业绩结束后，检测是否添加了产品，然后添加商品cell
        /// </summary>
        void RefrenceComplete()
        {
            // Rows get a product structure only when ListProduct has entries; otherwise their
            // goods details are dropped.
            if (selectedList.Count != 0)
            {
                foreach (var item in selectedList)
                {
                    if (ListProduct.Count > 0)
                    {
                        SynchronousGoodsListData(item);
                    }
                    else
                    {
                        item.DetailsList = null;
                    }
                };
                // Created on first use so AddRange has a target.
                if (performanceModel.PerformanceList == null)
                    performanceModel.PerformanceList = new List<Performance>();
                // Referenced rows go after the entries already there.
                performanceModel.PerformanceList.AddRange(selectedList);
                //文件写入业绩
                XmlSerializerHelper.SerializerToFile(performanceModel.PerformanceList, "Performances", Path.Combine(performanceModel.workPath, performanceModel.BidLibraryFileName));
            }
            // Stops any running transfer before the dialog result is set.
            if (_downloadFile != null)
            {
                _downloadFile.Stop();
            }
            // Called from the RefrenceList worker thread, and from add_Click on the UI thread when
            // nothing is ticked. Invoke covers both cases. Yes means at least one row was
            // referenced.
            this.Invoke(new MethodInvoker(delegate
            {
                SwitchDisabledControl(1);
                if (selectedList.Count > 0)
                {
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                }
            }));
        }

        void RefrenceList()
        {
            // Attachments are copied into workPath\files, and their stored URLs become relative to
            // workPath.
            var fileFloder = Path.Combine(performanceModel.workPath, "files");
            if (!Directory.Exists(fileFloder)) Directory.CreateDirectory(fileFloder);
            foreach (var performance in selectedList)
            {
                var bidLibraryPath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
                foreach (var attach in performance.ScanCertificateList)
                {
                    // The first character of DownloadUrl is always dropped, and the rest is
                    // resolved under the library root. Example: "-abc\\x.pdf" becomes
                    // <library>\\abc\\x.pdf.
                    LogHelper.WriteLog("DownloadUrl以\"-\"开头，开始替换");
                    var fileSuffix = attach.FileSuffix;
                    var sourceFile = Path.Combine(bidLibraryPath, attach.DownloadUrl.Substring(1, attach.DownloadUrl.Length - 1));
                    LogHelper.WriteLog("去除\"-\"后,实际源文件地址：" + sourceFile);

                    // Falls back to a new unique name when FileId is empty. The chosen name sets both
                    // the copy target and the stored relative URL.
                    var fileId = string.IsNullOrEmpty(attach.FileId) ? Guid.NewGuid().ToString("N") + fileSuffix : attach.FileId;
                    // Target file inside the files folder.
                    var goal = Path.Combine(fileFloder, fileId);
                    // A FileId that resolves outside the files folder, such as one containing
                    // "..\\", skips this attachment and leaves its URL as it was.
                    if (!IsPathInFolder(fileFloder, goal))
                    {
                        continue;
                    }
                    LogHelper.WriteLog("实际目标地址：" + goal);
                    // Stored relative to workPath, so the entry stays valid wherever the work
                    // folder is opened.
                    attach.DownloadUrl = Path.Combine("files", fileId);
                    LogHelper.WriteLog("DownloadUrl替换完成，替换后地址：" + attach.DownloadUrl);
                    // Copies only a source that lies under the library root and exists,
                    // overwriting any earlier copy; otherwise the URL is still rewritten but no
                    // file is copied.
                    if (IsPathInFolder(bidLibraryPath, sourceFile) && File.Exists(sourceFile))
                    {
                        File.Copy(sourceFile, goal, true);
                    }
                }
            }
            // Runs after every attachment of every selected row has been handled.
            RefrenceComplete();
        }

        /// <summary>
        /// Compares full paths, with one trailing separator added to the folder and letter case
        /// ignored. The added separator makes "C:\\lib2\\x" fall outside "C:\\lib". An empty folder
        /// means the current directory.
        /// </summary>
        private static bool IsPathInFolder(string folder, string path)
        {
            var baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 下载文件从文件服务器
        /// </summary>
        private void DownLoadFile()
        {
            // Walks Atta one entry per call. Once past the end, it hands off to RefrenceList.
            if (nextId == Atta.Count)
            {
                RefrenceList();
            }
            else
            {
                var maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
                var maxTryCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
                string filefolder = Path.Combine(performanceModel.workPath, "files");
                if (!Directory.Exists(filefolder)) Directory.CreateDirectory(filefolder);

                // True only when the single dash in the URL is its first character; such entries
                // are copied locally, and every other URL takes the else branch.
                if (Atta[nextId].DownloadUrl.LastIndexOf('-') == 0)
                {
                    var fileSuffix = Atta[nextId].FileSuffix;
                    var libraryPath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager()
                        .GetBidLibraryFileSavePath();
                    // Takes the text after the dash as the path under the library root.
                    var sourceFile = Path.Combine(libraryPath, Atta[nextId].DownloadUrl.Split('-')[1]);
                    var newFileName = Guid.NewGuid().ToString("N") + fileSuffix;
                    var goal = Path.Combine(filefolder, newFileName);

                    // The URL is rewritten before the source is checked, so the failure branch
                    // below deletes files using the new paths.
                    Atta[nextId].DownloadUrl = Path.Combine("files", newFileName);
                    if (IsPathInFolder(libraryPath, sourceFile) && File.Exists(sourceFile))
                    {
                        // After a successful copy it recurses straight to the next entry, using
                        // one stack frame per local attachment.
                        File.Copy(sourceFile, goal, true);
                        nextId++;
                        DownLoadFile();
                    }
                    else
                    {
                        // Missing source: shows the message, deletes any copied files of every
                        // attachment, trims selectedList, and sets nextId to the end so the
                        // recursive call goes to RefrenceList.
                        this.Invoke(new MethodInvoker(delegate
                       {
                           FrmMessage.ShowModal("在引用项目中未找到" + infoName + "的附件\n" + Atta[nextId].FileName);
                           foreach (var item in Atta)
                           {
                               var path = Path.Combine(performanceModel.workPath, item.DownloadUrl);
                               if (File.Exists(path))
                               {
                                   File.Delete(path);
                               }
                           }
                           // Removes from the last index down to refrenCount - 1. Example: with
                           // Count 5 and refrenCount 3 it removes indexes 4, 3 and 2, keeping 0
                           // and 1.
                           for (int i = selectedList.Count - 1; i >= refrenCount - 1; i--)
                           {
                               selectedList.RemoveAt(i);
                           }
                           nextId = Atta.Count;
                           DownLoadFile();
                       }));
                    }
                }
                else
                {
                    // Remote entry: gets a new unique name and an advanced nextId without
                    // recursing, so the next step comes from downloadBiddingFile_FileTranOver
                    // calling DownLoadFile.
                    var oldSrc = Atta[nextId].DownloadUrl;
                    var newFileName = Guid.NewGuid().ToString("N") + Atta[nextId].FileSuffix;
                    var goal = Path.Combine(filefolder, newFileName);
                    Atta[nextId].DownloadUrl = Path.Combine("files", newFileName);
                    nextId++;
                }
            }
        }

        /// <summary>
        /// Runs on a transfer failure. It stops the transfer, explains the failure, drops
        /// selectedList[refrenCount - 1], and sets DialogResult to No. The abort flag is left as it
        /// was.
        /// </summary>
        private void downloadBiddingFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                LogHelper.WriteLog("下载引用数据异常：", exception);
                _downloadFile.Stop();
                var exceptionInfo = "";

                // A missing-MD5 error gets a message built from the row's signing date, purchaser,
                // partner and total in 万元; any other error shows its own message.
                if (exception.Message.Contains("没有从服务器获取文件MD5值"))
                {
                    var performance = selectedList[refrenCount - 1];
                    exceptionInfo =
                        performance.SingningDate + performance.PurchasingUnit + "向" + performance.Partner + "\n\r采购的" +
                        performance.SingningTotal + "万元的业绩， 服务端附件可能丢失，请您核对后再试";
                }
                else
                {
                    exceptionInfo = exception.Message;
                }

                MessageBox.Show(exceptionInfo, "下载错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                selectedList.RemoveAt(refrenCount - 1);
                DialogResult = DialogResult.No;
            }));
        }

        /// <summary>
        /// 下载完成后,接收服务器返回的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void downloadBiddingFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Each finished transfer moves the walk on to the next attachment.
            DownLoadFile();
        }


        /// <summary>
        /// 检查业绩关联资格名称一致
        /// </summary>
        /// <param name="performanceList"></param>
        /// <returns></returns>
        bool CheckFillAndLoginConsistency(List<Performance> performanceList)
        {
            // True means go on referencing. False comes only when the user answers anything but
            // Yes to the mismatch prompt. Any exception is logged and counts as true.
            try
            {
                FrmControl ctrlFillAndLoginConsistency = performanceModel.FormInfos.FrmControllist.Find(o => o.IsCheckFillAndLoginConsistency);
                // The check runs only when some form field has IsCheckFillAndLoginConsistency set
                // and the list is non-empty.
                if (ctrlFillAndLoginConsistency != null && performanceList?.Count > 0)
                {
                    LogHelper.WriteLog("开始校验" + ctrlFillAndLoginConsistency.LabText);
                    string strHint = "";
                    GetStrHint(ref strHint, performanceList);
                    // A non-empty hint means at least one row names a different supplier.
                    if (!strHint.Length.Equals(0))
                    {
                        LogHelper.WriteLog("不一致");
                        return FrmMessage.Show(string.Format("业绩\r{0}与当前登录的机构名称不一致，是否继续？", strHint), "提示", FrmMessageType.YesAndNo) == DialogResult.Yes;
                    }
                    else
                    {
                        LogHelper.WriteLog("一致");
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog("不校验");
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("校验资质名称一致性异常：" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Appends "Buyer-Project\r" for each row whose SupplierName differs from OrganizationName,
        /// using an exact, case-sensitive Equals.
        /// </summary>
        void GetStrHint(ref string strHint, List<Performance> performanceList)
        {
            foreach (Performance performance in performanceList)
            {
                if (!(performance.SupplierName).Equals(BidQualificationConsts.OrganizationName))
                {
                    strHint += string.Format("{0}-{1}\r", performance.BuyerName, performance.ProjectName);
                }
            }
        }

        #region UI事件

        private void add_Click(object sender, EventArgs e)
        {
            // Makes sure PerformanceRefList is not null before any referencing.
            if (this.performanceModel.PerformanceRefList == null)
                this.performanceModel.PerformanceRefList = new List<Performance>();
            selectedList = new List<Performance>();
            // Builds the selection from IsSelect over every loaded row, not only the highlighted
            // ones.
            foreach (var item in objectListView1.Objects)
            {
                var performance = (Performance)item;
                if (performance.IsSelect) selectedList.Add(performance);
            }
            // Nothing ticked: RefrenceComplete runs at once on the UI thread and sets DialogResult
            // to No.
            if (selectedList.Count == 0)
            {
                RefrenceComplete();
            }
            else
            {
                // If the user declines, the form stays open with its controls enabled.
                if (!CheckFillAndLoginConsistency(selectedList))
                {
                    return;
                }
                // Controls stay disabled until RefrenceComplete enables them from the worker
                // thread.
                this.SwitchDisabledControl(2);
                new Thread(RefrenceList).Start();
            }
        }

        /// <summary>
        /// Shared by the Cancel button and the close image in the title bar.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Wired to Click, so Checked already holds the new state. Ticking skips rows that IsExist
        /// reports as already referenced, and their names are shown together in one message.
        /// </summary>
        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.objectListView1.Objects == null)
                return;
            string tip = "";
            foreach (var item in objectListView1.Objects)
            {
                Performance performance = (Performance)item;
                if (checkAll.Checked)
                {
                    if (IsExist(performance))
                    {
                        tip += $"{performance.BuyerName}-{performance.ProjectName}    " + Environment.NewLine;
                        performance.IsSelect = false;
                    }
                    else
                    {
                        performance.IsSelect = true;
                    }

                }
                else
                {
                    performance.IsSelect = false;
                }
            }

            if (tip.Length > 0)
            {
                MessageBox.Show("业绩\n\r" + tip + "已被引用，如需替换，请先删除已引用的，然后再尝试引用", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // IsSelect was changed on the model objects directly, so the grid must repaint to show
            // the new checkboxes.
            this.objectListView1.Refresh();
        }

        /// <summary>
        /// Resets paging and the selection, empties the grid, then loads page 1 with the current
        /// keyword on a new thread.
        /// </summary>
        private void searchBTN_Click(object sender, EventArgs e)
        {
            this.selectedList = new List<Performance>();
            this.pageNumber = 0;//页码
            this.refCount = 0;
            objectListView1.ClearObjects();
            Thread t = new Thread(LoadIni);
            t.Start();
        }

        private void objectListView1_Scroll(object sender, ScrollEventArgs e)
        {

            // Acts only when a scroll ends, and fetches the next page while the grid holds fewer
            // rows than refCount.
            if (e.Type == ScrollEventType.EndScroll)
            {
                if (objectListView1.Items.Count != this.refCount)
                {
                    Thread t = new Thread(LoadIni);
                    t.Start();
                }
            }
        }

        /// <summary>
        /// Loads the first page off the UI thread; LoadIni waits until the window thread is known
        /// before it calls Invoke.
        /// </summary>
        private void PerformanceRefrenceFrm_Load(object sender, EventArgs e)
        {
            this.ActiveControl = this.objectListView1;
            Thread t = new Thread(LoadIni);
            t.Start();
        }
        #endregion

        /// <summary>
        /// 加载业绩
        /// </summary>
        /// <param name="strSearch">>查询业绩名称等</param>
        /// <param name="pageInfo"></param>
        /// <param name="receiveInfo"></param>
        /// <returns></returns>
        public List<Performance> GetTotalList(string strSearch, ref PageInfo pageInfo, ref string receiveInfo)
        {
            // pageNumber is sent as a string; pageInfo comes back with Total, which LoadIni uses
            // for refCount.
            return bll.LoadQualificationForService<Performance>(strSearch, pageSize, pageNumber.ToString(), ref pageInfo, ref receiveInfo, IsRefrenceForService);
        }

        public void FilterListByStatus(ref List<Performance> list)
        {
            // Filters only when exactly one status entry is configured, keeping the rows whose
            // Status that key Contains; with zero or several entries the list is unchanged.
            if (performanceModel.PerformanceStatusAndName?.Count == 1)
            {
                var status = performanceModel.PerformanceStatusAndName.Keys.First();
                list = list.FindAll(o => status.Contains(o.Status));
            }
        }

        /// <summary>
        /// Clicking a row toggles its tick. Turning a tick on for a row already referenced shows a
        /// notice and reverts it.
        /// </summary>
        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.objectListView1.SelectedItem != null)
            {
                if (this.objectListView1.SelectedIndex != -1)
                {
                    Performance performance = (Performance)this.objectListView1.SelectedObject;
                    if (!performance.IsSelect)
                    {
                        performance.IsSelect = true;

                        if (IsExist(performance))
                        {
                            System.Windows.Forms.MessageBox.Show("此业绩已被引用，如需替换，请先删除已引用的，然后再尝试引用", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            performance.IsSelect = false;
                        }
                    }
                    else
                    {
                        performance.IsSelect = false;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the checkbox change in either direction for a row already referenced, so such a
        /// row's tick cannot be changed there.
        /// </summary>
        private void objectListView1_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            if (e.RowObject != null)
            {
                Performance performance = (Performance)e.RowObject;
                if (IsExist(performance))
                {
                    System.Windows.Forms.MessageBox.Show("此业绩已被引用，如需替换，请先删除已引用的，然后再尝试引用", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    e.Canceled = true;
                }
            }
        }
        /// <summary>
        /// Only the bottom edge gets a 1-pixel border; the other edges have width 0.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle,
                                    Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid,
                                    Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid,
                                    Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid,
                                    Color.FromArgb(224, 224, 224), 1, ButtonBorderStyle.Solid);//下边
        }

        #region 移动窗口
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing mouse capture lets Windows take the drag that SendMessage starts.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Wired to the title bar panel, so dragging it moves the borderless form.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        #region 引用项目，商品列表处理
        /// <summary>
        /// 同步数据库的商品列表至业绩
        /// </summary>
        /// <param name="Performan">行数据</param>
        public void SynchronousGoodsListData(Performance Performan)
        {
            // Rebuilds the row's goods structure from ListProduct, then carries over any existing
            // goods. Each branch without goods leaves an empty structure.
            if (ListProduct.Count > 0)
            {
                if (Performan.DetailsList != null)
                {
                    if (Performan.DetailsList.Details != null)
                    {
                        if (Performan.DetailsList.Details.Count > 0)
                        {
                            //备份原始数据
                            List<GoodsDetail> listGoods = new List<GoodsDetail>();
                            // Only the goods of the first detail group are kept; goods in later
                            // groups are not carried over.
                            listGoods.AddRange(Performan.DetailsList.Details[0].Detaillist);
                            //删除之前的
                            Performan.DetailsList = null;
                            //按投标库的商品列表填充结构
                            FillStructure(Performan);
                            //从原始备份数据中提取信息填充
                            SynGoodsListFromBidLibrary(Performan, listGoods);//重绑定业绩单元格
                        }
                        else
                        {
                            Performan.DetailsList = null;
                            FillStructure(Performan);
                        }
                    }
                    else
                    {
                        Performan.DetailsList = null;
                        FillStructure(Performan);
                    }
                }
                else
                {
                    Performan.DetailsList = null;
                    FillStructure(Performan);
                }
            }
        }

        /// <summary>
        /// 按投标库的商品列表填充项目引用的业绩结构
        /// </summary>
        /// <param name="Performan">商品列表行数据</param>
        public void FillStructure(Performance Performan)
        {
            // Creates one detail group per product, skipping products whose name, unit and base
            // count are all empty. Memo holds the product name that SynGoodsListFromBidLibrary
            // matches against.
            Performan.DetailsList = new PerformanceDetailsList();
            Performan.DetailsList.Details = new List<PerformanceDetails>();
            foreach (EvaluationFactors.Product item in ListProduct)
            {
                if (!(string.IsNullOrEmpty(item.Name) && string.IsNullOrEmpty(item.Unit) && string.IsNullOrEmpty(item.BaseCount)))
                {
                    PerformanceDetails _Detail = new PerformanceDetails();
                    List<GoodsDetail> _GoodList = new List<GoodsDetail>();
                    _Detail.Detaillist = _GoodList;
                    _Detail.Id = System.Guid.NewGuid().ToString("N");
                    _Detail.Memo = item.Name;
                    _Detail.Unit = item.Unit;

                    Performan.DetailsList.Details.Add(_Detail);
                }
            }
        }

        /// <summary>
        /// 将投标库商品清单的结构赋值给引用的业绩
        /// </summary>
        /// <param name="Performan">行数据</param>
        /// <param name="listGoods">投标库商品清单结构体</param>
        public void SynGoodsListFromBidLibrary(Performance Performan, List<GoodsDetail> listGoods)
        {
            // With one product, every goods line goes into it and takes that product's unit. With
            // no products, no goods are added.
            if (Performan.DetailsList.Details.Count == 1)
            {
                foreach (GoodsDetail item in listGoods)
                {
                    GoodsDetail _goods = new GoodsDetail();
                    _goods.GoodsName = item.GoodsName;
                    _goods.GoodsUnit = Performan.DetailsList.Details[0].Unit;
                    _goods.GoodsQuantity = item.GoodsQuantity;
                    Performan.DetailsList.Details[0].Detaillist.Add(_goods);
                }
            }
            else if (Performan.DetailsList.Details.Count > 1)
            {
                // With several products, each goods line is matched by name similarity to choose
                // its product.
                StringCompute _StringCompute = new StringCompute();
                foreach (GoodsDetail itemProduct in listGoods)
                {
                    // Holds one rate per product, in the same order as Details, so an index here
                    // picks the product.
                    List<decimal> list = new List<decimal>();
                    decimal maxRate = 0M;
                    foreach (PerformanceDetails item in Performan.DetailsList.Details)
                    {
                        // Rate is the similarity StringCompute reports between the product name
                        // kept in Memo and the goods name. maxRate tracks the highest rate over all
                        // products for this goods line.
                        _StringCompute.SpeedyCompute(item.Memo, itemProduct.GoodsName);
                        decimal dcm = _StringCompute.ComputeResult.Rate;
                        if (maxRate < dcm)
                        {
                            maxRate = dcm;
                        }
                        list.Add(dcm);
                    }
                    // A goods line goes to the first product whose rate equals the maximum, so a
                    // tie does not copy it into several products. Example: rates 0.8, 0.3, 0.8 add
                    // it to product 0; if every rate is 0, it lands in product 0.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (maxRate == list[i])
                        {
                            GoodsDetail _goods = new GoodsDetail();
                            _goods.GoodsName = itemProduct.GoodsName;
                            // The unit comes from the matched product, not from the original goods
                            // line.
                            _goods.GoodsUnit = Performan.DetailsList.Details[i].Unit;
                            _goods.GoodsQuantity = itemProduct.GoodsQuantity;
                            Performan.DetailsList.Details[i].Detaillist.Add(_goods);
                            break;
                        }
                    }
                }
            }
        }
        #endregion

    }
}
