// Part of the Aspose.Words stand-in: writes the node tree as plain HTML (headings, paragraphs with
// alignment, bold, italic, underline, tables, pictures as data URIs).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Tables;

namespace Aspose.Words.Io
{
    internal static class HtmlWriter
    {
        internal static void Write(Document doc, Stream stream)
        {
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>")
              .Append(WebUtility.HtmlEncode(doc.BuiltInDocumentProperties.Title)).Append("</title></head><body>\r\n");
            foreach (var s in doc.Sections.ToArray())
                if (s.Body != null) Blocks(s.Body, sb);
            sb.Append("</body></html>\r\n");
            var bytes = Encoding.UTF8.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void Blocks(CompositeNode story, StringBuilder sb)
        {
            foreach (var block in story.children)
            {
                if (block is Paragraph p) Paragraph(p, sb);
                else if (block is Table t) Table(t, sb);
            }
        }

        private static void Paragraph(Paragraph p, StringBuilder sb)
        {
            var level = p.ParagraphFormat.OutlineLevel;
            var tag = level != OutlineLevel.BodyText && (int)level < 6 ? "h" + ((int)level + 1) : "p";
            var align = p.ParagraphFormat.Alignment;
            sb.Append('<').Append(tag);
            if (align == ParagraphAlignment.Center) sb.Append(" style=\"text-align:center\"");
            else if (align == ParagraphAlignment.Right) sb.Append(" style=\"text-align:right\"");
            else if (align == ParagraphAlignment.Justify) sb.Append(" style=\"text-align:justify\"");
            sb.Append('>');
            bool inCode = false;
            foreach (var n in p.children)
            {
                switch (n)
                {
                    case FieldStart _: inCode = true; break;
                    case FieldSeparator _:
                    case FieldEnd _: inCode = false; break;
                    case BookmarkStart bs: sb.Append("<a name=\"").Append(WebUtility.HtmlEncode(bs.Name)).Append("\"></a>"); break;
                    case Run r when !inCode:
                        var text = WebUtility.HtmlEncode(r.Text).Replace("\v", "<br>").Replace("\t", "&emsp;").Replace("\f", "<br style=\"page-break-before:always\">");
                        if (r.Font.Bold) text = "<b>" + text + "</b>";
                        if (r.Font.Italic) text = "<i>" + text + "</i>";
                        if (r.Font.Underline != Underline.None) text = "<u>" + text + "</u>";
                        sb.Append(text);
                        break;
                    case Shape s when s.HasImage:
                        sb.Append("<img src=\"data:image;base64,").Append(Convert.ToBase64String(s.ImageData.ImageBytes))
                          .Append("\" width=\"").Append((int)(s.Width * 96 / 72)).Append("\" height=\"").Append((int)(s.Height * 96 / 72)).Append("\">");
                        break;
                }
            }
            sb.Append("</").Append(tag).Append(">\r\n");
        }

        private static void Table(Table t, StringBuilder sb)
        {
            sb.Append("<table border=\"1\" style=\"border-collapse:collapse\">\r\n");
            foreach (var row in t.Rows.ToArray())
            {
                sb.Append("<tr>");
                var cells = row.Cells.ToArray();
                for (int i = 0; i < cells.Length; i++)
                {
                    var c = cells[i];
                    if (c.CellFormat.HorizontalMerge == CellMerge.Previous || c.CellFormat.VerticalMerge == CellMerge.Previous) continue;
                    int span = 1;
                    while (i + span < cells.Length && cells[i + span].CellFormat.HorizontalMerge == CellMerge.Previous) span++;
                    sb.Append(span > 1 ? "<td colspan=\"" + span + "\">" : "<td>");
                    Blocks(c, sb);
                    sb.Append("</td>");
                }
                sb.Append("</tr>\r\n");
            }
            sb.Append("</table>\r\n");
        }
    }
}
