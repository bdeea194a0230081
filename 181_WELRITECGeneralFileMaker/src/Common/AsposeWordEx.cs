/*
 * Wraps Aspose.Words to read, edit, merge, protect and convert Word files through static helpers.
 * Most methods take a path, load a fresh Document, change it and save it back to the same path;
 * overloads that take an already loaded Document leave saving to the caller. Many methods first
 * call LoadLicense, which also points FontSettings.DefaultInstance at the Windows fonts folder
 * that later loads and PDF saves reuse. Bookmarks are the anchors: data items are written into
 * bookmarks whose names contain "gxebd_" plus an item id, editable ranges are wrapped around
 * bookmarks, and document insertion runs through insertDocumentAfterBookMark,
 * RemoveBookmarkContent and insertDocumentAfterNode. Failures are usually caught, logged through
 * LogHelper and reported as a false, null or empty return with a message string.
 */
namespace WELRITEC.GeneralFileMaker.Common
{
    using Aspose.Words;
    using Aspose.Words.Drawing;
    using Aspose.Words.Fonts;
    using Aspose.Words.Replacing;
    using Aspose.Words.Saving;
    using Aspose.Words.Tables;
    using Comm.Library;
    using WELRITEC.BaseModel.DataItems;
    using WELRITEC.GeneralFileMaker.BusinessLogic.FileHelper;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Aspose.Word 文件操作公用类
    /// </summary>
    public class AsposeWordEx
    {
        /// <summary>
        /// Builds a new License from the file "Aspose.Words.lic" on every call, then registers the
        /// Windows fonts folder with the shared default font settings; the second argument true
        /// makes Aspose scan its subfolders as well. Because the settings object is shared, every
        /// Document that is given FontSettings.DefaultInstance afterwards resolves fonts from this
        /// folder.
        /// </summary>
        private static void LoadLicense()
        {
            License license = new License();
            license.SetLicense("Aspose.Words.lic");
            //在服务器上获取的字体宽度与本机字体宽度不一致

            string fontpath = string.Format("{0}\\fonts\\", Environment.GetEnvironmentVariable("WINDIR"));
            FontSettings.DefaultInstance.SetFontsFolder(fontpath, true);
        }
        /// <summary>
        /// 获取word文件的text
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static string GetDocumentText(string filePath, ref string msg)
        {
            // The returned text is the whole document as one string, with the control characters
            // Aspose uses for paragraph, cell and section breaks. A missing file gives an empty
            // string and leaves msg untouched, while any exception gives null with msg set and
            // logged, so callers can tell the two apart.
            try
            {
                LoadLicense();
                string text = string.Empty;
                if (File.Exists(filePath))
                {                    
                    Document doc = new Document(filePath);
                    doc.FontSettings = FontSettings.DefaultInstance;
                    text = doc.Document.GetText();                   
                }
                return text;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                LogHelper.WriteLog(msg);

                return null;
            }
        }

        /// <summary>
        /// 获取word文件的所有书签
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="msg">错误信息</param>
        /// <returns>所有书签</returns>
        public static List<Bookmark> GetAllBookMarks(string filePath, ref string msg)
        {
            // Copies every bookmark into a list in document order. A missing file gives an empty
            // list and an exception gives null. The Bookmark objects still belong to a Document
            // that this method never saves, so changing them later does not alter the file.
            try
            {
                LoadLicense();
                List<Bookmark> list = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    doc.FontSettings = FontSettings.DefaultInstance;
                    foreach (Bookmark bm in doc.Range.Bookmarks)
                        list.Add(bm);
                }

                return list;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                LogHelper.WriteLog(msg);
                return null;
            }
        }
        /// <summary>
        /// 通过书签名获取具体的书签
        /// </summary>
        /// <param name="doc">Aspose.Words.Document对象</param>
        /// <param name="bkName">书签名称</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static Bookmark GetBookmarkByName(Document doc, string bkName, ref string msg)
        {
            // Linear search with a case-sensitive exact match on the name; the first match is
            // returned, and null is returned both when no name matches and when an exception
            // occurs. A null doc makes doc.Range throw, which is caught, logged and copied into
            // msg.
            try
            {
                LoadLicense();

                foreach (Bookmark bm in doc.Range.Bookmarks)
                    if (bm.Name == bkName)
                        return bm;
                return null;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                LogHelper.WriteLog(msg);
                return null;
            }
        }
        /// <summary>
        /// 判断指定书签是否存在
        /// </summary>
        /// <param name="filePath">word文件路径</param>
        /// <param name="bookMarkName">书签名</param>
        /// <returns>存在!true:false</returns>
        public static bool IsExistBookMark(string filePath, string bookMarkName)
        {
            // Loads the file only to look for the name, using ordinal case-sensitive comparison. A
            // missing file, an unreadable or locked file and an absent bookmark all give false, so
            // false does not tell which of these happened.
            try
            {
                LoadLicense();

                List<Bookmark> list = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);                   
                    foreach (Bookmark bm in doc.Range.Bookmarks)
                    {
                        if (string.Equals(bm.Name,bookMarkName))
                            return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 判断指定书签是否存在
        /// </summary>
        /// <param name="doc">word文件对象</param>
        /// <param name="bookMarkName">书签名</param>
        /// <returns>存在!true:false</returns>
        public static bool IsExistBookMark(Document doc, string bookMarkName)
        {
            // Same search on a Document already in memory; ModifyBookMarkText(string, ...) uses it
            // so the file is loaded only once.
            try
            {
                LoadLicense();

                List<Bookmark> list = new List<Bookmark>();

                foreach (Bookmark bm in doc.Range.Bookmarks)
                {
                    if (string.Equals(bm.Name, bookMarkName))
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 获取包含指定字符串的书签名列表
        /// </summary>
        /// <param name="filePath">word文件路径</param>
        /// <param name="bookMarkName">书签名</param>
        /// <returns>List<string></returns>
        public static List<string> GetBookMarkListByName(string filePath, string bookMarkName)
        {
            // Matches by substring through string.Contains, so "price" selects "gxebd_price",
            // "gxebd_price2" and "x_price". An empty search string selects every bookmark because
            // Contains("") is true, and a null one throws, which is caught and returns null.
            try
            {
                LoadLicense();

                List<string> bookmarks = new List<string>();
                List<Bookmark> list = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    foreach (Bookmark bm in doc.Range.Bookmarks)
                    {
                        if (bm.Name.Contains(bookMarkName))
                            bookmarks.Add(bm.Name);
                    }
                }

                return bookmarks;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }

        }
        /// <summary>
        /// 获取包含指定字符串的书签名列表
        /// </summary>
        /// <param name="doc">word文件对象</param>
        /// <param name="bookMarkName">书签名</param>
        /// <returns></returns>
        public static List<string> GetBookMarkListByName(Document doc, string bookMarkName)
        {
            // In-memory version of the substring search; ModifyBookMarkText(Document, ...) and
            // AddEditableRange use it to reach every copy of one data item, since several
            // bookmarks may carry the same item id in their names.
            try
            {
                LoadLicense();

                List<string> bookmarks = new List<string>();
                List<Bookmark> list = new List<Bookmark>();
                foreach (Bookmark bm in doc.Range.Bookmarks)
                {
                    if (bm.Name.Contains(bookMarkName))
                        bookmarks.Add(bm.Name);
                }
                return bookmarks;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }

        }
        /// <summary>
        /// 合并word文件
        /// </summary>
        /// <param name="sourceFileFullPath">源文件</param>
        /// <param name="targetFileFullPath">目标文件</param>
        /// <param name="msg">合并信息</param>
        /// <returns></returns>
        public static bool MergeWordFile(string sourceFileFullPath, string targetFileFullPath, ref string msg)
        {
            // If the target does not exist yet, the source is copied byte for byte and nothing is
            // parsed. Otherwise the source is appended after the target's content and the target
            // file is overwritten; with UseDestinationStyles, styles of the same name take the
            // target's definitions.
            try
            {
                LoadLicense();
                if (!File.Exists(sourceFileFullPath))
                {
                    msg = "源文件路径无效";
                    return false;
                }
                if (!File.Exists(targetFileFullPath))
                {
                    File.Copy(sourceFileFullPath, targetFileFullPath);
                    return true;
                }
                Document doc = new Document(targetFileFullPath);
                Document docNext = new Document(sourceFileFullPath);

                // Both settings are made on the source's first section before appending, so the
                // joined part starts on a new page and its page numbers continue from the target's
                // instead of restarting.
                docNext.FirstSection.PageSetup.SectionStart = SectionStart.NewPage;
                docNext.FirstSection.PageSetup.RestartPageNumbering = false;
                doc.AppendDocument(docNext, ImportFormatMode.UseDestinationStyles);

                doc.Save(targetFileFullPath);
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 将光标定位到指定书签
        /// </summary>
        /// <param name="mainDoc"></param>
        /// <param name="bookMark"></param>
        /// <returns></returns>
        public static bool MoveToBookmark(Document mainDoc, String bookMark, bool isStart, bool isEnd, ref string msg)
        {
            // The builder is local and discarded, so the cursor position is not kept and the
            // document is not changed. The bool returned by builder.MoveToBookmark is not read, so
            // the method returns true unless Aspose throws.
            try
            {
                DocumentBuilder endBuilder = new DocumentBuilder(mainDoc);
                endBuilder.MoveToBookmark(bookMark, isStart, isEnd);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                msg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 插入word文件
        /// </summary>
        /// <param name="sourceFileFullPath">源文件</param>
        /// <param name="targetFileFullPath">目标文件</param>
        /// <param name="bookMark">插入位置</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool InsertWordFile(string sourceFileFullPath, string targetFileFullPath, string bookMark, ref string msg)
        {
            // Order matters: both paths are checked, DeleteTableInBookmark rewrites the target on
            // disk, and only then is the target loaded, so the loaded copy already lacks those
            // tables. A blank bookmark name appends the source's sections at the end instead.
            try
            {
                LoadLicense();
                if (!File.Exists(targetFileFullPath))
                {
                    msg = "目标文件路径无效";
                    return false;
                }
                if (!File.Exists(sourceFileFullPath))
                {
                    msg = "源文件路径无效";
                    return false;
                }

                // DeleteTableInBookmark saves the file itself; it must run before the load below,
                // or the later save would write back the tables it removed. Its false result is
                // not treated as an error here.
                if (DeleteTableInBookmark(targetFileFullPath, bookMark, ref msg))
                {
                    LogHelper.WriteLog("删除表格完成");
                }

                Document doc = new Document(targetFileFullPath);
                Document docNext = new Document(sourceFileFullPath);


                // insert document into bookmark
                var builder = new DocumentBuilder(doc);

                // A null, empty or all-blank name takes the append branch; a non-blank name that
                // matches no bookmark gives a null from the indexer, inserts nothing, yet still
                // saves the target and returns true.
                if (bookMark != null && bookMark.Trim().Length > 0)
                {
                    var bm = doc.Range.Bookmarks[bookMark];
                    if (bm != null)
                    {
                        // Clearing the bookmark's text first keeps the old placeholder from
                        // remaining in front of the inserted content.
                        bm.Text = "";
                        // move to insert position - a bookmark
                        builder.MoveToBookmark(bookMark);

                        // Writeln splits the paragraph at the cursor, so the new current
                        // paragraph's previous sibling is the paragraph that holds the bookmark;
                        // the source content is then chained right after it.
                        builder.Writeln();
                        Node insertAfterNode = builder.CurrentParagraph.PreviousSibling;


                        // Only msg is recorded here; insertion continues with the same node.
                        if ((insertAfterNode.NodeType != NodeType.Paragraph) && (insertAfterNode.NodeType != NodeType.Table))
                        {
                            msg = "The destination node should be either a paragraph or table.";
                        }

                        // we will be inserting into the parent of the destination paragraph
                        var dstStory = insertAfterNode.ParentNode;

                        // this removes any empty paragraphs from the end of the source document.

                        while ((docNext.LastSection.Body.LastParagraph != null) && (!docNext.LastSection.Body.LastParagraph.HasChildNodes))
                        {
                            docNext.LastSection.Body.LastParagraph.Remove();
                        }

                        // KeepSourceFormatting brings the source's formatting along, whereas the
                        // append branch below imports with UseDestinationStyles.
                        var importer = new NodeImporter((DocumentBase)docNext, (DocumentBase)doc, ImportFormatMode.KeepSourceFormatting);

                        // Only the body-level children (paragraphs and tables) of each section are
                        // copied, so the source's section breaks, page setup, headers and footers
                        // are not carried over and everything lands in the target's current
                        // section. Each imported node becomes the next anchor, keeping source
                        // order: with anchor P and source nodes A, B, C the result is P, A, B, C.
                        var sectionCount = docNext.Sections.Count;
                        for (int sectionIndex = 0; sectionIndex < sectionCount; sectionIndex++)
                        {
                            var srcSection = docNext.Sections[sectionIndex];
                            var childNodeCount = srcSection.Body.ChildNodes.Count;
                            for (int nodeIndex = 0; nodeIndex < childNodeCount; nodeIndex++)
                            {
                                var srcNode = srcSection.Body.ChildNodes[nodeIndex];
                                var newNode = importer.ImportNode(srcNode, true);

                                dstStory.InsertAfter(newNode, insertAfterNode);
                                insertAfterNode = newNode;
                            }
                        }
                    }
                }
                else// append at end
                {
                    // Whole sections are imported here, so the source keeps its own page setup and
                    // headers and footers while taking the target's style definitions.
                    foreach (Section section in docNext.Sections)
                    {
                        Node newNode = doc.ImportNode(section, true, ImportFormatMode.UseDestinationStyles);
                        doc.AppendChild(newNode);
                    }
                }
                doc.Save(targetFileFullPath);
                return true;
            }
            catch (Exception ex)
            {
                // Unlike most methods in this class, the exception is only copied into msg and not
                // logged.
                msg = ex.Message;
                return false;
            }
            finally
            {

            }
        }
        /// <summary>
        /// 返回word文档的属性
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetWordFileProperty(string filePath, ref string msg)
        {
            // PlainTextDocument reads the text and the properties of the file. Each built-in
            // property is stored as name to Value.ToString(); this method has no try block, so an
            // exception from loading, from Dictionary.Add on a repeated name or from ToString
            // reaches the caller. A missing file gives an empty dictionary with msg set.
            LoadLicense();
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return dic;
            }
            PlainTextDocument plainDoc = new PlainTextDocument(filePath);
            if (plainDoc.BuiltInDocumentProperties.Count > 0)
            {
                for (int i = 0; i < plainDoc.BuiltInDocumentProperties.Count; i++)
                {
                    dic.Add(plainDoc.BuiltInDocumentProperties[i].Name, plainDoc.BuiltInDocumentProperties[i].Value.ToString());
                }
            }
            return dic;

        }
        /// <summary>
        /// 根据属性名获取word文档的自定义属性
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="propName">属性名</param>
        /// <param name="msg">错误信息</param>
        /// <returns>指定属性名的属性值:string.Empty</returns>
        public static string GetWordCustomProperty(string filePath, string propName, ref string msg)
        {
            // Returns the first custom property whose name equals propName exactly and
            // case-sensitively. An absent property gives string.Empty without a message, while a
            // missing file or an exception gives string.Empty with msg set, so msg is the only way
            // to tell them apart.
            try
            {
                LoadLicense();

                if (!File.Exists(filePath))
                {
                    msg = "文件不存在";
                    return string.Empty;
                }

                PlainTextDocument plainDoc = new PlainTextDocument(filePath);
                if (plainDoc.CustomDocumentProperties.Count > 0)
                {
                    for (int i = 0; i < plainDoc.CustomDocumentProperties.Count; i++)
                    {
                        if (string.Equals(plainDoc.CustomDocumentProperties[i].Name, propName))
                        {
                            return plainDoc.CustomDocumentProperties[i].Value.ToString();
                        }
                    }
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                msg = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 文档中获取Variables变量的内容
        /// </summary>
        /// <param name="filePath">文档路径</param>
        /// <param name="variableName">变量名</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static string GetVariablesContent(string filePath, string variableName, ref string msg)
        {
            // Reads a document variable from doc.Variables and returns the indexer's result as is.
            // Any exception during loading or lookup is reported with the same "file may be in
            // use" message, and a missing file gives an empty string with its own message.
            LoadLicense();
            if (File.Exists(filePath))
            {
                try
                {
                    Document doc = new Document(filePath);
                    return doc.Variables[variableName];
                }
                catch
                {
                    msg = "操作失败，可能文件被占用";
                    return "";
                }
            }
            else
            {
                msg = "指定文件不存在";
                return "";
            }
        }
        /// <summary>
        /// 删除书签所在段落的所有表格
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMark">书签名</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool DeleteTableInBookmark(string filePath, string bookMark, ref string msg)
        {
            // Works on the file on disk and saves it in place, so callers must reload afterwards.
            // It needs an existing file and a non-blank bookmark name. It finds the table around
            // the bookmark start, moves the start's paragraph out in front of that table, deletes
            // the table when start and end share a parent, and then removes table parts among the
            // following siblings.
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            if (bookMark == null || bookMark.Trim() == "")
            {
                msg = "指定书签名不能为空";
                return false;
            }
            try
            {
                Document doc = new Document(filePath);
                // Find the bookmark and the table that contains it.
                Bookmark bkMark = doc.Range.Bookmarks[bookMark];
                CompositeNode bookmarkStartParent = bkMark.BookmarkStart.ParentNode;
                CompositeNode bookmarkEndParent = bkMark.BookmarkEnd.ParentNode;
                //BookmarkEnd 实际上有可能不是表格里
                CompositeNode tableParent;
                // Climbs from the start's parent to the nearest Table or the Body. For a start
                // inside a cell paragraph the chain is Paragraph, Cell, Row, Table and the loop
                // stops at Table; for a start in an ordinary body paragraph it stops at Body and
                // nothing is moved.
                if (bookmarkStartParent.NodeType != NodeType.Table)
                {
                    tableParent = bookmarkStartParent.ParentNode;
                    while (tableParent.NodeType != NodeType.Body && tableParent.NodeType != NodeType.Table)
                    {
                        tableParent = tableParent.ParentNode;
                    }

                }
                else
                {
                    tableParent = bookmarkStartParent;

                }
                if (tableParent.NodeType == NodeType.Table)
                {
                    // Inserting the node before the table moves it out of its cell, so the
                    // bookmark start survives when the table is removed on the next lines.
                    tableParent.ParentNode.InsertBefore(bookmarkStartParent, tableParent);

                    if (bookmarkEndParent == bookmarkStartParent)
                    {
                        tableParent.Remove();
                    }
                }

                //The node which needs removing (initialized with the node inside the table within the start border).
                var tableNode = bookmarkStartParent;
                // Walks sibling by sibling from the start's parent and stops once the node just
                // handled was the end's parent, because then both have the same next sibling.
                // Tables, rows and cells met on the way are removed and other nodes such as
                // paragraphs stay. The next sibling is read before Remove, which detaches the
                // node, and the direct cast throws for a sibling that is not composite; that
                // exception ends in the generic failure.
                while (tableNode != null && bookmarkEndParent.NextSibling != tableNode.NextSibling)
                {
                    var nextNode = (CompositeNode)tableNode.NextSibling;
                    if (tableNode.NodeType == NodeType.Table || tableNode.NodeType == NodeType.Row || tableNode.NodeType == NodeType.Cell)
                    {
                        tableNode.Remove();
                    }
                    var parentNode = tableNode.ParentNode;
                    tableNode = nextNode;
                }

                // Save the document back to the disk.
                doc.Save(filePath);
                return true;
            }
            catch
            {
                msg = "操作失败";
                return false;
            }
        }

        /// <summary>
        /// 删除所有的书签
        /// </summary>
        /// <param name="filePath">文档路径</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool DeleteAllBookmarks(string filePath, ref string msg)
        {
            // Clear removes every bookmark from the collection and the document; the file is then
            // saved in place. Any exception, such as a locked file, gives false with a generic
            // message.
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            try
            {
                Document doc = new Document(filePath);
                doc.Range.Bookmarks.Clear();
                doc.Save(filePath);
                return true;
            }
            catch
            {
                msg = "操作失败";
                return false;
            }
        }
        /// <summary>
        /// 修改指定书签的文字
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMark">书签名称(添加的指定内容是否保留原文字</param>
        /// <param name="txt">修改后的文本</param>
        /// <param name="flag">True-添加的指定内容保留原文字False-添加的指定内容替换原文字</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(string filePath, string bookMark, string txt, bool flag, ref string msg)
        {
            // The file checks and the load happen before the try block, so an exception while
            // loading reaches the caller instead of becoming false. When flag is true the builder
            // writes txt at the bookmark and the existing text stays; when false the bookmark's
            // text is replaced by txt. The file is saved in place on success.
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }

            if (bookMark == null || bookMark.Trim() == "")
            {
                msg = "指定书签名不能为空";
                return false;
            }

            Document doc = new Document(filePath);
            if (!IsExistBookMark(doc, bookMark))
            {
                msg = "指定书签名不能为空";
                return false;
            }
            try
            {
                Bookmark bm = doc.Range.Bookmarks[bookMark];
                if (flag)
                {
                    DocumentBuilder builder = new DocumentBuilder(doc);

                    builder.MoveToBookmark(bookMark);
                    builder.Write(txt);

                }
                else
                {
                    bm.Text = "";
                    bm.Text = txt;
                }

                doc.Save(filePath);
                return true;
            }
            catch (Exception e)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }
        /// <summary>
        /// 修改指定书签的文字
        /// </summary>
        /// <param name="doc">文件对象路径</param>
        /// <param name="bookMark">书签名称(添加的指定内容是否保留原文字</param>
        /// <param name="txt">修改后的文本</param>
        /// <param name="flag">True-添加的指定内容保留原文字False-添加的指定内容替换原文字</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(Document doc, string bookMark, string txt, bool flag, ref string msg)
        {


            // Writes txt into every bookmark whose name contains "gxebd_" plus the given id, so
            // one data item fills all of its places; for id "price" the pattern "gxebd_price" also
            // matches "gxebd_price2". The flag parameter is not read, text is always replaced,
            // nothing is saved, and true is returned even when no bookmark matches.
            try
            {
                string pattern = _prefixBookmark + bookMark;

                // If the lookup fails it returns null and the foreach below throws, which the
                // catch turns into false.
                List<string> bookMarkNames = GetBookMarkListByName(doc, pattern);

                foreach (string bkname in bookMarkNames)
                {
                    Bookmark bm = doc.Range.Bookmarks[bkname];
                    DocumentBuilder builder = new DocumentBuilder(doc);

                    bm.Text = txt;

                }

                // Every editable range in the whole document is opened to all editors on each
                // call, so a batch of N items repeats this N times.
                NodeCollection children = doc.GetChildNodes(NodeType.EditableRangeStart, true);

                foreach (EditableRangeStart editableRange in children)
                {
                    editableRange.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone; ;
                }

                return true;

            }
            catch (Exception e)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }
        /// <summary>
        /// 批量更新数据项值
        /// </summary>
        /// <param name="fileFullPath">文件全路径</param>
        /// <param name="list">数据项集合</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool BatchUpdateDataItems(string fileFullPath, DataItemList list, ref string msg)
        {
            // All items are written to one in-memory document, which is saved once at the end. Any
            // exception means nothing is written, and a failed item returns false before the save.
            try
            {
                LoadLicense();

                LogHelper.WriteLog("开始更新数据项（前后添加空格）！");

                // A null list or an empty ItemList stops before the file is loaded; the file is
                // then left untouched.
                if (list == null || list.ItemList.Count == 0)
                {
                    msg = string.Format("需要更新的数据项为null或数量为0");
                    return false;
                }

                Document doc = new Document(fileFullPath);

                foreach (DataItem item in list.ItemList)
                {
                    // Items whose id contains this text get the supplier name from
                    // FrmMainControl.Manager. Because the items are objects whose fields are
                    // assigned here, the caller's list sees the new values after the call.
                    if (item.DataItemId.Contains("noWinningBiddingSupplier"))
                    {
                        item.DataItemValue = FrmMainControl.Manager.supplierName;
                    }

                    // The winning-bidder override applies only when Consts.GeneralFileType is one
                    // of these two codes.
                    if (Consts.GeneralFileType == "41" || Consts.GeneralFileType == "101")
                    {
                        if (item.DataItemId.Contains("pack_1_winningBidder"))
                        {
                            item.DataItemValue = FrmMainControl.Manager.supplierName;
                        }
                    }

                    // A null or empty value becomes an empty string and any other value is trimmed
                    // at both ends before it is written.
                    string dataItemValue = string.IsNullOrEmpty(item.DataItemValue) ? "" : item.DataItemValue.Trim();
                    // The first item that fails returns false at once, so earlier items changed
                    // only the in-memory document and the file on disk stays as it was.
                    if (!ModifyBookMarkText(doc, item.DataItemId, dataItemValue, false, ref msg))
                    {
                        return false;
                    }
                }

                // The FontChanger visitor is run once over the whole document after all items are
                // written and before the single save.
                var fontChanger = new FontChanger();
                doc.Accept(fontChanger);

                doc.Save(fileFullPath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                msg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 添加编辑区域
        /// </summary>
        /// <param name="currentFilePath"></param>
        /// <param name="editableDataItemList"></param>
        public static void AddEditableRange(string currentFilePath, List<string> editableDataItemList)
        {
            // For every string in the list, every bookmark whose name contains it is wrapped by an
            // editable range whose start sits just before the bookmark start and whose end sits
            // just after the bookmark end. All ranges are then opened to every editor and the
            // whole document is protected as read-only without a password, so the wrapped areas
            // are meant to stay editable. Errors are only logged.
            try
            {
                License license = new License();
                license.SetLicense("Aspose.Words.lic");

                Document doc = new Document(currentFilePath);
                DocumentBuilder builder = new DocumentBuilder(doc);

                string msg = string.Empty;
                foreach (var item in editableDataItemList)
                {
                    List<string> bookMarkNames = GetBookMarkListByName(doc, item);

                    foreach (var bkname in bookMarkNames)
                    {
                        msg = string.Empty;
                        // The message is logged for every bookmark, even when it is empty.
                        Bookmark bk = GetBookmarkByName(doc, bkname, ref msg);
                        LogHelper.WriteLog(msg);

                        // StartEditableRange creates the marker at the builder's cursor, which is
                        // never moved from the document start; InsertBefore then moves it next to
                        // the bookmark. EndEditableRange closes the range most recently started,
                        // so start and end must be created in this order for each bookmark.
                        EditableRangeStart editableRangeStart = builder.StartEditableRange();

                        bk.BookmarkStart.ParentNode.InsertBefore(editableRangeStart, bk.BookmarkStart);

                        // An empty bookmark gets a single space so the range has content between
                        // its start and end.
                        if (string.IsNullOrEmpty(bk.Text))
                        {
                            bk.Text = " ";
                        }

                        EditableRangeEnd editableRangeEnd = builder.EndEditableRange();

                        bk.BookmarkEnd.ParentNode.InsertAfter(editableRangeEnd, bk.BookmarkEnd);
                    }
                }

                NodeCollection children = doc.GetChildNodes(NodeType.EditableRangeStart, true);

                foreach (EditableRangeStart editableRange in children)
                {
                    editableRange.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone; ;
                }

                doc.Protect(ProtectionType.ReadOnly);
                doc.Save(currentFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 删除编辑区域
        /// </summary>
        /// <param name="currentFilePath"></param>
        public static void DeleteEditableRange(string currentFilePath)
        {
            // Removes each editable range that has a start marker and saves the file in place; any
            // exception, including a missing file, is only logged and the caller gets no result.
            try
            {
                License license = new License();
                license.SetLicense("Aspose.Words.lic");

                Document doc = new Document(currentFilePath);

                NodeCollection children = doc.GetChildNodes(NodeType.EditableRangeStart, true);

                foreach (EditableRangeStart editableRange in children)
                {
                    editableRange.EditableRange.Remove();
                }

                doc.Save(currentFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// Same removal as DeleteEditableRange, but without a try block, so load and save
        /// exceptions reach the caller.
        /// </summary>
        public static void DeleteEditableRange2(string currentFilePath)
        {
            License license = new License();
            license.SetLicense("Aspose.Words.lic");

            Document doc = new Document(currentFilePath);
            NodeCollection children = doc.GetChildNodes(NodeType.EditableRangeStart, true);

            foreach (EditableRangeStart editableRange in children)
            {
                editableRange.EditableRange.Remove();
            }

            doc.Save(currentFilePath);
        }

        /// <summary>
        /// Only ranges whose single user is Aspose\EditorUser are opened to everyone.
        /// </summary>
        public static void DeleteEditableRange3(string currentFilePath)
        {
            // No range is removed here; only the editor permission changes, and exceptions reach
            // the caller because there is no try block.
            License license = new License();
            license.SetLicense("Aspose.Words.lic");

            Document doc = new Document(currentFilePath);
            NodeCollection children = doc.GetChildNodes(NodeType.EditableRangeStart, true);

            foreach (EditableRangeStart editableRange in children)
            {
                if (editableRange.EditableRange.SingleUser == "Aspose\\EditorUser")
                    editableRange.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone;
            }
            doc.Save(currentFilePath);
        }
        /// <summary>
        /// 保存Word文件成不同格式的文件
        /// </summary>
        /// <param name="srcFilePath">源文件路径</param>
        /// <param name="dstFilePath">保存文件路径</param>
        /// <param name="sf">保存文档格式构造体</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool SaveAs(string srcFilePath, string dstFilePath, SaveFormat sf, ref string msg)
        {
            // Writes the source in the format given by sf to dstFilePath and leaves the source
            // unchanged. LoadLicense runs before the try block, and any failure while loading or
            // saving is reported as the file probably being in use.
            LoadLicense();
            if (!File.Exists(srcFilePath))
            {
                msg = "文件不存在";
                return false;
            }
            try
            {
                Document doc = new Document(srcFilePath);
                doc.Save(dstFilePath, sf);
                return true;
            }
            catch
            {
                msg = "操作失败，文件可能被占用";
                return false;
            }
        }
        /// <summary>
        /// Loads the file at dstFilePath, moves each table after the first so that it directly
        /// follows the previous one, gives every table single gray borders of width 1 on all outer
        /// and inner lines, and saves back to the same path. With T0, p1, T1, p2, T2 the order
        /// becomes T0, T1, T2, p1, p2. The final true argument overrides the cells' own borders.
        /// </summary>
        public static bool HtmlSaveAsWord(string dstFilePath, ref string msg)
        {

            try
            {
                Document doct = new Document(dstFilePath);
                //循环获取所有表格，并对每一个表格逐个操作（添加读者选定的边框）
                NodeCollection tables = doct.GetChildNodes(NodeType.Table, true);

                Node previousTable = tables[0];
                for (int j = 0; j < tables.Count; j++)
                {
                    Table table = (Table)tables[j];

                    if (j != 0)
                    {
                        previousTable.ParentNode.InsertAfter(table, previousTable);
                        previousTable = table;
                    }

                    table.SetBorder(BorderType.Top, LineStyle.Single, 1, Color.Gray, true);//给表格添加边框，上
                    table.SetBorder(BorderType.Bottom, LineStyle.Single, 1, Color.Gray, true);//下
                    table.SetBorder(BorderType.Left, LineStyle.Single, 1, Color.Gray, true);//左
                    table.SetBorder(BorderType.Right, LineStyle.Single, 1, Color.Gray, true);//右
                    table.SetBorder(BorderType.Horizontal, LineStyle.Single, 1, Color.Gray, true);//水平方向 
                    table.SetBorder(BorderType.Vertical, LineStyle.Single, 1, Color.Gray, true);// 垂直方向    
                }
                doct.Save(dstFilePath);

                return true;
            }
            catch
            {
                msg = "操作失败，文件可能被占用";
                return false;
            }
        }
        /// <summary>
        /// 判断文件保存后缀名是否相同
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="sf">保存后文件格式</param>
        /// <returns></returns>
        public static bool EqualSuffixAandSaveFormat(string filePath, SaveFormat sf)
        {
            // Takes the text after the last '.' and compares it case-insensitively with the enum
            // name. "a.docx" with SaveFormat.Docx gives true, "a.doc" with Docx gives false, and a
            // path without any '.' compares the whole path.
            LoadLicense();
            string lastStr = filePath.Split('.')[filePath.Split('.').Length - 1];
            if (sf.ToString().ToLower() == lastStr.ToLower())
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 删除所有的图片
        /// </summary>
        /// <param name="filePath">文档路径</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool DeleteAllPicture(string filePath, ref string msg)
        {
            // Only shapes that carry image data are removed; other shapes such as text boxes or
            // drawn lines stay. The file is saved in place.
            LoadLicense();
            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Document doc = new Document(filePath);

                NodeCollection nodecollection = doc.GetChildNodes(NodeType.Shape, true);
                foreach (Shape shape in nodecollection)
                {
                    if (shape.HasImage)
                    {
                        shape.Remove();
                    }
                }
                doc.Save(filePath);
                return true;
            }
            catch
            {
                msg = "操作失败，有可能文件被占用";
                return false;
            }

        }
        /// <summary>
        /// 替换所有的字符
        /// </summary>
        /// <param name="filePath">文档路径</param>
        /// <param name="oldstr">被替换的字符</param>
        /// <param name="newstr">替换的字符</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool ReplaceAllText(string filePath, string oldstr, string newstr, ref string msg)
        {
            // oldstr is a regular expression, not literal text, so characters such as '.', '(' or
            // '*' keep their regex meaning. An invalid pattern throws in the Regex constructor
            // and, like every other failure here, is reported with the same "file may be in use"
            // message.
            LoadLicense();
            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Document doc = new Document(filePath);
                doc.Range.Replace(new Regex(oldstr), newstr, new FindReplaceOptions());
                doc.Save(filePath);
                return true;
            }
            catch
            {
                msg = "操作失败，有可能文件被占用";
                return false;
            }
        }

        /// <summary>
        /// Removes every comment and every editable range start and end marker, then saves in
        /// place; errors are only logged, so the caller cannot tell whether anything happened.
        /// </summary>
        public static void DeletWordFileComment(string wordFilePath)
        {
            try
            {
                Document doc = new Document(wordFilePath);

                foreach (Node node in doc.GetChildNodes(NodeType.Comment, true))
                {
                    node.Remove();
                }

                foreach (Node node in doc.GetChildNodes(NodeType.EditableRangeStart, true))
                {
                    node.Remove();
                }
                foreach (Node node in doc.GetChildNodes(NodeType.EditableRangeEnd, true))
                {
                    node.Remove();
                }

                doc.Save(wordFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 导出Word文件到pdf
        /// </summary>
        /// <param name="wpsFilename"></param>
        /// <param name="message"></param>
        /// <param name="pdfFilename"></param>
        /// <returns></returns>
        public static bool ToPdf(string wpsFilename, out string message, string pdfFilename = null)
        {
            // Order matters: the default PDF name is derived first, ReplaceAllText then rewrites
            // the source file on disk, and only afterwards is the source loaded, so the PDF
            // reflects the replacement. Text inside bookmarks is then recoloured black in memory
            // only and the result is saved as PDF; the source file keeps its colours.
            if (wpsFilename == null)
            {
                message = "没有找到要转换的文件";
                LogHelper.WriteLog("没有找到要转换的文件");
                return false;
            }
            if (pdfFilename == null)
            {
                // For example, "report.docx" gives "report.pdf" in the same folder.
                pdfFilename = Path.ChangeExtension(wpsFilename, "pdf");
            }

            try
            {
                LoadLicense();

                string msgReplace = string.Empty;
                // The source file itself is changed here, and the result and message of the
                // replacement are ignored.
                ReplaceAllText(wpsFilename, "第\\s[0-5]一\\s[0-5]章", "", ref msgReplace);

                Document doc = new Document(wpsFilename);
                doc.FontSettings = FontSettings.DefaultInstance;

                // Fields and structured document tags are updated before rendering, form fields
                // are kept, and the document structure is exported with the PDF.
                PdfSaveOptions options = new PdfSaveOptions();
                options.DmlEffectsRenderingMode = DmlEffectsRenderingMode.Fine;
                options.ExportDocumentStructure = true;
                options.UseBookFoldPrintingSettings = true;
                options.SaveFormat = SaveFormat.Pdf;
                options.UseCoreFonts = true;
                options.UseHighQualityRendering = true;
                options.UpdateFields = true;
                options.UpdateSdtContent = true;
                options.PreserveFormFields = true;

                options.NumeralFormat = NumeralFormat.European;//使用阿拉伯数字格式

                List<string> bookmarkList = GetAllBookMarkListByName(doc);
                foreach (var item in bookmarkList)
                {
                    // Only names with an underscore after their first character are handled:
                    // "gxebd_price" (index 5) is recoloured, while "_GoBack" (index 0) and "price"
                    // (index -1) are skipped.
                    int index = item.LastIndexOf("_");
                    if (index <= 0)
                    {
                        continue;
                    }

                    Bookmark bookmark = doc.Range.Bookmarks[item];

                    CompositeNode bookmarkStartParent = bookmark.BookmarkStart.ParentNode;
                    CompositeNode bookmarkEndParent = bookmark.BookmarkEnd.ParentNode;
                    // Walks siblings from the start's parent up to, but not including, the end's
                    // parent and turns every run inside them black; the end's parent is handled
                    // below. The direct cast throws for a sibling that is not composite, and that
                    // exception makes the whole conversion return false.
                    for (Node node = bookmarkStartParent; node != null && node != bookmarkEndParent; node = node.NextSibling)
                    {
                        CompositeNode compNode = (CompositeNode)node;
                        if (compNode != null)
                        {
                            foreach (Node isNode in compNode.GetChildNodes(NodeType.Run, true))
                            {
                                Run run = (Run)isNode;
                                run.Font.Color = Color.Black;
                            }
                        }
                    }

                    // The end's parent is recoloured even when it is the same node as the start's
                    // parent.
                    if (bookmarkEndParent != null)
                    {
                        CompositeNode compNode = bookmarkEndParent;
                        foreach (Node isNode in compNode.GetChildNodes(NodeType.Run, true))
                        {
                            Run run = (Run)isNode;
                            run.Font.Color = Color.Black;
                        }
                    }
                }

                doc.Save(pdfFilename, options);

                message = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                LogHelper.WriteLog(ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// 获取所有书签名列表
        /// </summary>        
        /// <returns></returns>
        public static List<string> GetAllBookMarkListByName(Document doc)
        {
            // Returns every bookmark name in document order, or null if enumeration throws; ToPdf
            // iterates this list directly.
            try
            {
                LoadLicense();

                List<string> bookmarks = new List<string>();
                List<Bookmark> list = new List<Bookmark>();
                foreach (Bookmark bm in doc.Range.Bookmarks)
                {
                    bookmarks.Add(bm.Name);
                }

                return bookmarks;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Word文件转换成不同的格式
        /// </summary>
        /// <param name="srcFilePath">源文件路径</param>
        /// <param name="dstFilePath">生成的文件路径</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool SaveAs(string srcFilePath, string dstFilePath, ref string msg)
        {
            // The destination is deleted first, before the source is even checked, so a missing
            // source still leaves no destination file. Aspose picks the output format from
            // dstFilePath's extension. The fonts folder is registered after loading but before
            // saving, which is when the layout is built.
            try
            {
                if (File.Exists(dstFilePath))
                {
                    File.Delete(dstFilePath);
                }
            }
            catch
            {
                msg = "要生成的文件存在且无法删除";
                return false;
            }
            if (!File.Exists(srcFilePath))
            {
                msg = "指定的原文件不存在";
                return false;
            }
            try
            {
                Document doc = new Document(srcFilePath);

                //在服务器上获取的字体宽度与本机字体宽度不一致
                string fontpath = string.Format("{0}\\fonts\\", System.Environment.GetEnvironmentVariable("WINDIR"));
                FontSettings.DefaultInstance.SetFontsFolder(fontpath, true);

                doc.Save(dstFilePath);
                return true;
            }
            catch
            {
                msg = "操作失败，文件可能被占用";
                return false;
            }
        }
        /// <summary>
        /// 更新页码
        /// </summary>
        /// <param name="wordFilePath">文件路径</param>
        public static void UpdatePageNo(string wordFilePath)
        {
            // Sets only the first section to start continuously and its starting page number to 1,
            // then saves in place; there is no try block, so exceptions reach the caller.
            Document doc = new Document(wordFilePath);
            DocumentBuilder builder = new DocumentBuilder(doc);
            doc.FirstSection.PageSetup.SectionStart = Aspose.Words.SectionStart.Continuous;
            doc.FirstSection.PageSetup.PageStartingNumber = 1;
            doc.Save(wordFilePath);
        }
        /// <summary>
        /// 更新页码
        /// </summary>
        /// <param name="doc">文件对象路径</param>
        public static void UpdatePageNo(Document doc)
        {
            // Same change on a Document in memory; the caller must save it.
            DocumentBuilder builder = new DocumentBuilder(doc);
            doc.FirstSection.PageSetup.SectionStart = Aspose.Words.SectionStart.Continuous;
            doc.FirstSection.PageSetup.PageStartingNumber = 1;
        }
        /// <summary>
        /// 删除页码
        /// </summary>
        /// <param name="wordFilePath">文件路径</param>
        public static void DeletePageNo(string wordFilePath)
        {
            // The new builder's cursor sits in the first section, so ClearFormatting resets that
            // section's page setup to Aspose's defaults and the file is saved in place.
            Document doc = new Document(wordFilePath);
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.PageSetup.ClearFormatting();
            doc.Save(wordFilePath);
        }
        /// <summary>
        /// 清除页眉页脚
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static void ClearHeadersFooters(string filePath)
        {
            // Clears headers and footers of the first section only; later sections keep theirs. A
            // missing file returns silently and other errors are only logged.
            try
            {
                LoadLicense();
                if (!File.Exists(filePath)) return;

                Document doc = new Document(filePath);
                Aspose.Words.Section section = doc.Sections[0];//获取第一章节
                section.ClearHeadersFooters();
                doc.Save(filePath);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 将Word转为pdf文件
        /// </summary>
        /// <param name="sourceFileName">源文件名，包含文件路径</param>
        /// <param name="targetFileName">输出文件名，包含文件路径</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool ExportToPdf(string sourceFileName, string targetFileName, ref string msg)
        {
            // ToPdf's message is written into msg and logged when it is not empty; the method
            // returns true in every case, so callers must check msg for failure.
            msg = string.Empty;
            ToPdf(sourceFileName, out msg, targetFileName);

            if (!string.IsNullOrEmpty(msg))
            {
                LogHelper.WriteLog(msg);
            }

            return true;
        }
        /// <summary>
        /// 将文件一插入到文件二的指定书签位置
        /// </summary>
        /// <param name="sourceFileFullPath">文件一</param>
        /// <param name="targetFileFullPath">文件二</param>
        /// <param name="bkName">书签</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool InsertDocumentAtBookmark(string sourceFileFullPath, string targetFileFullPath, string bkName, ref string msg)
        {
            // Steps: tables around the target bookmark are removed on disk, both files are loaded,
            // the whole source is wrapped in the temporary bookmark "tempBK_01", and the source is
            // copied into the target next to bkName. The copied temporary bookmark is renamed to
            // bkName and blank paragraphs right after it are removed before the target is saved.
            // Exceptions are logged without setting msg, and false is returned.
            try
            {
                //删除表格
                if (DeleteTableInBookmark(targetFileFullPath, bkName, ref msg))
                {
                    LogHelper.WriteLog("删除表格完成");
                }

                Document mainDoc = new Document(targetFileFullPath);
                Document doc = new Document(sourceFileFullPath);

                string source_BookmarkName = "tempBK_01";
                DocumentBuilder temp = new DocumentBuilder(doc);

                // The bookmark starts at the document start and ends at the document end, so it
                // spans all of the source and travels with the copied nodes.
                temp.MoveToDocumentStart();
                temp.StartBookmark(source_BookmarkName);

                temp.MoveToDocumentEnd();
                temp.EndBookmark("tempBK_01");

                mainDoc = insertDocumentAfterBookMark(mainDoc, doc, bkName);

                DocumentBuilder endBuilder = new DocumentBuilder(mainDoc);
                // The source file on disk is rewritten here with the temporary bookmark added.
                doc.Save(sourceFileFullPath);

                endBuilder.MoveToBookmark(bkName);
                // If the temporary bookmark is not found in the target, nothing is saved and false
                // is returned.
                Bookmark bk = mainDoc.Range.Bookmarks[source_BookmarkName];
                if (bk != null)
                {
                    bk.Name = bkName;
                    endBuilder.MoveToBookmark(bkName, false, false);
                    // Each blank paragraph, text "\r" or empty, found at or after the bookmark end
                    // is removed and the search repeated from the same bookmark end, until the
                    // first paragraph with content stops the loop.
                    Paragraph previousSibling = findParagraphNextAfterBookmark(bk.BookmarkEnd, mainDoc);
                    while (previousSibling != null)
                    {
                        string temp_text = previousSibling.GetText();
                        if (string.Equals(temp_text, "\r") || string.IsNullOrEmpty(temp_text))
                        {
                            previousSibling.Remove();
                            previousSibling = findParagraphNextAfterBookmark(bk.BookmarkEnd, mainDoc);
                        }
                        else
                            break;
                    }

                    mainDoc.Save(targetFileFullPath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

            return false;
        }
        /// <summary>
        /// 获取word文档页边距
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static double GetPageMargin(string fileName)
        {

            // Opens the file with FileShare.ReadWrite so it can still be read while another
            // program has it open for writing. Returns the first section's left margin in points,
            // as seen from the new builder's cursor; a margin below 1 point and any error both
            // give 0.
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    Document doc = new Document(stream);
                    DocumentBuilder builder = new DocumentBuilder(doc);
                    if (builder.PageSetup.LeftMargin < 1)
                    {
                        return 0;
                    }
                    return (double)builder.PageSetup.LeftMargin;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// If the bookmark end has a following sibling, or sits in the document's last paragraph,
        /// its own parent is returned through a direct cast. Otherwise the walk goes forward in
        /// document pre-order to the next Paragraph node. For an end that is the last node of P1
        /// followed by P2 the result is P2; for an end followed by a run in P1 the result is P1.
        /// </summary>
        private static Paragraph findParagraphNextAfterBookmark(BookmarkEnd bookmarkEnd, Document doc)
        {
            Node node = (Node)bookmarkEnd;
            Paragraph paragraph;
            if (node.NextSibling != null || (node.ParentNode == doc.LastSection.Body.LastParagraph))
            {
                paragraph = (Paragraph)bookmarkEnd.ParentNode;
            }
            else
            {
                while (node.NodeType != NodeType.Paragraph)
                {
                    node = node.NextPreOrder(doc);
                }
                paragraph = (Paragraph)node;
            }
            return paragraph;
        }
        public static Document insertDocumentAfterBookMark(
    Document mainDoc,
    Document tobeInserted,
    string bookmark)
        {
            // A null main document gives null and a null source leaves the main document
            // unchanged.
            if (mainDoc == null) return null;
            else if (tobeInserted == null) return mainDoc;
            var builder = new DocumentBuilder(mainDoc);
            if (bookmark != null && bookmark.Trim().Length > 0)
            {
                var bm = mainDoc.Range.Bookmarks[bookmark];
                if (bm != null)
                {
                    // The bookmark's text is cleared, then RemoveBookmarkContent removes the empty
                    // nodes left inside its range while keeping the bookmark markers, so the
                    // cursor can still be moved to it.
                    bm.Text = string.Empty;
                    RemoveBookmarkContent(bm, mainDoc);
                    builder.MoveToBookmark(bookmark);
                    // No paragraph is split here, so the anchor is the sibling before the
                    // paragraph holding the bookmark and the content lands in front of that
                    // paragraph. If that paragraph is first in its story the anchor is null,
                    // insertDocumentAfterNode logs the exception, and nothing is inserted.
                    var insertAfterNode = builder.CurrentParagraph.PreviousSibling;
                    insertDocumentAfterNode(insertAfterNode, mainDoc, tobeInserted);
                }
            }
            else
            {
                AppendDoc(mainDoc, tobeInserted);
            }
            return mainDoc;
        }

        public static bool AppendDoc(Document dstDoc, Document srcDoc, bool includeSection = true)
        {
            try
            {
                // With includeSection true each source section is imported with destination styles
                // and appended as a new section; with false the source's body nodes are placed
                // after the last paragraph of the destination's last section, creating an empty
                // paragraph first if there is none.
                if (includeSection)
                {
                    foreach (Section section in srcDoc.Sections)
                    {
                        Node newNode = dstDoc.ImportNode(section, true, ImportFormatMode.UseDestinationStyles);
                        dstDoc.AppendChild(newNode);
                    }
                }
                else
                {
                    var insertAfterNode = dstDoc.LastSection.Body.LastParagraph;
                    if (insertAfterNode == null)
                    {
                        insertAfterNode = new Paragraph(srcDoc);
                        dstDoc.LastSection.Body.AppendChild(insertAfterNode);
                    }
                    if ((insertAfterNode.NodeType != NodeType.Paragraph)
                        & (insertAfterNode.NodeType != NodeType.Table))
                    {
                        throw new Exception(
                            "Use appendDoc(dstDoc, srcDoc, true) instead of appendDoc(dstDoc, srcDoc, false)");
                    }
                    insertDocumentAfterNode(insertAfterNode, dstDoc, srcDoc);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Failures inside insertDocumentAfterNode are logged there and not rethrown, so
                // false here only reflects exceptions raised in this method.
                return false;
            }
        }

        /// <summary>
        /// Every exception, including the one from the type check, is caught and logged, so
        /// callers see no sign of failure.
        /// </summary>
        public static void insertDocumentAfterNode(Node insertAfterNode, Document mainDoc, Document srcDoc)
        {
            try
            {
                if ((insertAfterNode.NodeType != NodeType.Paragraph)
                    & (insertAfterNode.NodeType != NodeType.Table))
                {
                    throw new Exception("The destination node should be either a paragraph or table.");
                }
                // All copies go into the parent of the anchor, one after another. Each body child
                // of each source section is imported with KeepSourceFormatting and becomes the new
                // anchor, so source order is kept. The count of direct body children is taken
                // before each inner loop.
                var dstStory = insertAfterNode.ParentNode;
                var importer = new NodeImporter(srcDoc, mainDoc, ImportFormatMode.KeepSourceFormatting);
                int sectionCount = srcDoc.Sections.Count;
                for (int sectionIndex = 0; sectionIndex < sectionCount; sectionIndex++)
                {
                    var srcSection = srcDoc.Sections[sectionIndex];
                    int nodeCount = srcSection.Body.GetChildNodes(NodeType.Any, false).Count;
                    for (int nodeIndex = 0; nodeIndex < nodeCount; nodeIndex++)
                    {
                        var srcNode = srcSection.Body.ChildNodes[nodeIndex];
                        var newNode = importer.ImportNode(srcNode, true);
                        dstStory.InsertAfter(newNode, insertAfterNode);
                        insertAfterNode = newNode;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Treat all found bookmark ends as if they are starts when encountered.
        /// </summary>
        private static bool storeIfBookmark(HashSet<string> bookmarkNames, Dictionary<string, Node> bookmarkStarts,
            Dictionary<string, Node> bookmarkEnds, Node node)
        {
            // Records a bookmark marker's name in the set and the marker in the matching
            // dictionary, returning true so the caller skips it; any other node returns false.
            // Dictionary.Add throws on a repeated name, which would stop RemoveBookmarkContent.
            if (node.NodeType == NodeType.BookmarkStart)
            {
                var bkmarkStart = (BookmarkStart)node;
                bookmarkNames.Add(bkmarkStart.Name);
                bookmarkStarts.Add(bkmarkStart.Name, bkmarkStart);
                return true;
            }
            if (node.NodeType == NodeType.BookmarkEnd)
            {
                var bkmarkEnd = (BookmarkEnd)node;
                bookmarkNames.Add(bkmarkEnd.Name);
                bookmarkEnds.Add(bkmarkEnd.Name, bkmarkEnd);
                return true;
            }
            return false;
        }
        public static void RemoveBookmarkContent(Bookmark bookmark, Document doc)
        {
            // Collects every node that is not a bookmark marker, visited in pre-order after the
            // node found by SeekFirstNodeOfBookmarkRange up to the bookmark end, then removes them
            // in repeated passes until a pass removes nothing. Each pass skips nodes already
            // detached, composites that still have children, and the document's last paragraph, so
            // a parent emptied in one pass goes in the next and the bookmark markers survive.
            var bookmarkNames = new HashSet<string>();
            var bookmarkStarts = new Dictionary<string, Node>();
            var bookmarkEnds = new Dictionary<string, Node>();
            var nodesInside = new List<Node>();
            var bkmarkStart = bookmark.BookmarkStart;
            var bkmarkEnd = bookmark.BookmarkEnd;
            var lastPara = doc.LastSection.Body.LastParagraph;

            var firstNodeOfRange = SeekFirstNodeOfBookmarkRange(bkmarkStart, doc);

            findParagraphNextAfterBookmark(bkmarkEnd, doc);

            // With P0 holding R0 and P1 holding BookmarkStart, R1, BookmarkEnd, the walk begins at
            // R0 and collects P1 and R1. R1 is removed, while P1 stays because it still holds the
            // markers.
            var current = firstNodeOfRange;
            while (current != bkmarkEnd)
            {
                current = current.NextPreOrder(doc);
                if (storeIfBookmark(bookmarkNames, bookmarkStarts, bookmarkEnds, current))
                {
                    continue;
                }
                nodesInside.Add(current);
            }
            var removeMore = true;
            while (removeMore)
            {
                removeMore = false;
                for (var i = 0; i < nodesInside.Count; i++)
                {
                    var pos = nodesInside[i];
                    if (pos.ParentNode == null)
                    {
                        continue;
                    }
                    if (pos.IsComposite && ((CompositeNode)pos).HasChildNodes)
                    {
                        continue;
                    }
                    // we don't want to remove the last paragraph node in a document
                    if (pos == lastPara)
                    {
                        continue;
                    }
                    pos.Remove();
                    removeMore = true;
                }
            }
        }

        /// <summary>
        /// After the backward steps past bookmark markers, the loop keeps stepping back while the
        /// node is composite, so the range begins at the nearest leaf before the bookmark start; it
        /// stops at a composite only if the document start is reached.
        /// </summary>
        private static Node SeekFirstNodeOfBookmarkRange(BookmarkStart bookmarkStart, Document doc)
        {
            // Our destination node is just before the parent which contains <<bookmarkStart>>.
            // (Because we "move" the destinationNode forward in the for loops below we seek backwards
            // first and them forwards.
            var destinationNode = (Node)bookmarkStart;
            do
            {
                destinationNode = destinationNode.PreviousPreOrder(doc);
            } while (isBookmarkNode(destinationNode));

            while (destinationNode.IsComposite)
            {
                // We may have gone too far backwards and there might be non-bookmark data as well.
                var forward = destinationNode.PreviousPreOrder(doc);
                if (forward == null)
                {
                    break;
                }
                destinationNode = forward;
            }
            return destinationNode;
        }

        private static bool isBookmarkNode(Node node)
        {
            // True for bookmark start and end markers; used to step over markers placed next to
            // each other.
            return node.NodeType == NodeType.BookmarkStart || node.NodeType == NodeType.BookmarkEnd;
        }

        /// <summary>
        /// Applies read-only protection with a fixed password and saves in place; errors are logged
        /// and give false.
        /// </summary>
        public static bool ProtectDocument(string fileFullPath)
        {
            try
            {
                var doc = new Document(fileFullPath);
                doc.Protect(ProtectionType.ReadOnly, "DOCUMENT_PROTECTION_PASSWORD");
                doc.Save(fileFullPath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes the protection using the same fixed password that ProtectDocument sets, so the
        /// two must stay identical. A failure is logged but msg is not set.
        /// </summary>
        public static bool UnProtectDocument(string fileFullPath, ref string msg)
        {
            try
            {
                var doc = new Document(fileFullPath);
                doc.Unprotect("DOCUMENT_PROTECTION_PASSWORD");
                doc.Save(fileFullPath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        #region Fields
        /// <summary>
        /// Joined in front of a data item id in ModifyBookMarkText(Document, ...) to form the
        /// substring that selects that item's bookmarks.
        /// </summary>
        private static string _prefixBookmark = "gxebd_"; 
        #endregion
    }
}
