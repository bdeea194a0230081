/*
 * Shows a paged list of template history versions and lets the user download one, then unpacks it
 * into the local template library and registers it in the category's item list. The constructor
 * builds the columns, stores the list and shows the first page, and page turns slice that same
 * in-memory list. Clicking the download flag asks for confirmation, prepares the category folder
 * and a timestamped temp path, records that path under its file name, and starts an HTTP download
 * whose events come back into this form. The completion handler runs on the UI thread: it looks
 * the path and category back up, unzips the archive, places a folder or document inside the
 * category directory, and rewrites the item list with the new item first.
 */
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Controls;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.Properties;
using WELRITEC.MaterialsManagerService;
using ObjectListViewEx;
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmHistoricalOperationList : FrmSkin
    {
        #region Member Variiables
        /// <summary>
        /// The full list passed to the constructor. Every page is cut from it, and nothing here
        /// reloads it.
        /// </summary>
        private List<TemplateInfo> _historyVersionsList;
        /// <summary>
        /// Path of the latest download. The completion handler uses it as is when the finished file
        /// name is not found in _pendingDownloads.
        /// </summary>
        private string DownFileFullName = string.Empty;
        /// <summary>
        /// Set by DownloadNetHistoryFile and restored for each download by the completion handler.
        /// It picks the target directory and decides whether the item is placed as a folder or a
        /// document.
        /// </summary>
        private TemplateCategory DownTemplateType { get; set; } //下载或者升级的范本类别
        /// <summary>
        /// Maps a file name, compared case-insensitively, to that download's full save path and
        /// category. Names combine templateId with a timestamp to the second, so two downloads of
        /// the same id in the same second share a key and the later entry replaces the earlier.
        /// </summary>
        private Dictionary<string, KeyValuePair<string, TemplateCategory>> _pendingDownloads = new Dictionary<string, KeyValuePair<string, TemplateCategory>>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region Constructors
        /// <summary>
        /// 历史操作列表窗口
        /// </summary>
        /// <param name="historyVersionsList">历史版本列表</param>
        public FrmHistoricalOperationList(List<TemplateInfo> historyVersionsList)
        {
            // Must run first so that olvRecords and ctrlPage exist before columns are added and
            // PageSize is read.
            InitializeComponent();
            InitializeDataContainer();
            _historyVersionsList = historyVersionsList;
            // Reads ctrlPage.PageSize, which the designer sets to 20.
            InitializeDataDisplay();
        }
        #endregion

        #region Initialize Methods
        /// <summary>
        /// 初始化数据容器
        /// </summary>
        private void InitializeDataContainer()
        {
            // Columns are added in display order: name, version, remark, then the operation column
            // built below.
            olvRecords.Columns.Add(MaterialsTemplateController.Manager.SetOLVColumn("文件名称", "templateName", false, 200, HorizontalAlignment.Left, headerFormatStyle));
            olvRecords.Columns.Add(MaterialsTemplateController.Manager.SetOLVColumn("版本", "versionNumber", false, 80, HorizontalAlignment.Center, headerFormatStyle));
            olvRecords.Columns.Add(MaterialsTemplateController.Manager.SetOLVColumn("备注", "remark", true, 200, HorizontalAlignment.Left, headerFormatStyle));

            // The operation column has no aspect name. Its value comes from the AspectGetter below
            // and is drawn by the flag renderer.
            OLVColumn otcEditState = MaterialsTemplateController.Manager.SetOLVColumn("操作", "", false, 80, HorizontalAlignment.Center, headerFormatStyle);
            FlagRendererEx otcEditState_Renderer = new FlagRendererEx();
            // The click handler casts the hit-test UserData to TemplateOperTypes and compares it
            // with edit, so this flag is what starts a download.
            otcEditState_Renderer.Add(TemplateOperTypes.edit, Resources.Transparent, "下载", Colors.SKIN_BG);
            otcEditState.Renderer = otcEditState_Renderer;
            otcEditState.AspectGetter = (delegate (object x)
            {
                TemplateInfo tInfo = x as TemplateInfo;
                // Rows whose templateDownUrl is null or empty get null, so that cell carries no
                // edit value.
                if (!string.IsNullOrEmpty(tInfo.templateDownUrl))
                    return TemplateOperTypes.edit;
                else
                    return null;
            });
            olvRecords.Columns.Add(otcEditState);
        }
        /// <summary>
        /// 初始化数据显示
        /// </summary>
        private void InitializeDataDisplay()
        {
            try
            {
                // Shows only the first page. For example, with 45 versions and PageSize 20, rows 1
                // to 20 appear here.
                olvRecords.SetObjects(_historyVersionsList.Take(ctrlPage.PageSize));
                // Hands the total to the pager. Later pages are cut in ctrlPage_EventTurnPage.
                ctrlPage.RecordCount = Convert.ToInt32(_historyVersionsList.Count);
            }
            catch (Exception ex)
            {
                // A null list throws in Take and ends up here, which leaves the grid empty.
                LogHelper.WriteLog("加载历史数据异常，", ex);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// 翻页
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // Page n shows items (n-1)*PageSize through n*PageSize-1. With PageSize 20 and 45
            // items, page 3 skips 40 and takes the last 5. A page past the end gives an empty
            // list.
            List<TemplateInfo> templateInfos = _historyVersionsList.Skip((ctrlPage.CurrentPageNumber - 1) * ctrlPage.PageSize).Take(ctrlPage.PageSize).ToList();
            olvRecords.SetObjects(templateInfos);
        }
        /// <summary>
        /// 单元格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvRecords_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks that hit no row are ignored.
            if (e.Item == null || e.Item.RowObject == null)
                return;
            TemplateInfo templateInfo = e.Item.RowObject as TemplateInfo;

            // Only cells whose hit test carries UserData, such as the download flag, are acted on.
            if (e.HitTest.UserData != null)
            {
                if ((TemplateOperTypes)e.HitTest.UserData == TemplateOperTypes.edit)
                {
                    //下载文件
                    DownloadNetHistoryFile(templateInfo);
                }
            }
        }
        /// <summary>
        /// 下载网络历史文件
        /// </summary>
        /// <param name="templateInfo"></param>
        private void DownloadNetHistoryFile(TemplateInfo templateInfo)
        {
            try
            {
                // Trimmed because local items are matched to it by an exact Equals below.
                string rowFileID = templateInfo.templateId.ToString().Trim();
                string nowTCCategoryCode = templateInfo.templateType;

                string messageBoxText = string.Format("是否下载{0}？", templateInfo.templateName.ToString());
                // Any answer other than Yes stops here, before any folder is created.
                if (FrmMessage.Show(messageBoxText, "提示", FrmMessageType.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                //判断本地是否存在改范本文件
                List<TemplateCategory> tclist = new List<TemplateCategory>();
                // Resolves the category from the row's templateType code, with the other two
                // arguments empty. When the result is null, tclist stays empty.
                this.DownTemplateType = MaterialsTemplateController.Manager.getCurrentTC(nowTCCategoryCode,"","");
                if (this.DownTemplateType != null)
                {
                    tclist.Add(DownTemplateType);
                }
                // Local items of that category, used below to find out whether this template id is
                // already in the library.
                List<TemplateCategoryItem> localItemlist = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(tclist);



                // Category directory that holds DownTemp, the unzip folder and the final item.
                string nowTCInstanceDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(this.DownTemplateType);
                //范本类型目录或其templateList.xml不存在时（导出只建DownTemp），同新增，从EmptyTemplateTypeFolder创建
                if (!File.Exists(nowTCInstanceDir + Path.DirectorySeparatorChar + "templateList.xml"))
                {
                    MaterialsTemplateController.Manager.CopyFolder(MaterialsTemplateController.Manager.GetTemplateConfigDir() + Path.DirectorySeparatorChar + "EmptyTemplateTypeFolder", nowTCInstanceDir);
                }
                string newTCSaveDir = nowTCInstanceDir + Path.DirectorySeparatorChar;

                // The single placeholder makes this just the trimmed URL.
                string newTCServiceUrl = string.Format("{0}", templateInfo.templateDownUrl.Trim());

                string saveDirTemp = newTCSaveDir + "DownTemp" + Path.DirectorySeparatorChar;
                // For example, id 57 saved at 14:05:09 gives 57_<yyyyMMdd>_140509.ezb inside
                // DownTemp.
                string savePath = saveDirTemp + string.Format("{0}_{1}.ezb",templateInfo.templateId, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                // The completion handler finds this download's path and template type by the file
                // name it is given.
                this.DownFileFullName = savePath;
                // Recorded before the transfer starts, so the entry already exists when the
                // completion event arrives.
                _pendingDownloads[Path.GetFileName(savePath)] = new KeyValuePair<string, TemplateCategory>(savePath, this.DownTemplateType);
                string downDir = Path.GetDirectoryName(savePath);
                LogHelper.WriteLog("下载路径【saveDirTemp】：" + downDir+";【savePath】:"+ savePath);
                // Creates DownTemp, the folder the archive is written into.
                if (!Directory.Exists(downDir)) Directory.CreateDirectory(downDir);
                // When the category has no local items, or the row id is not among them, the
                // download starts without a second prompt.
                if (localItemlist != null && localItemlist.Count > 0)
                {
                    // Matches by id only. A hit means the same template is already stored locally.
                    TemplateCategoryItem localItem = localItemlist.Find(c => c.id.Equals(rowFileID));
                    if (localItem != null)
                    {
                        string startPubMsg = "范本文件" + string.Format("{0}", templateInfo.templateName) + "在本地范本库中已存在,是否下载并替换? ";
                        // Declining here returns after the temp directory exists, without
                        // downloading.
                        if (FrmMessage.Show(startPubMsg, "提示", FrmMessageType.YesNo) != DialogResult.Yes)
                            return;
                        else
                        {
                            NetFileDownFunc(newTCServiceUrl, savePath);

                        }
                    }
                    else
                    {
                        NetFileDownFunc(newTCServiceUrl, savePath);
                    }
                }
                else
                {
                    NetFileDownFunc(newTCServiceUrl, savePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载历史文件异常，", ex);
            }
        }
        /// <summary>
        /// Gets a download handler for url and savePath from TemplateHttpHelper, subscribes this
        /// form's four handlers and starts the transfer. Errors raised while creating or starting
        /// it are logged and shown in a message.
        /// </summary>
        private void NetFileDownFunc(string url, string savePath)
        {
            try
            {
                LogHelper.WriteLog(string.Format("范本下载信息，url:{0};savePath:{1}", url, savePath));
                IDownloadFile transHandler = TemplateHttpHelper.Manager.GetDownloadTemplateFileInf(url, savePath);
                // Each handler is removed before it is added, so there is only one subscription
                // per handler even if the same handler object is returned again.
                transHandler.ProgressChanged -= fileDownload_FileProgress;
                transHandler.FileTranOver -= fileDownload_FileTranOver;
                transHandler.FileTransferException -= fileDownload_FileTransferException;
                transHandler.OnTimeChanged -= fileDownload_OnTimeChanged;
                transHandler.ProgressChanged += fileDownload_FileProgress;
                transHandler.FileTranOver += fileDownload_FileTranOver;
                transHandler.FileTransferException += fileDownload_FileTransferException;
                transHandler.OnTimeChanged += fileDownload_OnTimeChanged;
                // Progress, completion and errors are reported through the events subscribed
                // above.
                transHandler.DownFile();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                LogHelper.WriteLog(string.Format("下载范本文件失败，详细信息:{0}", ex.Message), ex);
                FrmMessage.Show(string.Format("下载范本文件失败，详细信息:{0}", msg));
            }
        }
        /// <summary>
        /// 文件下载中
        /// </summary>
        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // Invoke blocks the download thread until the UI thread has applied the update. The
            // overlay panel becomes visible on the first progress report.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    if (pnlDownloading.Visible == false) pnlDownloading.Visible = true;
                    // The percentage is rounded to an int. A value outside the bar's Minimum to
                    // Maximum range throws, and the exception is only logged.
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }));
        }
        /// <summary>
        /// 文件下载完成
        /// </summary>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // All post-processing runs on the UI thread through Invoke. Any exception inside is
            // logged and shown as a successful download whose later steps failed.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    if (pnlDownloading.Visible == true) pnlDownloading.Visible = false;
                    KeyValuePair<string, TemplateCategory> pending;
                    // Only the file-name part is used as the key, the same way
                    // DownloadNetHistoryFile stored it.
                    string pendingKey = string.IsNullOrEmpty(fileName) ? null : Path.GetFileName(fileName);
                    // On a hit, the entry is removed and its path and category replace the shared
                    // fields. On a miss, the fields keep whatever the last DownloadNetHistoryFile
                    // call set.
                    if (!string.IsNullOrEmpty(pendingKey) && _pendingDownloads.TryGetValue(pendingKey, out pending))
                    {
                        _pendingDownloads.Remove(pendingKey);
                        this.DownFileFullName = pending.Key;
                        this.DownTemplateType = pending.Value;
                    }
                    LogHelper.WriteLog("范本文件下载成功后,并开始进行相关处理【DateTime：" + DateTime.Now.ToString("yyyyMMdd HHmmss") + "】【fileName" + fileName + "】【File:" + fileName + "】");
                    //下载文件后为下载文件,文件压缩,解压,更新材料配置文件,更新界面
                    if (string.IsNullOrEmpty(this.DownFileFullName))
                    {
                        FrmMessage.Show("下载文件文件查找失败");
                        LogHelper.WriteLog("下载范本文件完成，下载文件文件查找失败【DownFileFullName为空】");
                        return;
                    }
                    // A recorded path whose file does not exist stops processing here with a
                    // message.
                    if (!File.Exists(this.DownFileFullName))
                    {
                        FrmMessage.Show("下载文件文件查找失败");
                        LogHelper.WriteLog(">>>当前进度：下载范本文件完成，下载文件文件查找失败【DownFileFullName:" + this.DownFileFullName + "】");
                        return;
                    }
                    string nowTCInstanceDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(this.DownTemplateType);
                    string newTCSaveDir = nowTCInstanceDir + Path.DirectorySeparatorChar;
                    // The unzip target is UnRarTemp next to the archive, which places it inside
                    // DownTemp.
                    string newTCSaveUnZipDir = Path.GetDirectoryName(this.DownFileFullName)
                        + Path.DirectorySeparatorChar + "UnRarTemp" + Path.DirectorySeparatorChar;
                    // Unpacks the archive there. The item's base info is then read from that
                    // folder.
                    MaterialsTemplateController.Manager.TemplateZipToFile(this.DownFileFullName, newTCSaveUnZipDir);


                    //优先解压文件，判断文件是目录还是文档
                    List<TemplateCategoryItem> xmlNowItem = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(newTCSaveUnZipDir);
                    // If the unpacked base info has no items, nothing is moved or registered. Only
                    // the first item is used below.
                    if (xmlNowItem == null || !(xmlNowItem.Count > 0))
                    {
                        string msg1 = "下载文件解压后，获取对应的范本信息异常";
                        FrmMessage.Show(msg1);
                        LogHelper.WriteLog(msg1 + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                        return;
                    }
                    if (!Directory.Exists(newTCSaveDir))
                        Directory.CreateDirectory(newTCSaveDir);
                    // FileType decides the layout. If it contains "folder" (any case), the whole
                    // unpacked directory is moved. If it contains "doc", one file is copied. Any
                    // other value skips placement and only updates the item list.
                    if (!string.IsNullOrEmpty(DownTemplateType.FileType) && DownTemplateType.FileType.ToLower().Contains("folder"))
                    {
                        string newTCFileRowID = xmlNowItem[0].id;
                        string newTCLocalFilePath = xmlNowItem[0].filePath;

                        //判断本地是否存在改范本文件
                        string newTCFileLocalFullPath = Path.Combine(newTCSaveDir, newTCLocalFilePath);
                        // filePath comes from the downloaded archive, so the combined path is
                        // checked to lie strictly below the category directory before anything is
                        // deleted or moved.
                        if (!IsInsideDirectory(newTCSaveDir, newTCFileLocalFullPath))
                        {
                            string msg1 = "下载文件解压后，获取对应的范本信息异常";
                            FrmMessage.Show(msg1);
                            LogHelper.WriteLog(msg1 + "【File：" + newTCLocalFilePath + "】【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                            return;
                        }
                        // Any folder already at that location is deleted with its contents. The
                        // unpacked folder is then moved into its place, which removes UnRarTemp.
                        if (Directory.Exists(newTCFileLocalFullPath))
                            Directory.Delete(newTCFileLocalFullPath, true);
                        Directory.Move(newTCSaveUnZipDir, newTCFileLocalFullPath);
                        List<TemplateCategoryItem> downItems = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(newTCFileLocalFullPath);
                        if (downItems != null && downItems.Count > 0)
                        {
                            // Status "2" and isHaveUpload "true" are written to the item's own
                            // base info here, and to the category list further down.
                            downItems[0].status = "2";
                            downItems[0].isHaveUpload = "true";
                            if (!MaterialsTemplateController.Manager.UpdateSingleFileBaseInfo(newTCFileLocalFullPath
                                , downItems))
                            {
                                string msg1 = "更新范本的信息xml异常";
                                FrmMessage.Show(msg1);
                                LogHelper.WriteLog(msg1 + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                                return;
                            }
                        }
                    }
                    //如果是文档
                    else if (!string.IsNullOrEmpty(DownTemplateType.FileType) && DownTemplateType.FileType.ToLower().Contains("doc"))
                    {
                        string nowDocFile = xmlNowItem[0].filePath;
                        string nowDocLocalFullPath = Path.Combine(newTCSaveDir, nowDocFile);
                        if (!IsInsideDirectory(newTCSaveDir, nowDocLocalFullPath))
                        {
                            string msg1 = "下载文件解压后，获取对应的范本信息异常";
                            FrmMessage.Show(msg1);
                            LogHelper.WriteLog(msg1 + "【File：" + nowDocFile + "】【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                            return;
                        }
                        //从目录UnRarTemp中取单文档
                        string ext = nowDocFile.Substring(nowDocFile.LastIndexOf(".") + 1);
                        // The extension is the text after the last dot of filePath, so "a.docx"
                        // gives "docx". Every unpacked file ending in it is listed recursively. If
                        // filePath has no dot, LastIndexOf returns -1 and the whole name is used.
                        string[] unZipNowDocFiles = Directory.GetFiles(newTCSaveUnZipDir, string.Format("*{0}", ext), SearchOption.AllDirectories);
                        if (unZipNowDocFiles != null && unZipNowDocFiles.Length > 0)
                        {
                            // Takes the first listed path that contains filePath as a substring.
                            string findFile = unZipNowDocFiles.ToList().Find(c => c.Contains(nowDocFile));
                            if (!string.IsNullOrEmpty(findFile) && File.Exists(findFile))
                            {
                                // Overwrites any document of that name. Unlike the folder branch,
                                // UnRarTemp is left in place.
                                File.Copy(findFile, nowDocLocalFullPath, true);
                            }
                            else
                            {
                                string msg1 = "未找到解压后的文件";
                                FrmMessage.Show(msg1);
                                LogHelper.WriteLog(msg1 + "【File：" + findFile + "】【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                                return;
                            }
                        }
                        else
                        {
                            string msg1 = "未找到解压后的文件";
                            FrmMessage.Show(msg1);
                            LogHelper.WriteLog(msg1 + "【File：" + nowDocFile + "】【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                            return;
                        }
                    }

                    //从配置文件中获取所有的范本项
                    List<TemplateCategory> tclist = new List<TemplateCategory>();
                    tclist.Add(DownTemplateType);
                    // Current item list of the category, read from the local configuration.
                    List<TemplateCategoryItem> localItemlist = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(tclist);
                    if (localItemlist != null && localItemlist.Count >= 0)
                    {
                        // Removes every entry with the same id and then inserts the new item at
                        // index 0, so the list holds exactly one entry for it, placed first.
                        localItemlist.RemoveAll(c => c.id.Equals(xmlNowItem[0].id));
                        xmlNowItem[0].status = "2";
                        xmlNowItem[0].isHaveUpload = "true";
                        localItemlist.Insert(0, xmlNowItem[0]);
                        // Writes the list back. The result decides which message is shown.
                        if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(DownTemplateType, localItemlist))
                        {
                            FrmMessage.Show("招标文件范本下载完成");
                        }
                        else
                        {
                            FrmMessage.Show("更新配置文件异常");
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:" + ex.Message, ex);
                    FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                }
            }));
        }
        /// <summary>
        /// 判断路径是否位于指定目录之下
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            // Both paths are made absolute, and the root gets a trailing separator so that a
            // sibling such as C:\a\bc does not pass for C:\a\b. The comparison ignores case. A
            // path equal to the root returns false because it must be longer. For example, base
            // C:\T with path C:\T\..\x resolves to C:\x and fails.
            string root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.Length > root.Length && full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 文件传输异常
        /// </summary>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                // Sets abort to true for the raising code to read. This handler runs on the
                // raising thread without Invoke, shows the message box from there, and then pauses
                // for half a second.
                abort = true;
                LogHelper.WriteLog("范本文件传输发生异常:" + exception.Message);
                FrmMessage.Show(exception.Message.ToString());
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("下载范本文件发生异常事件时,处理失败,原因:" + exp.Message, exp);
            }
        }
        /// <summary>
        /// 文件传输超时改变
        /// </summary>
        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }
        /// <summary>
        /// 鼠标在单元格中滑动的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvRecords_CellOver(object sender, CellOverEventArgs e)
        {
            try
            {
                // Uses the hand cursor over any cell whose hit test carries UserData, such as the
                // download flag, and the default cursor everywhere else.
                if (e.HitTest.UserData != null)
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                }
                else
                {
                    ((ObjectListView)sender).Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion
    }
}
