/*
 * Builds the outline of a generated bid PDF and counts PDF pages, using one lazily created
 * CtrlPDFPreview plus the shared editor held in BidAttachedTableConsts. AddBookmarkToFile walks
 * the index items in order and adds one top-level bookmark per item, pointing at that item's page
 * in the generated file. When a matching PDF exists under BidAttachedTableConsts.editPath, that
 * file's own bookmarks are nested under the item, with their pages shifted by the item's starting
 * offset. ResetBookmark and SetBookmarksPageDisplay recurse through those nested trees. editPath
 * must be set before adding bookmarks, since Path.Combine throws on null and the method then
 * reports failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;

using Aspose.Pdf;
using Aspose.Pdf.Facades;

namespace WELRITEC.BidAttachedTable
{
    public static class BidAttachedTableHelper
    {
        /// <summary>
        /// Backing field for PdfInstance; it stays null until the property is first read.
        /// </summary>
        private static CtrlPDFPreview pdfEdit;
        public static void ClosePdfFile(this Control control)
        {
            // The close runs through ControlInvoke on the given control; with no shared editor, or
            // one that reports no open file, nothing is closed.
            control.ControlInvoke(delegate
            {
                if (BidAttachedTableConsts.pdfEditor != null && BidAttachedTableConsts.pdfEditor.GetPDFIsOpenning())
                {
                    BidAttachedTableConsts.pdfEditor.ClosePDFFile();
                }

            }, true);
        }
        /// <summary>
        /// 获取PDF文件的页码总数
        /// </summary>
        /// <param name="pdfFilePath"></param>
        /// <returns></returns>
        public static int PageCount(string pdfFilePath)
        {
            // A missing path returns 0 before the viewer is created or used.
            if (!File.Exists(pdfFilePath)) { return 0; }
            if (PdfInstance == null) 
            {
                return 0;
            }
            // Every call loads the file into the same shared viewer instance and then asks it for
            // the count.
            PdfInstance.LoadPDFFile(pdfFilePath);
            return PdfInstance == null ? 0 : PdfInstance.GetPageCount();

        }
        /// <summary>
        /// 初始化PDF阅读器
        /// </summary>
        public static void InitPdfControl()
        {
            // Reading the property creates the shared viewer on the first call, so later PageCount
            // calls reuse it.
            CtrlPDFPreview pdf = PdfInstance;
        }

        /// <summary>
        /// PDF阅读器的实例
        /// </summary>

        static CtrlPDFPreview PdfInstance
        {
            get
            {

                // The first read constructs the viewer and later reads return that same instance,
                // so this property never yields null.
                return pdfEdit ?? (pdfEdit = new CtrlPDFPreview()); ;
            }
        }

        public static bool AddBookmarkToFile(Document doc, List<BidFileIndexItem> listItem, out string msg)
        {
            try
            {
                msg = "";

                EmptyMemory.ClearMemory();
                // A null document, a null list or an empty list returns false with a message and
                // adds no bookmarks.
                if (doc == null || listItem == null || listItem.Count <= 0)
                {
                    msg = "文档或投标文档结构为空";
                    return false;
                }
                PdfBookmarkEditor pdfBook = new PdfBookmarkEditor();
                pdfBook.BindPdf(doc);
                // Counts items already processed; only the first item (i == 0) keeps its nested
                // bookmarks' page numbers unchanged.
                int i = 0;
                foreach (var item in listItem)
                {
                    Bookmark book = new Bookmark()
                    {
                        PageDisplay_Top = 0,
                        Title = item.Name.Value,
                        PageNumber = item.PageNumInGenerateFile
                    };
                    // 如果是PDF文件，则读取附件中的书签
                    if (!string.IsNullOrEmpty(item.FileExtName) && item.FileExtName.ToLower().Contains("pdf"))
                    {
                        // The attachment is looked up as FileId plus ".pdf" in editPath; if that
                        // file is absent, the item gets a bookmark with no children.
                        string filePath = Path.Combine(BidAttachedTableConsts.editPath, item.FileId + ".pdf");
                        if (File.Exists(filePath))
                        {
                            PdfBookmarkEditor bookEditor = new PdfBookmarkEditor();
                            bookEditor.BindPdf(filePath);
                            Aspose.Pdf.Facades.Bookmarks book1 = bookEditor.ExtractBookmarks(true);
                            if (i != 0)
                            {
                                // Nested page numbers get PageNumInGenerateFile - 1 added; for
                                // example, page 3 of an attachment whose item starts at page 10
                                // becomes page 12.
                                ResetBookmark(book1, item.PageNumInGenerateFile - 1);
                            }
                            else
                            {
                                // For the first item, nested page numbers stay as read and only
                                // the top display offset is cleared.
                                SetBookmarksPageDisplay(book1);
                            }
                            book.ChildItems = book1;
                            bookEditor.Close();
                            bookEditor.Dispose();
                            EmptyMemory.ClearMemory();
                        }
                    }
                    i++;
                    // The bookmark is created after its children are attached, so the nested tree
                    // is added together with it.
                    pdfBook.CreateBookmarks(book);
                }
                EmptyMemory.ClearMemory();
                return true;
            }
            catch (Exception e)
            {
                // Any exception is logged and turned into a false return, with the exception
                // message appended to msg.
                LogHelper.WriteLog("设置书签失败", e);
                msg = "设置书签失败" + e.Message;
                return false;
            }
        }

        private static void ResetBookmark(Bookmarks bks, int page)
        {
            foreach (Bookmark bk in bks)
            {
                // Depth-first, every bookmark in the tree gets the same page offset and is pinned
                // to the top of its page.
                bk.PageNumber += page;
                bk.PageDisplay_Top = 0;
                if (bk.ChildItems.Count > 0) ResetBookmark(bk.ChildItems, page);
            }
        }
        private static void SetBookmarksPageDisplay(Bookmarks bks)
        {
            foreach (Bookmark bk in bks)
            {
                // Same traversal as ResetBookmark, but page numbers are left alone and only the
                // top display offset is cleared.
                bk.PageDisplay_Top = 0;
                if (bk.ChildItems.Count > 0) SetBookmarksPageDisplay(bk.ChildItems);
            }
        }
    }
}
