using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Common.Functions
{
    /// <summary>
    /// 段落内容：文字与是否加粗
    /// </summary>
    public class ReportCommon
    {
        public string Text { get; set; }

        public bool IsBold { get; set; }
    }

    /// <summary>
    /// 用 Open XML SDK 编辑公告模板（.net3.5 平台时不经 WORD）：文字、换行、段落，书签处的表格。
    /// </summary>
    public static class OpenXMLHelper
    {
        public static Text CreateText(string text)
        {
            return new Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve };
        }

        public static Break CreateBreak()
        {
            return new Break();
        }

        public static Paragraph CreateParagraph(ReportCommon content)
        {
            Run run = new Run();
            if (content.IsBold)
            {
                run.AppendChild(new RunProperties(new Bold()));
            }
            run.AppendChild(CreateText(content.Text));
            return new Paragraph(run);
        }

        /// <summary>
        /// 在书签所在段落之后插入带表头的表格，表格后另起一段写入附加文字（为空时不写）。
        /// </summary>
        public static void CreateTable(string filePath, List<string[]> content, string[] headerArray, string bookmarkName, string appendText)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(filePath, true))
            {
                Paragraph paragraph = BookmarkParagraph(doc, bookmarkName);
                if (paragraph == null)
                {
                    return;
                }
                OpenXmlElement last = paragraph;
                if (content != null && content.Count > 0)
                {
                    last = last.InsertAfterSelf(BuildTable(headerArray, content));
                }
                if (!string.IsNullOrEmpty(appendText))
                {
                    last.InsertAfterSelf(CreateParagraph(new ReportCommon { Text = appendText }));
                }
                doc.MainDocumentPart.Document.Save();
            }
        }

        /// <summary>
        /// 在书签所在段落之后插入中标信息公示的评标结果表。
        /// </summary>
        public static void SelectionCreateTable(string filePath, ContractNoticeInfo noticeInfo, CountryTenderProjectBidSections project, string bookmarkName)
        {
            List<string[]> rows = WordAndPdfHelper.BidEvaluationRows(noticeInfo, project);
            if (rows.Count == 0)
            {
                return;
            }
            using (WordprocessingDocument doc = WordprocessingDocument.Open(filePath, true))
            {
                Paragraph paragraph = BookmarkParagraph(doc, bookmarkName);
                if (paragraph == null)
                {
                    return;
                }
                paragraph.InsertAfterSelf(BuildTable(WordAndPdfHelper.BidEvaluationHeader, rows));
                doc.MainDocumentPart.Document.Save();
            }
        }

        private static Paragraph BookmarkParagraph(WordprocessingDocument doc, string bookmarkName)
        {
            BookmarkStart start = doc.MainDocumentPart.Document.Body.Descendants<BookmarkStart>().FirstOrDefault(b => b.Name == bookmarkName);
            return start == null ? null : start.Ancestors<Paragraph>().FirstOrDefault();
        }

        private static Table BuildTable(string[] header, List<string[]> rows)
        {
            BorderValues single = BorderValues.Single;
            Table table = new Table(new TableProperties(new TableBorders(
                new TopBorder { Val = single, Size = 4 }, new BottomBorder { Val = single, Size = 4 },
                new LeftBorder { Val = single, Size = 4 }, new RightBorder { Val = single, Size = 4 },
                new InsideHorizontalBorder { Val = single, Size = 4 }, new InsideVerticalBorder { Val = single, Size = 4 })));
            table.AppendChild(BuildRow(header, true));
            foreach (string[] row in rows)
            {
                table.AppendChild(BuildRow(row, false));
            }
            return table;
        }

        private static TableRow BuildRow(IEnumerable<string> cells, bool bold)
        {
            TableRow row = new TableRow();
            foreach (string cell in cells)
            {
                row.AppendChild(new TableCell(CreateParagraph(new ReportCommon { Text = cell, IsBold = bold })));
            }
            return row;
        }
    }
}
