/*
 * Wraps Aspose.Words to edit Word files around named bookmarks. It can insert or extract content,
 * fill bookmarks with text or with tables built from a DataTable or DataSet, merge table cells,
 * replace text, remove pictures or tables, and read bookmarks, properties and variables. Most
 * public methods load a Document from a path, change it in memory and save it back to that path or
 * to a given destination, so each call is a full read-modify-write and nothing is cached between
 * calls. Many failures come back through a ref msg string, a false, null or empty return, or a log
 * entry, but several table and bookmark writers let exceptions escape. The table writers share
 * three private parsers that read a column caption as dash-separated width, header flag and
 * alignment.
 */
using Aspose.Words;
using Aspose.Words.Bookmarks;
using Aspose.Words.Fonts;
using Aspose.Words.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using Comm.Library;
namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileHelper
{
    /// <summary>
    /// Static helper with no fields. Calls are independent and share only the license applied by
    /// the static constructor.
    /// </summary>
    public static class AsposeWordClass
    {
        /// <summary>
        /// Runs once, before the first use of any member, and applies the license file
        /// Aspose.Words.lic. If SetLicense throws here, the runtime wraps the error in a
        /// TypeInitializationException and every later use of the class fails.
        /// </summary>
        static AsposeWordClass()
        {
            Aspose.Words.License license = new Aspose.Words.License();
            license.SetLicense("Aspose.Words.lic");
        }

        /// <summary>
        /// 精通不同格式word,可以指定保存文件类型还可以合并文件'
        /// 需求文件类型采用全路径名+文件名
        /// 利用Aspose插件
        /// </summary>
        /// <param name="sourceFilePath">原文件全路径</param>
        /// <param name="targetFilePath">目标文件全路径</param>
        /// <param name="sf">保存的文件类型</param>
        /// <param name="msg">执行是否成功</param>
        /// <returns></returns>
        public static bool MergeWordFile(string sourceFilePath, string targetFilePath, SaveFormat sf, ref string msg)
        {
            try
            {
                if (!File.Exists(sourceFilePath))
                {
                    msg = "源文件路径无效";
                    return false;
                }
                if (!File.Exists(targetFilePath))
                {
                    msg = "目标文件路径无效";
                    return false;
                }
                // The target document is the one appended: its content goes after the source
                // content, and the combined result overwrites sourceFilePath in format sf.
                // targetFilePath on disk is left unchanged.
                Document srcDoc = new Document(sourceFilePath);
                Document destDoc = new Document(targetFilePath);
                // With SectionStart.NewPage and RestartPageNumbering off, the appended part begins
                // on a fresh page and its page numbers continue from the source content instead of
                // restarting at 1.
                destDoc.FirstSection.PageSetup.SectionStart = SectionStart.NewPage;
                destDoc.FirstSection.PageSetup.RestartPageNumbering = false;

                // UseDestinationStyles settles style-name clashes in favour of srcDoc, the
                // document being appended to, so appended text takes the source file's styles of
                // the same name.
                srcDoc.AppendDocument(destDoc, ImportFormatMode.UseDestinationStyles);
                srcDoc.Save(sourceFilePath, sf);
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 在wordFile的指定书签位置插入另一个word文件
        /// 要被插入的文件后缀和目标wordFile后缀都为docx
        /// </summary>
        /// <param name="insertedFilePath"></param>
        /// <param name="insertFilePath"></param>
        /// <param name="bookMark"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool InsertBookmarkFromWordFile(string insertedFilePath, string insertFilePath, string bookMark, ref string msg)
        {
            try
            {
                if (!File.Exists(insertedFilePath))
                {
                    msg = "源文件路径无效";
                    return false;
                }
                if (!File.Exists(insertFilePath))
                {
                    msg = "目标文件路径无效";
                    return false;
                }

                // insertedFilePath is the host that receives content and is rewritten at the end;
                // insertFilePath is only read. If bookMark is blank or not found, nothing is
                // inserted, but the host is still saved back.
                Document dstDoc = new Document(insertedFilePath);
                Document srcDoc = new Document(insertFilePath);
                DocumentBuilder builder = new DocumentBuilder(dstDoc);
                if (bookMark != null && bookMark.Trim().Length > 0)
                {
                    Bookmark markInsert = dstDoc.Range.Bookmarks[bookMark];
                    if (markInsert != null)
                    {
                        // Clearing the bookmark text first drops any placeholder text inside it,
                        // so the inserted document stands in its place.
                        markInsert.Text = "";
                        builder.MoveToBookmark(bookMark);

                        // Writeln splits the paragraph at the cursor. The paragraph before the
                        // cursor then serves as a fixed anchor that imported block nodes can be
                        // inserted after, since paragraphs and tables cannot go inside a
                        // paragraph.
                        builder.Writeln();
                        Node insertAfterNode = builder.CurrentParagraph.PreviousSibling;
                        if (insertAfterNode.NodeType != NodeType.Paragraph && insertAfterNode.NodeType != NodeType.Table)
                            msg = "The destination node should be either a paragraph or table.";
                        CompositeNode dstStory = insertAfterNode.ParentNode;
                        // Strips trailing empty paragraphs (those with no child nodes) from the
                        // inserted document's last section, so it adds no blank lines after its
                        // content. The null check stops the loop once the body has no paragraphs
                        // left.
                        while (srcDoc.LastSection.Body.LastParagraph != null && !srcDoc.LastSection.Body.LastParagraph.HasChildNodes)
                        {
                            srcDoc.LastSection.Body.LastParagraph.Remove();
                        }
                        // KeepSourceFormatting carries the inserted file's own formatting over
                        // instead of mapping it onto the host's styles. A single importer is
                        // reused so style and list mappings stay consistent across all imported
                        // nodes.
                        NodeImporter importer = new NodeImporter(srcDoc, dstDoc, ImportFormatMode.KeepSourceFormatting);
                        // Sections are flattened: the body nodes of every section go into the one
                        // story around the bookmark, so the inserted file's section breaks and
                        // per-section page setup are not carried over.
                        int pages = srcDoc.Sections.Count;
                        for (int i = 0; i < pages; i++)
                        {
                            Section s = srcDoc.Sections[i];
                            int nodes = s.Body.ChildNodes.Count;
                            for (int j = 0; j < nodes; j++)
                            {
                                Node childNode = s.Body.ChildNodes[j];
                                Node node = importer.ImportNode(childNode, true);
                                // Moving the anchor to each new node keeps the original order;
                                // inserting every node after the first anchor would reverse it.
                                // For body nodes P1, T1, P2 the host ends up with anchor, P1, T1,
                                // P2.
                                dstStory.InsertAfter(node, insertAfterNode);
                                insertAfterNode = node;
                            }
                        }
                    }
                }

                dstDoc.Save(insertedFilePath);

                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 获取word文件内置属性
        /// Key为属性名，Value为属性值
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static Dictionary<string, string> getWordFileProperty(string filePath, ref string msg)
        {
            // An empty dictionary comes back both when the file is missing (msg is set) and when
            // the file has no built-in properties.
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return dicResult;
            }
            // PlainTextDocument loads the file only to read its properties; nothing is changed or
            // saved, and load errors are not caught.
            PlainTextDocument doc = new PlainTextDocument(filePath);
            if (doc.BuiltInDocumentProperties.Count > 0)
            {
                for (int i = 0; i < doc.BuiltInDocumentProperties.Count; i++)
                {
                    // Each value is turned into text with ToString, so dates and numbers follow
                    // the current culture's format. Add throws on a repeated name.
                    dicResult.Add(doc.BuiltInDocumentProperties[i].Name, doc.BuiltInDocumentProperties[i].Value.ToString());
                }
            }
            return dicResult;
        }


        /// <summary>
        /// 获取word文档的自定义属性
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static Dictionary<string, string> getWordCustomProperty(string filePath, ref string msg)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return dicResult;
            }
            PlainTextDocument doc = new PlainTextDocument(filePath);
            if (doc.CustomDocumentProperties.Count > 0)
            {
                for (int i = 0; i < doc.CustomDocumentProperties.Count; i++)
                {
                    // Same conversion as the built-in reader: values are turned into text with
                    // ToString, and a repeated name makes Add throw.
                    dicResult.Add(doc.CustomDocumentProperties[i].Name, doc.CustomDocumentProperties[i].Value.ToString());
                }
            }
            return dicResult;
        }


        /// <summary>
        /// Removes every table among the sibling nodes from the paragraph holding the bookmark
        /// start up to the one holding its end; the paragraphs in between are kept. Any exception,
        /// including a missing bookmark, gives false with msg set.
        /// </summary>
        public static bool deleteTableInBookmark(string filePath, string bookMark, ref string msg)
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
                Aspose.Words.Bookmark bm = doc.Range.Bookmarks[bookMark];
                CompositeNode nodeFirst = bm.BookmarkStart.ParentNode;
                CompositeNode nodeLast = bm.BookmarkEnd.ParentNode;
                // Example: siblings P1 (start), T1, P2, T2, P3 (end). T1 and T2 are removed, P1
                // and P2 stay, and the loop stops at P3.
                while (nodeFirst != null)
                {
                    // The next siblings are equal once nodeFirst has reached nodeLast, so the end
                    // paragraph itself is never examined. When start and end share a paragraph,
                    // nothing is removed.
                    if (nodeLast.NextSibling == nodeFirst.NextSibling)
                    {
                        break;
                    }
                    // The next sibling is read before a possible Remove, because a removed node no
                    // longer has siblings to walk. The cast throws if that sibling is not a
                    // composite node, and the catch handles it.
                    CompositeNode nextNode = (CompositeNode)nodeFirst.NextSibling;
                    if (nodeFirst.NodeType == NodeType.Table)
                    {
                        nodeFirst.Remove();
                    }
                    nodeFirst = nextNode;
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
        /// flag chooses between inserting and replacing. true writes txt at the position
        /// MoveToBookmark moves to and keeps the existing bookmark text; false replaces everything
        /// between the bookmark's start and end markers with txt.
        /// </summary>
        public static bool ModifyBookMarkText(string filePath, string bookMark, string txt, bool flag, ref string msg)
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
                Aspose.Words.Bookmark mark = doc.Range.Bookmarks[bookMark];
                if (flag)
                {
                    DocumentBuilder bcopy = new DocumentBuilder(doc);
                    bcopy.MoveToBookmark(bookMark);
                    bcopy.Write(txt);
                }
                else
                {
                    mark.Text = "";
                    mark.Text = txt;
                }
                doc.Save(filePath);
                return true;
            }
            catch
            {
                // Every exception, including a missing bookmark in the replace branch, is reported
                // with the same file-in-use message.
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }

        /// <summary>
        /// Copies srcFilePath to dstFilePath after two edits: a regular-expression cleanup written
        /// back into the source file itself, and recolouring to black of text inside certain
        /// bookmarks, in the copy only.
        /// </summary>
        public static bool SaveAs(string srcFilePath, string dstFilePath, ref string msg)
        {
            try
            {
                // The destination is deleted before the source is checked, so a missing source
                // still leaves an old destination file removed.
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
                // ReplaceAllText saves its change into srcFilePath, so the source on disk is
                // modified. Its result and msg are not checked, and loading continues even if the
                // replacement failed.
                ReplaceAllText(srcFilePath, @"第\s[0-5]一\s[0-5]章", "", ref msg);

                Document doc = new Document(srcFilePath);

                List<string> bookMarkRemoveFirst = GetAllBookMarkListByName(doc);

                foreach (var item in bookMarkRemoveFirst)
                {
                    // Only names with an underscore after the first character are recoloured:
                    // "item_1" gives 4 and is processed, "_x" gives 0 and "abc" gives -1, and both
                    // are skipped.
                    int length = item.LastIndexOf("_");
                    if (length > 0)
                    {
                        Bookmark bm = doc.Range.Bookmarks[item];
                        CompositeNode nodeFirst = bm.BookmarkStart.ParentNode;
                        CompositeNode nodeLast = bm.BookmarkEnd.ParentNode;
                        try
                        {
                            // Walks sibling nodes from the start paragraph up to, but not
                            // including, the end paragraph; non-composite siblings are skipped. If
                            // nodeLast is never reached on this chain, curnode becomes null, the
                            // next step throws, and the inner catch logs it after part of the
                            // bookmark has already been recoloured.
                            for (Node curnode = nodeFirst; curnode != nodeLast; curnode = curnode.NextSibling)
                            {
                                CompositeNode node = curnode as CompositeNode;
                                if (node != null)
                                {
                                    foreach (Aspose.Words.Run child in node.GetChildNodes(NodeType.Run, true))
                                    {
                                        child.Font.Color = Color.Black;
                                    }
                                }

                            }
                            // The end paragraph is recoloured here because the loop stops before
                            // it. Whole paragraphs are recoloured, so runs before the bookmark
                            // start and after its end also turn black.
                            if (nodeLast != null)
                            {
                                CompositeNode node = nodeLast;
                                foreach (Aspose.Words.Run child in node.GetChildNodes(NodeType.Run, true))
                                {
                                    child.Font.Color = Color.Black;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("word转html字体变色出现异常", ex);
                        }
                    }

                }
                // Only the copy carries the colour changes; the source keeps its original colours.
                doc.Save(dstFilePath);
                return true;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
                msg = "操作失败，文件可能被占用";
                return false;
            }
        }

        /// <summary>
        /// Returns every bookmark name in document order with no name filter. On an exception it
        /// logs and returns null, which makes the foreach in SaveAs throw into SaveAs's outer
        /// catch.
        /// </summary>
        public static List<string> GetAllBookMarkListByName(Document doc)
        {
            try
            {
                LoadLicense();


                List<string> ListMarkName = new List<string>();
                List<Bookmark> listMarks = new List<Bookmark>();
                foreach (Bookmark bookmark in doc.Range.Bookmarks)
                {
                    ListMarkName.Add(bookmark.Name);
                }
                return ListMarkName;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
                return null;
            }
        }


        /// <summary>
        /// 判断需要生成的文件格式与后缀是否一致
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="sf"></param>
        /// <returns></returns>
        public static bool equalSuffixAandSaveFormat(string filePath, SaveFormat sf)
        {
            // Compares the SaveFormat name with the text after the last dot, case-sensitively:
            // "a.Docx" with SaveFormat.Docx is true, "a.docx" is false, and a path with no dot is
            // compared as a whole.
            string[] fileType = filePath.Split('.');
            string fileFormat = fileType[fileType.Length - 1];
            if (sf.ToString() == fileFormat)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 删除word中的所有图片
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool deleteAllPicture(string filePath, ref string msg)
        {
            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Document doc = new Document(filePath);
                // The deep search collects shapes anywhere in the document, including headers,
                // footers and tables. Shapes without an image, such as text boxes, are kept.
                NodeCollection imageShapes = doc.GetChildNodes(NodeType.Shape, true);
                foreach (Aspose.Words.Drawing.Shape s in imageShapes)
                {
                    if (s.HasImage)
                    {
                        s.Remove();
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
        /// 替换file中的内容oldstr为newstr
        /// </summary>
        /// <param name="filePath">目标文件全路径＋文件名</param>
        /// <param name="oldstr"></param>
        /// <param name="newstr"></param>
        /// <param name="msg"></param>
        public static bool replaceAllText(string filePath, string oldstr, string newstr, ref string msg)
        {
            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Document doc = new Document(filePath);
                // oldstr is compiled as a regular expression. The @ in @oldstr only marks a
                // verbatim identifier and does not make the text literal, so characters like '.',
                // '(' or '*' act as pattern syntax: "1.5" also matches "1x5".
                doc.Range.Replace(new Regex(@oldstr), newstr);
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
        /// 读取word部分内容生成新文件
        /// </summary>
        /// <param name="srcFilePath">原先保存有内容的文件</param>
        /// <param name="bookMark">标志位置</param>
        /// <param name="dstFilePath">要生成的文件</param>
        /// <param name="sf">保存模式</param>
        /// <param name="msg"></param>
        public static bool readPartToSave(string srcFilePath, string bookMark, string dstFilePath, SaveFormat sf, ref string msg)
        {
            if (!File.Exists(srcFilePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Document srcDoc = new Document(srcFilePath);
                DocumentBuilder builder = new DocumentBuilder(srcDoc);
                // dstFilePath must already be a readable Word file. It is opened, extended and
                // overwritten in format sf, so the copied content lands after what it already
                // holds.
                Document dstDoc = new Document(dstFilePath);
                builder.MoveToBookmark(bookMark);
                // Only the paragraph containing the bookmark start is copied, as a deep clone. A
                // bookmark spanning several paragraphs contributes just its first one, and text in
                // that paragraph outside the bookmark comes along.
                CompositeNode dstStory = srcDoc.Range.Bookmarks[bookMark].BookmarkStart.ParentNode;
                // UseDestinationStyles maps the imported paragraph onto the target document's
                // styles of the same name.
                Node placeholders = dstDoc.ImportNode(dstStory, true, ImportFormatMode.UseDestinationStyles);
                dstDoc.LastSection.Body.AppendChild(placeholders);
                dstDoc.Save(dstFilePath, sf);
                return true;
            }
            catch
            {
                msg = "操作失败，可能文件被占用";
                return false;
            }
        }

        /// <summary>
        /// 获取word文档内所有的书签
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<Aspose.Words.Bookmark> getAllBookMarks(string filePath)
        {
            // Returns an empty list, not null, when the file is missing; load errors are not
            // caught. The Bookmark objects stay tied to a Document that is never saved, so editing
            // them changes nothing on disk.
            List<Aspose.Words.Bookmark> listMarks = new List<Aspose.Words.Bookmark>();
            if (File.Exists(filePath))
            {
                Document doc = new Document(filePath);
                foreach (Aspose.Words.Bookmark bookmark in doc.Range.Bookmarks)
                {
                    listMarks.Add(bookmark);
                }
            }
            return listMarks;
        }

        /// <summary>
        /// 复制文档中的部分内容放到新文档中
        /// </summary>
        /// <param name="srcFilePath">源文件路径</param>
        /// <param name="bookMark">指定书签名</param>
        /// <param name="dstFilePath">目标文件路径</param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool CreateWordFromBookmark(string srcFilePath, string bookMark, string dstFilePath, ref string msg)
        {
            try
            {
                // Any old destination is deleted first; if that fails, the method stops before the
                // source is read.
                if (File.Exists(dstFilePath))
                {
                    File.Delete(dstFilePath);
                }
            }
            catch
            {
                msg = "要生成的word文件" + Path.GetFileName(dstFilePath) + "存在且无法删除";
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
                DocumentBuilder builder = new DocumentBuilder(doc);
                Document docnew = new Document();
                DocumentBuilder builder2 = new DocumentBuilder(docnew);
                // Portrait A4 is set on the new document's first section before any content is
                // imported.
                builder2.PageSetup.Orientation = Aspose.Words.Orientation.Portrait;
                builder2.PageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                // Saving the empty document here makes dstFilePath exist even if a later step
                // throws; the final save below overwrites it.
                docnew.Save(dstFilePath);
                // InsertParagraph leaves the builder in a new paragraph. The one before it is the
                // document's original empty paragraph, which anchors the first import and is then
                // removed.
                builder2.InsertParagraph();
                // 获取进行操作的节点
                Node insertAfterNode2 = builder2.CurrentParagraph.PreviousSibling;
                CompositeNode dstStory = insertAfterNode2.ParentNode;
                NodeImporter importer = new NodeImporter(doc, docnew, ImportFormatMode.UseDestinationStyles);
                // Start and end are the paragraphs holding the bookmark markers. Whole paragraphs
                // are copied, so text around the markers comes along.
                Node firstNode = doc.Range.Bookmarks[bookMark].BookmarkStart.ParentNode;
                Node endNode = doc.Range.Bookmarks[bookMark].BookmarkEnd.ParentNode;
                Node node = importer.ImportNode(firstNode, true);
                dstStory.InsertAfter(node, insertAfterNode2);
                insertAfterNode2.Remove();
                insertAfterNode2 = node;
                // Copies siblings one by one up to and including the end paragraph; the next
                // siblings are equal once firstNode is endNode. Example: start P2, then T3, end P4
                // gives P2, T3, P4. The loop also stops at the story's last node if endNode is
                // never met.
                while (true)
                {
                    if (firstNode != null && firstNode.NextSibling != null)
                    {
                        if (endNode.NextSibling == firstNode.NextSibling)
                        {
                            break;
                        }
                        firstNode = firstNode.NextSibling;
                        node = importer.ImportNode(firstNode, true);
                        dstStory.InsertAfter(node, insertAfterNode2);
                        insertAfterNode2 = node;
                    }
                    else
                    {
                        break;
                    }
                }
                docnew.Save(dstFilePath);
                return true;


            }
            catch (Exception)
            {
                msg = "操作失败，可能文件被占用";
                return false;
            }
        }
        /// <summary>
        /// 获取文档的属性变量值
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="variableName"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string getVariablesContent(string filePath, string variableName, ref string msg)
        {
            if (File.Exists(filePath))
            {
                try
                {
                    Document doc = new Document(filePath);
                    // Reads a document variable from the Variables collection, not a built-in or
                    // custom property. Errors give an empty string with msg set.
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
        /// 向已有的文件指定的书签内插入一个表格
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static void AsposeCreateTable(string filepath, string bookmarkname, DataTable dt)
        {

            // A missing file is not an error: a blank document is used instead and saved to
            // filepath at the end.
            Document doc;
            if (File.Exists(filepath))
            {
                doc = new Document(filepath);
            }
            else
            {
                doc = new Document();
            }
            DocumentBuilder builder = new DocumentBuilder(doc);
            // Adds 3 points of character spacing to all text written by this builder, including
            // every cell.
            builder.Font.Spacing = 3; //设置字符间距
            builder.MoveToBookmark(bookmarkname);
            // The paragraph and cell settings that follow are builder state, so they apply to
            // every cell inserted afterwards.
            Aspose.Words.Tables.Table table = builder.StartTable();
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;//水平居中
            builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Center;
            if (dt.Columns.Count > 0)
            {


                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    builder.InsertCell();
                    // The width is set after InsertCell and stays in the builder's cell format, so
                    // the data cells below, which set no width, are also 80 points wide.
                    builder.CellFormat.Width = 80;
                    builder.Write(dt.Columns[i].Caption);

                }
                //end last row
                Aspose.Words.Tables.Row row = builder.EndRow();
                // Every row, header and data alike, gets a height of 30 points.
                row.RowFormat.Height = 30;//行高
            }
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        builder.InsertCell();
                        // Values are written with ToString and trimmed, so a DBNull value becomes
                        // an empty cell.
                        builder.Write(dt.Rows[i][j].ToString().Trim());
                    }
                    //end last row
                    Aspose.Words.Tables.Row row = builder.EndRow();
                    row.RowFormat.Height = 30;
                }
            }
            builder.EndTable();
            doc.Save(filepath);
        }

        /// <summary>
        /// 设置指定word指定区域的合并
        /// </summary>
        /// <param name="isVertical">true 竖向 false 横向</param>
        /// <param name="bookmarkname"></param>
        /// <param name="startx"></param>
        /// <param name="starty"></param>
        /// <param name="num"></param>
        public static void AsposeMergedCell(bool isVertical, string bookmarkname, string filename, int startx, int starty, int num)
        {
            // Every failure path returns silently without saving: missing file, load error,
            // unknown bookmark, no table found or span out of range. Callers cannot tell a merge
            // from a no-op.
            if (!File.Exists(filename))
                return;
            Document doc = null;
            DocumentBuilder builder = null;
            try
            {
                doc = new Document(filename);
                builder = new DocumentBuilder(doc);
            }
            catch
            {
                return;
            }
            if (doc.Range.Bookmarks[bookmarkname] == null)
                return;
            Aspose.Words.Tables.Table table = null;
            try
            {
                Aspose.Words.Bookmark bookmark = doc.Range.Bookmarks[bookmarkname];
                // The table must sit directly before the paragraph containing the bookmark end:
                // the builder moves to the end marker and takes its parent's previous sibling. Any
                // other node there makes table null.
                builder.MoveTo(bookmark.BookmarkEnd);
                table = builder.CurrentNode.ParentNode.PreviousSibling as Aspose.Words.Tables.Table;
            }
            catch
            {
                return;
            }
            if (table == null)
                return;
            if (isVertical)
            //竖着合并
            {
                // startx and starty are zero-based row and column indexes, and num counts the
                // cells merged after the first. With 5 rows, startx 1 and num 3, 4 < 5, so rows 1
                // to 4 of column starty merge; with num 4, 5 >= 5 and nothing happens.
                if (startx + num >= table.Rows.Count)
                    return;
                // Get the first cell in the specified column.
                Aspose.Words.Tables.Cell cellToMerge = table.Rows[startx].Cells[starty];
                // Vertically merge the first cell with all next cells which are in the same column.
                Aspose.Words.Tables.Cell mergedCell = null;
                // First starts a vertical merge run, and each Previous joins a cell to the one
                // above it in the same column.
                cellToMerge.CellFormat.VerticalMerge = Aspose.Words.Tables.CellMerge.First;
                for (int i = 1; i <= num; ++i)
                {
                    mergedCell = table.Rows[startx + i].Cells[starty];
                    mergedCell.CellFormat.VerticalMerge = Aspose.Words.Tables.CellMerge.Previous;
                }
            }
            else
            {
                // The horizontal bound uses the cell count of row startx: with 4 cells, starty 1
                // and num 2, 3 < 4, so cells 1 to 3 merge.
                if (starty + num >= table.Rows[startx].Count)
                    return;
                Aspose.Words.Tables.Cell cellToMerge = table.Rows[startx].Cells[starty];
                Aspose.Words.Tables.Cell mergedCell = null;
                cellToMerge.CellFormat.HorizontalMerge = Aspose.Words.Tables.CellMerge.First;
                for (int i = 1; i <= num; ++i)
                {
                    mergedCell = table.Rows[startx].Cells[starty + i];
                    mergedCell.CellFormat.HorizontalMerge = Aspose.Words.Tables.CellMerge.Previous;
                }
            }
            doc.Save(filename);
        }




        /// <summary>
        /// Writes a two-column table at the bookmark from the first two captions and the first two
        /// values of each row, so a DataTable with columns needs at least two of them. Unlike
        /// AsposeCreateTable, a missing file throws when the Document is loaded.
        /// </summary>
        public static void AsposeCreateTableNew(string filepath, string bookmarkname, DataTable dt)
        {


            Document doc = new Document(filepath);
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.MoveToBookmark(bookmarkname);
            Aspose.Words.Tables.Table table = builder.StartTable();
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;//水平居中
            builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Center;
            // The 200 set here gives way to 50 and 250 in the header cells, which are set right
            // after each InsertCell.
            builder.CellFormat.Width = 200;
            if (dt.Columns.Count > 0)
            {
                builder.InsertCell();
                builder.CellFormat.Width = 50;
                builder.Write(dt.Columns[0].Caption);

                builder.InsertCell();
                builder.CellFormat.Width = 250;
                builder.Write(dt.Columns[1].Caption);

                //end last row
                builder.EndRow();
            }
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        builder.InsertCell();
                        builder.Write(dt.Rows[i][j].ToString().Trim());
                    }
                    builder.EndRow();
                }
            }

            builder.EndTable();

            doc.Save(filepath);

        }


        /// <summary>
        /// 插入datatable
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <param name="bookmarkName"></param>
        /// <param name="dt"></param>
        ///  titleAlign 标题对齐方式
        public static void InsertDataTableToWordBookmark(string wordFilePath, string bookmarkName, DataTable dt, string titleAlign)
        {
            if (wordFilePath == "")
            {
                wordFilePath = @"C:\Users\Administrator\Desktop\示例资料\智能评标开发须知.docx";
            }
            // An empty string, not null, falls back to a fixed path and to the bookmark name
            // bkTable. A null DataTable returns without touching the file.
            if (bookmarkName == "")
            {
                bookmarkName = "bkTable";
            }
            if (dt == null)
            {
                return;
            }
            Document doc = new Document(wordFilePath);
            Bookmark mark = doc.Range.Bookmarks[bookmarkName];
            DocumentBuilder builder = new DocumentBuilder(doc);
            // Inserts at the bookmark end, so the table follows any text inside the bookmark. A
            // missing bookmark makes mark null and this line throws, uncaught.
            builder.MoveTo(mark.BookmarkEnd);

            //插入表格
            Table table = builder.StartTable();

            // Each caption is read as width-header-align. For "30-1-Left", 30 is a relative width
            // weight, 1 asks for a header row and Left sets data alignment. A caption like "Name"
            // gives weight 40, no header and centred text.
            string[] titles = new string[dt.Columns.Count];
            Dictionary<int, int> dicWidth = new Dictionary<int, int>();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                titles[i] = dt.Columns[i].Caption;
                dicWidth[i] = GetColumnWidth(titles[i]);
            }
            int allWidth = 0;
            int alreadyWidth = 0;
            for (int j = 0; j < dicWidth.Count; j++)
            {
                allWidth += dicWidth[j];
            }
            for (int j = 0; j < dicWidth.Count; j++)
            {
                // The last column takes the rounding remainder, so the widths add up to the whole
                // page width. For example, with weights 30, 50 and 20 and a page width of 595.3,
                // the columns get 178, 297 and 595 − 475 = 120. Full page width is used, with
                // margins not subtracted.
                if (j == dicWidth.Count - 1)
                {
                    dicWidth[j] = (int)builder.PageSetup.PageWidth - alreadyWidth;
                }
                else
                {
                    dicWidth[j] = (int)(builder.PageSetup.PageWidth * dicWidth[j] / allWidth);
                    alreadyWidth += dicWidth[j];
                }

            }
            //插入表头
            if (GetColumnTitle(dt.Columns[0].Caption.ToString())) //存在表头
            {
                // Only the first column's caption decides whether a header row is written, and a
                // DataTable with no columns throws at dt.Columns[0]. Header cells show ColumnName
                // rather than Caption and are aligned by titleAlign, which is parsed like a
                // caption: plain "Left" has no third part and gives centred text, while "x-x-Left"
                // gives left.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    titles[i] = dt.Columns[i].Caption;
                    builder.InsertCell();
                    builder.CellFormat.Width = dicWidth[i];
                    builder.ParagraphFormat.Alignment = GetTextPosition(titleAlign);
                    builder.Write(dt.Columns[i].ColumnName);
                }
                builder.EndRow();
            }

            //插入数据
            for (int i = 0; i < dt.Rows.Count; i++)  //行数
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    builder.InsertCell();
                    builder.CellFormat.Width = dicWidth[j];
                    // Data cells take their alignment from their own column's caption, so header
                    // and data can be aligned differently.
                    builder.ParagraphFormat.Alignment = GetTextPosition(titles[j]);
                    builder.Write(dt.Rows[i][j].ToString());
                }
                builder.EndRow();
            }

            builder.EndTable();
            doc.Save(wordFilePath);
        }
        /// <summary>
        /// DataSet生成word
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <param name="ds"></param>
        /// <param name="bookmarkName"></param>
        /// <param name="titleAlign"></param>
        public static void InsertDataSetToWord(string wordFilePath, DataSet ds, string bookmarkName, string titleAlign)
        {
            // A missing file yields a blank document, but the bookmark lookup below still needs
            // the named bookmark to exist, or BookmarkEnd is read from a null lookup and throws.
            Document doc;
            if (File.Exists(wordFilePath))
            {
                 doc = new Document(wordFilePath);
            }
            else
            {
                 doc = new Document();
            }
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.MoveTo(doc.Range.Bookmarks[bookmarkName].BookmarkEnd);
            builder.Font.Spacing = 3; //设置字符间距
            // Each DataTable becomes its own table, written one after another from the builder
            // position at the bookmark end, in Tables order.
            for (int i1 = 0; i1 < ds.Tables.Count; i1++)
            {
                DataTable dt = ds.Tables[i1];
                Table table = builder.StartTable();
                string[] titles = new string[dt.Columns.Count];
                Dictionary<int, int> dicWidth = new Dictionary<int, int>();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    titles[i] = dt.Columns[i].Caption;
                    dicWidth[i] = GetColumnWidth(titles[i]);
                }
                int allWidth = 0;
                int alreadyWidth = 0;
                for (int j = 0; j < dicWidth.Count; j++)
                {
                    allWidth += dicWidth[j];
                }
                for (int j = 0; j < dicWidth.Count; j++)
                {
                    // Same width split as in InsertDataTableToWordBookmark. With a single column,
                    // that column is also the last, so it gets the whole page width whatever its
                    // weight.
                    if (j == dicWidth.Count - 1)
                    {
                        dicWidth[j] = (int)builder.PageSetup.PageWidth - alreadyWidth;
                    }
                    else
                    {
                        dicWidth[j] = (int)(builder.PageSetup.PageWidth * dicWidth[j] / allWidth);
                        alreadyWidth += dicWidth[j];
                    }

                }
                //插入表头
                if (GetColumnTitle(dt.Columns[0].Caption.ToString())) //存在表头
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        titles[i] = dt.Columns[i].Caption;
                        builder.InsertCell();
                        // With FitText off, text wraps within the computed width instead of being
                        // squeezed to fit.
                        builder.CellFormat.FitText = false;
                        builder.CellFormat.Width = dicWidth[i];
                        builder.ParagraphFormat.Alignment = GetTextPosition(titleAlign);
                        builder.Write(dt.Columns[i].ColumnName);
                    }
                    Row row = builder.EndRow();//尾行
                    row.RowFormat.Height = 30;
                }
                //插入数据
                for (int i = 0; i < dt.Rows.Count; i++)  //行数
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        builder.InsertCell();
                        builder.CellFormat.FitText = false;
                        builder.CellFormat.Width = dicWidth[j];
                        builder.ParagraphFormat.Alignment = GetTextPosition(titles[j]);
                        builder.Write(dt.Rows[i][j].ToString());
                    }
                    Row row = builder.EndRow();
                    row.RowFormat.Height = 30;
                }

                builder.EndTable();
            }
            doc.Save(wordFilePath);
        }
        /// <summary>
        /// Returns the integer before the first '-', or 40 when that part is not an integer or str
        /// is null: "25-0-Right" gives 25, "Price" gives 40, and "-1-Left" gives 40 because the
        /// first part is empty.
        /// </summary>
        private static int GetColumnWidth(string str)
        {
            int width = 0;
            try
            {
                width = int.Parse(str.Split('-')[0]);
            }
            catch
            {
                width = 40;
            }
            return width;
        }
        /// <summary>
        /// True only when the second dash-separated part, trimmed, is exactly "1": "30-1" and "30-
        /// 1 -Left" are true, "30-01" is false, and "30" throws on index 1, is caught, and gives
        /// false.
        /// </summary>
        private static bool GetColumnTitle(string str)
        {
            bool flag = false;
            try
            {
                if (str.Split('-')[1].Trim() == "1")
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }

            catch
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Reads the third part. Only exact, case-sensitive Left and Right change alignment;
        /// anything else, including "left", a missing part or null, gives Center.
        /// </summary>
        private static ParagraphAlignment GetTextPosition(string str)
        {
            ParagraphAlignment align;
            try
            {
                switch (str.Split('-')[2].Trim())
                {
                    case "Left":
                        align = ParagraphAlignment.Left;
                        break;
                    case "Right":
                        align = ParagraphAlignment.Right;
                        break;
                    case "Center":
                        align = ParagraphAlignment.Center;
                        break;
                    default:
                        align = ParagraphAlignment.Center;
                        break;
                }

            }
            catch
            {
                align = ParagraphAlignment.Center;
            }
            return align;
        }
        /// <summary>
        /// 生成word 定制一个标签
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <returns></returns>
        public static string GetBookmarkCreateword(string wordFilePath)
        {
            string bookmarkName = "";
            try
            {
                // Deletes any existing file at the path and writes a new blank document holding
                // one empty bookmark. The returned name then serves as the insertion point for the
                // bookmark-based writers; an empty string signals failure.
                if (System.IO.File.Exists(wordFilePath))
                {
                    System.IO.File.Delete(wordFilePath);
                }
                Document doc = new Document();
                DocumentBuilder builder = new DocumentBuilder(doc);
                // Format N gives 32 hex digits without hyphens, so the name is 34 characters,
                // starts with a letter and stays within Word's 40-character bookmark name limit.
                bookmarkName = "bk" + Guid.NewGuid().ToString("N");
                // Start and end are placed together, so the bookmark encloses no text.
                builder.StartBookmark(bookmarkName);
                builder.EndBookmark(bookmarkName);
                doc.Save(wordFilePath);

            }
            catch
            {
                bookmarkName = "";
            }

            return bookmarkName;
        }

        /// <summary>
        /// 删除指定的书签
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <returns></returns>
        public static bool DeleteBookmark(string wordFilePath, string bookmark)
        {
            if (! System.IO.File.Exists(wordFilePath))
            {
                return false;
            }
            // Load errors are not caught. Bookmark.Remove deletes only the start and end markers
            // and keeps the enclosed text; the file is saved and true returned whether or not the
            // bookmark existed.
            Document doc = new Document(wordFilePath);
           
           Bookmark  bkmark= doc.Range.Bookmarks[bookmark];
            if (bkmark != null)
            {
                bkmark.Remove();
            }
            doc.Save(wordFilePath);
            return true;
        }
        /// <summary>
        /// 向书签内写入文本
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <param name="bookmarkName"></param>
        /// <param name="txt"></param>
        /// <returns></returns>

        public static string WriteTextIntoBookmark(string wordFilePath, string bookmarkName, string txt)
        {
            // The result is one of two fixed status strings rather than a bool. Any failure,
            // including a missing bookmark, gives the failure string.
            string msg = "";
            try
            {
                Document doc = new Document(wordFilePath); 

                DocumentBuilder builder = new DocumentBuilder(doc);
                // Writes at the bookmark end, so the text follows existing bookmark content and is
                // ended by the paragraph break from Writeln.
                builder.MoveTo(doc.Range.Bookmarks[bookmarkName].BookmarkEnd);
                builder.Font.Spacing = 3; //设置字符间距
                builder.Writeln(txt);
                doc.Save(wordFilePath);
                msg = "向书签内写入文本成功";
            }
            catch
            {
                msg = "向书签内写入文本失败";
            }
            return msg;
           
        }

        /// <summary>
        /// 删除指定的书签
        /// </summary>
        /// <param name="beginBookmark"></param>
        /// <param name="endBookmark"></param>
        public static void DeleteBookmark(string filePath, string beginBookmark, string endBookmark, string contentBookmark)
        {
            Document doc = null;
            try
            {
                if (!System.IO.File.Exists(filePath))
                {
                    return;
                }
                doc = new Document(filePath);
                // Clears the text inside the begin and end bookmarks, keeping their markers, and
                // removes the single node just before the paragraph holding the content bookmark's
                // start. Each missing bookmark is skipped on its own.
                if (doc.Range.Bookmarks[beginBookmark] != null)
                {
                    doc.Range.Bookmarks[beginBookmark].Text = "";
                }
                if (doc.Range.Bookmarks[endBookmark] != null)
                {
                    doc.Range.Bookmarks[endBookmark].Text = "";
                }
                if (doc.Range.Bookmarks[contentBookmark] != null)
                {
                    Node node1 = doc.Range.Bookmarks[contentBookmark].BookmarkStart.ParentNode.PreviousSibling;
                    if (node1 != null)
                        node1.ParentNode.RemoveChild(node1);
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                // Saving in finally keeps whatever edits succeeded before an exception, and the
                // exception itself is swallowed.
                if (doc != null)
                    doc.Save(filePath);
            }
        }

        /// <summary>
        /// 将文档各节的内容导出到目标文件
        /// </summary>
        /// <param name="strFile"></param>
        /// <param name="targetFile"></param>
        /// <param name="bookmarkName"></param>
        public static void GetBookMarkContentIntoNewFile(string strFile, string targetFile, string bookmarkName, ref string msg)
        {
            Document doc = new Document(strFile);
            string myPath = System.IO.Directory.GetCurrentDirectory() + "\\";
            int pages = doc.Sections.Count;

            for (int i = 0; i < pages; i++)
            {
                // For each section, a fresh document is emptied of its default paragraph and
                // filled with deep imports of that section's body nodes in source formatting.
                // Every pass saves to the same targetFile in Doc format.
                Document subDoc = new Document();
                subDoc.FirstSection.Body.RemoveAllChildren();
                Section srcSection = doc.Sections[i];
                int nodeCount = srcSection.Body.ChildNodes.Count;
                NodeImporter importer = new NodeImporter(doc, subDoc, ImportFormatMode.KeepSourceFormatting);
                for (int j = 0; j < nodeCount; j++)
                {
                    Node srcNode = srcSection.Body.ChildNodes[j];
                    Node newNode = importer.ImportNode(srcNode, true);
                    subDoc.FirstSection.Body.AppendChild(newNode);
                }
                subDoc.Save(targetFile, SaveFormat.Doc);
            }
        }
        /// <summary>
        /// 将书签内容导出为新文件，文件类型由目标文件后缀决定
        /// </summary>
        /// <param name="sourceFile">原始文件</param>
        /// <param name="targetFile">目标文件</param>
        /// <param name="bookmarkName">书签名</param>
        public static void GetBookMarkContentIntoNewFile(string sourceFile, string targetFile, string bookmarkName)
        {
            try
            {
                // Save(string) picks the output format from targetFile's extension. Errors,
                // including a missing bookmark or one that AppendBookmarkedText rejects, are only
                // logged, so no file may be written and the caller is not told.
                Document doc = new Document(sourceFile);
                Bookmark bookMark = doc.Range.Bookmarks[bookmarkName];

                Document subDoc = new Document();
                // Clearing the blank paragraph a new Document starts with leaves only the imported
                // nodes in the output.
                subDoc.FirstSection.Body.RemoveAllChildren();

                CompositeNode dstNode = subDoc.FirstSection.Body;
                NodeImporter importer = new NodeImporter(doc, subDoc, ImportFormatMode.KeepSourceFormatting);

                AppendBookmarkedText(importer, bookMark, dstNode);
                subDoc.Save(targetFile);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {

            }

        }
        /// <summary>
        /// 导出书签下的所有文本
        /// </summary>
        /// <param name="importer">从文件中获取的引用信息</param>
        /// <param name="srcBookmark">传入的文件引用文本</param>
        /// <param name="dstNode">将结果存储的文本</param>
        private static void AppendBookmarkedText(NodeImporter importer, Bookmark srcBookmark, CompositeNode dstNode)
        {
            // These casts throw InvalidCastException when a marker's parent is not a Paragraph.
            // The null checks below only catch a marker with no parent.
            Paragraph para = (Paragraph)srcBookmark.BookmarkStart.ParentNode;
            Paragraph paraEnd = (Paragraph)srcBookmark.BookmarkEnd.ParentNode;
            if (para == null || paraEnd == null)
                throw new InvalidOperationException("Parent of the bookmark start or end is not a paragraph, cannot handle this scenario yet.");

            // Both paragraphs must be siblings in the same story, because the export walks
            // NextSibling from start to end.
            if (para.ParentNode != paraEnd.ParentNode)
                throw new InvalidOperationException("Start and end paragraphs have different parents, cannot handle this scenario yet.");

            // Remove the nodes that are outside of the bookmark, in the first paragraph of the bookmark.
            Node curNode = para.FirstChild;
            // Edits the loaded source Document itself, which is never saved. Text after the
            // bookmark end in the last paragraph is not trimmed and is exported.
            while (curNode != srcBookmark.BookmarkStart)
            {
                if (curNode != null)
                {
                    Node nextNode = curNode.NextSibling;
                    para.RemoveChild(curNode);
                    curNode = nextNode;

                }
            }

            // Get the range of nodes to be exported.
            Node endNode = paraEnd.NextSibling;  //存储跳出循环确认的结束元素
            // The exported range runs from the start paragraph through the end paragraph,
            // inclusive.
            for (Node n = para; n != endNode; n = n.NextSibling)
            {
                // ImportNode deep-copies each paragraph or table, nested runs included, into the
                // target document's context.
                Node cNode = importer.ImportNode(n, true);
                if (cNode != null)
                {
                    dstNode.AppendChild(cNode);
                }

            }
        }

        /// <summary>
        /// 替换file中的内容oldstr为newstr
        /// </summary>
        /// <param name="filePath">目标文件全路径＋文件名</param>
        /// <param name="oldstr"></param>
        /// <param name="newstr"></param>
        /// <param name="msg"></param>
        public static bool ReplaceAllText(string filePath, string oldstr, string newstr, ref string msg)
        {
            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Document doc = new Document(filePath);
                // Same behaviour as replaceAllText; the two differ only in the case of their
                // names, and SaveAs calls this one. oldstr is again a regular-expression pattern.
                doc.Range.Replace(new Regex(@oldstr), newstr);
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
        /// 获取word文档内所有的书签
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<Bookmark> GetAllBookMarks(string filePath, ref string msg)
        {
            try
            {
                // Returns an empty list when the file is missing, and null with msg set when
                // loading or reading throws, so callers must handle both.
                LoadLicense();
                List<Bookmark> listMarks = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    // Points this document at the shared process-wide font settings before its
                    // bookmarks are read.
                    doc.FontSettings = FontSettings.DefaultInstance;
                    foreach (Bookmark bookmark in doc.Range.Bookmarks)
                    {
                        listMarks.Add(bookmark);
                    }
                }
                return listMarks;
            }
            catch (Exception err)
            {
                msg = err.Message;
                LogHelper.WriteLog(msg);

                return null;
            }
        }

        /// <summary>
        /// 按名称获取书签
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static Bookmark GetBookmarkByName(Document doc,string  bkName, ref string msg)
        {
            try
            {
                LoadLicense();
                // Linear, exact and case-sensitive match on the name; returns null when none
                // matches.
                foreach (Bookmark bookmark in doc.Range.Bookmarks)
                {
                    if(bookmark.Name == bkName)
                    {
                        return bookmark;
                    }
                    
                }
                return null;
            }
            catch (Exception err)
            {
                msg = err.Message;
                LogHelper.WriteLog(msg);

                return null;
            }
        }

        /// <summary>
        /// 判断是否存在列表中指定的书签名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        public static bool IsExistBookMark(string filePath, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<Bookmark> listMarks = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    foreach (Bookmark bookmark in doc.Range.Bookmarks)
                    {
                        // Substring test, unlike the Document overload's exact match: "bk" is
                        // found in "bkTable", an empty name matches any bookmark, and a null name
                        // throws and is logged as false.
                        if (bookmark.Name.Contains(bookMarkName))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
                return false;
            }
        }

        /// <summary>
        /// 判断是否存在列表中指定的书签名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        public static bool IsExistBookMark(Document doc, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<Bookmark> listMarks = new List<Bookmark>();

                foreach (Bookmark bookmark in doc.Range.Bookmarks)
                {
                    // Exact ordinal comparison: "bkTable" does not match "bktable" or "bk".
                    if (string.Equals(bookmark.Name , bookMarkName))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取word文档内的书签名列表
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkListByName(string filePath, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<string> listMarks = new List<string>();
                List<Bookmark> listMarks2 = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    foreach (Bookmark bookmark in doc.Range.Bookmarks)
                    {
                        // Collects every name containing bookMarkName as a case-sensitive
                        // substring, in document order; an empty string returns all names. A
                        // missing file gives an empty list, and exceptions give null.
                        if (bookmark.Name.Contains(bookMarkName))
                        {
                            listMarks.Add(bookmark.Name);
                        }
                    }
                }
                return listMarks;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取word文档内的书签名列表
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkListByName(Document doc, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<string> listMarks = new List<string>();
                List<Bookmark> listMarks2 = new List<Bookmark>();

                foreach (Bookmark bookmark in doc.Range.Bookmarks)
                {
                    // Same substring filter over an already loaded Document, which is only read.
                    if (bookmark.Name.Contains(bookMarkName))
                    {
                        listMarks.Add(bookmark.Name);
                    }
                }

                return listMarks;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
                return null;
            }
        }

      
        #region 私有方法
        /// <summary>
        /// Applies the same license file as the static constructor. The bookmark readers call it
        /// first, so a failure here throws into their catch blocks, which log and return false or
        /// null.
        /// </summary>
        private static void LoadLicense()
        {
            Aspose.Words.License aw = new Aspose.Words.License();
            aw.SetLicense("Aspose.Words.lic");
        }
        #endregion
    }
}
