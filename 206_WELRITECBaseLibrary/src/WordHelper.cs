/*
 * Drives Microsoft Word through COM interop: it creates a shared Word instance with a new
 * document, adds and finds named bookmarks, gives everyone edit permission on bookmark ranges,
 * updates tables of contents, and converts files to HTML or PDF. CreateWordApp sets one static
 * application field and DisposeWordApp clears it. WordToHtml and ExportToPdf each start and quit
 * their own separate instance. Protected documents are unprotected for the time it takes to add a
 * bookmark, then protected again in a finally block. Most failures are logged through LogHelper
 * and returned as false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using WELRITEC.BaseModel;
using Comm.Library;
using Comm.Controls.Office;

namespace WELRITEC.BaseLibrary
{
    public sealed partial class WordHelper
    {
        #region 常量字符
        public const string PrefixBookmark = "gxebd_";
        public const string PrefixBookmarkLock = "gxebdecplock";
        /// <summary>
        /// InsertFactor and LocateFactorPoint both add this prefix to an id that lacks it, so they
        /// produce the same bookmark name for the same id; for example "12" becomes
        /// "gxebdfactor_12".
        /// </summary>
        public const string PrefixFactorBookmark = "gxebdfactor_";
        public const string PrefixRespItemBookmark = "gxebd_ri_";
        public const string BidOpeningListBookmark = "gxebd_BidOpeningList";
        public const string AuditPointBookmark = "gxebdItem_AuditPoint_";
        #endregion
        #region Private Fields
        /// <summary>
        /// Holds only the latest instance created by CreateWordApp, and DisposeWordApp quits only
        /// that one.
        /// </summary>
        private static Microsoft.Office.Interop.Word._Application _wordApp = null;
        #endregion
        #region Public Properties
        public static Microsoft.Office.Interop.Word._Application WordApp
        {
            get
            {
                return _wordApp;
            }
        }

        /// <summary>
        /// 模板数据字典
        /// </summary>
        /// key: 数据项编码
        /// value：Word书签编码
        public static Dictionary<string, List<string>> dataItemAndBookMarkDictionary = null;
        #endregion

        #region Public Method

        public static Microsoft.Office.Interop.Word.Document CreateWordApp(string docTemplate)
        {
            // Each call replaces the shared field with a new Word process, and the returned
            // document belongs to that new instance.
            _wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            return CreateWordAppNewDoc(_wordApp, docTemplate, false);
        }

        public static Microsoft.Office.Interop.Word.Document CreateWordApp()
        {
            // Passes an empty template path to the main overload.
            return CreateWordApp("");
        }

        /// <summary>
        /// Adds a document based on the template, not as a new template, with type wdTypeDocument.
        /// Visibility comes from the parameter, and the document is activated so the application's
        /// Selection refers to it.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Document CreateWordAppNewDoc(Microsoft.Office.Interop.Word._Application application, string docTemplate, bool visible)
        {
            object obj_template = docTemplate;

            object obj_false = false;
            object obj_newTemplate = Microsoft.Office.Interop.Word.WdDocumentType.wdTypeDocument;
            object obj_visible = visible;

            Microsoft.Office.Interop.Word.Document document = application.Documents.Add(ref obj_template, ref obj_false,
                ref obj_newTemplate, ref obj_visible);
            document.Activate();
            return document;
        }

        public static void DisposeWordApp()
        {
            // Quits without saving any open document, so unsaved edits are discarded.
            object obj_no = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
            object obj_original = Microsoft.Office.Interop.Word.WdOriginalFormat.wdWordDocument;
            object obj_null = false;

            if (_wordApp != null)
            {
                _wordApp.Quit(ref obj_no, ref obj_original, ref obj_null);
                // Releasing the COM reference and forcing a collection lets the Word process exit
                // instead of lingering while the runtime wrapper is alive.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_wordApp);
                _wordApp = null;
                GC.Collect();
            }
        }

        public static bool InsertFactor(Microsoft.Office.Interop.Word.Document document, string id)
        {
            // The original protection state is remembered so that protection is only put back on
            // documents that had it before.
            bool hasProtection = ExOffice.HasProtected(document);
            if (hasProtection)
            {
                ExOffice.UnProtectionDocument(document);
            }
            try
            {
                int start = document.Application.Selection.Start;
                int end = document.Application.Selection.End;
                int docLen = document.Characters.Count;
                // An empty selection (a bare caret) is widened to a span of about six characters
                // so the bookmark covers real text. A selection that is not empty is used as it
                // is.
                if (start == end)
                {
                    // For a caret at 10 in a 100-character document, the range becomes 7..13.
                    if (start - 3 >= 0 && end + 3 <= docLen)
                    {
                        start = start - 3;
                        end = end + 3;
                    }
                    else if (start < 3 && docLen - end >= 6)
                    {
                        end += 6;
                    }
                    else if (end + 3 > docLen && start - 6 >= 0)
                    {
                        start -= 6;
                    }
                    else if (start - 6 < 0 && end + 6 > docLen && docLen >= 6)
                    {
                        start = 0;
                        end = docLen;
                    }
                    else
                    {
                        start = 0;
                        end = docLen;
                    }
                }

                object obj_start = start;
                object obj_end = end;
                object obj_range = document.Range(ref obj_start, ref obj_end);
                // An id that already contains the factor prefix is used as the full bookmark name,
                // so callers can pass either form.
                if (!id.Contains(PrefixFactorBookmark))
                {
                    // The bookmark spans the computed start/end range.
                    document.Bookmarks.Add(PrefixFactorBookmark + id, ref obj_range);
                }
                else
                {
                    document.Bookmarks.Add(id, ref obj_range);
                }
                return true;
            }
            finally
            {
                // Runs even when Bookmarks.Add throws, so a document that was protected is put
                // back under read-only protection either way.
                if (hasProtection)
                {
                    ExOffice.ProtectionDocumentByOnlyReading(document);
                }
            }
        }

        public static bool LocateFactorPoint(Microsoft.Office.Interop.Word.Document document, string pointCode)
        {
            // With no bookmarks the lookup is skipped and the method reports failure straight
            // away.
            if (document.Bookmarks.Count == 0)
            {
                return false;
            }
            string bookmarkName = "";
            if (!pointCode.Contains(PrefixFactorBookmark))
            {
                bookmarkName = PrefixFactorBookmark + pointCode;
            }
            else
            {
                bookmarkName = pointCode;
            }
            object what = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToBookmark;
            object missing = Type.Missing;
            object name = bookmarkName;
            try
            {
                // GoTo selects the whole bookmark; a missing name throws, and the catch below
                // turns that into false.
                Microsoft.Office.Interop.Word.Range range = document.Application.Selection.GoTo(ref what, ref missing, ref missing, ref name);

                object missRange = System.Reflection.Missing.Value;
                object countPointNum = 1;
                object unit = Microsoft.Office.Interop.Word.WdUnits.wdCharacter;
                // A one-character MoveLeft on a non-empty selection collapses it to its start,
                // which leaves the caret at the beginning of the bookmark.
                document.Application.Selection.MoveLeft(ref unit, ref countPointNum, ref missRange);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool HasEdit(Microsoft.Office.Interop.Word.Selection selection)
        {
            // True as soon as the selection carries any editor permission entry.
            if (selection.Editors.Count != 0)
            {
                return true;

            }
            return false;
        }
        private static List<string> _listFilterMark = new List<string>();
        /// <summary>
        /// Each call appends both markers again, so repeated calls leave duplicates. This does not
        /// change the result of IsSpecificBookMark. Until the first call the filter list is empty
        /// and every name is non-specific.
        /// </summary>
        public static void InitializeContext()
        {
            string strBidderMark = "candidateInfo";
            string strWBidderMark = "winningBidder";

            _listFilterMark.Add(strBidderMark);
            _listFilterMark.Add(strWBidderMark);

        }
        private static bool IsSpecificBookMark(string strBookMark)
        {
            // Only the text before the first '>' is tested; "candidateInfo_1>x" gives
            // "candidateInfo_1", which matches.
            string strRealBookMark = strBookMark.Split('>')[0];
            foreach (var item in _listFilterMark)
            {
                // This is a substring match on the part before '>', so any such name containing
                // "candidateInfo" or "winningBidder" counts.
                if (strRealBookMark.Contains(item))
                {
                    return true;
                }
            }
            return false;
        }
        public static void SetBookMarkFontColorFromName(Microsoft.Office.Interop.Word.Document document, string bookmarkName, Microsoft.Office.Interop.Word.WdColor wdColor)
        {
            // A null bookmark from the lookup makes this a no-op rather than an error.
            Microsoft.Office.Interop.Word.Bookmark b = GetBookMarkByID(document, bookmarkName);
            if (b != null)
                b.Range.Font.Color = wdColor;
        }

        #endregion

        /// <summary>
        ///  WORD 文档转换成 HTML 文档
        /// </summary>
        /// <param name="strFileName">WORD 文档路径名</param>
        /// <param name="strSaveFileName">转换成 HTML 文档路径名</param>
        public static void WordToHtml(string strFileName, string strSaveFileName)
        {
            Microsoft.Office.Interop.Word.ApplicationClass wordApp;
            Microsoft.Office.Interop.Word.Document doc;
            Object oMissing = System.Reflection.Missing.Value;

            wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            // Quit in the finally block runs even when Open or SaveAs throws, so the private Word
            // instance is not left running.
            try
            {
            object obj_fileName = strFileName;
            doc = wordApp.Documents.Open(ref obj_fileName,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing);
                        
            System.Type objWordType = wordApp.GetType();
            System.Type objDocType = wordApp.Documents.GetType();
            System.Type objFileType = doc.GetType();

            //选择另存为操作
            object obj_saveFileName = strSaveFileName;
            // SaveAs is called through reflection with only the file name and the HTML format, so
            // every other save option keeps Word's default.
            objFileType.InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, doc, new object[] { obj_saveFileName, Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatHTML });
            //关闭文档对象
            doc.Close(ref oMissing, ref oMissing, ref oMissing);
            }
            finally
            {
                //关闭Word应用程序实例
                wordApp.Quit(ref oMissing, ref oMissing, ref oMissing);
            }
        }

        private static void DeleteFile(string fileName)
        {
            // Checking existence first makes a missing file a silent no-op.
            if (System.IO.File.Exists(fileName))
            {
                System.IO.File.Delete(fileName);
            }
        }

        public static bool ExportToPdf(List<string> sourceFileNameList, string targetFilePath)
        {
            Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            try
            {
                foreach(var sourceFile in sourceFileNameList){
                    Microsoft.Office.Interop.Word.Document document = null;
                    // The output keeps the source's base name, so "D:\a\report.docx" with target
                    // "C:\out" gives "C:\out\report.pdf". Two sources with the same base name map
                    // to the same PDF, and the later one replaces the earlier.
                    string targetFileName = targetFilePath + @"\" + Path.GetFileNameWithoutExtension(sourceFile) + ".pdf";

                    if (File.Exists(targetFileName))
                    {
                        File.Delete(targetFileName);
                    }

                    Object Nothing = Missing.Value;
                    Object oPath = sourceFile;
                    Object isVisible = false;
                    Object readOnly = false;

                    document = wordApp.Documents.Open(ref oPath, ref Nothing, ref readOnly, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref isVisible, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    string wordVersion = document.Application.Version;
                    // Keeps the major version only, for example "12.0" becomes "12". A version
                    // string with no '.' throws, and the general catch logs it and returns false.
                    wordVersion = wordVersion.Substring(0, wordVersion.IndexOf('.'));
                    // Versions below 12 return false at once and the remaining files are not
                    // processed. The finally block still releases the Word instance.
                    if (int.Parse(wordVersion) >= 12)
                    {
                        object missing = Type.Missing;
                        document.ExportAsFixedFormat(targetFileName, Microsoft.Office.Interop.Word.WdExportFormat.wdExportFormatPDF, false,
                            Microsoft.Office.Interop.Word.WdExportOptimizeFor.wdExportOptimizeForOnScreen,
                            Microsoft.Office.Interop.Word.WdExportRange.wdExportAllDocument, 0, 0,
                            Microsoft.Office.Interop.Word.WdExportItem.wdExportDocumentWithMarkup,
                            true, true,
                            Microsoft.Office.Interop.Word.WdExportCreateBookmarks.wdExportCreateWordBookmarks, //书签
                            true, true, true, ref missing);
                    }
                    else return false;
                }
               
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
            finally
            {
                // Closes all documents and quits this private instance whether the loop finished,
                // returned early, or threw.
                ReleaseResource(wordApp);
            }
            return true;
        }

        private static List<string> DictionarySortToList(Dictionary<int,string> dic)
        {
            if (dic.Count > 0)
            {
                List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>(dic);
                list.Sort(delegate(KeyValuePair<int, string> s1, KeyValuePair<int, string> s2)
                {
                    // The comparison is reversed, so keys sort descending. The Reverse call below
                    // then puts the values in ascending key order: {3:c,1:a,2:b} sorts to c,b,a
                    // and returns a,b,c.
                    return s2.Key.CompareTo(s1.Key);
                });
                List<string> sortResult = new List<string>();
                //排序后的结果转换成列表 
                for (int i = 0; i < list.Count; i++)
                {
                    sortResult.Add( list[i].Value);
                }
                sortResult.Reverse();
                return sortResult;
            }
            else return new List<string>();
        }

        public static bool AddEditorByRange(Microsoft.Office.Interop.Word.Range documentRange)
        {
            bool result = true;
            try
            {
                // A null range, or one that already has editors, is left unchanged and still
                // reports true.
                if (documentRange != null && documentRange.Editors.Count == 0)
                {
                    if (documentRange.Start == documentRange.End)
                    {
                        // An empty range gets a space appended so the editor permission covers at
                        // least one character.
                        documentRange.Text += " ";
                    }
                    // wdEditorEveryone lets any user edit this range while the document is
                    // protected for reading only.
                    object objUser = Microsoft.Office.Interop.Word.WdEditorType.wdEditorEveryone;
                    object objstart = documentRange.Start;
                    object objEnd = documentRange.End;
                    documentRange.Editors.Add(ref objUser);
                }
            }
            catch (System.Exception ex)
            {
                result = false;
                LogHelper.WriteLog("异常", ex);
            }
            return result;
        }

        public static void ReleaseResource(Microsoft.Office.Interop.Word._Application docApplication)
        {
            // All open documents are closed before the application quits, so Quit has nothing left
            // to prompt about.
            ExOffice.CloseAllDocuments(docApplication);
            object objNoSave = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
            object objOriginal = Microsoft.Office.Interop.Word.WdOriginalFormat.wdWordDocument;
            object objNullObject = false;
            if (docApplication != null)
            {
                docApplication.Quit(ref objNoSave, ref objOriginal, ref objNullObject);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(docApplication);
                docApplication = null;
                GC.Collect();
            }
        }

        public static bool CloseWordProcess()
        {
            bool isSucceed = false;
            Process[] allWordServices = System.Diagnostics.Process.GetProcessesByName("WinWord");
            foreach (Process wordprocess in allWordServices)
            {
                string strWindowsText = wordprocess.MainWindowTitle;
                // Only processes whose main window title is empty, or begins with "Microsoft", are
                // killed. Word windows titled after an open document are left alone.
                if (strWindowsText == null || strWindowsText == "" || strWindowsText.StartsWith("Microsoft"))
                {
                    try
                    {
                        wordprocess.Kill();
                    }
                    catch
                    {
                    }
                    // A failed Kill is swallowed but still counts, so true means a matching
                    // process was found, not that it ended.
                    isSucceed = true;
                }
            }
            return isSucceed;
        }

        #region 文档操作
        private static void ClearClipboard()
        {
            // Clipboard.Clear needs an STA thread; calling it from an MTA thread throws
            // ThreadStateException.
            Clipboard.Clear();
        }

        /// <summary>
        /// 复制流程所使用的
        /// </summary>
        public static bool isContainCopyBk = false;
        #endregion

        public static void UpdateCatalog(Microsoft.Office.Interop.Word.Document document)
        {
            try
            {
                int count = document.TablesOfContents.Count;
                for (int i = 0; i < count; i++)
                {
                    // Word collections are 1-based, hence i + 1. The first failing update is
                    // logged and the remaining tables are not updated.
                    document.TablesOfContents[i + 1].Update();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新目录失败");
                LogHelper.WriteLog(ex.ToString());
            }
        }

        //批量解锁文档内容
        public static void UnLockEditByBookMark(Microsoft.Office.Interop.Word.Document document,string editBookMarkName)
        {
            if (document != null && document.Bookmarks != null && document.Bookmarks.Count > 0)
            {
                foreach (Microsoft.Office.Interop.Word.Bookmark bookmark in document.Bookmarks)
                {
                    // This is a substring match, so every bookmark whose name contains
                    // editBookMarkName is unlocked.
                    if (bookmark.Name.Contains(editBookMarkName))
                    {
                        // AddEditorByRange skips ranges that already have editors, so running this
                        // twice does not add duplicate permissions. It may append a space to empty
                        // bookmark ranges.
                        WordHelper.AddEditorByRange(bookmark.Range);
                    }
                }
            }
        }
    }
}
