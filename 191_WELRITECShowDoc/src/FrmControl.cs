/*
 * Wraps Aspose.Words to read, edit and convert Word documents given by path, mostly around
 * bookmarks: reading document variables and bookmark text, clearing or replacing what lies between
 * a bookmark's start and end, inserting one document into another at a bookmark, highlighting,
 * page lookup, comment removal and PDF export. The editing methods each open a fresh Document from
 * the path, change it in memory and save it back over the same path, so callers see results only
 * through the file. Only CreateDocument keeps a shared instance, in _document. Bookmark insertion
 * runs InsertDocumentAtBookmark, then insertDocumentAfterBookMark, then RemoveBookmarkContent and
 * insertDocumentAfterNode, with small private helpers walking the node tree in pre-order. Many
 * methods report failure through a ref msg string or a null, false or 0 return instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Aspose.Words;
using Comm.Library;

namespace WELRITEC.ShowDoc
{
    /// <summary>
    /// Wps控制类
    /// </summary>
    public static class FrmControl
    {
        /// <summary>
        /// 加载许可证书
        /// </summary>
        static FrmControl()
        {
            // The static constructor runs once, before the first use of any FrmControl member, so
            // the license and the font folder are in place before any Document here is opened. If
            // LoadLicense throws, the runtime wraps the error in a TypeInitializationException,
            // and every later use of the class fails the same way.
            LoadLicense();
        }
        /// <summary>
        /// Cache used only by CreateDocument. No other method here reads or writes it; each of them
        /// opens its own Document from disk.
        /// </summary>
        public static Aspose.Words.Document _document;
        /// <summary>
        /// Returns the cached document when the requested path matches the one it was loaded from,
        /// and otherwise loads and caches a new one. If the file does not exist it returns null and
        /// leaves the cache as it was. Example: loading "A.doc" and then asking for "a.DOC" returns
        /// the same instance without reading the disk again, so changes saved to the file in
        /// between are not seen.
        /// </summary>
        public static Aspose.Words.Document CreateDocument(string fileName)
        {
            if (File.Exists(fileName))
            {
                if (_document == null)
                {
                    // Open the document.
                    _document = new Aspose.Words.Document(fileName);
                }
                else
                {
                    // OriginalFileName is the path the cached document was loaded from, compared
                    // here without regard to case. A different path replaces the cached reference
                    // with a newly loaded document.
                    if (_document.OriginalFileName.Equals(fileName, StringComparison.OrdinalIgnoreCase))
                    {
                        return _document;
                    }
                    // Open the document.
                    _document = new Aspose.Words.Document(fileName);
                }
                return _document;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 取当前文件中的数据项
        /// </summary>
        public static string GetDataItemSchema(string fileName)
        {
            var strSql = new System.Text.StringBuilder();
            string msg = string.Empty;
            // The msg result is dropped, so a missing file, a load failure and an absent
            // "DataItemList" variable all come back as the same empty string.
            string dataItemSchema = GetVariablesContent(fileName, "DataItemList", ref msg);
            strSql.Append(dataItemSchema);
            return strSql.ToString();
        }

        /// <summary>
        /// 取当前文件中的书签
        /// </summary>
        public static string GetBookmarkSchema(string fileName)
        {
            var strSql = new System.Text.StringBuilder();
            string msg = string.Empty;
            // Same pattern as GetDataItemSchema, applied to the "BookmarkList" variable. Errors
            // are not told apart from an absent variable.
            string bookmark = GetVariablesContent(fileName, "BookmarkList", ref msg);
            strSql.Append(bookmark);
            return strSql.ToString();
        }

        /// <summary>
        /// 将 word文件中的 Variables 变量内容取出来,变量名比如 “DataItemList”
        /// </summary>
        /// <param name="filePath">word文件的完整路径</param>
        /// <param name="variableName">变量名比如 “DataItemList”</param>
        /// <param name="msg">返回取变量的文件信息</param>
        /// <returns>返回变量内容</returns>
        public static string GetVariablesContent(string filePath, string variableName, ref string msg)
        {
            // Three outcomes return an empty string: file missing (msg set), variable absent (msg
            // untouched) and load failure (msg set). Callers must check msg to tell them apart.
            // Each call parses the whole file again and does not use the _document cache.
            if (File.Exists(filePath))
            {
                try
                {
                    Document doc = new Document(filePath);
                    if (doc.Variables.Contains(variableName))
                    {
                        return doc.Variables[variableName];
                    }
                    return string.Empty;
                }
                catch
                {
                    // Any exception from loading or reading ends up here, not only a locked file.
                    // A corrupt or unsupported file gets the same message.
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
        /// 加载Aspose.Words控件许可证书 Aspose.Words.Lic
        /// </summary>
        private static void LoadLicense()
        {
            Aspose.Words.License license = new Aspose.Words.License();
            license.SetLicense("Aspose.Words.lic");

            // 加载自定义字库
            string winDir = string.Format("{0}\\fonts\\", Environment.GetEnvironmentVariable("WINDIR"));
            // The second argument makes the scan recursive, so subfolders of the Windows font
            // folder are included. Example: WINDIR=C:\Windows gives "C:\Windows\fonts\".
            // DefaultInstance is process-wide, so this affects every Document that uses the
            // default font settings, including those assigned explicitly in GetAllBookMarks and
            // ToPdf.
            Aspose.Words.Fonts.FontSettings.DefaultInstance.SetFontsFolder(winDir, true);
        }

        /// <summary>
        /// 获取所有书签
        /// </summary>
        public static List<Bookmark> GetAllBookMarks(string filePath, ref string msg)
        {
            try
            {
                // A missing file yields an empty list, while an exception yields null with msg set
                // and logged. Callers therefore cannot treat null as "no bookmarks". The returned
                // Bookmark objects belong to a document loaded only here, so changes made through
                // them are never saved.
                List<Bookmark> bookMarkList = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);
                    doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;
                    foreach (Bookmark bookMark in doc.Range.Bookmarks)
                    {
                        bookMarkList.Add(bookMark);
                    }
                }
                return bookMarkList;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                LogHelper.WriteLog(msg);
                return null;
            }
        }

        /// <summary>
        /// 获取指定名字的单个书签
        /// </summary>
        /// <param name="filePath">文件名</param>
        /// <param name="bkName">指定名字书签</param>
        public static Bookmark GetBookmarkByName(string filePath, string bkName, ref string msg)
        {
            try
            {
                // The name match uses ==, which is exact and case-sensitive, unlike the full-name
                // mode of GetBookMarkContentByName. The first match in document order wins. Null
                // means a missing file, no match or an error, and msg is set only in the error
                // case.
                if (File.Exists(filePath))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);
                    foreach (Bookmark bookMark in doc.Range.Bookmarks)
                    {
                        if (bookMark.Name == bkName)
                        {
                            return bookMark;
                        }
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
        /// 根据书签名字获取书签集合
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMarkName">书签名</param>
        public static List<string> GetBookMarkListByName(string filePath, string bookMarkName)
        {
            // Case-sensitive substring match. Example: "BK_1" matches both "BK_1" and "BK_10". An
            // empty bookMarkName matches every bookmark. Null is returned for a missing file or an
            // exception; an empty list means the file loaded but nothing matched.
            try
            {
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    List<string> list = new List<string>();
                    foreach (Bookmark bookMark in doc.Range.Bookmarks)
                    {
                        if (bookMark.Name.Contains(bookMarkName))
                        {
                            list.Add(bookMark.Name);
                        }
                    }
                    return list;
                }
                return null;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取书签内容(根据书签名字)
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="isFullName">是否全称书签</param>
        public static string GetBookMarkContentByName(string filePath, string bookMarkName, bool isFullName)
        {
            // isFullName=true compares whole names and ignores case; false does a case-sensitive
            // substring match. Either way, the text of the first bookmark in document order is
            // returned. The return value has three states: "" for a missing file or no match, null
            // after an exception (logged), and otherwise the bookmark text.
            try
            {
                if (File.Exists(filePath))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(filePath);
                    foreach (Bookmark bookMark in doc.Range.Bookmarks)
                    {
                        if (isFullName)
                        {
                            if (bookMark.Name.Equals(bookMarkName, StringComparison.OrdinalIgnoreCase))
                            {
                                return bookMark.Text;
                            }
                        }
                        else
                        {
                            if (bookMark.Name.Contains(bookMarkName))
                            {
                                return bookMark.Text;
                            }
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 把WPS文件转换为PDF文件
        /// </summary>
        /// <param name="wpsFilename">WPS文件全路径</param>
        /// <param name="message">消息</param>
        /// <param name="pdfFilename">PDF文件全路径</param>
        public static bool ToPdf(string wpsFilename, out string message, string pdfFilename = null)
        {
            // Only null is rejected here. An empty or nonexistent path reaches the Document
            // constructor, throws, and is reported through the catch. message is assigned on every
            // path, as an out parameter requires.
            if (wpsFilename == null)
            {
                message = "没有找到要转换的文件";
                LogHelper.WriteLog("没有找到要转换的文件");
                return false;
            }
            if (pdfFilename == null)
            {
                // ChangeExtension replaces only the last extension. Example: "D:\a\report.wps"
                // becomes "D:\a\report.pdf", written next to the source and overwriting any
                // existing file of that name.
                pdfFilename = Path.ChangeExtension(wpsFilename, "pdf");
            }
            try
            {
                Document doc = new Document(wpsFilename);
                doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;
                Aspose.Words.Saving.PdfSaveOptions pdfOption = new Aspose.Words.Saving.PdfSaveOptions();
                // Fine renders DrawingML effects such as shadows and glows in detail rather than
                // simplifying them.
                pdfOption.DmlEffectsRenderingMode = Aspose.Words.Saving.DmlEffectsRenderingMode.Fine;
                // Writes a tagged PDF with logical structure. UseBookFoldPrintingSettings makes
                // the output follow the document's book-fold page setup when it has one.
                pdfOption.ExportDocumentStructure = true;
                pdfOption.UseBookFoldPrintingSettings = true;
                pdfOption.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                // UseCoreFonts maps Arial, Times New Roman and Courier New to the standard PDF
                // core fonts instead of embedding them, which makes the file smaller.
                pdfOption.UseCoreFonts = true;
                pdfOption.UseHighQualityRendering = true;
                // UpdateFields recalculates fields such as page numbers before rendering, and
                // UpdateSdtContent refreshes content-control text. Without them, the PDF shows the
                // values last stored in the file.
                pdfOption.UpdateFields = true;
                pdfOption.UpdateSdtContent = true;
                pdfOption.PreserveFormFields = true;
                // European produces plain 0-9 digits regardless of the document's language
                // settings.
                pdfOption.NumeralFormat = Aspose.Words.Saving.NumeralFormat.European;
                pdfOption.MetafileRenderingOptions.EmulateRasterOperations = false;
                // Metafiles are drawn as vectors where possible, and records that cannot be
                // converted fall back to a raster image. EmulateRasterOperations=false skips
                // emulating raster operations in that process.
                pdfOption.MetafileRenderingOptions.RenderingMode = Aspose.Words.Saving.MetafileRenderingMode.VectorWithFallback;
                doc.Save(pdfFilename, pdfOption);
                message = "";
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 合并Wps文件
        /// </summary>
        /// <param name="sourceFileFullPath">源文件</param>
        /// <param name="targetFileFullPath">目标文件</param>
        public static bool InsertWordFile(string sourceFileFullPath, string targetFileFullPath, string bookMark, ref string msg)
        {
            try
            {
                // The steps run in a fixed order. The target is checked, then the source, then
                // DeleteTableInBookmark edits and saves the target file on disk. mDoc is loaded
                // only after that save so it includes the deletion; loading earlier and saving
                // later would overwrite it. The DeleteTableInBookmark result is only logged, so a
                // failure there (for example a blank bookmark name) does not stop the insertion.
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
                if (DeleteTableInBookmark(targetFileFullPath, bookMark, ref msg))
                {
                    Comm.Library.LogHelper.WriteLog("删除表格完成");
                }
                Document mDoc = new Document(targetFileFullPath);
                Aspose.Words.Document subDoc = new Document(sourceFileFullPath);

                //插入书签文件
                DocumentBuilder builder = new DocumentBuilder(mDoc);
                if (bookMark != null && bookMark.Trim().Length > 0)
                {
                    // 获取要插入到的书签位置
                    Aspose.Words.Bookmark mark = mDoc.Range.Bookmarks[bookMark];
                    if (mark != null)
                    {
                        // Clears the bookmark's content while keeping its start and end nodes, so
                        // MoveToBookmark can still find it.
                        mark.Text = "";
                        //移动到书签位置
                        builder.MoveToBookmark(bookMark);
                        // The paragraph break splits the paragraph at the cursor. The part before
                        // the cursor becomes the builder's previous sibling, and every imported
                        // block is inserted after it, between the two halves.
                        builder.Writeln("");
                        Node refNode = builder.CurrentParagraph.PreviousSibling;

                        if (refNode.NodeType != NodeType.Paragraph && refNode.NodeType != NodeType.Table)
                        {
                            msg = "The destination node should be either a paragraph or table.";
                        }
                        CompositeNode destParent = refNode.ParentNode;
                        // Remove empty paragraph at the end of the source document.
                        while (subDoc.LastSection.Body.LastParagraph != null && !subDoc.LastSection.Body.LastParagraph.HasChildNodes)
                        {
                            subDoc.LastSection.Body.LastParagraph.Remove();
                        }
                        //loop through all sections in the source document
                        NodeImporter importer = new NodeImporter(subDoc, mDoc, ImportFormatMode.KeepSourceFormatting);
                        int sectionIndex = subDoc.Sections.Count;
                        // The section and node counts are read before inserting, and importing
                        // does not change subDoc, so the indexes stay valid. refNode moves to each
                        // new node to keep the source order. Example: source blocks P1, P2, P3
                        // inserted after R give R, P1, P2, P3 rather than R, P3, P2, P1.
                        for (int i = 0; i < sectionIndex; i++)
                        {
                            Section srcSection = subDoc.Sections[i];
                            // For each section try to import it, start by worsk out what the index it has
                            int nodeIndex = srcSection.Body.ChildNodes.Count;
                            // Loop through all block level nodes (paragraphs and tables) in the body of the section
                            for (int j = 0; j < nodeIndex; j++)
                            {
                                Node srcNode = srcSection.Body.ChildNodes[j];
                                // But from node to the collection of nodes to be inserted
                                Node newNode = importer.ImportNode(srcNode, true);
                                destParent.InsertAfter(newNode, refNode);
                                refNode = newNode;
                            }
                        }
                    }
                }
                else
                {
                    // Without a bookmark name, each source section is appended whole, so it keeps
                    // its own page setup and starts a new section at the end of the target.
                    foreach (Aspose.Words.Section section in subDoc.Sections)
                    {
                        Node importNode = mDoc.ImportNode(section, true, ImportFormatMode.UseDestinationStyles);
                        mDoc.AppendChild(importNode);
                    }
                }
                mDoc.Save(targetFileFullPath);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is not logged. The target file may already have been changed and
                // saved by DeleteTableInBookmark even though false is returned.
                msg = ex.Message;
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 在书签位置后插入文档(制作精频简报专用、显示综合告警使用)
        /// </summary>
        /// <param name="sourceFileFullPath">源文件</param>
        /// <param name="targetFileFullPath">目标文件</param>
        /// <param name="bkName">书签名称</param>
        public static bool InsertDocumentAtBookmark(string sourceFileFullPath, string targetFileFullPath, string bkName, ref string msg)
        {
            // No try surrounds loading or saving, so a missing or locked file throws to the
            // caller. Reaching the end always returns true, and msg is never assigned. The source
            // is wrapped in a temporary bookmark, inserted after bkName, and the temporary
            // bookmark is then given the name bkName. A later call with the same name therefore
            // finds the earlier inserted content inside the bookmark that RemoveBookmarkContent
            // clears.
            Aspose.Words.Document mainDoc = new Document(targetFileFullPath);
            Aspose.Words.Document srcDoc = new Document(sourceFileFullPath);
            //Insert in the end, because next insert at bookmark overrides the bookmark with inserted document in it
            string tempBK = "tempBK_01";
            DocumentBuilder builder1 = new DocumentBuilder(srcDoc);
            builder1.MoveToDocumentStart();
            // The start goes at the very beginning of the source. The end is placed only after the
            // trailing empty paragraphs are removed, so it lands in the last paragraph that has
            // content.
            builder1.StartBookmark(tempBK);
            // Remove empty paragraph at the end of the source document.
            while (srcDoc.LastSection.Body.LastParagraph != null && !srcDoc.LastSection.Body.LastParagraph.HasChildNodes)
            {
                srcDoc.LastSection.Body.LastParagraph.Remove();
            }
            builder1.MoveToDocumentEnd();
            builder1.EndBookmark(tempBK);
            // Returns the same mainDoc instance once mainDoc is not null. It has already had the
            // bookmark's old content cleared and the source blocks inserted.
            mainDoc = insertDocumentAfterBookMark(mainDoc, srcDoc, bkName);

            DocumentBuilder builder = new DocumentBuilder(mainDoc);
            builder.MoveToBookmark(bkName);

            // Removes the paragraph the builder stands in after moving to bkName, together with
            // the original bookmark nodes it holds. This takes the original bookmark out of the
            // document before its name is reused.
            builder.CurrentParagraph.Remove();
            Aspose.Words.Bookmark mark = mainDoc.Range.Bookmarks[tempBK];
            // From here on the caller's bookmark name spans exactly the inserted content.
            mark.Name = bkName;

            builder.MoveToBookmark(bkName, false, false);
            // Deletes empty paragraphs following the bookmark end until a non-empty one is found
            // or none is left. GetText of an empty paragraph is just "\r". Example: inserted
            // content, two blank paragraphs, then "Text": both blanks are removed and the loop
            // stops at "Text". Exceptions here are logged and the method carries on to the next
            // step.
            Paragraph nextParaStruct = findParagraphNextAfterBookmark(mark.BookmarkEnd, mainDoc);
            try
            {
                string nextNodeText;
                while (true)
                {
                    if (nextParaStruct != null)
                    {
                        nextNodeText = nextParaStruct.GetText();
                        if (nextNodeText.Equals("\r") || String.IsNullOrEmpty(nextNodeText))
                        {
                            nextParaStruct.Remove();
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                    nextParaStruct = findParagraphNextAfterBookmark(mark.BookmarkEnd, mainDoc);
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message);
            }
            // Walks the block-level siblings from the paragraph holding the bookmark start toward
            // the one holding its end, removing any that have no child nodes. It stops when both
            // share the same next sibling, which means it has reached the end's paragraph. The
            // start's own paragraph always keeps the BookmarkStart, so it is never removed.
            // Example: P1(start), empty P2, P3(end) removes only P2.
            CompositeNode bookmarkStartParent = mark.BookmarkStart.ParentNode;
            CompositeNode bookmarkEndParent = mark.BookmarkEnd.ParentNode;
            while (true)
            {
                if (bookmarkStartParent != null && bookmarkEndParent.NextSibling != bookmarkStartParent.NextSibling)
                {
                    CompositeNode nextParent = (CompositeNode)bookmarkStartParent.NextSibling;
                    if (!bookmarkStartParent.HasChildNodes)
                    {
                        bookmarkStartParent.Remove();
                    }
                    bookmarkStartParent = nextParent;
                }
                else
                {
                    break;
                }
            }
            mainDoc.Save(targetFileFullPath);
            return true;
        }

        /// <summary>
        /// 将书签起点移到下一节点开头
        /// </summary>
        /// <param name="mainDoc">文件</param>
        /// <param name="bookMark">书签名</param>
        private static bool DeleteEmptyInBookmark(Aspose.Words.Document mainDoc, string bookMark, ref string msg)
        {
            // Moves the bookmark start to the beginning of the next block after its current
            // paragraph and does not save. A missing bookmark returns false without a message. If
            // the paragraph has no next sibling, the resulting exception is reported as failure.
            if (bookMark == null || bookMark.Trim() == "")
            {
                msg = "指定书签名不能为空";
                return false;
            }
            try
            {
                Aspose.Words.Bookmark bkmk = mainDoc.Range.Bookmarks[bookMark];
                if (bkmk == null)
                {
                    return false;
                }
                CompositeNode parent = bkmk.BookmarkStart.ParentNode;
                parent = (CompositeNode)parent.NextSibling;
                parent.InsertBefore(bkmk.BookmarkStart, parent.FirstChild);
                return true;
            }
            catch
            {
                msg = "操作失败";
                return false;
            }
        }

        /// <summary>
        /// 删除指定书签(取名:BK_BEFORE_PART_DY 的百叶窗,和取名:BK_BEHIND_PART-DY 的百叶窗书签之间内容)
        /// </summary>
        /// <param name="doc">文件</param>
        /// <param name="bookMark">书签名</param>
        public static bool DeleteContentInBookmark(Aspose.Words.Document doc, string bookMark, string tempBK, ref string msg)
        {
            // Removes every sibling from the start's block through the end's block, both included,
            // and does not save; the caller must save doc. Example: P1(start), P2, P3(end), P4
            // leaves only P4. tempBK must exist, otherwise the lookup on it throws and false is
            // returned. A missing bookmark fails the same way.
            if (bookMark == null || bookMark.Trim() == "")
            {
                msg = "指定书签名不能为空";
                return false;
            }
            try
            {
                Aspose.Words.Bookmark bkmk = doc.Range.Bookmarks[bookMark];

                CompositeNode bookmarkStartParent = bkmk.BookmarkStart.ParentNode;
                CompositeNode bookmarkEndParent = bkmk.BookmarkEnd.ParentNode;
                Aspose.Words.Bookmark dyEnd = doc.Range.Bookmarks[tempBK];
                CompositeNode dyStartParent = dyEnd.BookmarkStart.ParentNode;
                CompositeNode dyEndParent = dyEnd.BookmarkEnd.ParentNode;
                DocumentBuilder builder = new DocumentBuilder(doc);
                builder.MoveToBookmark(bookMark);

                while (true)
                {
                    if (bookmarkStartParent == null)
                    {
                        break;
                    }
                    // Equal next siblings means the walk has reached the end's block, which is
                    // removed before stopping. If the walk runs past the last sibling without
                    // meeting it, the null check ends the loop.
                    if (bookmarkEndParent.NextSibling == bookmarkStartParent.NextSibling)
                    {
                        bookmarkStartParent.Remove();
                        break;
                    }
                    CompositeNode nextParent = (CompositeNode)bookmarkStartParent.NextSibling;
                    bookmarkStartParent.Remove();
                    bookmarkStartParent = nextParent;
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
        /// 删除指定书签中的表格
        /// </summary>
        /// <param name="filePath">文档路径</param>
        /// <param name="bookMark">书签名</param>
        /// <param name="msg">错误信息</param>
        public static bool DeleteTableInBookmark(string filePath, string bookMark, ref string msg)
        {
            // Removes tables, rows and cells that lie between the bookmark's start and end, keeps
            // the paragraphs, and saves to the same path. Example: P(start), T1, P2, T2, P(end)
            // leaves P(start), P2, P(end). A missing bookmark leads to a null dereference that is
            // caught and reported as "操作失败".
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
                Aspose.Words.Document doc = new Aspose.Words.Document(filePath);
                Aspose.Words.Bookmark bkmk = doc.Range.Bookmarks[bookMark];

                CompositeNode bookmarkStartParent = bkmk.BookmarkStart.ParentNode;
                CompositeNode bookmarkEndParent = bkmk.BookmarkEnd.ParentNode;

                #region 检测是否在表格中

                CompositeNode tableNode;
                if (bookmarkStartParent.NodeType == NodeType.Table)//如果是表格
                {
                    tableNode = bookmarkStartParent;
                }
                else
                {
                    // Climbs from the start paragraph toward Body and stops at the first
                    // (innermost) enclosing Table. If no table is found, tableNode ends up as the
                    // Body and no move happens.
                    CompositeNode parentNode = bookmarkStartParent.ParentNode;
                    while (parentNode.NodeType != NodeType.Body)
                    {
                        if (parentNode.NodeType == NodeType.Table)
                        {
                            break;
                        }
                        parentNode = parentNode.ParentNode;
                    }
                    tableNode = parentNode;
                }
                if (tableNode.NodeType == NodeType.Table)
                {
                    // Moves the start's paragraph out to just before the table. This makes the
                    // table a following sibling, so the sweep below reaches it and removes it.
                    tableNode.ParentNode.InsertBefore(bookmarkStartParent, tableNode);
                }
                #endregion
                while (true)
                {
                    if (bookmarkStartParent == null)
                    {
                        break;
                    }
                    // The sweep stops on reaching the end's block without removing it, unlike
                    // DeleteContentInBookmark, which removes that block too.
                    if (bookmarkEndParent.NextSibling == bookmarkStartParent.NextSibling)
                    {
                        break;
                    }
                    CompositeNode nextParent = (CompositeNode)bookmarkStartParent.NextSibling;
                    if (bookmarkStartParent.NodeType == NodeType.Table || bookmarkStartParent.NodeType == NodeType.Row || bookmarkStartParent.NodeType == NodeType.Cell)
                    {
                        bookmarkStartParent.Remove();
                    }
                    bookmarkStartParent = nextParent;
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
        /// 修改文件中的书签内容(限简报)
        /// </summary>
        public static bool ModifyBookMarkText(string filePath, Dictionary<string, string> bookMarkList, bool flag, ref string msg)
        {
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            // Loading is outside the try, so a missing format or a read error throws to the
            // caller. Any failure inside the loop skips Save, so on disk either every entry is
            // applied or none is. Entries are applied in the dictionary's enumeration order.
            Aspose.Words.Document doc = new Aspose.Words.Document(filePath);
            try
            {
                foreach (KeyValuePair<string, string> item in bookMarkList)
                {
                    Aspose.Words.Bookmark bookM = doc.Range.Bookmarks[item.Key];

                    // flag=true writes the value at the cursor MoveToBookmark places at the
                    // bookmark's start and keeps the existing text. flag=false replaces the whole
                    // bookmark content with the value. In that mode a key with no matching
                    // bookmark makes bookM null and ends in the catch.
                    if (flag)
                    {
                        DocumentBuilder builder = new DocumentBuilder(doc);
                        builder.MoveToBookmark(item.Key);
                        builder.Write(item.Value);
                    }
                    else
                    {
                        bookM.Text = "";
                        bookM.Text = item.Value;
                    }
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
        /// 设置书签内容的背景色（白色即去掉背景色），并保存文件
        /// </summary>
        public static bool SetBookmarkBackColor(string filePath, string bookMark, Color color, ref string msg)
        {
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            try
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(filePath);
                Aspose.Words.Bookmark bkmk = doc.Range.Bookmarks[bookMark];
                if (bkmk == null)
                {
                    msg = "未找到书签" + bookMark;
                    return false;
                }
                // Visits every node strictly between the start and end markers in pre-order, so
                // runs inside nested paragraphs and table cells in the range are included. Nodes
                // that are not runs are skipped.
                for (Node node = bkmk.BookmarkStart.NextPreOrder(doc); node != null && node != bkmk.BookmarkEnd; node = node.NextPreOrder(doc))
                {
                    Run run = node as Run;
                    if (run != null)
                    {
                        // White is mapped to Color.Empty, which removes the highlight.
                        // System.Drawing.Color equality also compares how a color was created, so
                        // only the named Color.White matches here. Color.FromArgb(255,255,255) is
                        // applied as a white highlight.
                        run.Font.HighlightColor = color == Color.White ? Color.Empty : color;
                    }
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
        /// 将书签内容移到新文件中
        /// </summary>
        public static void GetBookMarkContentIntoNewFile(string sourceFile, string targetFile, string bookmarkName)
        {
            try
            {
                Document doc = new Document(sourceFile);
                Aspose.Words.Bookmark bookM = doc.Range.Bookmarks[bookmarkName];
                // A new Document starts with one section holding an empty paragraph. Clearing the
                // body leaves only the imported paragraphs in the output.
                Aspose.Words.Document doc1 = new Aspose.Words.Document();
                doc1.FirstSection.Body.RemoveAllChildren();
                CompositeNode doc1CompNode = doc1.FirstSection.Body;
                NodeImporter nodeImporter = new NodeImporter(doc, doc1, ImportFormatMode.KeepSourceFormatting);
                // AppendBookmarkedText copies up to but not including the paragraph that holds the
                // bookmark end. Appending a paragraph break moves the end into a following
                // paragraph, so the last line of bookmarked text is copied. This change is made
                // only in memory; the source file is not saved.
                bookM.Text = bookM.Text + "\r";
                AppendBookmarkedText(nodeImporter, bookM, doc1CompNode);
                doc1.Save(targetFile);
            }
            catch (Exception exp)
            {
                // Errors are only logged and nothing is returned. When that happens, targetFile is
                // not written.
                LogHelper.WriteLog(exp.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 合并文件后容易出现的title问题解决方法
        /// </summary>
        private static void AppendBookmarkedText(NodeImporter importer, Aspose.Words.Bookmark srcBookmark, CompositeNode dstNode)
        {
            Paragraph startPara = (Paragraph)srcBookmark.BookmarkStart.ParentNode;
            Paragraph endPara = (Paragraph)srcBookmark.BookmarkEnd.ParentNode;

            // Both markers must sit in paragraphs that share one parent, such as the same body or
            // cell. Otherwise an InvalidOperationException is thrown to the caller.
            if (startPara == null || endPara == null)
                throw new InvalidOperationException("Parent of the bookmark start or end is not a paragraph, cannot handle this scenario yet.");

            if (startPara.ParentNode != endPara.ParentNode)
                throw new InvalidOperationException("Start and end paragraphs have different parents, cannot handle this scenario yet.");

            // Removes the nodes before the bookmark start from its paragraph, in the in-memory
            // source, so the first copied paragraph begins at the bookmark.
            Node curNode = startPara.FirstChild;
            while (curNode != srcBookmark.BookmarkStart)
            {
                if (curNode != null)
                {
                    Node nextNode = curNode.NextSibling;
                    startPara.RemoveChild(curNode);
                    curNode = nextNode;
                }
            }

            // Node to stop the cloning at.
            Node endNode = endPara;

            // Imports sibling blocks starting at the start's paragraph and stopping before the
            // end's paragraph. Example: start in P2 and end in P4 copies the trimmed P2 and P3.
            curNode = startPara;
            while (curNode != endNode)
            {
                Node newNode = null;

                newNode = importer.ImportNode(curNode, true);
                if (newNode != null)
                {
                    dstNode.AppendChild(newNode);
                }
                curNode = curNode.NextSibling;
            }
        }

        /// <summary>
        /// 取书签对应的页脚号
        /// </summary>
        /// <param name="filePath">Word文件路径</param>
        /// <param name="bookMark">书签名字</param>
        public static int GetBookmarkPageIndex(string filePath, string bookMark, ref string msg)
        {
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
            // LayoutCollector triggers a full page layout of the document on the first query,
            // which can be slow for long files. It depends on the process-wide font settings.
            // GetStartPageIndex is 1-based, so 0 returned here always means failure: no file, a
            // blank name, a missing bookmark or an error.
            try
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(filePath);

                Aspose.Words.Bookmark bkmk = doc.Range.Bookmarks[bookMark];

                Aspose.Words.Layout.LayoutCollector lc = new Aspose.Words.Layout.LayoutCollector(doc);
                int pageIndex = lc.GetStartPageIndex(bkmk.BookmarkStart);
                return pageIndex;
            }
            catch
            {
                msg = "操作失败";
                return 0;
            }
        }

        /// <summary>
        /// 合并文件,书签添加文件变体
        /// </summary>
        /// <param name="mainDoc">目标文件</param>
        /// <param name="tobeInserted">被插入文件</param>
        /// <param name="bookmark">书签名</param>
        public static Aspose.Words.Document insertDocumentAfterBookMark(Aspose.Words.Document mainDoc, Aspose.Words.Document tobeInserted, string bookmark)
        {
            // A null mainDoc returns null, and a null tobeInserted returns mainDoc unchanged. A
            // named bookmark that is not found also leaves mainDoc unchanged, with no signal. A
            // blank name appends the source as whole sections through appendDoc.
            if (mainDoc == null) return null;

            DocumentBuilder builder = new DocumentBuilder(mainDoc);
            if (tobeInserted == null) return mainDoc;
            if (bookmark != null && bookmark.Trim().Length > 0)
            {
                Aspose.Words.Bookmark mark = mainDoc.Range.Bookmarks[bookmark];
                if (mark != null)
                {
                    // Clears the bookmark's old content first. The split-and-insert below then
                    // puts the new document where that content used to be.
                    RemoveBookmarkContent(mark, mainDoc);
                    builder.MoveToBookmark(bookmark);
                    builder.Writeln("");
                    // The paragraph break splits at the bookmark, and the paragraph before the new
                    // one becomes the anchor for insertDocumentAfterNode.
                    Node refNode = builder.CurrentParagraph.PreviousSibling;
                    insertDocumentAfterNode(refNode, mainDoc, tobeInserted);
                }
            }
            else
            {
                appendDoc(mainDoc, tobeInserted);
            }
            return mainDoc;
        }

        /// <summary>
        /// 书签方法一
        /// </summary>
        public static void RemoveBookmarkContent(Aspose.Words.Bookmark bookmark, Aspose.Words.Document doc)
        {
            // Deletes everything between the bookmark's markers but keeps every bookmark start and
            // end node, including this bookmark's own. Nodes are collected first and removed
            // afterwards, so the pre-order walk never runs over a tree that is changing. Example:
            // P1=[a][Start][b], P2=[c][End] collects b, P2 and c; b and c are removed, and P2
            // stays because it still holds End. The result is P1=[a][Start], P2=[End].
            HashSet<string> bookmarkNames = new HashSet<string>();
            Dictionary<string, Node> bookmarkStarts = new Dictionary<string, Node>();
            Dictionary<string, Node> bookmarkEnds = new Dictionary<string, Node>();
            List<Node> explicitNodesToRemove = new List<Node>();

            BookmarkStart bmkStart = bookmark.BookmarkStart;
            BookmarkEnd bmkEnd = bookmark.BookmarkEnd;

            Paragraph lastPara = doc.LastSection.Body.LastParagraph;

            // First node of the range
            Node node = SeekFirstNodeOfBookmarkRange(bmkStart, doc);

            // Paragraph structure of p th node
            Paragraph nextParaStruct = findParagraphNextAfterBookmark(bmkEnd, doc);
            // Each node is advanced before it is examined, so the seek result itself is never
            // collected. bmkEnd is the last node examined and is stored as a bookmark, not queued
            // for removal.
            while (node != bmkEnd)
            {
                node = node.NextPreOrder(doc);

                // Store all bookmarks starts and ends in the range prior to processing so we can cover
                // the situation where user wants to remove a book mark with only bookmarks in it
                if (!storeIfBookmark(bookmarkNames, bookmarkStarts, bookmarkEnds, node))
                    explicitNodesToRemove.Add(node);
            }

            // Remove all nodes that were found to not contain bookmarks. We cannot do this
            // at the time we find them because this would update the underlying tree that
            // we are currently iterating over which seems to cause problems even when using NextPreOrder

            // repeat until you are finished because we may be removing nodes that have child nodes
            // and we need to be able to remove
            bool deletingChildNodes = true;
            // Repeats until a pass removes nothing. A composite node is removed only once it has
            // no children left, so a paragraph emptied in one pass is removed in the next.
            // Paragraphs still holding bookmark nodes stay. The document's last paragraph is
            // always kept so the body keeps one paragraph.
            while (deletingChildNodes)
            {
                deletingChildNodes = false;

                for (int i = 0; i < explicitNodesToRemove.Count; i++)
                {
                    Node childNode = explicitNodesToRemove[i];

                    // skip if already removed
                    if (childNode.ParentNode == null)
                        continue;
                    if (childNode.IsComposite && ((CompositeNode)childNode).HasChildNodes)
                        continue;
                    if (childNode == lastPara)
                        continue;
                    childNode.Remove();
                    deletingChildNodes = true;
                }
            }
        }


        /// <summary>
        /// B方法二
        /// </summary>
        private static Node SeekFirstNodeOfBookmarkRange(BookmarkStart bookmarkStart, Aspose.Words.Document doc)
        {
            // Steps backward over any bookmark start and end nodes right before the start. It then
            // keeps stepping back while on a composite node, so the forward walk begins from a
            // leaf and visits the whole paragraph it enters. If it reaches the document start, it
            // stops on the composite node it is on.
            Node curNode = bookmarkStart;

            do
            {
                curNode = curNode.PreviousPreOrder(doc);
            }
            while (isBookmarkNode(curNode));

            Node temp;
            // we need to take into account that previous pre order is likely to have taken us up the tree
            // to a parent node, e.g. a sequence of runs in a paragraph, we need to get back
            // to the first node in the tree. Taking prev pre order will get us to the first run as the node in the range
            // therefore if we dont do this when deleting nodes and we get to the bookmark end we will never delete
            // it we will just end up at the paragraph that it's contained in as the root node of the sub tree. Therefore
            // if we don't do this the first run will be deleted but not the rest of the paragraph. Another option would be to
            // start looking from the node one level above which HAS a previousibling
            while (curNode.IsComposite)
            {
                temp = curNode.PreviousPreOrder(doc);
                if (temp == null)
                    break;

                curNode = temp;
            }

            return curNode;
        }


        /// <summary>
        /// 方法二
        /// </summary>
        private static Paragraph findParagraphNextAfterBookmark(BookmarkEnd bookmarkEnd, Aspose.Words.Document doc)
        {
            Paragraph result;
            Node tempNode = bookmarkEnd;
            // Returns the end's own paragraph when something follows the end inside that
            // paragraph, or when that paragraph is the document's last. Otherwise it walks forward
            // in pre-order to the next Paragraph, which may sit inside a following table. The cast
            // assumes the end's parent is a Paragraph.
            if (tempNode.NextSibling != null || tempNode.ParentNode == doc.LastSection.Body.LastParagraph)
            {
                result = (Paragraph)(bookmarkEnd.ParentNode);
            }
            else
            {
                while (tempNode.NodeType != NodeType.Paragraph)
                {
                    tempNode = tempNode.NextPreOrder(doc);
                }

                result = (Paragraph)(tempNode);
            }

            return result;
        }

        /// <summary>
        /// 方法二
        /// </summary>
        private static bool isBookmarkNode(Node node)
        {
            return (node.NodeType == NodeType.BookmarkStart || node.NodeType == NodeType.BookmarkEnd);
        }


        /// <summary>
        /// 方法二
        /// </summary>
        private static bool storeIfBookmark(HashSet<string> bookmarkNames, Dictionary<string, Node> bookmarkStarts, Dictionary<string, Node> bookmarkEnds, Node node)
        {
            // Records each bookmark marker by name and returns true so the caller keeps it. Each
            // name is assumed to appear at most once per marker kind in a range, because
            // Dictionary.Add throws on a duplicate key.
            if (node.NodeType == NodeType.BookmarkStart)
            {
                BookmarkStart bmkStart = (BookmarkStart)node;
                bookmarkNames.Add(bmkStart.Name);
                bookmarkStarts.Add(bmkStart.Name, bmkStart);
                return true;
            }

            else if (node.NodeType == NodeType.BookmarkEnd)
            {
                BookmarkEnd bmkEnd = (BookmarkEnd)node;
                bookmarkNames.Add(bmkEnd.Name);
                bookmarkEnds.Add(bmkEnd.Name, bmkEnd);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 文件转换:方法一
        /// </summary>
        public static void insertDocumentAfterNode(Node insertAfterNode, Aspose.Words.Document mainDoc, Aspose.Words.Document srcDoc)
        {
            // This restriction exists because of how the HTML document is split up
            // into paragraphs and runs. It is fine to append paragraphs and tables
            // from one document to another but not body parts. If we allowed it, we would end up with
            // paragraph inside paragraph or run inside paragraph
            if (insertAfterNode.NodeType != NodeType.Paragraph & insertAfterNode.NodeType != NodeType.Table)
            {
                // Only paragraphs and tables can have blocks inserted after them, since their
                // parent is a story such as a body or cell. Any other node type throws a plain
                // Exception.
                throw new Exception("The destination node should be either a paragraph or table.");
            }
            // Insert the source document after the reference node.
            CompositeNode dstStory = insertAfterNode.ParentNode;
            // Remove empty paragraph at the end of the source document.
            while (srcDoc.LastSection.Body.LastParagraph != null && !srcDoc.LastSection.Body.LastParagraph.HasChildNodes)
            {
                // This changes the caller's srcDoc in memory by removing its trailing paragraphs
                // that have no child nodes.
                srcDoc.LastSection.Body.LastParagraph.Remove();
            }
            // Loop through all sections in the source document.
            NodeImporter importer = new NodeImporter(srcDoc, mainDoc, ImportFormatMode.UseDestinationStyles);
            int sectionCount = srcDoc.Sections.Count;
            for (int sectionIdx = 0; sectionIdx < sectionCount; sectionIdx++)
            {
                Section srcSection = srcDoc.Sections[sectionIdx];
                // For each section try to import it, start by getting an index of it.
                int nodeCount = srcSection.Body.GetChildNodes(NodeType.Any, false).Count;
                // Loop through all block level nodes (paragraphs and tables) in the body of the section.
                for (int nodeIdx = 0; nodeIdx < nodeCount; nodeIdx++)
                {
                    // Get a block level node
                    // Let's say that our block nodes
                    //        section
                    //          |
                    //        body
                    //          |
                    // para1  para2  para3  para4  para5
                    Node srcNode = srcSection.Body.ChildNodes[nodeIdx];

                    // But from node to the collection of nodes to be inserted.
                    Node newNode = importer.ImportNode(srcNode, true);
                    // Each new block becomes the next anchor, so the blocks keep their source
                    // order after the original node.
                    dstStory.InsertAfter(newNode, insertAfterNode);
                    insertAfterNode = newNode;
                }
            }
        }

        /// <summary>
        /// 文件转换:方法二
        /// </summary>
        public static void appendDoc(Aspose.Words.Document dstDoc, Aspose.Words.Document srcDoc, bool includeSection)
        {
            if (includeSection)
            {
                // Section mode appends each source section whole, keeping its page setup, headers
                // and footers, using the target's styles where names clash.
                foreach (Section srcSection in srcDoc.Sections)
                {
                    Node importNode = dstDoc.ImportNode(srcSection, true, ImportFormatMode.UseDestinationStyles);
                    dstDoc.AppendChild(importNode);
                }
            }
            else
            {
                // Flow mode continues the source content after the last paragraph of the target's
                // last section. If that body has no paragraph, one is created and appended first.
                Node node = dstDoc.LastSection.Body.LastParagraph;
                if (node == null)
                {
                    node = new Paragraph(srcDoc);
                    dstDoc.LastSection.Body.AppendChild(node);
                }
                if (node.NodeType != NodeType.Paragraph & node.NodeType != NodeType.Table)
                {
                    throw new Exception("Use appendDoc(dstDoc, srcDoc, true) instead of appendDoc(dstDoc, srcDoc, false)");
                }
                insertDocumentAfterNode(node, dstDoc, srcDoc);
            }
        }

        /// <summary>
        /// 文件转换:方法三
        /// </summary>
        /// <param name="dstDoc">目标文件</param>
        /// <param name="srcDoc">被插入文件</param>
        public static void appendDoc(Aspose.Words.Document dstDoc, Aspose.Words.Document srcDoc)
        {
            // The two-argument overload always uses section mode.
            appendDoc(dstDoc, srcDoc, true);
        }

        /// <summary>
        /// 判断书签内容是否为纯文本
        /// </summary>
        public static bool IsSimpleText(string filePath, string bookmarkName, ref string msg)
        {
            if (!File.Exists(filePath))
            {
                msg = "文件不存在";
                return false;
            }
            // Loading is outside the try, so load errors throw to the caller rather than setting
            // msg.
            Aspose.Words.Document doc = new Aspose.Words.Document(filePath);
            try
            {
                if (bookmarkName == null || bookmarkName.Trim().Length == 0)
                {
                    msg = "书签名字为空";
                    return false;
                }
                Aspose.Words.Bookmark bk = doc.Range.Bookmarks[bookmarkName];
                if (bk == null)
                {
                    msg = "书签不存在";
                    return false;
                }
                int BeginFlag = 0;
                int Property = 0;
                List<Node> fontNodelist = new List<Node>();
                // Flattens the whole document into one pre-order list, starting with the Document
                // node itself, so positions in the list follow reading order.
                GetAllNodes(doc, fontNodelist);
                foreach (Node node in fontNodelist)
                {
                    if (node is BookmarkStart && (node as BookmarkStart).Name.Equals(bookmarkName, StringComparison.OrdinalIgnoreCase))
                    {
                        // Names are matched without regard to case, and a later match overwrites
                        // an earlier one. IndexOf searches the list again from the beginning each
                        // time.
                        BeginFlag = fontNodelist.IndexOf(node);
                    }
                    if (node is BookmarkEnd && (node as BookmarkEnd).Name.Equals(bookmarkName, StringComparison.OrdinalIgnoreCase))
                    {
                        Property = fontNodelist.IndexOf(node);
                    }
                }
                // Checks every node from the start marker to the end marker, both included. Only
                // runs, paragraphs and bookmark markers are allowed. Example: Start, Run,
                // Paragraph, Run, End returns true; a FieldStart or Table anywhere in that span
                // returns false.
                for (int i = BeginFlag; i <= Property; i++)
                {
                    // 判断书签之间的节点是否全为 Run、段落或书签节点
                    if (!(fontNodelist[i] is Run) && !(fontNodelist[i] is BookmarkStart) && !(fontNodelist[i] is BookmarkEnd) && !(fontNodelist[i] is Paragraph))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                msg = "操作失败,文件可能被占用";
                return false;
            }
        }


        //把所有NODE做存儲
        private static void GetAllNodes(Aspose.Words.Node node, List<Node> nodeList)
        {
            // Recursive pre-order: each node is added before its children, and the recursion depth
            // equals the nesting depth of the tree.
            nodeList.Add(node);
            if ((node is CompositeNode) && (node as CompositeNode).HasChildNodes)
            {
                foreach (object child in (node as CompositeNode).ChildNodes)
                {
                    if (child is Aspose.Words.Node)
                    {
                        GetAllNodes(child as Aspose.Words.Node, nodeList);
                    }
                }
            }
        }
            /// <summary>
        /// 删除Word文件中的批注并保存
        /// </summary>
        public static bool DeletWordFileComment(string filePath)
        {
            try
            {
                Document doc = new Document(filePath);
                // Deep search for Comment nodes. Comment range start and end markers are separate
                // node types and are not in this collection.
                NodeCollection comments = doc.GetChildNodes(NodeType.Comment, true);
                if (comments.Count == 0)
                {
                    return true;
                }
                // Removing from the last index down keeps the remaining indexes valid while the
                // collection shrinks. The file is saved only when at least one comment existed. A
                // missing file throws and is logged, and false is returned.
                for (int i = comments.Count - 1; i >= 0; i--)
                {
                    comments.RemoveAt(i);
                }
                doc.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除批注失败：", ex);
                return false;
            }
        }

        /// <summary>
        /// 用关联的程序打开文件，在后台等它的窗口出现（最多 timeoutSeconds 秒，每 intervalMs 毫秒查看一次），
        /// 然后回调（是否打开，提示）
        /// </summary>
        public static void AsyncProcessStart(Action<bool, string> callback, string fileName, int timeoutSeconds, int intervalMs)
        {
            // The work runs on a thread-pool thread, so callback is invoked there, not on the
            // caller's thread. UI code must marshal back itself. An exception thrown by callback
            // is not caught here, and an unhandled exception on a pool thread ends the process.
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                bool opened = false;
                string info = string.Empty;
                try
                {
                    System.Diagnostics.Process process = System.Diagnostics.Process.Start(fileName);
                    DateTime end = DateTime.Now.AddSeconds(timeoutSeconds);
                    // Process.Start returns null when no new process is started, for example when
                    // an already-running program takes the file. The loop is then skipped and the
                    // timeout message is reported. Each check sleeps first. Example:
                    // timeoutSeconds=10 and intervalMs=500 allow about 20 checks.
                    while (process != null && !opened && DateTime.Now < end)
                    {
                        System.Threading.Thread.Sleep(intervalMs);
                        process.Refresh();
                        // Counts as opened when the process has a main window or has already
                        // exited, which covers a launcher that hands the file to another process
                        // and quits. Refresh is needed so HasExited and MainWindowHandle are read
                        // fresh on each check.
                        opened = process.HasExited || process.MainWindowHandle != IntPtr.Zero;
                    }
                    if (!opened)
                    {
                        info = "打开文件超时";
                    }
                }
                catch (Exception ex)
                {
                    info = ex.Message;
                    LogHelper.WriteLog("打开文件失败：" + fileName, ex);
                }
                callback(opened, info);
            });
        }
    }
}
