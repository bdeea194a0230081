/*
 * Builds the bid document's business and technical evaluation-factor tables as Word files with
 * Aspose.Words. The public Create reads EvaluationFactors.xml and uses GetTenderStructFilePath to
 * find each table's target file and title in the chapter-structure XML. It copies a .docx template
 * to that file and hands the document to the private Create. That method clears old tables and
 * writes one four-column table per pack, listing the leaf factors whose EvalBidType matches the
 * table type. The public method then sets the "title" bookmark and saves. Both tables share one
 * deserialized factor set and are built business first, then technical.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using Aspose.Words;
using Comm.Library.XML;
using System.IO;
using WELRITEC.TenderStructure.Model;
using WELRITEC.TenderStructure.Common;
using WELRITEC.BaseLibrary;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 生成投标文件商务评审表、技术评审表技术力量表格
    /// </summary>
    public class CreateBusTecTable
    {
         /// <summary>
       /// 生成表格
       /// </summary>
       /// <param name="type"> 商务评审表：01；技术评审表：02</param>
       /// <param name="msg"></param>
       /// <returns></returns>
        public static bool Create(String type, out String msg)
        {
            // type "01" builds the business table, "02" the technical one, and null or empty
            // builds both. Returns false for the early checks and when generation throws; the
            // exception is logged and its message returned in msg.
            msg = "";
            String title = string.Empty;
            Comm.Library.LogHelper.WriteLog("开始反序列化EvaluationFactors.xml文件");
            String evalFactorFilePath = Path.Combine(WELRITEC.TenderStructure.Common.Consts.EditPath, "EvaluationFactors.xml");
            // A missing factor file or an empty pack list fails before any file is touched, so an
            // existing table document stays in place.
            if (!File.Exists(evalFactorFilePath))
            {
                msg = "不存在EvaluationFactors.xml文件";
                return false;
            }
            PrjEvalFactors prjEvalFactors = XmlSerializerHelper.DeserializerFromFile<PrjEvalFactors>(evalFactorFilePath, typeof(PrjEvalFactors).Name); //反序列化  
            if (prjEvalFactors == null || prjEvalFactors.PackEvalFactorList == null || prjEvalFactors.PackEvalFactorList.Count == 0)
            {
                msg = "评审指标数据为空";
                return false;
            }
            //生成商务部分评标因素统计表、技术部分评标因素统计表
            if (type == "01" || string.IsNullOrEmpty(type))
            {
                try
                {
                    //获取“小范本插入点”路径
                    String busFilePath = GetTenderStructFilePath("BusFactorTable", out title);
                    // The old file is deleted before the path check below; for an empty path
                    // File.Exists returns false, so nothing is deleted.
                    if (File.Exists(busFilePath))
                    {
                        //删除之前已经创建的文档
                        File.Delete(busFilePath);
                    }
                    //投标文件工作文件夹中模板
                    String TenderDocumentEditPathTenderFilePath = System.IO.Path.Combine(WELRITEC.TenderStructure.Common.Consts.TenderDocumentEditPath, "商务部分评标因素统计表.docx");
                    // An empty path means no second-level chapter node has RelChapterType
                    // "BusFactorTable". A path equal to the edit folder itself is rejected the
                    // same way, and the user is asked to insert the node again.
                    if (String.IsNullOrEmpty(busFilePath) || String.Equals(busFilePath, WELRITEC.TenderStructure.Common.Consts.TenderDocumentEditPath))
                    {
                        msg = "请重新插入节点";
                        return false;
                    }

                    Comm.Library.LogHelper.WriteLog("开始执行生成 商务、技术评审因素统计表的方法");
                    // The target folder is created when missing, so the template copy below does
                    // not fail on a missing directory.
                    if (!Directory.Exists(Path.GetDirectoryName(busFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(busFilePath));
                    }
                    String tempFilePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath2(), @"Template\TenderDocument\商务部分评标因素统计表.docx");

                    // A missing template shows a modal message and returns false with msg left
                    // empty, so the caller sees a failure without text.
                    if (!System.IO.File.Exists(tempFilePath))
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal("不存在模板文件：" + tempFilePath);
                        return false;
                    }
                    // File.Copy without overwrite throws if the target exists; the delete above
                    // clears the file left by an earlier run.
                    System.IO.File.Copy(tempFilePath, busFilePath);

                    Aspose.Words.Document doc = new Document(busFilePath);

                    // The bookmark name chooses where in the template the tables go, and "01"
                    // keeps only factors whose EvalBidType is "01".
                    Create(prjEvalFactors, doc, "gxebdItem_busFactorTableLocation", "01");
          
                    //修改标题
                    string tempMsg = string.Empty;
                    // The title comes from the chapter node found above, so the document heading
                    // matches the tree entry. Any message from this call stays in tempMsg and does
                    // not reach msg.
                    WELRITEC.BaseLibrary.AsposeWordEx.SetBookmarkValue(doc, busFilePath, "title", title, ref tempMsg);
                    // This save writes the tables and the title together. DeleteTableInBookmark
                    // has already saved the document once to the same path.
                    doc.Save(busFilePath);


                }
                catch (Exception ex)
                {
                    // Any exception here ends the whole method, so when type is empty a failed
                    // business table also means no technical table is built.
                    Comm.Library.LogHelper.WriteLog(ex.Message);
                    msg = ex.Message;
                    return false;
                }
            }
            // When type is empty this branch runs after the business branch and reuses the same
            // deserialized factors.
            if (type == "02" || string.IsNullOrEmpty(type))
            {
                try
                {
                    String TecFilePath = GetTenderStructFilePath("TecFactorTable", out title);
                    if (File.Exists(TecFilePath))
                    {
                        //删除之前已经创建的文档
                        File.Delete(TecFilePath);
                    }
                    //投标文件工作文件夹中模板
                    String TenderDocumentEditPathTenderFilePath = System.IO.Path.Combine(WELRITEC.TenderStructure.Common.Consts.TenderDocumentEditPath, "技术部分评标因素统计表.docx");
                    if (String.IsNullOrEmpty(TecFilePath) || String.Equals(TecFilePath, WELRITEC.TenderStructure.Common.Consts.TenderDocumentEditPath))
                    {
                        msg = "请重新插入节点";
                        return false;
                    }
                    // After the delete above the file no longer exists, so this block normally
                    // copies the template on every run.
                    if (!File.Exists(TecFilePath))
                    {

                        if (!Directory.Exists(Path.GetDirectoryName(TecFilePath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(TecFilePath));
                        }
                        String tempFilePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath2(), @"Template\TenderDocument\技术部分评标因素统计表.docx");

                        if (!System.IO.File.Exists(tempFilePath))
                        {
                            WELRITEC.FrmMessageBox.FrmMessage.ShowModal("不存在模板文件：" + tempFilePath);
                            return false;
                        }
                        System.IO.File.Copy(tempFilePath, TecFilePath);
                    }
                    Aspose.Words.Document doc = new Document(TecFilePath);

                    // "02" filters for technical factors, and this template's bookmark name
                    // differs from the business one.
                    Create(prjEvalFactors, doc, "gxebdItem_tecFactorTableLocation", "02");

                    //修改标题
                    string tempMsg = string.Empty;
                    WELRITEC.BaseLibrary.AsposeWordEx.SetBookmarkValue(doc, TecFilePath, "title", title, ref tempMsg);
                    doc.Save(TecFilePath);

                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message);
                    msg = ex.Message;
                    return false;
                }
            }
            // A type other than null, empty, "01" or "02" skips both branches and still returns
            // true.
            return true;
        }

        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="relChapterType"></param>
        /// <returns></returns>
        private static String GetTenderStructFilePath(String relChapterType, out String title)
        {
            try
            {
                // The path is built by plain string concatenation, so EditPath and
                // CONST_CHAPTER_FOLDER must already end with separators.
                String chapterLstFilePath = WELRITEC.TenderStructure.Common.Consts.EditPath + WELRITEC.TenderStructure.Common.Consts.CONST_CHAPTER_FOLDER + WELRITEC.TenderStructure.Common.Consts.TenderStruct_XmlFileName;
                Comm.Library.LogHelper.WriteLog("开始反序列化" + Consts.TenderStruct_XmlFileName + "文件：" + chapterLstFilePath);
                ChapterList tenderStructList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(chapterLstFilePath, ChapterList.XMlListRootName); //反序列化  
                tenderStructList.ChapterItems = WELRITEC.TenderStructure.FrmMainControl.Manager.TenderStructItemListAdapater(tenderStructList.ChapterItems);
                Comm.Library.LogHelper.WriteLog("反序列化成功，开始查找评审因素统计表小范本路径");
                String FilePath = "";
                title = string.Empty;
                // Only the second level is searched, meaning each top chapter's SubItemList. If
                // several sub-items share relChapterType, the last one wins, because each match
                // overwrites FilePath and title.
                foreach (var item in tenderStructList.ChapterItems)
                {
                    if (item.SubItemList != null)
                    {
                        foreach (var item2 in item.SubItemList)
                        {
                            if (item2.RelChapterType == relChapterType)
                            {
                                // Example: EditPath "D:\edit" and FilePath "chap\bus.docx" give
                                // "D:\edit\chap\bus.docx". An empty FilePath returns EditPath
                                // itself, which the caller's equality check rejects.
                                FilePath = Path.Combine(Consts.EditPath, item2.FilePath);
                                title = item2.Title;
                            }
                        }
                    }
                }
                return FilePath;

            }
            catch (Exception ex)
            {
                // Any failure, such as a missing or unreadable chapter XML, yields an empty path
                // and title, which the caller treats as a missing node.
                Comm.Library.LogHelper.WriteLog(ex.Message);
                title = string.Empty;
                return string.Empty;
            }
        }
        
        /// <summary>
        /// 生成表格
        /// </summary>
        private static void Create(PrjEvalFactors prjEvalFactors, Aspose.Words.Document doc, String bookmarkName, String factorType)
        {
            // A failed bookmark cleanup is only recorded in this local msg; table building
            // continues either way.
            string msg = "";
            //删除书签内的所有表格            
            DeleteTableInBookmark(doc, bookmarkName, ref msg);
            //删除文档内的所有表格
            var ns = doc.GetChildNodes(Aspose.Words.NodeType.Table, true);
            if (ns != null)
            {
                // After the bookmark cleanup, every table in the whole document is removed. The
                // loop walks backwards so each removal does not shift the indexes still to visit.
                for (int i = ns.Count - 1; i > -1; i--)
                {
                    if (ns[i] != null)
                    {
                        ns[i].Remove();
                    }
                }
            }
            DocumentBuilder builder = new DocumentBuilder(doc);
            // isStart true and isAfter true put the cursor just after the bookmark start, so new
            // content lands inside the bookmark. EndBookmark at the end closes the bookmark after
            // the last table.
            builder.MoveToBookmark(bookmarkName, true, true);
            Run track = null;
            //循环标段
            foreach (var packEvalFactor in prjEvalFactors.PackEvalFactorList)
            {
                // Packs with no score factors get neither a heading nor a table.
                if (packEvalFactor == null || packEvalFactor.ScoreFactors == null || packEvalFactor.ScoreFactors.Count == 0)
                {
                    continue;
                }
                // With packs, a run naming the pack comes before each table; PackName "A" and
                // PackCode "01" give "标段：A【01】". Without packs a placeholder run is inserted
                // instead, and the last one inserted is held in track and removed after the loop.
                if (prjEvalFactors.IsPack)
                {
                    Run sectionRun = new Run(doc, "标段：" + packEvalFactor.PackName + "【" + packEvalFactor.PackCode + "】");
                    builder.InsertNode(sectionRun);
                }
                else
                {
                    track = new Run(doc, "占位符");
                    builder.InsertNode(track);
                }
                //创建表格
                Aspose.Words.Tables.Table table = builder.StartTable();

                // Formatting set on the builder carries over to every later cell, including data
                // rows; per cell only width and alignment are changed.
                builder.RowFormat.Height = 40;
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                builder.CellFormat.Borders.LineStyle = LineStyle.Single;
                builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Bottom;
                // Bold is on only for the header row and is switched off right after its EndRow.
                builder.Bold = true;
                builder.InsertCell();
                builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Bottom;
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                // Widths are in points, 35, 150, 80 and 100, for the number, name, description and
                // location columns. Data rows repeat the same widths so the columns line up.
                builder.CellFormat.Width = 35;
                builder.Write("序号");
                builder.InsertCell();
                builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Bottom;
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                builder.CellFormat.Width = 150;
                builder.Write("名称");
                builder.InsertCell();
                builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Bottom;
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                builder.CellFormat.Width = 80;
                builder.Write("简要描述");
                builder.InsertCell();
                builder.CellFormat.Width = 100;
                builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Bottom;
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                builder.Write("评标因素所在投标文件位置");
                builder.EndRow();
                builder.Bold = false;

                // Only leaf factors become rows; parent factors that have children are flattened
                // away.
                List<Factor> factorList = GetLeafFactor(packEvalFactor.ScoreFactors);
                // Numbering restarts at 1 for each pack and counts only rows written. For example,
                // leaves of types 01, 02, 01 give rows 1 and 2 in the business table.
                int seq = 1;
                //循环指标
                foreach (var factor in factorList)
                {
                    if (factor.EvalBidType == factorType)
                    {
                        builder.InsertCell();
                        builder.CellFormat.Width = 35;
                        builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                        builder.Write(seq.ToString());

                        builder.InsertCell();
                        builder.CellFormat.Width = 150;
                        builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                        builder.Write(factor.Name);

                        builder.InsertCell();
                        builder.CellFormat.Width = 80;
                        builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                        // The description and location cells are written blank.
                        builder.Write("");

                        builder.InsertCell();
                        builder.CellFormat.Width = 100;
                        builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                        builder.Write("");
                        builder.EndRow();

                        seq++;
                    }
                }
                // Alignment is set after the rows are built. A pack with no matching factors still
                // leaves a table that holds only the header row.
                table.Alignment = Aspose.Words.Tables.TableAlignment.Center;
            }
            //删除占位符
            if (track != null)
            {
                track.Remove();
            }
            builder.EndBookmark(bookmarkName);
        }

        /// <summary>
        /// 获取最子节点
        /// </summary>
        /// <param name="factorList"></param>
        /// <returns></returns>
        private static List<Factor> GetLeafFactor(List<Factor> factorList)
        {
            // Collects leaves depth-first: for factor A with children A1 and A2, followed by
            // factor B, the result is A1, A2, B. A factor with a null or empty ChildFactorList
            // counts as a leaf, and a null factorList throws.
            List<Factor> list = new List<Factor>();
            foreach (var factor in factorList)
            {
                if (factor.ChildFactorList == null || factor.ChildFactorList.Count == 0)
                {
                    list.Add(factor);
                }
                else
                {
                    List<Factor> temp = GetLeafFactor(factor.ChildFactorList);
                    if (temp != null || temp.Count != 0)
                    {
                        list.AddRange(temp);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 删除书签内所有表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bookMark"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static bool DeleteTableInBookmark(Aspose.Words.Document doc, string bookMark, ref string msg)
        {
            try
            {
                DocumentBuilder builder = new DocumentBuilder(doc);

                // cn and ce are the nodes that directly contain the bookmark start and end.
                Bookmark bm = doc.Range.Bookmarks[bookMark];
                CompositeNode cn = bm.BookmarkStart.ParentNode;
                CompositeNode ce = bm.BookmarkEnd.ParentNode;

                CompositeNode prt;
                // Walks up from the start's container until it reaches a Table or the Body, to
                // tell whether the bookmark start sits inside a table.
                if (cn.NodeType != NodeType.Table)
                {
                    //查找最近的表格节点
                    prt = cn.ParentNode;
                    while (prt.NodeType != NodeType.Body && prt.NodeType != NodeType.Table)
                        prt = prt.ParentNode;
                }
                else
                {
                    prt = cn;
                }

                if (prt.NodeType == NodeType.Table)
                {
                    // When it does, the start's container is moved to sit just before that table,
                    // so the sibling walk below starts outside the table and can remove it whole.
                    prt.ParentNode.InsertBefore(cn, prt);
                }

                // Walks siblings from the start container and stops once cn reaches the end
                // container, where both share the same next sibling. Tables, rows and cells met on
                // the way are removed; other nodes stay.
                while (cn != null && ce.NextSibling != cn.NextSibling)
                {
                    Node nextChild = cn.NextSibling;
                    if (cn.NodeType == NodeType.Table || cn.NodeType == NodeType.Row
                        || cn.NodeType == NodeType.Cell)
                    {
                        cn.Remove();
                    }
                    cn = (CompositeNode)nextChild;
                }

                // The bookmark text is cleared, then the document is saved back to the path it was
                // loaded from.
                bm.Text = String.Empty;
                doc.Save(doc.OriginalFileName);
                return true;
            }
            catch
            {
                // Any exception is swallowed: msg gets a fixed text, false is returned, and the
                // caller goes on building tables.
                msg = "操作失败";
                return false;
            }
        }
    }
}
