/*
 * Hosts a framer ActiveX control that embeds a Word or Excel document inside a WinForms user
 * control, and offers Word automation helpers for that document. Opening or creating a Word
 * document records timings through WordProcessObj, caches the control's ActiveDocument and its
 * Application in _activeDocument and _application, calls WindowSelectionChangeRegister and starts
 * a background command-bar scan. Later instance members use those cached objects, and the property
 * getters return null or a default while no document is loaded. The Excel paths fill the separate
 * _workBook and _eApplication fields instead. The static members take a Document, Selection or
 * Range directly, and some of them report failures through the shared static OnException event.
 * The framer's save and activation-change events are passed on through this control's own events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using AxDSOFramer;
using System.Xml;
using System.Threading;

using Accessibility;
using Comm.Library;

namespace Comm.Controls.Office
{
    public partial class ExOffice : UserControl
    {
        /// <summary>
        /// Password used by the static ProtectionDocument(document, type) overload and by
        /// UnProtectionDocument(document), so a document protected through those defaults can be
        /// unprotected through them as well; Protection_Set(type) passes a different literal and
        /// does not pair with this one.
        /// </summary>
        private const string ProtectDocDefaultPwd = "123456";
        /// <summary>
        /// Every SetReturnPositionBookmark call adds a bookmark under this one fixed name, and
        /// GotoReturnPositionBookmark looks it up by the same name.
        /// </summary>
        private const string ReturnPositionBookmark = "ReturnPositionBookmark_9090";

        /// <summary>
        /// Shared by the parameterless Open() and Template_Create(); whichever runs takes the
        /// FileName the user chose.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Source of every ActiveDocument read in this class; Word and Excel documents both come
        /// from it.
        /// </summary>
        private AxFramerControl axFramerControl1;
        /// <summary>
        /// Created in WordInit; ExeMenu hands it menu nodes, and the background scan in
        /// setAccObjectListExec resets and refills its command list.
        /// </summary>
        private WordCommand wCmd;
        /// <summary>
        /// Word application and document cached after each successful Word open or create; the
        /// Excel paths leave these untouched, so they can point at an earlier Word document.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application _application;
        private Document _activeDocument;
        /// <summary>
        /// Set to the path given to Open, or to the new document's FullName after New; Save writes
        /// back to this path.
        /// </summary>
        private string _docPath;
        private IContainer components = null;
        /// <summary>
        /// Excel counterparts of the Word fields; only New(bool) and OpenExcel assign them, and
        /// they stay null until one of those succeeds.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook _workBook = null;
        private global::Microsoft.Office.Interop.Excel.Application _eApplication = null;
        /// <summary>
        /// Stamped with TimeStart and TimeEnd around each framer Open or CreateNew call, followed
        /// by the matching WordProcessInfoSave or ExcelProcessInfoSave; the Word paths and
        /// New(bool) call Dispose on it when loading fails.
        /// </summary>
        private WordProcessObject WordProcessObj = new WordProcessObject();

        /// <summary>
        /// InitializeComponent must run first because WordInit subscribes to events of
        /// axFramerControl1, which exists only after the child controls are built.
        /// </summary>
        public ExOffice()
        {
            this.InitializeComponent();
            this.WordInit();
        }

        /// <summary>
        /// Disposes only the components container before the base disposal; the cached Word and
        /// Excel COM references are not released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: the framer control fills the user control and its ActiveX state is
        /// restored from the embedded resource, with BeginInit/EndInit bracketing the property
        /// assignments so the host applies them together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExOffice));
            this.openFileDialog1 = new OpenFileDialog();
            this.axFramerControl1 = new AxFramerControl();
            this.axFramerControl1.BeginInit();
            base.SuspendLayout();
            this.openFileDialog1.FileName = "openFileDialog1";
            this.axFramerControl1.Dock = DockStyle.Fill;
            this.axFramerControl1.Enabled = true;
            this.axFramerControl1.Location = new Point(0, 0);
            this.axFramerControl1.Name = "axFramerControl1";
            this.axFramerControl1.OcxState = (AxHost.State)resources.GetObject("axFramerControl1.OcxState");
            this.axFramerControl1.Size = new Size(579, 421);
            this.axFramerControl1.TabIndex = 0;
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.axFramerControl1);
            base.Name = "ExOffice";
            base.Size = new Size(579, 421);
            this.axFramerControl1.EndInit();
            base.ResumeLayout(false);
        }

        public Microsoft.Office.Interop.Excel.Workbook WorkBook
        {
            get
            {
                return this._workBook;
            }
        }

        public global::Microsoft.Office.Interop.Excel.Application EApplication
        {
            get
            {
                return this._eApplication;
            }
        }

        /// <summary>
        /// Creates a new Excel sheet in the framer control, timing the call, then caches the
        /// workbook and its Excel application. Any failure is swallowed after
        /// WordProcessObj.Dispose, and the fields keep whatever was assigned before the failure.
        /// </summary>
        public void New(bool isExcel)
        {
            try
            {
                this.WordProcessObj.TimeStart = DateTime.Now;
                this.axFramerControl1.CreateNew("Excel.Sheet");
                this.WordProcessObj.TimeEnd = DateTime.Now;
                this.WordProcessObj.ExcelProcessInfoSave();

                // The as cast yields null when the hosted document is not an Excel workbook; the
                // next line then throws and the catch takes over.
                this._workBook = this.axFramerControl1.ActiveDocument as Microsoft.Office.Interop.Excel.Workbook;
                this._eApplication = this._workBook.Application;
            }
            catch
            {
                this.WordProcessObj.Dispose();
            }
        }

        /// <summary>
        /// Same sequence as New(bool) but with an existing file; there is no catch, so a failed
        /// open or a non-workbook document surfaces as an exception to the caller.
        /// </summary>
        public void OpenExcel(string filePath)
        {
            this.WordProcessObj.TimeStart = DateTime.Now;
            this.axFramerControl1.Open(filePath);
            this.WordProcessObj.TimeEnd = DateTime.Now;
            this.WordProcessObj.ExcelProcessInfoSave();

            this._workBook = this.axFramerControl1.ActiveDocument as Microsoft.Office.Interop.Excel.Workbook;
            this._eApplication = this._workBook.Application;
        }

        /// <summary>
        /// Raised by the Open overloads once the document and application are cached; the sender
        /// passed is a fresh object, not this control.
        /// </summary>
        public event EventHandler OnWordOpenCompleted;

        /// <summary>
        /// Deletes a file and ignores any exception, such as a locked file or denied access, so
        /// callers get no signal of failure.
        /// </summary>
        private static void DeleteFileOfSilent(string file)
        {
            try
            {
                File.Delete(file);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by the constructor. It creates wCmd and hooks three framer events. Calling it
        /// again subscribes the handlers a second time, so each event would then be forwarded
        /// twice.
        /// </summary>
        public void WordInit()
        {
            this.wCmd = new WordCommand();
            this.axFramerControl1.BeforeDocumentSaved += new _DFramerCtlEvents_BeforeDocumentSavedEventHandler(this.axFramerControl1_BeforeDocumentSaved);
            this.axFramerControl1.OnDocumentClosed += new EventHandler(this.axFramerControl1_OnDocumentClosed);
            this.axFramerControl1.OnActivationChange += new _DFramerCtlEvents_OnActivationChangeEventHandler(this.axFramerControl1_OnActivationChange);
        }

        /// <summary>
        /// Passes the framer's activation change on to OnActivationChange subscribers unchanged,
        /// sender included.
        /// </summary>
        private void axFramerControl1_OnActivationChange(object sender, _DFramerCtlEvents_OnActivationChangeEvent e)
        {
            if (this.OnActivationChange != null)
            {
                this.OnActivationChange(sender, e);
            }
        }

        private void axFramerControl1_OnDocumentClosed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Static, so one subscription receives failures from the static helpers of every instance.
        /// </summary>
        public static event DelegateException OnException;

        protected static void DoException(Exception exception)
        {
            if (OnException != null) OnException(exception);
        }

        public event DelegateHintInformation OnHintInformation;

        protected void DoHintInformation(string hintInformation)
        {
            if (this.OnHintInformation != null) this.OnHintInformation(hintInformation);
        }

        /// <summary>
        /// Looks a custom document property up by name through late binding. The name is lowercased
        /// first, so "Author" and "author" find the same entry. An unknown name makes the Item call
        /// throw, and the catch turns that into false.
        /// </summary>
        public static bool HasCustomDocumentProperty(Document doc, string name)
        {
            object CustomDocumentProperties = doc.CustomDocumentProperties;
            name = name.ToLower();
            Type typeDocProps = CustomDocumentProperties.GetType();
            try
            {
                // CustomDocumentProperties is a late-bound COM collection, so its Item property is
                // read through reflection rather than a typed interface.
                object prop = typeDocProps.InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    CustomDocumentProperties,
                    new object[] { name }
                );

                return (prop != null);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a string custom property only when none with that lowercased name exists; an
        /// existing value is never overwritten. Calling it with ("Ver", "2") and then ("ver", "3")
        /// leaves the value "2".
        /// </summary>
        public static void AddCustomDocumentProperty(Document doc, string name, string value)
        {
            if (HasCustomDocumentProperty(doc, name))
                return;

            object CustomDocumentProperties = doc.CustomDocumentProperties;
            name = name.ToLower();
            Type typeDocProps = CustomDocumentProperties.GetType();

            // The Add arguments are the name, LinkToContent false, the string property type, and
            // the value.
            typeDocProps.InvokeMember(
                "Add",
                BindingFlags.InvokeMethod,
                null,
                CustomDocumentProperties,
                new object[]{
                    name,
                    false,
                    MsoDocProperties.msoPropertyTypeString,
                    value
                }
            );
        }

        /// <summary>
        /// Refreshes fields in the main text, then, when asked, in the first-page, primary and
        /// even-page headers and footers of each section. The first exception ends the whole update
        /// silently, so later sections stay stale.
        /// </summary>
        public static void UpdateFileds(Document doc, bool hasHeaderFooter)
        {
            try
            {
                doc.Fields.Update();
                if (hasHeaderFooter)
                {
                    foreach (Section section in doc.Sections)
                    {
                        section.Headers[WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range.Fields.Update();
                        section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Fields.Update();
                        section.Headers[WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range.Fields.Update();
                        section.Footers[WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range.Fields.Update();
                        section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Fields.Update();
                        section.Footers[WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range.Fields.Update();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as the static overload but against _activeDocument; the active document must be
        /// loaded, since its properties are read before any guard.
        /// </summary>
        public void AddCustomDocumentProperty(string AName, string AValue)
        {
            if (HasCustomDocumentProperty(AName))
                return;

            object CustomDocumentProperties = this._activeDocument.CustomDocumentProperties;
            AName = AName.ToLower();
            Type typeDocProps = CustomDocumentProperties.GetType();

            typeDocProps.InvokeMember(
                "Add",
                BindingFlags.InvokeMethod,
                null,
                CustomDocumentProperties,
                new object[]{
					AName,
					false,
					MsoDocProperties.msoPropertyTypeString,
					AValue}
            );
        }

        /// <summary>
        /// Instance form of the lookup against _activeDocument; the same lowercasing applies and a
        /// missing name gives false.
        /// </summary>
        public bool HasCustomDocumentProperty(string AName)
        {
            object CustomDocumentProperties = this._activeDocument.CustomDocumentProperties;
            AName = AName.ToLower();
            Type typeDocProps = CustomDocumentProperties.GetType();

            try
            {
                object prop = typeDocProps.InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    CustomDocumentProperties,
                    new object[] { AName }
                );

                return (prop != null);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the property by its lowercased name and invokes its Delete through reflection; a
        /// missing name or any COM error is ignored.
        /// </summary>
        public static void RemoveCustomDocumentProperty(Document doc, string AName)
        {
            object CustomDocumentProperties = doc.CustomDocumentProperties;
            AName = AName.ToLower();
            Type typeDocProps = CustomDocumentProperties.GetType();

            try
            {
                object prop = typeDocProps.InvokeMember("Item",
                    BindingFlags.GetProperty,
                    null,
                    CustomDocumentProperties,
                    new object[] { AName }
                );

                if (prop != null)
                {
                    Type typeProp = prop.GetType();

                    typeProp.InvokeMember(
                        "Delete",
                        BindingFlags.InvokeMethod,
                        null,
                        prop,
                        new object[0]
                    );
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes from the cached active document by delegating to the static overload.
        /// </summary>
        public void RemoveCustomDocumentProperty(string AName)
        {
           RemoveCustomDocumentProperty(this._activeDocument, AName);
        }

        /// <summary>
        /// Turns off Word screen updating, marshalling onto the control's thread with a synchronous
        /// Invoke when the caller says it is off that thread. A null application does nothing. Pair
        /// it with EndUpdate, or Word stops repainting.
        /// </summary>
        public void BeginUpdate(bool invokeRequired, Microsoft.Office.Interop.Word.Application application)
        {
            MethodInvoker methodInvoker = null;
            if (application != null)
            {
                if (invokeRequired)
                {
                    if (methodInvoker == null) methodInvoker = (MethodInvoker)delegate { application.ScreenUpdating = false; };
                    this.Invoke(methodInvoker);
                }
                else
                {
                    application.ScreenUpdating = false;
                }
            }
        }

        /// <summary>
        /// Uses this control's own InvokeRequired and cached application; with no document opened
        /// yet, the application is null and the call does nothing.
        /// </summary>
        public void BeginUpdate()
        {
            this.BeginUpdate(this.InvokeRequired, this.Application);
        }

        /// <summary>
        /// Mirror of BeginUpdate that turns screen updating back on, under the same marshalling and
        /// null rules.
        /// </summary>
        public void EndUpdate(bool invokeRequired, Microsoft.Office.Interop.Word.Application application)
        {
            MethodInvoker methodInvoker = null;
            if (application != null)
            {
                if (invokeRequired)
                {
                    if (methodInvoker == null) methodInvoker = (MethodInvoker)delegate { application.ScreenUpdating = true; };
                    this.Invoke(methodInvoker);
                }
                else
                {
                    application.ScreenUpdating = true;
                }
            }
        }

        public void EndUpdate()
        {
            this.EndUpdate(this.InvokeRequired, this.Application);
        }

        /// <summary>
        /// Marks the current selection in the active document with the fixed return-position
        /// bookmark name.
        /// </summary>
        public void SetReturnPositionBookmark()
        {
            SetReturnPositionBookmark(this.ActiveDocument);
        }

        /// <summary>
        /// Adds the bookmark through the selection's Bookmarks with the range argument left
        /// missing.
        /// </summary>
        public static void SetReturnPositionBookmark(Document doc)
        {
            Bookmarks bookmarks = doc.Application.Selection.Bookmarks;
            object miss = Missing.Value;
            bookmarks.Add(ReturnPositionBookmark, ref miss);
        }

        public void GotoReturnPositionBookmark()
        {
            GotoReturnPositionBookmark(this.ActiveDocument);
        }

        /// <summary>
        /// Moves the selection to a collapsed point at the start of the return-position bookmark;
        /// if the bookmark does not exist, nothing moves.
        /// </summary>
        public static void GotoReturnPositionBookmark(Document doc)
        {
            GotoBookmark(doc, ReturnPositionBookmark);
        }

        /// <summary>
        /// Sets cancel before raising OnBeforeDocumentSaved, so the framer's own save does not go
        /// ahead and subscribers get the event with cancel already true.
        /// </summary>
        private void axFramerControl1_BeforeDocumentSaved(object sender, _DFramerCtlEvents_BeforeDocumentSavedEvent e)
        {
            e.cancel = true;
            if (this.OnBeforeDocumentSaved != null)
            {
                this.OnBeforeDocumentSaved(sender, e);
            }
        }

        /// <summary>
        /// Protects with a literal password of its own, which differs from ProtectDocDefaultPwd. A
        /// wdNoProtection request is skipped, so this overload never unprotects.
        /// </summary>
        public void Protection_Set(WdProtectionType protectionType)
        {
            if (protectionType != WdProtectionType.wdNoProtection)
            {
                this.Protection_Set(protectionType, "111111");
            }
        }

        /// <summary>
        /// Hands the XML menu node to wCmd.exeAcc unchanged.
        /// </summary>
        public void ExeMenu(XmlNode node)
        {
            this.wCmd.exeAcc(node);
        }

        /// <summary>
        /// Returns quietly when no document is loaded. Read-only and the other protection types all
        /// go to Protect with the given password. wdNoProtection calls Unprotect instead, and a
        /// wrong password or any other COM error is swallowed.
        /// </summary>
        public void Protection_Set(WdProtectionType protectionType, string password)
        {
            try
            {
                if (this._activeDocument == null)
                {
                    return;
                }
                object pwd = password;
                if (protectionType == WdProtectionType.wdAllowOnlyReading)
                {
                    this._activeDocument.Protect(WdProtectionType.wdAllowOnlyReading, ref MissType, ref pwd, ref MissType, ref MissType);
                }
                else if (protectionType == WdProtectionType.wdNoProtection)
                {
                    this._activeDocument.Unprotect(ref pwd);
                }
                else
                {
                    this._activeDocument.Protect(protectionType, ref MissType, ref pwd, ref MissType, ref MissType);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the file dialog and opens the choice; a cancelled dialog does nothing and open
        /// errors are swallowed.
        /// </summary>
        public void Open()
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.Open(this.openFileDialog1.FileName);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Rejects template files by extension, case-insensitively, so "A.DOTX" is refused with a
        /// message box before the retrying open runs.
        /// </summary>
        public bool Open(string docPath)
        {
            if (Path.GetExtension(docPath).ToLower() == ".dotx")
            {
                MessageBox.Show("此控件不能打开“.dotx”文件！");
                return false;
            }
            // Attempt counter shared by reference through the recursive retries.
            int count = 0;
            try
            {
                return this.Open(docPath, ref count);
            }
            catch (Exception)
            {
                this.WordProcessObj.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Loads the file into the framer, caches the document and application, and on any
        /// exception retries itself. Tracing count: the first attempt makes it 1, a failure
        /// recurses with 2, another failure recurses with 3, and then 3 &gt; 2 returns false. That
        /// gives at most three attempts.
        /// </summary>
        private bool Open(string docPath, ref int count)
        {
            try
            {
                count = count + 1;
                // Disabling the control blocks input during loading; the finally re-enables it
                // after every attempt, including nested ones.
                this.Enabled = false;
                this.WordProcessObj.TimeStart = DateTime.Now;
                this.axFramerControl1.Open(docPath);
                this.WordProcessObj.TimeEnd = DateTime.Now;
                this.WordProcessObj.WordProcessInfoSave();
                this._docPath = docPath;
                this._activeDocument = this.axFramerControl1.ActiveDocument as Document;
                this._application = this._activeDocument.Application;
                this.WindowSelectionChangeRegister();
                this.setAccObjectList();
                this.Enabled = true;
                if (this.OnWordOpenCompleted != null)
                {
                    this.OnWordOpenCompleted(new object(), new EventArgs());
                }
                // The Word version string is parsed as a number. "12.0" gives 12 > 11, so bookmark
                // brackets are hidden, while "11.0" leaves them shown. A parse failure throws into
                // the catch and counts as a failed attempt.
                if (float.Parse(this._application.Version) > 11f)
                {
                    this._activeDocument.ActiveWindow.View.ShowBookmarks = false;
                }
                return true;
            }
            catch (Exception)
            {
                try
                {
                    this.WordProcessObj.Dispose();
                    // WordProcessObj is disposed before each retry, so the retry stamps timings on
                    // the same object again.
                    if (count <= 2)
                    {
                        return this.Open(docPath, ref count);
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the command-bar scan on a new thread that is neither joined nor awaited, so Open
        /// returns before the scan finishes; a failure to start the thread is ignored.
        /// </summary>
        private void setAccObjectList()
        {
            try
            {
                Thread thread = new Thread(new ThreadStart(this.setAccObjectListExec));
                thread.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the command bar at index 41 as an IAccessible, then resets wCmd's list, walks the
        /// accessible children and exports the data, in that order. Any failure silently leaves
        /// wCmd's list as far as it got.
        /// </summary>
        private void setAccObjectListExec()
        {
            try
            {
                IAccessible accessible = (IAccessible)this._application.CommandBars[41];
                this.wCmd.ResetCommandList();
                this.wCmd.FindAccessibleChild(accessible);
                this.wCmd.ExportData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens once with the given read-only flag. Unlike Open(string), it has no extension
        /// check, no retry and no bookmark-view change, and failures are swallowed after disposing
        /// WordProcessObj.
        /// </summary>
        public void Open(string docPath, bool readOnly)
        {
            try
            {
                this.Enabled = false;
                this.WordProcessObj.TimeStart = DateTime.Now;
                this.axFramerControl1.Open(docPath, readOnly, MissType, MissType, MissType);
                this.WordProcessObj.TimeEnd = DateTime.Now;
                this.WordProcessObj.WordProcessInfoSave();
                this._docPath = docPath;
                this._activeDocument = this.axFramerControl1.ActiveDocument as Document;
                this._application = this._activeDocument.Application;
                this.WindowSelectionChangeRegister();
                this.setAccObjectList();
                this.Enabled = true;
                if (this.OnWordOpenCompleted != null)
                {
                    this.OnWordOpenCompleted(new object(), new EventArgs());
                }
            }
            catch (Exception)
            {
                this.WordProcessObj.Dispose();
            }
        }

        /// <summary>
        /// Creates a blank document from the Word.Document ProgID; _docPath becomes Word's FullName
        /// for the unsaved document, which is what a later Save targets.
        /// </summary>
        public void New()
        {
            try
            {
                this.WordProcessObj.TimeStart = DateTime.Now;
                this.axFramerControl1.CreateNew("Word.Document");
                this.WordProcessObj.TimeEnd = DateTime.Now;
                this.WordProcessObj.WordProcessInfoSave();
                this._activeDocument = this.axFramerControl1.ActiveDocument as Document;
                this._application = this._activeDocument.Application;
                this._docPath = this._activeDocument.FullName;
                this.WindowSelectionChangeRegister();
                this.setAccObjectList();
            }
            catch (Exception)
            {
                this.WordProcessObj.Dispose();
            }
        }

        /// <summary>
        /// Same as New() with a caller-chosen ProgID or template, but failures are rethrown after
        /// disposing WordProcessObj instead of being swallowed.
        /// </summary>
        public void New(string template)
        {
            try
            {
                this.WordProcessObj.TimeStart = DateTime.Now;
                this.axFramerControl1.CreateNew(template);
                this.WordProcessObj.TimeEnd = DateTime.Now;
                this.WordProcessObj.WordProcessInfoSave();
                this._activeDocument = this.axFramerControl1.ActiveDocument as Document;
                this._application = this._activeDocument.Application;
                this._docPath = this._activeDocument.FullName;
                this.WindowSelectionChangeRegister();
                this.setAccObjectList();
            }
            catch (Exception ex)
            {
                this.WordProcessObj.Dispose();
                throw ex;
            }
        }

        private void Application_DocumentOpen(Document Doc)
        {
        }

        /// <summary>
        /// Drops null selections and selections from documents other than the hosted one. It then
        /// queues SelMethod on the control's thread with BeginInvoke, without waiting. An
        /// ArgumentException raised along the way is ignored.
        /// </summary>
        private void _application_WindowSelectionChange(Selection Sel)
        {
            try
            {
                if (Sel == null)
                {
                    return;
                }
                if (this.axFramerControl1 != null && this.axFramerControl1.ActiveDocument != null)
                {
                    if (!this.axFramerControl1.ActiveDocument.Equals(Sel.Document))
                    {
                        return;
                    }
                }
                this.BeginInvoke(new Action<Selection>(this.SelMethod), new object[] { Sel });
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// Override point for selection changes; the base version passes non-null selections to
        /// OnSelectionChange.
        /// </summary>
        public virtual void SelMethod(Selection sel)
        {
            if (sel == null) return;
            if (this.OnSelectionChange != null)
            {
                this.OnSelectionChange(sel);
            }
        }

        /// <summary>
        /// Adds an everyone editor over the current selection, the Word permission that keeps the
        /// range editable under read-only protection; errors are ignored.
        /// </summary>
        public void Editor_Create()
        {
            try
            {
                object editorType = WdEditorType.wdEditorEveryone;
                this.Selection.Editors.Add(ref editorType);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds an everyone editor to each bookmark's range; the first failure ends the loop,
        /// leaving the remaining bookmarks without editors.
        /// </summary>
        public void Editor_Create(Bookmarks bookmarks)
        {
            try
            {
                foreach (Bookmark bookmark in bookmarks)
                {
                    object editorType = WdEditorType.wdEditorEveryone;
                    bookmark.Range.Editors.Add(ref editorType);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks the editor up with the wdEditorEveryone value as the Item key; any failure gives
        /// null.
        /// </summary>
        public Editor Editor_Get()
        {
            Editor editor = null;
            object editorId = WdEditorType.wdEditorEveryone;
            try
            {
                editor = this.Editor_Get(this.Selection.Editors, editorId);
            }
            catch
            {
            }
            return editor;
        }

        /// <summary>
        /// Returns the range's first editor, at index 1, or null when there is none or the lookup
        /// fails.
        /// </summary>
        public Editor Editor_Get(Range editorRange)
        {
            object editorId = 1;
            Editor editor = null;
            try
            {
                editor = this.Editor_Get(editorRange.Editors, editorId);
            }
            catch (Exception)
            {
            }
            return editor;
        }

        /// <summary>
        /// Builds a document range from the character offsets and returns its first editor; a bad
        /// range gives null.
        /// </summary>
        public Editor Editor_Get(int rangeStart, int rangeEnd)
        {
            Editor editor = null;
            object start = rangeStart;
            object end = rangeEnd;
            try
            {
                Range range = this._activeDocument.Range(ref start, ref end);
                editor = this.Editor_Get(range);
            }
            catch (Exception)
            {
            }
            return editor;
        }

        /// <summary>
        /// No catch here: Editors.Item throws for an unknown key, and the other Editor_Get
        /// overloads rely on their own catches to turn that into null.
        /// </summary>
        public Editor Editor_Get(Editors editors, object editorID)
        {
            Editor editor = editors.Item(ref editorID);
            return editor;
        }

        /// <summary>
        /// Deletes the first editor over the current selection's span, if one is found.
        /// </summary>
        public void Editors_Delete()
        {
            Editor editor = this.Editor_Get(this.Selection.Start, this.Selection.End);
            if (editor != null)
            {
                editor.Delete();
            }
        }

        /// <summary>
        /// Bookmarks the current selection under the given name; a rejected name or any other error
        /// is swallowed.
        /// </summary>
        public void Bookmark_Create(string bookmarkName)
        {
            try
            {
                object range = this.Selection.Range;
                this.Bookmarks.Add(bookmarkName, ref range);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unguarded form: an invalid name or range throws to the caller.
        /// </summary>
        public void Bookmark_Create(string bookmarkName, object bookmarkRange)
        {
            this.Bookmarks.Add(bookmarkName, ref bookmarkRange);
        }

        /// <summary>
        /// Bookmarks every occurrence of text in the active document as bookmarkName_1,
        /// bookmarkName_2 and so on, advancing progressBar by paragraph. Empty text returns at
        /// once, and screen updating is off while it runs.
        /// </summary>
        public void CreateBookMarksFromText(string bookmarkName, string text, ProgressBar progressBar)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            this.Application.ScreenUpdating = false;
            object missing = Type.Missing;
            if (this.Paragraphs != null && this.Paragraphs.Count > 0)
            {
                int paragraphCount = this.Paragraphs.Count;
                progressBar.Maximum = paragraphCount;
                progressBar.Minimum = 0;
                progressBar.Value = 0;
                for (int index = 1; index <= paragraphCount; index++)
                {
                    progressBar.Value = index;
                    // Find.Execute on a paragraph range is a quick filter that skips paragraphs
                    // without the text. A successful Execute shrinks that range object to the
                    // match, which is why the paragraph range is fetched again below.
                    Find find = this.Paragraphs[index].Range.Find;
                    find.Text = text;
                    if (!find.Execute(ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing))
                    {
                        continue;
                    }
                    // Adding bookmarks inserts no characters, so these paragraph offsets stay
                    // valid while the window below slides.
                    Range paragraphRange = this.Paragraphs[index].Range;
                    int start = paragraphRange.Start;
                    int end = paragraphRange.End;
                    int step = 1;
                    int length = text.Length;
                    // Slides a window one character wide steps at a time. For paragraph "abab"
                    // plus its mark (offsets 0 to 5) and text "ab", the windows at 0, 1, 2 and 3
                    // read "ab", "ba", "ab" and "b" plus the mark, giving two bookmarks.
                    // Overlapping hits count, so "aaa" with "aa" gives two.
                    while (true)
                    {
                        Range range = this.Range(start, start + length);
                        if (range.Text == text)
                        {
                            object bookmarkRange = range;
                            string name = this.GetUsefulBookMark(bookmarkName);
                            this.Bookmarks.Add(name, ref bookmarkRange);
                        }
                        start += step;
                        // Stops once the next window would run past the paragraph end.
                        if (start + length > end)
                        {
                            break;
                        }
                    }
                }
            }
            this.Application.ScreenUpdating = true;
        }

        /// <summary>
        /// Looks the bookmark up by name and recolours its text; an unknown name does nothing.
        /// </summary>
        public void SetBookMarkFontColorFromName(string bookmarkName, WdColor wdColor)
        {
            Bookmark bookmark = this.getBookMarkByID(bookmarkName);
            if (bookmark != null)
            {
                bookmark.Range.Font.Color = wdColor;
            }
        }

        public void SetBookMarkFontColorFromName(Bookmark bookmark, WdColor wdColor)
        {
            if (bookmark != null)
            {
                bookmark.Range.Font.Color = wdColor;
            }
        }

        public string GetSelectRangeText()
        {
            return this.Selection.Range.Text;
        }

        /// <summary>
        /// Returns the first free name of the form bookmarkName_i for i from 1 to 999; with "N_1"
        /// and "N_2" taken it returns "N_3". If all 999 are taken, the name stays at its initial
        /// value.
        /// </summary>
        private string GetUsefulBookMark(string bookmarkName)
        {
            string name = "";
            for (int i = 1; i < 1000; i++)
            {
                if (this.getBookMarkByID(bookmarkName + "_" + i) == null)
                {
                    name = bookmarkName + "_" + i;
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// Adds a bookmark with the existing bookmark's name over the editor's range; errors are
        /// swallowed.
        /// </summary>
        public void Bookmark_Replace(Bookmark bookmark, Editor editor)
        {
            try
            {
                string name = bookmark.Name;
                object range = editor.Range;
                this.Bookmark_Create(name, range);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Assigning Text to a bookmark's range replaces the marked content and removes the
        /// bookmark in Word, so the name is added again over the range, which now spans the new
        /// text.
        /// </summary>
        public void Bookmark_Replace(Bookmark bookmark, string bookmarkText)
        {
            try
            {
                string name = bookmark.Name;
                Range range = bookmark.Range;
                range.Text = bookmarkText;
                this.Bookmark_Replace(name, range);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resolves the bookmark by name first; an unknown name ends in the catch with nothing
        /// changed.
        /// </summary>
        public void Bookmark_Replace(string bookmarkName, string bookmarkText)
        {
            try
            {
                Bookmark bookmark = this.BookMark_Get((object)bookmarkName);
                this.Bookmark_Replace(bookmark, bookmarkText);
            }
            catch (Exception)
            {
            }
        }

        public void Bookmark_Replace(string bookmarkName, Range bookmarkRange)
        {
            this.Bookmark_Create(bookmarkName, (object)bookmarkRange);
        }

        /// <summary>
        /// Iterates all the bookmarks overlapping the selection and keeps the last one, or null
        /// when there are none.
        /// </summary>
        public Bookmark BookMark_Get()
        {
            Bookmark result = null;
            try
            {
                foreach (Bookmark bookmark in this.Selection.Bookmarks)
                {
                    result = bookmark;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Moves the user's selection to the given offsets as a side effect, then returns the first
        /// bookmark found there, or null.
        /// </summary>
        public Bookmark BookMark_Get(int rangeStart, int rangeEnd)
        {
            Bookmark result = null;
            try
            {
                this.Selection.Start = rangeStart;
                this.Selection.End = rangeEnd;
                foreach (Bookmark bookmark in this.Selection.Bookmarks)
                {
                    result = bookmark;
                    break;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Selects the bookmark and blanks the selection, which deletes the marked content along
        /// with the bookmark; the caret stays where the content was.
        /// </summary>
        public void BookMark_Delete(Bookmark bookmark)
        {
            try
            {
                bookmark.Select();
                this.Selection.Text = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        public void BookMark_Delete(string bookmarkName)
        {
            try
            {
                this.BookMark_Get((object)bookmarkName).Select();
                this.Selection.Text = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Order matters: the content deletion leaves the selection at the old position, and
        /// Editors_Delete then looks for an editor at that position.
        /// </summary>
        public void BookmarkAndEditor_Delete(Bookmark bookmark)
        {
            this.BookMark_Delete(bookmark);
            this.Editors_Delete();
        }

        /// <summary>
        /// Lets the user pick a template file and installs it as an add-in.
        /// </summary>
        public void Template_Create()
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Template_Create(this.openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Adds the template to Word's add-ins with Install true, so it is loaded right away;
        /// errors are ignored.
        /// </summary>
        public void Template_Create(string templatePath)
        {
            try
            {
                object install = true;
                this._application.AddIns.Add(templatePath, ref install);
            }
            catch (Exception)
            {
            }
        }

        public void Find(string findText)
        {
        }

        /// <summary>
        /// Selects the span from start to end after the boundary moves described below.
        /// </summary>
        public void Find(int start, int end)
        {
            this.Find(start, end, true);
        }

        /// <summary>
        /// With boundarySearch, it first selects a collapsed point at end and then one at start,
        /// and only then sets the final selection. A position of 0 is replaced by 1 for those two
        /// moves only.
        /// </summary>
        public void Find(int start, int end, bool boundarySearch)
        {
            if (boundarySearch)
            {
                object endPos = end == 0 ? 1 : end;
                Range range = this.ActiveDocument.Range(ref endPos, ref endPos);
                range.Select();
                object startPos = start == 0 ? 1 : start;
                range = this.ActiveDocument.Range(ref startPos, ref startPos);
                range.Select();
            }
            this.Selection.Start = start;
            this.Selection.End = end;
            this.Selection.Range.Select();
        }

        /// <summary>
        /// Refuses with a message box whenever ProtectionType is anything but wdNoProtection.
        /// Otherwise it runs one replace-all over the whole content, with findText and replaceText
        /// in Find.Execute's FindText and ReplaceWith slots; errors are ignored.
        /// </summary>
        public void Replace(string findText, string replaceText)
        {
            try
            {
                if (this.ProtectionType != WdProtectionType.wdNoProtection)
                {
                    MessageBox.Show(this, "当前为只读状态，无法进行替换操作！");
                    return;
                }
                Find find = this._activeDocument.Content.Find;
                object findObj = findText;
                object replaceObj = replaceText;
                object missing = Type.Missing;
                object replaceAll = WdReplace.wdReplaceAll;
                find.Execute(ref findObj, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref replaceObj, ref replaceAll, ref missing, ref missing, ref missing, ref missing);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Defaults to an empty field whose result keeps its formatting.
        /// </summary>
        public Field Field_Create(Range fieldRange, string fieldText)
        {
            return this.Field_Create(fieldRange, WdFieldType.wdFieldEmpty, fieldText, true);
        }

        public Field Field_Create(Range fieldRange, WdFieldType fieldType, string fieldText)
        {
            return this.Field_Create(fieldRange, fieldType, fieldText, true);
        }

        /// <summary>
        /// Adds the field at fieldRange in the active document and returns it, or null on any
        /// failure.
        /// </summary>
        public Field Field_Create(Range fieldRange, WdFieldType fieldType, string fieldText, bool fieldFormat)
        {
            object type = fieldType;
            object text = fieldText;
            object format = fieldFormat;
            try
            {
                return this._activeDocument.Fields.Add(fieldRange, ref type, ref text, ref format);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Saves to the path recorded at open or create time.
        /// </summary>
        public void Save()
        {
            this.SaveAs(this.DocPath);
        }

        /// <summary>
        /// Calls Document.SaveAs with FileFormat missing, AddToRecentFiles true, AllowSubstitutions
        /// true, and the other flags false. A failure shows its message in a box instead of
        /// throwing.
        /// </summary>
        public void SaveAs(string docPath)
        {
            object path = docPath;
            object trueValue = true;
            object falseValue = false;
            object empty = "";
            try
            {
                this._activeDocument.SaveAs(ref path, ref MissType, ref falseValue, ref empty, ref trueValue, ref empty, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref MissType, ref MissType, ref trueValue, ref MissType, ref MissType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("保存失败({0})! ", ex.Message));
            }
        }

        /// <summary>
        /// Despite its name, this calls Document.SaveAs with FileFormat missing and
        /// AddToRecentFiles false, and swallows errors silently.
        /// </summary>
        public void SaveAs2000(string docPath)
        {
            object path = docPath;
            object trueValue = true;
            object falseValue = false;
            try
            {
                this._activeDocument.SaveAs(ref path, ref MissType, ref falseValue, ref MissType, ref falseValue, ref MissType, ref MissType, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref MissType, ref MissType, ref trueValue, ref MissType, ref MissType);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves in the requested format through Word's SaveAs2000 method; failures show their
        /// message.
        /// </summary>
        public void SaveAs(string docPath, WdSaveFormat docSaveFormat)
        {
            object path = docPath;
            object trueValue = true;
            object falseValue = false;
            object empty = "";
            object format = docSaveFormat;
            try
            {
                this._activeDocument.SaveAs2000(ref path, ref format, ref falseValue, ref empty, ref trueValue, ref empty, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref falseValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Thin pass-throughs to the active document follow; with no document loaded they throw a
        /// NullReferenceException instead of returning quietly.
        /// </summary>
        public void WebPagePreview()
        {
            this._activeDocument.WebPagePreview();
        }

        public void ViewCode()
        {
            this._activeDocument.ViewCode();
        }

        public void UndoClear()
        {
            this._activeDocument.UndoClear();
        }

        /// <summary>
        /// times is passed by reference as Word expects; the result is Word's report of whether the
        /// undo happened.
        /// </summary>
        public bool Undo(object times)
        {
            return this._activeDocument.Undo(ref times);
        }

        public bool Redo(object times)
        {
            return this._activeDocument.Redo(ref times);
        }

        public void ReloadAs(MsoEncoding msoEncoding)
        {
            this._activeDocument.ReloadAs(msoEncoding);
        }

        public void Reload()
        {
            this._activeDocument.Reload();
        }

        /// <summary>
        /// Takes boxed offsets, so Range(0, 5) gives the first five characters of the active
        /// document.
        /// </summary>
        public Range Range(object rangeStart, object rangeEnd)
        {
            return this._activeDocument.Range(ref rangeStart, ref rangeEnd);
        }

        public void Post()
        {
            this._activeDocument.Post();
        }

        public void Merge(string fileName, object mergeTarget, object detectFormatChanges, object useFormattingFrom, object addToRecentFiles)
        {
            this._activeDocument.Merge(fileName, ref mergeTarget, ref detectFormatChanges, ref useFormattingFrom, ref addToRecentFiles);
        }

        public object get_AttachedTemplate()
        {
            return this._activeDocument.AttachedTemplate;
        }

        /// <summary>
        /// Shows Word's modal page setup dialog; it needs only the application, not a document.
        /// </summary>
        public void PageSetup()
        {
            if (this._application != null)
            {
                try
                {
                    this._application.Dialogs[WdWordDialog.wdDialogFilePageSetup].Show(ref MissType);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        public void PrintPreview()
        {
            if (this._activeDocument != null)
            {
                try
                {
                    this._activeDocument.PrintPreview();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        public void ClosePrintPreview()
        {
            if (this._activeDocument != null)
            {
                try
                {
                    this._activeDocument.ClosePrintPreview();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Every PrintOut argument is missing, so Word prints with its defaults and without a
        /// dialog.
        /// </summary>
        public void Print()
        {
            if (this._activeDocument != null)
            {
                try
                {
                    this._activeDocument.PrintOut(ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        public void PrintWithDialog()
        {
            if (this._application != null)
            {
                try
                {
                    this._application.Dialogs[WdWordDialog.wdDialogFilePrint].Show(ref MissType);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void axFramerControl1_OnPrintPreviewExit(object sender, EventArgs e)
        {
        }

        private void axFramerControl1_OnDocumentOpened(object sender, _DFramerCtlEvents_OnDocumentOpenedEvent e)
        {
        }

        /// <summary>
        /// Inserts the file's content at the current selection, without conversion prompts, linking
        /// or attachment; it returns quietly with no document, and errors are ignored.
        /// </summary>
        public void InsertDocFile(string filename)
        {
            try
            {
                if (this.ActiveDocument == null) return;
                object range = "";
                object confirmConversions = false;
                object link = false;
                object attachment = false;
                this.Application.Selection.InsertFile(filename, ref range, ref confirmConversions, ref link, ref attachment);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects heading texts up to outline level level, in document order. The view is
        /// switched to outline mode and restored afterwards. A level of 0 or less returns an empty
        /// list. A failure is reported through OnException, and the headings gathered so far are
        /// returned.
        /// </summary>
        public List<string> CatalogGet(Document wordDoc, int level)
        {
            List<string> catalog = new List<string>();
            try
            {
                if (level > 0)
                {
                    WdViewType viewType = wordDoc.ActiveWindow.View.Type;
                    wordDoc.ActiveWindow.View.Type = WdViewType.wdOutlineView;
                    wordDoc.ActiveWindow.View.ShowHeading(level);
                    wordDoc.ActiveWindow.View.ShowFormat = true;
                    if (wordDoc.Content.Text != null)
                    {
                        foreach (Paragraph paragraph in wordDoc.Paragraphs)
                        {
                            // Heading outline levels run 1 to 9 and body text is 10, so with level
                            // 2 the level-1 and level-2 headings pass and everything else is
                            // skipped.
                            if ((int)paragraph.OutlineLevel > level) continue;
                            // Paragraph marks and page breaks are stripped, so a heading line
                            // ending in its paragraph mark yields just its words.
                            string heading = paragraph.Range.Text.Replace("\r", "").Replace("\f", "").Trim();
                            if (heading.Length > 0)
                            {
                                catalog.Add(heading);
                            }
                        }
                    }
                    // Expands every heading and restores the saved view type, undoing the outline
                    // switch.
                    wordDoc.ActiveWindow.View.ShowAllHeadings();
                    wordDoc.ActiveWindow.View.Type = viewType;
                }
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
            return catalog;
        }

        /// <summary>
        /// Starts just after the first table of contents, or at the document start when there is
        /// none, so entries in the table are not matched. It then searches forward for the trimmed
        /// text and stops at the first match in a level-1 outline paragraph, at a match in the last
        /// paragraph, or when no match remains.
        /// </summary>
        public void CatalogFind(string findText)
        {
            try
            {
                Microsoft.Office.Interop.Word.Application application = this.Application;
                Document document = this.ActiveDocument;
                int start = 0;
                int end = 0;
                if (document.TablesOfContents.Count > 0)
                {
                    start = document.TablesOfContents[1].Range.End;
                    end = document.TablesOfContents[1].Range.End;
                }
                application.Selection.Start = start;
                application.Selection.End = end;
                string text = findText.Trim();
                if (text.Length == 0) return;
                while (this.TextSearch(text))
                {
                    if (application.Selection.Start >= document.Paragraphs.Last.Range.Start)
                    {
                        break;
                    }
                    if (application.Selection.Range.Paragraphs[1].OutlineLevel == WdOutlineLevel.wdOutlineLevel1)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs a forward, whole-word search from the current selection and selects the match; a
        /// failure is reported through OnException and returns false.
        /// </summary>
        private bool TextSearch(string searchText)
        {
            try
            {
                object missing = Type.Missing;
                Find find = this.Application.Selection.Find;
                object findText = searchText;
                object trueValue = true;
                return find.Execute(ref findText, ref missing, ref trueValue, ref missing, ref missing, ref missing, ref trueValue, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            catch (Exception ex)
            {
                DoException(ex);
                return false;
            }
        }

        /// <summary>
        /// Turns on both recording and display of revisions for the active document; failures go to
        /// OnException.
        /// </summary>
        public void SetTrackRevisions()
        {
            try
            {
                this._activeDocument.TrackRevisions = true;
                this._activeDocument.ShowRevisions = true;
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        public void CancelTrackRevisions()
        {
            try
            {
                this._activeDocument.TrackRevisions = false;
                this._activeDocument.ShowRevisions = false;
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        public static bool GotoNextHeading(Selection selction)
        {
            return GotoNextHeading(selction, 1);
        }

        /// <summary>
        /// Returns true only when the GoTo moved the selection forward. If no later heading exists,
        /// the selection stays and the result is false.
        /// </summary>
        public static bool GotoNextHeading(Selection selection, int count)
        {
            object what = WdGoToItem.wdGoToHeading;
            object which = WdGoToDirection.wdGoToNext;
            object countObj = count;
            object name = null;
            // Selection.Range returns a separate range object, so its Start keeps the old position
            // after the GoTo.
            Range before = selection.Range;
            selection.GoTo(ref what, ref which, ref countObj, ref name);
            return before.Start < selection.Document.ActiveWindow.Selection.Range.Start;
        }

        public static bool GotoNextHeading(Document document, int count)
        {
            object what = WdGoToItem.wdGoToHeading;
            object which = WdGoToDirection.wdGoToNext;
            object countObj = count;
            object name = null;
            Range before = document.ActiveWindow.Selection.Range;
            document.ActiveWindow.Selection.GoTo(ref what, ref which, ref countObj, ref name);
            return before.Start < document.ActiveWindow.Selection.Range.Start;
        }

        public static bool GotoNextHeading(Document document)
        {
            return GotoNextHeading(document, 1);
        }

        /// <summary>
        /// Jumps to the first heading and always returns true, whether or not one exists.
        /// </summary>
        public static bool GotoFirstHeading(Selection selction)
        {
            object what = WdGoToItem.wdGoToHeading;
            object which = WdGoToDirection.wdGoToFirst;
            object count = null;
            object name = null;
            selction.GoTo(ref what, ref which, ref count, ref name);
            return true;
        }

        /// <summary>
        /// Collapses the selection at the start of the story without extending it.
        /// </summary>
        public void MoveToDocumentHome()
        {
            object unit = WdUnits.wdStory;
            object extend = WdMovementType.wdMove;
            this.Selection.HomeKey(ref unit, ref extend);
        }

        public static void MoveToDocumentHome(Document document)
        {
            object unit = WdUnits.wdStory;
            object extend = WdMovementType.wdMove;
            document.ActiveWindow.Selection.HomeKey(ref unit, ref extend);
        }

        /// <summary>
        /// Collapses the selection at the end of the story without extending it.
        /// </summary>
        public void MoveToDocumentEnd()
        {
            object unit = WdUnits.wdStory;
            object extend = WdMovementType.wdMove;
            this.Selection.EndKey(ref unit, ref extend);
        }

        public static void MoveToDocumentEnd(Document document)
        {
            object unit = WdUnits.wdStory;
            object extend = WdMovementType.wdMove;
            document.ActiveWindow.Selection.EndKey(ref unit, ref extend);
        }

        public void SetDocumentToPrintView()
        {
            SetDocumentToPrintView(this.ActiveWindow);
        }

        /// <summary>
        /// An unsplit window switches its active pane to print layout, while a split window
        /// switches at window level. A null window only writes a log line.
        /// </summary>
        public static void SetDocumentToPrintView(Window activeWindow)
        {
            if (activeWindow != null)
            {
                if (activeWindow.View.SplitSpecial == WdSpecialPane.wdPaneNone)
                    activeWindow.ActivePane.View.Type = WdViewType.wdPrintView;
                else
                    activeWindow.View.Type = WdViewType.wdPrintView;
            }
            else
            {
                LogHelper.WriteLog("文档的活动窗口为空！");
            }
        }

        /// <summary>
        /// Leaves header or footer editing by returning the pane to the main document, writing
        /// SeekView only when it differs.
        /// </summary>
        public static void SetDocumentToMainDocument(Window activeWindow)
        {
            if (activeWindow.ActivePane.View.SeekView != WdSeekView.wdSeekMainDocument)
                activeWindow.ActivePane.View.SeekView = WdSeekView.wdSeekMainDocument;
        }

        public void CloseDocumentMap()
        {
            this._activeDocument.ActiveWindow.DocumentMap = false;
        }

        /// <summary>
        /// Inclusive check on the first selected paragraph's outline level; with 1 to 3, Heading 2
        /// passes and body text, level 10, fails.
        /// </summary>
        public bool SelectionHasOutlineLevel(Selection selection, int fromHeading, int toHeading)
        {
            int level = (int)selection.Paragraphs.First.OutlineLevel;
            return level >= fromHeading && level <= toHeading;
        }

        /// <summary>
        /// True when the first selected paragraph's text is null or empty.
        /// </summary>
        public static bool SelectionParagraphIsNull(Selection selection)
        {
            return string.IsNullOrEmpty(selection.Paragraphs.First.Range.Text);
        }

        /// <summary>
        /// Starts a separate Word application instance through COM, independent of the one in the
        /// framer control.
        /// </summary>
        public Microsoft.Office.Interop.Word.Application NewWordApplication()
        {
            return new Microsoft.Office.Interop.Word.ApplicationClass();
        }

        /// <summary>
        /// Adds a blank document based on the Normal template, visible or hidden as asked.
        /// </summary>
        public static Document NewBlankDocument(Microsoft.Office.Interop.Word.Application application, bool visible)
        {
            object template = "Normal.dot";
            object newTemplate = false;
            object documentType = WdDocumentType.wdNewBlankDocument;
            object visibleObj = visible;
            return application.Documents.Add(ref template, ref newTemplate, ref documentType, ref visibleObj);
        }

        public Document NewBlankDocument(Microsoft.Office.Interop.Word.Application application)
        {
            return NewBlankDocument(application, true);
        }

        public Document NewBlankDocument()
        {
            return this.NewBlankDocument(this.Application);
        }

        public bool SelectionStyleIsHeading()
        {
            return IsHeadingStyle(this.Selection);
        }

        /// <summary>
        /// These overloads cast the Style and compare its local name against GetHeadingNames.
        /// </summary>
        public static bool IsHeadingStyle(Paragraph paragraph)
        {
            Style style = (Style)paragraph.Style;
            return StyleIsHeadingStyle(style);
        }

        public static bool IsHeadingStyle(Selection selection)
        {
            Style style = (Style)selection.Style;
            return StyleIsHeadingStyle(style);
        }

        /// <summary>
        /// A null document gives false.
        /// </summary>
        public static bool IsHeadingStyle(Document document)
        {
            if (document != null)
                return IsHeadingStyle(document.ActiveWindow.Selection);
            return false;
        }

        /// <summary>
        /// Jumps to the first heading, then reports whether the selection now has a heading style;
        /// a null document skips the jump and gives false.
        /// </summary>
        public static bool GotoFirstHeading(Document document)
        {
            object what = WdGoToItem.wdGoToHeading;
            object which = WdGoToDirection.wdGoToFirst;
            object count = null;
            object name = null;
            if (document != null)
                document.ActiveWindow.Selection.GoTo(ref what, ref which, ref count, ref name);
            return IsHeadingStyle(document);
        }

        /// <summary>
        /// Collection indices are 1-based, so this is the first paragraph of the selection.
        /// </summary>
        public static Paragraph GetSelectionFirstParagraph(Document document)
        {
            return document.ActiveWindow.Selection.Paragraphs[1];
        }

        /// <summary>
        /// Matches the style's local name exactly, case-sensitively, against the heading names from
        /// the application's active document, which is not necessarily the document the style came
        /// from.
        /// </summary>
        public static bool StyleIsHeadingStyle(Style style)
        {
            List<string> headingNames = GetHeadingNames(style.Application.ActiveDocument);
            return headingNames.IndexOf(style.NameLocal) > -1;
        }

        public static Style GetParagraphStyle(Paragraph paragraph)
        {
            return (Style)paragraph.Style;
        }

        public static Style GetParagraphStyle(Document document)
        {
            return (Style)document.ActiveWindow.Selection.Paragraphs[1].Style;
        }

        public Selection GetDocumentSelection(Document document)
        {
            return document.Application.Selection;
        }

        /// <summary>
        /// Inserts a table at the selection with Word 9 table behaviour and fixed column widths.
        /// </summary>
        public static Table AddTable(Document document, int rowCount, int colCount)
        {
            Range range = document.Application.Selection.Range;
            object tableBehavior = WdDefaultTableBehavior.wdWord9TableBehavior;
            object autoFitBehavior = WdAutoFitBehavior.wdAutoFitFixed;
            return document.Tables.Add(range, rowCount, colCount, ref tableBehavior, ref autoFitBehavior);
        }

        /// <summary>
        /// Selects the whole story and deletes it, then removes every bookmark in the document.
        /// </summary>
        public static void ClearDocument(Document document)
        {
            document.ActiveWindow.Selection.WholeStory();
            object unit = WdUnits.wdCharacter;
            object count = 1;
            document.ActiveWindow.Selection.Delete(ref unit, ref count);
            DelBookmarks(document);
        }

        public void ClearDocument()
        {
            ClearDocument(this.ActiveDocument);
        }

        /// <summary>
        /// Applies one list-level layout: the number sits at 0 cm, left aligned, and the text and
        /// tab stop sit at 0.74 cm. Centimetres are converted to points through Word. Numbering
        /// starts at 1 with ResetOnHigher set to 0.
        /// </summary>
        private static void SetListLevelProperty(Document document, ListLevel listLevel, string numberFormat, WdListNumberStyle listNumberStyle)
        {
            listLevel.NumberFormat = numberFormat;
            listLevel.TrailingCharacter = WdTrailingCharacter.wdTrailingTab;
            listLevel.NumberStyle = listNumberStyle;
            listLevel.NumberPosition = document.Application.CentimetersToPoints(0f);
            listLevel.Alignment = WdListLevelAlignment.wdListLevelAlignLeft;
            listLevel.TextPosition = document.Application.CentimetersToPoints(0.74f);
            listLevel.TabPosition = document.Application.CentimetersToPoints(0.74f);
            listLevel.ResetOnHigher = 0;
            listLevel.StartAt = 1;
            listLevel.Font.Name = "";
            listLevel.LinkedStyle = "";
        }

        public static void TypeParagraphsToDoc(Document document, int paraCount)
        {
            TypeParagraphsToDoc(document, paraCount, false);
        }

        /// <summary>
        /// Types paraCount paragraph marks at the selection, clearing formatting after each when
        /// asked; a count of zero or less types nothing.
        /// </summary>
        public static void TypeParagraphsToDoc(Document document, int paraCount, bool clearFormat)
        {
            for (int i = 0; i < paraCount; i++)
            {
                document.ActiveWindow.Selection.TypeParagraph();
                if (clearFormat) document.ActiveWindow.Selection.ClearFormatting();
            }
        }

        /// <summary>
        /// Moves the caret by count characters without extending the selection.
        /// </summary>
        public static void MoveLeftDocPos(Document document, int count)
        {
            object unit = WdUnits.wdCharacter;
            object countObj = count;
            object extend = Type.Missing;
            document.ActiveWindow.Selection.MoveLeft(ref unit, ref countObj, ref extend);
        }

        public static void MoveRightDocPos(Document document, int count)
        {
            object unit = WdUnits.wdCharacter;
            object countObj = count;
            object extend = Type.Missing;
            document.ActiveWindow.Selection.MoveRight(ref unit, ref countObj, ref extend);
        }

        /// <summary>
        /// Deletes one character forward from a collapsed selection, or the selected text when the
        /// selection is not collapsed.
        /// </summary>
        public static void DelDocCurrPosChar(Document document)
        {
            object unit = WdUnits.wdCharacter;
            object count = 1;
            document.ActiveWindow.Selection.Delete(ref unit, ref count);
        }

        /// <summary>
        /// Types a paragraph mark, steps left and then right, which leaves the caret just after the
        /// new mark, and then deletes one character forward from there.
        /// </summary>
        public static void ShakeDocument(Document document)
        {
            TypeParagraphsToDoc(document, 1);
            MoveLeftDocPos(document, 1);
            MoveRightDocPos(document, 1);
            DelDocCurrPosChar(document);
        }

        /// <summary>
        /// Quits Word, discarding unsaved changes in every open document.
        /// </summary>
        public static void QuitApplicationNotSave(_Application application)
        {
            object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
            object originalFormat = WdOriginalFormat.wdWordDocument;
            object routeDocument = false;
            application.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
        }

        public static void QuitApplication(_Application application, WdSaveOptions saveOptions)
        {
            object saveChanges = saveOptions;
            object originalFormat = WdOriginalFormat.wdWordDocument;
            object routeDocument = false;
            application.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
        }

        /// <summary>
        /// Quits without saving, releases the COM object, sets the caller's variable to null
        /// through ref, and forces a collection; a null reference does nothing.
        /// </summary>
        public static void DisposeWordApp(ref Microsoft.Office.Interop.Word.ApplicationClass app)
        {
            object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
            object originalFormat = WdOriginalFormat.wdWordDocument;
            object routeDocument = false;
            if (app != null)
            {
                app.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                app = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Closes the document, discarding unsaved changes.
        /// </summary>
        public static void CloseDocument(_Document document)
        {
            object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
            object originalFormat = WdOriginalFormat.wdWordDocument;
            object routeDocument = false;
            document.Close(ref saveChanges, ref originalFormat, ref routeDocument);
        }

        public static void SetDocumenSelectionHeadingStyle(Document document, WdBuiltinStyle headingStyle)
        {
            SetDocumenSelectionStyle(document, headingStyle);
        }

        /// <summary>
        /// Maps 1 to 9 onto Heading 1 to Heading 9. Any other level asserts only in debug builds
        /// and otherwise returns Normal, so 0 gives wdStyleNormal.
        /// </summary>
        public static WdBuiltinStyle HeadingLevelToHeadingStyle(int headingLevel)
        {
            System.Diagnostics.Debug.Assert(headingLevel >= 1 && headingLevel <= 9, "标题级别超出范围！");
            switch (headingLevel)
            {
                case 1:
                    return WdBuiltinStyle.wdStyleHeading1;
                case 2:
                    return WdBuiltinStyle.wdStyleHeading2;
                case 3:
                    return WdBuiltinStyle.wdStyleHeading3;
                case 4:
                    return WdBuiltinStyle.wdStyleHeading4;
                case 5:
                    return WdBuiltinStyle.wdStyleHeading5;
                case 6:
                    return WdBuiltinStyle.wdStyleHeading6;
                case 7:
                    return WdBuiltinStyle.wdStyleHeading7;
                case 8:
                    return WdBuiltinStyle.wdStyleHeading8;
                case 9:
                    return WdBuiltinStyle.wdStyleHeading9;
                default:
                    return WdBuiltinStyle.wdStyleNormal;
            }
        }

        /// <summary>
        /// Static form of InsertDocFile for any document's selection, with the same arguments and
        /// silent failure.
        /// </summary>
        public static void InsertDocFile(Document document, string filename)
        {
            try
            {
                object range = "";
                object confirmConversions = false;
                object link = false;
                object attachment = false;
                document.ActiveWindow.Selection.InsertFile(filename, ref range, ref confirmConversions, ref link, ref attachment);
            }
            catch
            {
            }
        }

        /// <summary>
        /// SaveAs with an explicit format and AddToRecentFiles true; errors appear in a message
        /// box.
        /// </summary>
        public static void SaveAs(Document document, string docPath, WdSaveFormat docSaveFormat)
        {
            object path = docPath;
            object trueValue = true;
            object falseValue = false;
            object empty = "";
            object format = docSaveFormat;
            try
            {
                document.SaveAs(ref path, ref format, ref falseValue, ref empty, ref trueValue, ref empty, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref MissType, ref MissType, ref trueValue, ref MissType, ref MissType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A null document counts as unprotected.
        /// </summary>
        public static bool HasProtected(Document document)
        {
            if (document != null)
            {
                return document.ProtectionType != WdProtectionType.wdNoProtection;
            }
            return false;
        }

        /// <summary>
        /// Unprotects the control's cached active document with the given password.
        /// </summary>
        public void UnprotectCurrDocument(Document document, string password)
        {
            UnprotectDocument(this._activeDocument, password);
        }

        /// <summary>
        /// Unprotects only when the document is protected; a wrong password or other error is
        /// swallowed, and the null check is a debug-only assertion.
        /// </summary>
        public static void UnprotectDocument(Document document, string password)
        {
            try
            {
                System.Diagnostics.Debug.Assert(document != null, "参数 'document' 不能为空!");
                if (HasProtected(document))
                {
                    object pwd = password;
                    document.Unprotect(ref pwd);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delegates with the final flag set to true.
        /// </summary>
        public static void AddHeadingToDoc(Document document, string headingName, WdBuiltinStyle headingStyle)
        {
            AddHeadingToDoc(document, headingName, headingStyle, true);
        }

        /// <summary>
        /// SaveAs with FileFormat missing and AddToRecentFiles false; errors appear in a message
        /// box.
        /// </summary>
        public static void SaveAs(Document document, string docPath)
        {
            object path = docPath;
            object trueValue = true;
            object falseValue = false;
            try
            {
                document.SaveAs(ref path, ref MissType, ref falseValue, ref MissType, ref falseValue, ref MissType, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref MissType, ref MissType, ref trueValue, ref MissType, ref MissType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses Word's SaveAs2000 with AddToRecentFiles true; errors appear in a message box.
        /// </summary>
        public static void SaveAs2000(Document document, string docPath)
        {
            object path = docPath;
            object trueValue = true;
            object falseValue = false;
            object empty = "";
            try
            {
                document.SaveAs2000(ref path, ref MissType, ref falseValue, ref empty, ref trueValue, ref empty, ref falseValue, ref falseValue, ref falseValue, ref falseValue, ref falseValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Bookmarks the whole first paragraph of the selection, paragraph mark included; a
        /// selection with no paragraphs adds nothing.
        /// </summary>
        public static void AddBookmarkToCurrParagraph(Document document, string bookmarkName)
        {
            if (document.ActiveWindow.Selection.Paragraphs.Count > 0)
            {
                object range = document.ActiveWindow.Selection.Paragraphs[1].Range;
                document.Bookmarks.Add(bookmarkName, ref range);
            }
        }

        public static void AddBookmark(Document document, Range range, string bookmarkName)
        {
            object rangeObj = range;
            document.Bookmarks.Add(bookmarkName, ref rangeObj);
        }

        public static void AddBookmark(Document document, string bookmarkName)
        {
            object range = document.Application.Selection.Range;
            document.Bookmarks.Add(bookmarkName, ref range);
        }

        /// <summary>
        /// Checks the document's first paragraph rather than the caret's: a length of 1 means it
        /// holds only its paragraph mark.
        /// </summary>
        public static bool CurrParagraphIsEmpty(Document document)
        {
            return document.Paragraphs[1].Range.Text.Length == 1;
        }

        /// <summary>
        /// Grants everyone edit permission over the current selection.
        /// </summary>
        public static void AddEditor(Document document)
        {
            object editorType = WdEditorType.wdEditorEveryone;
            document.ActiveWindow.Selection.Editors.Add(ref editorType);
        }

        public static void DelEditor(Document document)
        {
            DelEditors(document.ActiveWindow.Selection.Range);
        }

        /// <summary>
        /// Deleting an editor shifts the rest down, so the loop always deletes item 1, once for
        /// each editor counted at the start.
        /// </summary>
        public static void DelEditors(Range range)
        {
            object index = 1;
            if (range.Editors.Count > 0)
            {
                int count = range.Editors.Count;
                for (int i = 1; i <= count; i++)
                {
                    Editor editor = range.Editors.Item(ref index);
                    editor.Delete();
                }
            }
        }

        /// <summary>
        /// Same removal loop over a range spanning the whole document.
        /// </summary>
        public static void DelDocumentEditors(Document document)
        {
            Range range = GetDocumentRange(document);
            object index = 1;
            if (range.Editors.Count > 0)
            {
                int count = range.Editors.Count;
                for (int i = 1; i <= count; i++)
                {
                    Editor editor = range.Editors.Item(ref index);
                    editor.Delete();
                }
            }
        }

        public static bool SelectionHasEditor(Document document)
        {
            return document.ActiveWindow.Selection.Editors.Count > 0;
        }

        /// <summary>
        /// Range from 0 to the character count, which covers the whole main text.
        /// </summary>
        public static Range GetDocumentRange(Document document)
        {
            object start = 0;
            object end = document.Characters.Count;
            return document.Range(ref start, ref end);
        }

        /// <summary>
        /// start must not exceed end; the check is only an assertion in debug builds.
        /// </summary>
        public static Range GetRange(Document document, int start, int end)
        {
            System.Diagnostics.Debug.Assert(start <= end, "start必须小于end");
            object startObj = start;
            object endObj = end;
            return document.Range(ref startObj, ref endObj);
        }

        public static bool DocumentHasEditor(Document document)
        {
            return GetDocumentRange(document).Editors.Count > 0;
        }

        /// <summary>
        /// A document always keeps its final paragraph mark, so a count of 1 means no other
        /// content.
        /// </summary>
        public static bool DocumentIsEmpty(Document document)
        {
            return document.Characters.Count == 1;
        }

        /// <summary>
        /// Any lookup failure counts as no bookmark.
        /// </summary>
        public static bool hasBookmark(Document document, object bookmarkName)
        {
            try
            {
                return GetBookmark(document, bookmarkName) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Selects a collapsed point at the bookmark's start; an unknown bookmark leaves the
        /// selection unchanged.
        /// </summary>
        public static void GotoBookmark(Document document, object bookmarkName)
        {
            Bookmark bookmark = GetBookmark(document, bookmarkName);
            if (bookmark != null)
            {
                object start = bookmark.Start;
                object end = bookmark.Start;
                document.Range(ref start, ref end).Select();
            }
        }

        /// <summary>
        /// A null document or unknown name does nothing.
        /// </summary>
        public static void DelBookmark(Document doc, string bookmarkName)
        {
            if (doc == null) return;
            Bookmark bookmark = GetBookmark(doc, bookmarkName);
            if (bookmark != null) bookmark.Delete();
        }

        /// <summary>
        /// Removes only the bookmarks overlapping the current selection.
        /// </summary>
        public static void DelSelectionBookmarks(Document document)
        {
            Bookmarks bookmarks = document.ActiveWindow.Selection.Bookmarks;
            DelBookmarks(bookmarks);
        }

        public static void DelBookmarks(Document document)
        {
            Bookmarks bookmarks = document.Bookmarks;
            DelBookmarks(bookmarks);
        }

        /// <summary>
        /// Deletes the range's content, or one character when the range is collapsed.
        /// </summary>
        public static void DelRange(Range range)
        {
            object unit = WdUnits.wdCharacter;
            object count = 1;
            range.Delete(ref unit, ref count);
        }

        public static void DelRange(Document document, object start, object end)
        {
            object unit = WdUnits.wdCharacter;
            object count = 1;
            document.Range(ref start, ref end).Delete(ref unit, ref count);
        }

        /// <summary>
        /// Command bars are found by name, so the call throws if Word has no bar with that name.
        /// </summary>
        public static void SetControlToolboxVisible(Document document, bool visible)
        {
            document.CommandBars["Control Toolbox"].Visible = visible;
        }

        public static void SetWebToolboxVisible(Document document, bool visible)
        {
            document.CommandBars["Web Tools"].Visible = visible;
        }

        /// <summary>
        /// A null document is ignored; COM failures go to OnException.
        /// </summary>
        public static void ShowDocumentMap(Document document)
        {
            if (document == null)
            {
                return;
            }
            try
            {
                document.ActiveWindow.DocumentMap = true;
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        public static void HideDocumentMap(Document document)
        {
            if (document == null)
            {
                return;
            }
            try
            {
                document.ActiveWindow.DocumentMap = false;
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        /// <summary>
        /// Static counterparts of SetTrackRevisions and CancelTrackRevisions, for any document,
        /// with failures reported through OnException.
        /// </summary>
        public static void ShowTrackRevisions(Document document)
        {
            try
            {
                document.TrackRevisions = true;
                document.ShowRevisions = true;
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        public static void CloseTrackRevisions(Document document)
        {
            try
            {
                document.TrackRevisions = false;
                document.ShowRevisions = false;
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        /// <summary>
        /// wdNoProtection unprotects with the password; any other type protects with it. Failures
        /// such as a wrong password go to OnException.
        /// </summary>
        public static void ProtectionDocument(Document document, WdProtectionType protectionType, string password)
        {
            try
            {
                object pwd = password;
                if (protectionType != WdProtectionType.wdNoProtection)
                {
                    document.Protect(protectionType, ref MissType, ref pwd, ref MissType, ref MissType);
                }
                else
                {
                    document.Unprotect(ref pwd);
                }
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        /// <summary>
        /// Same as the overload above, using ProtectDocDefaultPwd, which the wrappers below and
        /// UnProtectionDocument(document) also rely on.
        /// </summary>
        public static void ProtectionDocument(Document document, WdProtectionType protectionType)
        {
            try
            {
                object pwd = ProtectDocDefaultPwd;
                if (protectionType != WdProtectionType.wdNoProtection)
                {
                    document.Protect(protectionType, ref MissType, ref pwd, ref MissType, ref MissType);
                }
                else
                {
                    document.Unprotect(ref pwd);
                }
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        public static void ProtectionDocumentByOnlyRevisions(Document document)
        {
            ProtectionDocument(document, WdProtectionType.wdAllowOnlyRevisions);
        }

        public static void ProtectionDocumentByOnlyComments(Document document)
        {
            ProtectionDocument(document, WdProtectionType.wdAllowOnlyComments);
        }

        public static void ProtectionDocumentByOnlyFormFields(Document document)
        {
            ProtectionDocument(document, WdProtectionType.wdAllowOnlyFormFields);
        }

        public static void ProtectionDocumentByOnlyReading(Document document)
        {
            ProtectionDocument(document, WdProtectionType.wdAllowOnlyReading);
        }

        /// <summary>
        /// Unprotects only a protected document; unlike UnprotectDocument, a wrong password throws
        /// to the caller.
        /// </summary>
        public static void UnProtectionDocument(Document document, string passsword)
        {
            if (HasProtected(document))
            {
                object pwd = passsword;
                document.Unprotect(ref pwd);
            }
        }

        public static void UnProtectionDocument(Document document)
        {
            UnProtectionDocument(document, ProtectDocDefaultPwd);
        }

        /// <summary>
        /// Delegates with the final flag set to false.
        /// </summary>
        public static Range UpdateBookmarkText(Document document, string bookmarkName, string text)
        {
            return UpdateBookmarkText(document, bookmarkName, text, false);
        }

        /// <summary>
        /// Leaves forms design mode only when it is active, since ToggleFormsDesign flips the
        /// state.
        /// </summary>
        public static void SetDocumentToNonFormsDesign(Document document)
        {
            if (document.FormsDesign) document.ToggleFormsDesign();
        }

        public static string FilterSpecialCharacters(string orgStr)
        {
            if (string.IsNullOrEmpty(orgStr))
            {
                return "";
            }
            return orgStr.Replace("\u000B", "").Replace("\r", "").Replace("\u0007", "").Replace("\u0008", "").Replace("\u000C", "").Replace("\n", "").Replace("\t", "").Replace("\u000B", "");
        }

        /// <summary>
        /// Raised from SelMethod on the control's thread after a selection change in the hosted
        /// document.
        /// </summary>
        [Description("Word内容改变时事件")]
        [Category("Word事件")]
        public event SelectionChange OnSelectionChange;

        /// <summary>
        /// Raised from the framer's save event after its cancel flag is set.
        /// </summary>
        [Description("Word内容保存之前的事件")]
        [Category("Word事件")]
        public event BeforeDocumentSaved OnBeforeDocumentSaved;

        /// <summary>
        /// Forwarded unchanged from the framer control.
        /// </summary>
        [Category("Word事件")]
        [Description("Word的激活状态改变时事件")]
        public event _DFramerCtlEvents_OnActivationChangeEventHandler OnActivationChange;

        /// <summary>
        /// Exposes the hosted framer control itself, for calls this class does not wrap.
        /// </summary>
        [Description("Office控件")]
        [Category("Office对象")]
        public AxFramerControl Office
        {
            get
            {
                return this.axFramerControl1;
            }
        }

        [Category("Word对象")]
        [Description("获取Word的Application[只读]")]
        public Microsoft.Office.Interop.Word.Application Application
        {
            get
            {
                return this._application;
            }
        }

        [Category("Word对象")]
        [Description("获取Word的当前激活的文档[只读]")]
        public Document ActiveDocument
        {
            get
            {
                return this._activeDocument;
            }
        }

        [Description("获取Word的当前激活的窗口[只读]")]
        [Category("Word对象")]
        public Window ActiveWindow
        {
            // The document-derived getters below return null while no document is loaded instead
            // of throwing.
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.ActiveWindow;
            }
        }

        [Description("获取Word的Sections[只读]")]
        [Category("Word对象")]
        public Sections Sections
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Sections;
            }
        }

        [Category("Word对象")]
        [Description("获取Word的Paragraphs[只读]")]
        public Paragraphs Paragraphs
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Paragraphs;
            }
        }

        [Category("Word对象")]
        [Description("获取Word的Words[只读]")]
        public Words Words
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Words;
            }
        }

        [Description("获取Word文档选集[只读]")]
        [Category("Word对象")]
        public Selection Selection
        {
            get
            {
                return this._application == null ? null : this._application.Selection;
            }
        }

        [Description("获取Word书签集[只读]")]
        [Category("Word对象")]
        public Bookmarks Bookmarks
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Bookmarks;
            }
        }

        [Description("获取Word模板集[只读]")]
        [Category("Word对象")]
        public Templates Templates
        {
            get
            {
                return this._application == null ? null : this._application.Templates;
            }
        }

        [Description("获取Word域集合[只读]")]
        [Category("Word对象")]
        public Fields Fields
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Fields;
            }
        }

        [Category("Word对象")]
        [Description("获取Word保护类型[只读]")]
        public WdProtectionType ProtectionType
        {
            get
            {
                return this._activeDocument == null ? WdProtectionType.wdNoProtection : this._activeDocument.ProtectionType;
            }
        }

        [Description("获取Word的内容Range[只读]")]
        [Category("Word对象")]
        public Range Content
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Content;
            }
        }

        [Description("获取Word的Email[只读]")]
        [Category("Word对象")]
        public Email Email
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Email;
            }
        }

        [Category("Word对象")]
        [Description("获取Word的InlineShapes[只读]")]
        public InlineShapes InlineShapes
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.InlineShapes;
            }
        }

        [Description("获取Word的Shapes[只读]")]
        [Category("Word对象")]
        public Shapes Shapes
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Shapes;
            }
        }

        [Description("获取Word的Tables[只读]")]
        [Category("Word对象")]
        public Tables Tables
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Tables;
            }
        }

        [Category("Word对象")]
        [Description("获取Word的Windows[只读]")]
        public Windows Windows
        {
            get
            {
                return this._activeDocument == null ? null : this._activeDocument.Windows;
            }
        }

        [Category("Word属性")]
        [Description("获取Word控件的标题")]
        public string Caption
        {
            get
            {
                return this.axFramerControl1.Caption;
            }
            set
            {
                this.axFramerControl1.Caption = value;
            }
        }

        [Description("设置Word的只读状态")]
        [Category("Word属性")]
        public bool ReadOnly
        {
            // False when no document is loaded; otherwise Word's read-only state.
            get
            {
                return this._activeDocument != null && this._activeDocument.ReadOnly;
            }
        }

        [Category("Word属性")]
        [Description("获取Word是否有密码[只读]")]
        public bool HasPassword
        {
            get
            {
                return this._activeDocument != null && this._activeDocument.HasPassword;
            }
        }

        [Description("获取Word光标起始位置")]
        [Category("Word属性")]
        public int SelectionStart
        {
            get
            {
                if (this.Selection == null)
                {
                    return 0;
                }
                return this.Selection.Start;
            }
            set
            {
                if (this.Selection != null)
                {
                    this.Selection.Start = value;
                }
            }
        }

        [Category("Word属性")]
        [Description("获取Word光标的结束位置")]
        public int SelectionEnd
        {
            get
            {
                if (this.Selection == null)
                {
                    return 0;
                }
                return this.Selection.End;
            }
            set
            {
                if (this.Selection != null)
                {
                    this.Selection.End = value;
                }
            }
        }

        [Category("Word属性")]
        [Description("获取Word文档路径[只读]")]
        public string DocPath
        {
            get
            {
                return this._docPath;
            }
        }

        [Category("Word属性")]
        [Description("Word菜单条显示或隐藏")]
        public bool MenuBar
        {
            get
            {
                return this.axFramerControl1.Menubar;
            }
            set
            {
                this.axFramerControl1.Menubar = value;
            }
        }

        [Category("Word属性")]
        [Description("Word标题条显示或隐藏")]
        public bool Titlebar
        {
            get
            {
                return this.axFramerControl1.Titlebar;
            }
            set
            {
                this.axFramerControl1.Titlebar = value;
            }
        }

        [Description("Word工具条显示或隐藏")]
        [Category("Word属性")]
        public bool Toolbars
        {
            get
            {
                return this.axFramerControl1.Toolbars;
            }
            set
            {
                this.axFramerControl1.Toolbars = value;
            }
        }

        /// <summary>
        /// Shared Type.Missing placeholder passed by ref wherever Word's optional parameters are
        /// left to their defaults.
        /// </summary>
        private static object MissType = Type.Missing;

        /// <summary>
        /// Signature of OnBeforeDocumentSaved, carrying the framer's event arguments.
        /// </summary>
        public delegate void BeforeDocumentSaved(object sender, _DFramerCtlEvents_BeforeDocumentSavedEvent e);

        /// <summary>
        /// Signature of the static OnException event.
        /// </summary>
        public delegate void DelegateException(Exception exception);

        public delegate void DelegateHintInformation(string hintInformation);

        /// <summary>
        /// Signature of OnSelectionChange, receiving the changed selection.
        /// </summary>
        public delegate void SelectionChange(Selection sel);
    }
}
