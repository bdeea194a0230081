/*
 * Wraps Aspose.Words to open Word files and edit their bookmarks, document variables, editable
 * ranges, protection, comments, pictures, headers and page setup, then write them back, often to
 * the same path they were read from. Path-based methods each load a fresh Document, change it and
 * Save it, so calls made one after another on one file see each other's results only through the
 * disk. Document-based overloads leave saving to the caller or save to a path they are given. Data
 * items reach the document through bookmarks named from a shared prefix, an item id and an
 * underscore suffix, matched either by substring or by cutting the name at its last underscore.
 * Failures mostly become a false, null or empty result with a message in a ref string and a log
 * line, and one static DataItemList is shared by every call in the process.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;

using Aspose;
using Aspose.Words;
using WELRITEC.BaseModel.DataItems;
using System.Drawing;
using Aspose.Words.Tables;
using Aspose.Words.Layout; 

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// Word文档类型（帮助类）
    /// </summary>
    public class AsposeWordEx
    {
        /// <summary>
        /// Prepended to a data item id to form the bookmark name searched for in
        /// ModifyBookMarkText(doc, …) and the dictionary keys built in
        /// BatchUpdateDataItemsAndEditor. The single-item lookup uses Contains, so id "A1" gives
        /// "gxebd_A1", which hits "gxebd_A1_2" and also "gxebd_A12_1". The dictionary path cuts
        /// each name at its last underscore instead, so only "gxebd_A1_2" maps to the key
        /// "gxebd_A1".
        /// </summary>
        static string _prefixBookmark = "gxebd_";

        /// <summary>
        /// Shared by ProtectDocument and UnProtectDocument; a file protected with one value can
        /// only be unprotected through UnProtectDocument while that same value is set here.
        /// </summary>
        static string _protectPassword = "<document-password>";

        /// <summary>
        /// Editor name that DeleteEditableRange2 assigns to a range's SingleUser and that
        /// DeleteEditableRange3 compares against, opening ranges that carry exactly this name to
        /// everyone.
        /// </summary>
        static string _editableRangeSingleUser = "Workgroup\\Editor";

        /// <summary>
        /// Process-wide accumulator for MergeWordVariables. Each call adds the source file's items
        /// that the list's Contains does not already find, and nothing here clears the list. The
        /// value written into each target is therefore the union of every source merged so far in
        /// this process.
        /// </summary>
        static DataItemList _biddingFileDataItemList = new DataItemList();

        /// <summary>
        /// 加载License
        /// </summary>
        private static void LoadLicense()
        {
            // Looks up the license by the bare file name "Aspose.Words.lic" and points the
            // process-wide default FontSettings at the Windows fonts folder, subfolders included;
            // with WINDIR set to C:\Windows the folder is C:\Windows\fonts\. Many public methods
            // call this on every entry, so the settings are re-applied each time. Methods that
            // assign FontSettings.DefaultInstance to a document rely on this folder for rendering
            // and conversion.
            var license = new Aspose.Words.License();
            license.SetLicense("Aspose.Words.lic");
            var sfontFolders = string.Format(@"{0}\fonts\", Environment.GetEnvironmentVariable("WINDIR"));
            Aspose.Words.Fonts.FontSettings.DefaultInstance.SetFontsFolder(sfontFolders, true);
        }


        /// <summary>
        /// 获取此文档的文本
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetDocumentText(string filePath, ref string msg)
        {
            try
            {
                LoadLicense();
                string text = string.Empty;

                // A path that does not exist yields an empty string, while a load or read failure
                // yields null with the exception text in msg, so callers can tell the two apart.
                if (File.Exists(filePath))
                {
                    var doc = new Aspose.Words.Document(filePath);
                    
                    doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;

                    // GetText returns the whole document's text including Word's control
                    // characters for paragraph and section breaks, so the result is not a list of
                    // clean lines.
                    text = doc.Document.GetText();
                }

                return text;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Comm.Library.LogHelper.WriteLog(msg);
                return null;
            }
        }


        /// <summary>
        /// 删除word文档的所有书签
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool DeleteAllBookmarks(string filePath, ref string msg)
        {
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            else
            {
                try
                {
                    var doc = new Aspose.Words.Document(filePath);
                    

                    // Clearing the collection removes the bookmark markers while the text they
                    // enclosed stays in place, and the result overwrites the input file. Any
                    // exception, a locked file included, is reported with the same generic message
                    // and false.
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
        }


        /// <summary>
        /// 获取某Word文档的所有书签
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static List<Aspose.Words.Bookmark> GetAllBookMarks(string filePath, ref string msg)
        {
            try
            {
                LoadLicense();
                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

                if (File.Exists(filePath))
                {
                    var doc = new Aspose.Words.Document(filePath);
                   
                    doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;

                    // The Bookmark objects belong to a Document built inside this call that is
                    // never saved, so changing their Text or Name after return does not alter the
                    // file. A path that does not exist gives an empty list and an exception gives
                    // null.
                    foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                    {
                        list.Add(bk);
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Comm.Library.LogHelper.WriteLog(msg);
                return null;
            }
        }

      /// <summary>
      /// 获取书签名包含bkName的书签
      /// </summary>
      /// <param name="filePath"></param>
      /// <param name="bkName"></param>
        public static List<Aspose.Words.Bookmark> GetAllBookMarksByName(string filePath,string bkName)
        {
            try
            {
                LoadLicense();
                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

                if (File.Exists(filePath))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);

                    doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;

                    foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                    {
                        // Ordinal, case-sensitive substring test. An empty bkName matches every
                        // bookmark, and a null bkName throws inside Contains, which the catch
                        // turns into a null result.
                        if (bk.Name.Contains(bkName))
                        {
                            list.Add(bk);
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// 通过书签名获取书签
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bkName"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static Aspose.Words.Bookmark GetBookmarkByName(Aspose.Words.Document doc, string bkName,ref string msg)
        {
            try
            {
                LoadLicense();
                // Linear scan with exact, case-sensitive equality. Null is returned both when no
                // name matches and when an exception occurs, and msg is written only in the second
                // case.
                foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name == bkName) {
                        return bk;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Comm.Library.LogHelper.WriteLog(msg);
                return null;
            }
        }


        /// <summary>
        /// 判断某个书签名是否存在
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <returns></returns>
        public static bool IsExistBookMark(string filePath, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

                if (File.Exists(filePath))
                {
                    var doc = new Aspose.Words.Document(filePath);
                    
                    // Exact-name check on a freshly loaded copy; false covers an absent file, an
                    // absent bookmark and a load failure alike.
                    foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                    {
                        if (String.Equals(bk.Name, bookMarkName))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 判断word中是否包含指定书签id
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <returns></returns>
        public static bool IsExistBookMarkById(string filePath, string bookMarkName)
        {
            try
            {
                LoadLicense();
                // This overload has no File.Exists check, so an absent file makes the Document
                // constructor throw and the catch returns false. Matching is by substring, so "A1"
                // is reported present when only "gxebd_A12_1" exists.
                var doc = new Aspose.Words.Document(filePath);
                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

                if (doc == null) return false;

                foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name.Contains(bookMarkName))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 判断word中是否包含指定书签id
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bookMarkName"></param>
        /// <returns></returns>
        public static bool IsExistBookMarkById(Document doc, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

                if (doc == null) return false;

                // Same substring rule as the path overload, applied to a document already in
                // memory, so no file is read or written.
                foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name.Contains(bookMarkName))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }


        public static bool IsExistBookMark(Aspose.Words.Document doc, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

                // Exact-name counterpart of IsExistBookMarkById(doc, …); ModifyBookMarkText(path,
                // …) uses it to reject names that are not present before editing. A null doc
                // throws inside the loop and ends as false.
                foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                {
                    if (String.Equals(bk.Name, bookMarkName))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取所有书签名称
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static  List<string> GetAllBookMarkListByName(Aspose.Words.Document doc)
        {
            try
            {
                LoadLicense();
                List<string> result = new List<string>();

                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

                   
                 // Names come back in the order the bookmark collection enumerates them. The
                 // dictionary overloads of ModifyBookMarkText and UpdateWordFileStyle iterate this
                 // list and then cut each name at its last underscore.
                 foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                    {
                        result.Add(bk.Name);
                    }
                
                return result;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取包含有一定书签ID的所有书签字典
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bookMarkName"></param>
        /// <returns></returns>
        public static Dictionary<string,string> GetBookMarkDicByName(Aspose.Words.Document doc, string bookMarkName)
        {
            try
            {
                LoadLicense();
                Dictionary<string, string> result = new Dictionary<string, string>();

                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

 
                foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                {
                    // Each key is a full bookmark name and each value is the search text itself.
                    // For example, searching "A1" over "gxebd_A1_1" and "gxebd_A1_2" gives
                    // {"gxebd_A1_1": "A1", "gxebd_A1_2": "A1"}.
                    if (bk.Name.Contains(bookMarkName))
                    {
                        result.Add(bk.Name, bookMarkName);
                    }
                }
                

                return result;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取包含有一定书签ID的所有书签
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkListByName(string filePath, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<string> result = new List<string>();

                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();

                // An absent file gives an empty list and an exception gives null, so a null result
                // means the file could not be read.
                if (File.Exists(filePath))
                {
                    var doc = new Aspose.Words.Document(filePath);

                    foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                    {
                        if (bk.Name.Contains(bookMarkName))
                        {
                            result.Add(bk.Name);
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        public static List<string> GetBookMarkListByName(Aspose.Words.Document doc, string bookMarkName)
        {
            try
            {
                LoadLicense();
                List<string> result = new List<string>();

                List<Aspose.Words.Bookmark> list = new List<Aspose.Words.Bookmark>();


                // Used by ModifyBookMarkText(doc, …) and both AddEditableRange overloads to expand
                // a prefix or id into every bookmark name that contains it.
                foreach (Aspose.Words.Bookmark bk in doc.Range.Bookmarks)
                {
                    if (bk.Name.Contains(bookMarkName))
                    {
                        result.Add(bk.Name);
                    }
                }


                return result;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// 定位到书签处
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bookMarkName"></param>
        public static void LocationBookmarkByName(Aspose.Words.Document doc,string bookMarkName)
        {
            try
            {
                Bookmark bookmark = doc.Range.Bookmarks[bookMarkName];

                // Calculate the page number on that the bookmark start is located
                int bookmarkStartPage = new LayoutCollector(doc).GetStartPageIndex(bookmark.BookmarkStart);

            }
            catch (Exception ex)
            {
               
            }
        }

        /// <summary>
        /// 将指定文档指定书签内容输出到新文档中
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="targetFile"></param>
        /// <param name="bookmarkName"></param>
        public static void GetBookMarkContentIntoNewFile(string sourceFile, string targetFile, string bookmarkName)
        {
            // Copies the paragraphs spanned by one bookmark of sourceFile into a new document
            // saved at targetFile. AppendBookmarkedText alters the source Document in memory, but
            // that document is never saved, so sourceFile stays as it was. Failures are logged and
            // then rethrown to the caller rather than turned into a return value.
            try
            {

                var doc = new Aspose.Words.Document(sourceFile);

                Bookmark srcBookmark = doc.Range.Bookmarks[bookmarkName];

                Aspose.Words.Document mergedDoc = new Document();
                // A new Document starts with one empty paragraph in its first body. Removing it
                // makes the copied paragraphs the whole body, with no blank line ahead of them.
                mergedDoc.FirstSection.Body.RemoveAllChildren();

                CompositeNode dstNode = mergedDoc.FirstSection.Body;
                // One importer serves every ImportNode call, so styles and list definitions from
                // the source are mapped into mergedDoc once and reused. KeepSourceFormatting keeps
                // the copied text looking as it did in the source.
                NodeImporter importer = new NodeImporter(doc, mergedDoc, Aspose.Words.ImportFormatMode.KeepSourceFormatting);

                AppendBookmarkedText(importer, srcBookmark, dstNode);

                mergedDoc.Save(targetFile);
                
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                throw ex;
            }
        }


        #region 自定义函数  为生成投标文件服务
        /// <summary>
        /// 增加书签的内容复制
        /// </summary>
        /// <param name="importer">需要添加的书签的doc</param>
        /// <param name="srcBookmark">需要添加的书签</param>
        /// <param name="dstNode">要插入的位置（从开始增加）</param>
        static void AppendBookmarkedText(NodeImporter importer, Bookmark srcBookmark, CompositeNode dstNode)
        {
            // Copies the block-level content from the bookmark's start paragraph through its end
            // paragraph into dstNode, in document order. Both markers must sit directly in
            // paragraphs: a marker whose parent is another node type fails the cast with
            // InvalidCastException before the null test, which only catches a marker with no
            // parent. Nodes ahead of the start marker in its paragraph are deleted from the source
            // document, so the first copied paragraph begins at the bookmark.
            Paragraph startPara, endPara;

            // 获取一个书签开始和书签结束段落  
            startPara = (Paragraph)srcBookmark.BookmarkStart.ParentNode;
            endPara = (Paragraph)srcBookmark.BookmarkEnd.ParentNode;

            if (startPara == null || endPara == null)
                throw new InvalidOperationException("书签位置没有在段落中，无法处理.");

            // Different parents occur when the bookmark runs from one container into another, such
            // as from one body into the next. The copy then takes the start paragraph and
            // everything after it in its container, then all children of each sibling container in
            // between, then the end container's children up to and including the end paragraph.
            if (startPara.ParentNode != endPara.ParentNode)
            {
                // 节点没有包含在相同的父节点下,INSERT BOOKMARK与INSERT DOCUMENT的时候会走这个分支

                Node temnode = startPara.FirstChild;
                while (temnode != srcBookmark.BookmarkStart)
                {
                    if (temnode != null)
                    {
                        Node t = temnode.NextSibling;
                        startPara.RemoveChild(temnode);
                        temnode = t;
                    }
                }

                // 导入START节点的内容（除了开始标志）
                Node curNode = endPara;
                // This loop stops only at the end of the start paragraph's container, not at the
                // bookmark end, so everything after the start paragraph in that container is
                // copied.
                for (Node node = startPara; node != null; node = node.NextSibling)
                {
                    Node newNode = null;

                    newNode = importer.ImportNode(node, true);

                    // 添加节点
                    if (newNode != null) dstNode.AppendChild(newNode);
                }

                // 复制中间节点的内容
                CompositeNode parentNode;
                // Walks the siblings of the start container until it reaches the end paragraph's
                // container, casting each one to CompositeNode and importing all of its children.
                for (parentNode = (CompositeNode)startPara.ParentNode.NextSibling; parentNode != endPara.ParentNode; parentNode = (CompositeNode)(parentNode.NextSibling))
                {
                    for (Node node = parentNode.FirstChild; node != null; node = node.NextSibling)
                    {
                        Node newNode = null;

                        newNode = importer.ImportNode(node, true);

                        if (newNode != null) dstNode.AppendChild(newNode);
                    }
                }

                // 复制END标记节点的内容
                if (parentNode == endPara.ParentNode)
                {
                    for (Node node = parentNode.FirstChild; node != curNode; node = node.NextSibling)
                    {
                        Node newNode = null;

                        newNode = importer.ImportNode(node, true);
                        if (newNode != null) dstNode.AppendChild(newNode);
                    }

                    if (curNode != null)
                    {
                        Node newNode = null;

                        newNode = importer.ImportNode(curNode, true);
                        if (newNode != null) dstNode.AppendChild(newNode);
                    }
                }
            }
            else
            {
                // 处理开始和结束段落是同一个段落的段落或者表节点
                // 这种情况布尔签选中文字直接赋值的情况，较少出现

                Node temnode = startPara.FirstChild;
                // Start and end share a container here. After the nodes ahead of the start marker
                // are trimmed, the loop copies the start paragraph and every sibling before the
                // end paragraph, then the end paragraph itself: paragraphs P1 (start), P2, P3
                // (end) copy as trimmed P1, P2, P3. When start and end are the same paragraph the
                // loop runs zero times and only that paragraph is imported.
                while (temnode != srcBookmark.BookmarkStart)
                {
                    if (temnode != null)
                    {
                        Node t = temnode.NextSibling;
                        startPara.RemoveChild(temnode);
                        temnode = t;
                    }
                }

                Node curNode = endPara;
                for (Node node = startPara; node != curNode; node = node.NextSibling)
                {
                    Node newNode = null;

                    newNode = importer.ImportNode(node, true);

                    if (newNode != null) dstNode.AppendChild(newNode);
                }//导入剩余的内容

                if (curNode != null)
                {
                    Node newNode = null;

                    newNode = importer.ImportNode(curNode, true);

                    if (newNode != null) dstNode.AppendChild(newNode);
                }
            }
        }
        #endregion


        /// <summary>
        /// 合并两个word文件
        /// </summary>
        /// <param name="sourceFileFullPath"></param>
        /// <param name="targetFileFullPath"></param>
        public static bool MergeWordFile(string sourceFileFullPath, string targetFileFullPath, ref string msg)
        {
            // When the target does not exist yet, the source file is simply copied there and
            // Aspose is not involved. Otherwise the source's sections are appended after the
            // target's last section and the result overwrites the target.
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

                var doc = new Aspose.Words.Document(targetFileFullPath);

                var sourceDoc = new Aspose.Words.Document(sourceFileFullPath);
                
                // The first appended section starts on a new page, while its page numbers continue
                // from the target instead of restarting, so the merged file reads as one numbered
                // document.
                sourceDoc.FirstSection.PageSetup.SectionStart = SectionStart.NewPage;
                sourceDoc.FirstSection.PageSetup.RestartPageNumbering = false;

                // With UseDestinationStyles, a style name present in both files takes the target's
                // definition, so appended text may change its look where the two files define a
                // style differently.
                doc.AppendDocument(sourceDoc,ImportFormatMode.UseDestinationStyles);


                doc.Save(targetFileFullPath);
                

                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 向word文档中添加变量，保存文档对象
        /// </summary>
        /// <param name="sourceFileFullPath"></param>
        /// <param name="targetFileFullPath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool MergeWordVariables(string sourceFileFullPath, string targetFileFullPath, ref string msg)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // GetVariablesContent returns an empty string both for an absent variable and for
                // an unreadable file. That empty value skips the merge step below, so the shared
                // list is still written to the target unchanged.
                string s_fileCode = GetVariablesContent(sourceFileFullPath, "DataItemList", ref msg);
                sb.Append(s_fileCode); //添加到list对象中
                //将界面上显示的内容插入到当前word文件中，并保存
                string soValue = sb.ToString();
                if (soValue != "")
                {
                    DataItemList feFileList = Comm.Library.XML.XmlSerializerHelper.Deserializer<DataItemList>(sb.ToString());
                    // Only items that the shared list's Contains does not find are added. After a
                    // first call with items A and B and a second call with C, the second target
                    // receives A, B and C.
                    foreach (var item in feFileList.ItemList)
                    {
                        if (!_biddingFileDataItemList.ItemList.Contains(item))
                        {
                            _biddingFileDataItemList.ItemList.Add(item);
                        }
                    }
                }

                if (_biddingFileDataItemList.ItemList != null)
                {
                    // The whole shared list, not just this source's items, is serialized with root
                    // name "dataItemList" and stored in the target's "DataItemList" variable.
                    // SetVariablesContent's bool result is not read, so true is returned once this
                    // point is reached.
                    string s_content = Comm.Library.XML.XmlSerializerHelper.Serializer<DataItemList>(_biddingFileDataItemList, "dataItemList");

                    SetVariablesContent(targetFileFullPath, "DataItemList", s_content);
                }

                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 移动光标到指定书签中
        /// </summary>
        /// <param name="mainDoc">主文档对象</param>
        /// <param name="bookMark">书签名称</param>
        /// <param name="isStart">是否移动到书签名称开始处</param>
        /// <param name="isEnd">是否移动到书签名称结束处</param>
        public static bool MoveToBookmark(Aspose.Words.Document mainDoc, string bookMark, bool isStart, bool isEnd, ref string msg)
        {
            try
            {
                var build = new DocumentBuilder(mainDoc);
                build.MoveToBookmark(bookMark, isStart, isEnd); //第一个参数是书签名、第二个参数指不指向书签的开头、第三个是指不指向书签的末尾
                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                msg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// 将源文件插入到目标文件的书签处，无书签时追加到目标文件末尾
        /// </summary>
        /// <param name="sourceFileFullPath">源文件路径</param>
        /// <param name="targetFileFullPath">目标文件路径</param>
        /// <param name="bookMark">书签名称</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool InsertWordFile(string sourceFileFullPath, string targetFileFullPath, string bookMark, ref string msg)
        {
            try
            {
                // Inserts a source file's body content at a named bookmark of the target, or
                // appends the source's sections when no name is given, then overwrites the target.
                // If the name is given but not found in the target, the content is left unchanged,
                // yet the file is still saved and true is returned. Exceptions give false with
                // their message and are not logged.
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

                // DeleteTableInBookmark loads, edits and saves the target on its own, so the
                // target is loaded only after it returns, to pick up those changes. Its false
                // result, for example for a blank or unknown bookmark name, merely skips the log
                // line.
                if (DeleteTableInBookmark(targetFileFullPath, bookMark, ref msg))
                {
                    Comm.Library.LogHelper.WriteLog("删除表格完成");
                }

                var doc = new Aspose.Words.Document(targetFileFullPath);
                var sourceDoc = new Aspose.Words.Document(sourceFileFullPath);
                var build = new DocumentBuilder(doc);

                if (bookMark != null && bookMark.Trim().Length > 0)
                {
                    Bookmark bm = doc.Range.Bookmarks[bookMark];

                    if (bm != null)
                    {
                        // Clearing the bookmark's text keeps the bookmark itself. Writeln then
                        // splits the paragraph at the cursor, so the cursor's new paragraph
                        // follows the one holding the emptied bookmark, and that paragraph becomes
                        // the anchor for the inserted nodes.
                        bm.Text = "";

                        build.MoveToBookmark(bookMark);
                        build.Writeln();

                        Node insertAfterNode = build.CurrentParagraph.PreviousSibling;
                        if (insertAfterNode.NodeType != NodeType.Paragraph && insertAfterNode.NodeType != NodeType.Table)
                        {
                            msg = "The destination node should be either a paragraph or table.";
                        }

                        CompositeNode dstStory = insertAfterNode.ParentNode;

                        //去掉源文件末尾的空段落
                        while (sourceDoc.LastSection.Body.LastParagraph != null && !sourceDoc.LastSection.Body.LastParagraph.HasChildNodes)
                        {
                            sourceDoc.LastSection.Body.LastParagraph.Remove();
                        }

                        NodeImporter importer = new NodeImporter(sourceDoc, doc, ImportFormatMode.KeepSourceFormatting);

                        // Only body children are imported, so source section breaks, headers,
                        // footers and page setup are not carried over. Each imported node becomes
                        // the next anchor, which keeps source order: a body [P1, T1, P2] placed
                        // after anchor X yields X, P1, T1, P2.
                        int sectionCount = sourceDoc.Sections.Count;
                        for (int j = 0; j < sectionCount; j++)
                        {
                            Section srcSection = sourceDoc.Sections[j];
                            int nodeCount = srcSection.Body.ChildNodes.Count;

                            for (int i = 0; i < nodeCount; i++)
                            {
                                Node srcNode = srcSection.Body.ChildNodes[i];
                                Node newNode = importer.ImportNode(srcNode, true);

                                dstStory.InsertAfter(newNode, insertAfterNode);

                                insertAfterNode = newNode;
                            }
                        }
                    }
                }
                else
                {
                    // Without a bookmark name the source sections are appended whole, bringing
                    // their page setup and headers, with styles resolved by UseDestinationStyles.
                    foreach (Section srcSection in sourceDoc.Sections)
                    {
                        var dstNode = doc.ImportNode(srcSection, true, ImportFormatMode.UseDestinationStyles);
                        doc.AppendChild(dstNode);
                    }
                }

                doc.Save(targetFileFullPath);

                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// 将源文件插入到目标文件的书签处，并保留该书签名
        /// </summary>
        /// <param name="sourceFileFullPath">源文件路径</param>
        /// <param name="targetFileFullPath">目标文件路径</param>
        /// <param name="bkName">书签名称</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool InsertDocumentAtBookmark(string sourceFileFullPath, string targetFileFullPath, string bkName, ref string msg)
        {
            // Replaces the paragraph holding a bookmark with the source's content and moves the
            // bookmark name onto that content. The steps run in this order: DeleteTableInBookmark
            // saves its edit, the target is reloaded, the whole source is wrapped in a temporary
            // bookmark, the content is inserted before the bookmark's paragraph, that paragraph is
            // removed, and the temporary bookmark is renamed. There is no catch, so load, insert
            // or save failures reach the caller as exceptions.
            DeleteTableInBookmark(targetFileFullPath, bkName, ref msg);

            var doc = new Aspose.Words.Document(targetFileFullPath);
            var sourceDoc = new Aspose.Words.Document(sourceFileFullPath);

            string tempBookmark = "tempBK_01";

            //给源文件全文加上临时书签
            var sourceBuilder = new DocumentBuilder(sourceDoc);
            // The temporary bookmark runs from the source's first position to its last.
            // NodeImporter carries bookmark markers across, so after import the bookmark spans
            // exactly the inserted content.
            sourceBuilder.MoveToDocumentStart();
            sourceBuilder.StartBookmark(tempBookmark);
            sourceBuilder.MoveToDocumentEnd();
            sourceBuilder.EndBookmark(tempBookmark);

            doc = InsertDocumentAfterBookMark(doc, sourceDoc, bkName);

            var build = new DocumentBuilder(doc);
            build.MoveToBookmark(bkName);
            // Removing the cursor's paragraph deletes the markers of the bookmark named bkName,
            // together with any other text in that paragraph, which frees the name for the rename
            // below.
            build.CurrentParagraph.Remove();

            // After the rename the target holds a bookmark named bkName that covers the inserted
            // content, so a later call with the same name replaces that content in turn.
            Bookmark bk = doc.Range.Bookmarks[tempBookmark];
            if (bk != null)
            {
                bk.Name = bkName;
            }

            doc.Save(targetFileFullPath);

            return true;
        }


        /// <summary>
        /// 将srcDoc插入到mainDoc中,若mainDoc中有书签，则插入到书签处。
        /// </summary>
        /// <param name="mainDoc">主文档对象</param>
        /// <param name="tobeInserted">需要插入的文档对象</param>
        /// <returns></returns>
        public static Aspose.Words.Document InsertDocumentAfterBookMark(Aspose.Words.Document mainDoc, Aspose.Words.Document tobeInserted, string bookmark)
        {
            // A null main document gives null, and a null document to insert returns mainDoc
            // untouched. A blank name appends the other document's sections through AppendDoc, and
            // a name not found in mainDoc leaves it unchanged. Nothing is saved here.
            if (mainDoc == null) return null;
            if (tobeInserted == null) return mainDoc;//如果插入的文档为null则返回当前文档

            var build = new DocumentBuilder(mainDoc);

            if (bookmark != null && bookmark.Trim().Length > 0)
            {
                Bookmark bm = mainDoc.Range.Bookmarks[bookmark]; //设置好的书签名

                if (bm != null)
                {
                    // Clear only the bookmark's text without removing the bookmark from the document. 
                    bm.Text = string.Empty;
                    //Sets the cursor to the current (end of the) bookmark
                    build.MoveToBookmark(bookmark);

                    //Lets get the node before the cursor and try to insert.
                    var insertAfterNode = build.CurrentParagraph.PreviousSibling;

                    // The anchor is the paragraph before the bookmark's paragraph, so the inserted
                    // nodes land directly ahead of it. If the bookmark's paragraph is the first in
                    // its body the anchor is null, insertDocumentAfterNode logs the resulting
                    // exception, and nothing is inserted.
                    insertDocumentAfterNode(insertAfterNode, mainDoc, tobeInserted);
                }
            }
            else
            {
                AppendDoc(mainDoc, tobeInserted);
            }

            return mainDoc;
        }

        /// <summary>
        /// 将srcDoc插入到Node节点后面
        /// </summary>
        /// <param name="insertAfterNode">节点对象</param>
        /// <param name="mainDoc">主文档对象</param>
        /// <param name="srcDoc">源文档对象</param>
        /// <returns></returns>
        public static void insertDocumentAfterNode(Node insertAfterNode, Aspose.Words.Document mainDoc, Aspose.Words.Document srcDoc)
        {
            // Imports the block nodes of every section body of srcDoc, in order, after
            // insertAfterNode in the same parent, so srcDoc's section boundaries vanish and all of
            // its content joins the anchor's story. Any failure, a wrong anchor type included, is
            // only logged, so callers cannot tell whether the insert happened.
            try
            {
                if (insertAfterNode.NodeType != NodeType.Paragraph &
                    insertAfterNode.NodeType != NodeType.Table)
                {
                    throw new System.Exception("The destination node should be either a paragraph or table.");
                }

                //We will be inserting into the parent of the destination paragraph.
                CompositeNode dstStory = insertAfterNode.ParentNode;

                //This object will be translating styles and lists during the import.
                NodeImporter importer = new NodeImporter(srcDoc, mainDoc, ImportFormatMode.KeepSourceFormatting);

                //Loop through all block level nodes in the body of the section.
                for (int j = 0; j < srcDoc.Sections.Count; j++)
                {
                    Section srcSection = srcDoc.Sections[j];
                    // The count is taken once per section. ImportNode only reads srcDoc, so the
                    // body's child count stays the same while the loop indexes into it.
                    int NodeCount = srcSection.Body.GetChildNodes(NodeType.Any, false).Count;

                    for (int i = 0; i < NodeCount; i++)
                    {
                        Node srcNode = srcSection.Body.ChildNodes[i];
                        Node newNode = importer.ImportNode(srcNode, true);

                        // Insert the imported node.
                        dstStory.InsertAfter(newNode, insertAfterNode);// Insert the imported node.  

                        insertAfterNode = newNode;// Now the destination paragraph for insertion is the node we just inserted so the next node goes after it.
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 追加文档
        /// </summary>
        /// <param name="dstDoc">目标文档对象</param>
        /// <param name="srcDoc">源文档对象</param>
        /// <param name="includeSection">是否包含节</param>
        /// <returns></returns>
        public static bool AppendDoc(Aspose.Words.Document dstDoc, Aspose.Words.Document srcDoc, bool includeSection = true)
        {
            try
            {
                // With includeSection, the source's sections are imported and added after the
                // destination's last section. Otherwise the body content is placed after the
                // destination's last paragraph through insertDocumentAfterNode, with a new
                // paragraph appended first when the last body has none. Exceptions are logged and
                // give false; InsertDocumentAfterBookMark calls this with the default true.
                if (includeSection)
                {
                    foreach (Section srcSection in srcDoc.Sections)
                    {
                        var dstNode = dstDoc.ImportNode(srcSection, true, ImportFormatMode.UseDestinationStyles);
                        dstDoc.AppendChild(dstNode);
                    }
                }
                else
                {
                    //最后一节
                    Node destinationNode = dstDoc.LastSection.Body.LastParagraph;

                    if (destinationNode == null)
                    {
                        destinationNode = new Paragraph(srcDoc);
                        dstDoc.LastSection.Body.AppendChild(destinationNode);
                    }
                    if (destinationNode.NodeType != NodeType.Paragraph &
                        destinationNode.NodeType != NodeType.Table)
                    {
                        throw new System.Exception("Use appendDoc(dstDoc, srcDoc, true) instead of appendDoc(dstDoc, srcDoc, false)");
                    }

                    insertDocumentAfterNode(destinationNode, dstDoc, srcDoc);

                }

                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 获取Word文档的内置属性
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static Dictionary<string,string> GetWordFileProperty(string filePath, ref string msg)
        {
            // There is no try block here, so a load failure, a property whose Value is null, or
            // two properties sharing a name reach the caller as an exception. An absent file gives
            // an empty dictionary with msg set.
            LoadLicense();

            Dictionary<string, string> result = new Dictionary<string, string>();

            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
            }
            else
            {
                    var doc = new PlainTextDocument(filePath);

                    if (doc.BuiltInDocumentProperties.Count > 0)
                    {
                        for (int i = 0; i < doc.BuiltInDocumentProperties.Count; i++)
                        {
                            result.Add(doc.BuiltInDocumentProperties[i].Name, doc.BuiltInDocumentProperties[i].Value.ToString());
                        }
                    }
            }

            return result;
        }

        /// <summary>
        /// 获取Word文档的自定义属性
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetWordCustomProperty(string filePath,string propName, ref string msg)
        {
            // Returns the value, as a string, of the first property whose name equals propName
            // exactly, case included. An absent file, an absent property and a failure all return
            // an empty string, so msg is the only way to tell them apart, and msg stays untouched
            // when the property simply isn't there.
            try
            {
                LoadLicense();

                string result = string.Empty;

                if (!File.Exists(filePath))
                {
                    msg = "文件不存在";
                }
                else
                {

                    var doc = new Aspose.Words.PlainTextDocument(filePath);

                    if (doc.CustomDocumentProperties.Count > 0)
                    {
                        for (int i = 0; i < doc.CustomDocumentProperties.Count; i++)
                        {
                            if (String.Equals(doc.CustomDocumentProperties[i].Name, propName))
                            {
                                return doc.CustomDocumentProperties[i].Value.ToString();
                            }
                        }
                    }

                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                msg = ex.Message;
                return string.Empty;
            }
        }

    

        /// <summary>
        /// 向文档中添加变量
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="variableName">变量名称</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool SetVariablesContent(string filePath, string variableName, string msg)
        {
            // The parameter named msg carries the value stored under variableName, not a message.
            // It is not passed by ref, so the assignments to it below stay local and a caller
            // learns of failure only through false. The document is loaded and saved back to the
            // same path.
            LoadLicense();
            if (File.Exists(filePath))
            {
                try
                {
                    var doc = new Aspose.Words.Document(filePath);
                    

                    doc.Variables.Add(variableName, msg);  

                    doc.Save(filePath);

                    return true;
                }
                catch
                {
                    msg = "操作失败，可能文件被占用";
                    return false;
                }
            }
            else
            {
                msg = "指定文件不存在";
                return false;
            }
        }


        /// <summary>
        /// 向文档中添加变量
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="variableName">变量名称</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool SetVariablesContent(Aspose.Words.Document doc, string filePath, string variableName, string msg)
        {
            try
            {
                // Writes the in-memory doc, with the variable added, to filePath, but only when a
                // file already exists there. ModifyBookMarkText(path, dictionary, …) relies on
                // this to store the empty-bookmark list in the file it was given after saving its
                // own copy.
                if (File.Exists(filePath))
                {
                    try
                    {
                        doc.Variables.Add(variableName, msg);

                        doc.Save(filePath);

                        return true;
                    }
                    catch
                    {
                        msg = "操作失败，可能文件被占用";
                        return false;
                    }
                }
                else
                {
                    msg = "指定文件不存在";
                    return false;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 获取指定变量内容
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="variableName">变量名称</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static string GetVariablesContent(string filePath, string variableName,ref string msg)
        {
            LoadLicense();
            // Returns the variable's stored text, or an empty string for an absent variable, an
            // absent file or a read failure; msg is set only in the last two cases.
            if (File.Exists(filePath))
            {
                try
                {
                    var doc = new Aspose.Words.Document(filePath);
                    

                    if (doc.Variables.Contains(variableName))
                    {
                        return doc.Variables[variableName];
                    }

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
        /// 获取指定变量内容
        /// </summary>
        /// <param name="doc">文件对象</param>
        /// <param name="variableName">变量名称</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static string GetVariablesContent(Aspose.Words.Document doc, string variableName, ref string msg)
        {
            LoadLicense();
            try
            {
                // A null document yields an empty string rather than an exception; other failures
                // also give an empty string, with msg set.
                if (doc == null)
                {
                    return string.Empty;
                }
                if (doc.Variables.Contains(variableName))
                {
                    return doc.Variables[variableName];
                }

                return string.Empty;
            }
            catch
            {
                msg = "操作失败，可能文件被占用";
                return "";
            }
        }






        /// <summary>
        /// 删除指定书签所在段落内容
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMark">书签名</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool DeleteTableInBookmark(string filePath, string bookMark, ref string msg)
        {
            // Strips table structure around a bookmark so that a file can later be inserted at it,
            // then overwrites the file. A blank name or an absent file gives false with a message.
            // A bookmark name that is not found leads to a null reference, which the catch reports
            // as a generic failure.
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            else if (bookMark == null || bookMark.Trim() == "")
            {
                msg = "指定书签名不能为空";
                return false;
            }
            else
            {
                try
                {
                    var doc = new Aspose.Words.Document(filePath);

                    Bookmark bk = doc.Range.Bookmarks[bookMark];

                    CompositeNode star1 = bk.BookmarkStart.ParentNode;
                    CompositeNode end1 = bk.BookmarkEnd.ParentNode;
                    var star = bk.BookmarkStart.ParentNode;
                    var end = bk.BookmarkEnd.ParentNode;

                    // From the start marker's paragraph the code climbs to the nearest enclosing
                    // Table or Body, so a start paragraph sitting in a table cell finds that
                    // table.
                    if (star.NodeType != Aspose.Words.NodeType.Table)
                    {
                        star1 = star.ParentNode;
                        while (star1.NodeType != Aspose.Words.NodeType.Body && star1.NodeType != Aspose.Words.NodeType.Table)
                        {
                            star1 = star1.ParentNode;
                        }
                    }
                    else
                    {
                        star1 = star;
                    }

                    // The start paragraph is moved out to stand just before its table, and if the
                    // bookmark also ends in that paragraph the table is deleted. For a one-cell
                    // placeholder table holding only the bookmark's paragraph, the file keeps just
                    // that paragraph where the table was.
                    if (star1.NodeType == Aspose.Words.NodeType.Table)
                    {
                        star1.ParentNode.InsertBefore(star, star1);

                        if (end == star)
                        {
                            star1.Remove();
                        }
                    }

                    // The walk follows siblings from the start paragraph, deleting each Table, Row
                    // or Cell it passes while keeping paragraphs. It stops when the current node's
                    // next sibling equals the end paragraph's next sibling, which happens at the
                    // end paragraph itself or when both run out.
                    while (star != null)
                    {
                        if (end.NextSibling != star.NextSibling)
                        {
                            var next = (CompositeNode)star.NextSibling;
                            if (star.NodeType == Aspose.Words.NodeType.Table || star.NodeType == Aspose.Words.NodeType.Row || star.NodeType == Aspose.Words.NodeType.Cell)
                            {
                                star.Remove();
                            }

                            var ss = star.ParentNode;
                            star = next;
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
        }


        /// <summary>
        /// 删除指定beokmark处文本
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMark">beokmark书签名称</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(string filePath, string bookMark,string txt, bool flag, ref string msg)
        {
            // Works on one bookmark by its exact name, with no prefix added, and saves back to the
            // same file. With flag true the builder writes txt at the bookmark position, adding it
            // to what is already there; with flag false the bookmark's text is replaced by txt.
            // The document is loaded before the try, so a file that cannot be opened throws to the
            // caller instead of returning false.
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            else if (bookMark == null || bookMark.Trim() == "")
            {
                msg = "指定书签名不能为空";
                return false;
            }
            else
            {

                var doc = new Aspose.Words.Document(filePath);
                if (!IsExistBookMark(doc, bookMark))
                {
                    msg = "指定书签名不能为空";
                    return false;
                }
                
                try
                {

                                Bookmark bk = doc.Range.Bookmarks[bookMark];

                                if (flag)
                                {

                                    var build = new DocumentBuilder(doc);

                                    build.MoveToBookmark(bookMark);//定位到书签处
                                    build.Write(txt);//将指定内容写入书签
                                }
                                else
                                {
                                    bk.Text = "";
                                    bk.Text = txt;
                                }
                            doc.Save(filePath);

                    return true;
                }
                catch (Exception ex)
                {
                    msg = "操作失败,文件可能被占用";
                    return false;
                }

            }
        }

        /// <summary>
        /// 根据文件对象，删除指定beokmark处文本
        /// </summary>
        /// <param name="doc">文件对象</param>
        /// <param name="bookMark">beokmark书签名称</param>
        /// <param name="txt">要替换的文本</param>
        /// <param name="flag">true:替换文本,false:插入</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(Aspose.Words.Document doc, string bookMark, string txt, bool flag, ref string msg)
        {
            // Adds the prefix to the id and sets the text of every bookmark whose name contains
            // the result, so "A1" updates "gxebd_A1_1" and "gxebd_A1_2" and also "gxebd_A12_1". An
            // empty or null txt leaves each bookmark's existing text in place. Nothing is saved
            // here; BatchUpdateDataItems saves once after all items, and the flag argument does
            // not affect the outcome.
            try
            {
                string bkName = _prefixBookmark + bookMark;

                List<string> bookmarkList = GetBookMarkListByName(doc, bkName);

                foreach (var bkItem in bookmarkList)
                {
                    Bookmark bk = doc.Range.Bookmarks[bkItem];
                    
                    DocumentBuilder build = new DocumentBuilder(doc);

                    if (!string.IsNullOrEmpty(txt))
                    {
                        bk.Text = txt;  
                    }
                }

                #region 易修改区域编辑区分
                // Every editable range in the document, not only those near the changed bookmarks,
                // is opened to the Everyone editor group on each call.
                NodeCollection ecNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (EditableRangeStart ecNode in ecNodes)
                {
                    ecNode.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone;
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }


        #region　增加编辑区域方法

        /// <summary>
        /// 更改书签内容并设置为易修改区域
        /// </summary>
        /// <param name="fileFullPath">Word文件路径</param>
        /// <param name="dataItemList">需更改的书签名及其内容列表</param>
        /// <param name="flag">是否重置书签颜色为黑色</param>
        /// <param name="msg">操作结果描述</param>
        /// <returns>操作结果</returns>
        public static bool ModifyBookMarkText(string fileFullPath, Dictionary<string, string> dataItemList, bool flag, ref string msg)
        {
            // A file whose extension, compared without case, is neither .doc nor .docx is saved
            // beside itself with ".doc" appended, so "bid.wps" is saved as "bid.wps.doc". Files
            // with .doc or .docx extensions are overwritten in place.
            try
            {
                string extension = Path.GetExtension(fileFullPath);
                string saveFilePath = fileFullPath;
                if (extension.ToLower() != ".doc" && extension.ToLower() != ".docx")
                {
                    saveFilePath = fileFullPath + ".doc";
                }
                var doc = new Document(fileFullPath);

                List<string> bookmarkList = GetAllBookMarkListByName(doc);

                List<string> emptyBookmarkList = new List<string>();

                List<string> changedBookmarkList = new List<string>();

                foreach (var bkItem in bookmarkList)
                {
                    // The dictionary key is the name up to its last underscore, so "gxebd_A1_3"
                    // gives "gxebd_A1". Names without an underscore (index -1) or starting with
                    // one (index 0), such as "_Toc123", are skipped.
                    int index = bkItem.LastIndexOf("_");

                    if (index <= 0)
                    {
                        continue;
                    }

                    string bkNameID = bkItem.Substring(0, index);


                    if (dataItemList.ContainsKey(bkNameID))
                    {                        
                        string content = dataItemList[bkNameID];

                        Bookmark bk = doc.Range.Bookmarks[bkItem];
                        Bookmark bkTemp = doc.Range.Bookmarks[bkItem];

                        CompositeNode bookMarkNode = bkTemp.BookmarkStart.ParentNode;
                    
                        // For a start marker inside a paragraph, every run of that whole paragraph
                        // is turned black, not just the bookmarked text.
                        if (bookMarkNode != null)
                        {
                            NodeCollection nodesInside = bookMarkNode.GetChildNodes(NodeType.Run, true);
                            foreach (var node in nodesInside)
                            {
                                Run run = (Run)node;
                                run.Font.Color = System.Drawing.Color.Black;
                            }
                        }

                        #region 修改文档

                        // The text is first set to two spaces and is overwritten only when content
                        // is non-empty. A bookmark with no content therefore keeps two spaces, and
                        // its name goes to emptyBookmarkList.
                        bk.Text = "  ";


                        if (!string.IsNullOrEmpty(content))
                        {
                                bk.Text = content;
                            
                        }
                        else
                        {
                            emptyBookmarkList.Add(bkItem);
                        }

                        #endregion


                    }
                }

                // The document is saved to saveFilePath first; the next call adds the
                // "_emptyBookmarkList" variable and saves the same document again to fileFullPath.
                // When both paths are the same, the file ends up with the variable; when they
                // differ, only the file at fileFullPath carries it.
                doc.Save(saveFilePath);


                string s_contentList = Comm.Library.XML.XmlSerializerHelper.Serializer<List<string>>(emptyBookmarkList);

                SetVariablesContent(doc,fileFullPath, "_emptyBookmarkList", s_contentList);


                return true;
            }
            catch (Exception ex)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }

        /// <summary>
        /// 根据文件对象，替换指定book文本
        /// </summary>
        /// <param name="doc">文件对象</param>
        /// <param name="saveFilePath">保存路径</param>
        /// <param name="dataItemList">需更改的书签名及其内容列表</param>
        /// <param name="flag">true:替换文本,false:插入</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool ModifyBookMarkText(Aspose.Words.Document doc,string saveFilePath, Dictionary<string, string> dataItemList, bool flag, ref string msg)
        {
            // Uses the same matching as the path overload with three differences: matched
            // bookmarks are cleared to an empty string rather than two spaces, empty ones are not
            // recorded, and the document is saved to saveFilePath with no variable written.
            // BatchUpdateDataItemsAndEditor builds its keys as prefix plus item id, so they line
            // up with names cut at the last underscore.
            try
            {
                List<string> bookmarkList = GetAllBookMarkListByName(doc);

                List<string> emptyBookmarkList = new List<string>();


                foreach (var bkItem in bookmarkList)
                {
                    int index = bkItem.LastIndexOf("_");

                    if (index <= 0)
                    {
                        continue;
                    }

                    string bkNameID = bkItem.Substring(0, index);


                    if (dataItemList.ContainsKey(bkNameID))
                    {
                        string content = dataItemList[bkNameID];
                        
                        Bookmark bk = doc.Range.Bookmarks[bkItem];

                        
                        Bookmark bkTemp = doc.Range.Bookmarks[bkItem];

                
                        CompositeNode bookMarkNode = bkTemp.BookmarkStart.ParentNode;
                        if (bookMarkNode != null)
                        {
                            NodeCollection nodesInside = bookMarkNode.GetChildNodes(NodeType.Run, true);
                            foreach (var node in nodesInside)
                            {
                                Run run = (Run)node;
                                run.Font.Color = System.Drawing.Color.Black;
                            }
                        }

                        #region 修改文档
                        bk.Text = string.Empty;

                        // An empty or null value leaves the bookmark empty after the clear above.
                        // ModifyBookMarkText(doc, bookMark, …), by contrast, keeps the old text in
                        // that case.
                        if (!string.IsNullOrEmpty(content))
                        {

                            bk.Text = content;

                        }
                        #endregion
                    }
                }

                

                doc.Save(saveFilePath);

                return true;
            }
            catch (Exception ex)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }

        /// <summary>
        /// 更新数据项
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="list"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool BatchUpdateDataItems(string fileFullPath, DataItemList list, ref string msg)
        {
            try
            {
                Comm.Library.LogHelper.WriteLog("开始更新数据项（前后添加空格）！");
                // A null list gives false with a message. A list whose ItemList is null throws
                // inside this test and ends as false through the catch, without msg.
                if (list == null || list.ItemList.Count == 0)
                {
                    msg = string.Format("需要更新的数据项为null或数量为0");
                    return false;
                }


                var doc = new Aspose.Words.Document(fileFullPath);

                foreach (var item in list.ItemList)
                {
                    // Spaces are stripped only for ordinary items, so "1 000 000" is written as
                    // "1000000". The "temp" items below keep their value as given.
                    string itemValue = item.DataItemValue.Replace(" ", "");

                    //如果是排版生成的书签，则直接赋值
                    if (item.DataType == "temp")
                    {
                        // "temp" bookmarks are looked up by the exact id with no prefix, and an id
                        // that is not found is skipped silently.
                        Bookmark bk = doc.Range.Bookmarks[item.DataItemId];
                        if (bk != null)
                        {
                            bk.Text = item.DataItemValue;
                        }


                        continue;
                    }


                    // Goes through the prefix and substring match. A failure stops the update
                    // before the save below.
                    if (!ModifyBookMarkText(doc, item.DataItemId, itemValue, false, ref msg))
                    {
                        return false;
                    }
                }


                // Because the only save happens here at the end, a failure on any item leaves the
                // file on disk as it was.
                doc.Save(fileFullPath);

                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// 更新数据项
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="fileFullPath"></param>
        /// <param name="list"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool BatchUpdateDataItemsAndEditor(Aspose.Words.Document doc, string fileFullPath, DataItemList list, ref string msg)
        {
            try
            {
                Comm.Library.LogHelper.WriteLog("开始更新数据项（前后添加空格）！");
                if (list == null || list.ItemList.Count == 0)
                {
                    msg = string.Format("需要更新的数据项为null或数量为0");
                    return false;
                }

                Dictionary<string, string> dataItemList = new Dictionary<string, string>();

                List<string> emptyBookmarks = new List<string>();

                foreach (var item in list.ItemList)
                {
                    string bkName = string.Format("{0}{1}", _prefixBookmark, item.DataItemId);

                    // This check comes before the "temp" check, so items whose DataItemType is
                    // "评标信息" are skipped even when their DataType is "temp".
                    if (item.DataItemType == "评标信息")
                    {
                        continue;
                    }

                    //如果是排版生成的书签，则直接赋值
                    if (item.DataType == "temp")
                    {
                        Bookmark bk = doc.Range.Bookmarks[item.DataItemId];
                        if (bk != null)
                        {
                            bk.Text = item.DataItemValue;

                            emptyBookmarks.Add(bk.Name);
                        }


                        continue;
                    }



                    // For duplicate ids the first value wins, and later items with the same key
                    // are ignored.
                    if (!dataItemList.ContainsKey(bkName))
                    {
                        dataItemList.Add(bkName, item.DataItemValue);
                    }
                }


                // Saves doc to fileFullPath. A failure returns false before the editable ranges
                // are added.
                if (!ModifyBookMarkText(doc, fileFullPath, dataItemList, false, ref msg))
                {
                    return false;
                }

                //将类型为temp的列表项添加编辑区域
                if (emptyBookmarks != null && emptyBookmarks.Count > 0)
                {
                    // Only the exact names of "temp" bookmarks are passed on, but AddEditableRange
                    // matches by substring, so any other bookmark whose name contains one of them
                    // is wrapped as well. AddEditableRange also saves the document to fileFullPath
                    // again.
                    AddEditableRange(doc, fileFullPath, emptyBookmarks);
                }


                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 新增易修改区域
        /// </summary>
        /// <param name="currentFilePath"></param>
        public static List<string> AddEditableRange(string currentFilePath, List<string> editableDataItemList)
        {
            // Places an editable range around every bookmark whose name contains one of the given
            // names, overwrites the file, and returns the names of bookmarks whose text is empty
            // or whitespace only. A bookmark matched by two entries, such as "gxebd_A12_1" for
            // both "A1" and "A12", receives two ranges. On any failure the list is empty and
            // nothing is saved, which looks the same as a run that found no empty bookmarks.
            try
            {
                List<string> emptyBookmarks = new List<string>();

                var doc = new Aspose.Words.Document(currentFilePath);
                DocumentBuilder dBuilder = new DocumentBuilder(doc);

                string msg = string.Empty;
                foreach (string bkName in editableDataItemList)
                {
                    List<string> bkListByName = GetBookMarkListByName(doc, bkName);

                    foreach (var bk in bkListByName)
                    {
                        msg = string.Empty;
                        Bookmark bookMark = GetBookmarkByName(doc, bk, ref msg);
                        // The builder creates each range marker at its cursor, and the marker is
                        // then moved next to the bookmark's own marker, so where the cursor landed
                        // does not decide the range's bounds.
                        dBuilder.MoveToBookmark(bookMark.Name);

                        //在开始书签开始处插入EditableRangeStart
                        EditableRangeStart editableRangeStart = dBuilder.StartEditableRange();//生成EditableRangeStart
                        bookMark.BookmarkStart.ParentNode.InsertBefore(editableRangeStart, bookMark.BookmarkStart);//将EditableRangeStart插入到书签开始处



                        if(string.IsNullOrEmpty(bookMark.Text.Trim()))
                        {
                            emptyBookmarks.Add(bookMark.Name);
                        }
                        //在结束书签结束处插入EditableRangeEnd
                        EditableRangeEnd editableRangeEnd = dBuilder.EndEditableRange();//生成EditableRangeEnd
                        bookMark.BookmarkEnd.ParentNode.InsertBefore(editableRangeEnd, bookMark.BookmarkEnd);//将EditableRangeEnd插入到书签结束处
                    }
                }

                //插入EditableRangeStart和EditableRangeEnd之后，需要设置EditorGroup属性为Everyone。
                NodeCollection ecNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                // Editable ranges take effect under read-only protection such as ProtectDocument
                // applies; opening every range to Everyone lets any user edit inside those ranges
                // once the file is protected.
                foreach (EditableRangeStart ecNode in ecNodes)
                {
                    ecNode.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone;
                }

                doc.Save(currentFilePath);

                return emptyBookmarks;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return new List<string>();
            }
        }


        /// <summary>
        /// 新增易修改区域
        /// </summary>
        /// <param name="currentFilePath"></param>
        public static List<string> AddEditableRange(Aspose.Words.Document doc, string currentFilePath, List<string> editableDataItemList)
        {
            // Works like the path overload, but on a Document already in memory that is saved to
            // currentFilePath. Empty bookmarks get four spaces of text so the range has something
            // to hold. The end marker is placed after BookmarkEnd rather than before it, so the
            // range encloses the whole bookmark.
            try
            {
                List<string> emptyBookmarks = new List<string>();

                DocumentBuilder dBuilder = new DocumentBuilder(doc);

                string msg = string.Empty;
                foreach (string bkName in editableDataItemList)
                {
                    List<string> bkListByName = GetBookMarkListByName(doc, bkName);

                    foreach (var bk in bkListByName)
                    {
                        msg = string.Empty;
                        Bookmark bookMark = GetBookmarkByName(doc, bk, ref msg);
                        dBuilder.MoveToBookmark(bookMark.Name);

                        //在开始书签开始处插入EditableRangeStart
                        EditableRangeStart editableRangeStart = dBuilder.StartEditableRange();//生成EditableRangeStart
                        bookMark.BookmarkStart.ParentNode.InsertBefore(editableRangeStart, bookMark.BookmarkStart);//将EditableRangeStart插入到书签开始处
                        if (string.IsNullOrEmpty(bookMark.Text.Trim()))
                        {
                            bookMark.Text = "    ";
                            emptyBookmarks.Add(bookMark.Name);
                        }
                        //在结束书签结束处插入EditableRangeEnd
                        EditableRangeEnd editableRangeEnd = dBuilder.EndEditableRange();//生成EditableRangeEnd
                        bookMark.BookmarkEnd.ParentNode.InsertAfter(editableRangeEnd, bookMark.BookmarkEnd);//将EditableRangeEnd插入到书签结束处
                    }
                }

                //插入EditableRangeStart和EditableRangeEnd之后，需要设置EditorGroup属性为Everyone。
                NodeCollection ecNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (EditableRangeStart ecNode in ecNodes)
                {
                    ecNode.EditableRange.EditorGroup = Aspose.Words.EditorType.Everyone;
                }

                doc.Save(currentFilePath);

                return emptyBookmarks;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return new List<string>();
            }
        }


        /// <summary>
        /// The result is the length of editableDataItemList when the document holds at least one
        /// editable range start, and 0 when it holds none or on failure. A list of five names
        /// against a document with one range gives 5.
        /// </summary>
        public static int GetEditableRangeCount(Aspose.Words.Document doc,List<string> editableDataItemList)
        {
            try
            {
                List<string> emptyBookmarks = new List<string>();
               

                DocumentBuilder dBuilder = new DocumentBuilder(doc);


                //检查是否有编辑区域
                NodeCollection nodeList = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                if (nodeList != null && nodeList.Count > 0)
                {
                    return editableDataItemList.Count;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// 取消易修改区域
        /// </summary>
        /// <param name="currentFilePath"></param>
        public static void DeleteEditableRange(string currentFilePath)
        {
            // Only the range start and end markers are removed, and the text they enclosed stays.
            // Errors are logged and otherwise ignored, so the caller cannot tell whether the file
            // changed.
            try
            {
                var doc = new Aspose.Words.Document(currentFilePath);

                NodeCollection ecNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (EditableRangeStart ecNode in ecNodes)
                {
                    ecNode.Remove();
                }

                NodeCollection ecNodesEnd = doc.GetChildNodes(NodeType.EditableRangeEnd, true);
                foreach (EditableRangeEnd ecNode in ecNodesEnd)
                {
                    ecNode.Remove();
                }

                doc.Save(currentFilePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 取消易修改区域
        /// </summary>
        /// <param name="currentFilePath"></param>
        public static void DeleteEditableRange(Aspose.Words.Document doc, string currentFilePath)
        {
            try
            {
                // Removes the markers from the in-memory document and saves it to currentFilePath;
                // errors are only logged.
                NodeCollection ecNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (EditableRangeStart ecNode in ecNodes)
                {
                    ecNode.Remove();
                }

                NodeCollection ecNodesEnd = doc.GetChildNodes(NodeType.EditableRangeEnd, true);
                foreach (EditableRangeEnd ecNode in ecNodesEnd)
                {
                    ecNode.Remove();
                }

                doc.Save(currentFilePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 设置可以编辑区域
        /// </summary>
        /// <param name="currentFilePath"></param>
        public static void DeleteEditableRange2(string currentFilePath)
        {
            var doc = new Aspose.Words.Document(currentFilePath);

            NodeCollection ecNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);

            ((EditableRangeStart)(ecNodes[0])).EditableRange.EditorGroup = EditorType.Administrators;

            ((EditableRangeStart)(ecNodes[1])).EditableRange.SingleUser = _editableRangeSingleUser;

                
        }

        /// <summary>
        /// 设置可编辑区域
        /// </summary>
        /// <param name="currentFilePath"></param>
        public static void DeleteEditableRange3(string currentFilePath)
        {
            // Ranges whose single user equals _editableRangeSingleUser are opened to everyone, and
            // the file is saved. There is no try block, so a load or save failure reaches the
            // caller.
            var doc = new Aspose.Words.Document(currentFilePath);
            NodeCollection ecNodes = doc.GetChildNodes(NodeType.EditableRangeStart, true);

            foreach (EditableRangeStart ecNode in ecNodes)
            {
                if (ecNode.EditableRange.SingleUser == _editableRangeSingleUser)
                {
                    ecNode.EditableRange.EditorGroup = EditorType.Everyone;
                }
            }
            doc.Save(currentFilePath);
        }

        #endregion

        /// <summary>
        /// 保护Word文档,禁止用户编辑
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <returns></returns>
        public static bool ProtectDocument(string fileFullPath)
        {
            try
            {
                // Under read-only protection, text inside editable ranges added by
                // AddEditableRange stays open to their editors. Failures are logged and give
                // false.
                var doc = new Aspose.Words.Document(fileFullPath);
                doc.Protect(Aspose.Words.ProtectionType.ReadOnly, _protectPassword);
                doc.Save(fileFullPath);

                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 取消保护Word文档
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool UnProtectDocument(string fileFullPath, ref string msg)
        {
            try
            {
                // Removes protection using the same password field as ProtectDocument and saves
                // the file; failures are logged and give false.
                var doc = new Aspose.Words.Document(fileFullPath);
                doc.Unprotect(_protectPassword);
                doc.Save(fileFullPath);

                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }


        #region　文件相关（word2Html,html2word,格式之间转换）


        /// <summary>
        /// word文档，保存为其它格式
        /// </summary>
        /// <param name="srcFilePath">源文件地址</param>
        /// <param name="dstFilePath">目标地址</param>
        /// <param name="sf">保存为</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public static bool SaveAs(string srcFilePath, string dstFilePath, Aspose.Words.SaveFormat sf, ref string msg)
        {
            // The output format comes from sf, not from the extension of dstFilePath;
            // EqualSuffixAandSaveFormat can be called beforehand to check that the two agree.
            LoadLicense();

            if (!File.Exists(srcFilePath))
            {
                msg = "文件不存在";
                return false;
            }
            else
            {
                try
                {
                    var doc = new Aspose.Words.Document(srcFilePath);

                    doc.Save(dstFilePath, sf);

                    return true;
                }
                catch
                {
                    msg = "操作失败，文件可能被占用";
                    return false;
                }
            }
        }


        /// <summary>
        /// html文件保存为word文档
        /// </summary>
        /// <param name="dstFilePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool HtmlSaveAsWord(string dstFilePath, ref string msg)
        {
            try
            {

                // Loads dstFilePath and gathers every table in document order, nested tables
                // included. Each table after the first is moved to follow the previous one, every
                // table gets 1-point grey single borders on all outer and inner lines, and the
                // file is written back in the format chosen from its extension.
                var doc = new Aspose.Words.Document(dstFilePath);

                //获取表格
                var nc = doc.GetChildNodes(NodeType.Table, true);

                Node nod = nc[0];

                for (int i = 0; i < nc.Count; i++)
                {
                    var table = (Table)nc[i];

                    // Moving each later table right after the one before it stacks the tables.
                    // Tables T1, T2 and T3 separated by text end up as T1, T2, T3 together where
                    // T1 was, with the text that stood between them now following T3.
                    if (i != 0)
                    {
                        nod.ParentNode.InsertAfter(table, nod);
                        nod = table;
                    }

                    #region　表格样式设置
                    //设置表格边框
                    table.SetBorder(BorderType.Horizontal, LineStyle.Single, 1, Color.Gray, true);
                    table.SetBorder(BorderType.Vertical, LineStyle.Single, 1, Color.Gray, true);
                    table.SetBorder(BorderType.Left, LineStyle.Single, 1, Color.Gray, true);
                    table.SetBorder(BorderType.Right, LineStyle.Single, 1, Color.Gray, true);
                    table.SetBorder(BorderType.Bottom, LineStyle.Single, 1, Color.Gray, true);
                    table.SetBorder(BorderType.Top, LineStyle.Single, 1, Color.Gray, true);

                    #endregion
                    
                }




                //保存文件

                doc.Save(dstFilePath);

                return true;
            }
            catch (Exception ex)
            {
                msg = "操作失败，文件可能被占用";
                return false;
            }
        }


        /// <summary>
        /// 判断文件路径的后缀类型与保存格式一致
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="sf"></param>
        /// <returns></returns>
        public static bool EqualSuffixAandSaveFormat(string filePath, Aspose.Words.SaveFormat sf)
        {
            LoadLicense();
            // Compares the text after the last dot, ignoring case, with the SaveFormat name.
            // "a.docx" with SaveFormat.Docx gives true, "a.htm" with SaveFormat.Html gives false,
            // and a path without a dot is compared as a whole.
            string[] a = filePath.Split('.');

            string suffix = a[a.Length - 1];
            if (sf.ToString().ToLower() == suffix.ToLower())
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion
        /// <summary>
        /// 删除指定文件中的所有图片，保留图片的位置
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool DeleteAllPicture(string filePath, ref string msg)
        {
            LoadLicense(); 

            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            else
            {
                try
                {
                    var doc = new Aspose.Words.Document(filePath);

                    // Every Shape that holds an image is removed from the document, while shapes
                    // without one, such as text boxes, remain; the file is then overwritten.
                    NodeCollection pictures = doc.GetChildNodes(NodeType.Shape, true);
                    foreach (var item in pictures)
                    {
                        Aspose.Words.Drawing.Shape shape = ((Aspose.Words.Drawing.Shape)(item));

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
        }
        
        /// <summary>
        /// 替换文件中所有匹配到的字符
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="oldstr">需要替换的字符</param>
        /// <param name="newstr">替换成的字符</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        public static bool ReplaceAllText(string filePath, string oldstr, string newstr, ref string msg)
        {
            LoadLicense();

            if (!File.Exists(filePath))
            {
                msg = "指定文件不存在";
                return false;
            }
            else
            {
                try
                {
                    // oldstr is compiled as a regular expression, so "1.5" also matches "105". An
                    // invalid pattern such as "(" throws inside the try and is reported with the
                    // generic busy-file message.
                    var doc = new Aspose.Words.Document(filePath);

                    //替换文本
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
        }

        #region　清除批注相关
        /// <summary>
        /// 清除word文档批注
        /// </summary>
        /// <param name="wordFilePath"></param>
        public static void DeletWordFileComment(string wordFilePath)
        {
            try
            {

                var doc = new Aspose.Words.Document(wordFilePath);

                // Besides comments, all editable range start and end markers are removed, so a
                // document cleaned here keeps no region editable once ProtectDocument is applied.
                // Errors are only logged.
                NodeCollection Comments = doc.GetChildNodes(NodeType.Comment, true);

                foreach (Aspose.Words.Comment comment in Comments)
                {
                    comment.Remove();
                }

                NodeCollection editsNs = doc.GetChildNodes(NodeType.EditableRangeStart, true);
                foreach (Aspose.Words.EditableRangeStart item in editsNs)
                {
                    item.Remove();
                }


                NodeCollection editsEnds = doc.GetChildNodes(NodeType.EditableRangeEnd, true);
                foreach (Aspose.Words.EditableRangeEnd item in editsEnds)
                {
                    item.Remove();
                }

                doc.Save(wordFilePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 清除word文档中所有的书签
        /// </summary>
        /// <param name="wordFilePath"></param>
        public static void DeletAllBookMarks(string wordFilePath)
        {
            try
            {

                var doc = new Aspose.Words.Document(wordFilePath);

                // Clears bookmarks the same way as DeleteAllBookmarks, keeping the bookmarked
                // text, but failures are only logged and no result is returned.
                doc.Range.Bookmarks.Clear();

                doc.Save(wordFilePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// word 轉換 pdf
        /// </summary>
        /// <param name="wpsFilename"></param>
        /// <param name="message"></param>
        /// <param name="pdfFilename"></param>
        /// <returns></returns>
        public static bool ToPdf(string wpsFilename, out string message, string pdfFilename = null)
        {
            if (wpsFilename == null)
            {
                message = "没有找到要转换的文件";
                Comm.Library.LogHelper.WriteLog("没有找到要转换的文件");
                return false;
            }
            // Without pdfFilename the PDF goes beside the input with its extension changed, so
            // "bid.docx" becomes "bid.pdf". Default PdfSaveOptions are used, and a file already at
            // that path is overwritten.
            if (pdfFilename == null)
            {
                pdfFilename = Path.ChangeExtension(wpsFilename, "pdf");
            }

            try
            {
                LoadLicense();

                var doc = new Aspose.Words.Document(wpsFilename);
               
                                doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;
                                Aspose.Words.Saving.PdfSaveOptions saveOption =
                                    new Aspose.Words.Saving.PdfSaveOptions();

                                doc.Save(pdfFilename, saveOption);
                 
                message = "";
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }


        /// <summary>
        /// 文件转为其它格式
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="dstFilePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool SaveAs(string srcFilePath, string dstFilePath, ref string msg)
        {
            try
            {
                // The destination is deleted before the source is checked, so a call whose source
                // does not exist still removes an existing destination file. The output format
                // follows the extension of dstFilePath, and the font folder is set here directly
                // because LoadLicense is not called.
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
            else
            {
                try
                {
                    var doc = new Aspose.Words.Document(srcFilePath);
                    var sfontFolders = string.Format(@"{0}\fonts\", Environment.GetEnvironmentVariable("WINDIR"));
                    Aspose.Words.Fonts.FontSettings.DefaultInstance.SetFontsFolder(sfontFolders, true);
                    doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;
                    doc.Save(dstFilePath);

                    return true;
                }
                catch
                {
                    msg = "操作失败，文件可能被占用";
                    return false;
                }
            }
        }



        public static void UpdatePageNo(string wordFilePath)
        {
            try
            {
                // The first section is set to start continuously with page numbering from 1, and
                // then fields are updated so the table of contents and page numbers are rebuilt.
                // Font changes come after the update because rebuilding the table of contents
                // replaces formatting set before it.
                var doc = new Aspose.Words.Document(wordFilePath);

                DocumentBuilder builder = new DocumentBuilder(doc);

                doc.FirstSection.PageSetup.SectionStart = SectionStart.Continuous;

                doc.FirstSection.PageSetup.PageStartingNumber = 1;

                doc.UpdateFields();

                ////调整目录格式
                NodeCollection ncF = doc.GetChildNodes(NodeType.FieldStart, true);
                foreach (Aspose.Words.Fields.FieldStart fs in ncF)
                {
                    // Table of contents entries are hyperlink fields whose target begins with
                    // "_Toc". Every run in the paragraph holding such a field, its page number
                    // included, is set to black, non-bold, non-underlined "宋体".
                    if (fs.FieldType == Aspose.Words.Fields.FieldType.FieldHyperlink)
                    {
                        Aspose.Words.Fields.FieldHyperlink fieldHyperlink = (Aspose.Words.Fields.FieldHyperlink)fs.GetField();

                        if (fieldHyperlink.SubAddress != null && fieldHyperlink.SubAddress.StartsWith("_Toc"))
                        {
                            Paragraph pr = (Paragraph)fs.GetAncestor(NodeType.Paragraph);
                            if (pr != null)
                            {
                                foreach (Aspose.Words.Run run in pr.Runs)
                                {
                                    run.Font.Color = System.Drawing.Color.Black;
                                    run.Font.Bold = false;
                                    run.Font.Underline = Aspose.Words.Underline.None;
                                    run.Font.Name = "宋体";
                                }
                            }
                        }
                    }
                }

                doc.Save(wordFilePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 设置word文档样式
        /// </summary>
        /// <param name="wordFilePath"></param>
        public static void UpdateWordFileStyle(string wordFilePath)
        {
            try
            {

                // Deletes all comments, then, for each bookmark whose name has an underscore after
                // its first character, turns the text black in every paragraph from the bookmark's
                // start paragraph through its end paragraph, and saves. An exception for any one
                // bookmark ends the whole method before the save, so the file is left unchanged.
                var doc = new Aspose.Words.Document(wordFilePath);
                var builder = new DocumentBuilder(doc);

                var sfontFolders = string.Format(@"{0}\fonts\", Environment.GetEnvironmentVariable("WINDIR"));
                Aspose.Words.Fonts.FontSettings.DefaultInstance.SetFontsFolder(sfontFolders, true);


                NodeCollection comments = doc.GetChildNodes(NodeType.Comment, true);
                foreach (Comment comment in comments)
                {
                    comment.Remove();
                }



                List<string> bkList = GetAllBookMarkListByName(doc);

                foreach (var bkName in bkList)
                {
                    int index = bkName.LastIndexOf("_");

                    if (index <= 0)
                    {
                        continue;
                    }
                     

                    Bookmark bk = doc.Range.Bookmarks[bkName];

                    builder.Font.Color = System.Drawing.Color.Black;

                    builder.MoveToBookmark(bk.Name, true, false);

                    var star = bk.BookmarkStart.ParentNode;
                    var end = bk.BookmarkEnd.ParentNode;

                    for (Node node = star; node != null && node != end; node = node.NextSibling)
                    {
                        CompositeNode temnode = node as CompositeNode;

                        if (temnode != null)
                        {
                            foreach (Run run in temnode.GetChildNodes(NodeType.Run, true))
                            {

                                run.Font.Color = System.Drawing.Color.Black;
                            }
                        }
                    }
                    if (end != null)
                    {
                        CompositeNode tem2node = end;

                        foreach (Run run in tem2node.GetChildNodes(NodeType.Run, true))
                        {
                            run.Font.Color = System.Drawing.Color.Black;
                        }
                    }


                    // This second pass colours the same range again but requires start and end to
                    // be paragraphs in one container. A bookmark spanning two containers makes it
                    // throw, which ends the method without saving.
                    AppendBookmarkedText(bk);
                }
                
                doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;
                doc.Save(wordFilePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 将书签内文本颜色设置为黑色
        /// </summary>
        /// <param name="srcBookmark">源书签</param>
        static void AppendBookmarkedText(Bookmark srcBookmark)
        {
            // This overload only recolours and copies nothing, unlike the copying overload of the
            // same name above: every run in each paragraph from the start paragraph through the
            // end paragraph is set to black. Both markers must sit directly in paragraphs of the
            // same container, or an InvalidCastException or InvalidOperationException is thrown.
            Paragraph startPara, endPara;

            //get a book mark's start and end paragraphs  
            startPara = (Paragraph)srcBookmark.BookmarkStart.ParentNode;
            endPara = (Paragraph)srcBookmark.BookmarkEnd.ParentNode;

            if (startPara == null || endPara == null)
                throw new InvalidOperationException("开始或结束段落不存在");

            if (startPara.ParentNode != endPara.ParentNode) throw new InvalidOperationException("开始和结束段落在不同的section");

            CompositeNode curNode = endPara;

            for (Node node = startPara; node != curNode; node = node.NextSibling)
            {
                CompositeNode temnode = (CompositeNode)node;

                if (temnode != null)
                {
                    foreach (Run run in temnode.GetChildNodes(NodeType.Run, true))
                    {
                        run.Font.Color = System.Drawing.Color.Black;
                    }
                }
            }


            if (curNode != null)
            {
                CompositeNode tedCurNode = (CompositeNode)curNode;
                if (tedCurNode != null)
                {
                    foreach (Run run in tedCurNode.GetChildNodes(NodeType.Run, true))
                    {
                        run.Font.Color = System.Drawing.Color.Black;
                    }
                }
            }
            
        }


        /// <summary>
        /// 设置页码从1开始
        /// </summary>
        /// <param name="doc"></param>
        public static void UpdatePageNo(Document doc)
        {
            // In-memory counterpart of UpdatePageNo(path): it sets the first section's start type
            // and starting page number but neither updates fields nor saves, so the caller must
            // save.
            DocumentBuilder builder = new DocumentBuilder(doc);

            doc.FirstSection.PageSetup.SectionStart = SectionStart.Continuous;

            doc.FirstSection.PageSetup.PageStartingNumber = 1;
            
        }

        /// <summary>
        /// 清除页码
        /// </summary>
        /// <param name="wordFilePath"></param>
        public static void DeletePageNo(string wordFilePath)
        {
            // A new builder's cursor is at the start of the document, so ClearFormatting resets
            // the first section's page setup (paper size, margins and orientation) to defaults.
            // The file is then overwritten, and there is no try block.
            var doc = new Aspose.Words.Document(wordFilePath);

            DocumentBuilder builder = new DocumentBuilder(doc);

            builder.PageSetup.ClearFormatting();
            doc.Save(wordFilePath);
        }

        #region　清除页眉和脚注
        /// <summary>
        /// 清除word文档中存在的页眉和脚注
        /// </summary>
        /// <param name="filePath"></param>
        public static void ClearHeadersFooters(string filePath)
        {

            try
            {

                LoadLicense();

                if (!File.Exists(filePath)) return;
                var doc = new Aspose.Words.Document(filePath);
                // Only the first section's headers and footers are cleared, and later sections
                // keep theirs. An absent file returns quietly, and errors are only logged.
                Section sec = doc.Sections[0];

                //清除页眉页脚信息
                sec.ClearHeadersFooters();

                doc.Save(filePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }




        #endregion

        /// <summary>
        /// 获取书签处的页码
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static int GetBookmarkPageIndex(string filePath, string bookMark, ref string msg)
        {
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return 0;
            }
            else if (bookMark == null || bookMark.Trim() == "")
            {
                msg = "指定书签名不能为空";
                return 0;
            }
            else
            {
                try
                {
                    // LayoutCollector gives 1-based page numbers, so 0 is never a real page and
                    // marks every failure. Failures include an absent file, a blank name, or a
                    // bookmark that is not found, which raises a null reference caught below.
                    var doc = new Aspose.Words.Document(filePath);
                    

                    Bookmark bk = doc.Range.Bookmarks[bookMark];

                    // Calculate the page number on that the bookmark start is located
                    int bookmarkStartPage = new LayoutCollector(doc).GetStartPageIndex(bk.BookmarkStart);

                    return bookmarkStartPage;
                }
                catch
                {
                    msg = "操作失败";
                    return 0;
                }

            }
        }

    }
}
