/*
 * Hosts an embedded Office editor that opens one bidding document at a time and lets the user move
 * between its editable regions, save it, or replace it. RefreshData is the entry point: it closes
 * the editor, resolves the file path (trying the other of .doc/.docx), refreshes bookmarks through
 * FrmMainControl.Manager, collects the "gxebdItem_unprotect" bookmarks with Aspose.Words, and then
 * opens the file through LoadTemplateFile. The bookmark list is stored as
 * Manager._emptyBookmarkList, which the previous/next buttons read together with the index and
 * preBookmarkCount fields. Every action that rewrites the file on disk (import, material choice,
 * reopen) first closes the editor and then reloads.
 */
using Aspose.Words;
using Comm.Controls.Asynchronous;
using Comm.Controls.Office;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 文件编辑器
    /// </summary>
    public partial class FrmEdit : IPreview
    {
        /// <summary>
        /// Raised by btnPdfView_Click with the string "pdf" as sender and null event args.
        /// </summary>
        public override event EventHandler ChangeViewModeEvent;

        /// <summary>
        /// 是否可以离开此页
        /// </summary>
        public bool IsCanLeave = true;
        /// <summary>
        /// Path of the document shown. RefreshData may rewrite it to the sibling .doc/.docx name
        /// when the given file is missing.
        /// </summary>
        public override string currentFileFullName { get; set; }
        /// <summary>
        /// Set by RefreshData. btnTemplate_Click does nothing while it is null or empty, and the
        /// value "BidAnnouncement_Bid" affects whether bookmarks are updated.
        /// </summary>
        public string _chapterName { get; set; }
        /// <summary>
        /// Reset to false at the start of AddEditableForDataItem.
        /// </summary>
        public bool _isAddEditor { get; set; }

        /// <summary>
        /// 是否能在文档的末尾追加文档
        /// </summary>
        public bool IsCanAppend = true;

        /// <summary>
        /// 导入静态文件时需要生成的文件在临时目录的路径
        /// </summary>
        public string tempFileFullPath;

        /// <summary>
        /// 可编辑的数据项列表
        /// </summary>
        private List<string> editableDataItemList = null;

        /// <summary>
        /// 变前书签数
        /// </summary>
        private int preBookmarkCount = 0;

        /// <summary>
        /// One-based position in Manager._emptyBookmarkList of the region last jumped to; 0 means
        /// no jump yet. The previous/next handlers shift it by the change in list size since
        /// preBookmarkCount was recorded.
        /// </summary>
        private int index = 0;

        /// <summary>
        /// 用于刷新数据
        /// </summary>
        public bool isSuccessOpened = false;

        /// <summary>
        /// true表示无须提示“文件已经打开”，false表示显示提示
        /// </summary>
        public bool IsNotShowAgainFlag;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEdit()
        {
            // The lines after this override the designer values: the designer turns Titlebar and
            // MenuBar on, and here both are turned off.
            InitializeComponent();

            //默认不显示菜单栏
            officeEditor.Titlebar = false;
            officeEditor.MenuBar = false;
            officeEditor.Toolbars = true;
            // The loader's thread method is LoadTemplateFile. RefreshData also calls that method
            // directly, so LoadTemplateFile routes its UI work through Invoke to run correctly
            // from either thread.
            asynchUpdateDataItemToDoc.OnThreadMethod +=
                new AsynchLoader.DelegateThread(
                    LoadTemplateFile);
        }

        /// <summary>
        /// Chooses which import action btnTemplate performs, then applies the top panel colour and
        /// the append permission. In each branch both handlers are removed before one is added.
        /// Removing a handler that is not attached does nothing, so repeated calls still leave
        /// exactly one handler, including the one the designer wired.
        /// </summary>
        public override void SetEditFrmTopMenu(Color pnlTopBackColor, TemplateFileSourceEnum fileSourceEnum = TemplateFileSourceEnum.LocalFile,
            bool isCanAppend = false)
        {
            // On the ZHZH platform the button always imports a local file, whatever fileSourceEnum
            // is, and its visibility is left unchanged.
            if (Consts.PlatformFormType == PlatformType.ZHZH)
            {
                btnTemplate.Text = "导入本地文件";
                btnTemplate.Click -= new System.EventHandler(btnImportLocalFile_Click);
                btnTemplate.Click -= new System.EventHandler(btnTemplate_Click);
                btnTemplate.Click += new System.EventHandler(btnImportLocalFile_Click);
            }
            else
            {
                // Both conditions are needed. For MaterialsLib with IsSingleFileImportVisisble
                // false, this test fails and the LocalFile test fails too, so control falls to the
                // last else, which wires local-file import.
                if (fileSourceEnum == TemplateFileSourceEnum.MaterialsLib && Consts.IsSingleFileImportVisisble)
                {
                    // This is the only branch that makes the button visible; the other branches
                    // keep whatever visibility it already has.
                    btnTemplate.Visible = true;
                    btnTemplate.Text = "导入素材文件";
                    btnTemplate.Click -= new System.EventHandler(btnImportLocalFile_Click);
                    btnTemplate.Click -= new System.EventHandler(btnTemplate_Click);
                    btnTemplate.Click += new System.EventHandler(btnTemplate_Click);
                }
                else if (fileSourceEnum == TemplateFileSourceEnum.LocalFile)
                {
                    btnTemplate.Text = "导入本地文件";
                    btnTemplate.Click -= new System.EventHandler(btnImportLocalFile_Click);
                    btnTemplate.Click -= new System.EventHandler(btnTemplate_Click);
                    btnTemplate.Click += new System.EventHandler(btnImportLocalFile_Click);
                }
                else
                {//默认    XXXXX_ContractForm_Bid           内容：     投标-投标函  显示导入本地文件
                    btnTemplate.Text = "导入本地文件";
                    btnTemplate.Click -= new System.EventHandler(btnImportLocalFile_Click);
                    btnTemplate.Click -= new System.EventHandler(btnTemplate_Click);
                    btnTemplate.Click += new System.EventHandler(btnImportLocalFile_Click);
                }
            }

            pnlTop.BackColor = pnlTopBackColor;

            // Read by btnImportLocalFile_Click. When true and the current file exists, the user
            // chooses between overwriting the file and appending to it.
            IsCanAppend = isCanAppend;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="chapterName"></param>
        public override void RefreshData(string chapterName = "")
        {
            // Stored first so btnTemplate_Click and the later bookmark-update condition see the
            // new chapter.
            _chapterName = chapterName;
            asynchUpdateDataItemToDoc.Visible = true;

            lblEmptyCount.Text = "0";
            lblWritedCount.Text = "0";

            // The import button is shown on every refresh, while the two locate buttons are hidden
            // again.
            btnTemplate.Visible = true;
            btnFactor.Visible = false;
            btnBidOpening.Visible = false;

            //释放编辑器对当前文档的占用。为了保险,使打开资料不至于出现文件已经打开的提示
            ReleaseOrReopenDocFromEditor(false, null);
            asynchUpdateDataItemToDoc.BringToFront();

            // Fallback to the other Word extension. For example, a missing "x.doc" is retried as
            // "x.docx". The comparison is case-sensitive, so ".DOC" is not swapped. If the swapped
            // name is also missing, currentFileFullName keeps the swapped name.
            if (!File.Exists(currentFileFullName))
            {
                string ext = Path.GetExtension(currentFileFullName);
                if (string.Equals(ext,".doc"))
                {
                    int index = currentFileFullName.LastIndexOf(".");
                    currentFileFullName = currentFileFullName.Substring(0, index) + ".docx";
                }
                else if (string.Equals(ext, ".docx"))
                {
                    int index = currentFileFullName.LastIndexOf(".");
                    currentFileFullName = currentFileFullName.Substring(0, index) + ".doc";
                }

                if (!File.Exists(currentFileFullName))
                {
                    // The empty-file panel is brought to the front and the method stops before any
                    // bookmark work or opening.
                    panelExEmpty.Visible = true;
                    panelExEmpty.BringToFront();
                    isSuccessOpened = false;
                    LogHelper.WriteLog(String.Format("范本不存在：{0}", currentFileFullName));
                    return;
                }
            }


            //更新到文档
            if (FrmMainControl.Manager.noUpdateDateItem.Contains(currentFileFullName))
            {
                // The path is removed from the Manager's noUpdateDateItem collection before the
                // bookmark update runs.
                FrmMainControl.Manager.noUpdateDateItem.Remove(currentFileFullName);
            }

            //如果是投标控制台的招标文件-投标邀请书，因为最后一个书签是填写内容，则需要更新有书签内容
            if ((Consts.IsUpdateBidAnnouncementDataItem && _chapterName == "BidAnnouncement_Bid")
                || (_chapterName != "BidAnnouncement_Bid") || !FrmMainControl.Manager.templateProperty.name.Contains("空白模板"))
            {
                FrmMainControl.Manager.UpdateAllBookmarksByDataItemList(currentFileFullName);
            }
            // This label value is temporary; AddEditableForDataItem replaces the list and sets the
            // label again straight after.
            if (FrmMainControl.Manager._emptyBookmarkList != null && FrmMainControl.Manager._emptyBookmarkList.Count > 0)
            {
                lblEmptyCount.Text = FrmMainControl.Manager._emptyBookmarkList.Count.ToString();
            }
            else
            {
                lblEmptyCount.Text = "0";
            }

            // Runs while the editor is closed. It writes editable ranges into the file, so this
            // must happen before the document is reopened.
            AddEditableForDataItem(currentFileFullName);

            asynchUpdateDataItemToDoc.LoadingInfo = "正在打开文件，请稍等... ...";

            // Called here on the UI thread, where Invoke runs its delegate inline.
            LoadTemplateFile();
        }

        /// <summary>
        /// Enables or disables the navigation, menu-toggle and reload buttons together.
        /// </summary>
        private void SettingBtnEnable(bool isEnable)
        {
            btnNext.Enabled = isEnable;
            btnLast.Enabled = isEnable;
            btnOpenMenu.Enabled = isEnable;
            btnReopen.Enabled = isEnable;
        }


        private void LoadTemplateFile()
        {
            try
            {
                // IsCanLeave stays false while the document opens. The finally block sets it back
                // to true on every path.
                IsCanLeave = false;
                isSuccessOpened = false;

                // Open touches the hosted control, so it runs on the thread that owns the form. A
                // COMException is logged and leaves isSuccessOpened false.
                this.Invoke(
      (MethodInvoker)(() =>
       {
           panelExEmpty.Visible = false;

           try
           {
               isSuccessOpened = officeEditor.Open(currentFileFullName);
           }
           catch (COMException com)
           {
               LogHelper.WriteLog(com.Message);
               IsCanLeave = true;
           }
       }));

                // A failed open skips publishing to Manager, but the finally block still hides the
                // loader.
                if (!isSuccessOpened)
                {
                    return;
                }
                // Publishes the open editor and the path to Manager. SaveFile checks
                // Manager.CurrentFileFullName, not this form's field.
                FrmMainControl.Manager.CurrentEditStatus = EditStatus.Edit;
                FrmMainControl.Manager.OfficeEditor = officeEditor;
                FrmMainControl.Manager.CurrentFileFullName = currentFileFullName;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
            finally
            {//保证任何情况下asynchUpdateDataItemToDoc.Visible = false;
                asynchUpdateDataItemToDoc.Invoke((MethodInvoker)(() =>
                {
                    asynchUpdateDataItemToDoc.Visible = false;
                }));

                IsCanLeave = true;
            }
        }

        /// <summary>
        /// 是否存在项目评审标准的书签，并且是否是指标项目招标选用的模板
        /// 存在显示评审标准按钮，不存在不显示
        /// </summary>
        private void IsExistBookmark()
        {
            // Finding either bookmark makes btnFactor visible. This method only shows the button;
            // RefreshData hides it again.
            try
            {
                //判断是否存在该书签：评审办法
                if (Comm.Controls.Office.ExOffice.HasBookmark(officeEditor.ActiveDocument, "gxebdItem_evaluationLocation"))
                {
                    btnFactor.Visible = true;
                }
                //判断是否存在该书签：开标一览表
                if (Comm.Controls.Office.ExOffice.HasBookmark(officeEditor.ActiveDocument, "gxebdItem_bidPriceLocation"))
                {
                    btnFactor.Visible = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        public override void UpdateMessageHandler(object sender, EventArgs e)
        {
            // The message arrives as the sender, not in the event args. A non-string or empty
            // sender is ignored.
            string msg = sender as string;
            if (!String.IsNullOrEmpty(msg))
            {
                this.Invoke(
                 (MethodInvoker)
                 (() =>
                 {
                     // Marshalled to the UI thread because the handler can be raised from the
                     // loader's worker thread.
                     asynchUpdateDataItemToDoc.LoadingInfo = msg;
                 }));
            }
        }

        /// <summary>
        /// 释放编辑器对当前文档的占用。为了保险,使打开资料不至于出现文件已经打开的提示
        /// </summary>
        /// <param name="open">bool，打开还是关闭</param>
        /// <param name="openFileFullName">string，如果是打开，需要传入打开文档的全路径</param>
        private void ReleaseOrReopenDocFromEditor(bool open, string openFileFullName)
        {
            // With open false, the editor is closed and isSuccessOpened is cleared even if Close
            // throws. With open true, currentFileFullName is opened.
            try
            {
                if (!open)
                {
                    try
                    {
                        officeEditor.Close();
                    }
                    catch (COMException com)
                    {
                        LogHelper.WriteLog(com.Message);
                    }
                    finally
                    {
                        isSuccessOpened = false;
                    }
                }
                else //打开
                {
                    try
                    {
                        isSuccessOpened = officeEditor.Open(currentFileFullName);

                        // These are assigned whenever Open returns without throwing, even if it
                        // returns false.
                        FrmMainControl.Manager.CurrentEditStatus = EditStatus.Edit;
                        FrmMainControl.Manager.OfficeEditor = officeEditor;
                    }
                    catch (COMException com)
                    {
                        LogHelper.WriteLog(com.Message);
                        isSuccessOpened = false;
                    }
                    catch (Exception)
                    {
                        // Non-COM failures when opening are not logged; they only clear
                        // isSuccessOpened.
                        isSuccessOpened = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("关于或启动编辑器失败,", ex);
            }
        }

        /// <summary>
        /// 离开文件前，响应保存事件
        /// </summary>
        public override void BeforeLeave()
        {
            // Saving must come first, because closing the editor afterwards discards the open
            // document.
            SaveFile("BeforeLeave");
            ReleaseOrReopenDocFromEditor(false, currentFileFullName);
        }

        /// <summary>
        /// Saves through the editor control, not through Aspose. The msg argument only labels the
        /// log lines.
        /// </summary>
        private void SaveFile(string msg)
        {
            try
            {
                // Reading ActiveDocument can throw when nothing is loaded; the catch below treats
                // that as nothing to save.
                if (officeEditor.ActiveDocument == null)
                {
                    LogHelper.WriteLog(String.Format("{0},无须保存", msg));
                    return;
                }
            }
            catch (Exception)
            {
                LogHelper.WriteLog(String.Format("msg:没有活动文档,不需要保存"));
                return;
            }
            // The check uses the Manager's current path. When that file is missing, nothing is
            // saved and no message appears.
            if (File.Exists(FrmMainControl.Manager.CurrentFileFullName))
            {
                try
                {
                    officeEditor.Save();
                    LogHelper.WriteLog(String.Format("{0},调用dsoframer.save方法成功", msg));
                    FrmMessage.Show("保存成功");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(String.Format("{0},调用dsoframer.save方法失败,原因：{1}", msg, ex.Message));
                    MessageBox.Show(string.Format("保存失败：{0}", ex.Message));
                }
                // Set whenever the file exists, even when Save threw.
                FrmMainControl.Manager.IsDocFileChanged = true;
            }
        }

        /// <summary>
        /// Reads the document with Aspose.Words and collects the "gxebdItem_unprotect" bookmarks as
        /// the editable regions. It stores them as Manager._emptyBookmarkList and, in finally,
        /// writes those ranges into currentFileFullName and updates both count labels.
        /// </summary>
        private void AddEditableForDataItem(string tempBiddingDocFileFullPath)
        {
            List<string> emptyItemList = null;
            List<string> filledItemList = null;
            _isAddEditor = false;
            try
            {
                // The early return still runs the finally block, which then uses whatever list
                // Manager held before.
                if (!File.Exists(tempBiddingDocFileFullPath))
                {
                    return;
                }

                Aspose.Words.Document asposeDoc = new Aspose.Words.Document(tempBiddingDocFileFullPath);
                emptyItemList = new List<string>();
                #region  为之前未编辑区域的书签，添加权限权限
                List<string> emptyItemBookmarks = AsposeWordEx.GetBookMarkListByName(asposeDoc, "gxebdItem_unprotect");
                if (emptyItemBookmarks != null && emptyItemBookmarks.Count > 0)
                {
                    emptyItemList.AddRange(emptyItemBookmarks);
                }
                #endregion=====================================================

                #region  隐藏已经编辑书签代码----Aspose.Word

                //编辑区域次数，即设置x次权限
                editableDataItemList = new List<string>();
                editableDataItemList.AddRange(emptyItemList);

                // Manager holds this same list instance, which the previous/next handlers index
                // into. If Aspose throws above, the earlier list stays in place.
                FrmMainControl.Manager._emptyBookmarkList = editableDataItemList;
                #endregion

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                if (FrmMainControl.Manager._emptyBookmarkList != null && FrmMainControl.Manager._emptyBookmarkList.Count > 0)
                {
                    lblEmptyCount.Text = FrmMainControl.Manager._emptyBookmarkList.Count.ToString();
                    // Writes to the file on disk. The editor was closed earlier in RefreshData, so
                    // it is not holding the file during this call.
                    AsposeWordEx.AddEditableRange(currentFileFullName, FrmMainControl.Manager._emptyBookmarkList);
                }
                else
                {
                    lblEmptyCount.Text = "0";
                }
                // filledItemList is not filled in this method, so this always sets the count to 0.
                if (filledItemList == null || filledItemList.Count <= 0)
                {
                    lblWritedCount.Text = "0";
                }
                else
                {
                    lblWritedCount.Text = filledItemList.Count.ToString();
                }
            }
        }


        #region 按钮处理
        private void btnImportLocalFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.Filter = "Word文件|*.doc;*.docx";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Closes the editor before the file on disk is overwritten or merged.
                ReleaseOrReopenDocFromEditor(false, currentFileFullName);

                string sourceFileName = openFileDialog.FileName;
                if (IsCanAppend && File.Exists(currentFileFullName))
                {
                    // Yes overwrites the current file. Any other answer appends the chosen file
                    // with MergeWordFile.
                    var result = FrmMessageHint.Show("请选择将导入的文件是覆盖当前文件还是追加到当前文件结尾！", FrmMessageType.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        File.Copy(sourceFileName, currentFileFullName, true);
                    }
                    else
                    {
                        string errMsg = string.Empty;
                        // A merge failure is reported through errMsg, not through an exception.
                        AsposeWordEx.MergeWordFile(sourceFileName, currentFileFullName, ref errMsg);
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            MessageBox.Show(string.Format("追加文件失败：{0}", errMsg));
                        }
                    }
                }
                else
                {
                    File.Copy(sourceFileName, currentFileFullName, true);
                }
                string msg = "";
                // After import the document is unprotected, then RefreshData reapplies bookmarks
                // and editable ranges and reopens the file.
                AsposeWordEx.UnProtectDocument(currentFileFullName, ref msg);
                RefreshData(_chapterName);
            }
        }


        /// <summary>
        /// 查找上一个数据项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSearchLast_Click(object sender, EventArgs e)
        {
            try
            {
                ((Control)sender).Parent.Focus();
                // No regions, either because none were loaded or because the list is empty, means
                // nothing to navigate.
                if (FrmMainControl.Manager._emptyBookmarkList == null || FrmMainControl.Manager._emptyBookmarkList.Count == 0)
                {
                    FrmMessage.Show("本文档无须编辑！");
                    return;
                }
                officeEditor.Focus();
                // Shifts the position by the change in list size. Example: preBookmarkCount 5,
                // Count 3, index 5 gives index 3, then the decrement gives 2.
                if (index > 0)
                    index -= preBookmarkCount - FrmMainControl.Manager._emptyBookmarkList.Count;
                index--;
                // Wraps backwards. Example: with Count 4 and index 1, the decrement gives 0, so
                // index becomes 4 and the jump goes to the last region. The first press from index
                // 0 also lands on the last region.
                if (index < 1)
                {
                    index = FrmMainControl.Manager._emptyBookmarkList.Count;
                }

                preBookmarkCount = FrmMainControl.Manager._emptyBookmarkList.Count;
                bool isSuccess = false;

                // Converts the one-based index to a list position. This handler passes
                // ActiveDocument, while the next handler passes ActiveObject.
                isSuccess = Comm.Controls.Office.ExOffice.GotoBookmark(officeEditor.ActiveDocument, FrmMainControl.Manager._emptyBookmarkList[index - 1]);

                if (!isSuccess)
                {
                    FrmMessage.Show("本机安装的Office软件不支持此功能！");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 查找下一个数据项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSearchNext_Click(object sender, EventArgs e)
        {
            try
            {
                ((Control)sender).Parent.Focus();
                if (FrmMainControl.Manager._emptyBookmarkList == null || FrmMainControl.Manager._emptyBookmarkList.Count == 0)
                {
                    FrmMessage.Show("本文档无须编辑！");
                    return;
                }
                officeEditor.Focus();
                // Wraps forwards. Example: Count 3, index 3 resets to 0 and then increments to 1,
                // which jumps to the first region.
                if (index >= FrmMainControl.Manager._emptyBookmarkList.Count)
                    index = 0;
                index -= preBookmarkCount - FrmMainControl.Manager._emptyBookmarkList.Count;
                // Checked again because the shift can push index to or past Count when regions
                // were added, or below 0 when regions were removed; either case restarts at the
                // first region.
                if (index < 0 || index >= FrmMainControl.Manager._emptyBookmarkList.Count)
                    index = 0;
                index++;
                bool isSuccess = false;

                // A false result is reported as the installed Office not supporting the jump.
                isSuccess = Comm.Controls.Office.ExOffice.GotoBookmark(officeEditor.ActiveObject, FrmMainControl.Manager._emptyBookmarkList[index - 1]);
                if (!isSuccess)
                {
                    FrmMessage.Show("本机安装的Office软件不支持此功能！");
                }

                // Recorded only after the jump, so a failure above leaves the previous count in
                // place.
                preBookmarkCount = FrmMainControl.Manager._emptyBookmarkList.Count;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void btnFactor_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            LocateEvaluationFactor();
        }

        private void btnLockAndUnlockDoc_Click(object sender, EventArgs e)
        {
            // SwitchLock only reads Consts.IsLockWholeDocument, so the caption below reflects that
            // flag rather than a new state.
            SwitchLock();

            if (Consts.IsLockWholeDocument)
            {
                // When the whole document is locked, the button offers unlocking; otherwise it
                // offers locking.
                btnLockAndUnlockDoc.Text = "解锁文档";
                btnLockAndUnlockDoc.Image = Resources.un_locked;
            }
            else
            {
                btnLockAndUnlockDoc.Text = "锁定文档";
                btnLockAndUnlockDoc.Image = Resources.locked;
            }

        }

        /// <summary>
        /// 定位-开标一览表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBidOpening_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            LocateBidOpening();////定位-开标一览表
        }

        /// <summary>
        /// 打开素材列表 新界面选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            // The material chooser needs a chapter, so without one the click does nothing.
            if (string.IsNullOrEmpty(_chapterName))
            {
                return;
            }
            WELRITEC.MaterialsManager.TemplateChoiceForm choice= new WELRITEC.MaterialsManager.TemplateChoiceForm(_chapterName, "", FrmMainControl.Manager.TemplateProperty.professionalCode,
               Consts.AccessToken, "");
            var dlgResult= choice.ShowDialog(this);
            choice.TopMost = true;
            // Cancelling only disposes the chooser. On OK the chosen material is saved over the
            // current file, protected, and reloaded through RefreshData.
            if (dlgResult == DialogResult.OK)
            {
                asynchUpdateDataItemToDoc.Visible = true;
                asynchUpdateDataItemToDoc.BringToFront();
                // The editor must release the file before SaveAs writes over it.
                ReleaseOrReopenDocFromEditor(false, currentFileFullName);
                string msg = string.Empty;
                AsposeWordEx.SaveAs(choice.MeterialFilePath, currentFileFullName, ref msg);
                // Unlike local import, which unprotects the document, material import protects it.
                AsposeWordEx.ProtectDocument(currentFileFullName);
                RefreshData(_chapterName);
            }
            choice.Dispose();
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// 定位-开标一览表
        /// </summary>
        private void LocateBidOpening()
        {
            string bookmarkCode = string.Empty;

            bookmarkCode = "gxebdItem_bidPriceLocation";
            try
            {
                // Only COMException is caught here; any other exception reaches the click handler.
                bool isExcuted = Comm.Controls.Office.ExOffice.LocationBookMark(officeEditor.ActiveDocument, bookmarkCode);

                if (!isExcuted)
                {
                    FrmMessage.Show("没有找到开标一览表的位置");
                }
            }
            catch (COMException com)
            {
                LogHelper.WriteLog(com.Message);
            }
        }

        /// <summary>
        /// 定位-评审办法
        /// </summary>
        private void LocateEvaluationFactor()
        {
            try
            {
                // LocationBookMark returns false when the bookmark is missing. That result is
                // shown to the user, not logged.
                bool isExcuted = Comm.Controls.Office.ExOffice.LocationBookMark(officeEditor.ActiveDocument, "gxebdItem_evaluationLocation");

                //没有进行评审指标交集的文件资料模板不存在该书签
                if (!isExcuted)
                {
                    FrmMessage.Show("没有找到评审办法的位置");
                }
            }
            catch (COMException com)
            {
                LogHelper.WriteLog(com.Message);
            }
        }



        /// <summary>
        /// 切换锁定
        /// </summary>
        private void SwitchLock()
        {
            // Delegates to a method that returns the current flag without changing it or the
            // document.
            bool isLock = SetWholeDocumentLockAndUnlockThenReturnIsLock();
        }

        /// <summary>
        /// 返回文档当前的整体锁定状态
        /// </summary>
        /// <returns>当前的锁定状态</returns>
        private Boolean SetWholeDocumentLockAndUnlockThenReturnIsLock()
        {
            // Returns Consts.IsLockWholeDocument unchanged.
            bool isLock = Consts.IsLockWholeDocument;

            return isLock;
        }

        #endregion

        private void lblEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Same steps as btnReopen_Click, plus a confirmation prompt first.
            if (!File.Exists(currentFileFullName))
            {
                FrmMessage.ShowModal("当前页面无文档，请导入文档或素材!");
                return;
            }
            DialogResult dlgResult = FrmMessage.Show("重置‘可编辑区域’会根据最初范本的书签位置加载可编辑区域，如以修改内容，请先点击‘保存文件’!", FrmMessageType.OKCancel);

            if (dlgResult == DialogResult.Yes)
            {
                ReleaseOrReopenDocFromEditor(false, currentFileFullName);
                // Reapplies the stored editable regions to the closed file before it is reopened.
                if (FrmMainControl.Manager._emptyBookmarkList != null && FrmMainControl.Manager._emptyBookmarkList.Count > 0)
                {
                    AsposeWordEx.AddEditableRange(currentFileFullName, FrmMainControl.Manager._emptyBookmarkList);
                }

                try
                {
                    // A copy of the file is refreshed under Consts.EditPath. Copy errors are
                    // swallowed, and the finally block reopens the editor anyway.
                    tempFileFullPath = Path.Combine(Consts.EditPath, Path.GetFileName(currentFileFullName));
                    if (File.Exists(tempFileFullPath))
                    {
                        File.Delete(tempFileFullPath);
                    }
                    File.Copy(currentFileFullName, tempFileFullPath);
                }
                catch
                { }
                finally
                {
                    // ReleaseOrReopenDocFromEditor opens currentFileFullName, so the editor shows
                    // the original file, not the copy.
                    ReleaseOrReopenDocFromEditor(true, tempFileFullPath);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFile("btnSave_Click");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        private void btnOpenMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the toolbars, not the menu bar.
                officeEditor.Toolbars = !officeEditor.Toolbars;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(currentFileFullName))
            {
                // Only acts when the file exists; Manager handles revealing it in its folder.
                FrmMainControl.Manager.OpenFolderAndSelectFile(currentFileFullName);
            }
        }

        private void btnReopen_Click(object sender, EventArgs e)
        {
            if (!File.Exists(currentFileFullName))
            {
                FrmMessage.ShowModal("当前页面无文档，请导入文档或素材!");
                return;
            }

            // Closes the editor so the regions can be written into the file, then copies and
            // reopens it, as btnReset_Click does without asking.
            ReleaseOrReopenDocFromEditor(false, currentFileFullName);
            if (FrmMainControl.Manager._emptyBookmarkList != null && FrmMainControl.Manager._emptyBookmarkList.Count > 0)
            {
                AsposeWordEx.AddEditableRange(currentFileFullName, FrmMainControl.Manager._emptyBookmarkList);
            }

            try
            {
                // The copy in Consts.EditPath is replaced on each reload; any copy error is
                // ignored.
                tempFileFullPath = Path.Combine(Consts.EditPath, Path.GetFileName(currentFileFullName));
                if (File.Exists(tempFileFullPath))
                {
                    File.Delete(tempFileFullPath);
                }
                File.Copy(currentFileFullName, tempFileFullPath);
            }
            catch
            { }
            finally
            {
                ReleaseOrReopenDocFromEditor(true, tempFileFullPath);
            }
        }

        public override void SaveAndDispose()
        {
            // Saves and closes the editor the same way leaving the page does.
            BeforeLeave();
        }

        private void btnPdfView_Click(object sender, EventArgs e)
        {
            // Only raised when a subscriber is attached.
            if (ChangeViewModeEvent != null)
            {
                ChangeViewModeEvent.Invoke("pdf", null);
            }
        }
    }
}
