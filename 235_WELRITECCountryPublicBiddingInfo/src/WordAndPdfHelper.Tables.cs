using System.Collections.Generic;
using System.Linq;
using Comm.Library;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo
{
    /// <summary>
    /// word和pdf操作帮助类：内容控件形式的数据项、更正内容表和评标结果表（Word方式）。
    /// </summary>
    public partial class WordAndPdfHelper
    {
        /// <summary>
        /// 按内容控件的标记（Tag，无标记时为标题）同步数据项。
        /// </summary>
        private bool SynchroUpdateContentControlDataItem(Microsoft.Office.Interop.Word.Document document, DataItemList list)
        {
            UnLockWord(document);
            if (list == null || list.ItemList.Count == 0)
            {
                return false;
            }
            foreach (Microsoft.Office.Interop.Word.ContentControl control in document.ContentControls)
            {
                string id = string.IsNullOrEmpty(control.Tag) ? control.Title : control.Tag;
                var item = list.ItemList.FirstOrDefault(x => x.DataItemId == id);
                if (item != null)
                {
                    control.Range.Text = item.DataItemValue ?? string.Empty;
                }
            }
            return true;
        }

        /// <summary>
        /// 在书签处插入带表头的表格，表格后另起一段写入附加文字（为空时不写）。
        /// </summary>
        public void CreateTable(string filePath, List<string[]> content, string[] headerArray, string bookmarkName, string appendText)
        {
            EditAtBookmark(filePath, bookmarkName, (document, start, end) =>
            {
                if (content != null && content.Count > 0)
                {
                    CreateTable(content, headerArray, start, end, document);
                }
                if (!string.IsNullOrEmpty(appendText))
                {
                    Microsoft.Office.Interop.Word.Range after = document.Range(ref end, ref end);
                    after.InsertAfter("\r" + appendText);
                }
            });
        }

        /// <summary>
        /// 在书签处插入中标信息公示的评标结果表：各标段（包）的中标候选人、排名、报价与评标价。
        /// </summary>
        public void SelectionCreateTable(string filePath, ContractNoticeInfo noticeInfo, CountryTenderProjectBidSections project, string bookmarkName)
        {
            List<string[]> rows = BidEvaluationRows(noticeInfo, project);
            EditAtBookmark(filePath, bookmarkName, (document, start, end) =>
            {
                if (rows.Count > 0)
                {
                    CreateTable(rows, BidEvaluationHeader, start, end, document);
                }
            });
        }

        /// <summary>
        /// 评标结果表的表头。
        /// </summary>
        internal static readonly string[] BidEvaluationHeader = { "标段（包）名称", "排名", "中标候选人名称", "投标报价", "评标价" };

        /// <summary>
        /// 评标结果表的行：按标段（包）编号与排名排列的中标候选人。
        /// </summary>
        internal static List<string[]> BidEvaluationRows(ContractNoticeInfo noticeInfo, CountryTenderProjectBidSections project)
        {
            var rows = new List<string[]>();
            if (noticeInfo == null || noticeInfo.CountryWinCandidateInfoList == null)
            {
                return rows;
            }
            foreach (var candidate in noticeInfo.CountryWinCandidateInfoList.OrderBy(x => x.BidSectionCode).ThenBy(x => x.WinCandidateOrder))
            {
                string sectionName = candidate.BidSectionName;
                if (string.IsNullOrEmpty(sectionName) && project != null && project.BidSectionInfoList != null)
                {
                    var section = project.BidSectionInfoList.FirstOrDefault(x => x.BidSectionCode == candidate.BidSectionCode);
                    sectionName = section == null ? candidate.BidSectionCode : section.BidSectionName;
                }
                rows.Add(new[] { sectionName ?? "", candidate.WinCandidateOrder ?? "", candidate.WinCandidateName ?? "", candidate.BidPrice ?? "", candidate.BidEvaluationPrice ?? "" });
            }
            return rows;
        }

        /// <summary>
        /// 打开文档，在书签范围内编辑后保存并退出WORD；没有该书签时不做修改。
        /// </summary>
        private void EditAtBookmark(string filePath, string bookmarkName, System.Action<Microsoft.Office.Interop.Word.Document, object, object> edit)
        {
            docApplication = new Microsoft.Office.Interop.Word.Application();
            object path = filePath;
            object readOnly = false;
            object visible = false;
            try
            {
                Microsoft.Office.Interop.Word.Document document = docApplication.Documents.Open(ref path, ref missing, ref readOnly, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref visible, ref missing, ref missing, ref missing, ref missing);
                UnLockWord(document);
                if (!document.Bookmarks.Exists(bookmarkName))
                {
                    LogHelper.WriteLog("文档中没有书签：" + bookmarkName);
                    return;
                }
                Microsoft.Office.Interop.Word.Range range = Comm.Controls.Office.ExOffice.GetBookmark(document, bookmarkName).Range;
                object start = range.Start;
                object end = range.End;
                edit(document, start, end);
                document.Save();
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("在书签" + bookmarkName + "处生成表格出错！", ex);
            }
            finally
            {
                ReleaseWordResource(docApplication);
            }
        }
    }
}
