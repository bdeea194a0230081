/*
 * Manages the guide form's project lists: it deletes a locally cached project or an imported
 * template, pages the grids, and filters cached projects by tender number, name and pack codes.
 * Cached projects live in _cacheProjectList, saved to MyProject.xml. _filteredCacheProjectList
 * holds the current search result, and paging and deletion index into it. Imported templates sit
 * in currentListPlatform, with _templateInfoList holding the visible page, and their recent-file
 * entries are saved to an XML file in the user's import folder. Each grid shows one Skip/Take page
 * based on ctrlPage, so searches and deletions reset the pager to page 1 and refresh RecordCount.
 */
using Comm.Library;
using Comm.Library.XML;
using DevExpress.XtraGrid.Views.Grid;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingService.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RecentFileInfo = WELRITEC.GeneralFileMaker.Model.RecentFileInfo;

namespace WELRITEC.BiddingFileMaker
{
    public partial class FrmGuide : Form
    {
        #region 缓存项目
        /// <summary>
        /// 删除缓存项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteCacheProject_Click(object sender, EventArgs e)
        {
            try
            {
                GridView view = (GridView)this.gridCachePrjList.MainView;
                int selectedRowIdx = view.FocusedRowHandle;

                // The focused row handle counts from the top of the current page, so the same
                // slice the grid is bound to is rebuilt to map it back to a project; for example,
                // page 3 with PageSize 10 skips 20 items, and row 4 is the 25th filtered project.
                List<CacheProject> prjList = _filteredCacheProjectList.Skip((ctrlPage.CurrentPageNumber - 1) * ctrlPage.PageSize).Take(ctrlPage.PageSize).ToList();
                if (prjList.Count > 0 && prjList[selectedRowIdx] != null)
                {

                    CacheProject delPrj = prjList[selectedRowIdx];
                    string msg = String.Format("确定删除项目{0}？", "【" + delPrj.TenderName + "】");
                    // Any result other than Yes (是) cancels the deletion.
                    if (FrmMessage.Show(msg, "删除", FrmMessageType.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }

                    if (delPrj != null)
                    {
                        //本地缓存文件删除
                        string filename = Consts.EditPath + "\\..\\MyProject.xml";
                        // Removes the project from the full list rather than the filtered one,
                        // then writes the whole list, under root "tenderProjectList", to
                        // MyProject.xml one folder above Consts.EditPath.
                        _cacheProjectList.Remove(delPrj);
                        XmlSerializerHelper.SerializerToFile(_cacheProjectList, "tenderProjectList", filename);
                        // Rerunning the search rebuilds the filtered list from the updated full
                        // list and returns the grid to page 1.
                        btnSearchCachePrj_Click(null, null);

                        //删除工作文件夹
                        if (Directory.Exists(delPrj.FileFullPath)) Directory.Delete(delPrj.FileFullPath, true);
                        FrmMessage.Show("删除成功");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除缓存项目异常，", ex);
                FrmMessage.Show("删除缓存项目异常，" + ex.Message);
            }
        }



        #endregion

        #region 导入项目

        private void btnDeleteImportedProject_Click(object sender, EventArgs e)
        {
            try
            {
                // Row handles index _templateInfoList directly, and that list holds only the
                // current page.
                GridView view = (GridView)this.gridShow.MainView;
                int selectedRowIdx = view.FocusedRowHandle;
                if (_templateInfoList[selectedRowIdx] != null)
                {
                    TemplateInfo delPrj = _templateInfoList[selectedRowIdx];
                    if (delPrj == null)
                        return;
                    string msg = String.Format("确定删除项目{0}？", "【" + delPrj.templateName + "】");
                    if (FrmMessage.Show(msg, "删除", FrmMessageType.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                    //删除最近使用文件项
                    string importFilePath = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath() + @"\" + "WELRITEC.BiddingFileMaker" + @"\" +
                        "ImportFile" + @"\" + Consts.UserName + @"\" + Consts.RecentFileName;
                    // Recent-file entries are matched by FullName against the template's download
                    // path, and the updated list is saved under root "RecentFiles".
                    RecentFileInfo delFilePath = _recentFileInfoList.Find(x => x.FullName == delPrj.templateDownUrl);
                    _recentFileInfoList.Remove(delFilePath);
                    XmlSerializerHelper.SerializerToFile(_recentFileInfoList, "RecentFiles", importFilePath);

                    //删除工作目录
                    Directory.Delete(delPrj.templateDownUrl + @"\..\", true);
                    currentListPlatform.Remove(delPrj);
                    // After removal the grid shows the first page of the remaining templates, and
                    // the pager is reset to page 1 with the new count.
                    _templateInfoList = currentListPlatform.Take(ctrlPage.PageSize).ToList();
                    gridShow.DataSource = _templateInfoList;
                    ctrlPage.CurrentPageNumber = 1;
                    ctrlPage.RecordCount = currentListPlatform.Count;
                    FrmMessage.Show("删除成功");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除导入的历史模板异常，", ex);
                FrmMessage.Show("删除导入的历史模板异常，" + ex.Message);
            }
        }


        #endregion

        #region 翻页

        /// <summary>
        /// Does nothing when templateFromPlatform is set; otherwise it skips (page − 1) × PageSize
        /// items. Open mode pages the filtered cache list, import mode pages the imported
        /// templates, and any other mode picks by currentChapterType: "A", "B" or "C" select
        /// listProject, listGoods or listService, and any other value leaves the grid as it is.
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            if (!templateFromPlatform)
            {
                int i = ctrlPage.CurrentPageNumber;
                int interval = ctrlPage.PageSize;
                if (_currentPrjType == PrjType.Open)
                {
                    gridCachePrjList.DataSource = _filteredCacheProjectList.Skip((i - 1) * interval).Take(interval);
                }
                else if (_currentPrjType == PrjType.Import)
                {
                    _templateInfoList = currentListPlatform.Skip((i - 1) * interval).Take(interval).ToList();
                    gridShow.DataSource = _templateInfoList;
                }
                else
                {
                    switch (currentChapterType)
                    {
                        case "A":
                            gridShow.DataSource = listProject.Skip((i - 1) * interval).Take(interval);
                            break;
                        case "B":
                            gridShow.DataSource = listGoods.Skip((i - 1) * interval).Take(interval);
                            break;
                        case "C":
                            gridShow.DataSource = listService.Skip((i - 1) * interval).Take(interval);
                            break;
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// 中英文逗号分隔符处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textbox = sender as TextBox;
            // Replaces full-width commas with ASCII commas so pack codes split correctly, then
            // moves the caret to the end because assigning Text resets it; the TextChanged event
            // this raises again finds no full-width comma and stops.
            if (textbox.Text.Contains("，"))
            {
                textbox.Text = textbox.Text.Replace("，", ",");
                textbox.Select(textbox.Text.Length, 0);
            }
        }



        private void btnSearchCachePrj_Click(object sender, EventArgs e)
        {
            // Filters chain: the search starts from the full list, and each non-empty box narrows
            // it with a case-sensitive substring match.
            _filteredCacheProjectList = _cacheProjectList;
            if (!String.IsNullOrEmpty(txtTenderNo.Text.Trim()))
                _filteredCacheProjectList = _filteredCacheProjectList.FindAll(x => x.TenderNo.Contains(txtTenderNo.Text.Trim()));

            if (!String.IsNullOrEmpty(txtTenderName.Text.Trim()))
                _filteredCacheProjectList = _filteredCacheProjectList.FindAll(x => x.TenderName.Contains(txtTenderName.Text.Trim()));

            if (!string.IsNullOrEmpty(txtPackCodes.Text.Trim()))
            {
                // Any empty entry after splitting, such as in "A1,,A2" or "A1,", stops the search
                // and selects the text for correction.
                string[] tmpArr = txtPackCodes.Text.Trim().Split(',');
                foreach (var item in tmpArr)
                {
                    if (string.IsNullOrEmpty(item.Trim()))
                    {
                        FrmMessage.Show("录入的标段编号存在多余的','");
                        txtPackCodes.Focus();
                        txtPackCodes.SelectAll();
                        return;
                    }
                }
                // A project matches when every entered code appears among its comma-separated
                // PackCodes; entered codes are trimmed but the project's are not, so "A1, A2"
                // matches "A1,A2,A3" but not "A1,A3".
                _filteredCacheProjectList = _filteredCacheProjectList.FindAll(x => !txtPackCodes.Text.Trim().Split(',').Select(p => p.Trim()).ToList().Except(x.PackCodes.Split(',').ToList()).Any());
            }
            // Shows the first page of the filtered result.
            gridCachePrjList.DataSource = _filteredCacheProjectList.Take(ctrlPage.PageSize);
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.RecordCount = _filteredCacheProjectList.Count;
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
