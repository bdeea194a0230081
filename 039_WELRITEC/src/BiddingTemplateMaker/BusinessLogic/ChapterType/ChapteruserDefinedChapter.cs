/*
 * Chapter state for navigation items whose name matches no Chapter class; it opens the chapter's
 * file from the edit folder in the shared FrmMain document editor. Leaving the chapter saves the
 * editor's document through RefreshDataHandle when an editor exists. Entering it checks whether
 * the chapter file is on disk, which decides between the document panel and the empty-document
 * hint. Then, inside the RefreshDataHandle work delegate, it builds a query-style parameter string
 * and passes it to FrmMain.RefreshData.
 */
using System;
using System.IO;
using WELRITEC.Res;
using Comm.Library;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.BiddingTemplateMakerNew.Controls;

namespace WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType
{
    public class ChapteruserDefinedChapter : IChpater
    {
        #region 构造函数

        public ChapteruserDefinedChapter(NavigationControl context)
            : base(context)
        {

        }

        #endregion

        #region  重写公共方法 Override public methods
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            // Returns true whether or not a save was started.
            if (Context.ApplicationMainForm.FrmMain != null)
            {
                RefreshDataHandle(
                    new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(
                        Context.ApplicationMainForm.FrmMain.SaveDocument), "开始保存文件数据", () => { },
                    false);
            }
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            try
            {
                // Uses the bare file name, replacing the prefixed title that ChapterDefault sets.
                Context.ApplicationMainForm.Text = string.Format("{0}",  Consts.FileName);
                Context.ApplicationMainForm.LoadData();
                // 总的路径包括Edit文件夹路径和navigationControl.ChapterInfo.filePath的路径
                string filePath = Consts.EditPath + Path.DirectorySeparatorChar + navigationControl.ChapterInfo.filePath;
                // The file on disk decides which panel is shown. A missing file shows the import
                // hint instead.
                if (File.Exists(filePath))
                {
                    Context.ApplicationMainForm.SetPanelVisibility(false, true);
                }
                else
                {
                    Context.ApplicationMainForm.SetPanelVisibility(true, false);
                    Context.ApplicationMainForm.lblEmptyDocumentInfo.Text = "文件不存在，可通过上方的【导入模板素材】或【导入文件】上传文件";
                }
                RefreshDataHandle(new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(() =>
                {
                    // When FilePath is empty, the work delegate does nothing and no editor is
                    // embedded or loaded.
                    if (!string.IsNullOrEmpty(navigationControl.ChapterInfo.FilePath))
                    {
                        string extension = Path.GetExtension(navigationControl.ChapterInfo.FilePath);
                        string fileName = Path.GetFileName(navigationControl.ChapterInfo.FilePath).Replace(extension, "");
                        // Fields are joined as key=value pairs separated by '&'. fileName carries
                        // the full FilePath, and templateTypeCode carries ChapterInfo.Name.
                        string param = string.Format("templatePath={0}&fileName={1}&fileid={2}&templateType={3}&templateTypeCode={4}&professionalTypeCode={5}",
                            Consts.EditPath,
                            navigationControl.ChapterInfo.FilePath,
                            navigationControl.ChapterInfo.id,
                            Consts.templateType,
                            navigationControl.ChapterInfo.Name,
                            Consts.professionalTypeCode);
                        if (Context.ApplicationMainForm.FrmMain == null)
                        {
                            // Created on first need and then shared. ChapterContract and this
                            // class save its document when they are left.
                            Context.ApplicationMainForm.FrmMain = new FrmMain(string.Empty);
                        }
                        // Removing before adding leaves exactly one subscription to the main
                        // form's material-ID handler across repeated visits.
                        Context.ApplicationMainForm.FrmMain.UpdateMaterialChapterIDHandle -= Context.ApplicationMainForm.UpdateCurrentChapterMaterialIDHandle;
                        Context.ApplicationMainForm.FrmMain.UpdateMaterialChapterIDHandle += Context.ApplicationMainForm.UpdateCurrentChapterMaterialIDHandle;
                        FrmMainControl.FrmMainControlManager().EmbedControl(Context.ApplicationMainForm.FrmMain, Context.ApplicationMainForm.pnlContent);
                        Comm.Library.LogHelper.WriteLog("启动模板文件参数：" + param);
                        Context.ApplicationMainForm.FrmMain.RefreshData(param);
                    }
                }),
                    string.Format("正在更新{0}文件，请稍等......", navigationControl.Title)
                    , CallBackHandle
                    , false);
                Context.ApplicationMainForm.Text = string.Format("{0}",  Consts.FileName);
                UpdateCurrentStateHandle();
            }
            catch (Exception ex)
            {
                // Rethrown so that Request's message box shows it.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 回调处理
        /// </summary>
        private void CallBackHandle()
        {
            // Hides the loading panel and logs completion under ChapterName.
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        #endregion

    }
}
