/*
 * Shows the files attached to one quote in a list, loads them in the background and runs add,
 * delete, view, export and sign actions on the selected row. InitializeData must run first: it
 * stores the quote info, picks response-file mode ("00") or attachment mode ("01"), resolves the
 * local cache folder and starts a worker thread. That thread fetches the list from
 * NonTenderQuotedPriceController and marshals every control update back through Invoke. Click
 * handlers read the shared _FilesInfoList and _curerentSelectFilesInfo. Uploads and downloads go
 * through the embedded _ctrlFileUpAndDowm, whose completion events call back here to reload the
 * list, open the file, export it or sign it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WELRITEC.NonTenderQuotedPrice.Controller;
using WELRITEC.NonTenderQuotedPrice.Common;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;
using static WELRITEC.NonTenderQuotedPrice.Common.Consts;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.UserService;
using Comm.Library.Log;
using WELRITEC.GlobalTimer;
using Comm.Controls;
using Comm.Controls.VCL;
using WELRITEC.FrmMessageBox;
using WELRITEC.FormBase.Controls;

namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    public partial class CtrlResponseFiles : UserControl
    {
        //进入界面时，传递的项目标包Id
        private string _packId;
        //项目阶段Id
        private string _stageId;
        //处理信息Id
        private string _tenderId;

        /// <summary>
        /// Kept so Refresh can rerun InitializeData, and read for UseStatus, QuoteEndTime and
        /// OfferId; it stays null until InitializeData has run.
        /// </summary>
        private BasePriceInfo _basePriceInfo;

        /// <summary>
        /// Replaced by each background load, even with null, and read by the click handlers for the
        /// file-count limit, the duplicate-name check and the "nothing to act on" checks.
        /// </summary>
        private List<FilesInfo> _FilesInfoList = null;
        //保存文件路径
        private string _ResponseFilesPath;
        //当前选中的文件信息
        private FilesInfo _curerentSelectFilesInfo = null;
        //初始类型
        private string _InitType;

        /// <summary>
        /// Only builds the designer controls; no data is loaded until InitializeData is called.
        /// </summary>
        public CtrlResponseFiles()
        {
            InitializeComponent();
        }

        #region 基本方法

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitializeData(BasePriceInfo basePriceInfo, string InitType)
        {
            _InitType = InitType;
            _packId = basePriceInfo.PackId;
            _stageId = basePriceInfo.stageId;
            _tenderId = basePriceInfo.TenderId;
            _basePriceInfo = basePriceInfo;
            // Clears the previous selection so a button cannot act on a row from an earlier load
            // before the new list selects its first row.
            _curerentSelectFilesInfo = null;
            // Pairs with the CtrlNetWarn.NewInstance calls in the loaders, which place a notice on
            // palFileList when a load comes back empty or fails.
            CtrlNetWarn.Clear(palFileList);
            //显示加载数据界面
            RefreshDataUI(true);
            // "00" caches under the responseFile folder and loads response files, "01" caches
            // under the attachmentFile folder and loads attachments. Any other value sets no path
            // and starts no load, so the loading panel stays up, because only the loaders call
            // RefreshDataUI(false).
            if (_InitType == "00")
            {
                _ResponseFilesPath = NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(_packId, _stageId, "", Consts.responseFile);
                // The controller call runs on its own thread so the UI stays responsive;
                // IsBackground keeps the thread from holding the process open at exit.
                System.Threading.Thread ss = new System.Threading.Thread(new System.Threading.ThreadStart(ResponseFilesData));
                ss.IsBackground = true;
                ss.Start();
            }
            else if (_InitType == "01")
            {
                _ResponseFilesPath = NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(_packId, _stageId, "", Consts.attachmentFile);
                // Attachments are never signed, so the sign button is hidden and the
                // signature-status column is taken out of the visible columns.
                LRSignFile.Visible = false;
                olvFileInfo.Columns.Remove(colSignatureStatus);
                System.Threading.Thread ss = new System.Threading.Thread(new System.Threading.ThreadStart(AttachmentFilesData));
                ss.IsBackground = true;
                ss.Start();
            }

            //根据报价的状态设置按钮是否禁用
            InitStatusByEndTime(_basePriceInfo.QuoteEndTime);
        }
        /// <summary>
        /// 刷新数据界面UI的状态
        /// </summary>
        /// <param name="isVisible"></param>
        public void RefreshDataUI(bool isVisible)
        {
            // While shown, the loading panel is docked Fill to cover the control and the toolbar
            // is disabled, so no button can act on _FilesInfoList mid-load. Hiding it undocks the
            // panel and enables the toolbar again.
            panLoad.Visible = isVisible;
            if (isVisible == true)
            {
                panLoad.Dock = DockStyle.Fill;
                palFileOperation.Enabled = false;
            }
            else
            {
                palFileOperation.Enabled = true;
                panLoad.Dock = DockStyle.None;
            }
        }
        /// <summary>
        /// 初始化UI（根据项目的状态）
        /// </summary>
        /// <param name="useStatus"></param>
        private void InitUIStatus(string useStatus)
        {
            // Maps a use-status code to the three editing buttons: only "01" disables them; "00",
            // "02" and any other value enable them.
            switch (useStatus)
            {
                case "00":
                    InitializeUI(true);
                    break;
                case "01":
                    InitializeUI(false);
                    break;
                case "02":
                    InitializeUI(true);
                    break;
                default:
                    InitializeUI(true);
                    break;
            }
        }
        /// <summary>
        /// 根据报价的结束时间判断报价当前状态
        /// </summary>
        private void InitStatusByEndTime(string quoteEndTime)
        {
            //服务器当前时间
            DateTime serverTime = GlobalTimer.GlobalTimer._ServerTime;
            //报价结束时间
            DateTime useStatus;
            // If the end time is null, empty or cannot be parsed, nothing changes and the buttons
            // keep whatever state they already had.
            if (DateTime.TryParse(quoteEndTime, out useStatus))
            {
                // This step only ever disables. For example, if the server clock reads one minute
                // past the parsed end time, Add, Delete and Sign are switched off, while View and
                // Export are left as they were.
                if (serverTime > useStatus)
                {
                    InitializeUI(false);
                }
            }
        }
        /// <summary>
        /// 初始化UI
        /// </summary>
        /// <param name="isEnabled"></param>
        public void InitializeUI(bool isEnabled)
        {
            // Touches only Add, Delete and Sign; View and Export are managed by
            // InitializeUIByNoData and InitializeUIByHaveData.
            LRAddFile.Enabled = isEnabled;
            LRDeleFile.Enabled = isEnabled;
            LRSignFile.Enabled = isEnabled;
        }
        /// <summary>
        /// 没有导入数据时，界面按钮的处理
        /// </summary>
        public void InitializeUIByNoData()
        {
            // With no files, View, Export, Delete and Sign are always off; Add is on for every
            // status except "01", which turns off all five.
            switch (_basePriceInfo.UseStatus)
            {
                case "00":
                    LRAddFile.Enabled = true; //添加文件
                    LRDeleFile.Enabled = false;//删除文件
                    LRSignFile.Enabled = false;//签章
                    LRLookFile.Enabled = false;//预览
                    LRImportFile.Enabled = false;//导出
                    break;
                case "01":
                    LRAddFile.Enabled = false; //添加文件
                    LRDeleFile.Enabled = false;//删除文件
                    LRSignFile.Enabled = false;//签章
                    LRLookFile.Enabled = false;//预览
                    LRImportFile.Enabled = false;//导出
                    break;
                case "02":
                    LRAddFile.Enabled = true; //添加文件
                    LRDeleFile.Enabled = false;//删除文件
                    LRSignFile.Enabled = false;//签章
                    LRLookFile.Enabled = false;//预览
                    LRImportFile.Enabled = false;//导出
                    break;
                default:
                    LRAddFile.Enabled = true; //添加文件
                    LRDeleFile.Enabled = false;//删除文件
                    LRSignFile.Enabled = false;//签章
                    LRLookFile.Enabled = false;//预览
                    LRImportFile.Enabled = false;//导出
                    break;
            }
        }
        /// <summary>
        /// 导入文件后，界面按钮的处理
        /// </summary>
        public void InitializeUIByHaveData()
        {
            // With files present, status "01" leaves only View and Export active; every other
            // status enables all five buttons.
            switch (_basePriceInfo.UseStatus)
            {
                case "00"://开始报价
                    LRAddFile.Enabled = true; //添加文件
                    LRDeleFile.Enabled = true;//删除文件
                    LRSignFile.Enabled = true;//签章
                    LRLookFile.Enabled = true;//预览
                    LRImportFile.Enabled = true;//导出
                    break;
                case "01":
                    LRAddFile.Enabled = false; //添加文件
                    LRDeleFile.Enabled = false;//删除文件
                    LRSignFile.Enabled = false;//签章
                    LRLookFile.Enabled = true;//预览
                    LRImportFile.Enabled = true;//导出
                    break;
                case "02":
                    LRAddFile.Enabled = true; //添加文件
                    LRDeleFile.Enabled = true;//删除文件
                    LRSignFile.Enabled = true;//签章
                    LRLookFile.Enabled = true;//预览
                    LRImportFile.Enabled = true;//导出
                    break;
                default:
                    LRAddFile.Enabled = true; //添加文件
                    LRDeleFile.Enabled = true;//删除文件
                    LRSignFile.Enabled = true;//签章
                    LRLookFile.Enabled = true;//预览
                    LRImportFile.Enabled = true;//导出
                    break;
            }
        }
        /// <summary>
        /// Reloads from the stored quote info and mode. It is also handed to
        /// CtrlNetWarn.NewInstance as the retry action. It needs an earlier InitializeData call,
        /// because it dereferences _basePriceInfo.
        /// </summary>
        public override void Refresh()
        {
            InitializeData(_basePriceInfo, _InitType);
        }
        /// <summary>
        /// 初始加载响应文件信息
        /// </summary>
        private void ResponseFilesData()
        {
            // Runs on a worker thread: only the controller call runs here, and every control
            // change is marshalled through Invoke.
            try
            {
                string resultCode = "";
                MessageInfo resultMessage = new MessageInfo();
                // Fetches the response-file list for the stored pack, stage and tender. The result
                // overwrites _FilesInfoList even when null, so the click handlers then treat the
                // list as empty.
                _FilesInfoList = NonTenderQuotedPriceController.Instance.GetProtProcurementBidReplyList(_packId, _stageId, _tenderId, FileTypeNnum.prot_procurement_offer_response_file_base.ToString(), ref resultCode, ref resultMessage);

                if (_FilesInfoList != null && _FilesInfoList.Count > 0)
                {
                    // Invoke needs a created, undisposed handle; without one the loaded data is
                    // dropped and no UI update is attempted.
                    if (this.IsHandleCreated == false || this.IsDisposed) return;
                    // Order matters: hide the loading panel, set the buttons from UseStatus, let
                    // the deadline check disable the editing buttons, clear any old notice, then
                    // bind the rows.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //隐藏加载数据界面
                        RefreshDataUI(false);
                        InitializeUIByHaveData();
                        InitStatusByEndTime(_basePriceInfo.QuoteEndTime);
                        CtrlNetWarn.Clear(palFileList);

                        olvFileInfo.Objects = _FilesInfoList;
                        // The Count > 0 check above guarantees row 0 exists. Selecting it raises
                        // SelectedIndexChanged, which fills _curerentSelectFilesInfo and sets the
                        // sign button from that row.
                        olvFileInfo.Items[0].Selected = true;
                    }));
                }
                else
                {
                    // An empty or null result shows a notice on the list area with Refresh as its
                    // retry action, then applies the no-data button states and the deadline check.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            // The notice text is written into the same MessageInfo the controller
                            // filled, replacing whatever description it returned.
                            resultMessage.MessageDesc = "您未导入应答文件";
                            CtrlNetWarn.NewInstance(palFileList, resultMessage, Refresh);

                            //隐藏加载数据界面
                            RefreshDataUI(false);
                        }));
                        InitializeUIByNoData();
                        InitStatusByEndTime(_basePriceInfo.QuoteEndTime);
                        RefreshDataUI(false);
                        // Setting Objects to null empties the list, so no row from a previous load
                        // stays visible.
                        olvFileInfo.Objects = null;
                    }));
                    // The result code from the controller is logged to explain why the list came
                    // back empty.
                    LogHelper.WriteLog("获取应答文件为空：" + resultCode);
                }
            }
            catch (Exception ex)
            {
                // On an exception, the notice is shown with a null message and Refresh as retry;
                // the loading panel is hidden both inside and after the nested call.
                if (this.IsHandleCreated == false || this.IsDisposed) return;
                this.Invoke((MethodInvoker)(() =>
                {
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)(() =>
                    {
                        CtrlNetWarn.NewInstance(palFileList, null, Refresh);
                        //隐藏加载数据界面
                        RefreshDataUI(false);
                    }));
                    //隐藏加载数据界面
                    RefreshDataUI(false);
                }));
                // The exception is logged, and the loading panel is hidden in the Invoke above.
                LogHelper.WriteLog("获取应答文件异常", ex);
            }
        }
        /// <summary>
        /// 初始加载附件信息
        /// </summary>
        private void AttachmentFilesData()
        {
            // Same flow as ResponseFilesData, but it lists attachments through a different
            // controller call keyed by the quote's OfferId.
            try
            {
                string resultCode = "";
                MessageInfo resultMessage = new MessageInfo();
                // Attachment lookup uses OfferId, the attachment file type and tender id, not the
                // pack and stage ids used for response files.
                _FilesInfoList = NonTenderQuotedPriceController.Instance.getFileDetaillist(_basePriceInfo.OfferId, FileTypeNnum.prot_procurement_offer_attr_base.ToString(), _tenderId, ref resultCode, ref resultMessage);

                if (_FilesInfoList != null && _FilesInfoList.Count > 0)
                {
                    // The same handle guard as the response loader, so a disposed control skips
                    // the UI update.
                    if (this.IsHandleCreated == false || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //隐藏加载数据界面
                        RefreshDataUI(false);
                        InitializeUIByHaveData();
                        InitStatusByEndTime(_basePriceInfo.QuoteEndTime);
                        CtrlNetWarn.Clear(palFileList);
                        olvFileInfo.Objects = _FilesInfoList;
                        olvFileInfo.Items[0].Selected = true;
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            resultMessage.MessageDesc = "您未导入附件";
                            // Uses an attachment-specific notice text, with Refresh as the retry
                            // action.
                            CtrlNetWarn.NewInstance(palFileList, resultMessage, Refresh);

                            //隐藏加载数据界面
                            RefreshDataUI(false);
                        }));
                        InitializeUIByNoData();
                        InitStatusByEndTime(_basePriceInfo.QuoteEndTime);
                        RefreshDataUI(false);
                        olvFileInfo.Objects = null;
                    }));
                    LogHelper.WriteLog("获取附件为空：" + resultCode);
                }
            }
            catch (Exception ex)
            {
                if (this.IsHandleCreated == false || this.IsDisposed) return;
                this.Invoke((MethodInvoker)(() =>
                {
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)(() =>
                    {
                        CtrlNetWarn.NewInstance(palFileList, null, Refresh);
                        //隐藏加载数据界面
                        RefreshDataUI(false);
                    }));
                    //隐藏加载数据界面
                    RefreshDataUI(false);
                }));
                LogHelper.WriteLog("获取附件异常：", ex);
            }
        }
        /// <summary>
        /// 加载谈判纪要文件信息
        /// </summary>
        private void NegFilesData()
        {
            // Sets olvFileInfo.Objects directly with no Invoke, so it must be called on the UI
            // thread.
            try
            {
                string resultCode = "";
                MessageInfo resultMessage = new MessageInfo();
                // Calls the response-file lookup with OfferId in the second argument, where
                // ResponseFilesData passes _stageId, and with the attachment file type.
                _FilesInfoList = NonTenderQuotedPriceController.Instance.GetProtProcurementBidReplyList(_basePriceInfo.PackId, _basePriceInfo.OfferId, _tenderId, FileTypeNnum.prot_procurement_offer_attr_base.ToString(), ref resultCode, ref resultMessage);

                if (_FilesInfoList != null && _FilesInfoList.Count > 0)
                {
                    olvFileInfo.Objects = _FilesInfoList;
                }
                else
                {
                    olvFileInfo.Objects = null;
                    LogHelper.WriteLog("获取谈判纪要数据：" + resultCode);
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged; the list keeps whatever it showed before.
                LogHelper.WriteLog("！", ex);
            }
        }

        /// <summary>
        /// 删除应答文件
        /// </summary>
        private void DelBidReply()
        {
            // Runs on the worker thread started by LRDeleFile_Click and removes the server record
            // of the selected response file by its FileId.
            try
            {
                MessageInfo resultsMessage = new MessageInfo();
                // Reads _curerentSelectFilesInfo, which is set on the UI thread; the click handler
                // has already checked it is not null.
                bool result = NonTenderQuotedPriceController.Instance.DelBidReply(_curerentSelectFilesInfo.FileId, FileTypeNnum.prot_procurement_offer_response_file_base.ToString(), ref resultsMessage);
                if (result == true)
                {
                    // On success the selection is cleared and the list is reloaded on this same
                    // worker thread; ResponseFilesData does its own marshalling to the UI.
                    _curerentSelectFilesInfo = null;
                    ResponseFilesData();
                }
                else
                {
                    // The failure message must go through Invoke because this code is not on the
                    // UI thread.
                    if (this.IsHandleCreated == false || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(this, "文件删除失败，请稍后重试。", "消息");
                    }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the user sees no message and the list is not
                // reloaded.
                LogHelper.WriteLog("！", ex);
            }
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        private void DelFile()
        {
            // Attachment counterpart of DelBidReply: deletes by FileId with the attachment type,
            // then reloads through AttachmentFilesData on success.
            try
            {
                MessageInfo resultsMessage = new MessageInfo();
                bool result = NonTenderQuotedPriceController.Instance.DelFile(_curerentSelectFilesInfo.FileId, FileTypeNnum.prot_procurement_offer_attr_base.ToString(), ref resultsMessage);
                if (result == true)
                {
                    _curerentSelectFilesInfo = null;
                    AttachmentFilesData();
                }
                else
                {
                    if (this.IsHandleCreated == false || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(this, "文件删除失败，请稍后重试。", "消息");
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("！", ex);
            }
        }
        /// <summary>
        /// 判断路径是否位于指定文件夹之内
        /// </summary>
        private static bool IsPathInside(string path, string baseFolder)
        {
            // Normalises the base to a full path ending in exactly one separator, treating null or
            // empty as the current directory. Example: base "C:\data" becomes "C:\data\", so
            // "C:\data\a\x.pdf" passes, while "C:\data2\x.pdf" and the base itself, "C:\data",
            // fail.
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves "..", so "C:\data\..\other\x" becomes "C:\other\x" before the
            // prefix test, and the test ignores letter case.
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region UI交互事件
        private void LRAddFile_Click(object sender, EventArgs e)
        {
            // Adding is refused once the last loaded list reaches Consts.MaxFileNum entries; a
            // null list counts as room to add.
            if (_FilesInfoList != null && _FilesInfoList.Count >= Convert.ToInt32(Consts.MaxFileNum))
            {
                MessageBox.Show("文件总数不能超过20个。");
            }
            else
            {
                OpenFileDialog openFileDialog;
                if (_InitType == "01")
                {
                    // Attachment mode accepts several document, image and archive types;
                    // response-file mode accepts PDF only.
                    openFileDialog = new OpenFileDialog { Filter = "附件|*.pdf;*.jpeg;*.bmp;*.gif;*.png;*.doc;*.docx;*.xlsx;*.xls;*.txt;*.tif;*.zip" };
                }
                else
                {
                    openFileDialog = new OpenFileDialog { Filter = "PDF文件|*.pdf" };
                }

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string mPath = openFileDialog.FileName;
                    FileInfo fInfo = new FileInfo(mPath);

                    //长度
                    long fileLength = fInfo.Length;
                    //转换成MB
                    fileLength = fileLength / 1024 / 1024;

                    int maxFileSize = Convert.ToInt32(Consts.MaxFileSize);
                    // The byte length is cut to whole megabytes by integer division before this
                    // test. For example, with a limit of 20, a 20.9 MB file becomes 20 and passes,
                    // and only 21 MB or more is rejected.
                    if (maxFileSize < fileLength)
                    {
                        // MaxFileSize here is the Consts member brought in by the using static
                        // directive.
                        MessageBox.Show("文件大小不能超过" + MaxFileSize + "M");
                    }
                    else
                    {
                        if (_FilesInfoList != null && _FilesInfoList.Count > 0)
                        {
                            foreach (FilesInfo fileInfo in _FilesInfoList)
                            {
                                // Duplicates are found by exact, case-sensitive name equality with
                                // the files already listed, not by content.
                                if (fileInfo.FileName == fInfo.Name)
                                {
                                    MessageBox.Show(this, "该文件已存在。", "消息");
                                    return;
                                }
                            }
                        }

                        // Copies into the root of the cache folder under the file's own name,
                        // overwriting any file of that name; viewing and export look in a FileId
                        // subfolder instead.
                        string tSaveFileName = Path.Combine(_ResponseFilesPath, fInfo.Name);
                        File.Copy(mPath, tSaveFileName, true);

                        // Response files go through the signing viewer before upload; "01" is sent
                        // only when at least one signature was placed. Closing the viewer without
                        // OK stops here, and the copied file is left in place.
                        string fileSignature = "00";
                        if (_InitType != "01")
                        {
                            var fSign = new FrmShowPDFAndSign(tSaveFileName, WELRITEC.Membership.Membership._userInfo, false, "");
                            if (fSign.ShowDialog(this) == DialogResult.OK)
                            {
                                int signatureCount = fSign.GetSignatureCount();
                                if (signatureCount > 0)
                                {
                                    fileSignature = "01";
                                }
                                else
                                {
                                    fileSignature = "00";
                                }
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Checks that the copy exists before starting the upload, since signing
                        // works on that copy.
                        if (File.Exists(tSaveFileName))
                        {
                            // A fresh task id in "N" format: 32 hex digits with no hyphens.
                            string taskId = Guid.NewGuid().ToString("N");

                            // The designer creates this control, but it is recreated and added to
                            // the control if it is ever null.
                            if (_ctrlFileUpAndDowm == null)
                            {
                                _ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
                                this.Controls.Add(_ctrlFileUpAndDowm);
                            }

                            _ctrlFileUpAndDowm.Visible = true;

                            // Init("00") sets up an upload; the handlers below treat transfer type
                            // "00" as upload and anything else as download.
                            _ctrlFileUpAndDowm.Init("00");
                            // An empty first argument marks a new file; the signing flows pass the
                            // existing FileId in that position instead.
                            if (_InitType == "00")
                            {
                                _ctrlFileUpAndDowm.UploadFile("", FileTypeNnum.prot_procurement_offer_response_file_base, tSaveFileName, fileSignature, _basePriceInfo.OfferId, taskId);
                            }
                            else if (_InitType == "01")
                            {
                                _ctrlFileUpAndDowm.UploadFile("", FileTypeNnum.prot_procurement_offer_attr_base, tSaveFileName, "", _basePriceInfo.OfferId, taskId);
                            }

                            // Removing each handler before adding it keeps one subscription per
                            // event across repeated clicks; removing a delegate that is not
                            // subscribed does nothing.
                            _ctrlFileUpAndDowm.DeleFileUploadTranOverEvent -= new CtrlFileUpAndDowm.DeleFileTranOver(FrmFileUpAndDowm_DeleFileTranOverEvent);
                            _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                            _ctrlFileUpAndDowm.DeleFileTranCancelEvent -= _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                            _ctrlFileUpAndDowm.DeleFileUploadTranOverEvent += new CtrlFileUpAndDowm.DeleFileTranOver(FrmFileUpAndDowm_DeleFileTranOverEvent);
                            _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                            _ctrlFileUpAndDowm.DeleFileTranCancelEvent += _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                        }
                        else
                        {
                            MessageBox.Show(this, "文件添加出错，请重新添加。", "消息");
                        }
                    }
                }
            }
        }

        private void LRDeleFile_Click(object sender, EventArgs e)
        {
            // Deleting needs a loaded, non-empty list and a selected row.
            if (_FilesInfoList != null && _FilesInfoList.Count > 0)
            {
                if (_curerentSelectFilesInfo == null)
                {
                    MessageBox.Show(this, "请选择要删除的文件。", "消息");
                }
                else
                {
                    if (FrmMessage.Show("是否删除该文件？", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    // The local cache copy lives at cache folder\FileId\FileName. It is deleted
                    // only when both containment checks pass; otherwise the local step is skipped
                    // and the server delete still runs.
                    string tempFolderPath = Path.Combine(_ResponseFilesPath, _curerentSelectFilesInfo.FileId);
                    string filePath = Path.Combine(tempFolderPath, _curerentSelectFilesInfo.FileName);
                    if (IsPathInside(tempFolderPath, _ResponseFilesPath) && IsPathInside(filePath, tempFolderPath))
                    {
                        // The FileId folder is created even in the delete path, so it exists after
                        // this call whether or not a file was there.
                        if (!Directory.Exists(tempFolderPath))
                        {
                            Directory.CreateDirectory(tempFolderPath);
                        }
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                    }

                    // The server-side delete and the reload after it run off the UI thread, in
                    // DelBidReply or DelFile by mode.
                    if (_InitType == "00")
                    {
                        System.Threading.Thread s = new System.Threading.Thread(new System.Threading.ThreadStart(DelBidReply));
                        s.IsBackground = true;
                        s.Start();
                    }
                    else if (_InitType == "01")
                    {
                        System.Threading.Thread s = new System.Threading.Thread(new System.Threading.ThreadStart(DelFile));
                        s.IsBackground = true;
                        s.Start();
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "当前没有可删除的文件。", "消息");
            }
        }
        /// <summary>
        /// Viewing prefers the cached copy; if it is missing it downloads from FileUrl, and
        /// FrmFileUpAndDowm_DeleFileTranOverEvent opens the file when the download completes.
        /// </summary>
        private void LRLookFile_Click(object sender, EventArgs e)
        {
            if (_FilesInfoList != null && _FilesInfoList.Count > 0)
            {
                if (_curerentSelectFilesInfo == null)
                {
                    MessageBox.Show(this, "请选择要查看的文件。", "消息");
                }
                else
                {
                    string filePath = "";
                    if (!string.IsNullOrEmpty(_curerentSelectFilesInfo.FileName))
                    {
                        string tempFolderPath = Path.Combine(_ResponseFilesPath, _curerentSelectFilesInfo.FileId);
                        filePath = Path.Combine(tempFolderPath, _curerentSelectFilesInfo.FileName);
                        // A FileId or FileName that would resolve outside the cache folder is
                        // reported as missing file info, and nothing is opened.
                        if (!IsPathInside(tempFolderPath, _ResponseFilesPath) || !IsPathInside(filePath, tempFolderPath))
                        {
                            MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                            return;
                        }
                        if (!Directory.Exists(tempFolderPath))
                        {
                            Directory.CreateDirectory(tempFolderPath);
                        }
                        if (File.Exists(filePath))
                        {
                            // Attachments open in the shell's default program for their type;
                            // response files open in FrmShowPDF.
                            if (_InitType == "01")
                            {
                                Process.Start(filePath);
                            }
                            else
                            {
                                string extension = Path.GetExtension(filePath);
                                // The extension test ignores case, so both ".ENC" and ".enc" are
                                // refused, and a file with no extension goes to the PDF viewer.
                                if (extension.ToLower() == ".enc")
                                {
                                    MessageBox.Show(this, "该文件已加密，无法查看。", "消息");
                                }
                                else
                                {
                                    FrmShowPDF fShowPDF = new FrmShowPDF(filePath);
                                    fShowPDF.ShowDialog();
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(_curerentSelectFilesInfo.FileUrl))
                            {
                                if (_ctrlFileUpAndDowm == null)
                                {
                                    _ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
                                    this.Controls.Add(_ctrlFileUpAndDowm);
                                }

                                _ctrlFileUpAndDowm.Visible = true;

                                _ctrlFileUpAndDowm.Init("01");
                                // Downloads to the same cache path that was checked above, so the
                                // next view finds the local copy.
                                _ctrlFileUpAndDowm.DownLoadFile(filePath, _curerentSelectFilesInfo.FileUrl);

                                // Only the download-complete event is wired here; the same handler
                                // handles uploads, and it branches on the transfer type.
                                _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent -= new CtrlFileUpAndDowm.DeleFileTranOver(FrmFileUpAndDowm_DeleFileTranOverEvent);
                                _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                                _ctrlFileUpAndDowm.DeleFileTranCancelEvent -= _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                                _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += new CtrlFileUpAndDowm.DeleFileTranOver(FrmFileUpAndDowm_DeleFileTranOverEvent);
                                _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                                _ctrlFileUpAndDowm.DeleFileTranCancelEvent += _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                            }
                            else
                            {
                                MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                    }

                }
            }
            else
            {
                MessageBox.Show(this, "当前没有可查看的文件。", "消息");
            }
        }

        /// <summary>
        /// On cancel, deletes the file at the path the transfer reports, such as the cache copy
        /// after an upload or a partly downloaded file.
        /// </summary>
        private void _ctrlFileUpAndDowm_DeleFileTranCancelEvent(string fileTransferType, string fileName)
        {
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }

        /// <summary>
        /// Export copies the cached file to a user-chosen path; if no cached copy exists it
        /// downloads first and ImportFileTranOverEvent takes over.
        /// </summary>
        private void LRImportFile_Click(object sender, EventArgs e)
        {
            if (_FilesInfoList != null && _FilesInfoList.Count > 0)
            {
                if (_curerentSelectFilesInfo == null)
                {
                    MessageBox.Show(this, "请选择要导出的文件。", "消息");
                }
                else
                {
                    string tempFolderPath = Path.Combine(_ResponseFilesPath, _curerentSelectFilesInfo.FileId);
                    string filePath = Path.Combine(tempFolderPath, _curerentSelectFilesInfo.FileName);
                    if (!IsPathInside(tempFolderPath, _ResponseFilesPath) || !IsPathInside(filePath, tempFolderPath))
                    {
                        MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                        return;
                    }
                    if (!Directory.Exists(tempFolderPath))
                    {
                        Directory.CreateDirectory(tempFolderPath);
                    }
                    if (File.Exists(filePath))
                    {
                        string extension = Path.GetExtension(filePath);
                        if (extension.ToLower() == ".enc")
                        {
                            MessageBox.Show(this, "该文件已加密，无法导出。", "消息");
                        }
                        else
                        {
                            // The filter is built from the file's real extension; for a ".docx"
                            // file it becomes "导出文件|*.docx", and the file name is offered without
                            // its extension.
                            SaveFileDialog saveFileDialog = new SaveFileDialog
                            {
                                Filter = string.Format("导出文件|*{0}", extension),
                                FilterIndex = 0,
                                RestoreDirectory = true,
                                CheckPathExists = true,
                                FileName = Path.GetFileNameWithoutExtension(filePath)
                            };
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                // The copy overwrites the destination, and the optional follow-up
                                // opens the destination folder in Explorer.
                                File.Copy(filePath, saveFileDialog.FileName, true);
                                if (MessageBox.Show(Path.GetFileNameWithoutExtension(filePath) + "导出完成，是否打开导出文件所在的文件夹？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    Process.Start("explorer.exe", Path.GetDirectoryName(saveFileDialog.FileName));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(_curerentSelectFilesInfo.FileUrl))
                        {
                            if (_ctrlFileUpAndDowm == null)
                            {
                                _ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
                                this.Controls.Add(_ctrlFileUpAndDowm);
                            }

                            _ctrlFileUpAndDowm.Visible = true;

                            _ctrlFileUpAndDowm.Init("01");
                            _ctrlFileUpAndDowm.DownLoadFile(filePath, _curerentSelectFilesInfo.FileUrl);

                            // The download-complete event goes to ImportFileTranOverEvent, so the
                            // finished download leads to a save dialog rather than the viewer.
                            _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent -= new CtrlFileUpAndDowm.DeleFileTranOver(ImportFileTranOverEvent);
                            _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                            _ctrlFileUpAndDowm.DeleFileTranCancelEvent -= _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                            _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += new CtrlFileUpAndDowm.DeleFileTranOver(ImportFileTranOverEvent);
                            _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                            _ctrlFileUpAndDowm.DeleFileTranCancelEvent += _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                        }
                        else
                        {
                            MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "当前没有可导出的文件。", "消息");
            }
        }

        private void LRSignFile_Click(object sender, EventArgs e)
        {
            if (_FilesInfoList != null && _FilesInfoList.Count > 0)
            {
                if (_curerentSelectFilesInfo == null)
                {
                    MessageBox.Show(this, "请选择要签章的文件。", "消息");
                }
                else
                {
                    // Signing goes ahead only when the row has a non-empty status other than "01";
                    // an empty status also falls through to the "already signed" message.
                    if (!string.IsNullOrEmpty(_curerentSelectFilesInfo.SignatureStatus) && _curerentSelectFilesInfo.SignatureStatus != "01")
                    {
                        string filePath = "";
                        if (!string.IsNullOrEmpty(_curerentSelectFilesInfo.FileName))
                        {
                            string tempFolderPath = Path.Combine(_ResponseFilesPath, _curerentSelectFilesInfo.FileId);
                            filePath = Path.Combine(tempFolderPath, _curerentSelectFilesInfo.FileName);
                            if (!IsPathInside(tempFolderPath, _ResponseFilesPath) || !IsPathInside(filePath, tempFolderPath))
                            {
                                MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                                return;
                            }
                            if (!Directory.Exists(tempFolderPath))
                            {
                                Directory.CreateDirectory(tempFolderPath);
                            }

                            //签章状态（00未签章、01已签章）
                            string fileSignature = "00";
                            if (File.Exists(filePath))
                            {
                                // Signs the cached copy in place, then re-uploads it with the
                                // existing FileId and the new signature flag.
                                var fSign = new FrmShowPDFAndSign(filePath, WELRITEC.Membership.Membership._userInfo, false, "");
                                if (fSign.ShowDialog(this) == DialogResult.OK)
                                {
                                    int signatureCount = fSign.GetSignatureCount();
                                    if (signatureCount > 0)
                                    {
                                        fileSignature = "01";
                                    }
                                    else
                                    {
                                       fileSignature = "00";
                                    }
                                    // If the signing viewer is closed without OK, nothing is
                                    // uploaded and no message appears.
                                    string taskId = Guid.NewGuid().ToString("N");

                                    if (_ctrlFileUpAndDowm == null)
                                    {
                                        _ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
                                        this.Controls.Add(_ctrlFileUpAndDowm);
                                    }

                                    _ctrlFileUpAndDowm.Visible = true;

                                    _ctrlFileUpAndDowm.Init("00");
                                    _ctrlFileUpAndDowm.UploadFile(_curerentSelectFilesInfo.FileId, FileTypeNnum.prot_procurement_offer_response_file_base, filePath, fileSignature, _basePriceInfo.OfferId, taskId);

                                    _ctrlFileUpAndDowm.DeleFileUploadTranOverEvent -= new CtrlFileUpAndDowm.DeleFileTranOver(FrmFileUpAndDowm_DeleFileTranOverEvent);
                                    _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                                    _ctrlFileUpAndDowm.DeleFileTranCancelEvent -= _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                                    _ctrlFileUpAndDowm.DeleFileUploadTranOverEvent += new CtrlFileUpAndDowm.DeleFileTranOver(FrmFileUpAndDowm_DeleFileTranOverEvent);
                                    _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                                    _ctrlFileUpAndDowm.DeleFileTranCancelEvent += _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(_curerentSelectFilesInfo.FileUrl))
                                {
                                    if (_ctrlFileUpAndDowm == null)
                                    {
                                        _ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
                                        this.Controls.Add(_ctrlFileUpAndDowm);
                                    }

                                    _ctrlFileUpAndDowm.Visible = true;

                                    _ctrlFileUpAndDowm.Init("01");
                                    // With no cached copy, it downloads first, and
                                    // SignFileTranOverEvent then runs the same sign-and-upload
                                    // steps on the downloaded file.
                                    _ctrlFileUpAndDowm.DownLoadFile(filePath, _curerentSelectFilesInfo.FileUrl);

                                    _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent -= new CtrlFileUpAndDowm.DeleFileTranOver(SignFileTranOverEvent);
                                    _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                                    _ctrlFileUpAndDowm.DeleFileTranCancelEvent -= _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                                    _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += new CtrlFileUpAndDowm.DeleFileTranOver(SignFileTranOverEvent);
                                    _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                                    _ctrlFileUpAndDowm.DeleFileTranCancelEvent += _ctrlFileUpAndDowm_DeleFileTranCancelEvent;
                                }
                                else
                                {
                                    MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "该文件已签章。", "消息");
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "当前没有可签章的文件。", "消息");
            }
        }

        /// <summary>
        /// Transfer type "00" is reported as an upload failure; any other value is reported as a
        /// download failure.
        /// </summary>
        private void FrmFileUpAndDowm_DeleFileTranExceptionEvent(string fileTransferType)
        {
            if (fileTransferType == "00")
            {
                MessageBox.Show(this, "文件上传失败，请稍后重试。", "消息");
            }
            else
            {
                MessageBox.Show(this, "文件下载失败，请稍后重试。", "消息");
            }
        }
        //文件传输完毕
        private void FrmFileUpAndDowm_DeleFileTranOverEvent(string fileName, string fileTransferType)
        {
            // After an upload, whether from adding or signing, the list is reloaded in the
            // background and the success message appears straight away, possibly before the reload
            // ends.
            if (fileTransferType == "00")
            {
                if (_InitType == "00")
                {
                    System.Threading.Thread s = new System.Threading.Thread(new System.Threading.ThreadStart(ResponseFilesData));
                    s.IsBackground = true;
                    s.Start();
                }
                else if (_InitType == "01")
                {
                    System.Threading.Thread s = new System.Threading.Thread(new System.Threading.ThreadStart(AttachmentFilesData));
                    s.IsBackground = true;
                    s.Start();
                }

                FrmMessage.Show("文件上传成功。");
            }
            else
            {
                // After a download, the file opens the same way as the cached-copy path in
                // LRLookFile_Click: the shell for attachments, otherwise the PDF viewer unless it
                // ends in ".enc".
                if (_InitType == "01")
                {
                    Process.Start(fileName);
                }
                else
                {
                    string extension = Path.GetExtension(fileName);
                    if (extension.ToLower() == ".enc")
                    {
                        FrmMessage.Show("该文件已加密，无法查看。");
                    }
                    else
                    {
                        FrmShowPDF fShowPDF = new FrmShowPDF(fileName);
                        fShowPDF.ShowDialog();
                    }
                }
            }
        }
        //导出文件
        private void ImportFileTranOverEvent(string fileName, string fileTransferType)
        {
            // Runs after an export download; the save dialog here always offers a PDF filter,
            // whatever the file's extension.
            if (File.Exists(fileName))
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = "PDF 文件|*.pdf",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    CheckPathExists = true,
                    FileName = Path.GetFileNameWithoutExtension(fileName)
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    File.Copy(fileName, saveFileDialog.FileName, true);
                    if (MessageBox.Show(Path.GetFileNameWithoutExtension(fileName) + "导出完成，是否打开导出文件所在的文件夹？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process.Start("explorer.exe", Path.GetDirectoryName(saveFileDialog.FileName));
                    }
                }
            }
            else
            {
                // A completed download with no file at the reported path is shown as a save
                // failure.
                MessageBox.Show(this, "文件保存失败，请稍后重试。", "消息");
            }
        }
        //文件签章
        private void SignFileTranOverEvent(string fileName, string fileTransferType)
        {
            // Runs after the download started by LRSignFile_Click and repeats its local
            // sign-and-upload steps on the downloaded file.
            if (File.Exists(fileName))
            {
                //签章状态（00未签章、01已签章）
                string fileSignature = "00";
                var fSign = new FrmShowPDFAndSign(fileName, WELRITEC.Membership.Membership._userInfo, false, "");
                if (fSign.ShowDialog(this) == DialogResult.OK)
                {
                    int signatureCount = fSign.GetSignatureCount();
                    if (signatureCount > 0)
                    {
                        fileSignature = "01";
                    }
                    else
                    {
                        fileSignature = "00";
                    }

                    string taskId = Guid.NewGuid().ToString("N");

                    if (_ctrlFileUpAndDowm == null)
                    {
                        _ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
                        this.Controls.Add(_ctrlFileUpAndDowm);
                    }

                    _ctrlFileUpAndDowm.Visible = true;

                    _ctrlFileUpAndDowm.Init("00");
                    // Reads _curerentSelectFilesInfo when the download finishes, so the FileId
                    // comes from whichever row is selected at that moment.
                    _ctrlFileUpAndDowm.UploadFile(_curerentSelectFilesInfo.FileId, FileTypeNnum.prot_procurement_offer_response_file_base, fileName, fileSignature, _basePriceInfo.OfferId, taskId);

                    // Only the upload-complete and exception handlers are re-subscribed here; the
                    // cancel handler stays as the download step attached it.
                    _ctrlFileUpAndDowm.DeleFileUploadTranOverEvent -= new CtrlFileUpAndDowm.DeleFileTranOver(FrmFileUpAndDowm_DeleFileTranOverEvent);
                    _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                    _ctrlFileUpAndDowm.DeleFileUploadTranOverEvent += new CtrlFileUpAndDowm.DeleFileTranOver(FrmFileUpAndDowm_DeleFileTranOverEvent);
                    _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += new CtrlFileUpAndDowm.DeleFileTranException(FrmFileUpAndDowm_DeleFileTranExceptionEvent);
                }
            }
            else
            {
                MessageBox.Show(this, "文件签章出错，请重新签章。", "消息");
            }
        }
        /// <summary>
        /// 文件列表选中事件
        /// </summary>
        private void olvFileInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection returns early, so _curerentSelectFilesInfo keeps the last
            // selected row rather than becoming null.
            ObjectListViewEx.ObjectListView olv = sender as ObjectListViewEx.ObjectListView;
            if (olv.SelectedItem == null)
            {
                return;
            }
            _curerentSelectFilesInfo = (FilesInfo)this.olvFileInfo.SelectedItem.RowObject;
            // The sign button follows only the row's status: "01" disables it, and any other
            // value, including empty, enables it.
            if (!string.IsNullOrEmpty(_curerentSelectFilesInfo.SignatureStatus) && _curerentSelectFilesInfo.SignatureStatus == "01")
            {
                LRSignFile.Enabled = false;
            }
            else
            {
                LRSignFile.Enabled = true;
            }
        }
        /// <summary>
        /// 是否导入了响应文件
        /// </summary>
        /// <returns></returns>
        public bool IsUploadReplyFile()
        {
            // Reflects the last completed load, so it returns false while the first load is still
            // running or after a load that found no files.
            if (_FilesInfoList != null && _FilesInfoList.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
