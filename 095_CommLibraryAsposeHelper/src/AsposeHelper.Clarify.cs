using System.Collections.Generic;
using Aspose.Words;
using WELRITEC.QueryClarifyService.Model;

namespace Comm.Library.AsposeHelper
{
    /// <summary>
    /// 澄清答疑和多轮报价生成的文档：问题、回执与报价的两列表格
    /// </summary>
    public static partial class AsposeHelper
    {
        /// <summary>
        /// 创建一个文档（不接收警告）
        /// </summary>
        public static Document CreateDocument(out string Msg)
        {
            return CreateDocument(out Msg, null);
        }

        /// <summary>
        /// 插入名称、内容两列的表格
        /// </summary>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, Dictionary<string, string> tableContent)
        {
            double width = builder.CurrentSection.PageSetup.PageWidth - builder.CurrentSection.PageSetup.LeftMargin - builder.CurrentSection.PageSetup.RightMargin;
            InsertTableToDoc(doc, builder, new UCellStyle { CellWidth = width / 4, CellStyle = STYLE_TABLE_HEADER_LEFT },
                new UCellStyle { CellWidth = width * 3 / 4, CellStyle = STYLE_TABLE_CELL_LEFT }, tableContent);
        }

        /// <summary>
        /// 插入标题（居中）和名称、内容两列的表格
        /// </summary>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, string docTitle, Dictionary<string, string> tableContent)
        {
            InsertTextToDoc(doc, builder, STYLE_CONTENT_CENTER, docTitle);
            InsertTableToDoc(doc, builder, tableContent);
        }

        /// <summary>
        /// 插入提问的表格：项目、联系人与各个问题
        /// </summary>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, AskQuestionInfo askQuestionInfo)
        {
            Dictionary<string, string> tableContent = new Dictionary<string, string>();
            tableContent.Add("项目名称", askQuestionInfo.TenderName);
            tableContent.Add("项目编号", askQuestionInfo.TenderNoNumber);
            tableContent.Add("联系人", askQuestionInfo.Linker);
            tableContent.Add("联系电话", askQuestionInfo.LinkerTel);
            tableContent.Add("电子邮箱", askQuestionInfo.Email);
            if (askQuestionInfo.QuestionList != null)
            {
                foreach (QuestionDescribe question in askQuestionInfo.QuestionList)
                {
                    tableContent["问题" + question.Number] = question.Describe;
                }
            }
            InsertTableToDoc(doc, builder, tableContent);
        }
    }
}
