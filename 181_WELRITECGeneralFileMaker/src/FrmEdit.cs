/*
 * Hosts an embedded Office editor that loads working Word files, writes project data items into
 * them on the loader's background thread, and locks or unlocks the document as the selection
 * moves. Consts.GeneralFileType "41" and "101" work per supplier on files named
 * GeneralFile_{SupplierId}, while every other type works on one file named GeneralFile.
 * RefreshData filters the suppliers and runs InitData directly. Picking a supplier in the list
 * starts asynchUpdateDataItemToDoc, which runs InitData again on its thread. BeforeLeave saves and
 * closes the editor, then converts each Word file to a file with Consts.PurchaseHTMFileNameExt in
 * Consts.EditPath.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.Asynchronous;
using Comm.Controls.Office;
using WELRITEC.GeneralFileMaker.Common;
using AsposeWordEx = WELRITEC.GeneralFileMaker.Common.AsposeWordEx;
using WELRITEC.GeneralFileMaker.Model;
using WELRITEC.BaseLibrary;
using Newtonsoft.Json;

namespace WELRITEC.GeneralFileMaker
{
    public partial class FrmEdit : Form
    {

        /// <summary>
        /// Set true while the selection handler pushes data items, so selection changes it causes
        /// itself return at once.
        /// </summary>
        private bool _isNotActivateSelectionChange = false;


        /// <summary>
        /// The filtered suppliers from RefreshData; InitData and BeforeLeave both loop over this
        /// same list.
        /// </summary>
        private System.Collections.Generic.List<WELRITEC.GeneralFileService.Model.SupplierEvaluationResult> _suppliersList;

        /// <summary>
        /// True after a supplier click, so InitData opens that supplier's existing file instead of
        /// recopying the template for every supplier.
        /// </summary>
        private bool _isChangeSupplier = false;
        /// <summary>
        /// False while InitData is running; the finally block and the failure paths set it back to
        /// true.
        /// </summary>
        public bool IsCanLeave = true;
        public FrmEdit()
        {
            InitializeComponent();
            // InitData runs on the loader's thread and touches controls, but the code still wraps
            // its editor opens and messages in Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            // InitData is the loader's thread method; each Start call on asynchUpdateDataItemToDoc
            // runs it once.
            asynchUpdateDataItemToDoc.OnThreadMethod += InitData;
            // Only the supplier-based types show the supplier list and get its name column.
            if (Consts.GeneralFileType == "41"|| Consts.GeneralFileType == "101")
            {
                pnlSuppliersList.Visible = true;
                InitializeSuppliersContainer();
            }
        }

        /// <summary>
        /// Called on the caller's own thread, not through the loader, and it resets
        /// _isChangeSupplier so that InitData takes the copy-all path.
        /// </summary>
        public void RefreshData()
        {
            if (Consts.GeneralFileType == "41"|| Consts.GeneralFileType == "101")
            {
                _isChangeSupplier = false;
                // Uses the first pack's suppliers when PackList is not null, and an empty list
                // otherwise.
                _suppliersList = FrmMainControl.Manager.PackList != null ? FrmMainControl.Manager.PackList[0].SupplierInfoList : new System.Collections.Generic.List<WELRITEC.GeneralFileService.Model.SupplierEvaluationResult>();
                // Type "41" keeps suppliers whose WinTheBidding is "01" and "101" keeps those with
                // "00"; with A at "01" and B at "00", "41" lists A only.
                _suppliersList = Consts.GeneralFileType=="41" ? _suppliersList.FindAll(x => x.WinTheBidding == "01") : _suppliersList.FindAll(x => x.WinTheBidding == "00");
                olvSuppliersList.SetObjects(_suppliersList);
                // Stored on the manager so other code works with the same filtered list.
                FrmMainControl.Manager.SuppliersList = _suppliersList;
            }
            // The editor stays disabled until the finally block of InitData enables it again.
            officeEditor.Enabled = false;
            InitData();
        }

        private void InitializeSuppliersContainer()
        {
            ObjectListViewEx.OLVColumn olvColumn = new ObjectListViewEx.OLVColumn();
            olvColumn.Text = "供应商名称";
            olvColumn.AspectName = "SupplierName";
            olvColumn.FillsFreeSpace = true;
            olvColumn.Width = 200;
            olvColumn.MinimumWidth = 200;
            olvColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            olvColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvColumn.HeaderFont = new System.Drawing.Font("SimSun", 10F, System.Drawing.GraphicsUnit.Point);

            olvSuppliersList.Columns.Add(olvColumn);

        }

        /// <summary>
        /// Disables the lock button, saves and closes any open document, then takes the single-file
        /// path through LoadDocument or the supplier path; the finally block re-enables the UI even
        /// after the early return.
        /// </summary>
        private void InitData()
        {
            try
            {
                SetDoingOrDidUI(false);
                IsCanLeave = false;
                FrmMainControl.Manager.IsNeedToEdited = false;
                try
                {
                    // Saving before closing keeps edits to the previous file before another one is
                    // opened; a failure here is only logged.
                    if (officeEditor.ActiveDocument != null)
                    {
                        officeEditor.Save();
                        officeEditor.Close();
                    }
                }
                catch (Exception ex) { Comm.Library.LogHelper.WriteLog(ex.Message); }
                if (Consts.GeneralFileType != "41" && Consts.GeneralFileType != "101")
                {
                    if (LoadDocument() == false)
                    {
                        return;
                    }
                }
                else
                {

                    if (_isChangeSupplier)
                    {
                        // Tries .doc first and falls back to .docx; for SupplierId 7 it tries
                        // GeneralFile_7.doc and, if that is missing, uses GeneralFile_7.docx.
                        if (string.IsNullOrEmpty(Consts.BiddingFileNameExt))
                        {
                            Consts.BiddingFileNameExt = ".doc";
                        }
                        string filePath = Consts.EditPath + Path.DirectorySeparatorChar + "GeneralFile_" + FrmMainControl.Manager.CurrentSupplier.SupplierId + Consts.BiddingFileNameExt;
                        if (!File.Exists(filePath))
                        {
                            Consts.BiddingFileNameExt = ".docx";
                            filePath = Consts.EditPath + Path.DirectorySeparatorChar + "GeneralFile_" + FrmMainControl.Manager.CurrentSupplier.SupplierId + Consts.BiddingFileNameExt;

                        }
                        // Open runs on the UI thread, with DeleteEditableRange applied to the file
                        // on disk just before it.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            WELRITEC.GeneralFileMaker.Common.AsposeWordEx.DeleteEditableRange(filePath);
                            officeEditor.Open(filePath);
                        }));
                    }
                    else
                    {
                        string currentFileFullName = "";
                        string fileExt = "";
                        // The template's extension is used so each supplier copy keeps the
                        // template's format.
                        fileExt = Path.GetExtension(FrmMainControl.Manager.CurrentTemplateFile);
                        Consts.BiddingFileNameExt = fileExt;

                        // Counts opened files, so only the first supplier's file is loaded into
                        // the editor; the rest are only copied and updated on disk.
                        int count = 0;
                        foreach (var p in _suppliersList)
                        {
                            FrmMainControl.Manager.supplierName = p.SupplierName;
                            // The template is copied only while the status is UnEdit, and
                            // overwrite is true, so a repeated refresh replaces earlier copies.
                            if (FrmMainControl.Manager.CurrentEditStatus == EditStatus.UnEdit)
                            {
                                currentFileFullName = string.Format("{1}{0}{2}{3}", Path.DirectorySeparatorChar, Consts.EditPath, "GeneralFile_" + p.SupplierId, Consts.BiddingFileNameExt);
                                if (FrmMainControl.Manager.CurrentEditStatus == EditStatus.UnEdit)
                                {
                                    File.Copy(FrmMainControl.Manager.CurrentTemplateFile, currentFileFullName, true);
                                }
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    this.asynchUpdateDataItemToDoc.LoadingInfo = "正在设置可编辑区域，请稍候...";
                                    this.asynchUpdateDataItemToDoc.Refresh();
                                }));
                            }

                            // Both the data item sync and the opening of the first file depend on
                            // IsChangedDataItems being true.
                            if (Consts.IsChangedDataItems == true)
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    this.asynchUpdateDataItemToDoc.LoadingInfo = "正在同步项目信息，请稍候...";
                                    this.asynchUpdateDataItemToDoc.Refresh();
                                }));
                                Comm.Library.LogHelper.WriteLog("准备同步项目信息");
                                string info = string.Empty;
                                // A failed update is logged with the supplier name and the
                                // returned info, and the loop goes on to the next supplier.
                                if (!AsposeWordEx.BatchUpdateDataItems(currentFileFullName, FrmMainControl.Manager.DataItemList, ref info))
                                {
                                    Comm.Library.LogHelper.WriteLog(string.Format("更新{0}文档异常", p.SupplierName) + info);
                                }

                                if (count==0) { bool opened = false;
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        WELRITEC.GeneralFileMaker.Common.AsposeWordEx.DeleteEditableRange(currentFileFullName);
                                        opened=officeEditor.Open(currentFileFullName);
                                        // A null ActiveDocument after opening a .docx counts as an
                                        // unsupported format, the same as a failed open.
                                        if(!opened || (officeEditor.ActiveDocument==null && Consts.BiddingFileNameExt.Equals(".docx"))) {
                                            string notSupport = string.Format("当前程序不支持模板格式[{0}],请重新选择模板或安装Office格式兼容程序", fileExt);
                                            FrmMessage.Show(notSupport);
                                            IsCanLeave = true;
                                            SetDoingOrDidUI(true);
                                        }
                                    }));
                                    count++;
                                }
                                // Removing before adding keeps a single subscription however many
                                // times the document is loaded.
                                officeEditor.OnSelectionChange -= officeEditor_OnSelectionChange;
                                officeEditor.OnSelectionChange += officeEditor_OnSelectionChange;

                                // The whole document is locked when the current selection holds no
                                // unlocked part.
                                if (officeEditor.Selection != null)
                                {
                                    if (FrmMainControl.Manager.IsHaveUnLockPartWord(officeEditor.Selection) == false)
                                    {
                                        FrmMainControl.Manager.LockWord(officeEditor.ActiveDocument);
                                    }
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.ToString());
            }
            finally
            {
                // Invoked through the loader control so the editor and the button are re-enabled
                // on the UI thread.
                asynchUpdateDataItemToDoc.Invoke(new MethodInvoker(() =>
                {
                    officeEditor.Enabled = true;
                    SetDoingOrDidUI(true);
                }));
                IsCanLeave = true;
            }
        }
        /// <summary>
        /// Single-file mode. Returns false only when the file is missing, and true otherwise, even
        /// when the editor could not open the file.
        /// </summary>
        private bool LoadDocument()
        {
            bool opened;
            string currentFileFullName = "";
            string fileExt = "";
            // Default path built from the current BiddingFileNameExt; used unchanged when the
            // status is not UnEdit.
            currentFileFullName = string.Format("{1}{0}{2}{3}", Path.DirectorySeparatorChar, Consts.EditPath, "GeneralFile", Consts.BiddingFileNameExt);

            if (FrmMainControl.Manager.CurrentEditStatus == EditStatus.UnEdit)
            {
                // Without a downloaded file the template is copied to GeneralFile plus its own
                // extension; with one, GeneralFile.docx is preferred over GeneralFile.doc.
                if (Consts.IsHadDownloadBiddingFile == false)
                {
                    fileExt = Path.GetExtension(FrmMainControl.Manager.CurrentTemplateFile);
                    Consts.BiddingFileNameExt = fileExt;
                    currentFileFullName = string.Format("{1}{0}{2}{3}", Path.DirectorySeparatorChar, Consts.EditPath, "GeneralFile", Consts.BiddingFileNameExt);
                    File.Copy(FrmMainControl.Manager.CurrentTemplateFile, currentFileFullName, true);
                }
                else
                {
                    string word = Consts.EditPath + "\\GeneralFile.docx";
                    if (File.Exists(word))
                    {
                        currentFileFullName = word;
                    }
                    else
                    {
                        currentFileFullName = Consts.EditPath + "\\GeneralFile.doc";
                    }
                }
            }

            // A missing file shows a message on the UI thread and returns false, so InitData stops
            // and its finally restores the UI.
            if (File.Exists(currentFileFullName) == false)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.Show("公告文件不存在！");
                    SetDoingOrDidUI(true);
                    IsCanLeave = true;
                }));
                return false;
            }
            else
            {

                if (Consts.IsChangedDataItems == true)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.asynchUpdateDataItemToDoc.LoadingInfo = "正在同步项目信息，请稍候...";
                        this.asynchUpdateDataItemToDoc.Refresh();

                    }));
                    Comm.Library.LogHelper.WriteLog("准备同步项目信息");
                    string info = string.Empty;

                    // The result is ignored here, unlike the supplier path, which logs failures.
                    AsposeWordEx.BatchUpdateDataItems(currentFileFullName, FrmMainControl.Manager.DataItemList, ref info);
                }
                opened = false;
                // opened is captured by the delegate; Invoke waits for it, so the check after this
                // call sees the result of Open.
                this.Invoke(new MethodInvoker(() =>
                {
                    opened = officeEditor.Open(currentFileFullName);
                    if (!opened)
                    {
                        string notSupport = string.Format("当前程序不支持模板格式[{0}],请重新选择模板或安装Office格式兼容程序", fileExt);
                        FrmMessage.Show(notSupport);
                        IsCanLeave = true;
                        SetDoingOrDidUI(true);
                    }
                }));
                // Only a successful open moves the status to Edit, so the next call does not
                // recopy the template; the document is also shared through the manager and the
                // extension is taken from the file actually opened.
                if (opened)
                {
                    FrmMainControl.Manager.CurrentEditStatus = EditStatus.Edit;
                    FrmMainControl.Manager.WordDocument = officeEditor.ActiveDocument;
                    fileExt = Path.GetExtension(currentFileFullName);
                    Consts.BiddingFileNameExt = fileExt;
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    this.asynchUpdateDataItemToDoc.LoadingInfo = "正在设置可编辑区域，请稍候...";
                    this.asynchUpdateDataItemToDoc.Refresh();
                }));
                // Same rule as the supplier path: lock the whole document when the selection has
                // no unlocked part.
                if (officeEditor.Selection != null)
                {
                    if (FrmMainControl.Manager.IsHaveUnLockPartWord(officeEditor.Selection) == false)
                    {
                        FrmMainControl.Manager.LockWord(officeEditor.ActiveDocument);
                    }
                }
                officeEditor.OnSelectionChange -= officeEditor_OnSelectionChange;
                officeEditor.OnSelectionChange += officeEditor_OnSelectionChange;
                return true;
            }
        }

        /// <summary>
        /// true means idle and enables the lock button; false means busy.
        /// </summary>
        private void SetDoingOrDidUI(bool b)
        {
            this.btnLockAndUnlockDoc.Enabled = b;
        }

        /// <summary>
        /// Errors from saving and from the conversion are logged and not thrown, so leaving the
        /// page always goes ahead.
        /// </summary>
        public void BeforeLeave()
        {
            try
            {
                officeEditor.Save();
                officeEditor.Close();
            }
            catch (Exception ex) { Comm.Library.LogHelper.WriteLog(ex.Message); }
            try
            {
                // Supplier mode writes one output file per supplier and returns before the
                // single-file conversion.
                if (Consts.GeneralFileType == "41"|| Consts.GeneralFileType == "101")
                {
                    string purchaseHtmlFileName = string.Empty;
                    string purchaseHtmlFilePath = string.Empty;
                    foreach (var item in _suppliersList)
                    {
                        purchaseHtmlFileName = "GeneralFile_" + item.SupplierId + Consts.PurchaseHTMFileNameExt;
                        purchaseHtmlFilePath = System.IO.Path.Combine(Consts.EditPath, purchaseHtmlFileName);
                        // Prefers .docx and otherwise uses .doc, whatever BiddingFileNameExt
                        // currently holds.
                        string wordPath= Consts.EditPath + "\\GeneralFile_" + item.SupplierId + ".docx";
                        string currentFileFullName = "";
                        if (File.Exists(wordPath))
                        {
                            currentFileFullName = wordPath;
                        }
                        else
                        {
                            currentFileFullName = Consts.EditPath + "\\GeneralFile_" + item.SupplierId + ".doc";
                        }

                        string errs = string.Empty;
                        // The error text in errs is not checked or logged.
                        WELRITEC.GeneralFileMaker.BusinessLogic.FileHelper.AsposeWordClass.SaveAs(currentFileFullName, purchaseHtmlFilePath, ref errs);
                    }
                    return;
                }
                Comm.Library.LogHelper.WriteLog("开始生成html文件！");
                string htmlFileName = "GeneralFile" + Consts.PurchaseHTMFileNameExt;
                string htmlFilePath = System.IO.Path.Combine(Consts.EditPath, htmlFileName);
                // Same preference as the supplier loop: GeneralFile.docx if it exists, else
                // GeneralFile.doc.
                string path= Consts.EditPath + "\\GeneralFile.docx";
                string wordFisrtPath ="";
                if (File.Exists(path))
                {
                    wordFisrtPath = path;
                }
                else
                {
                    wordFisrtPath = Consts.EditPath + "\\GeneralFile.doc";
                }
                string err = string.Empty;
                WELRITEC.GeneralFileMaker.BusinessLogic.FileHelper.AsposeWordClass.SaveAs(wordFisrtPath, htmlFilePath, ref err);
                Comm.Library.LogHelper.WriteLog("生成html文件成功！"+htmlFilePath);

            }
            catch (Exception ex) { Comm.Library.LogHelper.WriteLog("编辑页面离开保存数据出错！", ex); }
        }

        /// <summary>
        /// isActive blocks re-entry into the handler; lastStart, lastEnd and lastText record the
        /// last handled selection so repeats are skipped.
        /// </summary>
        private bool isActive = true;
        private int lastStart = 0, lastEnd = 0;
        private string lastText = null;
        /// <summary>
        /// Word发生改变事件
        /// </summary>
        /// <param name="sel"></param>
        private void officeEditor_OnSelectionChange(Word.Selection sel)
        {
            // Handles only selections that WordHelper.IsPackBookMark accepts; any other selection
            // leaves the lock state unchanged.
            if (_isNotActivateSelectionChange)
            {
                return;
            }
            if (WordHelper.IsPackBookMark(sel) == false)
            {
                return;
            }
            if (isActive == false)
                return;
            isActive = false;

            bool isIn = true;
            bool isReadOnlyDataItem = false;
            try
            {

                // The event is detached and the flag set so that selection changes from the data
                // item update and the focus moves do not call back in; the inner finally restores
                // both, even when the update throws.
                _isNotActivateSelectionChange = true;
                officeEditor.OnSelectionChange -= officeEditor_OnSelectionChange;
                try
                {
                    // Focus goes to the panel during the update and returns to the editor
                    // afterwards.
                    pnlMain.Focus();
                    FrmMainControl.Manager.BatchUpdateDataItems(sel, officeEditor.ActiveDocument);
                    officeEditor.Focus();
                }
                finally
                {
                    officeEditor.OnSelectionChange += officeEditor_OnSelectionChange;
                    _isNotActivateSelectionChange = false;
                }

                try
                {
                    if (officeEditor.ActiveDocument != null)
                    {
                        if (_isNotActivateSelectionChange)
                        {
                            return;
                        }
                        // isIn is true when the selection has no unlocked part; otherwise it takes
                        // the read-only data item check, which also marks isReadOnlyDataItem.
                        isIn = !FrmMainControl.Manager.IsHaveUnLockPartWord(sel);
                        if (isIn == false)
                        {
                            isIn = FrmMainControl.Manager.IsInReadOnlyDataItemBookmark(sel);
                            if (isIn == true)
                            {
                                isReadOnlyDataItem = true;
                            }
                        }
                    }
                    // The same start, end and text as the last handled selection ends the handler
                    // without changing the lock.
                    if (sel.Range.Start == lastStart && sel.Range.End == lastEnd && lastText == sel.Range.Text)
                    {
                        return;
                    }
                }
                catch
                {
                }
                // The filtered text is stored, and the range recorded, for the repeat check on the
                // next call.
                lastText = Comm.Controls.Office.ExOffice.FilterSpecialCharacters(sel.Range.Text);
                lastStart = sel.Range.Start;
                lastEnd = sel.Range.End;
                // If isIn, whole-document lock or a read-only item locks and anything else
                // unlocks; if not, it unlocks. A read-only item with the whole-document lock off
                // therefore still locks.
                if (isIn)
                {
                    if (Consts.IsLockWholeDocument)
                    {
                        FrmMainControl.Manager.LockWord(((Word._Application)sel.Application).ActiveDocument);

                    }
                    else
                    {
                        if (isReadOnlyDataItem) FrmMainControl.Manager.LockWord(((Word._Application)sel.Application).ActiveDocument); else FrmMainControl.Manager.UnLockWord(((Word._Application)sel.Application).ActiveDocument);

                    }
                }
                else
                {
                    FrmMainControl.Manager.UnLockWord(((Word._Application)sel.Application).ActiveDocument);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }
            finally
            {
                isActive = true;
            }
        }

        /// <summary>
        /// A document holding any OLE control shape cannot be toggled; the user is told and nothing
        /// changes.
        /// </summary>
        private void SwitchLock()
        {
            bool isLockWholeDocument;
            if (officeEditor.ActiveDocument != null)
            {
                foreach (Word.Shape item in officeEditor.ActiveDocument.Shapes)
                {
                    if (item.Type == Office.MsoShapeType.msoOLEControlObject)
                    {
                        string s = "已签章的文档不能被解锁";
                        FrmMessage.Show(s);
                        return;
                    }
                }
            }
            isLockWholeDocument = this.SetWholeDocumentLockAndUnlockThenReturnIsLock();

        }

        /// <summary>
        /// 设置整个文档锁定，或解锁
        /// </summary>
        private bool SetWholeDocumentLockAndUnlockThenReturnIsLock()
        {
            // Flips Consts.IsLockWholeDocument and applies the matching lock or unlock to the
            // active document.
            if (Consts.IsLockWholeDocument)
            {
                FrmMainControl.Manager.UnLockWord(officeEditor.ActiveDocument);
                Consts.IsLockWholeDocument = false;
            }
            else
            {
                FrmMainControl.Manager.LockWord(officeEditor.ActiveDocument);
                Consts.IsLockWholeDocument = true;
            }
            return Consts.IsLockWholeDocument;
        }

        private void btnLockAndUnlockDoc_Click(object sender, EventArgs e)
        {
            SwitchLock();
            // After the toggle the button offers the opposite action, so a locked document shows
            // the unlock text and the un_locked image, as set in the designer.
            if (Consts.IsLockWholeDocument)
            {
                this.btnLockAndUnlockDoc.Text = "解锁文档";
                this.btnLockAndUnlockDoc.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.un_locked;
            }
            else
            {
                this.btnLockAndUnlockDoc.Text = "锁定文档";
                this.btnLockAndUnlockDoc.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.locked;
            }
        }

        private void FrmEdit_SizeChanged(object sender, EventArgs e)
        {
            // Centers the loader in the form; with a width of 902 and a loader 391 wide, x is (902
            // - 391) / 2 = 255.
            asynchUpdateDataItemToDoc.Location = new System.Drawing.Point((this.Width - asynchUpdateDataItemToDoc.Width) / 2, (this.Height - asynchUpdateDataItemToDoc.Height) / 2);
        }

        private void olvSuppliersList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection that yields null sets CurrentSupplier to null and starts nothing.
            FrmMainControl.Manager.CurrentSupplier = olvSuppliersList.SelectedObject as GeneralFileService.Model.SupplierEvaluationResult;
            if (FrmMainControl.Manager.CurrentSupplier != null)
            {
                _isChangeSupplier = true;
                try
                {
                    this.asynchUpdateDataItemToDoc.LoadingInfo = string.Format("正在加载{0}的中标结果通知书", FrmMainControl.Manager.CurrentSupplier.SupplierName);
                    // Start runs InitData, which takes the supplier branch because
                    // _isChangeSupplier was just set; a failure to start is logged.
                    this.asynchUpdateDataItemToDoc.Start();
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(string.Format("加载{0}中标结果通知书异常，", FrmMainControl.Manager.CurrentSupplier.SupplierName), ex);
                }
            }
        }
    }
}
