/*
 * Handles a technical specification chapter whose Word document holds bookmarked tables, each
 * backed by an XML file beside it. LoadTenderStructDetails lists the chapter's TableInfoList.
 * EditTenderStructTable edits a table's XML, renders it to HTML and inserts that at the bookmark.
 * DeleteTenderStructTable removes the table and bookmark, updates the list and the document
 * variable that stores it, and deletes the XML file.
 */
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.TenderStructure.Model;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.TenderStructure.Common;
using System.IO;
using Aspose.Words;
using Comm.Library;
using System.Xml.Serialization;
using WELRITEC.TableLibManager;
using WELRITEC.MaterialsManagerForChoice;

namespace WELRITEC.TenderStructure
{
	/// <summary>
	/// 技术规范章节处理类
	/// </summary>
	public class ChapterTechnicalSpecification:IChapter
	{
		public ChapterTechnicalSpecification(TenderStructureControl context)
			: base(context)
		{
		}

        /// <summary>
        /// 加载到表格列表
        /// </summary>
        public override void LoadTenderStructDetails()
        {
            // A null or empty TableInfoList returns immediately without showing the table panel.
            if (Context.ApplicationMainForm.selectedChapterItem.TableInfoList == null || Context.ApplicationMainForm.selectedChapterItem.TableInfoList.Count <= 0)
            {
                return;
            }
            Context.ApplicationMainForm.pnlExToolTip.Visible = true;
            Context.ApplicationMainForm.lblToolTip.Text = string.Format("     {0}表格列表", Context.ApplicationMainForm.selectedChapterItem.Title);
            Context.ApplicationMainForm.pnlExOlvTableDetails.Visible = true;
            Context.ApplicationMainForm.olvATList.Items.Clear();
            Context.ApplicationMainForm.tableDetailsUnfold = true;
            Context.ApplicationMainForm.olvATList.SetObjects(Context.ApplicationMainForm.selectedChapterItem.TableInfoList);
        }

        /// <summary>
        /// 修改表格
        /// </summary>
        /// <param name="parentChapterItem"></param>
        /// <param name="tableItem"></param>
        public override void EditTenderStructTable(ChapterItem parentChapterItem, TableItem tableItem)
        {
            try
            {
                // Example: FilePath "c1\body.docx" gives EditPath\c1\body.docx. XmlPath "t\a.xml"
                // then resolves to EditPath\c1\t\a.xml, relative to the document's folder.
                string strPath = Path.Combine(Consts.EditPath, parentChapterItem.FilePath);
                string xmlPath = Path.Combine(Directory.GetParent(strPath).FullName, tableItem.XmlPath);
                FrmListTable frm = new FrmListTable(tableItem.TableName, xmlPath);
                // Only OK proceeds. Otherwise the document is left untouched.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string parentDir = Path.GetDirectoryName(xmlPath);
                    // The HTML file goes into the XML's folder, so the folder is created if
                    // missing.
                    if (!Directory.Exists(parentDir))
                    {
                        Directory.CreateDirectory(parentDir);
                    }
                    //生成tmpHtml
                    string tmpHtml = Path.Combine(parentDir, tableItem.TableName) + ".html";
                    // The HTML is named after TableName, e.g. EditPath\c1\t\<TableName>.html. It
                    // is generated even if the document is then found to be open.
                    ExtentionAsposeWordEx.TableToHtml(AsposeWordEx.Instance, tmpHtml, xmlPath, tableItem.BookMarkName);
                    string message = string.Empty;
                    // A document open in another program is not written. The user is asked to
                    // close it, and the HTML stays on disk.
                    if (!FrmMainControl.IsFileOpened(strPath))
                    {
                        bool isOk = AsposeWordEx.InsertDocumentAtBookmark(tmpHtml, strPath, tableItem.BookMarkName, ref message);
                        if (!isOk)
                        {
                            FrmMessage.Show(string.Format("{0}表格更新失败", tableItem.BookMarkName));
                        }
                    }
                    else
                    {
                        FrmMessage.Show(string.Format("{0}文件正在外部打开，文件跟新失败，请关闭后再操作", Context.ApplicationMainForm.selectedChapterItem.fileName));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged in full and reported with the same text as a failed
                // insert.
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.Show(string.Format("{0}表格更新失败", tableItem.BookMarkName));
            }
        }

        /// <summary>
        ///删除表格
        /// </summary>
        /// <param name="selectedChapterItem"></param>
        /// <param name="tableItem"></param>
        public override bool DeleteTenderStructTable(ChapterItem selectedChapterItem, TableItem tableItem)
        {
            try
            {
                string strPath = Path.Combine(Consts.EditPath, selectedChapterItem.FilePath);
                // A missing bookmark returns false and changes nothing.
                if (AsposeWordEx.IsExistBookMark(strPath, tableItem.BookMarkName))
                {
                    Document doc = new Document(strPath);
                    Document docSource = doc.Clone();
                    string message = "";
                    // DeleteTableInBookmark operates on the file path. The file is reloaded
                    // afterwards so the bookmark can be removed from the saved result and saved
                    // again.
                    bool isOK = AsposeWordEx.DeleteTableInBookmark(strPath, tableItem.BookMarkName, ref message);
                    if (isOK)
                    {
                        docSource = new Document(strPath);
                        Bookmark tempBookMark = docSource.Range.Bookmarks[tableItem.BookMarkName];
                        tempBookMark.Remove();
                        docSource.Save(strPath);
                        // The entry leaves the in-memory list first, so the serialised
                        // TableInfoList variable in the document matches the list after deletion.
                        selectedChapterItem.TableInfoList.Remove(tableItem);
                        string tableInfoListStr = FrmMainControl.Manager.GetTableInfoListStr(selectedChapterItem.TableInfoList);
                        AsposeWordEx.SetVariablesContent(strPath, "TableInfoList", tableInfoListStr);
                        string xmlPath = Path.Combine(Directory.GetParent(strPath).FullName, tableItem.XmlPath);
                        // True only once an existing XML file is deleted. If it was already gone,
                        // false is returned even though the document and list were changed.
                        if (File.Exists(xmlPath))
                        {
                            File.Delete(xmlPath);
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions become false. Steps already done are not undone.
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }
	}
}
