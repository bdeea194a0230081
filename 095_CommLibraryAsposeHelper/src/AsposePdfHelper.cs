/*
 * Static helpers built on Aspose.Pdf that load PDF files or in-memory Document objects, change
 * them and save them. They merge and insert pages, add titles, images, tables, bookmarks, a table
 * of contents, page-number footers, styled headers and footers and text watermarks, blank the top
 * and bottom bands of pages with redaction, and check for blank pages, encryption and signatures.
 * Many methods first call AuthorizationLicense, and many call EmptyMemory.ClearMemory around their
 * work. Path-based methods usually save back over the path they loaded, so chains such as
 * AppenPdfOrPricture → RemoveHeaderAndFooter → addTitle → Insert pass results to each other only
 * through the files on disk. The shared static textState sets the default font for addTitle and
 * the table builders, and the Consts style settings drive the header, footer, blank-row and
 * watermark styling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Pdf;
using Comm.Library.Log;
using Aspose.Pdf.Facades;
using Aspose.Pdf.Text;
using Aspose.Pdf.Forms;
using System.Drawing.Imaging;
using Comm.Library.AsposeHelper.Model;
using Comm.Library.AsposeHelper.Common;
using Aspose.Pdf.Devices;
using Aspose.Pdf.Annotations;

namespace Comm.Library.AsposeHelper
{
    /// <summary>
    /// Pdf辅助类
    /// </summary>
    public static class AsposePdfHelper
    {
        /// <summary>
        /// Shared, mutable text state naming the SimSun font. addTitle makes it the document
        /// default text state, every createTable overload makes it the table's
        /// DefaultCellTextState, and its FontSize is the size of header cells that have no style.
        /// Any change to it affects every later call in the process.
        /// </summary>
        public static Aspose.Pdf.Text.TextState textState = new Aspose.Pdf.Text.TextState("SimSun");
        #region Pdf文档处理
        /// <summary>
        /// 授权
        /// </summary>
        /// <returns></returns>
        public static bool AuthorizationLicense()
        {
            // Returns true when a license is already embedded or the license file loads without
            // error. Any exception from creating or setting the license gives false. Callers that
            // ignore the result keep running whether or not licensing succeeded.
            try
            {
                License license = new License();
                // The license file is only read when no license is embedded yet, so repeated calls
                // from the many helpers below don't load the file again once a license is in
                // place.
                if (!license.Embedded)
                 license.SetLicense("Aspose.Pdf.lic");
                return true;
            }
            catch
            {
                return false;
            }
        }
        //文档插入其他pdf
        public static void Insert(string sourcePath, string insertPath, int insertPageNum, int startPageNum, int endPageNum, string outPath)
        {
            // The result of licensing is ignored here, and no exception is caught: failures from
            // opening the streams or from the editor reach the caller after the finally block has
            // run.
            AuthorizationLicense();
            Stream source = null;
            Stream insert = null;
            Stream output = null;
            PdfFileEditor pdfFileEditor = new PdfFileEditor();
            try
            {
                // The source is opened read-write and created if it is missing. The insert file
                // must already exist. The output file is always created or truncated, so outPath
                // should differ from both inputs.
                source = new FileStream(sourcePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                insert = new FileStream(insertPath, FileMode.Open, FileAccess.Read);
                output = new FileStream(outPath, FileMode.Create, FileAccess.Write);
                // Inserts pages startPageNum through endPageNum of the insert stream into the
                // source at position insertPageNum and writes the combined document to output. The
                // source file on disk is left as it was.
                pdfFileEditor.Insert(source, insertPageNum, insert, startPageNum, endPageNum, output);
                // The streams are closed as soon as the editor returns, so the output file is
                // complete before the finally block runs.
                source.Close();
                source.Dispose();
                insert.Dispose();
                insert.Close();
                output.Close();
                output.Dispose();
            }
            finally
            {
                // Disposes every stream that was opened, even when the editor throws. A second
                // Dispose on a FileStream that is already closed has no further effect.
                if (source != null) source.Dispose();
                if (insert != null) insert.Dispose();
                if (output != null) output.Dispose();
            }
            // Only reached when no exception escaped, because failures leave the method from the
            // finally block.
            EmptyMemory.ClearMemory();
        }
        //文档插入其他pdf另一种方法
        public static bool Insert(string sourcePath,string insertPath)
        {
            // Used by AppenPdfOrPricture to add a whole attachment PDF at the end of the file at
            // sourcePath. It returns false rather than throwing, so any error is visible only
            // through the return value.
            AuthorizationLicense();
            EmptyMemory.ClearMemory();
            try
            {
                // Both documents stay open until the save has finished, because the saves happen
                // inside both using blocks.
                using (Document pdfDocument = new Document(sourcePath))
                {
                    using (Document addFile = new Document(insertPath))
                    {
                         PageCollection pageColl = pdfDocument.Pages;
                         // Appends every page of the insert document after the last page of the
                         // source document. For example, a 10-page source and a 3-page insert give
                         // 13 pages, and the inserted pages become 11 to 13.
                         pageColl.Add(addFile.Pages);
                         // Overwrites the source file in place. No separate output path exists in
                         // this overload.
                         pdfDocument.Save(sourcePath);
                    }
                }
                EmptyMemory.ClearMemory();
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a missing or unreadable file, is turned into false after
                // the memory helper runs.
                EmptyMemory.ClearMemory();
                return false;
            }
        }
        /// <summary>
        /// 创建Pdf
        /// </summary>
        /// <param name="pdfPath">pdf文件路径</param>
        /// <param name="pageNum">pdf中的页面个数</param>
        /// <returns>是否成功</returns>
        public static bool CreatePdf(string pdfPath, int pageNum = 0)
        {
            // The licensing result is ignored, so the document is created either way.
            AuthorizationLicense();
            Document pdfDocument = new Document();
            try
            {
                // pageNum defaults to 0, which saves a document with no added pages. For example,
                // pageNum 3 saves pages 1 to 3, all blank at default size. createPdfAddImg relies
                // on this to get one page ready for each image.
                for (int i = 0; i < pageNum; i++)
                {
                    pdfDocument.Pages.Add();
                }
                pdfDocument.Save(pdfPath,Aspose.Pdf.SaveFormat.Pdf);
                pdfDocument.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // Rethrows the failure to the caller. The document is disposed only on the success
                // path above.
                throw ex;
            }
        }

        /// <summary>
        /// 创建一个
        /// </summary>
        public static Document CreatePdf()
        {
            try
            {
                // Returns null when licensing fails, so callers get null instead of a document.
                // ImgToPdfBySourceDocSize then throws when it sets the page size, catches that and
                // returns false.
                if (!AuthorizationLicense())
                    return null;
                Document doc = new Document();
                return doc;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 加载pdf文档
        /// </summary>
        /// <param name="pdfFilePath">已存在pdf文件的路径</param>
        public static Document OpenExistPdf(string pdfFilePath)
        {
            // Returns null instead of throwing when the file can't be found or parsed. On success
            // the caller owns the loaded document and must dispose it.
            try
            {
                AuthorizationLicense();
                Document pdfDocument = new Document(pdfFilePath);
                return pdfDocument;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 导入pdf中
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <param name="imageFile"></param>
        /// <returns></returns>
        public static bool ImageToPdf(string pdfPath, string imageFile)
        {
            // Unlike most helpers here, a licensing failure stops this method and returns false
            // before any file is touched.
            if (!AuthorizationLicense())
                return false;

            Document pdfDocument = new Document();
            FileStream fs = null;
            try
            {
                // The page size times 1.33 is the frame in which the image is centred. The same
                // factor is used in createPdfAddImg, AppenPdfOrPricture and AppendPic. With a
                // PageInfo of 595 by 842 the frame is about 791.35 by 1119.86.
                double width = pdfDocument.PageInfo.Width * 1.33;
                double height = pdfDocument.PageInfo.Height * 1.33;
              
                double intWidth;
                double intHeight;

                // The image is loaded only to read its pixel size. The System.Drawing overload of
                // ZoomPicture disposes it before returning.
                System.Drawing.Image img = System.Drawing.Image.FromFile(imageFile);
                // Fits the image into a 540 by 800 box and keeps the aspect ratio. For example, a
                // 1000 by 500 image is wider than 540 and not taller than 800, so it becomes 540
                // by 270.
                ZoomPicture(out intWidth, out intHeight, 540, 800, img);

                // Offsets that centre the scaled image in the frame. Continuing the example,
                // startX = (791.35 − 540) / 2 ≈ 125.68 and startY = (1119.86 − 270) / 2 ≈ 424.93.
                double startX = (width - intWidth) / 2;
                double startY = (height - intHeight) / 2;

                //使其大小只占去页面的75%
                double llx = startX - startX * 0.25;//坐标x
                // Both the corner and the size shrink by a quarter. In the example llx ≈ 94.26,
                // lly ≈ 318.70, urx = 405 and ury = 202.5, so the drawn image is 75% of the scaled
                // size.
                double lly = startY - startY * 0.25;//坐标y
                double urx = intWidth - intWidth * 0.25;//宽度
                double ury = intHeight - intHeight * 0.25;//高度
                Page page = pdfDocument.Pages.Add();
                // A separate read stream is opened for the page image. The System.Drawing image
                // loaded above has already been disposed by ZoomPicture.
                fs = new FileStream(imageFile, FileMode.Open, FileAccess.Read);
                page.Resources.Images.Add(fs);                      //将图文件加入到pdf  Resources资源的Images中
                // A Rectangle takes lower-left and upper-right corners, so the width and height
                // are added to the corner. In the example this gives (94.26, 318.70) to (499.26,
                // 521.20).
                Rectangle rec = new Rectangle(llx, lly, urx + llx, ury + lly);
                page.AddImage(fs, rec);
                // The image stream is closed only after the save, while the page still reads its
                // image from it.
                pdfDocument.Save(pdfPath, Aspose.Pdf.SaveFormat.Pdf);
                fs.Close();
                pdfDocument.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // The failure is logged, the image stream and the document are released, and false
                // is returned. Any partly written output at pdfPath is left as it is.
                LogHelper.WriteLog("图片转换pdf失败", ex);
                if (fs != null) fs.Close();
                pdfDocument.Dispose();
                return false;
            }
        }

        //添加标题
        public static void addTitle(string path, int pageNum, string text, int fontSize, bool isBlod,double top=0,BookMarks bookMarks=null)
        {
            // Writes a title paragraph onto an existing page of the file at path and saves over
            // it. The bookmark data, when given, is only recorded in the BookMarks object here.
            // createBookMark writes it into the file later.
            AuthorizationLicense();
            EmptyMemory.ClearMemory();
            Document doc = new Document(path);
            TextFragment textfragment=null;
            // The visible title drops everything from the last hyphen on, but only when that
            // hyphen isn't the first character. For example, "Contract-3" shows "Contract", while
            // "-3" and "Contract" are shown unchanged. The bookmark entries below keep the full
            // text, and addSerialToTitleAndBookMark strips the same suffix when it looks for this
            // title on the page.
            if (text.LastIndexOf("-")>0)
            {
                textfragment = new TextFragment(text.Substring(0,text.LastIndexOf("-")));
            }
            else
            {
                textfragment = new TextFragment(text);
            }
          
            textfragment.TextState.FontSize = fontSize;

            // With top == 0 the call fills the parent entry itself. Any other top adds a child
            // entry. AppenPdfOrPricture passes top = 1, so every attachment title becomes a child
            // of the BookMarks it is given.
            if (bookMarks!=null)
            {
                if (top==0)
                {
                    bookMarks.pageNum = pageNum;
                    bookMarks.Title = text;
                }
                else
                {
                    bookMarks.bookMarksList.Add(new BookMarks
                    {
                        Title = text,
                        pageNum = pageNum
                    });
                }
            }


            if (isBlod)
            {
                textfragment.TextState.FontStyle = FontStyles.Bold; 
            }
            // The MarginInfo must be assigned before Top is set, because setting Top afterwards
            // changes this new object. In the other order the new MarginInfo would reset Top to 0.
            textfragment.Margin = new MarginInfo(0,0,0,0);//添加段落的样式
            textfragment.TextState.LineSpacing = 2;
            textfragment.Margin.Top = top;

            // Makes the shared SimSun text state the default for the whole document, so the
            // fragment gets that font unless it sets its own.
            doc.PageInfo.DefaultTextState = textState;
            // Page numbers start at 1. A pageNum outside 1..Count throws, and the file is then
            // left unchanged.
            doc.Pages[pageNum].Paragraphs.Add(textfragment);			//将段落添加到指定页面集合中
            doc.Save(path);									//保存到pdf文档中
            doc.Dispose();
        }

        /// <summary>
        /// 增加首页字符串
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="text">添加的字符串</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="isBlod">是否粗体</param>
        /// <param name="top">距离顶部的距离</param>
        public static void AddStringToFile(string path, string text, int fontSize, bool isBlod, double top = 0)
        {
            // Despite the summary, the text goes on a new page appended at the end of the existing
            // file, not on the first page. The file at path is then saved over.
            AuthorizationLicense();
            EmptyMemory.ClearMemory();
            Document doc = new Document(path);
            Page page = doc.Pages.Add();						//在pdf中添加一个页面
            TextFragment textfragment = new TextFragment();					//创建一个 TextFragment 类的实例
            textfragment.Text = text;					//将文本信息传递给TextFragment 类的实例

            // A bold request sets Bold. Otherwise the fragment keeps its default style.
            textfragment.TextState.FontSize = fontSize;
            if (isBlod)
            {
                textfragment.TextState.FontStyle = FontStyles.Bold; 
            }
            textfragment.Margin = new MarginInfo(0, 0, 0, 0);//添加段落的样式
            textfragment.TextState.LineSpacing = 2;
            textfragment.Margin.Top = top;


            // The SimSun font set here is replaced at once by the culture check below. Only a
            // thread culture of exactly zh-CN keeps SimSun, and all other cultures get Arial.
            textfragment.TextState.Font = FontRepository.FindFont("SimSun");
            if (IsChineseSystem())
                textfragment.TextState.Font = FontRepository.FindFont("SimSun");
            else
                textfragment.TextState.Font = FontRepository.FindFont("Arial");

            page.Paragraphs.Add(textfragment);			//将段落添加到页面集合中
            doc.Save(path);									//保存到pdf文档中
            doc.Dispose();
        }

        /// <summary>
        /// 从Pdf文档中去除页面
        /// </summary>
        /// <param name="pdf_path"></param>
        public static void PdfDeleteLastPage(string pdf_path)
        {
            // Deletes the page whose number equals the page count, that is the last page, and
            // saves over the same path. Licensing isn't requested here.
            Document doc = new Document(pdf_path);
            int all = doc.Pages.Count;
            doc.Pages.Delete(all);
            doc.Save(pdf_path);
        }
        /// <summary>
        /// 从指定的页面开始到最后一页
        /// </summary>
        /// <param name="pdf_path"></param>
        /// <param name="start_delete_page"></param>
        public static void PdfDeletePage(string pdf_path, int start_delete_page)
        {
            Document doc = new Document(pdf_path);
            int all = doc.Pages.Count;
            List<int> ss = new List<int>();
            // Collects every page number from start_delete_page to the end. For example, a start
            // of 4 in a 6-page file gives [4, 5, 6] and leaves pages 1 to 3. A start greater than
            // the page count gives an empty array.
            for (int i = start_delete_page; i <= all; i++)
            {
                ss.Add(i);
            }
            var id_list = ss.ToArray();
            doc.Pages.Delete(id_list);
            doc.Save(pdf_path);
        }
        /// <summary>
        /// 创建文本样式
        /// </summary>
        /// <param name="text"></param>
        /// <param name="fontSzie"></param>
        /// <param name="isBold"></param>
        public static TextFragment createText(string text, float fontSzie, bool isBold)
        {
            // Builds a fragment that isn't attached to anything, with zero margin, line spacing 2
            // and an explicit Bold or Regular style. No font is set here. The table builders add
            // the fragment to a cell whose table has textState as its default cell text state.
            AuthorizationLicense();
            try
            {
                TextFragment textFragment = new TextFragment();
                textFragment.Text = text;
                textFragment.TextState.FontSize = fontSzie;
                textFragment.Margin = new MarginInfo(0, 0, 0, 0);
                textFragment.TextState.LineSpacing = 2;
                if (isBold)
                {
                    textFragment.TextState.FontStyle = FontStyles.Bold; 
                }
                else
                {
                    textFragment.TextState.FontStyle = FontStyles.Regular; 
                }
                return textFragment;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //创建书签
        public static void createBookMark(List<BookMarks> bookMarksList, string sourePath)
        {
            AuthorizationLicense();
            // Builds one top-level bookmark for each BookMarks item, with that item's
            // bookMarksList as its children. Only two levels are written, and lists nested under
            // children are never read.
            PdfBookmarkEditor bookmarks = new PdfBookmarkEditor();
            EmptyMemory.ClearMemory();
            try
            {
                // Binds the file by path. The save below then writes the bookmarks back to the
                // same path.
                bookmarks.BindPdf(sourePath);                                   //绑定Pdf文件
                foreach (BookMarks item in bookMarksList)
                {
                    Bookmark bookMark = new Bookmark();
                    bookMark.PageNumber = item.pageNum;
                    bookMark.Title = item.Title;
                    Bookmarks childBookMarks = new Bookmarks();
                    // Every top-level item must have a bookMarksList to enumerate, even if it is
                    // empty.
                    foreach (BookMarks subItem in item.bookMarksList)
                    {
                        Bookmark subBookMark = new Bookmark()
                        {
                            Title = subItem.Title,
                            PageNumber = subItem.pageNum
                        };
                        childBookMarks.Add(subBookMark);
                    }
                    bookMark.ChildItems = childBookMarks;
                    // Each bookmark is created as soon as it is built, so the order in the file
                    // follows the order of bookMarksList.
                    bookmarks.CreateBookmarks(bookMark);
                }
                bookmarks.Save(sourePath);                                      //将书签添加到Pdf文件中
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the bound file is always released before the
                // exception reaches the caller.
                bookmarks.Close();
                bookmarks.Dispose();
            }
        }
        /// <summary>
        /// 添加页码
        /// </summary>
        /// <param name="path"></param>
        public static bool addPageNum(string path)
        {
            AuthorizationLicense();
            EmptyMemory.ClearMemory();
            Document pdfDocument = null;
            FileStream fileStream = null;
            try
            {
             // The stream is opened read-write because the changed document is saved back into
             // this same stream, not to a path.
             fileStream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
             pdfDocument = new Document(fileStream);
             int pageCount = pdfDocument.Pages.Count;                       //获取pdf文档的页数
             // Page numbers start at 1, and each page gets its own HeaderFooter, so every footer
             // shows its own page number.
             for (int i = 1; i <= pageCount; i++)
             {
                HeaderFooter headfooter = new HeaderFooter();
                // The footer text is "current/total". For example, page 3 of a 10-page file shows
                // "3/10".
                TextFragment content = new TextFragment($"{i}/{pageCount}");
                content.TextState.FontSize = 12;
                content.HorizontalAlignment = HorizontalAlignment.Center;
                headfooter.Paragraphs.Add(content);
                // Replaces any footer the page already had.
                pdfDocument.Pages[i].Footer = headfooter;
             }
             // Writes the result into the stream the document was loaded from. The finally block
             // closes that stream afterwards.
             pdfDocument.Save(fileStream);
             return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
             if (fileStream != null) fileStream.Close();
             pdfDocument.Dispose();
            }
        }
        /// <summary>
        /// 图片缩放
        /// </summary>
        /// <param name="IntWidth">宽度</param>
        /// <param name="IntHeight">高度</param>
        /// <param name="TargetWidth">目标宽度</param>
        /// <param name="TargetHeight">目标高度</param>
        /// <param name="SourceImage">原图</param>
        public static void ZoomPicture(out double IntWidth, out double IntHeight, int TargetWidth, int TargetHeight, Aspose.Pdf.XImage SourceImage)
        {
            // Fits an image into TargetWidth by TargetHeight and keeps its aspect ratio. Images
            // smaller than the box keep their size and are never enlarged. The products below
            // start from a double, so no integer truncation happens. This overload takes an Aspose
            // XImage and doesn't dispose it.
            AuthorizationLicense();
            //原始图片的宽高
            if (SourceImage.Width > TargetWidth && SourceImage.Height <= TargetHeight)//原始图片的宽度大于目标图片的宽度并且原始图片的高度小于等于目标图片的高度
            {
                //宽度
                IntWidth = TargetWidth;
                //高度按照原始图片与目标图片宽度的比例进行缩放
                IntHeight = IntWidth * SourceImage.Height / SourceImage.Width;
            }
            else if (SourceImage.Width <= TargetWidth && SourceImage.Height > TargetHeight)//原始图片的宽度小于等于目标图片的宽度并且原始图片的高度大于目标图片的高度
            {
                //高度
                IntHeight = TargetHeight;
                //宽度按照原始图片与目标图片高度的比例进行缩放
                IntWidth = IntHeight * SourceImage.Width / SourceImage.Height;
            }
            else if (SourceImage.Width <= TargetWidth && SourceImage.Height <= TargetHeight)//原始图片的宽度小于等于目标图片的宽度并且原始图片的高度小于等于目标图片的高度
            {
                //高度
                IntHeight = SourceImage.Height;
                //宽度
                IntWidth = SourceImage.Width;
            }
            else//原始图片的宽度大于目标图片的宽度并且原始图片的高度大于目标图片的高度
            {
                //宽度
                IntWidth = TargetWidth;
                //高度按照原始图片与目标图片宽度的比例进行缩放
                IntHeight = IntWidth * SourceImage.Height / SourceImage.Width;
                // Both sides were too large: fitting the width alone can still leave the height
                // over the limit, so the height then decides. For example, 600 by 2000 into 540 by
                // 800: the width gives 540 by 1800, which is too tall, so the result is 800 × 600
                // / 2000 = 240 by 800. By contrast, 1000 by 1200 gives 540 by 648, which fits and
                // is kept.
                if (IntHeight > TargetHeight)//但是宽度确定后得到的高度大于限定范围的高度
                {
                    //高度
                    IntHeight = TargetHeight;
                    //宽度按照原始图片与目标图片高度的比例进行缩放
                    IntWidth = IntHeight * SourceImage.Width / SourceImage.Height;
                }
            }
        }

        /// <summary>
        /// 图片缩放
        /// </summary>
        /// <param name="IntWidth">宽度</param>
        /// <param name="IntHeight">高度</param>
        /// <param name="TargetWidth">目标宽度</param>
        /// <param name="TargetHeight">目标高度</param>
        /// <param name="SourceImage">原图</param>
        public static void ZoomPicture(out double IntWidth, out double IntHeight, int TargetWidth, int TargetHeight, System.Drawing.Image SourceImage)
        {
            // The same four-case fit as the XImage overload, for a System.Drawing image. For
            // example, 700 by 300 into 540 by 800 is wider but not taller than the box, so the
            // result is 540 by 540 × 300 / 700 ≈ 231.43.
            AuthorizationLicense();
            //原始图片的宽高
            if (SourceImage.Width > TargetWidth && SourceImage.Height <= TargetHeight)//原始图片的宽度大于目标图片的宽度并且原始图片的高度小于等于目标图片的高度
            {
                //宽度
                IntWidth = TargetWidth;
                //高度按照原始图片与目标图片宽度的比例进行缩放
                IntHeight = IntWidth * SourceImage.Height / SourceImage.Width;
            }
            else if (SourceImage.Width <= TargetWidth && SourceImage.Height > TargetHeight)//原始图片的宽度小于等于目标图片的宽度并且原始图片的高度大于目标图片的高度
            {
                //高度
                IntHeight = TargetHeight;
                //宽度按照原始图片与目标图片高度的比例进行缩放
                IntWidth = IntHeight * SourceImage.Width / SourceImage.Height;
            }
            else if (SourceImage.Width <= TargetWidth && SourceImage.Height <= TargetHeight)//原始图片的宽度小于等于目标图片的宽度并且原始图片的高度小于等于目标图片的高度
            {
                //高度
                IntHeight = SourceImage.Height;
                //宽度
                IntWidth = SourceImage.Width;
            }
            else//原始图片的宽度大于目标图片的宽度并且原始图片的高度大于目标图片的高度
            {
                //宽度
                IntWidth = TargetWidth;
                //高度按照原始图片与目标图片宽度的比例进行缩放
                IntHeight = IntWidth * SourceImage.Height / SourceImage.Width;
                if (IntHeight > TargetHeight)//但是宽度确定后得到的高度大于限定范围的高度
                {
                    //高度
                    IntHeight = TargetHeight;
                    //宽度按照原始图片与目标图片高度的比例进行缩放
                    IntWidth = IntHeight * SourceImage.Width / SourceImage.Height;
                }
            }
            // Disposes the caller's image, so callers must read nothing from it afterwards.
            // ImageToPdf, AppenPdfOrPricture and AppendPic all pass an image they loaded only for
            // this call.
            SourceImage.Dispose();
        }

        /// <summary>
        /// 添加图片到pdf中
        /// </summary>
        /// <param name="pageNum">插入页码</param>
        /// <param name="imgWidth">图片宽度</param>
        /// <param name="imgHeight">图片高度</param>
        /// <param name="x">距离左下角x坐标</param>
        /// <param name="y">距离左下角y坐标</param>
        /// <param name="imgPath">图片地址</param>
        /// <param name="InputPdfPath">源pdf地址</param>
        /// <param name="outPdfPath">输出文件地址</param>
        public static void AddImg(int pageNum, double imgWidth, double imgHeight, double x, double y, string imgPath, string InputPdfPath, string outPdfPath)
        {
            // Loads InputPdfPath, draws the image file on page pageNum and saves to outPdfPath.
            // AppendPic and AppenPdfOrPricture pass the same path for input and output, which
            // updates the file in place.
            AuthorizationLicense();
            try
            {
                Document pdfDocument = new Document(InputPdfPath);
                // The same 25% reduction as ImageToPdf. The corner given by x and y moves towards
                // the origin, and the width and height shrink to three quarters. For example, x =
                // 100 and imgWidth = 540 give llx = 75 and a drawn width of 405.
                double llx = x - x * 0.25;
                double lly = y - y * 0.25;
                double urx = imgWidth - imgWidth * 0.25;
                double ury = imgHeight - imgHeight * 0.25;
                // pageNum starts at 1 and must already exist. Callers add a blank page and save it
                // before calling this method.
                Page page = pdfDocument.Pages[pageNum];
                FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read);
                page.Resources.Images.Add(fs);                      //将图文件加入到pdf  Resources资源的Images中
                Rectangle rec = new Rectangle(llx, lly, urx + llx, ury + lly);
                page.AddImage(fs, rec);
                // The image stream is closed only after the save.
                pdfDocument.Save(outPdfPath);
                fs.Close();
                pdfDocument.Dispose();
            }
            catch (Exception ex)
            {
                // Logs only the message and then rethrows the original exception with its stack
                // intact.
                LogHelper.WriteLog("添加图片失败:" + ex.Message);
                throw;
            }
        }

        public static void AppendPng(string sourceFile, string mes)
        {
            // Returns without doing anything, and without reporting it, when either argument is
            // null or empty or when the file doesn't exist.
            if (string.IsNullOrEmpty(sourceFile) || string.IsNullOrEmpty(mes))
            {
                return;
            }

            if (!System.IO.File.Exists(sourceFile))
            {
                return;
            }
            AuthorizationLicense();
            EmptyMemory.ClearMemory();
            Document pdfDocument = null;
            try
            {
                // Appends a new last page that holds mes as plain text with default styling, and
                // saves over sourceFile.
                pdfDocument = new Document(sourceFile);
                Page page = pdfDocument.Pages.Add();                    //在pdf中添加一个页面
                TextFragment textfragment = new TextFragment();                 //创建一个 TextFragment 类的实例
                textfragment.Text = mes;               //将文本信息传递给TextFragment 类的实例
                page.Paragraphs.Add(textfragment);                       //将段落添加到页面集合中
                pdfDocument.Save(sourceFile);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Any exception from loading or saving is swallowed above, and the document is
                // still disposed here.
                if (pdfDocument != null)
                {
                    pdfDocument.Dispose();
                }
                
            }
        }

        /// <summary>
        /// 添加提示页
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="imgWidth"></param>
        /// <param name="imgHeight"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="xImg"></param>
        /// <param name="doc"></param>
        public static void addImg(int pageNum, double imgWidth, double imgHeight, double x, double y, System.IO.FileStream xImg, Document doc)
        {
            // Draws an image from the given stream onto a page of the in-memory document and
            // doesn't save. The stream is always closed and disposed in the finally block, so the
            // caller can't use it after this call.
            AuthorizationLicense();
            try
            {
                // Same 25% reduction of position and size as AddImg.
                double llx = x - x * 0.25;
                double lly = y - y * 0.25;
                double urx = imgWidth - imgWidth * 0.25;
                double ury = imgHeight - imgHeight * 0.25;
                Page page = doc.Pages[pageNum];
                // createPdfAddImg has just written the JPEG into this stream, which leaves its
                // position at the end. Rewinding makes the image read from its first byte.
                xImg.Position = 0;
                Rectangle rec = new Rectangle(llx, lly, urx + llx, ury + lly);
                page.AddImage(xImg, rec);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                xImg.Close();
                xImg.Dispose();
            }
        }

        /// <summary>
        /// 获取Pdf中所有图片
        /// </summary>
        /// <param name="path"></param>
        public static List<XImage> getImg(string path)
        {
            // Returns the first image of each form XObject on every page and then every image that
            // sits directly on the page, in page order. The document isn't disposed here, and the
            // returned XImage objects come from its pages.
            AuthorizationLicense();
            try
            {
                List<XImage> liImage = new List<XImage>();
                Document doc = new Document(path);
                //图片保存的位置            
                string pdf_img = System.IO.Path.GetDirectoryName(path) + "\\" + System.IO.Path.GetFileNameWithoutExtension(path);
                //找到image
                for (int pageCount = 1; pageCount <= doc.Pages.Count; pageCount++)
                {
                    Resources resources = doc.Pages[pageCount].Resources;
                    //找到该页的图片 扫描
                    if (doc.Pages[pageCount].Resources.Forms != null)
                    {
                        for (int imageCount = 1; imageCount <= doc.Pages[pageCount].Resources.Forms.Count; imageCount++)
                        {
                            //图片重复的问题
                            if (doc.Pages[pageCount].Resources.Forms[imageCount].Resources.Images.Count > 0)
                            {
                                XImage image = doc.Pages[pageCount].Resources.Forms[imageCount].Resources.Images[1];
                                if (!(image == null))
                                    liImage.Add(image);
                                //文件夹不存在的情况下要新建
                                if (!System.IO.Directory.Exists(pdf_img))
                                {
                                    System.IO.Directory.CreateDirectory(pdf_img);
                                }
                            }
                        }
                    }
                    if (doc.Pages[pageCount].Resources.Images != null)
                    {
                        // Image indexes start at 1 in Aspose resource collections, so the loop
                        // runs to Count inclusive.
                        for (int imageCount = 1; imageCount <= doc.Pages[pageCount].Resources.Images.Count; imageCount++)
                        {
                            // 文件夹不存在的情况下要新建
                            XImage image = doc.Pages[pageCount].Resources.Images[imageCount];
                            if (!System.IO.Directory.Exists(pdf_img))
                            {
                                System.IO.Directory.CreateDirectory(pdf_img);
                            }
                            if (!(image == null))
                                liImage.Add(image);
                        }
                    }
                }
                return liImage;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取图片
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int getImg(string path,int pageNum)
        {
            // Saves each image of one page as a JPEG into the folder next to the PDF and returns
            // how many were written: first one image per form XObject, then every image on the
            // page itself.
            AuthorizationLicense();
            int countImg = 0;
            try
            {
                Document doc = new Document(path);
                //图片保存的位置            
                string pdf_img = System.IO.Path.GetDirectoryName(path) + "\\" + System.IO.Path.GetFileNameWithoutExtension(path);
                Resources resources = doc.Pages[pageNum].Resources;
                //找到该页的图片 扫描
                if (doc.Pages[pageNum].Resources.Forms != null)
                {//Forms 窗体类型图片
                    for (int imageCount = 1; imageCount <= doc.Pages[pageNum].Resources.Forms.Count; imageCount++)
                    {
                        //图片重复的问题
                        if (doc.Pages[pageNum].Resources.Forms[imageCount].Resources.Images.Count > 0)
                        {
                            XImage image = doc.Pages[pageNum].Resources.Forms[imageCount].Resources.Images[1];
                            //文件夹不存在的情况下要新建
                            if (!System.IO.Directory.Exists(pdf_img))
                            {
                                System.IO.Directory.CreateDirectory(pdf_img);
                            }
                            //图片保存为jpg格式
                            FileStream fs = new FileStream(pdf_img + "\\" + DateTime.Now.ToFileTime().ToString() + "_" + countImg.ToString() + ".jpg", FileMode.Create);
                            image.Save(fs, ImageFormat.Jpeg);
                            fs.Close();
                            fs.Dispose();
                            countImg++;
                        }
                    }
                }
                if (doc.Pages[pageNum].Resources.Images != null)
                {
                    for (int imageCount = 1; imageCount <= doc.Pages[pageNum].Resources.Images.Count; imageCount++)
                    {
                        // 文件夹不存在的情况下要新建
                        XImage image = doc.Pages[pageNum].Resources.Images[imageCount];
                        if (!System.IO.Directory.Exists(pdf_img))
                        {
                            System.IO.Directory.CreateDirectory(pdf_img);
                        }
                        // countImg carries on from the form loop, so page images never reuse a
                        // counter value from a form image.
                        FileStream fs = new FileStream(pdf_img + "\\" + DateTime.Now.ToFileTime().ToString() + "_" + countImg.ToString() + ".jpg", FileMode.Create);
                        image.Save(fs, ImageFormat.Jpeg);
                        fs.Close();
                        fs.Dispose();
                        countImg++;
                    }
                }
                return countImg;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //以图片的形式生成pdf
        public static void createPdfAddImg(string sourcePath,string newPdfPath)
        {
            // Rebuilds a PDF that holds only the images of the source, one centred image per page,
            // using getImg, CreatePdf, ZoomPicture and addImg in that order.
            AuthorizationLicense();
            try
            {
                //首先获取pdf中图片
                List<XImage> images = getImg(sourcePath);
                //创建文件夹
                 string pdf_img = System.IO.Path.GetDirectoryName(sourcePath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(sourcePath);
                 //将图片插入pdf中
                 if (images!=null)
                 {
                    int index = 0;
                    // Creates images.Count blank pages first, so the page index + 1 that addImg
                    // needs exists for every image. With no images, a document with no added pages
                    // is saved.
                    CreatePdf(newPdfPath, images.Count);
                    Document doc = new Document(newPdfPath);
                     //最后获取pdf模板的高度和宽度
                     double width = doc.PageInfo.Width * 1.33;
                     double height = doc.PageInfo.Height * 1.33;
                     foreach (XImage img in images)
                     {
                         // Each image is written as "0.jpg", "1.jpg" and so on into the folder
                         // next to the source, created by getImg when it found an image. The same
                         // stream is then handed to addImg.
                         FileStream xImg = new FileStream(pdf_img + "\\" + index.ToString() + ".jpg", FileMode.Create);
                         //写入文件的宽度和高度
                         img.Save(xImg, ImageFormat.Jpeg);
                         double imgWidth;
                         double imgHeight;
                         // The XImage overload is used here, so the extracted image isn't
                         // disposed.
                         ZoomPicture(out imgWidth, out imgHeight, 540, 800, img);
                          // Centres the scaled image in a frame of page size times 1.33. Inside
                          // addImg, both the corner and the size then shrink by a quarter.
                          addImg(index + 1, imgWidth, imgHeight, (width - imgWidth) / 2, (height - imgHeight) / 2, xImg, doc);
                           // addImg has already closed and disposed this stream, so this call has
                           // no further effect.
                           xImg.Dispose();
                         index++;
                     }
                     doc.Save(newPdfPath);
                     doc.Dispose();
                 }
            }        
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="headerStyleList">表头样式集合</param>
        /// <param name="rowStyleList">正文样式集合</param>
        /// <param name="headerList">表头</param>
        /// <param name="rowList">显示行集合</param>
        /// <returns></returns>
        public static Table createTable(List<PdfCellStyle> headerStyleList, List<PdfCellStyle> rowStyleList, List<string> headerList, List<List<string>> rowList)
        {
            try
            {
                AuthorizationLicense();
                EmptyMemory.ClearMemory();
                Table table = new Table();
                // Both the outer border and every cell border are 0.1 wide and black.
                table.Border = new BorderInfo(BorderSide.All, 0.1f, Color.Black);
                table.DefaultCellBorder = new BorderInfo(BorderSide.All, 0.1f, Color.Black);
                table.Alignment = HorizontalAlignment.Center;
                // The header row is added first, before any data rows, so it stays as table row 1
                // even when headerList is null.
                Row row = new Row();
                row.DefaultCellPadding = new MarginInfo(5, 5, 5, 5);

                table.DefaultCellTextState = textState;
                table.Rows.Add(row);
                //添加表格头
                if (headerList != null)
                {
                    for (int j = 0; j < headerList.Count; j++)
                    {
                        // With no header styles, every column has minimum height 30 and the same
                        // width of 18 / headerList.Count whole centimetres, from integer division.
                        // For example, 4 headers give "4cm 4cm 4cm 4cm ", 5 headers give 3cm each,
                        // and more than 18 headers give 0cm.
                        if (headerStyleList == null || headerStyleList.Count == 0)
                        {
                            row.MinRowHeight = 30;
                            int cellWidth = 18 / headerList.Count;
                            table.ColumnWidths += string.Format("{0}cm ", cellWidth);
                        }
                        else
                        {
                            // With exactly one style, ColumnWidths is replaced rather than
                            // appended, so the table gets that single width and that style's
                            // height. The header text also uses this style.
                            if (headerStyleList.Count == 1)//表头只有一个单元格列
                            {
                                table.ColumnWidths = headerStyleList[0].CellWidth + "cm";
                                row.MinRowHeight = headerStyleList[0].CellHeight;
                            }
                            else
                            {
                                // The header row's minimum height is set again on every column, so
                                // it ends as the height of the last styled column. For example,
                                // heights 20, 35 and 25 leave 25.
                                row.MinRowHeight = headerStyleList[j].CellHeight;
                                table.ColumnWidths += string.Format("{0}cm ", headerStyleList[j].CellWidth);
                            }
                        }
                        row.Cells.Add(new Cell { Alignment = HorizontalAlignment.Center });
                        // Header text styling is taken per column from headerStyleList[j] when styles are given.
                        row.Cells[j].Paragraphs.Add(headerStyleList == null || headerStyleList.Count == 0 ? createText(headerList[j], textState.FontSize, false) : createText(headerList[j], headerStyleList[j].FontSize, headerStyleList[j].isBold));
                    }
                    //添加数据
                    for (int i = 0; i < rowList.Count; i++)
                    {
                        Row subrow = new Row();
                        subrow.DefaultCellPadding = new MarginInfo(5, 5, 5, 5);
                        // Data rows use the first header style's height as their minimum row
                        // height, or the header row's height when no styles are given.
                        subrow.MinRowHeight = headerStyleList == null || headerStyleList.Count == 0 ? row.MinRowHeight : headerStyleList[0].CellHeight;
                        // Every cell of the row is created first, so the next loop can fill each
                        // cell by its index.
                        foreach (var item in rowList[i])
                        {
                               subrow.Cells.Add(new Cell { Alignment = HorizontalAlignment.Center });
                        }
                        for (int j = 0; j < rowList[i].Count; j++)
                        {
                               subrow.Cells[j].Paragraphs.Add(createText(rowList[i][j], rowStyleList[j].FontSize, rowStyleList[j].isBold));
                        }
                        table.Rows.Add(subrow);
                    }
                }     
                return table;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="leftStyle">左列样式</param>
        /// <param name="rightStyle">右列样式</param>
        /// <returns></returns>
        public static Table createTable(PdfCellStyle leftStyle, PdfCellStyle rightStyle, Dictionary<string, string> tableContent)
        {
            try
            {
                AuthorizationLicense();
                EmptyMemory.ClearMemory();
                Table table = new Table();
                table.Border = new BorderInfo(BorderSide.All, 0.1f, Color.Black);
                table.DefaultCellBorder = new BorderInfo(BorderSide.All, 0.1f, Color.Black);
                table.Alignment = HorizontalAlignment.Center;
                table.DefaultCellTextState = textState;
                Row row = new Row();
                row.DefaultCellPadding = new MarginInfo(5, 5, 5, 5);
                table.Rows.Add(row);
                // Two columns: the key column uses leftStyle's width and the value column uses
                // rightStyle's width. The header row added above stays empty.
                table.ColumnWidths += string.Format("{0}cm {1}cm", leftStyle.CellWidth, rightStyle.CellWidth);

                foreach (var item in tableContent)
                {
                    Row subrow = new Row();
                    // Row height comes from leftStyle alone. rightStyle only sets the width and
                    // the text of the value cells.
                    subrow.MinRowHeight = leftStyle.CellHeight;
                    subrow.DefaultCellPadding = new MarginInfo(5, 5, 5, 5);
                    // The key cell is centred and the value cell below is left-aligned.
                    subrow.Cells.Add(new Cell { Alignment = HorizontalAlignment.Center});
                    subrow.Cells[0].Paragraphs.Add(createText(item.Key, leftStyle.FontSize, leftStyle.isBold));

                    subrow.Cells.Add(new Cell { Alignment = HorizontalAlignment.Left});
                    subrow.Cells[1].Paragraphs.Add(createText(item.Value, rightStyle.FontSize, rightStyle.isBold));

                    table.Rows.Add(subrow);
                }
                return table;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="headerStyleList">表头样式集合</param>
        /// <param name="rowStyle">正文样式，第一个表格正文字体一样，所以只设置了一个正文样式</param>
        /// <param name="headerList">表头</param>
        /// <param name="tableData">显示表格数据集合</param>
        /// <returns></returns>
        public static Table createTable(List<PdfCellStyle> headerStyleList, PdfCellStyle rowStyle, List<string> headerList, List<TableWithDetailData> tableData)
        {
            try
            {
                AuthorizationLicense();
                EmptyMemory.ClearMemory();
                Table table = new Table();
                table.Border = new BorderInfo(BorderSide.All, 0.1f, Color.Black);
                table.DefaultCellBorder = new BorderInfo(BorderSide.All, 0.1f, Color.Black);
                table.Alignment = HorizontalAlignment.Center;
                table.DefaultCellTextState = textState;
                Row row = new Row();
                row.DefaultCellPadding = new MarginInfo(5, 5, 5, 5);
                // The header row is added first and built the same way as in the first createTable
                // overload.
                table.Rows.Add(row);

                //添加表格头
                if (headerList != null)
                {
                    // Same column-width and header-height rules as the first overload. For
                    // example, with no styles, 3 headers each get 18 / 3 = 6cm.
                    for (int j = 0; j < headerList.Count; j++)
                    {
                        if (headerStyleList == null || headerStyleList.Count == 0)
                        {
                            row.MinRowHeight = 30;
                            int cellWidth = 18 / headerList.Count;
                            table.ColumnWidths += string.Format("{0}cm ", cellWidth);
                        }
                        else
                        {
                            if (headerStyleList.Count == 1)//表头只有一个单元格列
                            {
                                table.ColumnWidths = headerStyleList[0].CellWidth + "cm";
                                row.MinRowHeight = headerStyleList[0].CellHeight;
                            }
                            else
                            {
                                row.MinRowHeight = headerStyleList[j].CellHeight;
                                table.ColumnWidths += string.Format("{0}cm ", headerStyleList[j].CellWidth);
                            }
                        }
                        row.Cells.Add(new Cell { Alignment = HorizontalAlignment.Center });
                        row.Cells[j].Paragraphs.Add(headerStyleList == null || headerStyleList.Count == 0 ? createText(headerList[j], textState.FontSize, false) : createText(headerList[j], headerStyleList[j].FontSize, headerStyleList[j].isBold));
                    }

                    //添加数据
                    for (int i = 0; i < tableData.Count; i++)
                    {
                        Row subrow = new Row();
                        subrow.DefaultCellPadding = new MarginInfo(5, 5, 5, 5);
                        // Main rows use rowStyle.CellHeight. The detail rows below use the first
                        // header style's height instead, when header styles are given.
                        subrow.MinRowHeight = rowStyle.CellHeight;

                        //添加主行的列
                        foreach (var item in tableData[i].MainRowData)
                        {
                            subrow.Cells.Add(new Cell { Alignment = HorizontalAlignment.Center });
                        }
                        //添加主行的数据
                        for (int j = 0; j < tableData[i].MainRowData.Count; j++)
                        {
                            subrow.Cells[j].Paragraphs.Add(createText(tableData[i].MainRowData[j], rowStyle.FontSize, rowStyle.isBold));
                        }
                        //添加主行
                        table.Rows.Add(subrow);

                        //添加父级下的的子行行的列
                        if (tableData[i].ListDetails != null)
                        {
                            // Each detail row follows its main row and is drawn as two cells: a
                            // centred label and a left-aligned content cell.
                            foreach (var detail in tableData[i].ListDetails)
                            {
                                Row detailRow = new Row();
                                detailRow.DefaultCellPadding = new MarginInfo(5, 5, 5, 5);
                                // A detail row has a centred label cell using the first header
                                // style's font (or the row style when none is given), and one
                                // left-aligned content cell.
                                detailRow.MinRowHeight = headerStyleList == null || headerStyleList.Count == 0 ? rowStyle.CellHeight : headerStyleList[0].CellHeight;
                                detailRow.Cells.Add(new Cell { Alignment = HorizontalAlignment.Center });
                                detailRow.Cells[0].Paragraphs.Add(headerStyleList == null || headerStyleList.Count == 0 ? createText(detail.DetailText, rowStyle.FontSize, rowStyle.isBold) : createText(detail.DetailText, headerStyleList[0].FontSize, headerStyleList[0].isBold));

                                detailRow.Cells.Add(new Cell { Alignment = HorizontalAlignment.Left });
                                // Joins the detail values, each followed by a line break. For
                                // example, ["a", "b"] gives "a\r\nb\r\n", so each value appears on
                                // its own line in the cell.
                                string sb = "";
                                foreach (var data in detail.DetailData)
                                {
                                    sb += string.Format("{0}\r\n", data);
                                }

                                detailRow.Cells[1].Paragraphs.Add(createText(sb, rowStyle.FontSize, rowStyle.isBold));
                                // The content cell spans all columns but the label's, so the
                                // detail row is as wide as the header. For example, 5 headers make
                                // it span 4 columns.
                                detailRow.Cells[1].ColSpan = headerList.Count - 1;

                                //数据行
                                table.Rows.Add(detailRow);
                            }
                        }
                    }
                }

                return table;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 向目标文档中追加文件或者图片
        /// </summary>
        /// <param name="sourcePath">源文件路径</param>
        /// <param name="AppendPdfPathList">追加文档的字典key:标题,value:文档路径</param>
        /// <param name="IsHavetitle">是否启用标题</param>
        public static void AppenPdfOrPricture(string sourcePath, Dictionary<string, List<string>> AppendPdfPathList, bool IsHavetitle, BookMarks bookMarks = null)
        {
            // Appends the attachments listed under each title key to the PDF at sourcePath. PDF
            // files are added through RemoveHeaderAndFooter, addTitle and Insert, and images each
            // get a new page through addTitle and AddImg. When BookMarks is given, it collects one
            // child entry per key for createBookMark.
            AuthorizationLicense();
            EmptyMemory.ClearMemory();
            Document pdfDocument = new Document();
            try
            {
                foreach (KeyValuePair<string, List<string>> Item in AppendPdfPathList)
                {
                    pdfDocument.Dispose();
                    // The document is disposed and reloaded from disk for each key and each
                    // attachment, because the helpers called below change the file, and the page
                    // counts read here must reflect those changes.
                    pdfDocument = new Document(sourcePath);
                    bool isfirst = true;
                    // When IsHavetitle is false, or a key is the empty string, nothing from that
                    // key is appended. The loop only reloads the document.
                    if (IsHavetitle)//启用标题
                    {
                        if (Item.Key != "")
                        {
                            //如果有子目录附件
                            foreach (var subItem in Item.Value)
                            {
                                pdfDocument.Dispose();
                                pdfDocument = new Document(sourcePath);
                                if (System.IO.Path.GetExtension(subItem).ToLower() == ".pdf")
                                {
                                    // Only the first PDF under a key is changed: its top band on
                                    // page 1 is 90 high and its bookmarks are deleted, and the key
                                    // is written as a title on its page 1. These changes go into
                                    // the attachment file itself.
                                    if (isfirst)
                                    {
                                        Document tmpDoc = new Document(subItem);
                                        tmpDoc.Dispose();
                                        RemoveHeaderAndFooter(subItem,90);
                                        //添加附件标题
                                        addTitle(subItem, 1, Item.Key, 14, false,1,bookMarks);
                                        isfirst = false;
                                        // The child entry added by addTitle first holds page 1 of
                                        // the attachment. It is moved to the page where that page
                                        // will land after Insert. For example, a 12-page source
                                        // makes it 13.
                                        if (bookMarks!=null)
                                            bookMarks.bookMarksList[bookMarks.bookMarksList.Count-1].pageNum = pdfDocument.Pages.Count+1; 
                                    }
                                    // Appends all pages of the attachment to sourcePath. Insert's
                                    // return value isn't checked, so a failed append is skipped
                                    // without an error.
                                    Insert(sourcePath, subItem);
                                }
                                else if (System.IO.Path.GetExtension(subItem).ToLower() == ".jpg" || System.IO.Path.GetExtension(subItem).ToLower() == ".gif" || System.IO.Path.GetExtension(subItem).ToLower() == ".png" || System.IO.Path.GetExtension(subItem).ToLower() == ".bmp")
                                {
                                    //首先添加提示页
                                    pdfDocument.Pages.Add();
                                    pdfDocument.Save(sourcePath);
                                    if (isfirst)
                                    {
                                        //添加附件标题
                                        addTitle(sourcePath, pdfDocument.Pages.Count, Item.Key, 14, false,1,bookMarks);
                                        isfirst = false;
                                    }
                                    pdfDocument.Dispose();
                                    // Reloaded so that the page count and page size used below
                                    // come from the file that addTitle just saved.
                                    pdfDocument = new Document(sourcePath);
                                    //然后添加图片到提示页
                                    System.Drawing.Image img = System.Drawing.Image.FromFile(subItem);
                                    //获取pdf的宽度
                                    double width = pdfDocument.PageInfo.Width * 1.33;
                                    double height = pdfDocument.PageInfo.Height * 1.33;
                                    double imgWidth;
                                    double imgHeight;
                                    ZoomPicture(out imgWidth, out imgHeight, 540, 800, img);
                                    // Draws the image on the last page, centred in a frame of page
                                    // size times 1.33 and shrunk by a quarter inside AddImg, and
                                    // saves over sourcePath.
                                    AddImg(pdfDocument.Pages.Count, imgWidth, imgHeight, (width - imgWidth) / 2, (height - imgHeight) / 2, subItem, sourcePath, sourcePath);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposes whichever document instance was loaded last.
                pdfDocument.Dispose();
            }
        }
        /// <summary>
        /// 去除页眉页脚
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="top"></param>
        public static void RemoveHeaderAndFooter(string sourcePath,double top=72)
        {
            try
            {
                AuthorizationLicense();
                EmptyMemory.ClearMemory();
                // All bookmarks of the file are deleted before any redaction, so this method both
                // blanks the bands and removes the outline.
                delBookMark(sourcePath);
                Document pdfDocument = new Document(sourcePath);
                foreach (Page page in pdfDocument.Pages)
                {
                    // A top other than the default 72 sets the height of the top band on the first
                    // page only, and top is then reset to 72 for every later page. For example,
                    // top = 90 on a page 842 high covers y from 752 to 842 on page 1, and y from
                    // 770 to 842 on the other pages.
                    if (top!=72)
                    {
                        Rectangle rectangleTop = new Rectangle(0, page.Rect.Height -top, page.Rect.Width, page.Rect.Height);
                        RedactionAnnotation annotationTop = new RedactionAnnotation(page, rectangleTop);
                        annotationTop.FillColor = Color.White;
                        annotationTop.BorderColor = Color.White;
                        annotationTop.Color = Color.White;
                        annotationTop.IsInLineParagraph = false;
                        annotationTop.Margin = new MarginInfo(0, 0, 0, 0);
                        annotationTop.TextAlignment = HorizontalAlignment.Center;
                        page.Annotations.Add(annotationTop);
                        // The top band is only redacted when the document has more than one page.
                        // On a single-page file the white annotation is added, but the content
                        // under it isn't removed.
                        if (pdfDocument.Pages.Count > 1)
                        {
                            annotationTop.Redact();
                        }
                        //只处理投标文件封面页，后续标书不需要处理
                        top = 72;
                    }
                    else
                    {
                        Rectangle rectangleTop = new Rectangle(0, page.Rect.Height - 72, page.Rect.Width, page.Rect.Height);
                        RedactionAnnotation annotationTop = new RedactionAnnotation(page, rectangleTop);
                        annotationTop.FillColor = Color.White;
                        annotationTop.BorderColor = Color.White;
                        annotationTop.Color = Color.White;
                        annotationTop.Margin = new MarginInfo(0, 0, 0, 0);
                        annotationTop.TextAlignment = HorizontalAlignment.Center;
                        page.Annotations.Add(annotationTop);
                        if (pdfDocument.Pages.Count > 1)
                        {
                            annotationTop.Redact();
                        } 
                    }

       

                    // A 72-high band at the bottom of every page is always redacted, whatever the
                    // page count, which removes the footer content there.
                    Rectangle rectanglebuttom = new Rectangle(0, 0, page.Rect.Width, 72);
                    RedactionAnnotation annotationbuttom = new RedactionAnnotation(page, rectanglebuttom);
                    annotationbuttom.FillColor = Color.White;
                    annotationbuttom.BorderColor = Color.White;
                    annotationbuttom.Color = Color.White;
                    annotationbuttom.TextAlignment = HorizontalAlignment.Center;
                    annotationbuttom.Margin = new MarginInfo(0, 0, 0, 0);
                    page.Annotations.Add(annotationbuttom);
                    // Redact removes the content under the rectangle and leaves a white area.
                    annotationbuttom.Redact();
                }

                pdfDocument.Save(sourcePath);
                pdfDocument.Dispose();
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 添加编号
        /// </summary>
        /// <param name="path">Pdf文件路径</param>
        public static void addSerialToTitleAndBookMark(string path)
        {
            try
            {
                AuthorizationLicense();
                // Two passes: first the level-1 bookmarks and their children get numbers, then the
                // same numbers are written into the matching title text on the pages. Both passes
                // read titles from the collection extracted once, before any renaming.
                PdfBookmarkEditor bookmarkeditor = new PdfBookmarkEditor();
                bookmarkeditor.BindPdf(path);
                Bookmarks bookmarks = bookmarkeditor.ExtractBookmarks();                        //提取文件中的书签
                int i = 1;
                foreach (Bookmark item in bookmarks)                             					//遍历书签集合
                {
                    // Only level-1 bookmarks move the counter i, and their children are numbered
                    // i.1, i.2 and so on. For example, a second top-level entry "Terms-x" becomes
                    // "2. Terms", and its first child "Price" becomes "2.1 Price".
                    if (item.Level == 1)                                    					//获取书签级数
                    {
                       if(item.Title.LastIndexOf("-")>0)
                       {
                          // ModifyBookmarks finds the bookmark by its current full title,
                          // including any hyphen suffix, and gives it the numbered name without
                          // the suffix.
                          bookmarkeditor.ModifyBookmarks(item.Title, $"{i}. {item.Title.Substring(0,item.Title.LastIndexOf("-"))}");  //在书签中添加编号
                       }
                       else
                       {
                          bookmarkeditor.ModifyBookmarks(item.Title, $"{i}. {item.Title}");  //在书签中添加编号
                       }
                        //修改子目录编号
                        for(int j=0;j < item.ChildItems.Count;j++)
                        {
                             if (item.ChildItems[j].Title.LastIndexOf("-") > 0)
                                bookmarkeditor.ModifyBookmarks(item.ChildItems[j].Title,$"{i}.{j + 1} {item.ChildItems[j].Title.Substring(0,item.ChildItems[j].Title.LastIndexOf("-"))}");  //在书签中添加编号
                             else
                                bookmarkeditor.ModifyBookmarks(item.ChildItems[j].Title, $"{i}.{j + 1} {item.ChildItems[j].Title}");  //在书签中添加编号
                        }
                       i++;
                    }
                }
                // The bookmark editor saves and releases the file before the content editor binds
                // the same path.
                bookmarkeditor.Save(path);
                bookmarkeditor.Close();
                bookmarkeditor.Dispose();
                EmptyMemory.ClearMemory();
                //修改文本域
                i = 1;
                // Second pass: each title is searched for on its bookmark's page and replaced with
                // the numbered text. The search text drops the hyphen suffix in the same way
                // addTitle did when it drew the title, so both match.
                PdfContentEditor pdfeditor = new PdfContentEditor();
                pdfeditor.BindPdf(path);
                foreach (Bookmark item in bookmarks)                             					//遍历书签集合
                {
                    if (item.Level == 1)                                    					//获取书签级数
                    {
                       if(item.Title.LastIndexOf("-")>0)
                       {
                          pdfeditor.ReplaceText(item.Title.Substring(0, item.Title.LastIndexOf("-")),item.PageNumber, $"{i}. {item.Title.Substring(0, item.Title.LastIndexOf("-"))}");  //在标题中添加编号
                       }
                       else
                       {
                          pdfeditor.ReplaceText(item.Title, item.PageNumber, $"{i}. {item.Title}");  //在标题中添加编号
                       }
                        //修改子目录编号
                        for (int j = 0; j < item.ChildItems.Count; j++)
                        {
                            if (item.ChildItems[j].Title.LastIndexOf("-") > 0)
                                pdfeditor.ReplaceText(item.ChildItems[j].Title.Substring(0, item.ChildItems[j].Title.LastIndexOf("-")), item.ChildItems[j].PageNumber, $"{i}.{j + 1} {item.ChildItems[j].Title.Substring(0, item.ChildItems[j].Title.LastIndexOf("-"))}");  //在标题中添加编号
                            else
                                pdfeditor.ReplaceText(item.ChildItems[j].Title, item.ChildItems[j].PageNumber, $"{i}.{j + 1} {item.ChildItems[j].Title}");  //在标题中添加编号
                        }
                       i++;
                    }
                }
                // Clears the extracted collection once both passes have used it.
                bookmarks.Clear();
                pdfeditor.Save(path);
                pdfeditor.Dispose();
                pdfeditor.Close();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// 扩展名为.jpg | .gif | .png | .bmp的插入图片
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="appendFile"></param>
        public static void AppendPic(string sourceFile, string appendFile)
        {
            // Returns silently when either path is null, empty or not an existing file.
            if (string.IsNullOrEmpty(sourceFile) || string.IsNullOrEmpty(appendFile))
            {
                return;
            }

            if (!System.IO.File.Exists(sourceFile) || !System.IO.File.Exists(appendFile))
            {
                return;
            }
            AuthorizationLicense();
            Document pdfDocument=null;
            pdfDocument=new Document(sourceFile);
            //首先添加图片到提示页
            System.Drawing.Image img = System.Drawing.Image.FromFile(appendFile);
            //获取pdf的宽度
            double width = pdfDocument.PageInfo.Width * 1.33;
            double height = pdfDocument.PageInfo.Height * 1.33;
            double imgWidth;
            double imgHeight;
            ZoomPicture(out imgWidth, out imgHeight, 540, 800, img);
            // The blank page must be in the file before AddImg loads it. The document is saved and
            // disposed first, and the new last page number is kept for AddImg.
            pdfDocument.Pages.Add();
            pdfDocument.Save(sourceFile);
            int pageCount = pdfDocument.Pages.Count;
            pdfDocument.Dispose();
            // AddImg reopens sourceFile, draws the image centred on that page and saves over the
            // same file.
            AddImg(pageCount, imgWidth, imgHeight, (width - imgWidth) / 2, (height - imgHeight) / 2, appendFile, sourceFile, sourceFile);
            EmptyMemory.ClearMemory();
        }

        /// <summary>
        /// 删除书签
        /// </summary>
        /// <param name="path"></param>
        public static void delBookMark(string path)
        {
            try
            {
                AuthorizationLicense();
                // Removes every bookmark and saves over the same path. RemoveHeaderAndFooter calls
                // this before it redacts.
                PdfBookmarkEditor bookmarks = new PdfBookmarkEditor();
                bookmarks.BindPdf(path);
                bookmarks.DeleteBookmarks();
                bookmarks.Save(path);
                bookmarks.Dispose();
                bookmarks.Close();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// 优化资源
        /// </summary>
        /// <param name="path"></param>
        public static void optimizePdf(string path)
        {
            // Licensing isn't requested here. OptimizeResources is applied and the result is saved
            // over the same path.
            Document pdfDocument = new Document(path);
            pdfDocument.OptimizeResources();
            pdfDocument.Save(path);
            pdfDocument.Dispose();
            EmptyMemory.ClearMemory();
        }
        #endregion

        #region 新添加的
        /// <summary>
        /// 返回PDF具体页数
        /// </summary>
        /// <param name="generateFile">文件路径</param>
        /// <returns>返回具体页数</returns>

        public static int GetPdfPageCount(string generateFile)
        {
            // Returns 0 for a null or empty path, a missing file or any load error, which is
            // logged. A caller can't tell these cases apart from a file without pages.
            int pdfPageCount = 0;
            try
            {
                if (string.IsNullOrEmpty(generateFile))
                {
                    return pdfPageCount;
                }

                if (!System.IO.File.Exists(generateFile))
                {
                    return pdfPageCount;
                }
                AuthorizationLicense();
                EmptyMemory.ClearMemory();
                using (Aspose.Pdf.Document doc = new Document(generateFile))
                {
                    pdfPageCount =doc.Pages.Count;
                }
                EmptyMemory.ClearMemory();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取PDF页数出错", ex);
            }
            return pdfPageCount;

        }
        /// <summary>
        /// 增加首页字符串
        /// </summary>
        /// <param name="text">添加的字符串</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="isBlod">是否粗体</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="top">距离顶部的距离</param>
        public static bool AddStringToFile(string text, int fontSize, bool isBlod, string filePath, double top = 0)
        {
            try
            {
                // Builds a new one-page document holding only the text and saves it to filePath,
                // replacing any file there. Nothing is appended to an existing PDF.
                if (!AuthorizationLicense())
                {
                    LogHelper.WriteLog($"追加附件页的时候出错，没有正常加载lic");
                    return false;
                }
                EmptyMemory.ClearMemory();
                Document doc = new Document();
                Page page = doc.Pages.Add();						//在pdf中添加一个页面
                TextFragment textfragment = new TextFragment();					//创建一个 TextFragment 类的实例
                textfragment.Text = text;					//将文本信息传递给TextFragment 类的实例

                textfragment.TextState.FontSize = fontSize;
                if (isBlod)
                {
                    textfragment.TextState.FontStyle = FontStyles.Bold; 
                }
                // The second and fourth margin arguments are 80 and 40 millimetres, converted to
                // points by Aspose.Words.ConvertUtil. The first and third are 0.
                textfragment.Margin = new MarginInfo(0, Aspose.Words.ConvertUtil.MillimeterToPoint(80), 0, Aspose.Words.ConvertUtil.MillimeterToPoint(40));//添加段落的样式
                textfragment.TextState.LineSpacing = 2;

                // As in the path-based overload, the culture check replaces this font: SimSun for
                // zh-CN and Arial otherwise.
                textfragment.TextState.Font = FontRepository.FindFont("SimSun");
                if (IsChineseSystem())
                    textfragment.TextState.Font = Aspose.Pdf.Text.FontRepository.FindFont("SimSun");
                else
                    textfragment.TextState.Font = FontRepository.FindFont("Arial");

                page.Paragraphs.Add(textfragment);			//将段落添加到页面集合中
                doc.Save(filePath);                               //保存到pdf文档中

                EmptyMemory.ClearMemory();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"追加附件页的时候出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 增加首页字符串
        /// </summary>
        /// <param name="doc">目标文档</param>
        /// <param name="text">添加的字符串</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="isBlod">是否粗体</param>
        /// <param name="tmpPath">临时文件目录</param>
        /// <param name="top">距离顶部的距离</param>
        public static bool AddStringToFile(Document doc, string text, int fontSize, bool isBlod, string tmpPath, double top = 0)
        {
            try
            {
                AuthorizationLicense();
                EmptyMemory.ClearMemory();
                // Builds the text page in a temporary document and saves it under tmpPath as a
                // 32-hex-digit GUID file name, so calls don't collide. The pages are then appended
                // to doc through AddPdfFileToDocument, and the temporary file is deleted.
                Document tmpDoc = new Document();
                Page page = tmpDoc.Pages.Add();
                TextFragment textfragment = new TextFragment();					//创建一个 TextFragment 类的实例
                textfragment.Text = text;					//将文本信息传递给TextFragment 类的实例

                textfragment.TextState.FontSize = fontSize;
                if (isBlod)
                {
                    textfragment.TextState.FontStyle = FontStyles.Bold; ;
                }
                textfragment.Margin = new MarginInfo(0, Aspose.Words.ConvertUtil.MillimeterToPoint(80), 0, Aspose.Words.ConvertUtil.MillimeterToPoint(40));//添加段落的样式
                textfragment.TextState.LineSpacing = 2;

                textfragment.TextState.Font = FontRepository.FindFont("SimSun");
                if (IsChineseSystem())
                    textfragment.TextState.Font = FontRepository.FindFont("SimSun");
                else
                    textfragment.TextState.Font = FontRepository.FindFont("Arial");

                page.Paragraphs.Add(textfragment);			//将段落添加到页面集合中
                string tmpFilePath = System.IO.Path.Combine(tmpPath, System.Guid.NewGuid().ToString("N").ToString() + ".pdf");
                tmpDoc.Save(tmpFilePath);         //保存到pdf文档中
                // doc is changed only in memory, and the caller must save it.
                AddPdfFileToDocument(doc, tmpFilePath);
                EmptyMemory.ClearMemory();
                // The temporary file is deleted only after its pages have been appended. An
                // exception before this point leaves the file in tmpPath.
                if (System.IO.File.Exists(tmpFilePath))
                {
                    System.IO.File.Delete(tmpFilePath);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"追加附件页的时候出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 添加页码
        /// </summary>
        /// <param name="path"></param>
        public static bool AddPageNum(string path)
        {
            AuthorizationLicense();
            EmptyMemory.ClearMemory();
            Document pdfDocument = null;
            try
            {
                //完全去掉页眉页脚
                RemoveHeaderAndFooter(path);
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
                {
                    pdfDocument = new Document(fileStream);
                    int pageCount = pdfDocument.Pages.Count;                       //获取pdf文档的页数
                    for (int i = 1; i <= pageCount; i++)
                    {
                        HeaderFooter headfooter = new HeaderFooter();
                        TextFragment content = new TextFragment($"{i}/{pageCount}");
                        content.TextState.FontSize = 12;
                        content.HorizontalAlignment = HorizontalAlignment.Center;
                        // The footer's top margin of 50 places the "current/total" text within the
                        // bottom band that was just cleared.
                        headfooter.Margin.Top = 50;
                        headfooter.Paragraphs.Add(content);
                        pdfDocument.Pages[i].Footer = headfooter;
                    }
                    // Saved into the same stream it was loaded from. The using block then closes
                    // the stream.
                    pdfDocument.Save(fileStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (pdfDocument != null)
                    pdfDocument.Dispose();
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="filePath"></param>
        public static bool AddPdfFileToDocument(Document doc, string filePath)
        {
            // Appends all pages of the PDF at filePath to the end of doc in memory. The caller
            // must save doc. Failures are logged and return false.
            if (!AuthorizationLicense())
                return false;
            EmptyMemory.ClearMemory();
            try
            {
                List<Page> addPageList = new List<Page>();
                Document docAddend = new Document(filePath);
                doc.Pages.Add(docAddend.Pages);
                docAddend.FreeMemory();
                EmptyMemory.ClearMemory();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"追加PDF失败", ex);
                EmptyMemory.ClearMemory();
                return false;
            }
        }

        //向完稿的doc中追加Page 页码
        public static bool AddPageNum(Document doc)
        {
            AuthorizationLicense();
            EmptyMemory.ClearMemory();
            try
            {
                // Footers are added only after the in-memory redaction pass succeeds. Like the
                // path-based AddPageNum, the footers are "current/total" with a top margin of 50.
                // doc isn't saved here.
                if (RemoveHeaderAndFooter(doc))//删除页眉页脚后（目的是清除附件页的页眉页脚）
                {
                    int pageCount = doc.Pages.Count;                    //获取pdf文档的页数
                    for (int i = 1; i <= pageCount; i++)
                    {
                        HeaderFooter headfooter = new HeaderFooter();
                        TextFragment content = new TextFragment($"{i}/{pageCount}");
                        content.TextState.FontSize = 12;
                        content.HorizontalAlignment = HorizontalAlignment.Center;
                        headfooter.Margin.Top = 50;
                        headfooter.Paragraphs.Add(content);
                        doc.Pages[i].Footer = headfooter;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 去除页眉页脚
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="top"></param>
        public static bool RemoveHeaderAndFooter(Document doc, double top = 72)
        {
            try
            {
                AuthorizationLicense();
                EmptyMemory.ClearMemory();
                // The same band rules as the path-based overload: a custom top applies to the
                // first page only, and the top band is redacted only in documents with more than
                // one page. Bookmarks aren't touched and nothing is saved, and any failure returns
                // false.
                foreach (Page page in doc.Pages)
                {
                    if (top != 72)
                    {
                        Rectangle rectangleTop = new Rectangle(0, page.Rect.Height - top, page.Rect.Width, page.Rect.Height);
                        RedactionAnnotation annotationTop = new RedactionAnnotation(page, rectangleTop);
                        annotationTop.FillColor = Color.White;
                        annotationTop.BorderColor = Color.White;
                        annotationTop.Color = Color.White;
                        annotationTop.IsInLineParagraph = false;
                        annotationTop.Margin = new MarginInfo(0, 0, 0, 0);
                        annotationTop.TextAlignment = HorizontalAlignment.Center;
                        page.Annotations.Add(annotationTop);
                        if (doc.Pages.Count > 1)
                        {
                            annotationTop.Redact();
                        }
                        //只处理投标文件封面页，后续标书不需要处理
                        top = 72;
                    }
                    else
                    {
                        Rectangle rectangleTop = new Rectangle(0, page.Rect.Height - 72, page.Rect.Width, page.Rect.Height);
                        RedactionAnnotation annotationTop = new RedactionAnnotation(page, rectangleTop);
                        annotationTop.FillColor = Color.White;
                        annotationTop.BorderColor = Color.White;
                        annotationTop.Color = Color.White;
                        annotationTop.Margin = new MarginInfo(0, 0, 0, 0);
                        annotationTop.TextAlignment = HorizontalAlignment.Center;

                        page.Annotations.Add(annotationTop);
                        if (doc.Pages.Count > 1)
                        {
                            annotationTop.Redact();
                        }
                    }
                    Rectangle rectanglebuttom = new Rectangle(0, 0, page.Rect.Width, 72);
                    RedactionAnnotation annotationbuttom = new RedactionAnnotation(page, rectanglebuttom);
                    annotationbuttom.FillColor = Color.White;
                    annotationbuttom.BorderColor = Color.White;
                    annotationbuttom.Color = Color.White;
                    annotationbuttom.TextAlignment = HorizontalAlignment.Center;
                    annotationbuttom.Margin = new MarginInfo(0, 0, 0, 0);
                    page.Annotations.Add(annotationbuttom);
                    annotationbuttom.Redact();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //删除目录书签
        public static bool DelBookMark(Document doc)
        {
            try
            {
                AuthorizationLicense();
                PdfBookmarkEditor bookmarks = new PdfBookmarkEditor();
                // Binds the in-memory document and deletes its bookmarks without saving, so the
                // change reaches disk only when the caller saves doc.
                bookmarks.BindPdf(doc);
                bookmarks.DeleteBookmarks();
                bookmarks.Close();
                bookmarks.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 在文档中插入目录
        /// </summary>
        /// <param name="coverPageCount">封面页数</param>
        /// <returns></returns>
        public static Page InsertTOCInfo(Document doc, int coverPageCount)
        {

            try
            {
                //必须添加授权，否则Insert方法插入目录会失败
                AuthorizationLicense();
                // Inserts a new page after the cover pages. For example, coverPageCount 2 makes
                // the contents page page 3 and moves every later page up by one, so page numbers
                // worked out earlier must be adjusted.
                Page tocPage = doc.Pages.Insert(coverPageCount + 1);
                TocInfo tocInfo = new TocInfo();

                // With IsCountTocPages false, page numbers listed in the contents are counted as
                // if the contents pages didn't take up pages.
                tocInfo.IsCountTocPages = false;                                    //目录是否计数以及要不要显示在页面上
                tocInfo.LineDash = Aspose.Pdf.Text.TabLeaderType.Dot;               //制表符行分隔符样式 连续点的样式
                TextFragment title = new TextFragment("目录");
                title.TextState.FontSize = 21;
                title.TextState.Font = Aspose.Pdf.Text.FontRepository.FindFont("SimSun");
                title.IsInNewPage = false;                                            //目录是否独占一页
                title.HorizontalAlignment = HorizontalAlignment.Center;             //居中显示
                tocPage.Paragraphs.Add(title);
                tocPage.TocInfo = tocInfo;
                //设置目录和目录数据的样式！
                tocInfo.FormatArrayLength = 6;
                SetTOCFormatArrayStyle(tocInfo, 0, 0, 0, TabLeaderType.Dot, FontStyles.Bold);
                // Level index 1 is indented 10 on the left. The other levels have no indent, and
                // only level index 0 is bold.
                SetTOCFormatArrayStyle(tocInfo, 1, 10, 0, TabLeaderType.Dot, FontStyles.Regular);
                SetTOCFormatArrayStyle(tocInfo, 2, 0, 0, TabLeaderType.Dot, FontStyles.Regular);
                SetTOCFormatArrayStyle(tocInfo, 3, 0, 0, TabLeaderType.Dot, FontStyles.Regular);
                SetTOCFormatArrayStyle(tocInfo, 4, 0, 0, TabLeaderType.Dot, FontStyles.Regular);
                SetTOCFormatArrayStyle(tocInfo, 5, 0, 0, TabLeaderType.Dot, FontStyles.Regular);

                return tocPage;
            }
            catch (Exception Ex)
            {
                LogHelper.WriteLog("插入目录失败", Ex);
                // A failure is logged and returns null. Callers must check the result before
                // passing it to InsertPageHeading.
                return null;
            }

        }

        /// <summary>
        /// 设置TOCInfo的内容格式的样式
        /// </summary>
        /// <param name="tocInfo">TOCInfo对象</param>
        /// <param name="index">索引</param>
        /// <param name="left">左间距</param>
        /// <param name="right">右间距</param>
        /// <param name="lineDesh">目录引导线的样式</param>
        private static void SetTOCFormatArrayStyle(TocInfo tocInfo, int index, int left, int right, Aspose.Pdf.Text.TabLeaderType lineDesh, Aspose.Pdf.Text.FontStyles fontStyle)
        {
            // Every level gets a top margin of 10, size 15, the SimSun font, the given leader
            // style and the given bold or regular style.
            tocInfo.FormatArray[index].Margin.Left = left;
            tocInfo.FormatArray[index].Margin.Right = right;
            tocInfo.FormatArray[index].Margin.Top = 10;
            tocInfo.FormatArray[index].LineDash = lineDesh;
            tocInfo.FormatArray[index].TextState.FontStyle = fontStyle;
            tocInfo.FormatArray[index].TextState.Font = Aspose.Pdf.Text.FontRepository.FindFont("SimSun");
            tocInfo.FormatArray[index].TextState.FontSize = 15;
        }

        /// <summary>
        /// 创建标题以及标题指向的页码
        /// </summary>
        /// <param name="doc">创建目录的doc</param>
        /// <param name="tocPage">创建目录的page</param>
        /// <param name="level">创建目录的级别</param>
        /// <param name="pageNum">创建目录的页数(需要获取到目录中包含内容以及目录的页数)</param>
        /// <param name="HeadingName">目录名称</param>
        public static bool InsertPageHeading(Document doc, Page tocPage, int level, int pageNum, string HeadingName)
        {
            try
            {
                int curpageindex = doc.Pages.Count;
                Heading heading = new Heading(level);                                       //创建目录等级
                TextSegment segment = new TextSegment();
                heading.TocPage = tocPage;                                                  //目录页码tocPage
                heading.Segments.Add(segment);
                // pageNum starts at 1 and must name a page that already exists. The entry links to
                // that page, and Top set to the page height points at its top edge.
                heading.DestinationPage = doc.Pages[pageNum];                                   //目录指向的页码
                heading.Top = doc.Pages[pageNum].Rect.Height;
                heading.StartNumber = 1;
                // Names longer than 20 characters are cut to their first 20 characters plus "(略)".
                // For example, a 25-character name shows 20 characters and the marker.
                if (HeadingName.Length > 20)//大于20则截断
                {
                    HeadingName = HeadingName.Substring(0, 20) + "(略)";
                }
                segment.Text = HeadingName;           //目录标题
                heading.TextState.ForegroundColor = Aspose.Pdf.Color.Black;
                // Automatic Arabic numbering puts a number before each entry in the order headings
                // are added to tocPage.
                heading.IsInList = true;
                heading.Style = NumberingStyle.NumeralsArabic;                  //目录序号  
                heading.IsAutoSequence = true;
                // The heading is added to the contents page, where it is drawn as one entry of the
                // contents.
                tocPage.Paragraphs.Add(heading);           //添加标题到目录页面集合中
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("创建标题标题失败", ex);
                return false;
            }

        }

        /// <summary>
        /// 设置页眉信息
        /// </summary>
        /// <param name="page">页面</param>
        /// <param name="styleInfoDic">样式编码与文本</param>
        public static void SetHeaderInfo(Page page, Dictionary<string, string> styleInfoDic = null)
        {
            // The header has 13 mm side margins converted to points. Its content is a blank row,
            // the configured header text, and then one styled line followed by a blank row for
            // each entry of styleInfoDic.
            HeaderFooter headerInfo = new HeaderFooter();
            headerInfo.Margin.Left = Aspose.Words.ConvertUtil.MillimeterToPoint(13);
            headerInfo.Margin.Right = Aspose.Words.ConvertUtil.MillimeterToPoint(13);

            // A Top value that can't be parsed leaves top at 0, so the header's top margin becomes
            // 0.
            double.TryParse(Consts.bidfileStyle.PHeaderStyle.Top, out double top);
            headerInfo.Margin.Top = Aspose.Words.ConvertUtil.MillimeterToPoint(top);

            InsertEmptyRow(headerInfo);

            TextFragment textFragment1 = new TextFragment(Consts.bidfileStyle.PHeaderStyle.Content);
            // float.Parse throws on a font size that isn't a number. Nothing here catches it, so
            // the exception reaches the caller.
            textFragment1.TextState.FontSize = float.Parse(Consts.bidfileStyle.PHeaderStyle.TFont.FontSize);
            textFragment1.TextState.Font = FontRepository.FindFont("Microsoft YaHei UI");
            textFragment1.TextState.ForegroundColor = GetColor(Consts.bidfileStyle.PHeaderStyle.TFont.ForeColor);
            textFragment1.TextState.FontStyle = GetFontStyles(Consts.bidfileStyle.PHeaderStyle.TFont.IsBold);
            textFragment1.HorizontalAlignment = Consts.bidfileStyle.PHeaderStyle.GetHorizontalAlign;
            headerInfo.Paragraphs.Add(textFragment1);

            if (styleInfoDic != null && styleInfoDic.Count > 0)
            {
                foreach (string styleCode in styleInfoDic.Keys)
                {
                    // Each key of styleInfoDic must match the FontCode of a title style, because
                    // the font size, name, colour and bold setting all come from that style.
                    var fontDto = Consts.bidfileStyle.PTitleStyle.Find(o => o.FontCode.Equals(styleCode));
                    var overstyle = new TextFragment(styleInfoDic[styleCode]);
                    overstyle.TextState.FontSize = float.Parse(fontDto.FontSize);
                    overstyle.TextState.Font = GetFont(fontDto.FontName);
                    overstyle.TextState.ForegroundColor = GetColor(fontDto.ForeColor);
                    overstyle.TextState.FontStyle = GetFontStyles(fontDto.IsBold);
                    overstyle.HorizontalAlignment = HorizontalAlignment.Left;
                    headerInfo.Paragraphs.Add(overstyle);

                    InsertEmptyRow(headerInfo);
                }
            }

            // The header Height in millimetres, minus 1, converted to points. For example, "20"
            // gives 19 mm ≈ 53.86 points.
            float pagemarginTop = (float)Aspose.Words.ConvertUtil.MillimeterToPoint(float.Parse(Consts.bidfileStyle.PHeaderStyle.Height) - 1);

            // The rectangle starts left of the page content by the left page margin, so that it
            // begins at the page edge. It spans the full page width, and its height is the header
            // height worked out above.
            var tq = new Aspose.Pdf.Drawing.Rectangle(-(float)page.PageInfo.Margin.Left, (float)page.PageInfo.Margin.Top - pagemarginTop, (float)page.Rect.Width, pagemarginTop);
            tq.GraphInfo.Color = Color.Red;
            tq.GraphInfo.FillColor = Color.White;

            // 绘制方框的类，并将线宽设置为零。
            Aspose.Pdf.Drawing.Graph gra = new Aspose.Pdf.Drawing.Graph(0, 0);
            gra.GraphInfo.Color = Color.White;
            gra.GraphInfo.LineWidth = 0F;
            gra.Shapes.Add(tq);
            // The white rectangle is added as a page paragraph, in addition to the header that is
            // assigned next.
            page.Paragraphs.Add(gra);

            page.Header = headerInfo;
        }

        /// <summary>
        /// 设置页脚信息
        /// </summary>
        /// <param name="page">页面</param>
        /// <param name="currentPageNumber"> 页码</param>
        /// <param name="totalPageNumber">总页数</param>
        public static void SetFooterInfo(Page page, int currentPageNumber, int totalPageNumber)
        {
            HeaderFooter footerInfo = new HeaderFooter();
            footerInfo.Margin.Left = Aspose.Words.ConvertUtil.MillimeterToPoint(13);
            footerInfo.Margin.Right = Aspose.Words.ConvertUtil.MillimeterToPoint(13);

            double.TryParse(Consts.bidfileStyle.PFooterStyle.Bottom, out double bottom);
            // The footer's top margin is 13 mm minus the configured Bottom. For example, a Bottom
            // of "5" gives 8 mm, and a value that can't be parsed gives 13 mm.
            footerInfo.Margin.Top = Aspose.Words.ConvertUtil.MillimeterToPoint(13 - bottom);

            // FormatStr receives the current page as {0} and the total as {1}. For example,
            // "{0}/{1}" on page 2 of 9 gives "2/9".
            TextFragment textFragment1 = new TextFragment(String.Format(Consts.bidfileStyle.PNumberStyle.FormatStr, currentPageNumber, totalPageNumber));
            textFragment1.TextState.FontSize = float.Parse(Consts.bidfileStyle.PNumberStyle.TFont.FontSize);
            textFragment1.TextState.Font = GetFont(Consts.bidfileStyle.PNumberStyle.TFont.FontName);
            textFragment1.TextState.ForegroundColor = GetColor(Consts.bidfileStyle.PNumberStyle.TFont.ForeColor);
            textFragment1.TextState.FontStyle = GetFontStyles(Consts.bidfileStyle.PNumberStyle.TFont.IsBold);
            textFragment1.HorizontalAlignment = Consts.bidfileStyle.PNumberStyle.GetHorizontalAlign;
            footerInfo.Paragraphs.Add(textFragment1);

            InsertEmptyRow(footerInfo);

            TextFragment textFragment2 = new TextFragment(Consts.bidfileStyle.PFooterStyle.Content);
            textFragment2.TextState.FontSize = float.Parse(Consts.bidfileStyle.PFooterStyle.TFont.FontSize);
            textFragment2.TextState.Font = FontRepository.FindFont("Microsoft YaHei UI");
            textFragment2.TextState.ForegroundColor = GetColor(Consts.bidfileStyle.PFooterStyle.TFont.ForeColor);
            textFragment2.TextState.FontStyle = GetFontStyles(Consts.bidfileStyle.PFooterStyle.TFont.IsBold);
            textFragment2.HorizontalAlignment = Consts.bidfileStyle.PFooterStyle.GetHorizontalAlign;
            footerInfo.Paragraphs.Add(textFragment2);

            // The footer Height minus 1 mm, converted to points in the same way as the header
            // band.
            float pagemarginBottom = (float)Aspose.Words.ConvertUtil.MillimeterToPoint(float.Parse(Consts.bidfileStyle.PFooterStyle.Height) - 1);

            var tq = new Aspose.Pdf.Drawing.Rectangle(-(float)page.PageInfo.Margin.Left, (float)(page.PageInfo.Margin.Bottom - page.Rect.Height), (float)page.Rect.Width, pagemarginBottom);
            tq.GraphInfo.Color = Color.Red;
            tq.GraphInfo.FillColor = Color.White;

            // 绘制方框的类，并将线宽设置为零。
            Aspose.Pdf.Drawing.Graph gra = new Aspose.Pdf.Drawing.Graph(0, 0);
            gra.GraphInfo.Color = Color.White;
            gra.GraphInfo.LineWidth = 0F;
            gra.Shapes.Add(tq);
            page.Paragraphs.Add(gra);

            page.Footer = footerInfo;
        }

        private static Color GetColor(string fontColor)
        {
            try
            {
                // Expects "R,G,B". For example, "255,0,0" gives red. Parts that aren't numbers
                // become 0. Leading or trailing spaces are accepted by int.TryParse. Fewer than
                // three parts, or a null string, throw and end up as black.
                string[] colors = fontColor.Split(',');
                int.TryParse(colors[0], out int red);
                int.TryParse(colors[1], out int green);
                int.TryParse(colors[2], out int blue);
                return Color.FromArgb(red, green, blue);
            }
            catch (Exception)
            {
                return Aspose.Pdf.Color.Black;
            }

        }

        private static Aspose.Pdf.Text.FontStyles GetFontStyles(string fontStyle)
        {
            try
            {
                // Only the exact string "01" gives Bold. Any other value gives Regular. A null
                // value throws, which is logged and also gives Regular.
                if (fontStyle.Equals("01"))
                {
                    return Aspose.Pdf.Text.FontStyles.Bold; 
                }
                return Aspose.Pdf.Text.FontStyles.Regular;
            }
            catch (Exception ex)
            {
                string strLog = $"获取字体是否加粗样式异常：{ex}";
                LogHelper.WriteLog(strLog);
                return Aspose.Pdf.Text.FontStyles.Regular;
            }
        }

        /// <summary>
        /// 查找字体，不存在默认使用微软雅黑 Microsoft YaHei
        /// </summary>
        /// <param name="fontName"></param>
        /// <returns></returns>
        public static Font GetFont(string fontName)
        {
            try
            {
                // If the lookup throws, the font named in the catch is used instead.
                Font font = FontRepository.FindFont(fontName);
                return font;
            }
            catch
            {
                return Aspose.Pdf.Text.FontRepository.FindFont("Microsoft YaHei UI");
            }
        }

        private static void InsertEmptyRow(HeaderFooter headerfooter)
        {
            // The blank row takes its style from the title style with code "F007". A FontName of
            // "宋体" maps to SimSun, and any other name maps to Microsoft YaHei.
            var blankRowFontDto = Consts.bidfileStyle.PTitleStyle.Find(c => c.FontCode.Equals("F007"));
            // An empty fragment still takes up one line at the style's font size, which spaces the
            // lines of the header or footer.
            TextFragment blankRow = new TextFragment(string.Empty);  
            blankRow.TextState.FontSize = float.Parse(blankRowFontDto.FontSize);
            blankRow.TextState.Font = FontRepository.FindFont(blankRowFontDto.FontName.Equals("宋体") ? "SimSun" : "Microsoft YaHei");
            blankRow.TextState.ForegroundColor = GetColor(blankRowFontDto.ForeColor);
            blankRow.TextState.FontStyle = GetFontStyles(blankRowFontDto.IsBold);
            blankRow.HorizontalAlignment = HorizontalAlignment.Left;
            headerfooter.Paragraphs.Add(blankRow);
        }

        /// <summary>
        /// 是否存在空白页
        /// </summary>
        /// <param name="pdfDocument">pdf文档对象</param>
        /// <param name="msg">返回为空白页码</param>
        /// <param name="action">进度条</param>
        /// <returns>true存在</returns>
        public static bool IsHaveBlankPage(Document pdfDocument,out string msg, Action<float> action)
        {
            // Returns true and puts the blank page numbers in msg joined by ";". For example,
            // blank pages 2 and 5 give "2;5".
            msg = "";
            string blankpagenum = "";//空白页
            float progressBarValue = 0f;
            foreach (Page great in pdfDocument.Pages)
            {
                // IsBlank(0) is given a threshold of 0.
                if (great.IsBlank(0))
                {
                    blankpagenum += great.Number + ";";
                }
                if (great.Number == pdfDocument.Pages.Count)
                {
                    progressBarValue = 100;
                }
                else
                {
                    // Progress runs from 30 to 100. For example, page 2 of 4 gives 2 / 4 × 70 + 30
                    // = 65, and the last page always reports 100.
                    progressBarValue = float.Parse(great.Number.ToString()) / float.Parse(pdfDocument.Pages.Count.ToString()) * 70 + 30;
                }

                action?.Invoke(progressBarValue);
            }

            // Any blank page adds at least two characters, such as "3;", so this holds exactly
            // when a blank page was found, and the trailing ";" is then removed.
            if (blankpagenum.Length-1 > 0)
            {
                msg=blankpagenum.Substring(0, blankpagenum.Length - 1);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The callback receives the progress and the number of the latest blank page found so far,
        /// or 0 if none has been found yet. It returns silently when the file can't be loaded.
        /// </summary>
        public static void IsHaveBlankPage(string filePath,Action<float,int> action)
        {
            int blankpagenum = 0;//空白页
            var pdfDocument = GetDocumentByFilePath(filePath);
            if (pdfDocument == null)
                return;
            float progressBarValue = 10;
            action?.Invoke(progressBarValue, blankpagenum);
            foreach (Page great in pdfDocument.Pages)
            {
                if (great.IsBlank(0))
                {
                    blankpagenum = great.Number;
                }
                if (great.Number == pdfDocument.Pages.Count)
                {
                    progressBarValue = 100;
                }
                else
                {
                    // Progress starts at 10 and reaches 100 on the last page. For example, page 1
                    // of 3 gives 1 / 3 × 90 + 10 = 40.
                    progressBarValue = float.Parse(great.Number.ToString()) / float.Parse(pdfDocument.Pages.Count.ToString()) * 90 + 10;
                }

                action?.Invoke(progressBarValue, blankpagenum);
            }
        }

        /// <summary>
        /// 是否存在密码
        /// </summary>
        /// <param name="pdfDocument"></param>
        /// <returns></returns>
        public static bool IsHavePassword(Document pdfDocument)
        {
            if (pdfDocument.IsEncrypted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否存在签章
        /// </summary>
        /// <param name="pdfDocument"></param>
        /// <returns></returns>
        public static bool IsHaveSignature(Document pdfDocument)
        {
            try
            {
                // The checks run in a fixed order and return at the first hit: empty signature
                // fields, signed fields, widget annotations with a signature parent or a name or
                // contents with a keyword, stamp, square and circle annotations with a keyword,
                // and finally the form fields. Any exception is logged and gives false.
                PdfFileSignature pdfSign = new PdfFileSignature(pdfDocument);
                //存在任何一个签章，则有
                if (pdfSign.GetBlankSignNames().Count > 0)
                {
                    return true;
                }

                if (pdfSign.GetSignNames().Count > 0)
                {
                    return true;
                }

                //检测页面注释是否含有签名
                foreach (Page page in pdfDocument.Pages)
                {
                    foreach (var annotation in page.Annotations)
                    {
                        //如果注释是Widget注释
                        var widgetAnnotation = annotation as WidgetAnnotation;
                        if (widgetAnnotation != null)
                        {
                            //如果父字段是SignatureField
                            if (widgetAnnotation.Parent != null && widgetAnnotation.Parent is SignatureField)
                            {
                                return true;
                            }
                            //如果父字段名是签名等字段
                            if (widgetAnnotation.Parent != null)
                            {
                                var pname = widgetAnnotation.Parent.PartialName ?? widgetAnnotation.Parent.AlternateName ?? "";
                                // The keyword checks lower-case the name first, which affects only
                                // the Latin keywords, and the Chinese keywords are matched as
                                // written. The name comes from PartialName, then AlternateName,
                                // then the empty string.
                                if (pname.ToLower().Contains("签名") || pname.ToLower().Contains("signature") || pname.ToLower().Contains("sign") || pname.ToLower().Contains("签章"))
                                {
                                    return true;
                                }
                            }

                        }

                        if (annotation.AnnotationType == AnnotationType.Widget)
                        {//如果注释类型是Widget
                            string content = annotation.Contents;
                            if (content != null && (content.ToLower().Contains("签名") || content.ToLower().Contains("signature") || content.ToLower().Contains("签章")))
                            {
                                return true;
                            }
                            //如果注释名字包含签名关键字
                            var widgetNamek = annotation.FullName ?? annotation.Name ?? "";
                            if (widgetNamek.ToLower().Contains("签名") || widgetNamek.ToLower().Contains("signature") || widgetNamek.ToLower().Contains("sign") || widgetNamek.ToLower().Contains("签章"))
                            {
                                return true;
                            }
                        }
                        //如果注释是Stamp图章、Square矩形框或Circle圆形批注且包含指定字段
                        if (annotation.AnnotationType == AnnotationType.Stamp || annotation.AnnotationType == AnnotationType.Square || annotation.AnnotationType == AnnotationType.Circle)
                        {
                            
                            //内容里包含签名印章关键字
                            string contentContains = annotation.Contents;
                            //其他名字里包含签名印章关键字
                            var widgetName = annotation.FullName ?? annotation.Name ?? "";
                            if ((!string.IsNullOrEmpty(contentContains) && (contentContains.ToLower().Contains("签章") || contentContains.ToLower().Contains("签名") || contentContains.ToLower().Contains("signature") || contentContains.ToLower().Contains("seal"))) || (!string.IsNullOrEmpty(widgetName) && (widgetName.ToLower().Contains("签章") || widgetName.ToLower().Contains("签名") || widgetName.ToLower().Contains("signature") || widgetName.ToLower().Contains("seal"))))
                            {
                                return true;
                            }
                        }
                    }
                }

                //检测文档的所有字段是否包含签名
                if (pdfDocument.Form != null && pdfDocument.Form.Fields != null)
                {
                    foreach (Field field in pdfDocument.Form.Fields)
                    {
                        SignatureField signatureField = field as SignatureField;
                        if (signatureField != null)
                        {
                            //如果是SignatureField，则认为该字段是签名
                            return true;
                        }
                    }
                }                
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("检查签章时出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 删除空白页
        /// </summary>
        /// <param name="pdfFilePath">pdf文件路径</param>
        /// <param name="pagenumbers">要删除的页码集合，从1开始</param>
        /// <param name="action">进度条</param>
        /// <returns></returns>
        public static bool DeleteBlankPage(string pdfFilePath, List<int> pagenumbers, Action<int> action)
        {
            try
            {
                var pdfDocument = GetDocumentByFilePath(pdfFilePath);
                int progressBarValue = 10;
                action?.Invoke(progressBarValue);
                // Pages are visited from last to first, so a deletion never shifts a page that
                // hasn't been checked yet, and pagenumbers keeps meaning the original numbers. For
                // example, deleting 2 and 4 from 5 pages removes 4 first and then 2.
                for (int i = pdfDocument.Pages.Count; i >= 1; i--)
                {
                    if (pagenumbers.Contains(i))
                    {
                        //删除页面
                        pdfDocument.Pages.Delete(i);
                    }

                    if (i == 1)
                    {
                        progressBarValue = 100;
                    }
                    else
                    {
                        // The progress uses the page count after any deletions so far. It starts
                        // at 10 and always ends at 100 when i reaches 1.
                        progressBarValue = (int)((float)(pdfDocument.Pages.Count - i) / pdfDocument.Pages.Count * 90 + 10);
                    }

                    action?.Invoke(progressBarValue);
                }

                // Saved over the same path. If the file couldn't be loaded, the null document
                // throws, and that is logged and gives false.
                pdfDocument.Save(pdfFilePath);

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除空白页时出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取Pdf文档对象
        /// </summary>
        /// <param name="pdfFilePath"></param>
        /// <returns></returns>
        public static Document GetDocumentByFilePath(string pdfFilePath)
        {
            try
            {
                // Returns null on any load failure after logging it. The caller owns the returned
                // document.
                AuthorizationLicense();
                EmptyMemory.ClearMemory();
                Document pdfDocument = new Document(pdfFilePath);
                return pdfDocument;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载PDF文档对象时失败", ex);
                return null;
            }
        }

        /// <summary>
        /// PDF转图片
        /// </summary>
        /// <param name="document">pdf文档对象</param>
        /// <param name="savePath">图片路径</param>
        /// <param name="imagePathList">文档转图片的路径存储变量</param>
        /// <param name="chapterType">章节类型</param>
        /// <returns></returns>
        public static bool PDFToImg(Document document, string savePath, ref List<string> imagePathList, string chapterType = "")
        {
            try
            {
                // Creates the output folder if needed. Each page becomes a file named chapterType
                // followed by its page number, such as "A3.jpg" for page 3 with chapterType "A".
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                double docHeight = document.PageInfo.Height;
                double docWidth = document.PageInfo.Width;

                //默认100DPI,建议使用图标96DPI,对应矢量渲染值96，矢量打印值300
                JpegDevice jpegDevice = new JpegDevice(100);
                for (int i = 1; i <= document.Pages.Count; i++)
                {
                    string fileName = Path.Combine(savePath, string.Format("{0}{1}.jpg", chapterType, i));
                    FileStream imageStream = new System.IO.FileStream(fileName, FileMode.OpenOrCreate);
                    try
                    {
                        jpegDevice.Process(document.Pages[i], imageStream);
                        imageStream.Close();
                        // A path is added to the list only after its page was rendered and the
                        // stream closed.
                        imagePathList.Add(fileName);
                    }
                    catch (Exception ex)
                    {
                        // When one page fails, its partly written image is deleted and false is
                        // returned. Images already written for earlier pages stay on disk and in
                        // imagePathList.
                        imageStream.Close();
                        System.IO.File.Delete(fileName);
                        LogHelper.WriteLog("PDF转图片失败：", ex);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PDF转图片失败：", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 图片转为pdf
        /// </summary>
        /// <param name="imagePathList">图片来源目录</param>
        /// <param name="document">参考的pdf文档对象</param>
        /// <param name="savePdfPath">保存pdf文件目录</param>
        /// <returns></returns>
        public static bool ImgToPdfBySourceDocSize(List<string> imagePathList, Document document, string savePdfPath)
        {
            try
            {
               // The new document copies the page height and width of the reference document, so
               // pages added below have that size.
               Document pdfDocument = CreatePdf();

                pdfDocument.PageInfo.Height = document.PageInfo.Height;
                pdfDocument.PageInfo.Width = document.PageInfo.Width;
                int index = 1;
                foreach (string imagePath in imagePathList)
                {
                    if (System.IO.File.Exists(imagePath))
                    {
                        // index follows the new page's number. Each image fills the whole page
                        // rectangle, so its aspect ratio isn't kept.
                        pdfDocument.Pages.Add();
                        Page page = pdfDocument.Pages[index];
                        page.AddImage(imagePath, pdfDocument.Pages[index].Rect);
                        index = index + 1;
                    }
                    else
                    {
                        // A missing image stops the conversion, and nothing is saved to
                        // savePdfPath.
                        LogHelper.WriteLog("图片转为PDF时出错,未找到：" + imagePath);
                        return false; 
                    }
                }
                pdfDocument.Save(savePdfPath);
                pdfDocument.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("图片转PDF失败：", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否中国系统
        /// </summary>
        /// <returns></returns>
        public static bool IsChineseSystem()
        {
            // True only when the current thread culture is exactly "zh-CN", ignoring case. For
            // example, "zh-TW" or "en-US" give false.
            string nowCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            return (nowCulture.ToLower() == "zh-cn");
        }

        //添加文本水印
        public static void AddTextWatermark(Document pdfDocument)
        {
            try
            {
                // No watermark is added when no watermark style is configured.
                if (Consts.waterMarkStyle == null)
                {
                    return;
                }

                // Empty settings fall back to defaults: a random 32-hex-digit GUID as text, size
                // 24, the font named here, and a rotation of 45. A value that Convert can't parse
                // throws and is logged in the catch block, and then no page gets a watermark.
                string watermarkText = !string.IsNullOrEmpty(Consts.waterMarkStyle.WatermarkText) ? Consts.waterMarkStyle.WatermarkText : Guid.NewGuid().ToString("N");
                float fontSize = !string.IsNullOrEmpty(Consts.waterMarkStyle.FontSize) ? Convert.ToSingle(Consts.waterMarkStyle.FontSize) : 24;
                string typeFont = !string.IsNullOrEmpty(Consts.waterMarkStyle.TypeFont) ? Consts.waterMarkStyle.TypeFont : "Microsoft YaHei";

                double rotationDegree = !string.IsNullOrEmpty(Consts.waterMarkStyle.Rotation) ? Convert.ToSingle(Consts.waterMarkStyle.Rotation) : 45;//旋转度数
                double opacityValue = !string.IsNullOrEmpty(Consts.waterMarkStyle.Opacity) ? Convert.ToSingle(Consts.waterMarkStyle.Opacity) : 0.5;//透明度设置 越小越浅

                bool isBold = !string.IsNullOrEmpty(Consts.waterMarkStyle.IsBold) ? Convert.ToBoolean(Consts.waterMarkStyle.IsBold) : false;
                Color fontColor = !string.IsNullOrEmpty(Consts.waterMarkStyle.FontColor) ? GetColor(Consts.waterMarkStyle.FontColor) : Color.Black;

                //水印样式配置
                TextStamp textStamp = new TextStamp(watermarkText);
                // Background false draws the stamp over the page content rather than behind it.
                textStamp.Background = false;
                textStamp.RotateAngle = rotationDegree;
                textStamp.TextState.Font = FontRepository.FindFont(typeFont);
                textStamp.TextState.FontSize = fontSize;
                if (isBold)
                {
                    textStamp.TextState.FontStyle = Aspose.Pdf.Text.FontStyles.Bold;
                }
                textStamp.TextState.ForegroundColor = fontColor;

                //循环添加至每页
                for (int i = 1; i <= pdfDocument.Pages.Count; i++)
                {
                    double width = pdfDocument.Pages[i].PageInfo.Width;
                    double height = pdfDocument.Pages[i].PageInfo.Height;
                    //位置设置，为正中间
                    textStamp.HorizontalAlignment = HorizontalAlignment.Center;
                    textStamp.VerticalAlignment = VerticalAlignment.Center;
                    textStamp.XIndent = width / 2;
                    textStamp.YIndent = height / 2;

                    pdfDocument.Pages[i].AddStamp(textStamp);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加水印失败", ex);
            }
        }
        #endregion
    }
}
