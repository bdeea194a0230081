/*
 * Fills data items into an existing Word document through COM interop and builds simple bordered
 * tables in Word documents. CreateWordAndPdfHelper hands out one shared instance. Each
 * UpdateDataItem call starts its own Word application and stores it in the docApplication field.
 * It then opens the file hidden, fills either content controls or bookmarks, updates fields,
 * saves, and quits Word through ReleaseWordResource. The docApplication field holds only the
 * application most recently started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WELRITEC.PublicBiddingInfoService.Model;

using WELRITEC.PublicBiddingInfoService;
using Comm.Library;
using Comm.Controls.Office;
using WELRITEC.BaseLibrary;
using Microsoft.Office.Interop.Word;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;

namespace WELRITEC.CountryPublicBiddingInfo
{
    /// <summary>
    /// word和pdf操作帮助类。
    /// </summary>
    public partial class WordAndPdfHelper
    {
        /// <summary>
        /// 单例对象
        /// </summary>
        private static WordAndPdfHelper _wordAndPdfHelper;

        /// <summary>
        /// 无参数。
        /// </summary>
        private object missing = System.Reflection.Missing.Value;

        /// <summary>
        /// word应用程序。
        /// </summary>
        private Microsoft.Office.Interop.Word._Application docApplication;


        /// <summary>
        /// 创建word和pdf操作帮助类的单例。
        /// </summary>
        public static WordAndPdfHelper CreateWordAndPdfHelper()
        {
            // The instance is created on the first call and the same object is returned on every
            // later call.
            if (_wordAndPdfHelper == null)
            {
                _wordAndPdfHelper = new WordAndPdfHelper();
            }
            return _wordAndPdfHelper;
        }

        #region 同步数据项

        /// <summary>
        /// 更新文档的数据项。
        /// </summary>
        /// <param name="dfilePath">WORD文件路径。</param>
        /// <param name="dataItemList">数据项列表。</param>
        public void UpdateDataItem(string dfilePath, DataItemList dataItemList)
        {
            // A new Word process is started on every call, replacing any reference already held in
            // the field.
            docApplication = new Microsoft.Office.Interop.Word.Application();

            Microsoft.Office.Interop.Word.Document currentWordDoc = null;
            // Documents.Open takes ref object arguments, so the path and flags are boxed into
            // locals, and missing fills the optional parameters left unset.
            object filePath = dfilePath;
            object openReadOnly = false;
            object openConfirmationDiloag = false;

            try
            {
                // The third argument opens the file read-write. The twelfth is Word's Visible
                // parameter, so passing false opens the document without showing it.
                currentWordDoc = docApplication.Documents.Open(ref filePath, ref missing, ref openReadOnly, ref missing, ref missing, ref missing, ref missing,
                  ref missing, ref missing, ref missing, ref missing, ref openConfirmationDiloag, ref missing,
                  ref missing, ref missing, ref missing);

                if (currentWordDoc != null)
                {
                    currentWordDoc.Activate();
                }
            }
            catch
            {
                // Word is quit before the failure goes on to the caller.
                ReleaseWordResource(docApplication);
                throw;
            }
            try
            {
                // Content controls are used only when the Word version number is above 11 and the
                // document actually contains some; otherwise bookmarks are filled. float.Parse
                // reads the version with the invariant culture; a parse failure lands in the
                // catch below and nothing is saved.
                if (float.Parse(currentWordDoc.Application.Version, System.Globalization.CultureInfo.InvariantCulture) > 11 && currentWordDoc.ContentControls.Count > 0)
                {
                    LogHelper.WriteLog("word版本为07，数据项使用方式为内容控件！");
                    SynchroUpdateContentControlDataItem(currentWordDoc, dataItemList);
                }
                else
                {
                    LogHelper.WriteLog("数据项使用方式为书签");
                    SynchroUpdateDataItem(currentWordDoc, dataItemList);
                }

                // Fields are refreshed after the values are written, so fields that read bookmarks
                // or controls show the new text.
                Comm.Controls.Office.ExOffice.UpdateFileds(currentWordDoc, false);

                // Save is the last step in the try block. Any earlier exception is logged and
                // swallowed, which leaves the file unsaved, while open failures above are
                // rethrown.
                currentWordDoc.Save();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("同步数据项出错！", ex);
            }
            finally
            {
                // Word is quit whether filling succeeded or not, and ReleaseWordResource closes
                // documents without saving.
                ReleaseWordResource(docApplication);
            }
        }

        /// <summary>
        /// 按照事前定义的信息同步数据项。
        /// </summary>
        /// <param name="document">文件文档。</param>
        /// <param name="list">数据项列表。</param>
        private bool SynchroUpdateDataItem(Microsoft.Office.Interop.Word.Document document, DataItemList list)
        {
            // Unlocking runs before the list check, so even a null or empty list removes
            // protection from the document.
            UnLockWord(document);
            LogHelper.WriteLog("开始更新数据项（前后添加空格）！");
            try
            {
                // False is returned for a null or empty list, and UpdateDataItem ignores this
                // result.
                if (list == null || list.ItemList.Count == 0)
                {
                    return false;
                }

                // Ids are keys, so the first value wins. For example, items ("A","1") and
                // ("A","2") pass only A=1 to WordHelper.
                Dictionary<string, string> values = new Dictionary<string, string>();

                foreach (var item in list.ItemList)
                {
                    if (!values.ContainsKey(item.DataItemId))
                        values.Add(item.DataItemId, item.DataItemValue);
                }
                WordHelper.UpdateDataItemValue(document, values);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the update is logged and reported as false instead of being
                // thrown.
                LogHelper.WriteLog("异常", ex);
                LogHelper.WriteLog("同步数据项异常");
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 去除文档的受保护状态。
        /// </summary>
        public void UnLockWord(Microsoft.Office.Interop.Word.Document allDocument)
        {
            // Revision tracking is switched off before protection is removed, and only when the
            // document is protected.
            if (ExOffice.HasProtected(allDocument))
            {
                // 关闭修订。
                ExOffice.CloseTrackRevisions(allDocument);

                ExOffice.UnProtectionDocument(allDocument);
            }
        }

        /// <summary>
        /// 释放word应用程序所占资源。
        /// </summary>
        private void ReleaseWordResource(Microsoft.Office.Interop.Word._Application docApplication)
        {
            // Documents still open are closed first, and Quit is told not to save, so any changes
            // not already saved are discarded.
            Comm.Controls.Office.ExOffice.CloseAllDocuments(docApplication);

            object saveOption = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
            object originalFormat = Microsoft.Office.Interop.Word.WdOriginalFormat.wdOriginalDocumentFormat;
            object routeDocument = false;

            if (docApplication != null)
            {
                // 令WORD退出（WORD退出后，winListener消息会被取消）
                docApplication.Quit(ref saveOption, ref originalFormat, ref routeDocument);

                // The COM reference is released here. Setting the parameter to null afterwards
                // clears only this local, not the class field.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(docApplication);
                docApplication = null;

                // 释放COM组件（清除垃圾回收表中wdApplication引用的内存信息）
                GC.Collect();
            }
        }

        #region
        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="lstData">表格数据行。</param>
        /// <param name="headerArray">表头。</param>
        private static void CreateTable(List<string[]> lstData,
            string[] headerArray, object startRange, object endRange,
            Microsoft.Office.Interop.Word.Document wordDoc)
        {
            object missing = System.Reflection.Missing.Value;
            // One row is added for the header, and the width is the longest data row. For example,
            // data rows of 2, 4 and 3 cells give a 4 by 4 table. An empty list makes Max throw. A
            // data row shorter than cols makes the indexing below throw.
            int rows = lstData.Count + 1, cols = lstData.Max(x => x.Count());

            Microsoft.Office.Interop.Word.Table oTable = wordDoc.Tables.Add(wordDoc.Range(ref startRange, ref endRange),
                rows, cols, ref missing, ref missing);

            // Word cells are 1-based, and r walks the columns of row 1 here. A header longer than
            // cols addresses a column that does not exist.
            for (int r = 1; r < headerArray.Length + 1; r++)
            {
                oTable.Cell(1, r).Range.Text = headerArray[r - 1];
            }

            // Table row r holds lstData[r - 2], because row 1 is the header. For example, row 2
            // shows lstData[0].
            for (int r = 2; r < lstData.Count + 2; r++)
            {
                for (int c = 1; c < cols + 1; c++)
                {
                    oTable.Cell(r, c).Range.Text = lstData[r - 2][c - 1];
                }
            }

            // Single-line borders are set after all text is written, framing the whole table and
            // every cell.
            oTable.Borders.OutsideLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;
            oTable.Borders.InsideLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="leftData">左列数据。</param>
        /// <param name="rightData">右列数据。</param>
        private static void CreateTableNoTitle(List<string> leftData,
            List<string> rightData, object startRange, object endRange,
            Microsoft.Office.Interop.Word.Document wordDoc)
        {
            object missing = System.Reflection.Missing.Value;
            // The row count comes only from leftData. If rightData has fewer entries, the
            // remaining right cells stay empty.
            int rows = leftData.Count, cols = 2;

            Microsoft.Office.Interop.Word.Table oTable = wordDoc.Tables.Add(wordDoc.Range(ref startRange, ref endRange),
                rows, cols, ref missing, ref missing);

            for (int r = 1; r < leftData.Count + 1; r++)
            {
                oTable.Cell(r, 1).Range.Text = leftData[r - 1];
            }
            // If rightData has more entries than leftData, this loop addresses rows beyond the
            // table.
            for (int r = 1; r < rightData.Count + 1; r++)
            {
                oTable.Cell(r, 2).Range.Text = rightData[r - 1];
            }

            oTable.Borders.OutsideLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;
            oTable.Borders.InsideLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;
        }
        #endregion
    }

}
