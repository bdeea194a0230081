/*
 * Shows the Word templates of one folder as clickable tiles in a flow panel and lets the user pick
 * one as the bulletin template. The constructor reads TemplateItems.xml under the general file
 * maker template path and takes the first item matching Constants.GeneralFileType with
 * TenderProjectType "01". That item gives the folder to list. LoadTemplates adds one
 * CtrlTemplateItem per .doc or .docx file and wires its events to the handlers below. The handlers
 * read each tile's TemplateInfo from its Tag and share currentTemplateInfo to decide which tile
 * keeps the selected background.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Model;
using System.IO;
using WELRITEC.ProjectManage.UserControls;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using Application = WELRITEC.BaseLibrary.Application;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class FrmSelectBulletinTemplate : FrmTemplate
    {
        /// <summary>
        /// The tile the user last selected or opened, compared by reference with each tile's Tag.
        /// It is null until a tile raises Selected or OpenTemp.
        /// </summary>
        private TemplateInfo currentTemplateInfo;
        /// <summary>
        /// Full path of the opened template file, set only by ctrTempItem_OpenTemp; it stays null
        /// if no tile is opened.
        /// </summary>
        public string bulletinTemplatePath;
        public FrmSelectBulletinTemplate()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it fills flpMain.
            InitializeTemplateDisplay();
        }

        private void InitializeTemplateDisplay()
        {
            try
            {
                #region 加载模板内容

                //加载模板
                TemplateItemList templateItemList = new TemplateItemList();
                string templateItemFile = Application.GetGeneralFileMakerTemplatePath() +
                    Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar + "TemplateItems.xml";
                // If the index file is missing, the panel stays empty and no message is shown.
                if (File.Exists(templateItemFile))
                {
                    templateItemList = XmlSerializerHelper.DeserializerFromFile<TemplateItemList>(
                        templateItemFile, "templateItemList");
                    string templatePath = string.Empty;
                    // If no file type is set, templatePath stays empty and nothing is loaded.
                    if (!string.IsNullOrEmpty(Constants.GeneralFileType))
                    {
                        #region 默认下拉选择了文件类型
                        foreach (TemplateItem item in templateItemList.ItemList)
                        {
                            // Only the first match is used. Its folder is
                            // <base>\Templates\<TenderProjectTypeStr>\<FilePath>.
                            if (item.FileType == Constants.GeneralFileType && item.TenderProjectType == "01")
                            {
                                templatePath = Application.GetGeneralFileMakerTemplatePath() +
                                        Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar +
                                        item.TenderProjectTypeStr + Path.DirectorySeparatorChar +
                                        item.FilePath;
                                break;
                            }
                        }
                        #endregion
                    }
                    if (!string.IsNullOrEmpty(templatePath))
                    {
                        LoadTemplates(templatePath);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Failures while reading the XML or listing the folder end up here, for example
                // when that folder does not exist. The form stays open with whatever tiles were
                // already added.
                LogHelper.WriteLog("初始化加载公告模板异常，", ex);
                FrmMessage.Show("初始化加载公告模板异常，" + ex.Message);
            }
        }

        private void LoadTemplates(string templatesPath)
        {
            List<TemplateInfo> templateList = GetTemplateList(templatesPath);
            // Old tiles are cleared before adding, so a repeated load does not duplicate them.
            flpMain.Controls.Clear();
            CreateTemplateControl(templateList);
        }

        /// <summary>
        /// 根据目录创建所有标准模板控件
        /// </summary>
        /// <param name="templateList"></param>
        private void CreateTemplateControl(List<TemplateInfo> templateList)
        {
            Bitmap logoBmp, filterImg;
            foreach (TemplateInfo tmpInfo in templateList)
            {
                // Every tile gets the same logo and no filter image.
                logoBmp = Resources.templatenew;
                filterImg = null;
                CtrlTemplateItem ctrTempItem =
                                 new CtrlTemplateItem(filterImg, logoBmp, tmpInfo);
                ctrTempItem.OpenTemp += ctrTempItem_OpenTemp;
                ctrTempItem.LosesFocus += ctrTempItem_LosesFocus;
                ctrTempItem.GetFocus += ctrTempItem_GetFocus;
                ctrTempItem.Selected += ctrTempItem_Selected;
                ctrTempItem.GetCurrentTempInfo += ctrTempItem_GetCurrentTempInfo;
                flpMain.Controls.Add(ctrTempItem);
            }
        }
        private void ctrTempItem_OpenTemp(object sender, MouseEventArgs e)
        {
            try
            {
                Control ctrTempItem = sender as Control;
                currentTemplateInfo = (TemplateInfo)ctrTempItem.Tag;
                // The finally block sets DialogResult to OK even when this fails, so the caller
                // can get OK while bulletinTemplatePath is still null.
                bulletinTemplatePath = currentTemplateInfo.TemplatePath;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("打开公告模板异常，", ex);
                FrmMessage.Show("打开公告模板异常，" + ex.Message);
            }
            finally { this.DialogResult = DialogResult.OK; }
        }

        private void ctrTempItem_GetCurrentTempInfo(object sender, MouseEventArgs e)
        {
            Control ctrTempItem = sender as Control;
            // Restores the selected background only when this tile's Tag is the same object as the
            // current selection.
            if (currentTemplateInfo == ctrTempItem.Tag)
            {
                ctrTempItem.BackgroundImage = Resources.TemplateSelectedGray;
            }
        }

        private void ctrTempItem_Selected(object sender, MouseEventArgs e)
        {
            Control ctrTempItem = sender as Control;
            currentTemplateInfo = (TemplateInfo)ctrTempItem.Tag;
            // All backgrounds are cleared first, so at most one tile shows as selected.
            foreach (Control ctr in flpMain.Controls)
            {
                ctr.BackgroundImage = null;
            }
            ctrTempItem.BackgroundImage = Resources.TemplateSelectedGray;
        }

        private void ctrTempItem_GetFocus(object sender, EventArgs e)
        {
            Control ctrTempItem = sender as Control;
            // The highlight is shown on focus regardless of selection; LosesFocus removes it
            // unless this tile is selected.
            ctrTempItem.BackgroundImage = Resources.TemplateSelectedGray;
        }

        private void ctrTempItem_LosesFocus(object sender, EventArgs e)
        {
            Control ctrTempItem = sender as Control;
            // The casts to object force a reference comparison, so the selected tile keeps its
            // highlight after focus leaves.
            if ((object)(TemplateInfo)ctrTempItem.Tag != (object)currentTemplateInfo)
            {
                ctrTempItem.BackgroundImage = null;
            }
            else
            {
                ctrTempItem.BackgroundImage = Resources.TemplateSelectedGray;
            }
        }

        /// <summary>
        /// 获取模板列表
        /// </summary>
        /// <param name="templatesPath"></param>
        /// <returns></returns>
        private List<TemplateInfo> GetTemplateList(string templatesPath)
        {
            List<TemplateInfo> templateList = new List<TemplateInfo>();
            // Lists only the top level of the folder; subfolders fail File.Exists and are skipped.
            string[] fileArr = Directory.GetFileSystemEntries(templatesPath);
            foreach (string fileName in fileArr)
            {
                if (File.Exists(fileName))
                {
                    // The check is case-sensitive, so a file named "A.DOCX" is not listed.
                    if (fileName.EndsWith(".doc") || fileName.EndsWith(".docx"))
                    {
                        FileInfo fileInfo = new FileInfo(fileName);
                        // Hidden files are left out even when their extension matches.
                        if ((fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                        {
                            continue;
                        }
                        TemplateInfo templateInfo = new TemplateInfo();
                        // The display name is the file name without its extension, for example
                        // "Notice.docx" becomes "Notice".
                        templateInfo.Name = Path.GetFileNameWithoutExtension(fileName);
                        templateInfo.Type = "file";
                        templateInfo.TemplatePath = fileName;
                        templateList.Add(templateInfo);
                    }
                }
            }
            return templateList;
        }
    }
}
