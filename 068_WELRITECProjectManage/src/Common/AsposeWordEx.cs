/*
 * Opens Word files through Aspose.Words to read or change their bookmarks, properties, variables,
 * tables, images, comments and editable ranges, or to convert them to another format. Many methods
 * first call LoadLicense, which sets the license and the font settings on the shared
 * FontSettings.DefaultInstance; some then assign that same instance to the loaded document.
 * Methods that take a path usually load a Document, change it and save it back to that path, while
 * the overloads that take a Document leave saving to the caller. BatchUpdateDataItems is one such
 * caller: it loads once, calls ModifyBookMarkText per item and saves once. InsertWordFile calls
 * DeleteTableInBookmark first, which saves the target file, and only then reloads it.
 */
using Aspose.Words;
using Aspose.Words.Fonts;
using Aspose.Words.Loading;
using Comm.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;

namespace WELRITEC.ProjectManage.Common
{
    /// <summary>
    /// AsposeWordEx 的摘要说明
    /// </summary>
    public class AsposeWordEx
    {
        /// <summary>
        /// 添加Word书签前缀
        /// </summary>
        static string _prefixBookmark = "gxebd_";
        /// <summary>
        /// 加载授权信息，并处理服务端字体问题
        /// </summary>
        private static void LoadLicense()
        {
            //加载授权信息
            Aspose.Words.License license = new Aspose.Words.License();

            if (!license.IsLicensed) license.SetLicense("Aspose.Words.lic");

            //设置服务端字体，解决文本框里的字体出现方框色块问题
            string SystemFontPath = string.Format(@"{0}\fonts\", System.Environment.GetEnvironmentVariable("WINDIR"));
            // The second argument, true, makes the font folder be searched recursively, subfolders
            // included.
            Aspose.Words.Fonts.FontSettings.DefaultInstance.SetFontsFolder(SystemFontPath, true);//将该路径设置为字体查找的首选
            // Name of the font used when a font that a document asks for can't be found in the
            // configured sources.
            Aspose.Words.Fonts.FontSettings.DefaultInstance.DefaultFontName = "MS YaHei";
        }
        /// <summary>
        /// 获取文档的所有文本内容
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetDocumentText(string filePath, ref string msg)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                String text = string.Empty;
                if (File.Exists(filePath))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);

                    // Gives the document the shared font settings that LoadLicense has just set
                    // up.
                    doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;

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
        /// 获取文档所有书签集合
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<Bookmark> GetAllBookMarks(string filePath, ref string msg)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                List<Bookmark> list = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);

                    doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;

                    foreach (Bookmark bookmark in doc.Range.Bookmarks)
                    {

                        list.Add(bookmark);

                    }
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
        /// 根据名字获取书签对象
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bkName"></param>
        /// <returns></returns>
        public static Bookmark GetBookmarkByName(Document doc, string bkName, ref string msg)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                foreach (Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name == bkName)
                    {
                        return bk;
                    }
                }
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
        /// 文档中是否存在指定标签
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <returns></returns>
        public static bool IsExistBookMark(string filePath, string bookMarkName)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                List<Bookmark> list = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);

                    foreach (Bookmark bookmark in doc.Range.Bookmarks)
                    {
                        if (string.Equals(bookmark.Name, bookMarkName))
                        {
                            return true;
                        }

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
        /// 文档中是否存在指定标签
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <returns></returns>
        public static bool IsExistBookMark(Document doc, string bookMarkName)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                List<Bookmark> list = new List<Bookmark>();

                foreach (Bookmark bookmark in doc.Range.Bookmarks)
                {
                    if (string.Equals(bookmark.Name, bookMarkName))
                    {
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
        /// 查询Word文档匹配字符串的书签名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkListByName(string filePath, string bookMarkName)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                List<string> list = new List<string>();
                List<Bookmark> bookmarks = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);

                    foreach (var mark in doc.Range.Bookmarks)
                    {
                        if (mark.Name.Contains(bookMarkName))
                        {
                            list.Add(mark.Name);
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// 查询Word文档匹配字符串的书签名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkListByName(Document doc, string bookMarkName)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                List<string> list = new List<string>();
                List<Bookmark> bookmarks = new List<Bookmark>();

                foreach (var mark in doc.Range.Bookmarks)
                {
                    if (mark.Name.Contains(bookMarkName))
                    {
                        list.Add(mark.Name);
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 合并2个Word文档
        /// </summary>
        /// <param name="sourceFileFullPath"></param>
        /// <param name="targetFileFullPath"></param>
        /// <returns></returns>
        public static bool MergeWordFile(string sourceFileFullPath, string targetFileFullPath, ref string msg)
        {
            try
            {
                //加载授权信息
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

                Aspose.Words.Document doc = new Aspose.Words.Document(targetFileFullPath);
                Aspose.Words.Document sourceDoc = new Aspose.Words.Document(sourceFileFullPath);

                // Makes the appended content begin on a new page instead of flowing on from the
                // end of the target.
                sourceDoc.FirstSection.PageSetup.SectionStart = Aspose.Words.SectionStart.NewPage;

                // The appended part keeps counting pages from where the target ends instead of
                // starting again.
                sourceDoc.FirstSection.PageSetup.RestartPageNumbering = false;

                // With UseDestinationStyles, a style with the same name in both documents takes
                // the target's definition.
                doc.AppendDocument(sourceDoc, ImportFormatMode.UseDestinationStyles);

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
        /// 将文档主体指针定位到指定书签位置
        /// </summary>
        /// <param name="mainDoc"></param>
        /// <param name="bookMark"></param>
        /// <returns></returns>
        public static bool MoveToBookmark(Document mainDoc, String bookMark, bool isStart, bool isEnd, ref string msg)
        {
            try
            {
                //将文档主体指针定位到指定书签位置
                DocumentBuilder doc = new DocumentBuilder(mainDoc);
                doc.MoveToBookmark(bookMark, isStart, isEnd);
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
        /// 将一个Word文件拷贝与另外一个Word文件定位书签位置处
        /// </summary>
        /// <param name="sourceFileFullPath">源文件全路径</param>
        /// <param name="targetFileFullPath">目标文件全路径</param>
        /// <param name="bookMark">标签名称，可以为空，为空则在目标文件末端添加内容</param>
        /// <returns></returns>
        public static bool InsertWordFile(string sourceFileFullPath, string targetFileFullPath, string bookMark, ref string msg)
        {
            try
            {
                //加载授权信息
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

                //删除书签所在的表格
                if (DeleteTableInBookmark(targetFileFullPath, bookMark, ref msg))
                {
                    LogHelper.WriteLog("删除表格完成");
                }

                Aspose.Words.Document doc = new Aspose.Words.Document(targetFileFullPath);

                Aspose.Words.Document srcDoc = new Aspose.Words.Document(sourceFileFullPath);

                Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);

                if (bookMark != null && bookMark.Trim().Length > 0)
                {
                    //判断该书签是否存在
                    Bookmark bookMark1 = doc.Range.Bookmarks[bookMark];

                    if (bookMark1 != null)
                    {
                        // Clears the bookmark's current text, so the inserted content takes its
                        // place instead of sitting next to it.
                        bookMark1.Text = "";

                        //将文档主体指针定位到指定书签位置
                        builder.MoveToBookmark(bookMark);

                        // Writeln ends the paragraph at the cursor. The paragraph that holds the
                        // bookmark then becomes the previous sibling of the builder's new current
                        // paragraph, and that sibling is used as the anchor for the insertion.
                        builder.Writeln();

                        Node pN = builder.CurrentParagraph.PreviousSibling;

                        // This only sets msg; insertion still goes ahead with whatever node pN is.
                        if (pN.NodeType != NodeType.Table && pN.NodeType != NodeType.Paragraph)
                        {
                            msg = "The destination node should be either a paragraph or table.";
                        }

                        CompositeNode destParent = pN.ParentNode;

                        // Removes empty paragraphs from the end of the source's last section, one
                        // at a time, until a paragraph with content is reached or none are left.
                        // Blank trailing lines are therefore not copied in.
                        while (srcDoc.LastSection.Body.LastParagraph != null && !srcDoc.LastSection.Body.LastParagraph.HasChildNodes)
                            srcDoc.LastSection.Body.LastParagraph.Remove();

                        // A single importer is reused for every node, so styles and lists from the
                        // source are mapped the same way each time. KeepSourceFormatting keeps the
                        // look the content has in the source.
                        NodeImporter importer = new NodeImporter(srcDoc, doc, ImportFormatMode.KeepSourceFormatting);


                        foreach (Section srcSection in srcDoc.Sections)
                        {
                            // The count is taken before the loop. ImportNode makes copies for the
                            // target, so the source collection does not change while it is walked.
                            int sourceNodeCount = srcSection.Body.ChildNodes.Count;

                            for (int i = 0; i < sourceNodeCount; i++)
                            {

                                Node node = srcSection.Body.ChildNodes[i];

                                Node newNode = importer.ImportNode(node, true);

                                //构建的NodeImporter对象以插入关于Parent
                                destParent.InsertAfter(newNode, pN);

                                //如果newNode是target文档的表或段落，插入关于之后的位置而不是文档的末尾
                                pN = newNode;
                            }
                        }
                    }
                }
                else
                {
                    //如果bookMark为空，则将整个源文件拷贝到目标文件尾部
                    foreach (Section sourceSection in srcDoc.Sections)
                    {
                        // Each whole section is imported using the target's styles and appended,
                        // so it keeps its own page setup.
                        var node = doc.ImportNode(sourceSection, true, ImportFormatMode.UseDestinationStyles);

                        doc.AppendChild(node);
                    }
                }


                // Reached on both paths, including when the named bookmark was not found.
                doc.Save(targetFileFullPath);

                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 获取Word文档的系统属性
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetWordFileProperty(string filePath, ref string msg)
        {

            LoadLicense();

            Dictionary<string, string> dict = new Dictionary<string, string>();

            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return dict;
            }

            // Only the document properties of this load are read.
            PlainTextDocument doc = new PlainTextDocument(filePath);

            //系统属性
            if (doc.BuiltInDocumentProperties.Count > 0)
            {
                for (int i = 0; i < doc.BuiltInDocumentProperties.Count; i++)
                {
                    dict.Add(doc.BuiltInDocumentProperties[i].Name, doc.BuiltInDocumentProperties[i].Value.ToString());
                }
            }



            return dict;
        }

        /// <summary>
        /// 获取Word文档的用户属性
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="propName"></param>
        /// <returns></returns>
        public static string GetWordCustomProperty(string filePath, string propName, ref string msg)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                if (!File.Exists(filePath))
                {
                    msg = "文件不存在";
                    return string.Empty;
                }

                PlainTextDocument doc = new PlainTextDocument(filePath);



                //用户属性
                if (doc.CustomDocumentProperties.Count > 0)
                {
                    for (int i = 0; i < doc.CustomDocumentProperties.Count; i++)
                    {
                        if (string.Equals(doc.CustomDocumentProperties[i].Name, propName))
                        {
                            return doc.CustomDocumentProperties[i].Value.ToString();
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
        /// 根据变量名获取指定文档的变量值
        /// </summary>
        /// <param name="file"></param>
        /// <param name="variableName"></param>
        /// <returns></returns>
        public static string GetVariablesContent(string filePath, string variableName, ref string msg)
        {

            LoadLicense();

            if (File.Exists(filePath))
            {
                try
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);
                    return doc.Variables[variableName];
                }
                catch
                {
                    msg = "操作失败，可能文件被占用";
                    return "";
                }
            }
            msg = "指定文件不存在";
            return "";
        }

        /// <summary>
        /// 删除书签所在的行和其所在的表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bookMark"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool DeleteTableInBookmark(string filePath, string bookMark, ref string msg)
        {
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

                //获得书签对象
                Bookmark bookMark1 = doc.Range.Bookmarks[bookMark];

                // Usually the paragraph that holds the bookmark start.
                CompositeNode currentNode = bookMark1.BookmarkStart.ParentNode;

                CompositeNode endNode = bookMark1.BookmarkEnd.ParentNode;

                CompositeNode parentNode;

                if (currentNode.NodeType != NodeType.Table)
                {

                    parentNode = currentNode.ParentNode;

                    // Climbs until it reaches a Body or a Table. A paragraph in a cell climbs
                    // Cell, Row, Table, and in nested tables the innermost table is found first.
                    while (parentNode.NodeType != NodeType.Body && parentNode.NodeType != NodeType.Table)
                    {

                        parentNode = parentNode.ParentNode;
                    }

                }
                else
                {

                    parentNode = currentNode;
                }

                if (parentNode.NodeType == NodeType.Table)
                {

                    // Moves the paragraph with the bookmark start out to just before the table, so
                    // the bookmark survives if the table is then removed.
                    parentNode.ParentNode.InsertBefore(currentNode, parentNode);

                    // Only when start and end share one paragraph is the table dropped. Otherwise
                    // the table stays, without the paragraph that was moved out.
                    if (endNode == currentNode)
                    {
                        parentNode.Remove();
                    }

                }

                // Stops when currentNode and endNode have the same next sibling, which normally
                // means the end paragraph has been reached. For example, start and end in the same
                // paragraph break out on the first pass.
                while (currentNode != null)
                {
                    if (endNode.NextSibling != currentNode.NextSibling)
                    {
                        CompositeNode nextNode = (CompositeNode)currentNode.NextSibling;

                        // Paragraphs between the start and the end are passed over and kept; only
                        // table-level nodes are removed.
                        if (currentNode.NodeType == NodeType.Cell || currentNode.NodeType == NodeType.Row || currentNode.NodeType == NodeType.Table)
                        {

                            currentNode.Remove();

                        }

                        CompositeNode pNode = currentNode.ParentNode;

                        currentNode = nextNode;

                    }
                    else
                    {
                        break;
                    }

                }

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
        /// 修改指定书签的字符串值
        /// </summary>
        /// <param name="file"></param>
        /// <param name="bookMark"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(string filePath, string bookMark, string txt, bool flag,
            ref string msg)
        {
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

            // Uses the same msg text as the empty-name check above.
            if (!IsExistBookMark(doc, bookMark))
            {
                msg = "指定书签名不能为空";
                return false;
            }

            try
            {
                //获得书签对象
                Bookmark bookMark1 = doc.Range.Bookmarks[bookMark];

                if (flag)
                {
                    DocumentBuilder bd = new DocumentBuilder(doc);
                    bd.MoveToBookmark(bookMark);
                    bd.Write(txt);
                }
                else
                {
                    // Clears the text before setting the new value.
                    bookMark1.Text = "";
                    bookMark1.Text = txt;
                }

                doc.Save(filePath);
                return true;
            }
            catch (Exception)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }

        /// <summary>
        /// 修改指定书签的字符串值
        /// </summary>
        /// <param name="file"></param>
        /// <param name="bookMark"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(Document doc, string bookMark, string txt, bool flag,
            ref string msg)
        {
            try
            {
                string prefixBK = string.Format("{0}{1}", _prefixBookmark, bookMark);
                //获取文档中所有书签名包含前缀字符串的书签名字
                List<string> list = GetBookMarkListByName(doc, prefixBK);
                foreach (var item in list)
                {
                    //获得书签对象
                    Bookmark bookMark1 = doc.Range.Bookmarks[item];

                    DocumentBuilder bd = new DocumentBuilder(doc);

                    // StartEditableRange creates the range start at the builder's position. It is
                    // then moved to just before the bookmark start, so the range ends up wrapping
                    // the bookmark.
                    EditableRangeStart editableRangeStart = bd.StartEditableRange();

                    bookMark1.BookmarkStart.ParentNode.InsertBefore(editableRangeStart, bookMark1.BookmarkStart);

                    // The text is set to a single space first and replaced only when txt is not
                    // empty, so a null or "" value leaves the bookmark holding " ".
                    bookMark1.Text = " ";

                    if (!string.IsNullOrEmpty(txt))
                    {
                        bookMark1.Text = txt;
                    }
                    // Closes the range opened above. The end is then moved to just after the
                    // bookmark end, so the range covers the bookmark's full text.
                    EditableRangeEnd editableRangeEnd = bd.EndEditableRange();

                    bookMark1.BookmarkEnd.ParentNode.InsertAfter(editableRangeEnd, bookMark1.BookmarkEnd);

                }
                // Goes through every editable range start in the document, not only the ones added
                // in this call.
                NodeCollection childNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);

                foreach (EditableRangeStart editableRangeStart in childNodes)
                {
                    editableRangeStart.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone;
                }

                return true;
            }
            catch (Exception)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }

        /// <summary>
        /// 根据数据项集合批量修改数据项内容
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="list"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool BatchUpdateDataItems(string fileFullPath, WELRITEC.MinTemplateModels.DataItems.DataItemList list, ref string msg)
        {
            try
            {
                //加载授权信息
                LoadLicense();

                LogHelper.WriteLog("开始更新数据项（前后添加空格）！");

                if (list == null || list.ItemList.Count == 0)
                {
                    msg = string.Format("需要更新的数据项为null或数量为0");
                    return false;
                }

                Aspose.Words.Document d = new Aspose.Words.Document(fileFullPath);

                //遍历数据项更新到Word中
                foreach (WELRITEC.MinTemplateModels.DataItems.DataItem item in list.ItemList)
                {

                    string value = string.IsNullOrEmpty(item.DataItemValue) ? "" : ((string)item.DataItemValue).Trim();
                    if (!ModifyBookMarkText(d, item.DataItemId, value, false, ref msg))
                    {
                        return false;
                    }
                }

                d.Save(fileFullPath);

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
        /// 添加编辑区域（一次性批量添加）
        /// </summary>
        /// <param name="currentFilePath"></param>
        /// <param name="editableDataItemList"></param>
        public static void AddEditableRange(string currentFilePath, List<string> editableDataItemList)
        {
            try
            {
                Aspose.Words.License license = new Aspose.Words.License();

                if (!license.IsLicensed) license.SetLicense("Aspose.Words.lic");

                Document doc = new Document(currentFilePath);

                DocumentBuilder bd = new DocumentBuilder(doc);

                string msg = string.Empty;

                foreach (string item in editableDataItemList)
                {
                    List<string> BookmarkList = GetBookMarkListByName(doc, item);

                    foreach (var Mark in BookmarkList)
                    {
                        msg = string.Empty;
                        // The names come from this same Document, so the lookup finds them. msg is
                        // cleared first because GetBookmarkByName does not reset it.
                        Bookmark bookMark = GetBookmarkByName(doc, Mark, ref msg);
                        LogHelper.WriteLog(msg);
                        EditableRangeStart editableRangeStart = bd.StartEditableRange();

                        bookMark.BookmarkStart.ParentNode.InsertBefore(editableRangeStart, bookMark.BookmarkStart);

                        if (string.IsNullOrEmpty(bookMark.Text))
                        {
                            bookMark.Text = " ";
                        }

                        EditableRangeEnd editableRangeEnd = bd.EndEditableRange();

                        bookMark.BookmarkEnd.ParentNode.InsertAfter(editableRangeEnd, bookMark.BookmarkEnd);

                    }


                }

                NodeCollection childNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);

                foreach (EditableRangeStart editableRangeStart in childNodes)
                {
                    editableRangeStart.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone;
                }

                // Protection is applied before the document is saved.
                doc.Protect(ProtectionType.ReadOnly);
                // Null save options mean a default save, with the format taken from the file
                // extension.
                doc.Save(currentFilePath, null);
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
            try
            {
                Aspose.Words.License license = new Aspose.Words.License();

                if (!license.IsLicensed) license.SetLicense("Aspose.Words.lic");

                Document doc = new Document(currentFilePath);


                NodeCollection childNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);


                foreach (EditableRangeStart editableRangeStart in childNodes)
                {
                    editableRangeStart.EditableRange.Remove();
                }
                doc.Save(currentFilePath, null);


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Does the same as DeleteEditableRange but has no try block, so load or save errors reach
        /// the caller.
        /// </summary>
        public static void DeleteEditableRange2(string currentFilePath)
        {
            Aspose.Words.License license = new Aspose.Words.License();

            if (!license.IsLicensed) license.SetLicense("Aspose.Words.lic");
            Document doc = new Document(currentFilePath);




            NodeCollection childNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);


            foreach (EditableRangeStart editableRangeStart in childNodes)
            {
                editableRangeStart.EditableRange.Remove();
            }
            doc.Save(currentFilePath, null);

        }
        /// <summary>
        /// Removes no ranges. It opens to everyone only the ranges assigned to that one user name,
        /// then saves with the format taken from the extension. Exceptions reach the caller.
        /// </summary>
        public static void DeleteEditableRange3(string currentFilePath)
        {
            Aspose.Words.License license = new Aspose.Words.License();

            if (!license.IsLicensed) license.SetLicense("Aspose.Words.lic");

            Document doc = new Document(currentFilePath);




            NodeCollection childNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);

            foreach (EditableRangeStart editableRangeStart in childNodes)
            {
                // Only ranges assigned to this single user are opened to everyone.
                if (editableRangeStart.EditableRange.SingleUser == @"Aspose\SampleUser")
                    editableRangeStart.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone;
            }
            doc.Save(currentFilePath);
        }
        /// <summary>
        /// Word文档格式之间相互转换
        /// </summary>
        /// <param name="srcFilePath">源文件pth</param>
        ///  <param name="dstFilePath">目标文件路径</param>
        /// <returns></returns>
        public static bool SaveAs(string srcFilePath, string dstFilePath, Aspose.Words.SaveFormat sf, ref string msg)
        {
            LoadLicense();

            if (!File.Exists(srcFilePath))
            {
                msg = "文件不存在";
                return false;
            }

            try
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(srcFilePath);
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
        /// Html文档保存为Word文档时，表格没有边框线
        /// </summary>
        /// <param name="dstFilePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool HtmlSaveAsWord(string dstFilePath, ref string msg)
        {
            try
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(dstFilePath);

                NodeCollection nodecollect = doc.GetChildNodes(Aspose.Words.NodeType.Table, true);

                Node firstnode = nodecollect[0];

                for (int i = 0; i < nodecollect.Count; i++)
                {
                    Aspose.Words.Tables.Table table = (Aspose.Words.Tables.Table)nodecollect[i];

                    if (i != 0)
                    {
                        // Moves the table here, leaving its old place in the document empty of it.
                        firstnode.ParentNode.InsertAfter(table, firstnode);

                        firstnode = table;
                    }

                    // Single gray borders, width 1, on the outer edges and the inner horizontal
                    // and vertical lines. The final true overrides any borders set on individual
                    // cells.
                    table.SetBorder(Aspose.Words.BorderType.Bottom, Aspose.Words.LineStyle.Single, 1, System.Drawing.Color.Gray, true);
                    table.SetBorder(Aspose.Words.BorderType.Left, Aspose.Words.LineStyle.Single, 1, System.Drawing.Color.Gray, true);
                    table.SetBorder(Aspose.Words.BorderType.Right, Aspose.Words.LineStyle.Single, 1, System.Drawing.Color.Gray, true);
                    table.SetBorder(Aspose.Words.BorderType.Top, Aspose.Words.LineStyle.Single, 1, System.Drawing.Color.Gray, true);
                    table.SetBorder(Aspose.Words.BorderType.Horizontal, Aspose.Words.LineStyle.Single, 1, System.Drawing.Color.Gray, true);
                    table.SetBorder(Aspose.Words.BorderType.Vertical, Aspose.Words.LineStyle.Single, 1, System.Drawing.Color.Gray, true);

                }

                doc.Save(dstFilePath);
                return true;
            }
            catch (Exception)
            {
                msg = "操作失败，文件可能被占用";
                return false;
            }
        }
        /// <summary>
        /// 文件类型指定后缀与存储格式比较
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="sf"></param>
        /// <returns></returns>
        public static bool EqualSuffixAandSaveFormat(string filePath, Aspose.Words.SaveFormat sf)
        {
            LoadLicense();
            string[] words = filePath.Split('.');
            string suffix = words[words.Length - 1];

            if (sf.ToString().ToLower() == suffix.ToLower())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 删除所有图片
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool DeleteAllPicture(string filePath, ref string msg)
        {
            LoadLicense();

            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Aspose.Words.Document doc = new Document(filePath);

                NodeCollection nodelist = doc.GetChildNodes(Aspose.Words.NodeType.Shape, true);

                foreach (Aspose.Words.Drawing.Shape shape in nodelist)
                {
                    if (shape.HasImage == true)//图片为true会删除所有带图片的对象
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
        /// 替换文档中的文本
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="oldstr"></param>
        /// <param name="newstr"></param>
        /// <returns></returns>
        public static bool ReplaceAllText(string filePath, string oldstr, string newstr, ref string msg)
        {
            LoadLicense();
            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(filePath);

                doc.Range.Replace(new Regex(oldstr), newstr, new Aspose.Words.Replacing.FindReplaceOptions());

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
        /// 删除Word文档中所有批注信息
        /// </summary>
        /// <param name="wordFilePath"></param>
        public static void DeletWordFileComment(string wordFilePath)
        {

            try
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(wordFilePath);

                NodeCollection nodecollect = doc.GetChildNodes(NodeType.Comment, true);

                foreach (Node node in nodecollect)
                {
                    node.Remove();
                }
                nodecollect = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (Node node in nodecollect)
                {
                    node.Remove();
                }
                nodecollect = doc.GetChildNodes(NodeType.EditableRangeEnd, true);
                foreach (Node node in nodecollect)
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
        /// A null input path gives false. With no pdfFilename, the PDF goes next to the input with
        /// its extension changed, e.g. "a\b.wps" gives "a\b.pdf". message is "" on success and
        /// holds the exception text on failure.
        /// </summary>
        public static bool ToPdf(string wpsFilename, out string message, string pdfFilename = null)
        {
            if (wpsFilename == null)
            {
                message = "没有找到要转换的文件";
                LogHelper.WriteLog(message);
                return false;
            }

            if (pdfFilename == null)
            {
                pdfFilename = Path.ChangeExtension(wpsFilename, "pdf");
            }

            try
            {
                //加载授权信息
                LoadLicense();

                Aspose.Words.Document doc = new Aspose.Words.Document(wpsFilename);

                doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;

                // Fine draws DrawingML effects in full detail, and ExportDocumentStructure writes
                // a tagged structure into the PDF. UseBookFoldPrintingSettings follows the
                // document's book-fold setting.
                Aspose.Words.Saving.PdfSaveOptions options = new Aspose.Words.Saving.PdfSaveOptions();

                options.DmlEffectsRenderingMode = Aspose.Words.Saving.DmlEffectsRenderingMode.Fine;

                options.ExportDocumentStructure = true;

                options.UseBookFoldPrintingSettings = true;

                options.SaveFormat = Aspose.Words.SaveFormat.Pdf;

                // Uses the standard PDF core fonts for Arial, Times New Roman, Courier New and
                // Symbol instead of embedding those fonts.
                options.UseCoreFonts = true;

                options.UseHighQualityRendering = true;

                // Fields and structured document tags are updated before the PDF is written.
                options.UpdateFields = true;

                options.UpdateSdtContent = true;
                //是编辑可用  
                options.PreserveFormFields = true;

                // European writes numbers with the digits 0 to 9.
                options.NumeralFormat = Aspose.Words.Saving.NumeralFormat.European;
                doc.Save(pdfFilename, options);


                message = "";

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
        /// Word文档格式之间相互转换
        /// </summary>
        /// <param name="srcFilePath">源文件pth</param>
        ///  <param name="dstFilePath">目标文件路径</param>
        /// <returns></returns>
        public static bool SaveAs(string srcFilePath, string dstFilePath, ref string msg)
        {
            try
            {
                // The delete comes before the source check, so an existing destination is removed
                // even when the source later proves to be missing.
                if (System.IO.File.Exists(dstFilePath))
                {
                    System.IO.File.Delete(dstFilePath);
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
                Aspose.Words.Document doc = new Aspose.Words.Document(srcFilePath);

                //设置服务端字体，解决保存Pdf时，表格内容里字体丢失问题
                string SystemFontPath = string.Format(@"{0}\fonts\", System.Environment.GetEnvironmentVariable("WINDIR"));
                Aspose.Words.Fonts.FontSettings.DefaultInstance.SetFontsFolder(SystemFontPath, true);//将该路径设置为字体查找的首选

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
        /// <param name="wordFilePath"></param>
        public static void UpdatePageNo(string wordFilePath)
        {

            Aspose.Words.Document doc = new Aspose.Words.Document(wordFilePath);

            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);

            doc.FirstSection.PageSetup.SectionStart = Aspose.Words.SectionStart.Continuous;

            doc.FirstSection.PageSetup.PageStartingNumber = 1;
            doc.Save(wordFilePath);
        }

        /// <summary>
        /// 更新页码
        /// </summary>
        /// <param name="wordFilePath"></param>
        public static void UpdatePageNo(Aspose.Words.Document doc)
        {


            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);

            doc.FirstSection.PageSetup.SectionStart = Aspose.Words.SectionStart.Continuous;

            doc.FirstSection.PageSetup.PageStartingNumber = 1;
        }
        /// <summary>
        /// 删除页码
        /// </summary>
        /// <param name="wordFilePath"></param>
        public static void DeletePageNo(string wordFilePath)
        {

            Aspose.Words.Document doc = new Aspose.Words.Document(wordFilePath);

            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
            builder.PageSetup.ClearFormatting();
            doc.Save(wordFilePath);
        }

        /// <summary>
        /// 清空页眉页脚
        /// </summary>
        /// <param name="filePath"></param>
        public static void ClearHeadersFooters(string filePath)
        {
            try
            {

                //加载授权信息
                LoadLicense();

                if (!File.Exists(filePath))
                    return;
                Aspose.Words.Document doc = new Aspose.Words.Document(filePath);

                Aspose.Words.Section currentSection = doc.Sections[0];
                currentSection.ClearHeadersFooters();
                doc.Save(filePath);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// Always returns true. Whether the conversion worked can be told only from msg, which
        /// ToPdf sets to "" on success and to the error text on failure.
        /// </summary>
        public static bool ExportToPdf(string sourceFileName, string targetFileName, ref string msg)
        {
            msg = string.Empty;

            ToPdf(sourceFileName, out msg, targetFileName);

            if (!string.IsNullOrEmpty(msg))
            {
                LogHelper.WriteLog(msg);
            }

            return true;
        }
    }
}
