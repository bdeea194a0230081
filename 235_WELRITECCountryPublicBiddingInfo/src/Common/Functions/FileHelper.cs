/*
 * Prepares temporary working folders for each edit type and fills Word template bookmarks with
 * data values. InitCurrentEditPath builds a folder under the application temp path and clears its
 * old subfolders. It then stores new GUID-named folders in static Consts paths that other code
 * reads. The two fill methods open the destination .docx with the OpenXml SDK and match each
 * bookmark named gxebd_<id>_<number> against a DataItemId. They write the value into the run that
 * follows the bookmark start, and differ only in how they lay out multi-line values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using Word = Microsoft.Office.Interop.Word;
using WELRITEC.CountryPublicBiddingInfo.Model;
using System.Data;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Xml.Linq;

namespace WELRITEC.CountryPublicBiddingInfo.Common.Functions
{
    public class FileHelper
    {
        /// <summary>
        /// 根据编辑操作的类型，初始化当前项目或公告的编辑路径
        /// </summary>
        /// <param name="editType"></param>
        /// <returns></returns>
        public static bool InitCurrentEditPath(EditType editType)
        {
            try
            {
                bool isSuccess = false;

                LogHelper.WriteLog(">>>当前进度： 执行当前项目编辑路径的创建操作");

                string basePath = BaseLibrary.Application.GetApplicationResTempPath();
                // Example: with ApplicationID "X" and EditType.Project the folder is
                // <temp>\X\Project, so each edit type has its own folder and clearing one leaves
                // the others alone.
                basePath = basePath + Path.DirectorySeparatorChar + Consts.ApplicationID;
                basePath = Path.Combine(basePath, editType.ToString());

                if (!Directory.Exists(basePath))
                {
                    Directory.CreateDirectory(basePath);
                }

                // Every existing subfolder for this edit type is deleted recursively, so calling
                // this again discards the previous session's files of the same type. An exception
                // is only logged: deletion stops at the failing folder and setup continues.
                try
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(basePath);
                    DirectoryInfo[] dirinfos = dirInfo.GetDirectories();
                    for (int i = (dirinfos.Length - 1); i >= 0; --i)
                    {
                        dirinfos[i].Delete(true);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }

                //项目编辑模式
                if (editType == EditType.Project)
                {
                    // Format "N" gives 32 hex digits without hyphens, so each call yields a new
                    // folder name.
                    Consts.ProjectEditPath = Path.Combine(basePath, Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(Consts.ProjectEditPath);// 创建一个临时文件夹用来保存下载附件

                    LogHelper.WriteLog(">>>当前进度： 完成临时项目路径的创建操作");
                }
                //公告编辑模式
                else if (editType == EditType.Download)
                {
                    // Download mode sets DownLoadEditPath and BulletinEditPath2 and leaves
                    // BulletinEditPath as it was.
                    Consts.DownLoadEditPath = Path.Combine(basePath, Guid.NewGuid().ToString("N"));
                    Consts.BulletinEditPath2 = Path.Combine(basePath, Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(Consts.DownLoadEditPath);// 创建一个临时文件夹用来临时处理下载附件
                    Directory.CreateDirectory(Consts.BulletinEditPath2);// 创建一个临时文件夹用来临时处理第二批生成的公告

                    LogHelper.WriteLog(">>>当前进度： 完成临时公告下载路径的创建操作");
                }
                else
                {
                    // Any other edit type sets BulletinEditPath and BulletinEditPath2 to two fresh
                    // sibling folders under the same base.
                    Consts.BulletinEditPath = Path.Combine(basePath, Guid.NewGuid().ToString("N"));
                    Consts.BulletinEditPath2 = Path.Combine(basePath, Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(Consts.BulletinEditPath);// 创建一个临时文件夹用来保存下载附件
                    Directory.CreateDirectory(Consts.BulletinEditPath2);// 创建一个临时文件夹用来保存下载附件

                    LogHelper.WriteLog(">>>当前进度： 完成临时公告路径的创建操作");
                }

                // Success is judged only by the base folder existing. Any exception above is
                // logged and turned into false instead of propagating.
                if (!Directory.Exists(basePath))
                {
                    return false;
                }
                else
                {
                    isSuccess = true;
                }
                return isSuccess;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);

                return false;
            }
        }

        /// <summary>
        /// 模板Word书签填充操作
        /// </summary>
        /// <param name="sourceDoc">Source document path</param>
        /// <param name="destDoc">Destination document path</param>
        /// <param name="bookmarkData">Text be filled into bookmarks</param>
        public static void FillBookmarksUsingOpenXml(string sourceDoc, string destDoc, DataItemList bookmarkData)
        {
            string OpenXmlUrl = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (WordprocessingDocument doc = WordprocessingDocument.Open(destDoc, true))
            {
                var part = doc.MainDocumentPart;

                NameTable nt = new NameTable();
                XmlNamespaceManager nsManager = new XmlNamespaceManager(nt);
                nsManager.AddNamespace("w", OpenXmlUrl);
                XmlDocument node = new XmlDocument(nt);
                node.Load(part.GetStream());

                foreach (DataItem item in bookmarkData.ItemList)
                {
                    // The bookmarks are rescanned for every data item, so an id used by several
                    // bookmarks (gxebd_Name_1 and gxebd_Name_2) fills all of them.
                    var bookmarks = part.Document.Body.Descendants<BookmarkStart>().Select(bm => bm);

                    foreach (BookmarkStart bookmark in bookmarks)//在整个word文档中搜索书签{
                    {
                        // The greedy group takes everything between gxebd_ and the last underscore
                        // followed by one to three digits, so gxebd_Project_Name_12 yields
                        // Project_Name. A name that does not match yields an empty key.
                        Regex reg = new Regex(@"gxebd_(.*)_\d{1,3}");
                        Match m = reg.Match(bookmark.Name);
                        string sKey = m.Groups[1].Value;
                        if (sKey == item.DataItemId)
                        {
                            // Only a Run that directly follows the bookmark start under the same
                            // parent is filled. That run must already contain a Text element,
                            // whose text is overwritten.
                            var run = bookmark.NextSibling<Run>();
                            if (run != null)
                            {
                                // A null value is written back into the item as an empty string,
                                // so the caller's DataItemList is changed too.
                                if (item.DataItemValue == null)
                                {
                                    item.DataItemValue = "";
                                }
                                // Carriage returns are dropped and the value is split on line
                                // feeds: "a\r\nb" gives ["a","b"], and a single-line value gives
                                // one element.
                                string[] strArray = item.DataItemValue.Replace("\r", "").Split('\n');
                                if (strArray.Length == 1)
                                {
                                    //------->简单替换
                                    (run.GetFirstChild<Text>()).Text = item.DataItemValue;
                                }
                                else
                                {
                                    // All lines stay inside the one run. The first line reuses the
                                    // existing Text, later lines are appended as new Text
                                    // elements, and a Break goes between consecutive lines, so
                                    // "a\nb" becomes Text a, Break, Text b.
                                    for (int j = 0; j < strArray.Length; j++)
                                    {
                                        if (j == 0)
                                        {
                                            OpenXmlElement FirstElement = run.GetFirstChild<Text>();
                                            (FirstElement as Text).Text = strArray[j];
                                        }
                                        else
                                        {
                                            // 创建新元素
                                            Text text = OpenXMLHelper.CreateText(strArray[j]);
                                            run.AppendChild(text);
                                        }
                                        if (j != strArray.Length - 1)
                                        {
                                            run.AppendChild(OpenXMLHelper.CreateBreak());
                                        }
                                    }
                                }
                                // Everything after the filled run up to the bookmark end, such as
                                // leftover template runs, is removed so only the new value remains
                                // inside the bookmark.
                                OpenXmlElement element = run.NextSibling();
                                FileHelper.RemoveAllBelowElementsInBookmark(element);// 除去书签后所有元素
                            }
                        }
                    }
                }
                 node.Save(doc.MainDocumentPart.GetStream(FileMode.Create));
            }
        }

        //遍历该节点的父亲节点获得段落节点
        private static Paragraph getElementParagraph(OpenXmlElement bookmark, JustificationValues jv)
        {
            //word版本不一样导致生成的Book xml文件不一样，
            //有的在bookmarkStart节点下面生成段落标记（pPr）节点有的是在节点后面是段落节点
            OpenXmlElement p = bookmark.Parent;
            // Climbs from the bookmark's parent until it reaches a Paragraph. The bookmark must
            // lie inside a paragraph that has a ParagraphProperties child, or appending the
            // Justification throws.
            while (!(p is Paragraph))
            {
                p = p.Parent;
            }
            Paragraph element = (Paragraph)p;

            //设置段落对齐方式
            Justification jc = new Justification();
            jc.Val = jv;
            element.GetFirstChild<ParagraphProperties>().AppendChild(jc);
            return element;
        }

        /// <summary>
        /// 删除后续元素
        /// </summary>
        /// <param name="nextNode"></param>
        public static void RemoveAllBelowElementsInBookmark(OpenXmlElement nextNode)
        {
            // Removal stops at a BookmarkEnd or at the end of the sibling chain, whichever comes
            // first. Passing a BookmarkEnd itself removes
            // nothing.
            while (nextNode != null && !(nextNode is BookmarkEnd))
            {
                // The next sibling is read before Remove detaches the current node, because a
                // detached node no longer has siblings.
                OpenXmlElement prevNode = nextNode;
                nextNode = prevNode.NextSibling();
                prevNode.Remove();
            }
        }

        /// <summary>
        /// 模板Word书签填充操作
        /// </summary>
        /// <param name="sourceDoc">Source document path</param>
        /// <param name="destDoc">Destination document path</param>
        /// <param name="bookmarkData">Text be filled into bookmarks</param>
        public static void FillBookmarksUsingOpenXmlOverride(string sourceDoc, string destDoc, DataItemList bookmarkData)
        {
            string OpenXmlUrl = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (WordprocessingDocument doc = WordprocessingDocument.Open(destDoc, true))
            {
                var part = doc.MainDocumentPart;

                NameTable nt = new NameTable();
                XmlNamespaceManager nsManager = new XmlNamespaceManager(nt);
                nsManager.AddNamespace("w", OpenXmlUrl);
                XmlDocument node = new XmlDocument(nt);
                node.Load(part.GetStream());

                foreach (DataItem item in bookmarkData.ItemList)
                {
                    // ToList takes a snapshot of the bookmarks first, because the loop inserts
                    // paragraphs into the body and removes bookmark starts from it.
                    var bookmarks = part.Document.Body.Descendants<BookmarkStart>().Select(bm => bm).ToList();

                    foreach (BookmarkStart bookmark in bookmarks)//在整个word文档中搜索书签{
                    {
                        Regex reg = new Regex(@"gxebd_(.*)_\d{1,3}");
                        Match m = reg.Match(bookmark.Name);
                        string sKey = m.Groups[1].Value;
                        if (sKey == item.DataItemId)
                        {
                            var run = bookmark.NextSibling<Run>();
                            if (run != null)
                            {
                                if (item.DataItemValue == null)
                                {
                                    item.DataItemValue = "";
                                }
                                // A value containing \r\n is split into lines; a final line
                                // without a trailing \r\n is kept, so "a\r\nb" and "a\r\nb\r\n"
                                // both give two paragraphs.
                                Regex reg2 = new Regex(@"(.*)\r\n", RegexOptions.IgnoreCase);
                                Regex reg3 = new Regex(@"(?<line>.*)\r\n|(?<line>.+)$", RegexOptions.IgnoreCase);
                                // Only values containing a CRLF take the paragraph path. A value
                                // with bare line feeds is written as a single text.
                                if (reg2.IsMatch(item.DataItemValue))
                                {
                                    // Climbs to the paragraph holding the bookmark. New paragraphs
                                    // go after it, and that original paragraph, including its run,
                                    // stays in place.
                                    OpenXmlElement element = (bookmark as OpenXmlElement).Parent;
                                    while (!(element is Paragraph))
                                    {
                                        element = element.Parent;
                                    }
                                    Paragraph head = (Paragraph)element;
                                    MatchCollection mc = reg3.Matches(item.DataItemValue);
                                    // Groups[1] is the named line group. Each match becomes a new
                                    // plain, not bold, paragraph inserted after the previous one,
                                    // so "a\r\nb" leaves the original paragraph followed by
                                    // paragraphs a and b.
                                    for (int j = 0; j < mc.Count; j++)
                                    {
                                        // 替换首段落内容
                                        string s = mc[j].Groups[1].Value;
                                        // 创建段落内容
                                        ReportCommon reportCommon = new ReportCommon()
                                        {
                                            Text = s,
                                            IsBold = false
                                        };
                                        Paragraph p = OpenXMLHelper.CreateParagraph(reportCommon);
                                        // 将创建的段落插入到原段落中
                                        (head as OpenXmlElement).InsertAfterSelf<Paragraph>(p);
                                        // Moving head to the new paragraph keeps the lines in
                                        // their original order instead of reversing them.
                                        head = p;
                                    }
                                    // 最后删除书签
                                    (bookmark as OpenXmlElement).Remove();
                                }
                                else
                                {
                                    //------->简单替换
                                    (run.GetFirstChild<Text>()).Text = item.DataItemValue;
                                    // Same trimming as RemoveAllBelowElementsInBookmark: siblings
                                    // after the run are removed until the bookmark end is reached.
                                    OpenXmlElement ele = run.NextSibling();
                                    while (ele != null && !(ele is BookmarkEnd))
                                    {
                                        OpenXmlElement prevNode = ele;
                                        ele = prevNode.NextSibling();
                                        prevNode.Remove();
                                    }
                                }
                            }
                        }
                    }
                }
                node.Save(doc.MainDocumentPart.GetStream(FileMode.Create));
            }
        }
    }
}
