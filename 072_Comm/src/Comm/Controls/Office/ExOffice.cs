/*
 * Hosts an Office document inside a Windows Forms user control through an embedded ActiveX framer.
 * It exposes the loaded Word document and its application object, and for spreadsheets an Excel
 * workbook, to the rest of the program. Open and New fill the shared fields _activeDocument,
 * _application and _docPath, which many instance methods read, so those methods belong after a
 * successful open or create; Close clears the Word fields again. After each Word open or create,
 * the control hooks Word's selection-change event once, relays it to the UI thread as
 * OnSelectionChange, and starts a thread that rebuilds the command list in wCmd. Save runs through
 * a chain of fallbacks and uses _saveFlag to log whether the framer's before-save event fired. The
 * static helpers take a document, range or selection directly and report errors through the static
 * OnException event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Diagnostics;
using Comm.Library;
using System.Threading;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;

namespace Comm.Controls.Office
{
    public partial class ExOffice : UserControl
    {
        /// <summary>
        /// Created in WordInit. Its command list is rebuilt by setAccObjectListExec after each Word
        /// open or create, and ExeMenu uses it.
        /// </summary>
        private WordCommand wCmd;
        /// <summary>
        /// Password used by the ProtectionDocument and UnProtectionDocument overloads that take no
        /// password argument. Protect and Unprotect must use the same value for unprotecting to
        /// succeed.
        /// </summary>
        private const string ProtectDocDefaultPwd = "<default-protection-password>";
        /// <summary>
        /// Name of the one bookmark that SetReturnPositionBookmark places at the selection and
        /// GotoReturnPositionBookmark jumps back to. Setting it again moves the mark, because Word
        /// keeps a single bookmark per name.
        /// </summary>
        private const string ReturnPositionBookmark = "ReturnPositionBookmark_9090";
        /// <summary>
        /// _application and _activeDocument are set together by Open and New and cleared by Close.
        /// While they are unset, the wrapper properties below return null.
        /// </summary>
        private Word.Application _application;
        private Word.Document _activeDocument;
        /// <summary>
        /// Raw ActiveDocument object from the framer. Only Open(string, ref int) sets it, and Close
        /// clears it. Because it is assigned before the Word cast, it stays set even when the
        /// loaded file is not a Word document.
        /// </summary>
        private object _activeObject;
        private object _activeWindowObject;
        /// <summary>
        /// Path given to Open, or the FullName of a document made by New. Save and SaveAs2 write
        /// back to this path.
        /// </summary>
        private string _docPath;
        /// <summary>
        /// Given start and end timestamps around every framer open or create, then asked to save
        /// process info. Dispose is called on it whenever an open or create fails.
        /// </summary>
        private WordProcessObject WordProcessObj = new WordProcessObject();
        private Microsoft.Office.Interop.Excel.Workbook _workBook = null;
        private global::Microsoft.Office.Interop.Excel.Application _eApplication = null;
        /// <summary>
        /// Type.Missing, passed by ref to Word COM methods for each optional argument left at its
        /// default. It is static so the static helpers can share it.
        /// </summary>
        private static object MissType = System.Type.Missing;

        public ExOffice()
        {
            InitializeComponent();
            // WordInit has to run after InitializeComponent because it subscribes to events on
            // axFramerControl1, which the designer code creates.
            WordInit();
            // Each time the framer receives focus, RefreshWps is called.
            axFramerControl1.GotFocus += new EventHandler(axFramerControl1_GotFocus);
        }

        /// <summary>
        /// 文档打开完成
        /// </summary>
        public event EventHandler OnWordOpenCompleted;

        /// <summary>
        /// 静默删除文件
        /// </summary>
        /// <param name="file"></param>
        private static void DeleteFileOfSilent(string file)
        {
            // Failures such as a locked file or denied access are swallowed, so callers get no
            // sign of whether the file was removed.
            try
            {
                File.Delete(file);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 初始化Word控件事件
        /// </summary>
        public void WordInit()
        {
            // The constructor already calls this. Each further call creates a new WordCommand and
            // subscribes the three framer handlers again, and each handler then runs once per
            // subscription.
            wCmd = new WordCommand();
            axFramerControl1.BeforeDocumentSaved += new AxDSOFramer._DFramerCtlEvents_BeforeDocumentSavedEventHandler(axFramerControl1_BeforeDocumentSaved);
            axFramerControl1.OnDocumentClosed += new EventHandler(axFramerControl1_OnDocumentClosed);
            axFramerControl1.OnActivationChange += new AxDSOFramer._DFramerCtlEvents_OnActivationChangeEventHandler(axFramerControl1_OnActivationChange);
        }

        /// <summary>
        /// Forwards the framer's activation change unchanged to OnActivationChange subscribers,
        /// with the framer as the sender.
        /// </summary>
        private void axFramerControl1_OnActivationChange(object sender, AxDSOFramer._DFramerCtlEvents_OnActivationChangeEvent e)
        {
            if (OnActivationChange != null)
            {
                OnActivationChange(sender, e);
            }
        }

        private void axFramerControl1_OnDocumentClosed(object sender, EventArgs e)
        {
        }

        #region Events

        /// <summary>
        /// 选择范围改变时发生
        /// </summary>
        /// <param name="sel"></param>
        public delegate void SelectionChange(Word.Selection sel);//当选取改变時激發事件
        /// <summary>
        /// 选择范围改变时发生
        /// </summary>
        [Category("Word事件"), Description("Word内容改变时事件")]
        public event SelectionChange OnSelectionChange = null;

 

        /// <summary>
        /// 文档保存之前发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void BeforeDocumentSaved(object sender, AxDSOFramer._DFramerCtlEvents_BeforeDocumentSavedEvent e);
        /// <summary>
        /// 文档保存之前发生
        /// </summary>
        [Category("Word事件"), Description("Word内容保存之前的事件")]
        public event BeforeDocumentSaved OnBeforeDocumentSaved = null;

        /// <summary>
        /// 激活状态改变
        /// </summary>
        [Category("Word事件"), Description("Word的激活状态改变时事件")]
        public event AxDSOFramer._DFramerCtlEvents_OnActivationChangeEventHandler OnActivationChange = null;

     
        /// <summary>
        /// 异常
        /// </summary>
        /// <param name="exception"></param>
        public delegate void DelegateException(Exception exception);
        /// <summary>
        /// 异常
        /// </summary>
        public static event DelegateException OnException = null;

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="hintInformation"></param>
        public delegate void DelegateHintInformation(string hintInformation);
        /// <summary>
        /// 提示信息
        /// </summary>
        public event DelegateHintInformation OnHintInformation = null;

        /// <summary>
        /// 执行异常操作
        /// </summary>
        /// <param name="exception"></param>
        protected static void DoException(Exception exception)
        {
            // OnException is static, so every ExOffice instance and all static helpers report to
            // the same subscribers. With no subscriber attached, the exception is dropped.
            if (OnException != null)
                OnException(exception);
        }

        /// <summary>
        /// 执行提示信息
        /// </summary>
        /// <param name="hintInformation"></param>
        protected void DoHintInformation(string hintInformation)
        {
            // With no subscriber, the hint text is dropped.
            if (OnHintInformation != null)
                OnHintInformation(hintInformation);
        }

        #region 利用反射  操作自定义文档属性

        /// <summary>
        /// 判断自定义文档属性中是否存在一个属性
        /// </summary>
        /// <param name="name">属性名，不区分大小写</param>
        /// <returns></returns>
        public static bool HasCustomDocumentProperty(Word.Document doc, String name)
        {
            // CustomDocumentProperties is reached late-bound through reflection because the
            // interop exposes it as a plain object. The name is lowercased to match how
            // AddCustomDocumentProperty stores names.
            object obj = doc.CustomDocumentProperties;
            name = name.ToLower(); // 不区分大小写
            Type type = obj.GetType();
            Object res;
            Object[] parameters = new Object[] { name };
            try
            {
                // A missing name makes the Item getter throw, and the catch turns that into false,
                // so false means the property is absent or the lookup failed. Example: after
                // adding "Owner", HasCustomDocumentProperty(doc, "OWNER") looks up "owner" and
                // returns true.
                res = type.InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null,
                                    obj,
                                    parameters);
                return res != null;
            }
            catch
            {
                return false;
            }
        }

        public static void AddCustomDocumentProperty(Word.Document doc, String name, String value)
        {
            // An existing property is left untouched, so a second call with a different value
            // keeps the first value.
            if (HasCustomDocumentProperty(doc, name))
                return;
            object obj = doc.CustomDocumentProperties;
            name = name.ToLower(); // 不区分大小写
            Type type = obj.GetType();
            Object[] parameters = new Object[4];

            // 依次为：属性名、绑定到内容控件的属性、属性类型、属性值
            parameters[0] = name;
            // Add takes, in order: the name, whether the property is linked to content (false
            // here), the property type (string) and the value. Every value is therefore stored as
            // text.
            parameters[1] = false;
            parameters[2] = Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString;
            parameters[3] = value;
            // 调用方法（返回引用，因此有赋值符号）
            type.InvokeMember("Add",
                BindingFlags.InvokeMethod,
                null,
                obj,
                parameters);
        }

        public static void UpdateFileds(Word.Document doc, bool hasHeaderFooter)
        {
            // Any failure silently stops the remaining updates. Fields updated before the failure
            // keep their new values.
            try
            {
                // Body fields are updated first. Header and footer fields live in separate stories
                // that doc.Fields does not reach, so each section's first-page, primary and
                // even-page headers and footers are updated one by one.
                doc.Fields.Update();
                if (hasHeaderFooter)
                {
                    foreach (Word.Section sec in doc.Sections)
                    {
                        sec.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range.Fields.Update();
                        sec.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Fields.Update();
                        sec.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range.Fields.Update();
                        sec.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range.Fields.Update();
                        sec.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Fields.Update();
                        sec.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range.Fields.Update();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 添加自定义文档属性
        /// </summary>
        /// <param name="AName">属性名，不区分大小写</param>
        /// <param name="AValue">属性值</param>
        public void AddCustomDocumentProperty(String AName, String AValue)
        {
            // Same logic as the static overloads, but against _activeDocument, which must already
            // be set by Open or New.
            if (HasCustomDocumentProperty(AName))
                return;
            object obj = _activeDocument.CustomDocumentProperties;
            AName = AName.ToLower(); // 不区分大小写
            Type type = obj.GetType();
            Object[] parameters = new Object[4];

            // 依次为：属性名、绑定到内容控件的属性、属性类型、属性值
            parameters[0] = AName;
            parameters[1] = false;
            parameters[2] = Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString;
            parameters[3] = AValue;
            // 调用方法（返回引用，因此有赋值符号）
            type.InvokeMember("Add",
                BindingFlags.InvokeMethod,
                null,
                obj,
                parameters);
        }

        /// <summary>
        /// 判断自定义文档属性中是否存在一个属性
        /// </summary>
        /// <param name="AName">属性名，不区分大小写</param>
        /// <returns></returns>
        public bool HasCustomDocumentProperty(String AName)
        {
            // Same late-bound Item lookup as the static overload, applied to the active document.
            object obj = _activeDocument.CustomDocumentProperties;
            AName = AName.ToLower(); // 不区分大小写
            Type type = obj.GetType();
            Object res;
            Object[] parameters = new Object[] { AName };
            // 调用方法（返回引用，因此有赋值符号）
            try
            {
                res = type.InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null,
                                    obj,
                                    parameters);
                return res != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除自定义属性中的一个属性
        /// </summary>
        /// <param name="AName">属性名，不区分大小写</param>
        public static void RemoveCustomDocumentProperty(Word.Document doc, String AName)
        {
            object obj = doc.CustomDocumentProperties;
            AName = AName.ToLower(); // 不区分大小写
            Type type = obj.GetType();
            Object res;
            Type type2;
            Object[] parameters = new Object[] { AName };
            try
            {
                res = type.InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null,
                                    obj,
                                    parameters);

                // The property object returned by Item is also late-bound, so Delete is invoked on
                // it by reflection. A missing name throws inside Item and is swallowed, so
                // removing an absent property does nothing.
                if (res != null)
                {
                    type2 = res.GetType();
                    type2.InvokeMember("Delete",
                                    BindingFlags.InvokeMethod,
                                    null,
                                    res,
                                    new Object[0]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 删除自定义属性中的一个属性
        /// </summary>
        /// <param name="AName">属性名，不区分大小写</param>
        public void RemoveCustomDocumentProperty(String AName)
        {
            // Delegates to the static overload with the active document.
            RemoveCustomDocumentProperty(_activeDocument, AName);
        }
        #endregion
        #endregion

        #region 文档
        /// <summary>
        /// 开始更新Word文档
        /// </summary>
        public void BeginUpdate(bool invokeRequired, Word.Application application)
        {
            // Turns off Word's screen redraw. Pair each call with EndUpdate, or the embedded
            // document stops repainting. A null application makes the call do nothing.
            if (application != null)
            {
                // When invokeRequired is true, the assignment runs synchronously on the thread
                // that owns this control, through Invoke.
                if (invokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => 
                    {
                        application.ScreenUpdating = false;
                    }));
                }
                else
                {
                    application.ScreenUpdating = false;
                }
            }
        }
        /// <summary>
        /// 开始更新Word文档
        /// </summary>
        public void BeginUpdate()
        {
            // The parameterless overloads read InvokeRequired and the current Application at the
            // moment of the call.
            BeginUpdate(this.InvokeRequired, Application);
        }
        /// <summary>
        /// 结束更新Word文档
        /// </summary>
        public void EndUpdate(bool invokeRequired, Word.Application application)
        {
            // Restores screen redraw, with the same null and threading rules as BeginUpdate.
            if (application != null)
            {
                if (invokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        application.ScreenUpdating = true;
                    }));
                }
                else
                {
                    application.ScreenUpdating = true;
                }
            }
        }
        /// <summary>
        /// 结束更新Word文档
        /// </summary>
        public void EndUpdate()
        {
            EndUpdate(this.InvokeRequired, Application);
        }
        #endregion
        
        #region 书签

        /// <summary>
        /// 返回书签
        /// </summary>
        public void SetReturnPositionBookmark()
        {
            SetReturnPositionBookmark(ActiveDocument);
        }
        /// <summary>
        /// 返回书签
        /// </summary>
        public static void SetReturnPositionBookmark(Word.Document doc)
        {
            // The bookmark wraps the application's current selection, not a range taken from doc,
            // so the caret must already be in doc.
            doc.Application.Selection.Bookmarks.Add(ReturnPositionBookmark);
        }

        /// <summary>
        /// 返回到书签
        /// </summary>
        public void GotoReturnPositionBookmark()
        {
            GotoReturnPositionBookmark(ActiveDocument);
        }
        /// <summary>
        /// 返回到书签
        /// </summary>
        public static void GotoReturnPositionBookmark(Word.Document doc)
        {
            // If the bookmark was never set, the caret does not move. GotoBookmark reports false
            // in that case, and this method discards the result.
            GotoBookmark(doc, ReturnPositionBookmark);
        }

        #endregion

        /// <summary>
        /// 文档保存之前，记录保存状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axFramerControl1_BeforeDocumentSaved(object sender, AxDSOFramer._DFramerCtlEvents_BeforeDocumentSavedEvent e)
        {
            // _saveFlag is null outside Save, so null here means the save came from Word's own UI.
            // Inside Save the flag was set to false; flipping it to true tells Save that this
            // event fired.
            if (!_saveFlag.HasValue)
            {
                LogHelper.WriteLog("调用了Word自身的保存，点击了Word的保存按钮，或按了Ctrl+S");
            }
            else
            {
                _saveFlag = true;
            }
            // Subscribers are notified in both cases, after the flag has been updated.
            if (OnBeforeDocumentSaved != null)
            {
                OnBeforeDocumentSaved(sender, e);
            }
        }

        #region 页面设置

        /// <summary>
        /// 设置文档保护
        /// </summary>
        /// <param name="protectionType"></param>
        public void Protection_Set(Word.WdProtectionType protectionType)
        {
            // Any protection type other than none is applied with a fixed password. wdNoProtection
            // leaves the document as it is.
            if(protectionType == Word.WdProtectionType.wdNoProtection)
            {
            }
            else
                Protection_Set(protectionType, "<protection-password>");
        }

        public void ExeMenu(XmlNode node)
        {
            // Hands the XML node to the WordCommand created in WordInit. setAccObjectListExec
            // rebuilds its list after each Word open or create.
            wCmd.exeAcc(node);
        }
        /// <summary>
        /// 设置文档保护
        /// </summary>
        /// <param name="protectionType"></param>
        public void Protection_Set(Word.WdProtectionType protectionType, string password)
        {
            try
            {
                // With no document open, the call returns without doing anything. Any COM error,
                // such as a wrong password on Unprotect, is swallowed, so callers cannot tell
                // whether protection changed.
                if (_activeDocument == null)
                {
                    return;
                }
                 
                object objPassword = password;
                 
                // The read-only branch and the final else make the same Protect call. Only
                // wdNoProtection is handled differently: it calls Unprotect with the same
                // password.
                if(protectionType == Word.WdProtectionType.wdAllowOnlyReading)
                {
                    _activeDocument.Protect(Word.WdProtectionType.wdAllowOnlyReading, ref MissType, ref objPassword, ref MissType, ref MissType);
                }
                else if(protectionType == Word.WdProtectionType.wdNoProtection)
                {
                    _activeDocument.Unprotect(ref objPassword);
                }
                else
                {
                    _activeDocument.Protect(protectionType, ref MissType, ref objPassword, ref MissType, ref MissType);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 打开文件对话框
        /// </summary>
        public void Open()
        {
            // Cancelling the dialog does nothing. Failures while opening the chosen file are
            // swallowed.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Open(openFileDialog1.FileName);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 根据文档路径打开
        /// </summary>
        /// <param name="docPath"></param>
        public bool Open(string docPath)
        {            
            // The extension check is case-insensitive, so "A.DOTX" is rejected too. Other template
            // extensions are not blocked here.
            if(Path.GetExtension(docPath).ToLower().Equals(".dotx"))
            {
                MessageBox.Show("此控件不能打开“.dotx”文件！");
                return false;
            }
            // count tracks attempts across the recursive retries in the private overload. Starting
            // at 0 allows at most three attempts.
            int count = 0;
            try
            {
                
                return Open(docPath, ref count);
            }
            catch (Exception)
            {
                // Reached only if the retry chain itself throws. The timing object is disposed and
                // false is returned.
                WordProcessObj.Dispose();
                return false;
            }
        }
        private bool Open(string docPath, ref int count)
        {
          
            try
            {
                // Incremented before each attempt: the first call makes it 1, and the retries make
                // it 2 and 3. After a third failure, count is 3, the count <= 2 check fails, and
                // false is returned.
                count++;
                // The control is disabled while the framer loads the file. Both the success path
                // and the failure path enable it again.
                this.Enabled = false;
                WordProcessObj.TimeStart = DateTime.Now;
                axFramerControl1.Open(docPath);
                WordProcessObj.TimeEnd = DateTime.Now;
                WordProcessObj.WordProcessInfoSave();
                // _activeObject is taken before the Word cast, so it is still available when the
                // loaded file is not a Word document.
                _activeObject = axFramerControl1.ActiveDocument;
                _docPath = docPath;
                try
                {
                    // If the active document is not a Word document, the cast throws. The error is
                    // logged and the open still counts as successful, leaving _activeDocument and
                    // _application with whatever they held before.
                    _activeDocument = (Word.Document)axFramerControl1.ActiveDocument;
                    _application = _activeDocument.Application;

                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e.Message);
                }

                // Selection tracking and the command-list scan start only after _application has
                // been read, because both depend on it.
                WindowSelectionChangeRegister();

                setAccObjectList();
                this.Enabled = true;

                // Raised on the calling thread once the document fields are set, with a new object
                // as the sender.
                if (OnWordOpenCompleted != null)
                {
                    OnWordOpenCompleted(new object(), new EventArgs());
                }
                this.Enabled = true;
                return true;
            }
            catch (Exception)
            {
                // Any failure of the open re-enables the control, disposes the timing object, and
                // retries recursively while count is 2 or less.
                this.Enabled = true;
                try
                {
                    WordProcessObj.Dispose();
                    var res = false;
                    if (count <= 2)
                    {
                        res = Open(docPath, ref count);
                    }
                    return res; 
                }
                catch
                {
                    return false;
                }
            }
        }

        private void setAccObjectList()
        {
            try
            {
                // The scan runs on a new thread that is not marked as background, so Open returns
                // without waiting for it. A failure to start the thread is ignored.
                Thread thread = new Thread(setAccObjectListExec);
                thread.Start();
            }
            catch { }
        }

        private void setAccObjectListExec()
        {
            try
            {
                // Reads one of the Word application's command bars by index and treats it as an
                // accessibility object. The command object then resets its list, walks that
                // object's children and exports the result. Any failure on this thread is
                // swallowed, including a null _application.
                Accessibility.IAccessible obj = (Accessibility.IAccessible)_application.CommandBars[41];
                wCmd.ResetCommandList();
                wCmd.FindAccessibleChild(obj);
                wCmd.ExportData();
            }
            catch { }
        }
        /// <summary>
        /// 根据文档路径打开
        /// </summary>
        /// <param name="docPath"></param>
        /// <param name="readOnly"></param>
        public void Open(string docPath, bool readOnly)
        {
            try
            {
                // Unlike Open(string), this overload makes a single attempt, passes readOnly to
                // the framer, and does not set _activeObject. A failed Word cast is rethrown into
                // the outer catch, so OnWordOpenCompleted is not raised.
                this.Enabled = false;
                WordProcessObj.TimeStart = DateTime.Now;
                axFramerControl1.Open(docPath, readOnly, MissType, MissType, MissType);
                WordProcessObj.TimeEnd = DateTime.Now;
                WordProcessObj.WordProcessInfoSave();
                _docPath = docPath;
                try
                {
                    _activeDocument = axFramerControl1.ActiveDocument as Word.Document;
                    _application = _activeDocument.Application;

                }
                catch (Exception)
                {
                    throw;
                }

                WindowSelectionChangeRegister();
                setAccObjectList();
                this.Enabled = true;

                if (OnWordOpenCompleted != null)
                {
                    OnWordOpenCompleted(new object(), new EventArgs());
                }
            }
            catch (Exception)
            {
                // A failure leaves the control enabled and gives the caller no result and no
                // exception.
                this.Enabled = true;
                WordProcessObj.Dispose();
            }

        }
        /// <summary>
        /// 新文档
        /// </summary>
        public void New()
        {
            try
            {
                // Creates an empty Word document through the framer by ProgID. Its FullName
                // becomes _docPath, which Save later writes to. Failures are swallowed after the
                // timing object is disposed.
                WordProcessObj.TimeStart = DateTime.Now;
                axFramerControl1.CreateNew("Word.Document");
                WordProcessObj.TimeEnd = DateTime.Now;
                WordProcessObj.WordProcessInfoSave();
                _activeDocument = axFramerControl1.ActiveDocument as Word.Document;
                _application = _activeDocument.Application;
                _docPath = _activeDocument.FullName;

                WindowSelectionChangeRegister();
                setAccObjectList();
            }
            catch (Exception)
            {
                WordProcessObj.Dispose();
            }

        }
        /// <summary>
        /// 根据模板新文档
        /// </summary>
        /// <param name="template"></param>
        public void New(string template)
        {
            // Same as New() except that the framer creates from the given ProgID or template, and
            // failures are rethrown after the timing object is disposed.
            try
            {
                WordProcessObj.TimeStart = DateTime.Now;
                axFramerControl1.CreateNew(template);
                WordProcessObj.TimeEnd = DateTime.Now;
                WordProcessObj.WordProcessInfoSave();
                _activeDocument = axFramerControl1.ActiveDocument as Word.Document;
                _application = _activeDocument.Application;
                _docPath = _activeDocument.FullName;

                WindowSelectionChangeRegister();
                setAccObjectList();

            }
            catch (Exception e)
            {
                WordProcessObj.Dispose();               
                throw e;
            }
        }

        public void New(bool isExcel)
        {
            // Creates an Excel sheet in the framer and keeps the workbook and its Excel
            // application in their own fields. The Word fields are not touched, and neither
            // selection tracking nor the command scan is started.
            try
            {
                this.WordProcessObj.TimeStart = DateTime.Now;
                this.axFramerControl1.CreateNew("Excel.Sheet");
                this.WordProcessObj.TimeEnd = DateTime.Now;
                this.WordProcessObj.ExcelProcessInfoSave();

                this._workBook = this.axFramerControl1.ActiveDocument as Microsoft.Office.Interop.Excel.Workbook;
                this._eApplication = this._workBook.Application;
            }
            catch
            {
                this.WordProcessObj.Dispose();
            }
        }

        public void OpenExcel(string filePath)
        {
            // There is no exception handling here: a failure in the framer's Open reaches the
            // caller, and the timing object is not disposed.
            this.WordProcessObj.TimeStart = DateTime.Now;
            this.axFramerControl1.Open(filePath);
            this.WordProcessObj.TimeEnd = DateTime.Now;
            this.WordProcessObj.ExcelProcessInfoSave();

            this._workBook = this.axFramerControl1.ActiveDocument as Microsoft.Office.Interop.Excel.Workbook;
            this._eApplication = this._workBook.Application;
        }

        private void Application_DocumentOpen(Word.Document Doc)
        {
        }

        /// <summary>
        /// 注册Word的选区改变事件（先移除再添加，同一个Word程序只注册一次）
        /// </summary>
        private void WindowSelectionChangeRegister()
        {
            // Removing the handler before adding it keeps at most one subscription on an
            // application. Reopening documents in the same Word instance therefore does not raise
            // OnSelectionChange several times per change.
            if (_application == null)
                return;
            _application.WindowSelectionChange -= _application_WindowSelectionChange;
            _application.WindowSelectionChange += _application_WindowSelectionChange;
        }

        /// <summary>
        /// 光标的位置一有变动触发该事件
        /// </summary>
        /// <param name="Sel"></param>
        private void _application_WindowSelectionChange(Word.Selection Sel)
        {
            try
            {
                // RefreshWps runs at most once per five-second window; the timestamp moves only
                // when more than five seconds have passed. Example: with the control created at 0
                // s, changes at 3 s, 6 s, 9 s and 12 s refresh only at 6 s and 12 s.
                if ((DateTime.Now - _lastRefreshTime).TotalSeconds > 5)
                {
                    RefreshWps();
                    _lastRefreshTime = DateTime.Now;
                }

                if (Sel == null)
                {
                    return;
                }

                // SelMethod is queued onto the UI thread with BeginInvoke, so OnSelectionChange
                // subscribers run there after this handler returns. An ArgumentException from
                // queueing is swallowed.
                this.BeginInvoke(new System.Action<Word.Selection>(SelMethod), new object[] { Sel });
            }
            catch (ArgumentException)
            {

            }
            finally
            {

            }
        }

        /// <summary>
        /// Starts at construction time, so the first selection-driven refresh needs more than five
        /// seconds to have passed since the control was created.
        /// </summary>
        private DateTime _lastRefreshTime = DateTime.Now;

        /// <summary>
        /// 内容范围改变
        /// </summary>
        /// <param name="sel"></param>
        public virtual void SelMethod(Word.Selection sel)
        {
            // Virtual so a derived control can react to selection changes itself. Calling the base
            // method keeps OnSelectionChange firing.
            if (sel == null)
                return;
            
            if (OnSelectionChange != null)
            {
                OnSelectionChange(sel);
            }
            
        }

        private void axFramerControl1_GotFocus(object sender, EventArgs e)
        {
            RefreshWps();
        }

        private void ExOffice_SizeChanged(object sender, EventArgs e)
        {
            // A zero width or height, as when the control is collapsed, skips the refresh.
            if (this.Size.Height == 0 || this.Size.Width == 0)
                return;

            RefreshWps();
        }

        public void RefreshWps()
        {
        }

        /// <summary>
        /// Has the object-state signature of a thread-pool or timer callback. It blocks its thread
        /// for 300 ms, then repaints the framer only if the framer does not have focus.
        /// </summary>
        void DelayedRefresh(object state)
        {
            Thread.Sleep(300);
            if (!axFramerControl1.Focused)
            {
                axFramerControl1.Refresh();
            }
        }

        /// <summary>
        /// 建立选区编辑器
        /// </summary>
        public void Editor_Create()
        {
            try
            {
                // Adds an everyone editor to the current selection. Such ranges stay editable when
                // the document is protected as read-only. Errors, including no open document, are
                // swallowed.
                object objType = Word.WdEditorType.wdEditorEveryone;
                this.Selection.Editors.Add(ref objType);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 为命名范围创建编辑器
        /// </summary>
        /// <param name="bookmarks"></param>
        public void Editor_Create(Word.Bookmarks bookmarks)
        {
            try
            {
                // Each bookmark's range gets its own everyone editor. A failure on one bookmark
                // ends the loop, and earlier bookmarks keep their editors.
                foreach (Word.Bookmark objBookmark in bookmarks)//遍历书签
                {
                    object objType = Word.WdEditorType.wdEditorEveryone;
                    objBookmark.Range.Editors.Add(ref objType);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 得到编辑器
        /// </summary>
        /// <returns></returns>
        public Word.Editor Editor_Get()
        {
            Word.Editor editorResult = null;//返回值
            // The everyone editor type is used as the index into Selection.Editors. Any lookup
            // failure returns null.
            object objIndex = Word.WdEditorType.wdEditorEveryone;//每个人
            try
            {
                editorResult = Editor_Get(Selection.Editors, objIndex);
            }
            catch
            {
            }
            return editorResult;
        }
        /// <summary>
        /// 根据区域范围，得到编辑器
        /// </summary>
        /// <param name="editorRange"></param>
        /// <returns></returns>
        public Word.Editor Editor_Get(Word.Range editorRange)
        {
            // Index 1 takes the first editor in the range. With no editors, Item throws and null
            // is returned.
            object objIndex = 1;
            Word.Editor editorResult = null;//返回值
            try
            {
                editorResult = Editor_Get(editorRange.Editors, objIndex);
            }
            catch (Exception)
            {
            }
            return editorResult;
        }
        /// <summary>
        /// 根据区域范围，得到编辑器
        /// </summary>
        /// <param name="rangeStart"></param>
        /// <param name="rangeEnd"></param>
        /// <returns></returns>
        public Word.Editor Editor_Get(int rangeStart, int rangeEnd)
        {
            Word.Editor editorResult = null;//返回值
            object start = rangeStart;
            object end = rangeEnd;
            try
            {
                // Builds a range from the two character positions in the active document and
                // returns the first editor found in it, or null on any failure.
                Word.Range editorRange = _activeDocument.Range(ref start, ref end);
                editorResult = Editor_Get(editorRange);
            }
            catch (Exception)
            {
            }
            return editorResult;
        }
        /// <summary>
        /// 得到编辑器
        /// </summary>
        /// <param name="editors"></param>
        /// <param name="editorID"></param>
        /// <returns></returns>
        public Word.Editor Editor_Get(Word.Editors editors, object editorID)
        {
            // There is no error handling here: a missing index makes Item throw to the caller. The
            // other overloads wrap this call in try/catch.
            Word.Editor objEditor = editors.Item(ref editorID);
            return objEditor;
        }
        /// <summary>
        /// 删除编辑器
        /// </summary>
        public void Editors_Delete()
        {
            // Removes only the first editor found in the current selection's span. Selection is
            // read directly, so a Word application must be loaded.
            Word.Editor edit = Editor_Get(Selection.Start, Selection.End);
            if (edit != null)
            {
                edit.Delete();
            }
        }
        /// <summary>
        /// 创建书签
        /// </summary>
        /// <param name="bookmarkName"></param>
        public void Bookmark_Create(string bookmarkName)
        {
            try
            {
                // Wraps the whole current selection. Word replaces any existing bookmark of the
                // same name. Errors such as an invalid bookmark name are swallowed.
                object objRange = Selection.Range;
                Bookmarks.Add(bookmarkName, ref objRange);
            }
            catch (Exception)
            {
            }
        }
       
        /// <summary>
        /// 创建书签
        /// </summary>
        /// <param name="bookmarkName"></param>
        /// <param name="bookmarkRange"></param>
        public void Bookmark_Create(string bookmarkName, object bookmarkRange)
        {
            // Unlike the selection overload, this one lets errors reach the caller, such as an
            // invalid name or no open document.
            Bookmarks.Add(bookmarkName, ref bookmarkRange);
        }

        /// <summary>
        /// 查找文本并创建书签
        /// </summary>
        /// <param name="bookmarkName"></param>
        /// <param name="text"></param>
        /// <param name="progressBar"></param>
        public void CreateBookMarksFromText(string bookmarkName, string text, ProgressBar progressBar)
        {
            // Null or empty search text returns before screen updating is switched off.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // Screen updating stays off during the scan, which reads many small ranges.
            Application.ScreenUpdating = false;
            int i = 0;
            int paragraphCount = 0;
            if (Paragraphs != null)
            {
                if (Paragraphs.Count > 0)
                {
                    //文档段落总数
                    paragraphCount = Paragraphs.Count;
                    //设置进度条
                    progressBar.Maximum = paragraphCount;
                    // The bar runs from 0 to the paragraph count, and its value is the 1-based
                    // index of the paragraph being scanned.
                    progressBar.Minimum = 0;
                    progressBar.Value = 0;
                    //遍历文档段落
                    for (i = 1; i <= paragraphCount; i++)
                    {
                        progressBar.Value = i;
                        // A quick Find over the paragraph tells whether the text occurs in it at
                        // all. Paragraphs without it are skipped before the slower character scan.
                        Word.Find find = Paragraphs[i].Range.Find;
                        find.Text = text;
                        object findTxt = Missing.Value;
                        if (!find.Execute(ref findTxt, ref findTxt, ref findTxt,
                            ref findTxt, ref findTxt, ref findTxt, ref findTxt,
                            ref findTxt, ref findTxt, ref findTxt, ref findTxt,
                            ref findTxt, ref findTxt, ref findTxt, ref findTxt))
                        {
                            continue;
                        }
                        //查找该段落有需要关键字(一个段落中可能包含很多个需要替换的关键字)
                        Word.Range curParaRange = Paragraphs[i].Range;//当前段落区域
                        // A window the length of the search text slides over the paragraph one
                        // position at a time, and every exact match is bookmarked, overlapping
                        // ones included. Example: "ab" in a paragraph spanning 10 to 15 tests
                        // windows at 10, 11, 12 and 13; the next start gives 14 + 2 = 16 > 15,
                        // ending the loop.
                        int curParaPoin = curParaRange.Start;//当前段落光标位置
                        int curParaEndPoin = curParaRange.End;//当前段落光标结束位置
                        int step = 1;//循环步长(1:挨个字符循环)
                        int findParaLength = text.Length;//查询文本长度
                        while (true)
                        {
                            Word.Range maybeMarkRange = this.Range(curParaPoin, curParaPoin + findParaLength);//可能为查询文本的文档文本区域          
                            // The comparison is plain string equality on the window's text, so it
                            // is exact and case-sensitive.
                            if (maybeMarkRange.Text == text)
                            {
                                object cRange = maybeMarkRange;
                                // Each match gets the next free numbered name, such as key_1 then
                                // key_2, so earlier bookmarks are not replaced.
                                string usableBookMarkName = GetUsefulBookMark(bookmarkName);
                                _activeDocument.Bookmarks.Add(usableBookMarkName, ref cRange);
                            }

                            curParaPoin += step;
                            if (curParaPoin + findParaLength > curParaEndPoin)
                                break;
                        }
                    
                    }
                }
            }
            Application.ScreenUpdating = true;
        }

        public void SetBookMarkFontColorFromName(string bookmarkName, Word.WdColor wdColor)
        {
            // An unknown name, or no open document, leaves the font colour unchanged.
            Word.Bookmark bookmarks= getBookMarkByID(bookmarkName);
            if (bookmarks != null)
                bookmarks.Range.Font.Color = wdColor;
        }

        public void SetBookMarkFontColorFromName(Word.Bookmark bookmark, Word.WdColor wdColor)
        {
            if (bookmark != null)
                bookmark.Range.Font.Color = wdColor;
        }

        public string GetSelectRangeText()
        {
            return Selection.Range.Text;
        }


        private string GetUsefulBookMark(string bookmarkName)
        {
            string result = "";
            // Probes name_1 upwards and returns the first name not in use. Example: with key_1 and
            // key_2 present, it returns key_3. If every number up to 999 is taken, the initial
            // result is returned unchanged.
            for (int index = 1; index < 1000; index++)
            {
                if (getBookMarkByID(bookmarkName + "_" + index.ToString()) == null)
                {
                    result = bookmarkName + "_" + index.ToString();
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 标签代替范围。相同名称代替前的书签失效。
        /// </summary>
        /// <param name="bookmark"></param>
        /// <param name="editor"></param>
        public void Bookmark_Replace(Word.Bookmark bookmark, Word.Editor editor)
        {
            try
            {
                // Re-adds the bookmark under its own name over the editor's range. Word keeps one
                // bookmark per name, so this moves it there.
                string bookmarkName = bookmark.Name;//标签名称
                object objRange = editor.Range;
                Bookmark_Create(bookmarkName, objRange);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 标签代替文本。相同名称代替前的书签失效。
        /// </summary>
        /// <param name="bookmark"></param>
        /// <param name="bookmarkText"></param>
        public void Bookmark_Replace(Word.Bookmark bookmark, string bookmarkText)
        {
            try
            {
                string bookmarkName = bookmark.Name;//标签名称
                // Setting Range.Text replaces the covered text. The bookmark is then re-added over
                // that range so it spans the new text.
                Word.Range bookmarkRange = bookmark.Range;
                bookmarkRange.Text = bookmarkText;//替换当前标签文本
                Bookmark_Replace(bookmarkName, bookmarkRange);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 书签代替文本。相同名称代替前的书签失效。
        /// </summary>
        /// <param name="bookmarkName"></param>
        /// <param name="bookmarkText"></param>
        public void Bookmark_Replace(string bookmarkName, string bookmarkText)
        {
            try
            {
                // A missing name gives a null bookmark. Reading its Name then throws inside the
                // overload and is swallowed, so nothing changes.
                Word.Bookmark currBookmark = BookMark_Get(bookmarkName);//当前书签    
                Bookmark_Replace(currBookmark, bookmarkText);
            }
            catch (Exception)
            {
            }
        }
        public void Bookmark_Replace(string bookmarkName, Word.Range bookmarkRange)
        {
            // Passes the range straight to Bookmark_Create, which does not catch errors.
            Bookmark_Create(bookmarkName, bookmarkRange);
        }
        /// <summary>
        /// 按名称得到当前文档的书签，没有时为null
        /// </summary>
        /// <param name="bookmarkName"></param>
        /// <returns></returns>
        public Word.Bookmark BookMark_Get(string bookmarkName)
        {
            return getBookMarkByID(bookmarkName);
        }

        /// <summary>
        /// 按名称得到当前文档的书签，没有文档或没有该书签时为null
        /// </summary>
        /// <param name="bookmarkName"></param>
        /// <returns></returns>
        public Word.Bookmark getBookMarkByID(string bookmarkName)
        {
            // With no open document, this returns null instead of throwing. The lookup itself is
            // GetBookmark's exact-name scan.
            if (_activeDocument == null)
                return null;
            return GetBookmark(_activeDocument, bookmarkName);
        }

        /// <summary>
        /// 重选择后调整选区，然后得到选区书签
        /// </summary>
        /// <returns></returns>
        public Word.Bookmark BookMark_Get()
        {
            Word.Bookmark result = null;
            try
            {
                // Every bookmark in the selection is visited and the last one enumerated is kept.
                // Any failure, including no selection, gives null.
                foreach (Word.Bookmark item in Selection.Bookmarks)
                {
                    result = item;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// 重选择后调整选区，然后得到选区书签
        /// </summary>
        /// <param name="rangeStart"></param>
        /// <param name="rangeEnd"></param>
        /// <returns></returns>
        public Word.Bookmark BookMark_Get(int rangeStart, int rangeEnd)
        {
            Word.Bookmark result = null;
            try
            {
                // Moves the user's selection to the given span as a side effect, then returns the
                // first bookmark found there.
                Selection.Start = rangeStart;
                Selection.End = rangeEnd;
                foreach (Word.Bookmark item in Selection.Bookmarks)
                {
                    result = item;
                    break;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// 删除书签
        /// </summary>
        /// <param name="bookmark"></param>
        public void BookMark_Delete(Word.Bookmark bookmark)
        {
            try
            {
                // Selects the bookmark and clears the selected text, so the text it covered is
                // removed, not just the mark. DelBookmark removes only the mark.
                bookmark.Select();
                Selection.Text = string.Empty;

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 删除书签
        /// </summary>
        /// <param name="bookmarkName"></param>
        public void BookMark_Delete(string bookmarkName)
        {
            try
            {
                // An unknown name makes Select throw on null, and that error is swallowed.
                BookMark_Get(bookmarkName).Select();
                Selection.Text = string.Empty;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 删除书签和选区编辑器
        /// </summary>
        /// <param name="bookmark"></param>
        public void BookmarkAndEditor_Delete(Word.Bookmark bookmark)
        {
            // Order matters: the bookmarked text is selected and removed first, then the editor
            // found in the selection left behind is deleted.
            BookMark_Delete(bookmark);
            Editors_Delete();
        }
        #endregion 书签

        #region 模板
        /// <summary>
        /// 打开文件对话框
        /// </summary>
        public void Template_Create()
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog loads nothing.
                Template_Create(openFileDialog1.FileName);
            }
        }
        /// <summary>
        /// 加载模板
        /// </summary>
        /// <param name="templatePath"></param>
        public void Template_Create(string templatePath)
        {
            try
            {
                // AddIns.Add loads the file into the Word application as an add-in, with Install
                // set to true, rather than attaching it to the document. Errors, including no
                // application, are swallowed.
                object objInstall = true;//是否复制到本地计算机
                _application.AddIns.Add(templatePath, ref objInstall);//加载模板
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 查找并替换

        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="findText"></param>
        public void Find(string findText)
        {
        }

        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void Find(int start, int end)
        {
            // Defaults to boundarySearch true, so the caret visits both ends before the span is
            // selected.
            Find(start, end, true);
        }

        public void Find(int start, int end, bool boundarySearch)
        {
            // With boundarySearch, collapsed selections are placed first at the end position and
            // then at the start position, with 0 used as 1 for these two steps. Example: Find(0,
            // 40) selects at 40, then at 1, then sets the selection to 0–40.
            if (boundarySearch)
            {
                object objEnd = (end == 0) ? 1 : end;
                Word.Range rangeEnd = ActiveDocument.Range(ref objEnd, ref objEnd);
                rangeEnd.Select();
                object objStart = (start == 0) ? 1 : start;
                rangeEnd = ActiveDocument.Range(ref objStart, ref objStart);
                rangeEnd.Select();
            }
            // Start is set before End. If end is below start, Word moves the start as well, so
            // pass start <= end.
            Selection.Start = start;
            Selection.End = end;
            Selection.Range.Select();
        }


        /// <summary>
        /// 替換
        /// </summary>
        /// <param name="findText"></param>
        /// <param name="replaceText"></param>
        public void Replace(string findText, string replaceText)
        {
            try
            {
                // Any protection type blocks the replace, not only read-only. ProtectionType
                // reports none when no document is open.
                if (ProtectionType != Word.WdProtectionType.wdNoProtection)
                {
                    MessageBox.Show(this,"当前为只读状态，无法进行替换操作！");
                    return;
                }
                // Searching Content covers the main text story, and wdReplaceAll replaces every
                // match in one call. Errors are swallowed.
                Word.Find find = _activeDocument.Content.Find;
                object objFindText = findText;
                object objReplaceWith = replaceText;
                object objTmis = Missing.Value;                
                object objReplaceAll = Word.WdReplace.wdReplaceAll;
                // Only the find text, the replacement text and the replace-all mode are passed.
                // All other find options take the library defaults.
                find.Execute(ref objFindText, ref objTmis, ref objTmis, ref objTmis, ref objTmis, ref objTmis, ref objTmis, ref objTmis, ref objTmis, ref objReplaceWith,
                                                ref objReplaceAll, ref objTmis, ref objTmis, ref objTmis, ref objTmis);
            }
            catch (Exception)
            {
            }
        }
        #endregion 查找并替换

        #region 域
        /// <summary>
        /// 域创建
        /// </summary>
        /// <param name="fieldRange"></param>
        /// <param name="fieldText"></param>
        /// <returns></returns>
        public Word.Field Field_Create(Word.Range fieldRange, string fieldText)
        {
            // Defaults to an empty field type with PreserveFormatting true.
            return Field_Create(fieldRange, Word.WdFieldType.wdFieldEmpty, fieldText, true);
        }
        /// <summary>
        /// 域创建
        /// </summary>
        /// <param name="fieldRange"></param>
        /// <param name="fieldType"></param>
        /// <param name="fieldText"></param>
        /// <returns></returns>
        public Word.Field Field_Create(Word.Range fieldRange, Word.WdFieldType fieldType, string fieldText)
        {
            return Field_Create(fieldRange, fieldType, fieldText, true);
        }
        /// <summary>
        /// 域创建
        /// </summary>
        /// <param name="fieldRange"></param>
        /// <param name="fieldType"></param>
        /// <param name="fieldText"></param>
        /// <param name="fieldFormat"></param>
        /// <returns></returns>
        public Word.Field Field_Create(Word.Range fieldRange, Word.WdFieldType fieldType, string fieldText,
            bool fieldFormat)
        {
            // Type, text and the preserve-formatting flag are boxed because Fields.Add takes them
            // by ref. Any failure, such as no document or field text Word rejects, returns null.
            object fieldTypeOb = fieldType;//域类型
            object fieldTextOb = fieldText;//域文本
            object fieldFormatOb = fieldFormat;//域格式
            Word.Field resFile;
            try
            {
                resFile = _activeDocument.Fields.Add(fieldRange, ref fieldTypeOb, ref fieldTextOb, ref fieldFormatOb);
            }
            catch (Exception)
            {
                resFile = null; ;
            }
            return resFile;
        }
        #endregion

		#region 保存
        /// <summary>
        /// Has three states: null outside Save, so the before-save handler treats the save as
        /// coming from Word's UI; false while Save waits for the event; true once the handler has
        /// run. Save resets it to null in its finally block.
        /// </summary>
        private bool? _saveFlag = null;
        /// <summary>
        /// 保存文档
        /// </summary>
        public void Save()
        {
            try
            {
                LogHelper.WriteLog("开始调用OfficeForWord.Save()方法");
                _saveFlag = false;
                // Focusing the framer comes first, and the flag is then checked and logged. The
                // flag is reset before the framer's Save so the second check reflects only that
                // call.
                axFramerControl1.Focus();
                if (_saveFlag.Value)
                    LogHelper.WriteLog("Ctrl+S保存成功");
                else
                    LogHelper.WriteLog("Ctrl+S保存失败");
                _saveFlag = false;
                // Saves to the path the document was opened from, with true passed as the second
                // argument.
                axFramerControl1.Save(DocPath, true, null, null);
                if (_saveFlag.Value)
                    LogHelper.WriteLog("axFramerControl1.Save保存成功");
                else
                    LogHelper.WriteLog("axFramerControl1.Save保存失败");
                
            }
            catch (Exception ex)
            {
                // Any exception falls back to the late-bound SaveAs2 on the same path, which in
                // turn falls back to SaveAs. An exception from SaveAs leaves Save after the flag
                // is reset.
                LogHelper.WriteLog(ex.Message);
                SaveAs2();
            }
            finally
            {
                _saveFlag = null;
            }
        }
        /// <summary>
        /// 2000版本文档另存为
        /// </summary>
        public void SaveAs2()
        {
            try
            {
                LogHelper.WriteLog("调用方法SaveAs2()");
                // Invoked by name through reflection with the path and a missing password. If Word
                // rejects the call, SaveAs(DocPath) is tried next.
                object obj = axFramerControl1.ActiveDocument;
                object Password = Missing.Value;
                obj.GetType().InvokeMember("SaveAs2",
                                BindingFlags.InvokeMethod,
                                null,
                                obj,
                                new object[]
                                {
                                    DocPath,//文档路径
                                    Password//保存密码
                                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SaveAs2()方法异常", ex);
                this.SaveAs(DocPath);
            }

        }
        /// <summary>
        /// 文档另存为
        /// </summary>
        /// <param name="docPath"></param>
        public void SaveAs(String docPath)
        {
            object objPath = docPath;//文档路径
            object objTrue = true;//添加到最近使用的文件列表中
            object objFalse = false;//以特殊格式储存文档
            object FileEncoding = "";
            try
            {
                LogHelper.WriteLog("调用方法SaveAs()");
                // Last step of Save's fallback chain. A failure is logged and rethrown as a new
                // Exception carrying the message, so it reaches the caller of Save.
                object obj = axFramerControl1.ActiveDocument;
                object Password = Missing.Value;
                obj.GetType().InvokeMember("SaveAs",
                                BindingFlags.InvokeMethod,
                                null,
                                obj,
                                new object[]
                                {
                                    docPath,//文档路径
                                    Password //文件密码
                                });
            }
            catch (Exception ex)
            {
                 LogHelper.WriteLog("SaveAs()方法异常", ex);
                 throw new Exception("保存失败，原因"+ex.Message);
            }


        }
        /// <summary>
        /// 文档保存到指定路径
        /// </summary>
        public void Save(string docPath)
        {
            // Errors are only logged; the caller is not told the save failed.
            try
            {
  
                // 保存文档
                axFramerControl1.Save(docPath, true, null, null);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }

        }

        public void SaveAs2(string docPath)
        {
            try
            {
                object obj = axFramerControl1.ActiveDocument;
                object Password = Missing.Value;
                // A failure falls back to SaveAs2000(docPath). If that fails too, Save() is
                // called, which writes to DocPath rather than docPath.
                obj.GetType().InvokeMember("SaveAs2",
                                BindingFlags.InvokeMethod,
                                null,
                                obj,
                                new object[]
                                {
                                    docPath,//文档路径
                                    Password//保存密码
                                });
            }
            catch (Exception)
            {
                SaveAs2000(docPath);
            }
        }

        /// <summary>
        /// 2000版本文档另存为
        /// </summary>
        public void SaveAs2000(string docPath)
        {
            object objFileName = docPath;//文档路径
            object objTrue = true;//添加到最近使用的文件列表中
            object objFalse = false;//以特殊格式储存文档
            object FileEncoding = "";
            try
            {
                // Typed SaveAs on the active document, with the file format left to Word's
                // default.
                _activeDocument.SaveAs(ref objFileName, ref MissType, ref objFalse, ref MissType, ref objFalse, ref MissType, ref MissType, ref objFalse, ref objFalse, ref objFalse, ref objFalse, ref MissType, ref MissType, ref objTrue, ref MissType, ref MissType);
            }
            catch (Exception)
            {
                Save();
            }

        }
        /// <summary>
        /// 2000版本文档另存为
        /// </summary>
        /// <param name="docPath"></param>
        /// <param name="docSaveFormat"></param>
        public void SaveAs(string docPath, Word.WdSaveFormat docSaveFormat)
        {
            object objFileName = docPath;//文档路径
            object objTrue = true;//添加到最近使用的文件列表中
            object objFalse = false;//以特殊格式储存文档
            object FileEncoding = "";
            object objPageFormat = docSaveFormat;
            try
            {
                // Calls SaveAs2000 with the requested format. Errors are shown in a message box
                // owned by this control.
                _activeDocument.SaveAs2000(ref objFileName, ref objPageFormat, ref objFalse, ref FileEncoding, ref objTrue, ref FileEncoding, ref objFalse, ref objFalse, ref objFalse, ref objFalse, ref objFalse);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message);
            }
        }
        #endregion


        #region 页面设置

        /// <summary>
        /// 网页预览
        /// </summary>
        public void WebPagePreview()
        {
            // This and the wrappers that follow call straight into _activeDocument without a null
            // check, so they need an open Word document.
            _activeDocument.WebPagePreview();
        }
        /// <summary>
        /// 显示文档中代码域内容
        /// </summary>
        public void ViewCode()
        {
            _activeDocument.ViewCode();
        }
        /// <summary>
        /// 清空撤销
        /// </summary>
        public void UndoClear()
        {
            _activeDocument.UndoClear();
        }
        /// <summary>
        /// 撤销指定次数的编辑
        /// </summary>
        /// <param name="times"></param>
        /// <returns></returns>
        public bool Undo(object times)
        {
            // times is passed by ref to Word, and Missing means one step. The return value tells
            // whether an undo took place.
            return _activeDocument.Undo(ref times);
        }
        /// <summary>
        /// 重做指定次数的编辑
        /// </summary>
        /// <param name="times"></param>
        /// <returns></returns>
        public bool Redo(object times)
        {
            return _activeDocument.Redo(ref times);
        }
        /// <summary>
        /// 重新加载文档
        /// </summary>
        public void Reload()
        {
            _activeDocument.Reload();
        }

        public void ReloadAs(Microsoft.Office.Core.MsoEncoding msoEncoding)
        {
            this._activeDocument.ReloadAs(msoEncoding);
        }
        /// <summary>
        /// 文档区域
        /// </summary>
        /// <param name="rangeStart"></param>
        /// <param name="rangeEnd"></param>
        /// <returns></returns>
        public Word.Range Range(object rangeStart, object rangeEnd)
        {
            // Positions are character offsets in the main story, with the start included and the
            // end excluded. Example: Range(0, 5) covers the first five characters.
            return _activeDocument.Range(ref rangeStart, ref rangeEnd);
        }
        /// <summary>
        /// 发布文档
        /// </summary>
        public void Post()
        {
            _activeDocument.Post();
        }
        /// <summary>
        /// 合并文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="mergeTarget"></param>
        /// <param name="detectFormatChanges"></param>
        /// <param name="useFormattingFrom"></param>
        /// <param name="addToRecentFiles"></param>
        public void Merge(string fileName, object mergeTarget, object detectFormatChanges,
            object useFormattingFrom, object addToRecentFiles)
        {
            _activeDocument.Merge(fileName, ref mergeTarget, ref detectFormatChanges, ref useFormattingFrom, ref addToRecentFiles);
        }
        /// <summary>
        /// 当前文档上所附着的模板
        /// </summary>
        /// <returns></returns>
        public object get_AttachedTemplate()
        {
            return _activeDocument.AttachedTemplate;
        }
        /// <summary>
        /// Shows Word's page setup dialog. Errors appear in a message box, and without an
        /// application nothing happens.
        /// </summary>
        public void PageSetup()
        {
            if (_application != null)
            {
                try
                {
                    _application.Dialogs[Word.WdWordDialog.wdDialogFilePageSetup].Show(ref MissType);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }

        }


        /// <summary>
        /// 打印预览
        /// </summary>
        public void PrintPreview()
        {
            if (_activeDocument != null)
            {
                try
                {
                    _activeDocument.PrintPreview();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }
        /// <summary>
        /// 关闭当前文档，释放文档文件（之后可按路径读写该文件或重新打开）
        /// </summary>
        public void Close()
        {
            try
            {
                // The fields are cleared even when the framer's Close fails, so later calls see no
                // document. The Excel fields and DocPath keep their values.
                axFramerControl1.Close();
            }
            catch (Exception err)
            {
                LogHelper.WriteLog("关闭文档失败", err);
            }
            _activeDocument = null;
            _activeObject = null;
            _application = null;
        }
        /// <summary>
        /// 关闭打印预览
        /// </summary>
        public void ClosePrintPreview()
        {
            if (_activeDocument != null)
            {
                try
                {
                    _activeDocument.ClosePrintPreview();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }
        /// <summary>
        /// 直接打印输出
        /// </summary>
        public void Print()
        {
            if (_activeDocument != null)
            {
                try
                {
                    // All eighteen PrintOut arguments are Missing, so the document prints with
                    // Word's defaults on the current printer.
                    _activeDocument.PrintOut(ref MissType, ref MissType, ref MissType,
                        ref MissType, ref MissType, ref MissType, ref MissType,
                        ref MissType, ref MissType, ref MissType, ref MissType,
                        ref MissType, ref MissType, ref MissType, ref MissType,
                        ref MissType, ref MissType, ref MissType);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }
        /// <summary>
        /// 通过打印对话框打印输出
        /// </summary>
        public void PrintWithDialog()
        {
            if (_application != null)
            {
                try
                {
                    // Shows Word's print dialog, so the user picks the printer and options. Errors
                    // are shown in a message box.
                    _application.Dialogs[Word.WdWordDialog.wdDialogFilePrint].Show(ref MissType);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }
        #endregion

        private void axFramerControl1_OnPrintPreviewExit(object sender, EventArgs e)
        {

        }

        private void axFramerControl1_OnDocumentOpened(object sender, AxDSOFramer._DFramerCtlEvents_OnDocumentOpenedEvent e)
        {
            
        }

        /// <summary>
        /// 插入word文件
        /// </summary>
        /// <param name="filename"></param>
        public void InsertDocFile(string filename)
        {
            try
            {
                // Inserts the whole file at the current selection. The empty range argument asks
                // for no sub-range, and the three false values turn off conversion confirmation,
                // linking and attachment. Errors are swallowed.
                if (ActiveDocument == null)
                    return;
                object objRange = "";
                object objFalse = false;
                Application.Selection.InsertFile(filename, ref objRange, ref objFalse, ref objFalse, ref objFalse);

            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取目录
        /// </summary>
        /// <param name="wordDoc"></param>
        /// <param name="level">目录级别，1，2，3</param>
        /// <returns></returns>
        public List<string> CatalogGet(Word.Document wordDoc, int level)
        {
            List<string> list = new List<string>();
            try
            {
                if (level > 0)
                {
                    // The current view type is saved and restored at the end, because outline view
                    // is needed to show headings to the requested depth.
                    Word.WdViewType wdViewType = wordDoc.ActiveWindow.View.Type;
                    wordDoc.ActiveWindow.View.Type = Word.WdViewType.wdOutlineView;
                    wordDoc.ActiveWindow.View.ShowHeading(level);
                    wordDoc.ActiveWindow.View.ShowFormat = true;
                    if (wordDoc.Content.Text != null)
                    {
                        // Body text and headings deeper than level are skipped. For level 2 the list
                        // holds only Heading 1 and Heading 2 lines, and a level of 0 or less gives an
                        // empty list.
                        for (var i = 1; i <= wordDoc.Paragraphs.Count; i++)
                        {
                            Word.Paragraph paragraph = wordDoc.Paragraphs[i];
                            if ((int)paragraph.OutlineLevel > level) continue;
                            // Each paragraph's text ends with a paragraph mark and may contain a
                            // page break. Both are stripped and the rest is trimmed, and
                            // paragraphs left empty are skipped.
                            string temp = paragraph.Range.Text.Replace("\r", "").Replace("\f", "").Trim();//删除换页
                            if (temp.Length == 0)//删除''
                            {
                                continue;
                            }
                            list.Add(temp);
                        }
                    }
                    wordDoc.ActiveWindow.View.ShowAllHeadings();
                    wordDoc.ActiveWindow.View.Type = wdViewType;
                }
            }
            catch (Exception err)
            {
                // Errors go to the static OnException event, and the headings collected so far are
                // returned.
                DoException(err);
            }
            return list;
        }

        public void CatalogFind(string findText)
        {
            try
            {
                Word.Application wordApp = Application;
                Word.Document wordDoc = ActiveDocument;

                int startPosition = 0;
                int endPosition = 0;
                // When a table of contents exists, the search starts as a collapsed point just
                // after the first one, so matches inside the contents list are skipped. Otherwise
                // it starts at position 0.
                if (wordDoc.TablesOfContents.Count > 0)
                {
                    startPosition = wordDoc.TablesOfContents[1].Range.End;
                    endPosition = wordDoc.TablesOfContents[1].Range.End;
                }
                wordApp.Selection.Start = startPosition;
                wordApp.Selection.End = endPosition;
                string findTxt = findText.Trim();
                if (findTxt.Length == 0)
                    return;
                // Each successful TextSearch moves the selection to the next match. The loop stops
                // when no match is found, when a match lies at or after the start of the last
                // paragraph, or when the match sits in a level-1 outline paragraph.
                while (TextSearch(findTxt))
                {
                    if (wordApp.Selection.Start >= wordDoc.Paragraphs.Last.Range.Start)
                        break;
                    if (wordApp.Selection.Range.Paragraphs[1].OutlineLevel == Word.WdOutlineLevel.wdOutlineLevel1)
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        private bool TextSearch(string searchText)
        {
            bool result;

            try
            {
                object obj = System.Type.Missing;
                // Uses the selection's Find, so a hit moves the selection onto the match. The
                // third and seventh Execute arguments are true, meaning whole-word matching and a
                // forward search; the others take Word's defaults.
                Word.Find find = Application.Selection.Find;

                object findObj = searchText;
                object replaceWithObj = searchText;
                object five = true;
                object eight = false;
                result = find.Execute(ref findObj, ref obj, ref five, ref obj,
                                      ref obj, ref obj, ref five, ref obj, ref obj, ref obj,
                                      ref obj, ref obj, ref obj, ref obj, ref obj);
            }
            catch (Exception err1)
            {
                DoException(err1);
                result = false;
            }
            return result;
        }
        public void SetTrackRevisions()
        {
            try
            {
                _activeDocument.TrackRevisions = true;//进入修订状态
                _activeDocument.ShowRevisions = true;//修订状态下的文档修改会被标记出来
            }
            catch (Exception ex)
            {
                // With no document, the assignments throw and the error goes to OnException.
                DoException(ex);
            }
        }
        public void CancelTrackRevisions()
        {
            try
            {
                _activeDocument.TrackRevisions = false;//退出修订状态
                _activeDocument.ShowRevisions = false;//不再标记修订内容
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        public static bool GotoNextHeading(Word.Selection selction)
        {
            return GotoNextHeading(selction, 1);
        }

        public static bool GotoNextHeading(Word.Selection selection, int count)
        {
            //定位到下一个标题位置
            object itemOfWhat = Word.WdGoToItem.wdGoToHeading;
            object direction = Word.WdGoToDirection.wdGoToNext;
            object nextHeadingCount = count;
            object objName = null;
            // The range is captured before GoTo, so the return value says whether the selection
            // moved forward. At the last heading GoTo leaves it in place, and the result is false.
            Word.Range selectRange = selection.Range;
            selection.GoTo(ref itemOfWhat, ref direction, ref nextHeadingCount, ref objName);
            return selectRange.Start < selection.Document.ActiveWindow.Selection.Range.Start;
        }
        public static bool GotoNextHeading(Word.Document document, int count)
        {
            //定位到下一个标题位置
            object itemOfWhat = Word.WdGoToItem.wdGoToHeading;
            object direction = Word.WdGoToDirection.wdGoToNext;
            object nextHeadingCount = count;
            object objName = null;
            // Same as the selection overload, but through the document's active window.
            Word.Range selectRange = document.ActiveWindow.Selection.Range;
            document.ActiveWindow.Selection.GoTo(ref itemOfWhat, ref direction, ref nextHeadingCount, ref objName);
            return selectRange.Start < document.ActiveWindow.Selection.Range.Start;
        }
        public static bool GotoNextHeading(Word.Document document)
        {
            return GotoNextHeading(document, 1);
        }
        public static bool GotoFirstHeading(Word.Selection selction)
        {
            //定位到第一个标题位置
            object itemOfWhat = Word.WdGoToItem.wdGoToHeading;
            object direction = Word.WdGoToDirection.wdGoToFirst;
            object nextHeadingCount = null;
            object objName = null;
            // Returns true wherever GoTo ends up. The document overload checks the style of the
            // landing paragraph instead.
            selction.GoTo(ref itemOfWhat, ref direction, ref nextHeadingCount, ref objName);
            return true;
        }

        /// <summary>
        /// 光标移动到文档开头
        /// </summary>
        public void MoveToDocumentHome()
        {
            // Move the cursor to the home position of the document
            object moveUnit = Word.WdUnits.wdStory;
            // wdStory combined with wdMove collapses the selection at the very start of the story
            // instead of extending it.
            object extend = Word.WdMovementType.wdMove;
            Selection.HomeKey(ref moveUnit, ref extend);
        }
        public static void MoveToDocumentHome(Word.Document document)
        {
            // Move the cursor to the home position of the document
            object moveUnit = Word.WdUnits.wdStory;
            object extend = Word.WdMovementType.wdMove;
            document.ActiveWindow.Selection.HomeKey(ref moveUnit, ref extend);
        }
        /// <summary>
        /// 光标移动到文档末尾
        /// </summary>
        public void MoveToDocumentEnd()
        {
            // Move the cursor to the end position of the document
            object moveUnit = Word.WdUnits.wdStory;
            object extend = Word.WdMovementType.wdMove;
            // Collapses the selection at the end of the story.
            Selection.EndKey(ref moveUnit, ref extend);
        }
        public static void MoveToDocumentEnd(Word.Document document)
        {
            // Move the cursor to the end position of the document
            object moveUnit = Word.WdUnits.wdStory;
            object extend = Word.WdMovementType.wdMove;
            document.ActiveWindow.Selection.EndKey(ref moveUnit, ref extend);
        }

        public void SetDocumentToPrintView()
        {
            SetDocumentToPrintView(ActiveWindow);
        }

        public void SetDocumentToNormalView()
        {
            SetDocumentToNormalView(ActiveWindow);
        }

        public static void SetDocumentToPrintView(Word.Window activeWindow)
        {
            if (activeWindow != null)
            {
                // With no split pane, the active pane's view changes; otherwise the window's view
                // does. A null window is only logged.
                if (activeWindow.View.SplitSpecial == Word.WdSpecialPane.wdPaneNone)
                    activeWindow.ActivePane.View.Type = Word.WdViewType.wdPrintView;
                else
                    activeWindow.View.Type = Word.WdViewType.wdPrintView;
            }
            else
            {
                LogHelper.WriteLog("文档的活动窗口为空！");
            }

        }
        public static void SetDocumentToNormalView(Word.Window activeWindow)
        {
            if (activeWindow != null)
            {
                // Same pane rule as SetDocumentToPrintView, switching to normal view.
                if (activeWindow.View.SplitSpecial == Word.WdSpecialPane.wdPaneNone)
                    activeWindow.ActivePane.View.Type = Word.WdViewType.wdNormalView;
                else
                    activeWindow.View.Type = Word.WdViewType.wdNormalView;
            }
            else
            {
                LogHelper.WriteLog("文档的活动窗口为空！");
            }
        }
        public static void SetDocumentToMainDocument(Word.Window activeWindow)
        {
            // Returns the pane from a header, footer or other story to the main text. The
            // assignment is skipped when the pane is already there.
            if (activeWindow.ActivePane.View.SeekView != Word.WdSeekView.wdSeekMainDocument)
                activeWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekMainDocument;
        }

        public void CloseDocumentMap()
        {
            _activeDocument.ActiveWindow.DocumentMap = false;
        }
        public bool SelectionHasOutlineLevel(Word.Selection selection, int fromHeading, int toHeading)
        {
            // Uses the outline level of the selection's first paragraph, and both bounds are
            // inclusive. Example: fromHeading 1 and toHeading 3 accept levels 1 to 3, while body
            // text, whose level is 10, fails.
            int outlineLevel = (int)selection.Paragraphs.First.OutlineLevel;
            return
                outlineLevel >= fromHeading
                &&
                !(outlineLevel > toHeading);
        }

        public static bool SelectionParagraphIsNull(Word.Selection selection)
        {
            // Checks only the first paragraph of the selection.
            return string.IsNullOrEmpty(selection.Paragraphs.First.Range.Text);
        }

        public Word.Application NewWordApplication()
        {
            // Starts a separate Word instance outside the framer. The caller owns it and ends it
            // with QuitApplication or DisposeWordApp.
            return new Word.ApplicationClass();
        }

        public static Word.Document NewBlankDocument(Word.Application application, bool visible)
        {
            // Based on Normal.dot, added as a document rather than as a new template, with
            // visibility taken from the flag.
            object objTemplate = "Normal.dot";
            object objNewTemplate = false;
            object objDocType = Word.WdDocumentType.wdTypeDocument;
            object objVisible = visible;
            return application.Documents.Add(ref objTemplate, ref objNewTemplate, ref objDocType, ref objVisible);
        }
        public Word.Document NewBlankDocument(Word.Application application)
        {
            return ExOffice.NewBlankDocument(application, true);
        }
        public Word.Document NewBlankDocument()
        {
            return this.NewBlankDocument(Application);
        }

        public bool SelectionStyleIsHeading()
        {
            return IsHeadingStyle(Selection);
        }

        public static bool IsHeadingStyle(Word.Paragraph paragraph)
        {

            Word.Style paraStyle = (Word.Style)paragraph.Style;
            return StyleIsHeadingStyle(paraStyle);
        }
        public static bool IsHeadingStyle(Word.Selection selection)
        {
            Word.Style selStyle = (Word.Style)selection.Style;
            return StyleIsHeadingStyle(selStyle);
        }
        public static bool IsHeadingStyle(Word.Document document)
        {
            // A null document is not a heading. Otherwise the active window's selection decides.
            if (document != null)
                return IsHeadingStyle(document.ActiveWindow.Selection);
            return false;
        }
        public static bool GotoFirstHeading(Word.Document document)
        {
            //定位到第一个标题位置
            object itemOfWhat = Word.WdGoToItem.wdGoToHeading;
            object direction = Word.WdGoToDirection.wdGoToFirst;
            object nextHeadingCount = null;
            object objName = null;
            // With a null document, GoTo is skipped and the result is false. Otherwise the result
            // tells whether the selection now sits in a heading style.
            if (document != null)
                document.ActiveWindow.Selection.GoTo(ref itemOfWhat, ref direction, ref nextHeadingCount, ref objName);
            return IsHeadingStyle(document);
        }

        public static Word.Paragraph GetSelectionFirstParagraph(Word.Document document)
        {
            return document.ActiveWindow.Selection.Paragraphs[1];
        }

        /// <summary>
        /// 文档中1至9级标题样式的名称（随Word的语言而不同）
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<string> GetHeadingNames(Word.Document document)
        {
            System.Collections.Generic.List<string> headingNames = new System.Collections.Generic.List<string>();
            // Heading style names differ between Word languages, so the localized names of
            // built-in Heading 1 to 9 are read from the document instead of compared as fixed
            // text.
            for (int level = 1; level <= 9; level++)
            {
                object styleIndex = HeadingLevelToHeadingStyle(level);
                headingNames.Add(document.Styles.get_Item(ref styleIndex).NameLocal);
            }
            return headingNames;
        }

        public static bool StyleIsHeadingStyle(Word.Style style)
        {
            // The names come from the application's active document, which may differ from the
            // style's own document. The comparison is exact on NameLocal.
            System.Collections.Generic.List<string> headingNames = GetHeadingNames(style.Application.ActiveDocument);
            return headingNames.IndexOf(style.NameLocal) > -1;
        }

        /// <summary>
        /// 得到指定指定段落的样式
        /// </summary>
        /// <param name="paragraph"></param>
        /// <returns></returns>
        public static Word.Style GetParagraphStyle(Word.Paragraph paragraph)
        {
            return (Word.Style)paragraph.Style;
        }

        /// <summary>
        /// 获取当前位置的样式
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static Word.Style GetParagraphStyle(Word.Document document)
        {
            return (Word.Style)document.ActiveWindow.Selection.Paragraphs[1].Style;
        }
        public Word.Selection GetDocumentSelection(Word.Document document)
        {
            return document.Application.Selection;
        }
        public static Word.Table AddTable(Word.Document document, int rowCount, int colCount)
        {
            // The table is inserted at the application's current selection, with the Word 9
            // default table behaviour and fixed column widths.
            Word.Selection selection = document.Application.Selection;
            Word.Range initRange = document.Application.Selection.Range;
            object defaultTableBehavior = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
            object autoFitBehavior = Word.WdAutoFitBehavior.wdAutoFitFixed;


            return document.Tables.Add(initRange, rowCount, colCount, ref defaultTableBehavior, ref autoFitBehavior);
        }

        /// <summary>
        /// 清除当前文档内容，但会保留样式。
        /// </summary>
        /// <param name="document"></param>
        public static void ClearDocument(Word.Document document)
        {
            // WholeStory selects the main text and one Delete removes it. Bookmarks are removed
            // afterwards, and styles stay because only content is deleted.
            document.ActiveWindow.Selection.WholeStory();
            object deleteUnit = Word.WdUnits.wdCharacter;
            object deleteCount = 1;
            document.ActiveWindow.Selection.Delete(ref deleteUnit, ref deleteCount);
            DelBookmarks(document);
        }
        /// <summary>
        /// 清除当前文档内容，但会保留样式。
        /// </summary>
        public void ClearDocument()
        {
            ClearDocument(ActiveDocument);
        }

        /// <summary>
        /// 此方法可以暂时这样写，以后可能会从xml配置文件中来获取初始化的样式
        /// </summary>
        /// <param name="document"></param>
        private static void SetListLevelProperty(Word.Document document, Word.ListLevel listLevel, string numberFormat, Word.WdListNumberStyle listNumberStyle)
        {
            // The number sits at 0 cm, and the text and tab stop at 0.74 cm, converted to points
            // by the application. ResetOnHigher 0 keeps the numbering from restarting under higher
            // levels, and StartAt 1 begins at one.
            listLevel.NumberFormat = numberFormat;
            listLevel.TrailingCharacter = Word.WdTrailingCharacter.wdTrailingTab;
            listLevel.NumberStyle = listNumberStyle;
            listLevel.NumberPosition = document.Application.CentimetersToPoints((float)0);
            listLevel.Alignment = Word.WdListLevelAlignment.wdListLevelAlignLeft;
            listLevel.TextPosition = document.Application.CentimetersToPoints((float)0.74);
            listLevel.TabPosition = document.Application.CentimetersToPoints((float)0.74);
            listLevel.ResetOnHigher = 0;
            listLevel.StartAt = 1;
            listLevel.Font.Name = "";
            listLevel.LinkedStyle = "";
        }

        /// <summary>
        /// 插入指定个数的段落
        /// </summary>
        /// <param name="document"></param>
        /// <param name="paraCount"></param>
        public static void TypeParagraphsToDoc(Word.Document document, int paraCount)
        {
            TypeParagraphsToDoc(document, paraCount, false);
        }
        public static void TypeParagraphsToDoc(Word.Document document, int paraCount, bool clearFormat)
        {
            // Each paragraph mark is typed at the selection, leaving the caret after it. With
            // clearFormat, the selection's formatting is reset after each mark. A count of 0 or
            // less does nothing.
            for (int i = 0; i < paraCount; i++)
            {
                document.ActiveWindow.Selection.TypeParagraph();
                if (clearFormat)
                    document.ActiveWindow.Selection.ClearFormatting();
            }
        }

        /// <summary>
        /// 向左移动文档当前的光标的位置
        /// </summary>
        /// <param name="document"></param>
        /// <param name="count"></param>
        public static void MoveLeftDocPos(Word.Document document, int count)
        {
            //向前移动
            object moveUnit = Word.WdUnits.wdCharacter;// 移动单位，字符形式
            // A missing extend argument means the selection is collapsed and moved, not extended.
            object moveCount = count; //移动个数
            object extend = Type.Missing;

            document.ActiveWindow.Selection.MoveLeft(ref moveUnit, ref moveCount, ref extend);
        }

        /// <summary>
        /// 向右移动文档当前的光标的位置
        /// </summary>
        /// <param name="document"></param>
        /// <param name="count"></param>
        public static void MoveRightDocPos(Word.Document document, int count)
        {
            object moveUnit = Word.WdUnits.wdCharacter;// 移动单位，字符形式
            object moveCount = count; //移动个数
            object extend = Type.Missing;

            document.ActiveWindow.Selection.MoveRight(ref moveUnit, ref moveCount, ref extend);

        }


        /// <summary>
        /// 删除当前光标的一个字符
        /// </summary>
        /// <param name="document"></param>
        public static void DelDocCurrPosChar(Word.Document document)
        {
            object deleteUnit = Word.WdUnits.wdCharacter;//按字符删除形式
            object deleteCount = 1;//删除个数

            // On a collapsed selection this deletes one character after the caret. On a non-empty
            // selection, Word deletes the selected text.
            document.ActiveWindow.Selection.Delete(ref deleteUnit, ref deleteCount);
        }

        /// <summary>
        /// 抖动文档
        /// </summary>
        /// <param name="document"></param>
        public static void ShakeDocument(Word.Document document)
        {
            // Types a paragraph mark, moves the caret one character left and back right, then
            // deletes one character forward. All four edits run in this order at the active
            // selection.
            TypeParagraphsToDoc(document, 1);
            MoveLeftDocPos(document, 1);
            MoveRightDocPos(document, 1);
            DelDocCurrPosChar(document);
        }

        /// <summary>
        /// 关闭 Word 应用程序,不保存任何已进行的修改
        /// </summary>
        /// <param name="application"></param>
        public static void QuitApplicationNotSave(Word._Application application)
        {
            // Closes every open document without saving, then ends the Word application.
            object objWdSaveOption = Word.WdSaveOptions.wdDoNotSaveChanges;
            object objFormatType = Word.WdOriginalFormat.wdWordDocument;
            object objIsRoute = false;
            application.Quit(ref objWdSaveOption, ref objFormatType, ref objIsRoute);
        }
        public static void QuitApplication(Word._Application application, Word.WdSaveOptions saveOptions)
        {
            object objWdSaveOption = saveOptions;
            object objFormatType = Word.WdOriginalFormat.wdWordDocument;
            object objIsRoute = false;
            application.Quit(ref objWdSaveOption, ref objFormatType, ref objIsRoute);
        }

        /// <summary>
        /// 彻底释放Word应用
        /// </summary>
        /// <param name="app"></param>
        public static void DisposeWordApp(ref Word.ApplicationClass app)
        {
            object objWdSaveOption = Word.WdSaveOptions.wdDoNotSaveChanges;//不保存任何已进行的修改
            object objFormatType = Word.WdOriginalFormat.wdWordDocument;//使用Word文档格式
            object objIsRoute = false;
            // After Quit, the COM reference is released and the caller's variable is cleared
            // through the ref parameter, then a garbage collection runs. A null reference does
            // nothing.
            if (app != null)
            {
                // 调用 Quit方法，关闭 Word 应用程序,不保存任何已进行的修改
                app.Quit(ref objWdSaveOption, ref objFormatType, ref objIsRoute);
                //彻底释放掉   

                System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                app = null;

                //垃圾回收   
                GC.Collect();
            }
        }

        public static void CloseDocument(Word._Document document)
        {
            object saveChanges = Word.WdSaveOptions.wdDoNotSaveChanges;
            object originalFormat = Word.WdOriginalFormat.wdWordDocument;
            object routeDocument = false;
            // Closes without saving, so unsaved changes are lost.
            document.Close(ref saveChanges, ref originalFormat, ref routeDocument);
        }

        /// <summary>
        /// 不保存地关闭Word程序中打开的所有文档
        /// </summary>
        /// <param name="application"></param>
        public static void CloseAllDocuments(Word._Application application)
        {
            if (application == null)
                return;
            System.Collections.Generic.List<Word.Document> documents = new System.Collections.Generic.List<Word.Document>();
            // Documents are copied into a list first, because closing them while enumerating
            // application.Documents would change the collection under the loop.
            foreach (Word.Document document in application.Documents)
            {
                documents.Add(document);
            }
            foreach (Word.Document document in documents)
            {
                CloseDocument(document);
            }
        }

        /// <summary>
        /// 在Word 文档的当前指定的段落设置指定等级的方法
        /// </summary>
        /// <param name="document">文档</param>
        /// <param name="headingStyle">设置的标题样式。</param>
        public static void SetDocumenSelectionHeadingStyle(Word.Document document, Word.WdBuiltinStyle headingStyle)
        {
            SetDocumenSelectionStyle(document, headingStyle);
        }

        /// <summary>
        /// 为文档当前选区设置指定的内置样式
        /// </summary>
        /// <param name="document">文档</param>
        /// <param name="style">内置样式</param>
        public static void SetDocumenSelectionStyle(Word.Document document, Word.WdBuiltinStyle style)
        {
            object styleIndex = style;
            // The style is boxed because set_Style takes it by ref.
            document.ActiveWindow.Selection.set_Style(ref styleIndex);
        }

        /// <summary>
        /// 将标题等级转换成标题等级样式
        /// </summary>
        /// <param name="headingLevel">标题等级</param>
        /// <returns></returns>
        public static Word.WdBuiltinStyle HeadingLevelToHeadingStyle(int headingLevel)
        {
            // The assertion fires only in debug builds. In release, any level outside 1 to 9, such
            // as 0 or 10, falls to the default and returns the Normal style.
            Debug.Assert((headingLevel >= 1 && headingLevel <= 9), "标题级别超出范围！");
            switch (headingLevel)
            {
                case 1:
                    return Word.WdBuiltinStyle.wdStyleHeading1;
                case 2:
                    return Word.WdBuiltinStyle.wdStyleHeading2;
                case 3:
                    return Word.WdBuiltinStyle.wdStyleHeading3;
                case 4:
                    return Word.WdBuiltinStyle.wdStyleHeading4;
                case 5:
                    return Word.WdBuiltinStyle.wdStyleHeading5;
                case 6:
                    return Word.WdBuiltinStyle.wdStyleHeading6;
                case 7:
                    return Word.WdBuiltinStyle.wdStyleHeading7;
                case 8:
                    return Word.WdBuiltinStyle.wdStyleHeading8;
                case 9:
                    return Word.WdBuiltinStyle.wdStyleHeading9;
                default:
                    return Word.WdBuiltinStyle.wdStyleNormal;
            }
        }

        #region Word 增删改操作

        /// <summary>
        /// 插入word文件
        /// </summary>
        /// <param name="filename"></param>
        public static void InsertDocFile(Word.Document document, string filename)
        {
            try
            {
                object Range = "";
                object False = false;

                // Same insert options as the instance InsertDocFile, applied at the given
                // document's active selection.
                document.ActiveWindow.Selection.InsertFile(filename, ref Range, ref False, ref False, ref False);

            }
            catch
            {
            }
        }
        /// <summary>
        /// 按指定格式另存为
        /// </summary>
        /// <param name="document"></param>
        /// <param name="docPath"></param>
        /// <param name="docSaveFormat"></param>
        public static void SaveAs(Word.Document document, String docPath, Word.WdSaveFormat docSaveFormat)
        {
            object objFileName = docPath;//文档路径
            object objTrue = true;//添加到最近使用的文件列表中
            object objFalse = false;//以特殊格式储存文档
            object objChangePasswordPermission = "";
            object objPageFormat = (object)docSaveFormat;
            try
            {
                // Errors are shown in a message box instead of reaching the caller.
                document.SaveAs(ref objFileName, ref objPageFormat, ref objFalse, ref objChangePasswordPermission, ref objTrue,
                               ref objChangePasswordPermission, ref objFalse, ref objFalse, ref objFalse, ref objFalse,
                               ref objFalse, ref MissType, ref MissType, ref objTrue, ref MissType,
                               ref MissType);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// 判断文档是否已经受到了安全保护
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static bool HasProtected(Word.Document document)
        {
            if (document != null)
            {
                // Any protection type counts as protected. A null document counts as unprotected.
                return (document.ProtectionType != Word.WdProtectionType.wdNoProtection);
            }
            return false;
        }
        public void UnprotectCurrDocument(Word.Document document, string password)
        {
            // Acts on the active document held by this control.
            UnprotectDocument(_activeDocument, password);
        }
        /// <summary>
        /// 取消文档安全保护
        /// </summary>
        /// <param name="document">文档</param>
        /// <returns></returns>
        public static void UnprotectDocument(Word.Document document, string password)
        {
            try
            {
                Debug.Assert((document != null), "参数 'document' 不能为空!");
                // Unprotect is attempted only when some protection is set. A wrong password throws
                // and is swallowed, leaving the document protected.
                if (HasProtected(document))
                {
                    object PasswordObj = password;
                    document.Unprotect(ref PasswordObj);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 在文章的末尾添加标题，不构建大纲或目录项
        /// </summary>
        /// <param name="document"></param>
        /// <param name="headingName"></param>
        /// <param name="headingStyle"></param>
        public static void AddHeadingToDoc(Word.Document document, string headingName, Word.WdBuiltinStyle headingStyle)
        {
            AddHeadingToDoc(document, headingName, headingStyle, true);
        }
        /// <summary>
        /// 在文章的末尾添加标题，不构建大纲或目录项
        /// </summary>
        /// <param name="document"></param>
        /// <param name="headingName"></param>
        /// <param name="headingStyle"></param>
        /// <param name="newParagraph">为真时先在末尾另起一段</param>
        public static void AddHeadingToDoc(Word.Document document, string headingName, Word.WdBuiltinStyle headingStyle, bool newParagraph)
        {
            if (newParagraph)
                document.Content.InsertParagraphAfter();
            // Content.End - 1 is just before the document's final paragraph mark, so the heading
            // goes into the last paragraph. Example: with Content.End 20 the text is inserted at
            // 19, and the style is applied there.
            object position = document.Content.End - 1;
            Word.Range heading = document.Range(ref position, ref position);
            heading.Text = headingName;
            object styleIndex = headingStyle;
            heading.set_Style(ref styleIndex);
        }
        /// <summary>
        /// 文档另存为
        /// </summary>
        /// <param name="document"></param>
        /// <param name="docPath"></param>
        public static void SaveAs(Word.Document document, String docPath)
        {
            object objFileName = docPath;//文档路径
            object objTrue = true;//添加到最近使用的文件列表中
            object objFalse = false;//以特殊格式储存文档
            object objChangePasswordPermission = "";
            try
            {
                // Errors are shown in a message box instead of reaching the caller.
                document.SaveAs(ref objFileName, ref MissType, ref objFalse, ref MissType, ref objFalse,
                               ref MissType, ref objFalse, ref objFalse, ref objFalse, ref objFalse,
                               ref objFalse, ref MissType, ref MissType, ref objTrue, ref MissType,
                               ref MissType);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// 2000版本文档另存为
        /// </summary>
        /// <param name="document"></param>
        /// <param name="docPath"></param>
        public static void SaveAs2000(Word.Document document, String docPath)
        {
            object objFileName = docPath;//文档路径
            object objTrue = true;//添加到最近使用的文件列表中
            object objFalse = false;//以特殊格式储存文档
            object objChangePasswordPermission = "";
            try
            {
                document.SaveAs2000(ref objFileName, ref MissType, ref objFalse, ref objChangePasswordPermission, ref objTrue,
                               ref objChangePasswordPermission, ref objFalse, ref objFalse, ref objFalse, ref objFalse,
                               ref objFalse);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// 为光标所在的当前段落添加书签
        /// </summary>
        /// <remarks></remarks>
        /// <param name="bookmarkName"></param>
        public static void AddBookmarkToCurrParagraph(Word.Document document, string bookmarkName)
        {
            if (document.ActiveWindow.Selection.Paragraphs.Count > 0)
            {
                // The bookmark spans the whole first paragraph of the selection, including its
                // paragraph mark.
                object currParagraphrange = document.ActiveWindow.Selection.Paragraphs[1].Range;//当前段落区域
                document.Bookmarks.Add(bookmarkName, ref currParagraphrange);
            }
        }

        /// <summary>
        /// 添加书签
        /// </summary>
        /// <remarks></remarks>
        public static void AddBookmark(Word.Document document, Word.Range range, string bookmarkName)
        {
            object objRange = range;//指定区域
            document.Bookmarks.Add(bookmarkName, ref objRange);
        }

        /// <summary>
        /// 添加书签
        /// </summary>
        /// <remarks></remarks>
        public static void AddBookmark(Word.Document document, string bookmarkName)
        {
            // Wraps the application's current selection, so the caret must already be in this
            // document.
            object currSelection = document.Application.Selection.Range;//当前选区
            document.Bookmarks.Add(bookmarkName, ref currSelection);
        }
        /// <summary>
        /// 判断当前段落是否为空段
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static bool CurrParagraphIsEmpty(Word.Document document)
        {
            // A paragraph holding only its paragraph mark has text of length one.
            return document.ActiveWindow.Selection.Paragraphs[1].Range.Text.Length == 1;//" "
        }
        /// <summary>
        /// 为当前选区建立编辑器
        /// </summary>
        /// <remarks></remarks>
        public static void AddEditor(Word.Document document)
        {
            object type = Word.WdEditorType.wdEditorEveryone;
            document.ActiveWindow.Selection.Editors.Add(ref type);
        }
        /// <summary>
        /// 删除编辑器
        /// </summary>
        /// <remarks></remarks>
        public static void DelEditor(Word.Document document)
        {
            DelEditors(document.ActiveWindow.Selection.Range);
        }

        public static void DelEditors(Word.Range range)
        {
            object index;
            Word.Editor editor;
            // The count is read once, and item 1 is deleted that many times, because each deletion
            // shifts the remaining editors down. Example: three editors give three deletions of
            // item 1, leaving none.
            index = 1;
            if (range.Editors.Count > 0)//如果有一个或者多个编辑器
            {
                int editorCount = range.Editors.Count;
                for (int editorIndex = 1; editorIndex <= editorCount; editorIndex++)
                {
                    editor = range.Editors.Item(ref index);
                    editor.Delete();
                }
            }
        }

        /// <summary>
        /// 删除文档编辑区域
        /// </summary>
        /// <param name="document"></param>
        public static void DelDocumentEditors(Word.Document document)
        {
            // Same deletion loop as DelEditors, applied to the whole document range.
            Word.Range range = GetDocumentRange(document);
            object index;
            Word.Editor editor;
            index = 1;
            if (range.Editors.Count > 0)//如果有一个或者多个编辑器
            {
                int editorCount = range.Editors.Count;
                for (int editorIndex = 1; editorIndex <= editorCount; editorIndex++)
                {
                    editor = range.Editors.Item(ref index);
                    editor.Delete();
                }
            }
        }
        /// <summary>
        /// 判当选区是否有编辑器
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static bool SelectionHasEditor(Word.Document document)
        {
            return (document.ActiveWindow.Selection.Editors.Count > 0);
        }

        /// <summary>
        /// 得到整个文档区域
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static Word.Range GetDocumentRange(Word.Document document)
        {
            // Spans from position 0 to the document's character count.
            object start = 0;
            object end = document.Characters.Count;
            return document.Range(ref start, ref end);
        }

        public static Word.Range GetRange(Word.Document document, int start, int end)
        {
            // start must not exceed end. The assertion fires only in debug builds.
            System.Diagnostics.Debug.Assert(start <= end, "start必须小于end");
            object objStart = start;
            object objEnd = end;
            return document.Range(ref objStart, ref objEnd);
        }

        /// <summary>
        /// 判当当前文档是否有编辑器
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static bool DocumentHasEditor(Word.Document document)
        {
            return GetDocumentRange(document).Editors.Count > 0;
        }
        /// <summary>
        /// 查当文档是否为空文档
        /// 当无任何字符时，其中的字符数也含一个无法删除的控制符
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static bool DocumentIsEmpty(Word.Document document)
        {
            // The existing note explains why one character means empty.
            return document.Characters.Count == 1;
        }

        /// <summary>
        /// 按名称得到文档中的书签，没有时为null
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookmarkName"></param>
        /// <returns></returns>
        public static Word.Bookmark GetBookmark(Word.Document document, object bookmarkName)
        {
            // Convert.ToString turns a null name into an empty string. Bookmarks are scanned in
            // order and compared exactly, so matching is case-sensitive; null is returned when
            // nothing matches.
            string name = Convert.ToString(bookmarkName);
            foreach (Word.Bookmark bookmark in document.Bookmarks)
            {
                if (bookmark.Name == name)
                    return bookmark;
            }
            return null;
        }

        /// <summary>
        /// 定位到指定书签
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookmarkName"></param>
        /// <returns>找到书签并已定位时为真</returns>
        public static bool LocationBookMark(object document, object bookmarkName)
        {
            // Same result as GotoBookmark: true only when the bookmark exists and the caret was
            // moved.
            return GotoBookmark(document, bookmarkName);
        }

        /// <summary>
        /// 判断文档中是否有指定书签
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookmarkName"></param>
        /// <returns></returns>
        public static bool HasBookmark(object document, object bookmarkName)
        {
            try
            {
                // A non-Word object or any error gives false.
                Word.Document doc = document as Word.Document;
                if (doc != null)
                {
                    return GetBookmark(doc, bookmarkName) != null;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 定位到指定书签的开始位置
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookmarkName"></param>
        /// <returns>找到书签并已定位时为真</returns>
        public static bool GotoBookmark(object document, object bookmarkName)
        {
            try
            {
                Word.Document doc = document as Word.Document;
                if (doc != null)
                {
                    Word.Bookmark bookmark = GetBookmark(doc, bookmarkName);
                    if (bookmark != null)
                    {
                        // Start is used for both ends, so the selection collapses to the
                        // bookmark's start instead of selecting its text. A non-Word document or
                        // any error returns false.
                        object start = bookmark.Start;
                        object end = bookmark.Start;
                        doc.Range(ref start, ref end).Select();
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据书签名移除指定的书签
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="bookmarkName">书签名</param>
        public static void DelBookmark(Word.Document doc, string bookmarkName)
        {
            if (doc == null)
                return;
            // Deletes only the mark; the text it covered stays. BookMark_Delete removes the text
            // instead.
            Word.Bookmark bookmark = GetBookmark(doc, bookmarkName);
            if (bookmark != null)
                bookmark.Delete();
        }
        /// <summary>
        /// 删除在选择区域里的的书签
        /// </summary>
        /// <remarks></remarks>
        public static void DelSelectionBookmarks(Word.Document document)
        {
            // Only bookmarks inside the active window's selection are removed, and their text
            // stays.
            Word.Bookmarks bookmarks = document.ActiveWindow.Selection.Bookmarks;
            DelBookmarks(bookmarks);
        }

        public static void DelBookmarks(Word.Document document)
        {
            Word.Bookmarks bookmarks = document.Bookmarks;
            DelBookmarks(bookmarks);
        }

        /// <summary>
        /// 删除集合中的全部书签（书签所标的文字保留）
        /// </summary>
        /// <param name="bookmarks"></param>
        public static void DelBookmarks(Word.Bookmarks bookmarks)
        {
            // Bookmarks are collected into a list first, because deleting from the live collection
            // during the foreach would change it mid-loop.
            System.Collections.Generic.List<Word.Bookmark> list = new System.Collections.Generic.List<Word.Bookmark>();
            foreach (Word.Bookmark bookmark in bookmarks)
            {
                list.Add(bookmark);
            }
            foreach (Word.Bookmark bookmark in list)
            {
                bookmark.Delete();
            }
        }

        public static void DelRange(Word.Range range)
        {
            // Deletes the range's text. For a collapsed range, Word removes the one character
            // after it instead.
            object deleteUnit = Word.WdUnits.wdCharacter;
            object deleteCount = 1;
            range.Delete(ref deleteUnit, ref deleteCount);
        }
        public static void DelRange(Word.Document document, object start, object end)
        {
            object deleteUnit = Word.WdUnits.wdCharacter;
            object deleteCount = 1;
            document.Range(ref start, ref end).Delete(ref deleteUnit, ref deleteCount);
        }

        /// <summary>
        /// 设置是否显示Word的“控制类型”工具栏
        /// </summary>
        /// <param name="document"></param>
        /// <param name="visible"></param>
        public static void SetControlToolboxVisible(Word.Document document, bool visible)
        {
            // The command bar is looked up by name. An unknown name makes the indexer throw to the
            // caller.
            document.CommandBars["Control Toolbox"].Visible = visible;
        }

        /// <summary>
        /// 设置是否显示Word的“网页”工具栏
        /// </summary>
        /// <param name="document"></param>
        /// <param name="visible"></param>
        public static void SetWebToolboxVisible(Word.Document document, bool visible)
        {
            document.CommandBars["Web Tools"].Visible = visible;
        }

        /// <summary>
        /// 在窗口左边显示导航栏
        /// </summary>
        /// <param name="document"></param>
        public static void ShowDocumentMap(Word.Document document)
        {
            if (document == null)
                return;
            try
            {
                // A null document returns early. Other errors go to OnException.
                document.ActiveWindow.DocumentMap = true;
            }
            catch (Exception err)
            {
                DoException(err);
            }
        }
        /// <summary>
        /// 关闭导航栏
        /// </summary>
        /// <param name="document"></param>
        public static void HideDocumentMap(Word.Document document)
        {
            if (document == null)
                return;
            try
            {
                document.ActiveWindow.DocumentMap = false;
            }
            catch (Exception err)
            {
                DoException(err);
            }
        }
        #endregion
        #region 对文档开启或关闭保护
        public static void ShowTrackRevisions(Word.Document document)
        {
            try
            {
                // Errors, such as a null document, go to OnException.
                document.TrackRevisions = true;//进入修订状态
                document.ShowRevisions = true;//修订状态下的文档修改会被标记出来
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }
        public static void CloseTrackRevisions(Word.Document document)
        {
            try
            {
                document.TrackRevisions = false;//退出修订状态
                document.ShowRevisions = false;//不再标记修订内容
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }

        public static void ProtectionDocument(Word.Document document, Word.WdProtectionType protectionType, string password)
        {
            try
            {
                // Any type other than none protects with the given password, and none unprotects
                // with it. Errors such as a wrong password go to OnException.
                object objPassword;
                objPassword = password;
                if (protectionType != Word.WdProtectionType.wdNoProtection)
                {
                    document.Protect(protectionType, ref MissType, ref objPassword, ref MissType, ref MissType);
                }
                else
                {
                    document.Unprotect(ref objPassword);
                }
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }
        /// <summary>
        /// 保护文档
        /// </summary>
        /// <param name="protectionType"></param>
        public static void ProtectionDocument(Word.Document document, Word.WdProtectionType protectionType)
        {
            try
            {
                object objPassword;
                // Uses ProtectDocDefaultPwd, so documents protected here can be unprotected by
                // UnProtectionDocument(document) without passing a password.
                objPassword = ProtectDocDefaultPwd;
                if (protectionType != Word.WdProtectionType.wdNoProtection)
                {
                    document.Protect(protectionType, ref MissType, ref objPassword, ref MissType, ref MissType);
                }
                else
                {
                    document.Unprotect(ref objPassword);
                }
            }
            catch (Exception ex)
            {
                DoException(ex);
            }
        }
        /// <summary>
        /// 保护文档 修订
        /// </summary>
        /// <param name="document"></param>
        public static void ProtectionDocumentByOnlyRevisions(Word.Document document)
        {
            // Protection that allows only tracked revisions, using the default password.
            ProtectionDocument(document, Word.WdProtectionType.wdAllowOnlyRevisions);
        }

        /// <summary>
        /// 保护文档 批注
        /// </summary>
        /// <param name="document"></param>
        public static void ProtectionDocumentByOnlyComments(Word.Document document)
        {
            ProtectionDocument(document, Word.WdProtectionType.wdAllowOnlyComments);
        }
        /// <summary>
        /// 保护文档 窗体
        /// </summary>
        /// <param name="document"></param>
        public static void ProtectionDocumentByOnlyFormFields(Word.Document document)
        {
            ProtectionDocument(document, Word.WdProtectionType.wdAllowOnlyFormFields);
        }

        /// <summary>
        /// 保护文档 只读
        /// </summary>
        /// <param name="document"></param>
        public static void ProtectionDocumentByOnlyReading(Word.Document document)
        {
            ProtectionDocument(document, Word.WdProtectionType.wdAllowOnlyReading);
        }

        /// <summary>
        /// 取消文档安全保护
        /// </summary>
        /// <param name="document">文档</param>
        /// <returns></returns>
        public static void UnProtectionDocument(Word.Document document, string passsword)
        {
            // Unlike UnprotectDocument, errors here, such as a wrong password, reach the caller.
            // An unprotected document is left alone.
            if (HasProtected(document))
            {
                object objPassword = passsword;
                document.Unprotect(ref objPassword);
            }
        }
        /// <summary>
        /// 取消文档安全保护
        /// </summary>
        /// <returns></returns>
        public static void UnProtectionDocument(Word.Document document)
        {
            UnProtectionDocument(document, ProtectDocDefaultPwd);
        }
        /// <summary>
        /// 更新书签文本，文本全部覆盖原有的值
        /// </summary>
        /// <param name="bookmarkName"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Word.Range UpdateBookmarkText(Word.Document document, string bookmarkName, string text)
        {
            return UpdateBookmarkText(document, bookmarkName, text, false);
        }
        /// <summary>
        /// 更新书签文本并让书签覆盖新的文本
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookmarkName"></param>
        /// <param name="text"></param>
        /// <param name="isAppend">为真时追加在原有文本之后，否则覆盖原有文本</param>
        /// <returns>书签的新范围，没有该书签时为null</returns>
        public static Word.Range UpdateBookmarkText(Word.Document document, string bookmarkName, string text, bool isAppend)
        {
            // Replacing or appending text can leave the bookmark no longer covering the new text,
            // so it is re-added under the same name over the updated range. Example: a bookmark
            // over "AB" with isAppend and "C" ends over "ABC"; without isAppend it ends over "C".
            Word.Bookmark bookmark = GetBookmark(document, bookmarkName);
            if (bookmark == null)
                return null;
            Word.Range range = bookmark.Range;
            if (isAppend)
                range.InsertAfter(text);
            else
                range.Text = text;
            object rangeObject = range;
            document.Bookmarks.Add(bookmarkName, ref rangeObject);
            return range;
        }
        #endregion
        #region 段落操作公用方法


        /// <summary>
        /// 将文档切换到纯编辑模式，编辑控件表单将被隐藏。
        /// </summary>
        /// <param name="document"></param>
        public static void SetDocumentToNonFormsDesign(Word.Document document)
        {
            // ToggleFormsDesign flips the mode, so it is called only when design mode is on.
            if (document.FormsDesign)
                document.ToggleFormsDesign();
        }
        #endregion

        #region 文章内容处理方法

        /// <summary>
        /// 过滤带有特殊意义字符的方法
        /// </summary>
        /// <param name="orgStr">原始字符串</param>
        /// <returns>过滤掉特殊意义字符的新字符串</returns>
        public static string FilterSpecialCharacters(string orgStr)
        {
            // Removes the listed control characters, such as paragraph, line and page break marks
            // and cell marks, from text read out of Word. "\v" is the same character as 11 and is
            // removed again. Null or empty input returns an empty string.
            if (orgStr == null || string.IsNullOrEmpty(orgStr))
            {
                return "";
            }
            return orgStr.Replace(((char)11).ToString(), "") //垂直制表符，会形成BLANK块
                .Replace(((char)13).ToString(), "") //回车符
                .Replace(((char)7).ToString(), "") //铃声符
                .Replace(((char)8).ToString(), "") //退格符
                .Replace(((char)12).ToString(), "") //换页符，会形成OXFFFD块
                .Replace(((char)10).ToString(), "") //换行符
                .Replace(((char)9).ToString(), "") //水平制表符
                .Replace("\v", ""); //垂直制表符 
        }

        #endregion
        #region 公开属性


        /// <summary>
        /// 得到Word
        /// </summary>
        [Category("Office对象"), Description("Office控件")]
        public AxDSOFramer.AxFramerControl Office
        {
            get
            {
                // Exposes the framer itself, for settings not wrapped here.
                return axFramerControl1;
            }
        }
        /// <summary>
        /// 得到Word
        /// </summary>
        [Category("Word对象"), Description("获取Word的Application[只读]")]
        public Word.Application Application
        {
            get
            {
                // Null until a Word Open or New succeeds, and null again after Close.
                return _application;
            }
        }


        public Microsoft.Office.Interop.Excel.Workbook WorkBook
        {
            get
            {
                // Set only by New(bool) and OpenExcel.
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
        /// 获取当前文档
        /// </summary>
        [Category("Word对象"), Description("获取Word的当前激活的文档[只读]")]
        public Word.Document ActiveDocument
        {
            get
            {
                return _activeDocument;
            }
        }
        /// <summary>
        /// 获取当前文档
        /// </summary>
        [Category("Word对象"), Description("获取Word的当前激活的文档[只读]")]
        public object ActiveObject
        {
            get
            {
                return _activeObject;
            }
        }
        /// <summary>
        /// 获取当前文档
        /// </summary>
        [Category("Word对象"), Description("获取Word的当前激活的文档[只读]")]
        public object ActiveWindowObject
        {
            get
            {
                return _activeWindowObject;
            }
        }
        /// <summary>
        /// 获取当前窗口
        /// </summary>
        [Category("Word对象"), Description("获取Word的当前激活的窗口[只读]")]
        public Word.Window ActiveWindow
        {
            get
            {
                // These wrappers return null rather than throwing while no Word document is open.
                return _activeDocument != null ? _activeDocument.ActiveWindow : null;
            }
        }
        /// <summary>
        /// 获取Sections
        /// </summary>
        [Category("Word对象"), Description("获取Word的Sections[只读]")]
        public Word.Sections Sections
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Sections : null;
            }
        }
        /// <summary>
        /// 获取Paragraphs
        /// </summary>
        [Category("Word对象"), Description("获取Word的Paragraphs[只读]")]
        public Word.Paragraphs Paragraphs
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Paragraphs : null;
            }
        }
        /// <summary>
        /// 获取Words
        /// </summary>
        [Category("Word对象"), Description("获取Word的Words[只读]")]
        public Word.Words Words
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Words : null;
            }
        }
        /// <summary>
        /// 获取Word文档选集
        /// </summary>
        [Category("Word对象"), Description("获取Word文档选集[只读]")]
        public Word.Selection Selection
        {
            get
            {
                // Comes from the application, so it is the selection of whichever Word window is
                // active.
                return _application != null ? _application.Selection : null;
            }
        }
        /// <summary>
        /// 获取Word书签集
        /// </summary>
        [Category("Word对象"), Description("获取Word书签集[只读]")]
        public Word.Bookmarks Bookmarks
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Bookmarks : null;
            }
        }
        /// <summary>
        /// 获取Word模板集
        /// </summary>
        [Category("Word对象"), Description("获取Word模板集[只读]")]
        public Word.Templates Templates
        {
            get
            {
                return _application != null ? _application.Templates : null;
            }
        }
        /// <summary>
        /// 获取Word域集合
        /// </summary>
        [Category("Word对象"), Description("获取Word域集合[只读]")]
        public Word.Fields Fields
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Fields : null;
            }
        }
        /// <summary>
        /// 获取Word保护类型
        /// </summary>
        [Category("Word对象"), Description("获取Word保护类型[只读]")]
        public Word.WdProtectionType ProtectionType
        {
            get
            {
                // With no document open, this reports wdNoProtection.
                return _activeDocument != null ? _activeDocument.ProtectionType : Word.WdProtectionType.wdNoProtection;
            }
        }
        /// <summary>
        /// 获取 Word 的内容 Range
        /// </summary>
        [Category("Word对象"), Description("获取Word的内容Range[只读]")]
        public Word.Range Content
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Content : null;
            }
        }
        /// <summary>
        /// 获取 Word 的 Email
        /// </summary>
        [Category("Word对象"), Description("获取Word的Email[只读]")]
        public Word.Email Email
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Email : null;
            }
        }
        /// <summary>
        /// 获取 Word 的 InlineShapes
        /// </summary>
        [Category("Word对象"), Description("获取Word的InlineShapes[只读]")]
        public Word.InlineShapes InlineShapes
        {
            get
            {
                return _activeDocument != null ? _activeDocument.InlineShapes : null;
            }
        }
        /// <summary>
        /// 获取 Word 的 Shapes
        /// </summary>
        [Category("Word对象"), Description("获取Word的Shapes[只读]")]
        public Word.Shapes Shapes
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Shapes : null;
            }
        }
        /// <summary>
        /// 获取 Word 的 Tables
        /// </summary>
        [Category("Word对象"), Description("获取Word的Tables[只读]")]
        public Word.Tables Tables
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Tables : null;
            }
        }
        /// <summary>
        /// 获取 Word 的 Windows
        /// </summary>
        [Category("Word对象"), Description("获取Word的Windows[只读]")]
        public Word.Windows Windows
        {
            get
            {
                return _activeDocument != null ? _activeDocument.Windows : null;
            }
        }

        /// <summary>
        /// 获取Word控件的标题
        /// </summary>
        [Category("Word属性"), Description("获取Word控件的标题")]
        public string Caption
        {
            get
            {
                return axFramerControl1.Caption;
            }
            set
            {
                axFramerControl1.Caption = value;
            }
        }
        /// <summary>
        /// 设置Word的只读状态
        /// </summary>
        [Category("Word属性"), Description("设置Word的只读状态")]
        public Boolean ReadOnly
        {
            get
            {
                // Has no setter. It reports the document's read-only state, and false when no
                // document is open.
                return (_activeDocument != null && _activeDocument.ReadOnly);
            }
        }
        /// <summary>
        /// 设置Word是否有密码状态
        /// </summary>
        [Category("Word属性"), Description("获取Word是否有密码[只读]")]
        public Boolean HasPassword
        {
            get
            {
                return (_activeDocument != null && _activeDocument.HasPassword);
            }
        }
        /// <summary>
        /// 获取Word光标位置
        /// </summary>
        [Category("Word属性"), Description("获取Word光标起始位置")]
        public int SelectionStart
        {
            get
            {
                // Reads 0 and ignores writes when there is no Word application.
                if (Selection == null)
                {
                    return 0;
                }
                return Selection.Start;
            }
            set
            {
                if (Selection != null)
                {
                    Selection.Start = value;
                }
            }
        }
        /// <summary>
        /// 获取Word结束位置
        /// </summary>
        [Category("Word属性"), Description("获取Word光标的结束位置")]
        public int SelectionEnd
        {
            get
            {
                if (Selection == null)
                {
                    return 0;
                }
                return Selection.End;
            }
            set
            {
                if (Selection != null)
                {
                    Selection.End = value;
                }
            }
        }
        /// <summary>
        /// 获取文档路径
        /// </summary>
        [Category("Word属性"), Description("获取Word文档路径[只读]")]
        public string DocPath
        {
            get
            {
                // Path from the last Open or New. Close does not clear it.
                return _docPath;
            }
        }
        /// <summary>
        /// 菜单条显示或隐藏
        /// </summary>
        [Category("Word属性"), Description("Word菜单条显示或隐藏")]
        public bool MenuBar
        {
            // Reads and writes the framer's own menu bar setting directly.
            get { return axFramerControl1.Menubar; }
            set { axFramerControl1.Menubar = value; }
        }
        /// <summary>
        /// 标题条显示或隐藏
        /// </summary>
        [Category("Word属性"), Description("Word标题条显示或隐藏")]
        public bool Titlebar
        {
            get { return axFramerControl1.Titlebar; }
            set { axFramerControl1.Titlebar = value; }
        }
        /// <summary>
        /// 工具条显示或隐藏
        /// </summary>
        [Category("Word属性"), Description("Word工具条显示或隐藏")]
        public bool Toolbars
        {
            get { return axFramerControl1.Toolbars; }
            set { axFramerControl1.Toolbars = value; }
        }

        #endregion
    }
    }
