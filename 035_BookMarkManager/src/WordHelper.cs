/*
 * Static helpers for Word automation through the Office interop. They create and export documents,
 * move the selection to bookmarks named with the fixed prefixes, colour bookmark text, grant and
 * remove editing permissions (Editors) on ranges, and shut Word instances down. Most methods work
 * on a Document or Application supplied by the caller, while _wordApp is exposed through WordApp
 * and released by DisposeWordApp. Several methods turn COM errors into a false result or swallow
 * them. Shutdown quits without saving, releases the COM object and forces a garbage collection.
 */
namespace BookMarkManager
{
    using Microsoft.Office.Interop.Word;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.Contracts;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public sealed partial class WordHelper
    {
        //一般新标
        public const string PrefixBookmark = "gxebd_";

        //招标文件中锁定当前文档书签
        public const string PrefixBookmarkLock = "gxebdecplock";

        //因素条目书签前缀
        public const string PrefixFactorBookmark = "gxebdfactor_";

        //响应文件书签前缀
        public const string PrefixRespItemBookmark = "gxebd_ri_";

        //开标记录一览表书签
        public const string BidOpeningListBookmark = "gxebd_BidOpeningList";

        //2013新增，审核要点中的特殊书签
        public const string AuditPointBookmark = "gxebdItem_AuditPoint_";

        private static Microsoft.Office.Interop.Word._Application _wordApp;

        /// <summary>
        /// Boxed false, passed by ref as Open's ConfirmConversions argument, so no conversion
        /// dialog is shown for files in other formats.
        /// </summary>
        private static object confirmType = false;

        //缓存：文本框名称(key)和 书签集合(value)
        public static Dictionary<string, List<string>> dataItemAndBookMarkDictionary = null;

        /// <summary>
        /// Substrings tested by IsSpecificBookMark; while the list is empty, every name tests
        /// false.
        /// </summary>
        private static List<string> _listFilterMark = new List<string>();

        #region Word处理

        /// <summary>
        /// Null again after DisposeWordApp has run.
        /// </summary>
        public static Microsoft.Office.Interop.Word._Application WordApp
        {
            get
            {
                return _wordApp;
            }
        }

        /// <summary>
        /// 创建新Word文档
        /// </summary>
        /// <returns></returns>
        public static Microsoft.Office.Interop.Word.Document CreateWordAppNewDoc(Microsoft.Office.Interop.Word._Application application, string docTemplate, bool visible)
        {
            //创建一个Word程序对象，Visible 和 DisplayAlerts
            object template = docTemplate; //模板路径
            // NewTemplate false opens the result as a document rather than a new template. The
            // interop Add takes every argument as a ref object, hence the boxed locals.
            object newTemplate = false;
            object objDocType = WdDocumentType.wdTypeDocument;
            object visibleObj = visible;

            //创建文档，设置为可见
            Microsoft.Office.Interop.Word.Document aDoc = application.Documents.Add(ref template,
                                         ref newTemplate, ref objDocType, ref visibleObj);

            // Activation makes the new document the one that the application's Selection and
            // ActiveDocument refer to.
            aDoc.Activate();

            return aDoc;
        }

        /// <summary>
        /// 释放Word后台进程
        /// </summary>
        public static void DisposeWordApp()
        {
            object objSaveChange = WdSaveOptions.wdDoNotSaveChanges;
            object objOriginalFormat = WdOriginalFormat.wdWordDocument;
            object routeDocument = false;

            // Quit discards unsaved changes. Releasing the runtime callable wrapper and clearing
            // the field lets a later caller start fresh, and GC.Collect releases leftover wrappers
            // sooner.
            if (_wordApp != null)
            {
                _wordApp.Quit(ref objSaveChange, ref objOriginalFormat, ref routeDocument);
                Marshal.ReleaseComObject(_wordApp);
                _wordApp = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// 定位到因素条目对应的书签位置
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="pointCode"></param>
        /// <returns></returns>
        public static bool LocateFactorPoint(object doc, string pointCode)
        {
            Microsoft.Office.Interop.Word.Document objDoc = doc as Microsoft.Office.Interop.Word.Document;

            //没有书签不进入
            if (objDoc.Bookmarks.Count == 0)
            {
                return false;
            }

            string bookMarkName = "";

            //一般会进入else流程
            if (!pointCode.Contains(PrefixFactorBookmark))
            {
                // A code without the prefix gets it prepended, e.g. 12 becomes gxebdfactor_12. A
                // code that already contains the prefix anywhere is used unchanged.
                bookMarkName = PrefixFactorBookmark + pointCode;
            }
            else
            {
                bookMarkName = pointCode;
            }

            //要跳转的类型
            object what = WdGoToItem.wdGoToBookmark;
            object missing = Type.Missing;

            //要跳转的对象是
            object name = bookMarkName;

            try
            {
                // GoTo with wdGoToBookmark selects the bookmark's range. It throws when no
                // bookmark of that name exists, and the catch turns that into false.
                Microsoft.Office.Interop.Word.Range range = objDoc.Application.Selection.GoTo(ref what, ref missing, ref missing, ref name);

                //选择后，文档左移，不选中书签
                object count = System.Reflection.Missing.Value;
                object count2 = 1;
                object unit = WdUnits.wdCharacter;
                // Moving one character left with Extend left missing collapses the selection to
                // the bookmark's start, leaving the cursor there without the text selected.
                objDoc.Application.Selection.MoveLeft(ref unit, ref count2, ref count);

                return true;
            }
            catch
            {
                //抛出错误表示没有需要该书签
                return false;
            }
        }

        /// <summary>
        /// 判断是否修订过该文件
        /// </summary>
        /// <param name="selection"></param>
        /// <returns></returns>
        private static bool HasEdit(Microsoft.Office.Interop.Word.Selection selection)
        {
            //选中范围是否有标记
            if (selection.Editors.Count != default(int))
            {
                //有的情况是其他人新建该标签，但是没有提交保存
                return true;
            }

            return false;
        }

        private static bool IsSpecificBookMark(string strBookMark)
        {
            // Only the part before the first '>' is tested, e.g. ab>cd tests ab; any filter entry
            // contained in it yields true.
            string strNew = strBookMark.Split('>')[0];

            foreach (string item in _listFilterMark)
            {
                if (strNew.Contains(item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置书签颜色
        /// </summary>
        /// <param name="document"></param>
        /// <param name="wdColor"></param>
        public static void SetBookMarkFontColorFromName(Microsoft.Office.Interop.Word.Document document,
            string bookmarkName, WdColor wdColor)
        {
            // GetBookMarkByID does the lookup; when it yields null, the document is left
            // unchanged.
            Bookmark bookMark = GetBookMarkByID(document, bookmarkName);

            if (bookMark != null)
            {
                bookMark.Range.Font.Color = wdColor;
            }
        }

        /// <summary>
        /// 导出pdf
        /// </summary>
        /// <param name="document"></param>
        /// <param name="targetFilePath"></param>
        /// <returns></returns>
        public static bool ExportToPdf(Microsoft.Office.Interop.Word.Document document, string targetFilePath)
        {
            try
            {
                string path = targetFilePath;

                if (File.Exists(path))
                {
                    // The old file is deleted before exporting, so a failed export leaves no PDF
                    // at the target.
                    File.Delete(path);
                }

                // Version is a string such as 16.0, and the text before the first dot is parsed as
                // the major number. A version without a dot makes Substring throw, which ends as
                // false.
                string version = document.Application.Version;
                // The export below passes, in order: no opening afterwards, on-screen
                // optimisation, the whole document with markup, document properties and IRM kept,
                // PDF bookmarks from Word bookmarks, structure tags, bitmaps for missing fonts,
                // and ISO 19005-1 (PDF/A) output.
                version = version.Substring(0, version.IndexOf('.'));

                //获得主版本号后进入
                if (int.Parse(version) >= 12)
                {
                    //*******Office版本大于等于2007*******
                    object fixedFormatExt = Type.Missing;
                    ((Microsoft.Office.Interop.Word._Document)document).ExportAsFixedFormat(path, WdExportFormat.wdExportFormatPDF, false,
                        WdExportOptimizeFor.wdExportOptimizeForOnScreen, WdExportRange.wdExportAllDocument, 0, 0,
                        WdExportItem.wdExportDocumentWithMarkup, true, true, WdExportCreateBookmarks.wdExportCreateWordBookmarks,
                        true, true, true, ref fixedFormatExt);
                }
                else
                {
                    //*******Office版本小于2007*******
                    return false;
                }
            }
            catch (COMException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 导出PDF
        /// </summary>
        /// <param name="sourceFileNameList"></param>
        /// <param name="targetFilePath"></param>
        /// <returns></returns>
        public static bool ExportToPdf(List<string> sourceFileNameList, string targetFilePath)
        {
            // A separate Application instance is created from its class id, independent of
            // _wordApp, and the finally block quits it on every path, including the early returns.
            Microsoft.Office.Interop.Word.Application docApplication = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));

            try
            {
                //遍历要转换的文档文件名称
                foreach (string sourceFileName in sourceFileNameList)
                {
                    //声明变量
                    Microsoft.Office.Interop.Word.Document doc = null;

                    //判断生成PDF的文件路径是否存在
                    string path = targetFilePath + "\\" + Path.GetFileNameWithoutExtension(sourceFileName) + ".pdf";

                    // The output name is the source name with .pdf, e.g. source C:\in\a.docx and
                    // target C:\out give C:\out\a.pdf. Any file already there is deleted first.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }

                    //打开要导出的文件
                    object Nothing = System.Reflection.Missing.Value;
                    object fileName = sourceFileName;
                    object isRead = false;
                    object readOnly = false;

                    // Opened writable and invisible (isRead sits in the Visible position) with no
                    // conversion dialog. Documents are not closed one by one; quitting the
                    // application in finally closes them all without saving.
                    doc = docApplication.Documents.Open(ref fileName, ref confirmType,
                         ref readOnly, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                         ref Nothing, ref Nothing, ref isRead, ref Nothing, ref Nothing, ref Nothing, ref Nothing);

                    // The first failure ends the loop with false, and PDFs already written for
                    // earlier files stay in place.
                    string version = doc.Application.Version;
                    version = version.Substring(0, version.IndexOf('.'));

                    //获得主版本号后进入
                    if (int.Parse(version) >= 12)
                    {
                        //*******Office版本大于等于2007*******
                        object fixedFormatExt = Type.Missing;
                        ((Microsoft.Office.Interop.Word._Document)doc).ExportAsFixedFormat(path, WdExportFormat.wdExportFormatPDF, false,
                            WdExportOptimizeFor.wdExportOptimizeForOnScreen, WdExportRange.wdExportAllDocument, 0, 0,
                            WdExportItem.wdExportDocumentWithMarkup, true, true, WdExportCreateBookmarks.wdExportCreateWordBookmarks,
                            true, true, true, ref fixedFormatExt);
                    }
                    else
                    {
                        //*******Office版本小于2007*******
                        return false;
                    }
                }
            }
            catch (COMException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                //关闭文档
                ReleaseResource(docApplication);
            }

            return true;
        }

        /// <summary>
        /// 根据Key排序数据，返回结果为从小到大排序
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        private static List<string> DictionarySortToList(Dictionary<int, string> dic)
        {
            if (dic.Count > 0)
            {
                //首先Dictionary按照键从大到小排
                List<KeyValuePair<int, string>> myList = new List<KeyValuePair<int, string>>(dic);

                // Sorting is descending by key and the result is then reversed, giving ascending
                // order. Keys 3,1,2 with values c,a,b sort to c,b,a and reverse to a,b,c. An empty
                // dictionary yields a new empty list.
                myList.Sort(
                    delegate(KeyValuePair<int, string> s1, KeyValuePair<int, string> s2)
                    {
                        return s2.Key.CompareTo(s1.Key);
                    }
                );

                List<string> result = new List<string>();

                for (int i = 0; i < myList.Count; i++)
                {
                    result.Add(myList[i].Value);
                }
                //反转集合
                result.Reverse();
                return result;
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// 解除范围的lock
        /// </summary>
        /// <param name="documentRange"></param>
        /// <returns></returns>
        public static bool AddEditorByRange(Microsoft.Office.Interop.Word.Range documentRange)
        {
            bool result = true;

            try
            {
                // A null range, or one that already has any editor, is left as is and still
                // reports true; only an exception gives false.
                if (documentRange != null)
                {
                    if (documentRange.Editors.Count == 0)
                    {
                        if (documentRange.Start == documentRange.End)
                        {
                            //当 start end 起始相同的时候 会异常，因此要牺牲一个空格作为代替
                            //解决方案 在最后方加入一个空格
                            documentRange.Text += " ";
                        }

                        object type = WdEditorType.wdEditorEveryone;
                        object start = documentRange.Start;
                        object end = documentRange.End;

                        // wdEditorEveryone makes the range editable by everyone once the document
                        // is protected against changes.
                        documentRange.Editors.Add(ref type);
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// Performs the same shutdown as DisposeWordApp for whichever application is passed in:
        /// quit without saving, release, collect. A null argument does nothing.
        /// </summary>
        public static void ReleaseResource(Microsoft.Office.Interop.Word._Application docApplication)
        {
            object objSaveChange = WdSaveOptions.wdDoNotSaveChanges;
            object objOriginalFormat = WdOriginalFormat.wdWordDocument;
            object routeDocument = false;

            if (docApplication != null)
            {
                docApplication.Quit(ref objSaveChange, ref objOriginalFormat, ref routeDocument);

                Marshal.ReleaseComObject(docApplication);
                docApplication = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// 释放残余word进程
        /// </summary>
        public static bool CloseWordProcess()
        {
            bool boolResult = false;

            // Candidates are WinWord processes whose main window title is empty or begins with
            // Microsoft, and other instances keep running. Kill failures are ignored, and the
            // result is true when any candidate was found, whether or not it was killed.
            Process[] WordProcess = System.Diagnostics.Process.GetProcessesByName("WinWord");

            foreach (Process item in WordProcess)
            {
                string strTitle = item.MainWindowTitle;

                if (string.IsNullOrEmpty(strTitle) || strTitle.StartsWith("Microsoft"))
                {
                    try
                    {
                        item.Kill();
                    }
                    catch
                    {
                    }

                    boolResult = true;
                }
            }

            return boolResult;
        }

        public static void UpdateCatalog(Microsoft.Office.Interop.Word.Document document)
        {
            //更新所有页码
            try
            {
                int num = document.TablesOfContents.Count;
                // TablesOfContents is 1-based, hence i + 1. Any failure stops the remaining
                // updates silently.
                for (int i = 0; i < num; i++)
                {
                    document.TablesOfContents[i + 1].Update();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 根据标签名来解锁
        /// </summary>
        /// <param name="editBookMarkName"></param>
        public static void UnLockEditByBookMark(Microsoft.Office.Interop.Word.Document document, string editBookMarkName)
        {
            if (document != null)
            {
                if (document.Bookmarks != null)
                {
                    if (document.Bookmarks.Count > 0)
                    {
                        foreach (Microsoft.Office.Interop.Word.Bookmark item in document.Bookmarks)
                        {
                            // This is a substring match, so a short name unlocks every bookmark
                            // containing it; e.g. gxebd_ also matches names starting with
                            // gxebd_ri_.
                            if (item.Name.Contains(editBookMarkName))
                            {
                                AddEditorByRange(item.Range);
                            }
                        }
                    }
                }
            }
        }

        public static void AddBookmark(Microsoft.Office.Interop.Word.Document document, Microsoft.Office.Interop.Word.Range range, string bookmarkName)
        {
            object oRange = range;

            // The range is boxed because the interop Add takes its range as a ref object.
            document.Bookmarks.Add(bookmarkName, ref oRange);
        }

        /// <summary>
        /// 解锁修订文档
        /// </summary>
        /// <param name="document"></param>
        public static void AddEditor(Microsoft.Office.Interop.Word.Document document)
        {
            object type = WdEditorType.wdEditorEveryone;

            // Grants everyone editing rights on the active window's current selection, not on a
            // range passed in.
            document.ActiveWindow.Selection.Editors.Add(ref type);
        }

        /// <summary>
        /// 删除所有Editors
        /// </summary>
        public static void DelEditors(Microsoft.Office.Interop.Word.Range range)
        {
            try
            {
                Editor editor;
                // The index stays 1 because each Delete shifts the remaining editors down, and the
                // loop runs the original count of times, so three editors are removed as item 1
                // three times.
                object i = 1;
                int cnt = range.Editors.Count;
                for (int a = cnt; a > 0; a--)
                {
                    editor = range.Editors.Item(ref i);
                    editor.Delete();
                }
            }
            catch (Exception ex)
            {
                // The message goes to Trace, which reaches LogHelper only if it is registered as a
                // listener.
                Trace.WriteLine(ex.Message);
            }
        }

        #endregion
    }
}
