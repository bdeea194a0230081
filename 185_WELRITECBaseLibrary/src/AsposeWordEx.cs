/*
 * Wraps Aspose.Words for a document-filling workflow: loading Word files, reading and writing
 * bookmarks, document variables and custom properties, splicing one document into another at a
 * bookmark or at the end, adding and removing editable ranges, and converting to PDF or other
 * formats. Almost every path-based method loads through GetDocument, edits the in-memory Document
 * and saves back to a path, so each call is a full load-edit-save cycle and later calls see
 * earlier results only through the file. Overloads that take a Document let callers chain several
 * edits on one in-memory copy, though many of them still save before returning. Bookmark names
 * carry meaning: a fixed prefix marks fillable items, and the text before the last underscore is
 * the key that fill values are matched against. Failures are mostly logged and reported through a
 * bool, a null or empty result, or the ref msg string rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Aspose.Words;
using Aspose.Words.Comparing;
using Aspose.Words.Drawing;
using Aspose.Words.Drawing.Charts;
using Aspose.Words.Fields;
using Aspose.Words.Lists;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Aspose.Words.Tables;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using Image = System.Drawing.Image;
using License = Aspose.Words.License;
using Point = System.Drawing.Point;
using Shape = Aspose.Words.Drawing.Shape;
using System.Collections;
using Aspose.Words.Layout;
using Aspose.Words.Fonts;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// Stateless helper: every member apart from the Instance accessor is static, so the singleton
    /// object carries no data, and the only shared state is in the two static fields below.
    /// </summary>
    public class AsposeWordEx
    {
        /// <summary>
        /// Prefix put in front of a data-item id to form the bookmark names that
        /// ModifyBookMarkText(Document, ...) and BatchUpdateDataItemsAndEditor look for; for
        /// example id "A01" becomes "gxebd_A01", which matches bookmarks such as "gxebd_A01_1".
        /// </summary>
        private static string _prefixBookmark = "gxebd_";

        /// <summary>
        /// Accumulator shared by every MergeWordVariables call in the process; nothing in this
        /// class clears it, so each merge writes back all items gathered by earlier merges as well
        /// as the new ones.
        /// </summary>
        private static DataItemList _biddingFileDataItemList = new DataItemList();

        /// <summary>
        /// Created on first access, with no locking; because the class has no instance members, the
        /// object is only a handle.
        /// </summary>
        static AsposeWordEx _instance = null;
        public static AsposeWordEx Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new AsposeWordEx();
                return _instance;
            }
        }

        /// <summary>
        /// Loads the Aspose.Words license from a file given by a relative name and points the
        /// global default font settings at the Windows fonts folder, scanning subfolders.
        /// GetDocument and several other entry points call this first, so it runs on nearly every
        /// operation; a failure is only shown in a message box and the caller carries on
        /// regardless.
        /// </summary>
        public static void LoadLicense()
        {
            try
            {
                License license = new License();
                license.SetLicense("Aspose.Words.lic");
                // The folder is WINDIR plus "\fonts\", for example C:\Windows\fonts\ when WINDIR
                // is C:\Windows; the same path is rebuilt in SaveAs and UpdateWordFileStyle.
                string path = System.Environment.GetEnvironmentVariable("WINDIR") + @"\fonts\";
                FontSettings.DefaultInstance.SetFontsFolder(path, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("授权文件错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 获取word文件中的文字
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetDocumentText(string filePath, ref string msg)
        {
            // Returns the text of the whole document as GetText produces it, which includes Word's
            // control characters for paragraph, cell and section breaks. A missing file gives an
            // empty string, while a load or read failure gives null with msg set, so callers can
            // tell the two apart.
            try
            {

                string text = string.Empty;
                if (File.Exists(filePath))
                {
                    Document doc = GetDocument(filePath);
                    doc.FontSettings = FontSettings.DefaultInstance;
                    text = doc.Document.GetText();
                }
                return text;
            }
            catch (Exception e)
            {
                msg = e.Message;
                LogHelper.WriteLog(msg);
                return null;
            }
        }

        /// <summary>
        /// 删除指定文档中所有的书签
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool DeleteAllBookmarks(string filePath, ref string msg)
        {
            // Removes every bookmark from the document and saves over the same file; any exception
            // is reduced to the generic failure message.
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            try
            {
                Document documnet = GetDocument(filePath);
                documnet.Range.Bookmarks.Clear();
                documnet.Save(filePath);
                return true;
            }
            catch
            {
                msg = "操作失败";
                return false;
            }
        }

        /// <summary>
        /// 获取所有的书签文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<Bookmark> GetAllBookMarks(string filePath, ref string msg)
        {
            // Loads with the Document constructor instead of GetDocument, so the default paragraph
            // format is not cleared. The returned Bookmark objects stay bound to this local
            // document, which is never saved, so edits made through them do not reach the file. A
            // missing file gives an empty list and an error gives null.
            try
            {
                LoadLicense();
                List<Bookmark> list = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);// 打开文档
                    doc.FontSettings = FontSettings.DefaultInstance;
                    foreach (Bookmark bk in doc.Range.Bookmarks)
                    {
                        list.Add(bk);
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                msg = e.Message;
                LogHelper.WriteLog(msg);
                return null;
            }
        }

        /// <summary>
        /// 获取所有指定名称的书签列表
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bkName"></param>
        /// <returns></returns>
        public static List<Bookmark> GetAllBookMarksByName(string filePath, string bkName)
        {
            // Substring, case-sensitive match: "item" selects both "gxebd_item_1" and "item2".
            // Same loading and return rules as GetAllBookMarks, except that errors are only logged
            // and no message is returned.
            try
            {
                LoadLicense();
                List<Bookmark> list = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    doc.FontSettings = FontSettings.DefaultInstance;
                    foreach (Bookmark bk in doc.Range.Bookmarks)
                    {
                        if (bk.Name.Contains(bkName))
                        {
                            list.Add(bk);
                        }
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 根据名称获得书签
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bkName"></param>
        /// <returns></returns>
        public static Bookmark GetBookmarkByName(Document doc, string bkName, ref string msg)
        {
            // Linear scan for an exact, case-sensitive name; returns null both when no bookmark
            // matches and when the scan throws, and msg is set only in the second case.
            try
            {
                foreach (Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name == bkName)
                    {
                        return bk;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                msg = e.Message;
                LogHelper.WriteLog(msg);
                return null;
            }
        }

        /// <summary>
        /// 判断书签是否存在
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool IsExistBookMark(string filePath, string bookMarkName)
        {
            // Exact, case-sensitive name test; a missing file, an absent bookmark and a load
            // failure all return false and cannot be told apart.
            try
            {

                if (File.Exists(filePath))
                {
                    Document doc = GetDocument(filePath);
                    foreach (Bookmark bk in doc.Range.Bookmarks)
                    {
                        if (string.Equals(bk.Name, bookMarkName))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return false;
            }

        }


        /// <summary>
        /// 生成表格xml文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="xmlPath"></param>
        /// <param name="bookmarkName"></param>
        /// <returns></returns>
        public static bool GetTableXMLFile(string fileName, string xmlPath, string bookmarkName, ref string msg)
        {
            // Exports the table whose first cell starts with the named bookmark into the XML grid
            // format written by SaveTableDataXML. Returns false when no table matches or when
            // anything throws.
            try
            {
                // Loads with the Document constructor, not GetDocument, so the file's default
                // paragraph format is kept and the license is not reloaded here.
                Document doc = new Document(fileName);
                DocumentBuilder builder = new DocumentBuilder(doc);
                // CurrentStory is the story that holds the cursor after the move, so Tables lists
                // every table directly in that story, not only the bookmarked one; the loop below
                // picks the right table.
                builder.MoveToBookmark(bookmarkName);//切换到表格的位置
                TableCollection tableCollection = builder.CurrentStory.Tables;//获取指定表格
                bool bl = false;
                foreach (Table table in tableCollection)
                {
                    if (table != null)
                    {
                        // 表格第一行、第一列的第一个孩子节点
                        CompositeNode node = (CompositeNode)table.FirstRow.FirstCell.FirstChild;
                        // A table matches only when the BookmarkStart is a direct child of the
                        // first paragraph of its first cell; a bookmark placed anywhere else in
                        // the table is not found. When several tables match, the result for the
                        // last one is returned.
                        if (node.HasChildNodes)
                        {
                            //获取表格的数据孩子节点
                            NodeCollection childNodeCollection = node.ChildNodes;
                            foreach (Node item in childNodeCollection)
                            {
                                if (item.NodeType == NodeType.BookmarkStart)
                                {
                                    if (((BookmarkStart)item).Name == bookmarkName)
                                    {
                                        bl = SaveTableDataXML(table, xmlPath, ref msg);
                                    }
                                }
                            }
                        }
                    }
                }
                return bl;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(bookmarkName + @"书签生成失败！", e);
                return false;
            }
        }

        /// <summary>
        /// Writes the table as a small XML grid: a root "table" element with rowCount, a fixed
        /// width, forbidAddNewRow and columnCount, one "tr" per row marked as title or not with a
        /// fixed height, and one "td" per cell holding the cell's plain text. Only the counts, the
        /// text and the header widths come from the table; the other attributes are constants.
        /// </summary>
        public static bool SaveTableDataXML(Table table, string xmlPath, ref string msg)
        {
            try
            {
                // table.Count is the number of the table's direct children, which are its rows.
                XmlDocument doc = new XmlDocument();
                XmlElement tableElement = doc.CreateElement("table");
                //rowCount:行数,width:表格宽度,forbidAddNewRow:禁止添加新行
                tableElement.SetAttribute("rowCount", table.Count.ToString());//行数
                tableElement.SetAttribute("width", "700");
                tableElement.SetAttribute("forbidAddNewRow", "false");//禁止添加新行
                doc.AppendChild(tableElement);
                // k holds the cell count of the row being written; after the loop it is the last
                // row's count, which becomes columnCount, so a last row with merged or missing
                // cells gives a smaller column count.
                int k = 0;
                foreach (Row row in table.Rows)
                {
                    XmlElement rowElement = doc.CreateElement("tr");
                    // Only the table's first row is treated as the header and gets the taller
                    // height; all other rows use the normal height.
                    if (row.IsFirstRow)
                    {
                        rowElement.SetAttribute("isTitle", "true");//是否是表头
                        rowElement.SetAttribute("height", "40");//表头行高
                    }
                    else
                    {
                        rowElement.SetAttribute("isTitle", "false");
                        rowElement.SetAttribute("height", "27");//普通行高
                    }
                    tableElement.AppendChild(rowElement);
                    k = row.Count;
                    foreach (Cell cell in row.Cells)
                    {
                        XmlElement colElement = doc.CreateElement("td");
                        rowElement.AppendChild(colElement);
                        if (row.IsFirstRow)
                        {
                            //是否需要填报：true需要填报/false只读
                            colElement.SetAttribute("isNeedFill", "true");
                            colElement.SetAttribute("colHeaderAlignment", "alignmentCenter");//对齐方式
                            colElement.SetAttribute("contentAlignment", "alignmentCenter");
                            // Header widths split 100 percent using integer division before
                            // formatting: 3 cells give 100 / 3 = 33, written "33.0%", and 7 cells
                            // give 14, written "14.0%", so the widths can sum to less than 100.
                            colElement.SetAttribute("width", (100 / k).ToString("f1") + "%");
                            string headText = cell.ToString(SaveFormat.Text).Trim();
                        }
                        colElement.SetAttribute("style", "text-align:center");//内容居中
                        // Cell text is rendered as plain text and trimmed of surrounding
                        // whitespace such as the trailing paragraph break.
                        colElement.InnerText = cell.ToString(SaveFormat.Text).Trim();
                    }
                }
                tableElement.SetAttribute("columnCount", k.ToString());
                // Overwrites any existing file at xmlPath; msg is cleared only on this success
                // path.
                doc.Save(xmlPath);
                msg = "";
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(@"表格保存失败", e);
                msg = "表格保存失败";
                return false;
            }
        }

        /// <summary>
        /// 判断书签是否存在
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool IsExistBookMarkById(string filePath, string bookMarkName)
        {
            // Unlike IsExistBookMark, this tests by substring, so "A1" also finds "gxebd_A10_2". A
            // missing file makes the Document constructor throw, which is logged and returns
            // false.
            try
            {
                Document doc = new Document(filePath);
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                if (doc != null)
                {
                    foreach (Bookmark bk in doc.Range.Bookmarks)
                    {
                        if (bk.Name.Contains(bookMarkName))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Same substring test on an already loaded document; a null document returns false.
        /// </summary>
        public static bool IsExistBookMarkById(Document doc, string bookMarkName)
        {
            try
            {
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                if (doc != null)
                {
                    foreach (Bookmark bk in doc.Range.Bookmarks)
                    {
                        if (bk.Name.Contains(bookMarkName))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 在文档开始位置添加书签
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookmarkName">书签名称</param>
        /// <returns></returns>
        public static bool AddBookmark(string filePath, string bookmarkName, ref string msg)
        {
            // Inserts an empty bookmark, with its start and end markers next to each other, at the
            // very start of the document and saves over the file.
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            try
            {
                Document documnet = GetDocument(filePath);
                DocumentBuilder builder = new DocumentBuilder(documnet);
                builder.MoveToDocumentStart();//指定光标位置为文档最开始位置
                builder.StartBookmark(bookmarkName);//插入书签的开始部分
                builder.EndBookmark(bookmarkName);//插入书签的结束部分
                documnet.Save(filePath);
                return true;
            }
            catch
            {
                msg = "操作失败";
                return false;
            }
        }

        /// <summary>
        /// 判断书签是否存在
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static bool IsExistBookMark(Document doc, string bookMarkName)
        {
            // Exact-name test on a loaded document; a null document throws inside the try and
            // returns false.
            try
            {
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                foreach (Bookmark bk in doc.Range.Bookmarks)
                {
                    if (string.Equals(bk.Name, bookMarkName))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return false;
            }

        }
        /// <summary>
        /// 设置书签内容
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookmarkName">书签名称</param>
        /// <returns></returns>
        public static bool SetBookmarkValue(string filePath, string bookmarkName, string bookmarkValue, ref string msg)
        {
            // Setting Bookmark.Text replaces everything between the markers with the new text. The
            // method returns true even when the bookmark does not exist, leaving the file
            // untouched; only an exception, such as a missing file or a failed save, gives false.
            try
            {
                Document documnet = GetDocument(filePath);
                Bookmark bk = documnet.Range.Bookmarks[bookmarkName];
                if (bk != null)
                {
                    bk.Text = bookmarkValue;
                    documnet.Save(filePath);
                }
                return true;
            }
            catch
            {
                msg = "操作失败";
                return false;
            }
        }

        /// <summary>
        /// 设置书签内容
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookmarkName">书签名称</param>
        /// <returns></returns>
        public static bool SetBookmarkValue(Document doc, string filePath, string bookmarkName, string bookmarkValue, ref string msg)
        {
            // Saves the given document to filePath, which need not be the file it was loaded from;
            // as in the path overload, a missing bookmark still returns true without saving.
            try
            {
                Bookmark bk = doc.Range.Bookmarks[bookmarkName];
                if (bk != null)
                {
                    bk.Text = bookmarkValue;
                    doc.Save(filePath);
                }
                return true;
            }
            catch
            {
                msg = "操作失败";
                return false;
            }
        }


        /// <summary>
        /// 设置待填书签的背景色
        /// </summary>
        /// <param name="currentFilePath">文件路径</param>
        public static void SetBlankBKColor(string currentFilePath)
        {
            // Shades every fillable bookmark, whose name starts with the prefix used by
            // GetBlankBookMarkList, in light blue so blanks stand out. An empty or whitespace-only
            // bookmark is first given bracketed text, for example "  " becomes "[  ]", so the
            // shading has something visible to cover. A failure for one bookmark is logged and the
            // loop continues; the file is saved once at the end, and any error outside the
            // per-bookmark block is dropped silently.
            try
            {
                Document doc = GetDocument(currentFilePath);
                List<string> list = GetBlankBookMarkList(doc);
                foreach (string bookMarkName in list)
                {
                    int pos3 = bookMarkName.LastIndexOf("_");
                    if (pos3 <= 0)
                    {
                        continue;
                    }
                    Bookmark bkMark = doc.Range.Bookmarks[bookMarkName];
                    if (string.IsNullOrEmpty(bkMark.Text.Trim()))
                    {
                        bkMark.Text = "[" + bkMark.Text + "]";
                    }
                    ArrayList runlist = new ArrayList();
                    // The parents of the two markers decide the walk: the same parent means the
                    // bookmark lies inside one paragraph.
                    CompositeNode startParagraph = bkMark.BookmarkStart.ParentNode;
                    CompositeNode endParagraph = bkMark.BookmarkEnd.ParentNode;
                    try
                    {
                        if (startParagraph == endParagraph) //书签开始结束位置在一个段落
                        {
                            // Single paragraph: walks siblings from the start marker up to the end
                            // marker and collects only the runs between them.
                            for (Node child = bkMark.BookmarkStart; child != bkMark.BookmarkEnd; child = child.NextSibling)
                            {
                                if (child.NodeType == NodeType.Run)
                                {
                                    runlist.Add(child);
                                }
                            }
                        }
                        else
                        {
                            // Multi-paragraph: collects runs after the start marker in the first
                            // paragraph, every run at any depth in the nodes between, and the runs
                            // before the end marker in the last paragraph; sibling nodes that are
                            // not composite are skipped.
                            for (Node curNode = startParagraph; curNode != endParagraph && curNode != null; curNode = curNode.NextSibling)
                            {
                                if (startParagraph == curNode) //遍历书签开始元素
                                {
                                    // Reads to the end of the start paragraph, since the end
                                    // marker is in another paragraph.
                                    for (Node child = bkMark.BookmarkStart; child != null; child = child.NextSibling)
                                    {
                                        if (child.NodeType == NodeType.Run)
                                        {
                                            runlist.Add(child);
                                        }
                                    }
                                }
                                else if (curNode is CompositeNode)
                                {
                                    // GetChildNodes with deep set to true also reaches runs nested
                                    // in tables or other containers lying between the two
                                    // paragraphs.
                                    CompositeNode item = (CompositeNode)curNode;
                                    if (item != null)
                                    {
                                        foreach (Run run in item.GetChildNodes(NodeType.Run, true))
                                        {
                                            runlist.Add(run);
                                        }
                                    }
                                }
                            }
                            if (endParagraph != null) //遍历书签结束元素				
                            {
                                // Runs from the start of the end paragraph up to, but not
                                // including, the end marker.
                                for (Node child = endParagraph.FirstChild; child != bkMark.BookmarkEnd; child = child.NextSibling)
                                {
                                    if (child.NodeType == NodeType.Run)
                                    {
                                        runlist.Add(child);
                                    }
                                }
                            }
                        }
                        //背景统一设为浅蓝色
                        foreach (Run item in runlist)
                        {
                            // Sets the background shading of each collected run; the font colour
                            // is left unchanged.
                            item.Font.Shading.BackgroundPatternColor = Color.LightBlue;
                        }
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog(@"字体颜色修改失败", e);
                    }
                }
                doc.Save(currentFilePath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置待填书签的背景色
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="currentFilePath">文件路径</param>
        public static void SetBlankBKColor(Document doc, string currentFilePath)
        {
            // Same run collection as the path overload, with two differences: the document is
            // saved to currentFilePath after each bookmark rather than once, and the name lookup
            // and bracket step run outside the try, so an exception there reaches the caller.
            // ToPdf calls this and catches such exceptions.
            List<string> list = GetBlankBookMarkList(doc);
            foreach (string bookMarkName in list)
            {
                int pos3 = bookMarkName.LastIndexOf("_");
                if (pos3 <= 0)
                {
                    continue;
                }
                Bookmark bkMark = doc.Range.Bookmarks[bookMarkName];
                if (string.IsNullOrEmpty(bkMark.Text.Trim()))
                {
                    bkMark.Text = "[" + bkMark.Text + "]";
                }
                ArrayList runlist = new ArrayList();
                CompositeNode startParagraph = bkMark.BookmarkStart.ParentNode;
                CompositeNode endParagraph = bkMark.BookmarkEnd.ParentNode;
                try
                {
                    if (startParagraph == endParagraph) //书签开始结束位置在一个段落
                    {
                        for (Node child = bkMark.BookmarkStart; child != bkMark.BookmarkEnd; child = child.NextSibling)
                        {
                            if (child.NodeType == NodeType.Run)
                            {
                                runlist.Add(child);
                            }
                        }
                    }
                    else
                    {
                        // This walk casts every in-between sibling to CompositeNode.
                        for (Node curNode = startParagraph; curNode != endParagraph && curNode != null; curNode = curNode.NextSibling)
                        {
                            // The start paragraph is read from the start marker onward; every
                            // other node in between is searched deeply for runs.
                            if (startParagraph == curNode) //遍历书签开始元素
                            {
                                for (Node child = bkMark.BookmarkStart; child != null; child = child.NextSibling)
                                {
                                    if (child.NodeType == NodeType.Run)
                                    {
                                        runlist.Add(child);
                                    }
                                }
                            }
                            else
                            {
                                CompositeNode item = (CompositeNode)curNode;
                                if (item != null)
                                {
                                    foreach (Run run in item.GetChildNodes(NodeType.Run, true))
                                    {
                                        runlist.Add(run);
                                    }
                                }
                            }
                        }
                        if (endParagraph != null) //遍历书签结束元素				
                        {
                            for (Node child = endParagraph.FirstChild; child != bkMark.BookmarkEnd; child = child.NextSibling)
                            {
                                if (child.NodeType == NodeType.Run)
                                {
                                    runlist.Add(child);
                                }
                            }
                        }
                    }
                    //背景统一设为浅蓝色
                    foreach (Run item in runlist)
                    {
                        item.Font.Shading.BackgroundPatternColor = Color.LightBlue;
                    }
                    // Saving inside the loop rewrites the file once per fillable bookmark.
                    doc.Save(currentFilePath);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(@"字体颜色修改失败", e);
                }
            }
        }

        /// <summary>
        /// 获取待填书签列表
        /// </summary>
        /// <param name="doc">文档</param>
        /// <returns></returns>
        public static List<string> GetBlankBookMarkList(Document doc)
        {
            // Case-sensitive prefix match, in the order of the document's bookmark collection;
            // null on error.
            try
            {
                List<string> list = new List<string>();
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                foreach (Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name.StartsWith("gxebdItem_unprotect"))
                    {
                        list.Add(bk.Name);
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取所有书签名称
        /// </summary>
        /// <param name="doc">文档</param>
        /// <returns></returns>
        public static List<string> GetAllBookMarkListByName(Document doc)
        {
            // Returns every bookmark name with no filtering; null on error.
            try
            {
                List<string> list = new List<string>();
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                foreach (Bookmark bk in doc.Range.Bookmarks)
                {
                    list.Add(bk.Name);
                }
                return list;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取书签列表
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetBookMarkDicByName(Document doc, string bookMarkName)
        {
            // Keys are the full matching names and every value is the search string itself, so the
            // dictionary in effect holds the set of matching names.
            try
            {
                Dictionary<string,string> dic=new Dictionary<string, string>();
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                foreach (Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name.Contains(bookMarkName))
                    {
                        dic.Add(bk.Name,bookMarkName);
                    }
                }
                return dic;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取书签列表
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <returns></returns>
        public static List<string> GetBookMarkListByName(string filePath, string bookMarkName)
        {
            // Substring match against a file; a missing file gives an empty list and an error
            // gives null.
            try
            {
                List<string> list = new List<string>();
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document doc = GetDocument(filePath);
                    foreach (Bookmark bk in doc.Range.Bookmarks)
                    {
                        if (bk.Name.Contains(bookMarkName))
                        {
                            list.Add(bk.Name);
                        }
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return null;
            }
        }


        /// <summary>
        /// 获取书签列表
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <returns></returns>
        public static List<string> GetBookMarkListByName(Document doc, string bookMarkName)
        {
            // Substring match on a loaded document; used by AddEditableRange and
            // ModifyBookMarkText(Document, ...) to turn an id into all bookmarks whose names
            // contain it.
            try
            {
                List<string> list = new List<string>();
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                foreach (Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name.Contains(bookMarkName))
                    {
                        list.Add(bk.Name);
                    }
                }

                return list;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return null;
            }
        }


        /// <summary>
        /// 获取书签所在页
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="bookMarkName">书签名称</param>
        public static void LocationBookmarkByName(Document doc, string bookMarkName)
        {
            try
            {
                Bookmark bkMark = doc.Range.Bookmarks[bookMarkName];
                LayoutCollector lc = new LayoutCollector(doc);
                int page = lc.GetStartPageIndex(bkMark.BookmarkStart);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the bookmarked range of the source into a new document: the new document's body
        /// is emptied, the range is imported with source formatting, and the result is saved to
        /// targetFile. AppendBookmarkedText changes the source document in memory, but that copy is
        /// never saved, so the source file stays as it was. Errors are logged and then thrown on to
        /// the caller.
        /// </summary>
        public static void GetBookMarkContentIntoNewFile(string sourceFile, string targetFile, string bookmarkName)
        {
            try
            {
                Document sourceFilePath = new Document(sourceFile);
                Bookmark bookmark = sourceFilePath.Range.Bookmarks[bookmarkName];
                //书签的内容有可能在不同的Section内，此时很难处理；不考虑单元格内含有书签的情况
                Document targetFilePath = new Document();
                // A new Document starts with one section holding an empty paragraph; clearing the
                // body leaves only the imported nodes in the result.
                targetFilePath.FirstSection.Body.RemoveAllChildren();
                CompositeNode dstNode = targetFilePath.FirstSection.Body;
                // One importer is reused for every node in this copy, so styles and lists from the
                // source are mapped into the target consistently.
                NodeImporter importer = new NodeImporter(sourceFilePath, targetFilePath, ImportFormatMode.KeepSourceFormatting);

                AppendBookmarkedText(importer, bookmark, dstNode);
                targetFilePath.Save(targetFile);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 将源书签处的内容导入到目标节点
        /// </summary>
        /// <param name="importer">节点导入器</param>
        /// <param name="srcBookmark">源书签</param>
        /// <param name="dstNode">目标节点</param>
        private static void AppendBookmarkedText(NodeImporter importer, Bookmark srcBookmark, CompositeNode dstNode)
        {
            // Both markers must sit directly in paragraphs: a parent of another node type fails at
            // the cast, and a null parent fails the check below.
            Paragraph startPara = (Paragraph)srcBookmark.BookmarkStart.ParentNode;
            Paragraph endPara = (Paragraph)srcBookmark.BookmarkEnd.ParentNode;

            if (startPara == null || endPara == null)
                throw new InvalidOperationException("书签位置没有在段落中，无法处理.");

            // Two cases, depending on whether the start and end paragraphs share a parent
            // container.
            if (startPara.ParentNode != endPara.ParentNode)
            {
                // Deletes every node before the start marker in the start paragraph, so the
                // imported copy begins at the bookmark; this edits the source tree in memory.
                Node child = startPara.FirstChild;
                while (child != srcBookmark.BookmarkStart)
                {
                    if (child != null)
                    {
                        Node next = child.NextSibling;
                        startPara.RemoveChild(child);
                        child = next;
                    }
                }
                Node nextnode = endPara;//endPara暂存

                // Imports the start paragraph and every later sibling in its container.
                for (Node curNode = startPara; curNode != null; curNode = curNode.NextSibling)
                {
                    Node newNode = null;
                    newNode = importer.ImportNode(curNode, true);
                    if (newNode != null)
                    {
                        dstNode.AppendChild(newNode);
                    }
                }

                // Walks the siblings that follow the start paragraph's container until it reaches
                // the end paragraph's container, importing the children of each one whole.
                CompositeNode node = (CompositeNode)startPara.ParentNode.NextSibling;
                while (node != endPara.ParentNode)
                {
                    for (Node curNode = node.FirstChild; curNode != null; curNode = curNode.NextSibling)
                    {
                        Node newNode = null;
                        newNode = importer.ImportNode(curNode, true);
                        if (newNode != null)
                        {
                            dstNode.AppendChild(newNode);
                        }
                    }
                    node = (CompositeNode)node.NextSibling;
                }
                // In the end container, imports the children before the end paragraph and then the
                // end paragraph itself whole, so any text after the end marker in that paragraph
                // is copied too.
                if (node == endPara.ParentNode)
                {
                    for (Node curNode = node.FirstChild; curNode != nextnode; curNode = curNode.NextSibling)//需要判断是否是endPara，过滤书签的回车字符
                    {
                        Node newNode = null;
                        newNode = importer.ImportNode(curNode, true);
                        if (newNode != null)
                        {
                            dstNode.AppendChild(newNode);
                        }
                    }
                    if (nextnode != null)
                    {
                        Node newNode = null;
                        newNode = importer.ImportNode(nextnode, true);
                        if (newNode != null)
                        {
                            dstNode.AppendChild(newNode);
                        }
                    }
                }
            }
            else
            {
                // Same container: trims the start paragraph the same way, then imports from it
                // through the end paragraph inclusive.
                Node child = startPara.FirstChild;
                while (child != srcBookmark.BookmarkStart)
                {
                    if (child != null)
                    {
                        Node next = child.NextSibling;
                        startPara.RemoveChild(child);
                        child = next;
                    }
                }
                Node nextnode = endPara;

                for (Node curNode = startPara; curNode != nextnode; curNode = curNode.NextSibling)//需要判断是否是endPara，过滤书签的回车字符
                {
                    Node newNode = null;
                    newNode = importer.ImportNode(curNode, true);
                    if (newNode != null)
                    {
                        dstNode.AppendChild(newNode);
                    }
                }
                if (nextnode != null)
                {
                    Node newNode = null;
                    newNode = importer.ImportNode(nextnode, true);
                    if (newNode != null)
                    {
                        dstNode.AppendChild(newNode);
                    }
                }
            }
        }

        /// <summary>
        /// 删除指定名称的书签，可编辑域书签同时清空其内容
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <returns></returns>
        public static bool DeleteBookMarkById(string filePath, string bookMarkName)
        {
            // Removes the one bookmark whose name equals bookMarkName exactly. When the name
            // contains the fill prefix, the enclosed text is cleared first; otherwise only the
            // markers go and the text stays. Returns true also when the file or the bookmark is
            // missing; only an exception gives false.
            try
            {
                List<Bookmark> bookmarkStartList = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document documnet = GetDocument(filePath);
                    DocumentBuilder builder = new DocumentBuilder(documnet);
                    Bookmark existBookmark = null;

                    foreach (Bookmark bk in documnet.Range.Bookmarks)
                    {
                        if (string.Equals(bk.Name, bookMarkName))
                        {
                            existBookmark = bk;
                        }
                    }
                    string str = builder.CurrentStory.GetText();
                    if (existBookmark != null)
                    {
                        // The same literal as _prefixBookmark, tested by substring, so any name
                        // containing it counts as a fill bookmark.
                        if (bookMarkName.Contains("gxebd_"))
                        {
                            //可编辑域元素清空内容
                            existBookmark.Text = string.Empty;
                        }
                        existBookmark.Remove();
                        documnet.Save(filePath);
                    }

                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 文档组装，将sourcePath指向的文档内容附加到原有文档的最后面，附加的文档从新页开始
        /// </summary>
        public static bool MergeWordFile(string sourceFileFullPath, string targetFileFullPath, ref string msg)
        {
            // When the target does not exist, the source file is copied to it unchanged and that
            // counts as a successful merge. Otherwise the source is appended as new sections
            // starting on a new page, and the target is saved.
            try
            {
                if (!File.Exists(sourceFileFullPath))
                {
                    msg = "源文件路径无效";
                    return false;
                }
                if (!File.Exists(targetFileFullPath))//目标文件不存在
                {
                    File.Copy(sourceFileFullPath, targetFileFullPath);
                    return true;
                }
                Document targetDoc = GetDocument(targetFileFullPath);
                Document sourceDoc = GetDocument(sourceFileFullPath);

                //设置要插入的源文档从新页开始
                sourceDoc.FirstSection.PageSetup.SectionStart = SectionStart.NewPage;
                // Keeping RestartPageNumbering false lets page numbers carry on from the target
                // instead of starting over in the appended part.
                sourceDoc.FirstSection.PageSetup.RestartPageNumbering = false;

                // AppendDocument adds all of the source's sections after the target's last section
                // and keeps the source's own formatting.
                targetDoc.AppendDocument(sourceDoc, ImportFormatMode.KeepSourceFormatting);
                targetDoc.Save(targetFileFullPath);
                return true;
            }
            catch (Exception e)
            {
                msg = e.Message;
                LogHelper.WriteLog(e.Message);
                return false;
            }
        }



        /// <summary>
        /// 文档组装，将sourcePath指向的文档内容附加到原有文档的最后面，附加的文档从新页开始
        /// </summary>
        public static bool MergeWordFile(string sourceFileFullPath, string targetFileFullPath, ref Document dstDoc, ref string msg)
        {

            // Lets a caller keep one in-memory target across many calls: when dstDoc is null it is
            // loaded and handed back through ref, and later calls append to that same object and
            // save it each time. When the target is created by copying, dstDoc is left as passed,
            // so a later call with a null dstDoc loads the copied file. Errors are also shown in a
            // message box.
            try
            {
                if (!File.Exists(sourceFileFullPath))
                {
                    msg = "源文件路径无效";
                    return false;
                }
                if (!File.Exists(targetFileFullPath))//目标文件不存在
                {
                    File.Copy(sourceFileFullPath, targetFileFullPath);
                    return true;
                }

                if (dstDoc == null)
                {
                    dstDoc = GetDocument(targetFileFullPath);
                }

                Document sourceDoc = GetDocument(sourceFileFullPath);

                //设置要插入的源文档从新页开始
                sourceDoc.FirstSection.PageSetup.SectionStart = SectionStart.NewPage;
                sourceDoc.FirstSection.PageSetup.RestartPageNumbering = false;

                dstDoc.AppendDocument(sourceDoc, ImportFormatMode.KeepSourceFormatting);
                dstDoc.Save(targetFileFullPath);
                return true;
            }
            catch (Exception e)
            {
                msg = e.Message;
                LogHelper.WriteLog("异常：", e);
                MessageBox.Show(string.Format("异常：{0}", e.Message));
                return false;
            }
        }



        /// <summary>
        /// 文档组装，将sourcePath指向的文档内容插入到原有文档的最后面
        /// </summary>
        public static bool AppendWordFile(string sourceFileFullPath, string targetFileFullPath, ref string msg)
        {
            // Unlike MergeWordFile, this inserts the source at the cursor at the end of the target
            // without forcing a new page, and maps the source's styles onto the target's styles of
            // the same name.
            try
            {
                if (!File.Exists(sourceFileFullPath))
                {
                    msg = "源文件路径无效";
                    return false;
                }
                if (!File.Exists(targetFileFullPath))//目标文件不存在
                {
                    File.Copy(sourceFileFullPath, targetFileFullPath);
                    return true;
                }
                Document targetDoc = GetDocument(targetFileFullPath);
                DocumentBuilder builder = new DocumentBuilder(targetDoc);
                Document sourceDoc = GetDocument(sourceFileFullPath);
                
                builder.MoveToDocumentEnd();
                builder.InsertDocument(sourceDoc, ImportFormatMode.UseDestinationStyles);
                 


                builder.MoveToDocumentEnd();
                targetDoc.Save(targetFileFullPath);
              
                return true;
            }
            catch (Exception e)
            {
                msg = e.Message;
                LogHelper.WriteLog(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Word文档变量合并，将sourcePath指向的文档中的数据项变量合并到目标文档
        /// </summary>
        public static bool MergeWordVariables(string sourceFileFullPath, string targetFileFullPath, ref string msg)
        {
            // Reads the "DataItemList" variable, which holds XML, from the source, deserializes
            // it, and adds each item not already in the static accumulator, using whatever
            // equality DataItem defines. The whole accumulator is then serialized with the root
            // "dataItemList" and stored as the target's variable. A missing or empty source
            // variable skips the add step but the accumulator is still written, and the result of
            // SetVariablesContent is not checked, so this returns true even if the target could
            // not be updated.
            try
            {
                StringBuilder strBuilder = new StringBuilder();

                string result = GetVariablesContent(sourceFileFullPath, "DataItemList", ref msg);
                strBuilder.Append(result);
                string str = strBuilder.ToString();
                // GetVariablesContent returns an empty string both for a missing variable and on
                // failure, so both skip deserializing.
                if (str != "")
                {
                    DataItemList dataItemList = XmlSerializerHelper.Deserializer<DataItemList>(strBuilder.ToString());
                    foreach (DataItem dataItem in dataItemList.ItemList)
                    {
                        if (!_biddingFileDataItemList.ItemList.Contains(dataItem))
                        {
                            _biddingFileDataItemList.ItemList.Add(dataItem);
                        }
                    }
                }

                if (_biddingFileDataItemList.ItemList != null)
                {
                    string str1 = XmlSerializerHelper.Serializer<DataItemList>(_biddingFileDataItemList, "dataItemList");
                    SetVariablesContent(targetFileFullPath, "DataItemList", str1);
                }

                return true;
            }
            catch (Exception e)
            {
                msg = e.Message;
                LogHelper.WriteLog(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 将光标移动到指定书签
        /// </summary>
        /// <returns></returns>
        public static bool MoveToBookmark(Document mainDoc, string bookMark, bool isStart, bool isEnd, ref string msg)
        {
            // isStart and isEnd choose whether the cursor goes to the bookmark's start or end,
            // inside or outside it. The builder is local to this call, so its position is not
            // kept, and the result only reports whether the move threw.
            try
            {
                DocumentBuilder builder = new DocumentBuilder(mainDoc);
                builder.MoveToBookmark(bookMark, isStart, isEnd);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 文档组装，将sourcePath指向的文档内容附加到原有文档的指定书签位置
        /// </summary>
        public static bool InsertWordFile(string sourceFileFullPath, string targetFileFullPath, string bookMark, ref string msg)
        {
            // Splices the body content of the source into the target at a bookmark. The order
            // matters: DeleteTableInBookmark first loads, edits and saves the target file, and
            // only afterwards is the target reloaded here, so its table removal is included. With
            // a blank bookmark name, the source's sections are appended whole instead. Errors go
            // to msg only and are not logged.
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
                if (DeleteTableInBookmark(targetFileFullPath, bookMark, ref msg))//能否删除表格
                {
                    LogHelper.WriteLog("删除表格完成");
                }
                Document mainDoc = new Document(targetFileFullPath);
                Document tobeInsertDoc = new Document(sourceFileFullPath);
                DocumentBuilder builder = new DocumentBuilder(mainDoc);

             
                //光标切换到书签位置
                if (bookMark != null && bookMark.Trim().Length > 0)
                {
                    Bookmark existBookmark = mainDoc.Range.Bookmarks[bookMark];
                    //书签存在
                    if (existBookmark != null)
                    {
                        // The bookmark is emptied, the cursor moved into it, and Writeln splits
                        // the paragraph there: text before the bookmark stays in the first
                        // paragraph P and the cursor lands in a new paragraph P2 after it. refNode
                        // is P, so the imported content goes between P and P2.
                        existBookmark.Text = string.Empty;
                        builder.MoveToBookmark(bookMark);
                        builder.Writeln();
                        Node refNode = builder.CurrentParagraph.PreviousSibling;//光标切换到新插入段落的上一行

                        // A non-paragraph, non-table anchor only sets msg; the insertion still
                        // runs and the method can still return true with that message left in
                        // place.
                        if (refNode.NodeType != NodeType.Paragraph && refNode.NodeType != NodeType.Table)
                        {
                            msg = "The destination node should be either a paragraph or table.";
                        }
                        CompositeNode dstCN = refNode.ParentNode;

                        //删除空段落，源文档的段落可能出现空段落,可能导致插入时出现空白页
                        while (tobeInsertDoc.LastSection.Body.LastParagraph != null)
                        {
                            // Strips trailing paragraphs that have no child nodes at all; a
                            // paragraph holding only an empty run or a bookmark marker counts as
                            // non-empty and stops the loop.
                            if (tobeInsertDoc.LastSection.Body.LastParagraph.HasChildNodes)
                            {
                                break;
                            }
                            tobeInsertDoc.LastSection.Body.LastParagraph.Remove();
                        }
                        
                        NodeImporter importer = new NodeImporter(tobeInsertDoc, mainDoc, ImportFormatMode.KeepSourceFormatting);
                        // Only body children are imported, section by section, into the single
                        // target container, so the source's section breaks and page setup are not
                        // carried over.
                        int secCount = tobeInsertDoc.Sections.Count;
                        //逐节插入	
                        for (int i = 0; i < secCount; i++)
                        {
                            Aspose.Words.Section curSection = tobeInsertDoc.Sections[i];
                            int nodeCount = curSection.Body.ChildNodes.Count;
                            for (int j = 0; j < nodeCount; j++)
                            {
                                //从当前文档选择节点									
                                Aspose.Words.Node curNode = curSection.Body.ChildNodes[j];
                                //将当前节点导入并插入到目标文档中，保持源文档格式
                                Node importNode = importer.ImportNode(curNode, true);
                                // Inserting after refNode and then moving refNode to the new node
                                // keeps source order: source nodes A, B and C end up as P, A, B,
                                // C, P2.
                                dstCN.InsertAfter(importNode, refNode);
                                refNode = importNode;
                            }
                        }
                    }
                }
                else
                {
                    // Without a bookmark, whole sections are appended with destination styles, so
                    // each appended section keeps its own page setup.
                    foreach (Aspose.Words.Section sourceSection in tobeInsertDoc.Sections)
                    {
                        Node importNode = mainDoc.ImportNode(sourceSection, true, ImportFormatMode.UseDestinationStyles);
                        mainDoc.AppendChild(importNode);
                    }
                }


                mainDoc.Save(targetFileFullPath);
                return true;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 文档组装，将sourcePath指向的文档内容附加到原有文档的指定书签位置
        /// 书签名固定
        /// </summary>
        public static bool InsertDocumentAtBookmark(string sourceFileFullPath, string targetFileFullPath, string bkName, ref string msg)
        {
            // Inserts the source so that the inserted content ends up carrying the target
            // bookmark's name. The source is first wrapped in a temporary bookmark spanning its
            // whole body, inserted ahead of the target bookmark's paragraph, then that paragraph
            // is removed if it is empty and the temporary bookmark is renamed to bkName. There is
            // no try here, so exceptions reach the caller; the DeleteTableInBookmark result is
            // ignored and it runs only for its change to the file before loading.
            if (DeleteTableInBookmark(targetFileFullPath, bkName, ref msg))//能否删除表格
            { }
            Document mainDoc = new Document(targetFileFullPath);
            Document tobeInsertDoc = new Document(sourceFileFullPath);
            string bk1 = "tempBK_01";
            DocumentBuilder dbuilder = new DocumentBuilder(tobeInsertDoc);
            dbuilder.MoveToDocumentStart();
            dbuilder.StartBookmark(bk1);
            dbuilder.MoveToDocumentEnd();
            dbuilder.EndBookmark(bk1);
            // The target bookmark's text is cleared and the wrapped source content is placed just
            // before that bookmark's paragraph.
            mainDoc = InsertDocumentAfterBookMark(mainDoc, tobeInsertDoc, bkName);
            DocumentBuilder ibuilder = new DocumentBuilder(mainDoc);
            ibuilder.MoveToBookmark(bkName);
            //判断标签是否为空
            if (ibuilder.CurrentParagraph != null && ibuilder.CurrentParagraph.Runs.Count > 0)
            {
                string strValue = string.Empty;
                foreach (Node item in ibuilder.CurrentParagraph.Runs)
                {
                    strValue += item.GetText();
                }
                if (string.IsNullOrEmpty(strValue))
                {
                    ibuilder.CurrentParagraph.Remove();
                }
            }
            else
            {
                ibuilder.CurrentParagraph.Remove();
            }
            // Renaming the temporary bookmark moves the target name onto the inserted block, so
            // later lookups by bkName find the new content.
            Bookmark bkStart = mainDoc.Range.Bookmarks[bk1];
            if (bkStart != null)
            {
                bkStart.Name = bkName;
            }
            mainDoc.Save(targetFileFullPath);
            return true;
        }

        /// <summary>
        /// Returns null for a null main document and the main document unchanged for a null insert.
        /// With a named bookmark, its text is cleared and the content goes in after the paragraph
        /// that precedes the bookmark's paragraph, which is immediately ahead of it; a bookmark
        /// that does not exist inserts nothing. A blank name appends whole sections at the end
        /// instead.
        /// </summary>
        public static Document InsertDocumentAfterBookMark(Document mainDoc, Document tobeInserted, string bookmark)
        {
            if (mainDoc == null) return null;
            if (tobeInserted == null) return mainDoc;

            DocumentBuilder builder = new DocumentBuilder(mainDoc);
            if (bookmark != null && bookmark.Trim().Length > 0)
            {
                //找到指定的书签
                Bookmark existBookmark = mainDoc.Range.Bookmarks[bookmark];

                //书签存在
                if (existBookmark != null)
                {
                    existBookmark.Text = string.Empty;
                    builder.MoveToBookmark(bookmark); ;
                    //在当前书签段落之前插入文档
                    Node refNode = builder.CurrentParagraph.PreviousSibling;
                    // The anchor is the previous sibling of the bookmark's paragraph, so the
                    // bookmark paragraph itself stays after the inserted content.
                    insertDocumentAfterNode(refNode, mainDoc, tobeInserted);
                }
            }
            else
            {
                //默认的方式是附加到原文档尾部
                AppendDoc(mainDoc, tobeInserted, true);
            }
            return mainDoc;
        }

        ///<summary>
        /// Inserts a document after a specific node.
        /// </summary>
        public static void insertDocumentAfterNode(Node insertAfterNode, Document mainDoc, Document srcDoc)
        {
            //Make sure that the node is either a pragraph or table.
            try
            {

                // Imports the body children of every section of srcDoc one by one after
                // insertAfterNode, in the same parent, keeping source formatting; moving the
                // anchor forward after each insert keeps source order. Any error, including the
                // anchor type check, is only logged, so the caller cannot detect a partial insert.
                // The non-short-circuit & gives the same result as && here because both operands
                // are plain comparisons.
                if (insertAfterNode.NodeType != NodeType.Paragraph & insertAfterNode.NodeType != NodeType.Table)
                {
                    throw new Exception("The destination node should be either a paragraph or table.");
                }

                CompositeNode dstCN = insertAfterNode.ParentNode;
                NodeImporter importer = new NodeImporter(srcDoc, mainDoc, ImportFormatMode.KeepSourceFormatting);
                int secCount = srcDoc.Sections.Count;

                for (int i = 0; i < secCount; i++)
                {
                    Aspose.Words.Section curSection = srcDoc.Sections[i];
                    // Asking for direct children of any type gives the same count as
                    // Body.ChildNodes.
                    int nodeCount = curSection.Body.GetChildNodes(NodeType.Any, false).Count;
                    for (int j = 0; j < nodeCount; j++)
                    {
                        Node curNode = curSection.Body.ChildNodes[j];
                        Node importNode = importer.ImportNode(curNode, true);

                        dstCN.InsertAfter(importNode, insertAfterNode);
                        insertAfterNode = importNode;
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// With includeSection true, each source section is imported whole with destination styles
        /// and appended after the last section. With false, the content flows into the last section
        /// after its last paragraph through insertDocumentAfterNode, using a new paragraph when the
        /// body has none. Returns false only when an exception reaches this method's own catch.
        /// </summary>
        public static bool AppendDoc(Document dstDoc, Document srcDoc, bool includeSection = true)
        {
            try
            {
                if (includeSection)
                {
                    foreach (Aspose.Words.Section srcSection in srcDoc.Sections)
                    {
                        Node dstSection = dstDoc.ImportNode(srcSection, true, ImportFormatMode.UseDestinationStyles);
                        dstDoc.AppendChild(dstSection);
                    }
                }
                else
                {
                    Aspose.Words.Paragraph paragraph = dstDoc.LastSection.Body.LastParagraph;
                    if (paragraph == null)
                    {
                        paragraph = new Aspose.Words.Paragraph(srcDoc);
                        dstDoc.LastSection.Body.AppendChild(paragraph);
                    }
                    if (paragraph.NodeType != NodeType.Paragraph & paragraph.NodeType != NodeType.Table)
                    {
                        throw new Exception("Use appendDoc(dstDoc, srcDoc, true) instead of appendDoc(dstDoc, srcDoc, false)");
                    }
                    insertDocumentAfterNode(paragraph, dstDoc, srcDoc);
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return false;
            }
        }


        /// <summary>
        /// 获取文件属性
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetWordFileProperty(string filePath, ref string msg)
        {
            // PlainTextDocument reads the file's text and properties without building the full
            // document model; every built-in property goes into a name-to-value map as a string.
            // Only a missing file is handled, with msg set and an empty map returned; there is no
            // try, so other errors reach the caller.
            Dictionary<string, string> datalist = new Dictionary<string, string>();
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return datalist;
            }
            Aspose.Words.PlainTextDocument doc = new PlainTextDocument(filePath);
            if (doc.BuiltInDocumentProperties.Count > 0)
            {
                for (int i = 0; i <= doc.BuiltInDocumentProperties.Count - 1; i++)
                {
                    datalist.Add(doc.BuiltInDocumentProperties[i].Name, doc.BuiltInDocumentProperties[i].Value.ToString());
                }
            }
            return datalist;
        }

        /// <summary>
        /// 获取文档自定义属性
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="propName">属性名称</param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetWordCustomProperty(string filePath, string propName, ref string msg)
        {
            // Returns the value of the first custom property whose name matches exactly, as a
            // string. An absent property returns an empty string with msg unchanged, while a
            // missing file or an error also returns an empty string but sets msg.
            try
            {
                LoadLicense();
                if (!File.Exists(filePath))
                {
                    msg = "文件不存在";
                    return string.Empty;
                }
                Aspose.Words.PlainTextDocument doc = new PlainTextDocument(filePath);
                if (doc.CustomDocumentProperties.Count > 0)
                {
                    for (int i = 0; i <= doc.CustomDocumentProperties.Count - 1; i++)
                    {
                        if (string.Equals(doc.CustomDocumentProperties[i].Name, propName))
                        {
                            return doc.CustomDocumentProperties[i].Value.ToString();
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                msg = e.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 设置文档变量,避免直接获取文档属性作为变量
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="variableName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetVariablesContent(string filePath, string variableName, string value)
        {
            // Document variables are name/value strings stored inside the file. This adds the
            // variable or overwrites its value, then saves; it returns false without a message
            // when the file is missing or anything fails.
            LoadLicense();
            if (File.Exists(filePath))
            {
                try
                {
                    Document doc = GetDocument(filePath);
                    if (doc.Variables.Contains(variableName))
                        doc.Variables[variableName] = value;
                    else
                        doc.Variables.Add(variableName, value);
                    doc.Save(filePath);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 删除指定名称的文档变量
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="variableName"></param>
        /// <returns></returns>
        public static bool DeleteVariablesByName(string filePath, string variableName)
        {
            // Removes the variable and saves only when it exists; an absent variable still returns
            // true without touching the file.
            LoadLicense();
            if (File.Exists(filePath))
            {
                try
                {
                    Document doc = GetDocument(filePath);
                    if (doc.Variables.Contains(variableName))
                    {
                        doc.Variables.Remove(variableName);
                        doc.Save(filePath);
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置文档变量,避免直接获取文档属性作为变量
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="filePath"></param>
        /// <param name="variableName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetVariablesContent(Document doc, string filePath, string variableName, string value)
        {
            // Sets the variable on the given document and saves it to filePath, but only when a
            // file already exists at that path; otherwise returns false without saving. Failures
            // inside the inner try return false.
            try
            {
                if (File.Exists(filePath))
                {
                    try
                    {
                        if (doc.Variables.Contains(variableName))
                            doc.Variables[variableName] = value;
                        else
                            doc.Variables.Add(variableName, value);
                        doc.Save(filePath);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception e)
            {

                LogHelper.WriteLog(e.Message);
                throw;
            }

        }

        /// <summary>
        /// 获取文档变量,避免直接设置文档属性作为变量
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="variableName"></param>
        /// <returns></returns>
        public static string GetVariablesContent(string filePath, string variableName, ref string msg)
        {
            // A missing variable returns an empty string with msg unchanged, so callers must check
            // msg to tell that apart from a missing file or a load failure; the failure message is
            // used for any exception.
            LoadLicense();
            if (File.Exists(filePath))
            {
                try
                {
                    Document doc = GetDocument(filePath);
                    if (doc.Variables.Contains(variableName))
                        return doc.Variables[variableName];
                    return string.Empty;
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
        /// 获取文档变量,避免直接设置文档属性作为变量
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="variableName"></param>
        /// <returns></returns>
        public static string GetVariablesContent(Document doc, string variableName, ref string msg)
        {
            // Works on an already loaded document; a null document returns an empty string without
            // setting msg.
            LoadLicense();
            try
            {
                if (doc == null)
                {
                    return string.Empty;
                }
                if (doc.Variables.Contains(variableName))
                    return doc.Variables[variableName];
                return string.Empty;
            }
            catch
            {
                msg = "操作失败，可能文件被占用";
                return "";
            }
        }
        /// <summary>
        /// 删除书签所在的表格
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMark"></param>
        /// <returns></returns>
        public static bool DeleteTableInBookmark(string filePath, string bookMark, ref string msg)
        {
            // Removes the table around a bookmark, together with table parts lying between the
            // bookmark's start and end. A missing file or a blank name returns false with a
            // message; a missing bookmark returns false with no message. The file is saved
            // whenever the bookmark exists, even if nothing was removed.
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
                Document documnet = GetDocument(filePath);
                Bookmark bookMark1 = documnet.Range.Bookmarks[bookMark];
                if (bookMark1 == null) return false;
                CompositeNode startParagraph = bookMark1.BookmarkStart.ParentNode;
                CompositeNode endParagraph = bookMark1.BookmarkEnd.ParentNode;
                CompositeNode tabParagraph;
                // Climbs from the start marker's parent until it reaches a Table or the Body, so a
                // bookmark nested in cell paragraphs finds its enclosing table.
                if (startParagraph.NodeType != NodeType.Table)
                {
                    tabParagraph = startParagraph.ParentNode;
                    while (tabParagraph.NodeType != NodeType.Body && tabParagraph.NodeType != NodeType.Table)
                    {
                        tabParagraph = tabParagraph.ParentNode;
                    }
                }
                else
                {
                    tabParagraph = startParagraph;
                }
                // When the bookmark is inside a table, the paragraph holding the start marker is
                // moved to just before the table, keeping the marker once the table is gone.
                if (tabParagraph.NodeType == NodeType.Table)
                {
                    tabParagraph.ParentNode.InsertBefore(startParagraph, tabParagraph);

                    // The table is removed only when the whole bookmark was in one paragraph; a
                    // bookmark spanning paragraphs leaves removal to the loop below.
                    if (endParagraph == startParagraph)
                    {
                        tabParagraph.Remove();
                    }
                }
                //判断开始结束是否在一个段落
                while (startParagraph != null && endParagraph.NextSibling != startParagraph.NextSibling)
                {
                    // Steps forward from the start paragraph until its next sibling is the same as
                    // the end paragraph's, removing every Table, Row or Cell met on the way; other
                    // node types are kept.
                    CompositeNode nextNode = (CompositeNode)startParagraph.NextSibling;
                    //删除表格、行、单元格节点
                    if (startParagraph.NodeType == NodeType.Table || startParagraph.NodeType == NodeType.Row || startParagraph.NodeType == NodeType.Cell)
                    {
                        startParagraph.Remove();
                    }

                    CompositeNode tempNode = startParagraph.ParentNode;
                    startParagraph = nextNode;
                }
                // Saved to the same path; InsertWordFile and InsertDocumentAtBookmark reload the
                // file afterwards to see this change.
                documnet.Save(filePath);

                return true;
            }
            catch
            {
                msg = "操作失败";
                return false;
            }
        }

        /// <summary>
        /// 修改书签文本,默认替代书签
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMark"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(string filePath, string bookMark, string txt, bool flag, ref string msg)
        {
            // The document is loaded outside the try, so load errors reach the caller. A bookmark
            // that does not exist returns false with the same message as a blank name. With flag
            // set, txt is written at the bookmark start ahead of the existing text; without it,
            // the old text is replaced.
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
            Document documnet = GetDocument(filePath);
            if (!IsExistBookMark(documnet, bookMark))
            {
                msg = "指定书签名不能为空";
                return false;
            }

            try
            {
                Bookmark bookmarkToCopy = documnet.Range.Bookmarks[bookMark];
                if (flag)
                {
                    DocumentBuilder builder = new DocumentBuilder(documnet);
                    builder.MoveToBookmark(bookMark);
                    builder.Write(txt);
                }
                else
                {
                    // Clearing and then setting the text leaves only txt inside the bookmark.
                    bookmarkToCopy.Text = "";
                    bookmarkToCopy.Text = txt;
                }
                documnet.Save(filePath);
                return true;
            }
            catch (Exception)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }

        }

        /// <summary>
        /// 修改书签文本,默认替代书签
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bookMark"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(Document doc, string bookMark, string txt, bool flag, ref string msg)
        {
            // Fills every bookmark whose name contains the prefix plus the given id; as a
            // substring test, "A1" also fills "gxebd_A10_1". An empty txt leaves those bookmarks
            // untouched. Then every editable range in the document is opened to everyone. Nothing
            // is saved here; BatchUpdateDataItems saves after its loop.
            try
            {
                string fullBkName = _prefixBookmark + bookMark;
                List<string> list = GetBookMarkListByName(doc, fullBkName);
                foreach (string s in list)
                {
                    Bookmark bookmarkToCopy = doc.Range.Bookmarks[s];
                    DocumentBuilder docBuilder = new DocumentBuilder(doc);
                    if (!string.IsNullOrEmpty(txt))
                    {
                        bookmarkToCopy.Text = txt;  //填充书签内容
                    }
                }
                NodeCollection rs = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (Node item in rs)
                {
                    ((EditableRangeStart)item).EditableRange.EditorGroup = EditorType.Everyone;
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
        /// 生成新文件,默认替代书签,填报内容为null或""，填充空格
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="dataItemList"></param>
        /// <param name="flag"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(string fileFullPath, Dictionary<string, string> dataItemList, bool flag, ref string msg)
        {
            // Fills bookmarks from a dictionary keyed by name prefix. Each matching bookmark's
            // paragraph is turned black, the bookmark is given two spaces, and a non-empty value
            // then replaces them; names that received an empty value are collected. The result is
            // saved to targetPath, and the collected names are serialized into the
            // "_emptyBookmarkList" variable.
            try
            {
                string extension = Path.GetExtension(fileFullPath);
                string targetPath = fileFullPath;//作为新生成的文件路径
                // Extensions are compared in lower case, so ".DOCX" keeps the original path, while
                // "form.wps" is saved as "form.wps.doc".
                if (extension.ToLower() != ".doc" && extension.ToLower() != ".docx")
                {
                    targetPath = fileFullPath + ".doc";
                }

                Document documnet = new Document(fileFullPath);
                List<string> bookmarkList = GetAllBookMarkListByName(documnet);
                List<string> emptyBookmarkList = new List<string>();
                List<string> protectBookmarkList = new List<string>();
                foreach (string bookmark in bookmarkList)
                {
                    // The key is the name up to the last underscore: "gxebd_A01_2" has its last
                    // underscore at index 9, giving "gxebd_A01". Names with no underscore (-1) or
                    // one only at index 0 are skipped.
                    int pos3 = bookmark.LastIndexOf("_");
                    if (pos3 <= 0)
                    {
                        continue;
                    }
                    string bookmarkPre = bookmark.Substring(0, pos3);
                    if (dataItemList.ContainsKey(bookmarkPre))
                    {
                        string itemValue = dataItemList[bookmarkPre];

                        Bookmark bookmarkToCopy = documnet.Range.Bookmarks[bookmark];
                        Bookmark bkMark = documnet.Range.Bookmarks[bookmark];
                        CompositeNode startParagraph = bkMark.BookmarkStart.ParentNode;
                        if (startParagraph != null)
                        {
                            // Every run in the start paragraph turns black, including text in that
                            // paragraph outside the bookmark.
                            foreach (Run run in startParagraph.GetChildNodes(NodeType.Run, true))
                            {
                                run.Font.Color = Color.Black;
                            }
                        }
                        //置空内容，避免仅仅是添加了红字，导致填报的是黑色字体
                        bookmarkToCopy.Text = "  ";
                        // An empty or null value keeps the two-space placeholder and records the
                        // bookmark as unfilled.
                        if (!string.IsNullOrEmpty(itemValue))
                        {
                            bookmarkToCopy.Text = itemValue;  //填充书签内容
                        }
                        else
                        {
                            emptyBookmarkList.Add(bookmark);
                        }

                    }
                }
                // The filled document is saved to targetPath before the empty-name variable is
                // added.
                documnet.Save(targetPath);

                string variablesContent1 = XmlSerializerHelper.Serializer(emptyBookmarkList);
                // The Document overload adds the variable and saves the same in-memory document,
                // filled text included, to fileFullPath, so the original path is overwritten with
                // the filled content as well; when targetPath equals fileFullPath the file is
                // simply saved twice.
                SetVariablesContent(documnet, fileFullPath, "_emptyBookmarkList", variablesContent1);

                return true;
            }
            catch (Exception)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }



        /// <summary>
        /// 获取默认页边距
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static double GetPageMargin(string fileName)
        {
            // Opens the file with FileShare.ReadWrite so it can be read while another process has
            // it open, and returns the left margin of the first section in points. A margin below
            // 1 point, or any error, returns 0. It does not use GetDocument, so the license is not
            // loaded here.
            try
            {
                using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    Aspose.Words.Document doc = new Document(file);
                    DocumentBuilder builder = new DocumentBuilder(doc);
                    if (builder.PageSetup.LeftMargin < 1)
                    {
                        return 0;
                    }
                    return builder.PageSetup.LeftMargin;
                }
            }
            catch (Exception e)
            {

                LogHelper.WriteLog(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// 生成新文件,默认替代书签,填报内容为null或""，填充空格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="saveFilePath"></param>
        /// <param name="dataItemList"></param>
        /// <param name="flag"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(Document doc, string saveFilePath, Dictionary<string, string> dataItemList, bool flag, ref string msg)
        {
            // Same prefix-key fill as the path overload, except that empty values leave the
            // bookmark empty rather than two spaces, unfilled names are not recorded, and the
            // result is saved once to saveFilePath. BatchUpdateDataItemsAndEditor builds the keys
            // as the prefix plus a data-item id.
            try
            {
                List<string> bookmarkList = GetAllBookMarkListByName(doc);
                List<string> emptyBookmarkList = new List<string>();
                foreach (string bookmark in bookmarkList)
                {
                    int pos3 = bookmark.LastIndexOf("_");
                    if (pos3 <= 0)
                    {
                        continue;
                    }
                    string bookmarkPre = bookmark.Substring(0, pos3);
                    if (dataItemList.ContainsKey(bookmarkPre))
                    {
                        string itemValue = dataItemList[bookmarkPre];

                        Bookmark bookmarkToCopy = doc.Range.Bookmarks[bookmark];
                        Bookmark bkMark = doc.Range.Bookmarks[bookmark];
                        CompositeNode startParagraph = bkMark.BookmarkStart.ParentNode;
                        if (startParagraph != null)
                        {
                            foreach (Run run in startParagraph.GetChildNodes(NodeType.Run, true))
                            {
                                run.Font.Color = Color.Black;
                            }
                        }
                        //置空内容，避免仅仅是添加了红字，导致填报的是黑色字体
                        bookmarkToCopy.Text = string.Empty;
                        if (!string.IsNullOrEmpty(itemValue))
                        {
                            bookmarkToCopy.Text = itemValue;  //填充书签内容
                        }
                    }
                }
                doc.Save(saveFilePath);
                return true;
            }
            catch (Exception e)
            {
                msg = "操作失败,文件可能被占用";
                LogHelper.WriteLog(@"异常：", e);
                return false;
            }
        }

        /// <summary>
        /// 批量更新数据项
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool BatchUpdateDataItems(string fileFullPath, DataItemList list, ref string msg)
        {
            // Applies a list of data items to the file in one load and one save. Items of type
            // "temp" write their raw value into the bookmark named exactly by their id; all others
            // go through ModifyBookMarkText(Document, ...), with their spaces removed first. A
            // null or empty list returns false with a message.
            try
            {
                LogHelper.WriteLog(@"开始更新数据项！路径：" + fileFullPath);
                if (list == null || list.ItemList.Count == 0)
                {
                    msg = string.Format("需要更新的数据项为null或数量为0");
                    return false;
                }

                Document doc = GetDocument(fileFullPath);

                foreach (DataItem dataItem in list.ItemList)
                {
                    string value = string.Empty;
                    if (!string.IsNullOrEmpty(dataItem.DataItemValue))
                    {
                        // Only literal spaces are removed, so "12 345" becomes "12345"; the "temp"
                        // branch below uses the original value instead.
                        value = dataItem.DataItemValue.Replace(" ", "");
                    }
                    if (dataItem.DataType == "temp")
                    {
                        Bookmark bkMark = doc.Range.Bookmarks[dataItem.DataItemId];
                        if (bkMark != null)
                        {
                            bkMark.Text = dataItem.DataItemValue;
                        }
                    }
                    else
                    {
                        // Stops at the first failure and returns false without saving, so the
                        // edits made so far are lost.
                        if (!ModifyBookMarkText(doc, dataItem.DataItemId, value, false, ref msg))
                        {
                            return false;
                        }
                    }
                }
                doc.Save(fileFullPath);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(@"更新数据项异常：", e);
                return false;
            }
            finally
            {
                LogHelper.WriteLog(@"更新数据项完成");
            }
        }

        /// <summary>
        /// 批量更新数据项并添加可编辑域
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="fileFullPath"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool BatchUpdateDataItemsAndEditor(Document doc, string fileFullPath, DataItemList list, ref string msg)
        {
            // Splits the items three ways: items of one fixed type label are skipped, "temp" items
            // are written directly to the bookmark named by their id and remembered, and the rest
            // are gathered into a prefix-keyed dictionary. The dictionary fill saves to
            // fileFullPath, and then editable ranges are added around the remembered bookmarks,
            // which saves again.
            try
            {
                LogHelper.WriteLog(@"BatchUpdateDataItemsAndEditor开始更新数据项，路径：" + fileFullPath);
                if (list == null || list.ItemList.Count == 0)
                {
                    msg = string.Format("需要更新的数据项为null或数量为0");
                    return false;
                }
                Dictionary<string, string> rowDic = new Dictionary<string, string>();
                List<string> editableTempBK = new List<string>();
                foreach (DataItem dataItem in list.ItemList)
                {
                    string fullBkName = _prefixBookmark + dataItem.DataItemId;
                    if (dataItem.DataItemType == "评标信息")
                    {
                        continue;
                    }
                    if (dataItem.DataType == "temp")
                    {

                        Bookmark bkMark = doc.Range.Bookmarks[dataItem.DataItemId];
                        if (bkMark != null)
                        {
                            bkMark.Text = dataItem.DataItemValue;
                            editableTempBK.Add(bkMark.Name);
                        }
                    }
                    else
                    {
                        // For duplicate ids, the first value is kept and later ones are ignored.
                        if (!rowDic.ContainsKey(fullBkName))
                        {
                            rowDic.Add(fullBkName, dataItem.DataItemValue);
                        }

                    }
                }
                if (!ModifyBookMarkText(doc, fileFullPath, rowDic, false, ref msg))
                {
                    return false;
                }

                // AddEditableRange matches names by substring, and its list of empty ranges is not
                // used here; its failures return an empty list, so this still returns true.
                if (editableTempBK != null && editableTempBK.Count > 0)
                {
                    AddEditableRange(doc, fileFullPath, editableTempBK);
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(@"更新数据项异常：", e);
                return false;
            }
            finally
            {
                LogHelper.WriteLog(@"BatchUpdateDataItemsAndEditor更新数据项完成");
            }
        }

        #region EditableRange 可编辑域  设置编辑组

        /// <summary>
        /// 可编辑域方法
        /// </summary>
        /// <param name="currentFilePath"></param>
        /// <param name="editableDataItemList"></param>
        /// <returns></returns>
        public static List<string> AddEditableRange(string currentFilePath, List<string> editableDataItemList)
        {
            // Wraps every bookmark whose name contains one of the given strings in an editable
            // range, opens every editable range in the document to everyone, and saves. Returns
            // the names of the wrapped bookmarks whose text was empty or whitespace, or an empty
            // list on any error, which looks the same as having no empty ones.
            try
            {
                List<string> emptyEditableRangeName = new List<string>();
                Document doc = GetDocument(currentFilePath);
                DocumentBuilder builder = new DocumentBuilder(doc);
                string msg = string.Empty;
                foreach (string editableDataItem in editableDataItemList)
                {
                    // As a substring match, one entry can select several bookmarks: "A1" selects
                    // both "A1" and "A10_3".
                    List<string> allBookmarkList = GetBookMarkListByName(doc, editableDataItem);
                    foreach (string bookmarkName in allBookmarkList)
                    {
                        msg = string.Empty;
                        Bookmark bookmark = GetBookmarkByName(doc, bookmarkName, ref msg);
                        builder.MoveToBookmark(bookmark.Name);
                        // The builder creates the start marker at the cursor, and it is then moved
                        // to directly before the bookmark's start marker, so the range opens
                        // outside the bookmark.
                        EditableRangeStart editableRangeStart = builder.StartEditableRange();
                        bookmark.BookmarkStart.ParentNode.InsertBefore(editableRangeStart, bookmark.BookmarkStart);
                        if (string.IsNullOrEmpty(bookmark.Text.Trim()))
                        {
                            emptyEditableRangeName.Add(bookmark.Name);
                        }
                        // The end marker is moved to directly before the bookmark's end marker, so
                        // the range closes inside the bookmark.
                        EditableRangeEnd editableRangeEnd = builder.EndEditableRange();
                        bookmark.BookmarkEnd.ParentNode.InsertBefore(editableRangeEnd, bookmark.BookmarkEnd);
                    }
                }
                //设置编辑组，该组有修改权限
                NodeCollection rs = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                // This applies to every editable range in the document, including ones that
                // existed before this call.
                foreach (Node item in rs)
                {
                    ((EditableRangeStart)item).EditableRange.EditorGroup = EditorType.Everyone;
                }
                doc.Save(currentFilePath);
                return emptyEditableRangeName;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return new List<string>();
            }
        }

        /// <summary>
        /// 可编辑域方法
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="currentFilePath"></param>
        /// <param name="editableDataItemList"></param>
        /// <returns></returns>
        public static List<string> AddEditableRange(Document doc, string currentFilePath, List<string> editableDataItemList)
        {
            // Same as the path overload with two differences: an empty bookmark is given four
            // spaces, so the range has visible content, and the end marker goes after the
            // bookmark's end marker, so the range covers the whole bookmark. Saves to
            // currentFilePath.
            try
            {
                List<string> emptyEditableRangeName = new List<string>();
                DocumentBuilder builder = new DocumentBuilder(doc);
                string msg = string.Empty;
                foreach (string editableDataItem in editableDataItemList)
                {
                    List<string> allBookmarkList = GetBookMarkListByName(doc, editableDataItem);
                    foreach (string bookmarkName in allBookmarkList)
                    {
                        msg = string.Empty;
                        Bookmark bookmark = GetBookmarkByName(doc, bookmarkName, ref msg);
                        builder.MoveToBookmark(bookmark.Name);
                        EditableRangeStart editableRangeStart = builder.StartEditableRange();
                        bookmark.BookmarkStart.ParentNode.InsertBefore(editableRangeStart, bookmark.BookmarkStart);
                        if (string.IsNullOrEmpty(bookmark.Text.Trim()))
                        {
                            bookmark.Text = "    ";
                            emptyEditableRangeName.Add(bookmark.Name);
                        }
                        EditableRangeEnd editableRangeEnd = builder.EndEditableRange();
                        bookmark.BookmarkEnd.ParentNode.InsertAfter(editableRangeEnd, bookmark.BookmarkEnd);
                    }
                }
                //设置编辑组，该组有修改权限
                NodeCollection rs = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (Node item in rs)
                {
                    ((EditableRangeStart)item).EditableRange.EditorGroup = EditorType.Everyone;
                }
                doc.Save(currentFilePath);
                return emptyEditableRangeName;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(@"异常：", e);
                return new List<string>();
            }
        }

        /// <summary>
        /// 获取可编辑域数量
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="editableDataItemList"></param>
        /// <returns></returns>
        public static int GetEditableRangeCount(Document doc, List<string> editableDataItemList)
        {
            // Returns the length of the passed list when the document has at least one editable
            // range and 0 when it has none; the number of ranges itself is not counted. For
            // example, 5 names and 2 ranges give 5.
            try
            {
                List<string> emptyEditableRangeName = new List<string>();
                DocumentBuilder builder = new DocumentBuilder(doc);

                NodeCollection rs = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                if (rs != null && rs.Count > 0)
                {
                    return editableDataItemList.Count;
                }
                return 0;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// 删除可编辑域方法
        /// </summary>
        /// <param name="currentFilePath"></param>
        public static void DeleteEditableRange(string currentFilePath)
        {
            // Removes only the start and end markers of every editable range; the text inside
            // stays. Saves over the file and only logs errors.
            try
            {
                Document doc = GetDocument(currentFilePath);
                //删除可编辑域的开始和结束标记
                NodeCollection editableRangeStart = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (EditableRangeStart item in editableRangeStart)
                {
                    item.Remove();
                }
                NodeCollection editableRangeEnd = doc.GetChildNodes(NodeType.EditableRangeEnd, true);
                foreach (EditableRangeEnd item in editableRangeEnd)
                {
                    item.Remove();
                }
                doc.Save(currentFilePath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// 删除可编辑域方法
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="currentFilePath"></param>
        public static void DeleteEditableRange(Document doc, string currentFilePath)
        {
            // Same marker removal on a loaded document, saved to currentFilePath.
            try
            {
                //删除可编辑域的开始和结束标记
                NodeCollection editableRangeStart = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (EditableRangeStart item in editableRangeStart)
                {
                    item.Remove();
                }
                NodeCollection editableRangeEnd = doc.GetChildNodes(NodeType.EditableRangeEnd, true);
                foreach (EditableRangeEnd item in editableRangeEnd)
                {
                    item.Remove();
                }
                doc.Save(currentFilePath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }


        /// <summary>
        /// Removes each range through its start node's EditableRange; there is no try, so
        /// exceptions reach the caller.
        /// </summary>
        public static void DeleteEditableRange2(string currentFilePath)
        {
            Document doc = GetDocument(currentFilePath);
            NodeCollection rs = doc.GetChildNodes(NodeType.EditableRangeStart, true);
            foreach (EditableRangeStart item in rs)
            {
                item.EditableRange.Remove();
            }
            doc.Save(currentFilePath);
        }
        /// <summary>
        /// Ranges restricted to one fixed single-user name are opened to everyone, and all others
        /// are left as they are; there is no try.
        /// </summary>
        public static void DeleteEditableRange3(string currentFilePath)
        {
            // Open a document.
            Document doc = GetDocument(currentFilePath);
            // Get all editable range start nodes.
            NodeCollection rs = doc.GetChildNodes(NodeType.EditableRangeStart, true);

            // Loop through all editable range start nodes.
            foreach (EditableRangeStart item in rs)
            {
                if (item.EditableRange.SingleUser == (@"Sample\Reviewer"))
                {
                    item.EditableRange.EditorGroup = EditorType.Everyone;
                }
            }
            doc.Save(currentFilePath);
        }

        /// <summary>
        /// 保护文档为只读
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <returns></returns>
        public static bool ProtectDocument(string fileFullPath)
        {
            // Applies read-only protection with a password fixed in this class; UnProtectDocument
            // uses the same literal, so both must change together. Editable ranges are the parts
            // that stay writable under read-only protection.
            try
            {
                Document doc = GetDocument(fileFullPath);
                doc.Protect(ProtectionType.ReadOnly, "123456");
                doc.Save(fileFullPath);
                return true;
            }
            catch (Exception e)
            {

                LogHelper.WriteLog(e.Message);
                return false;

            }
        }


        /// <summary>
        /// 取消文档保护
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <returns></returns>
        public static bool UnProtectDocument(string fileFullPath, ref string msg)
        {
            // Removes protection using the shared fixed password; msg is never set, and failures
            // are only logged.
            try
            {
                Document doc = GetDocument(fileFullPath);
                doc.Unprotect("123456");
                doc.Save(fileFullPath);
                return true;
            }
            catch (Exception e)
            {

                LogHelper.WriteLog(e.Message);
                return false;

            }
        }

        #endregion

        /// <summary>
        /// 指定格式转换,将word文件转换成其他支持格式的文件，如htm，html，txt，rtf，pdf等
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="dstFilePath"></param>
        /// <param name="sf"></param>
        /// <returns></returns>
        public static bool SaveAs(string srcFilePath, string dstFilePath, Aspose.Words.SaveFormat sf, ref string msg)
        {
            // Saves in the explicitly given format, whatever the extension of dstFilePath;
            // EqualSuffixAandSaveFormat can check that pairing.
            if (!File.Exists(srcFilePath))
            {
                msg = "文件不存在";
                return false;
            }
            try
            {
                Document doc = GetDocument(srcFilePath);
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
        /// html转名为doc文件时修改文档的样式，添加表格边框
        /// </summary>
        /// <param name="dstFilePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool HtmlSaveAsWord(string dstFilePath, ref string msg)
        {
            // Opens the HTML-derived document and gives every table gray single-line borders,
            // inside and out, with cell borders overridden, then saves over the same file. Any
            // failure, including a document without tables, returns false with the generic
            // message.
            try
            {
                Document doc = GetDocument(dstFilePath);
                NodeCollection tableNodeCollection = doc.GetChildNodes(NodeType.Table, true);
                // The first table found anchors the others.
                Node preNode = tableNodeCollection[0];
                for (int i = 0; i < tableNodeCollection.Count; i++)
                {
                    Table node = (Table)tableNodeCollection[i];
                    if (i != 0)
                    {
                        // Each later table is moved to directly after the previous one, so all
                        // tables end up in a row after the first table, wherever they were before.
                        preNode.ParentNode.InsertAfter(node, preNode);
                        preNode = node;
                    }
                    node.SetBorder(BorderType.Bottom, LineStyle.Single, 1, Color.Gray, true);
                    node.SetBorder(BorderType.Left, LineStyle.Single, 1, Color.Gray, true);
                    node.SetBorder(BorderType.Right, LineStyle.Single, 1, Color.Gray, true);
                    node.SetBorder(BorderType.Top, LineStyle.Single, 1, Color.Gray, true);
                    node.SetBorder(BorderType.Vertical, LineStyle.Single, 1, Color.Gray, true);
                    node.SetBorder(BorderType.Horizontal, LineStyle.Single, 1, Color.Gray, true);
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
        /// 判断后缀与saveFormat是否对应
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="sf"></param>
        /// <returns></returns>
        public static bool EqualSuffixAandSaveFormat(string filePath, Aspose.Words.SaveFormat sf)
        {
            // Compares the text after the last dot with the enum name, ignoring case: "a.docx"
            // with SaveFormat.Docx gives "docx" == "docx" and true, while "a.htm" with
            // SaveFormat.Html is false. A path with no dot compares the whole path.
            string suffix = filePath.Split('.')[filePath.Split('.').Length - 1];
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
            // Removes every shape that holds an image and keeps other shapes such as text boxes,
            // then saves over the file.
            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Document doc = GetDocument(filePath);
                NodeCollection shapes = doc.GetChildNodes(NodeType.Shape, true);
                foreach (Shape shape in shapes)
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
        /// 替换所有的文本
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="oldstr"></param>
        /// <param name="newstr"></param>
        /// <returns></returns>
        public static bool ReplaceAllText(string filePath, string oldstr, string newstr, ref string msg)
        {
            // oldstr is used as a regular-expression pattern, so characters such as "." or "(" act
            // as pattern syntax; an invalid pattern throws and returns the generic message.
            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            try
            {
                Document doc = GetDocument(filePath);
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
        /// 去掉批注及可编辑域标记
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <returns></returns>
        public static void DeletWordFileComment(string wordFilePath)
        {
            // Removes all comments and all editable-range markers, keeping the text inside the
            // ranges, then saves over the file; errors are only logged.
            try
            {
                Document doc = GetDocument(wordFilePath);

                //删除批注
                NodeCollection comments = doc.GetChildNodes(NodeType.Comment, true);
                foreach (Node comment in comments)
                {
                    comment.Remove();
                }
                //删除可编辑域的开始和结束标记
                NodeCollection commentStart = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (Node node in commentStart)
                {
                    node.Remove();
                }
                NodeCollection commentEnd = doc.GetChildNodes(NodeType.EditableRangeEnd, true);
                foreach (Node node in commentEnd)
                {
                    node.Remove();

                }
                doc.Save(wordFilePath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// Removes every bookmark from the document and saves over the file; unlike
        /// DeleteAllBookmarks, this returns nothing and only logs errors.
        /// </summary>
        public static void DeletAllBookMarks(string wordFilePath)
        {
            try
            {
                Document doc = GetDocument(wordFilePath);
                doc.Range.Bookmarks.Clear();
                doc.Save(wordFilePath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// 将word文件转换成pdf格式
        /// </summary>
        /// <param name="wpsFilename"></param>
        /// <param name="pdfFilename"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool ToPdf(string wpsFilename, out string message, string pdfFilename = null, bool addBookmark = false)
        {
            // Converts to PDF next to the source unless pdfFilename is given. A null source name
            // returns false with a message.
            if (wpsFilename == null)
            {
                message = "没有找到要转换的文件";
                LogHelper.WriteLog("没有找到要转换的文件");
                return false;
            }

            if (pdfFilename == null)
            {
                // Initialize PDF filename from WPS filename.
                pdfFilename = Path.ChangeExtension(wpsFilename, "pdf");
            }

            try
            {
                Document doc = GetDocument(wpsFilename);
                // Applies the default font settings, which point at the Windows fonts folder once
                // LoadLicense has run.
                doc.FontSettings = FontSettings.DefaultInstance;
                //修改背景色单独处理,使设置可修改的部分背景色为蓝色
                SetBlankBKColor(doc, wpsFilename);
                // SetBlankBKColor above saves the shaded document back to wpsFilename, so the
                // source file itself keeps the light-blue shading and bracket placeholders as well
                // as the PDF.
                PdfSaveOptions options = new PdfSaveOptions();
                if (addBookmark)
                {
                    // With addBookmark set, the options are replaced by ones that turn selected
                    // bookmarks into PDF outline entries.
                    options = AddBookmarkLevels(doc);
                }
                doc.Save(pdfFilename, options);
                message = "";
                return true;
            }
            catch (Exception e)
            {
                message = e.Message;
                LogHelper.WriteLog(e.Message, e);
                return false;
            }

        }

        /// <summary>
        /// Builds PDF save options whose outline lists selected bookmarks: only names with at least
        /// one CJK ideograph or whitespace character become entries, three fixed top-level names go
        /// at level 1, and all the rest at level 2.
        /// </summary>
        public static PdfSaveOptions AddBookmarkLevels(Document doc)
        {
            DocumentBuilder builder = new DocumentBuilder(doc);
            List<string> bookMarkList = GetAllBookMarkListByName(doc);

            PdfSaveOptions options = new PdfSaveOptions();
            BookmarksOutlineLevelCollection levels = options.OutlineOptions.BookmarksOutlineLevels;
            // The class covers the CJK ideograph range U+4E00 to U+9FA5 plus whitespace; IsMatch
            // succeeds if any such character appears anywhere in the name, so a name with the fill
            // prefix and one ideograph still qualifies.
            Regex r = new Regex("[\u4e00-\u9fa5\\s]+");
            foreach (string bookmarkName in bookMarkList)
            {
                if (!r.IsMatch(bookmarkName))//过滤掉不是中文的书签
                {
                    continue;
                }

                if (bookmarkName == "商务标" || bookmarkName == "技术标" || bookmarkName == "价格标")
                {
                    // Level 1 Outline.
                    levels.Add(bookmarkName, 1); //一级书签
                }
                else
                {
                    // Level 2 Outline.
                    levels.Add(bookmarkName, 2); //二级书签
                }
            }
            return options;
        }





        /// <summary>
        /// 将word文件转换成pdf格式
        /// </summary>
        /// <param name="wpsFilename"></param>
        /// <param name="pdfFilename"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool ToPdf(string wpsFilename, out string message, string pdfFilename = null)
        {
            // Plain conversion to PDF with default options and no shading or outline; the source
            // file is not modified.
            if (wpsFilename == null)
            {
                message = "没有找到要转换的文件";
                LogHelper.WriteLog("没有找到要转换的文件");
                return false;
            }

            // ChangeExtension puts the PDF beside the source: "dir/a.docx" becomes "dir/a.pdf".
            if (pdfFilename == null)
            {
                // Initialize PDF filename from WPS filename.
                pdfFilename = Path.ChangeExtension(wpsFilename, "pdf");
            }

            try
            {
                Document doc = GetDocument(wpsFilename);

                doc.FontSettings = FontSettings.DefaultInstance;
                PdfSaveOptions options = new PdfSaveOptions();
                doc.Save(pdfFilename, options);
                message = "";
                return true;
            }
            catch (Exception e)
            {
                message = e.Message;
                LogHelper.WriteLog(e.Message, e);
                return false;
            }

        }


        /// <summary>
        /// 按扩展名指定文件类型
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="dstFilePath"></param>
        /// <returns></returns>
        public static bool SaveAs(string srcFilePath, string dstFilePath, ref string msg)
        {
            // Converts by extension: the output format is chosen from dstFilePath's extension when
            // saving.
            try
            {
                // The destination is deleted before the source is checked, so a missing source
                // still leaves no destination file behind.
                if (File.Exists(dstFilePath))
                {
                    //存在则删除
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
                Document doc = GetDocument(srcFilePath);
                string path = System.Environment.GetEnvironmentVariable("WINDIR") + @"\fonts\";
                FontSettings.DefaultInstance.SetFontsFolder(path, true);
                doc.FontSettings = FontSettings.DefaultInstance;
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
        /// 修改某份word文件的页码从1开始,根据目录的定义更新页码
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <returns></returns>
        public static void UpdatePageNo(string wordFilePath, bool isStructFile = false)
        {
            // Makes the first section start continuously with page numbering from 1, optionally
            // rebuilds every table of contents, and gives plain black formatting in a fixed font
            // to every paragraph holding a hyperlink, page, page-reference or TOC field. Saves
            // over the file; errors are only logged.
            try
            {
                Document doc = GetDocument(wordFilePath);
                DocumentBuilder builder = new DocumentBuilder(doc);
                doc.FirstSection.PageSetup.SectionStart = SectionStart.Continuous;
                doc.FirstSection.PageSetup.PageStartingNumber = 1;
                //修改目录的页码
                if (isStructFile)
                {
                    // Only when isStructFile is set is each TOC field rebuilt from the document's
                    // headings.
                    foreach (var field in doc.Range.Fields)
                    {
                        if (field.Type == FieldType.FieldTOC)
                        {
                            FieldToc toc = field as FieldToc;
                            toc.Update();
                        }
                    }
                }

                NodeCollection fieldNodeCollection = doc.GetChildNodes(NodeType.FieldStart, true);
                foreach (FieldStart item in fieldNodeCollection)
                {
                    //只修改超链接、页码、页码引用和目录的格式
                    if (item.FieldType != FieldType.FieldHyperlink && item.FieldType != FieldType.FieldPage && item.FieldType != FieldType.FieldPageRef &&
                        item.FieldType != FieldType.FieldTOC)
                    {
                        continue;
                    }
                    // The whole paragraph around the field is reformatted, including any text
                    // outside the field.
                    Paragraph para = (Paragraph)item.GetAncestor(NodeType.Paragraph);
                    if (para != null)
                    {
                        foreach (Run run in para.Runs)
                        {
                            run.Font.Color = Color.Black;
                            run.Font.Bold = false;
                            run.Font.Italic = false;
                            run.Font.Underline = Aspose.Words.Underline.None;
                            run.Font.Name = "宋体";
                        }
                    }
                }
                doc.Save(wordFilePath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// 修改某份word文件的样式
        /// </summary>
        /// <param name="wordFilePath"></param>
        public static void UpdateWordFileStyle(string wordFilePath)
        {
            // Removes all comments, then turns black every run in the start and end paragraphs of
            // each bookmark whose name has an underscore after position 0, and saves over the
            // file. Errors are only logged.
            try
            {
                Document doc = GetDocument(wordFilePath);
                DocumentBuilder builder = new DocumentBuilder(doc);
                string path = System.Environment.GetEnvironmentVariable("WINDIR") + @"\fonts\";
                FontSettings.DefaultInstance.SetFontsFolder(path, true);

                #region     //设置正文中书签RUN元素的字体颜色为黑色
                //删除批注
                NodeCollection children = doc.GetChildNodes(NodeType.Comment, true);
                foreach (Node item in children)
                {
                    item.Remove();
                }
                List<string> bookMarkList = GetAllBookMarkListByName(doc);
                foreach (var bookName in bookMarkList)
                {
                    int pos3 = bookName.LastIndexOf("_");
                    if (pos3 <= 0)
                    {
                        continue;
                    }
                    Bookmark bkMark = doc.Range.Bookmarks[bookName];
                    builder.Font.Color = System.Drawing.Color.Black;
                    builder.MoveToBookmark(bkMark.Name, true, false);
                    CompositeNode startParagraph = bkMark.BookmarkStart.ParentNode;
                    CompositeNode endParagraph = bkMark.BookmarkEnd.ParentNode;
                    // Each step of this loop recolours the runs of the start paragraph; the end
                    // paragraph is handled below.
                    for (Node child = startParagraph; child != endParagraph; child = child.NextSibling) //遍历书签开始段落元素
                    {
                        CompositeNode item = (CompositeNode)startParagraph;
                        if (item != null)
                        {
                            foreach (Run run in item.GetChildNodes(NodeType.Run, true))
                            {
                                run.Font.Color = Color.Black;
                            }
                        }
                    }
                    if (endParagraph != null) //遍历书签结束段落元素				
                    {
                        CompositeNode item = (CompositeNode)endParagraph;
                        // All runs of the end paragraph are recoloured, including text after the
                        // bookmark's end marker.
                        foreach (Run run in item.GetChildNodes(NodeType.Run, true))
                        {
                            run.Font.Color = Color.Black;
                        }
                    }
                }
                doc.FontSettings = FontSettings.DefaultInstance;
                doc.Save(wordFilePath);
                #endregion
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// Turns black every run from the bookmark's start paragraph through its end paragraph
        /// inclusive, in memory only. Both paragraphs must exist and share a container, or
        /// InvalidOperationException is thrown.
        /// </summary>
        private static void AppendBookmarkedText(Bookmark srcBookmark)
        {

            Paragraph startPara = (Paragraph)srcBookmark.BookmarkStart.ParentNode;
            Paragraph endPara = (Paragraph)srcBookmark.BookmarkEnd.ParentNode;

            if (startPara == null || endPara == null)
                throw new InvalidOperationException("开始或结束段落不存在");

            if (startPara.ParentNode != endPara.ParentNode)
                throw new InvalidOperationException("开始和结束段落在不同的section");
            Node nextnode = endPara;
            for (Node curNode = startPara; curNode != nextnode; curNode = curNode.NextSibling)
            {
                CompositeNode item = (CompositeNode)curNode;
                if (item != null)
                {
                    foreach (Run run in item.GetChildNodes(NodeType.Run, true))
                    {
                        run.Font.Color = Color.Black;
                    }
                }
            }
            if (nextnode != null)
            {
                CompositeNode item = (CompositeNode)nextnode;
                foreach (Run run in item.GetChildNodes(NodeType.Run, true))
                {
                    run.Font.Color = Color.Black;
                }
            }
        }

        /// <summary>
        /// 修改文档的页码从1开始
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static void UpdatePageNo(Document doc)
        {
            // Same first-section page settings as the path overload, but nothing is saved and no
            // fields are touched.
            DocumentBuilder builder = new DocumentBuilder(doc);
            doc.FirstSection.PageSetup.SectionStart = SectionStart.Continuous;
            doc.FirstSection.PageSetup.PageStartingNumber = 1;
        }

        /// <summary>
        /// 删除页码
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <returns></returns>
        public static void DeletePageNo(string wordFilePath)
        {
            // A new builder's cursor is at the document start, so only the first section's page
            // setup is reset to defaults; there is no try, so errors reach the caller.
            Document doc = GetDocument(wordFilePath);
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.PageSetup.ClearFormatting();//清除页码的位置
            doc.Save(wordFilePath);
        }

        /// <summary>
        /// 删除页眉页脚
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static void ClearHeadersFooters(string filePath)
        {
            // Clears headers and footers of the first section only; later sections keep theirs. A
            // missing file returns quietly.
            try
            {
                if (!File.Exists(filePath)) return;
                Document doc = GetDocument(filePath);
                Section section = doc.Sections[0];
                section.ClearHeadersFooters();
                doc.Save(filePath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);

            }
        }

        /// <summary>
        /// 获取书签的页码,页码从0开始
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMark"></param>
        /// <returns></returns>
        public static int GetBookmarkPageIndex(string filePath, string bookMark, ref string msg)
        {
            // Builds a full layout of the document to find the page of the bookmark's start. A
            // missing file, a blank name, a missing bookmark and any other failure all return 0,
            // with msg set in each case.
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return 0;
            }
            if (bookMark == null || bookMark.Trim() == "")
            {
                msg = "指定书签名不能为空";
                return 0;
            }

            try
            {
                Document documnet = GetDocument(filePath);
                Bookmark bookMark1 = documnet.Range.Bookmarks[bookMark];
                int page = new LayoutCollector(documnet).GetStartPageIndex(bookMark1.BookmarkStart);
                return page;
            }
            catch
            {
                msg = "操作失败";
                return 0;
            }
        }

        /// <summary>
        /// 获取word文件
        /// </summary>
        public static Document GetDocument(string wpsFilename)
        {

            // Central loader used by most methods here: loads the license, returns null for a null
            // name, and sets Word-version compatibility only for ".docx", compared
            // case-sensitively. After loading, it attaches the default font settings and clears
            // the document's default paragraph format, so every method that saves a document
            // loaded here writes that change back. A constructor failure propagates; a failure
            // after loading is logged and the document is still returned.
            LoadLicense();
            if (wpsFilename == null)
            {
                LogHelper.WriteLog("没有找到要转换的文件");
                return null;
            }
            LoadOptions loadOptions = new LoadOptions();
            string extension = Path.GetExtension(wpsFilename);

            if (extension.Equals(".docx"))
                loadOptions.MswVersion = Aspose.Words.Settings.MsWordVersion.Word2013; //加载兼容模式

            Document doc = new Document(wpsFilename, loadOptions);
            try
            {
                doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;
                ParagraphFormat pf = doc.Styles.DefaultParagraphFormat;
                // Clearing the default paragraph format removes the spacing and indents defined at
                // document level, which changes the look of every paragraph relying on those
                // defaults.
                pf.ClearFormatting();
                return doc;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                return doc;
            }
        }



        /// <summary>
        /// Loads both files with the Document constructor and reports whether they are the same
        /// under the given options.
        /// </summary>
        public static bool CompareDocumentWithCompareOptions(string docAFilePath, string docBFilePath, CompareOptions options = null)
        {
            Document docA = new Document(docAFilePath);
            Document docB = new Document(docBFilePath);
            return CompareDocumentWithCompareOptions(docA, docB, options);
        }

        /// <summary>
        /// Loads both files and compares them, saving a document marked with the differences only
        /// when they differ.
        /// </summary>
        public static bool CompareDocumentAndSaveResult(string docAFilePath, string docBFilePath, string docResultFullPath, ref string msg, CompareOptions options = null)
        {
            Document docA = new Document(docAFilePath);
            Document docB = new Document(docBFilePath);
            return CompareDocumentAndSaveResult(docA, docB, docResultFullPath, ref msg, options);
        }

        /// <summary>
        /// Compare records the differences between the two documents as revisions on docA, changing
        /// it in memory; no revisions means equal. Missing options default to a new CompareOptions.
        /// </summary>
        private static bool CompareDocumentWithCompareOptions(Document docA, Document docB, CompareOptions options = null)
        {
            if (docA == null || docB == null)
            {
                return false;
            }

            if (options == null)
                options = new CompareOptions();
            docA.Compare(docB, "user", DateTime.Now, options);

            if (docA.Revisions.Count == 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Returns true when the documents are the same or when either one is null, with msg set
        /// only for null. When they differ, docA with its revisions is saved as DOCX and false is
        /// returned.
        /// </summary>
        private static bool CompareDocumentAndSaveResult(Document docA, Document docB, string docResultFullPath, ref string msg, CompareOptions options = null)
        {
            if (docA == null || docB == null)
            {
                msg = "传入比较文件存在为空情况，请检查";
                return true;
            }
            // If output path has doc extension then 
            // save document to new format to get best results.
            if (Path.GetExtension(docResultFullPath) == ".doc")
            {
                // A ".doc" result path is switched to DOCX: "out/r.doc" becomes "out/r.docx";
                // ".DOC" does not match this case-sensitive test and keeps its name.
                int pos = docResultFullPath.LastIndexOf(".doc");
                docResultFullPath = docResultFullPath.Remove(pos);
                docResultFullPath += ".docx";
            }
            if (options == null)
                options = new CompareOptions();

            docA.Compare(docB, "user", DateTime.Now, options);

            if (docA.Revisions.Count == 0)
            {
                //文档相同，此时无需保存文件
                return true;
            }
            else
            {
                //保存结果
                docA.Save(docResultFullPath, SaveFormat.Docx);
                return false;
            }
        }



    }



}
