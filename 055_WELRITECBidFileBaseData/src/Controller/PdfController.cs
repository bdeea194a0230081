using System;
using System.Collections.Generic;
using Aspose.Pdf;
using Aspose.Pdf.Facades;
using WELRITEC.BaseModel;

namespace WELRITEC.BidFileBaseData.Controller
{
    /// <summary>
    /// 生成投标文件时的书签与目录页：每个索引项在生成文件中的起始页（PageNumInGenerateFile）
    /// 成为一个书签和目录中的一行，子项成为下一级
    /// </summary>
    public class PdfController : IAsposePdfController
    {
        private static readonly PdfController instance = new PdfController();

        public static PdfController Instance
        {
            get { return instance; }
        }

        private PdfController()
        {
        }

        public void AddBookmarkToFile(string file, List<BidFileIndexItem> listItem)
        {
            Document doc = new Document(file);
            string msg;
            if (AddBookmarkToFile(doc, listItem, out msg))
            {
                doc.Save(file);
            }
        }

        public bool AddBookmarkToFile(Document doc, List<BidFileIndexItem> listItem, out string msg)
        {
            msg = "";
            try
            {
                PdfBookmarkEditor editor = new PdfBookmarkEditor(doc);
                foreach (Bookmark bookmark in CreateBookmarks(listItem, doc.Pages.Count, 1))
                {
                    editor.CreateBookmarks(bookmark);
                }
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        private static Bookmarks CreateBookmarks(List<BidFileIndexItem> listItem, int pageCount, int level)
        {
            Bookmarks bookmarks = new Bookmarks();
            foreach (BidFileIndexItem item in listItem)
            {
                if (item.PageNumInGenerateFile <= 0 || item.PageNumInGenerateFile > pageCount)
                {
                    continue;
                }
                bookmarks.Add(new Bookmark
                {
                    Title = item.Name,
                    PageNumber = item.PageNumInGenerateFile,
                    Level = level,
                    ChildItems = CreateBookmarks(item.BidFileIndexItemList, pageCount, level + 1)
                });
            }
            return bookmarks;
        }

        public void DeleAllBookmark(string file)
        {
            Document doc = new Document(file);
            doc.Outlines.Delete();
            doc.Save(file);
        }

        public bool InsertPageHeading(Document doc, List<BidFileIndexItem> listItem, int tocPageIndex, int level, out string msg)
        {
            msg = "";
            try
            {
                Page tocPage = doc.Pages.Insert(tocPageIndex);
                tocPage.Paragraphs.Add(new TextFragment("目  录"));
                AddHeadings(tocPage, listItem, level, "");
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        private static void AddHeadings(Page tocPage, List<BidFileIndexItem> listItem, int level, string indent)
        {
            foreach (BidFileIndexItem item in listItem)
            {
                if (item.PageNumInGenerateFile <= 0)
                {
                    continue;
                }
                tocPage.Paragraphs.Add(new TextFragment(string.Format("{0}{1} ...... {2}", indent, (string)item.Name, item.PageNumInGenerateFile)));
                AddHeadings(tocPage, item.BidFileIndexItemList, level + 1, indent + "    ");
            }
        }
    }
}
