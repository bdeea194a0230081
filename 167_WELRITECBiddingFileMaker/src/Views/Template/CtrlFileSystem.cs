/*
 * Lets the user pick a local bid file (.ezb or .efl) or a Word document (.doc or .docx) and open
 * it as the current template. A left-hand menu of two navigation items is built on Load, and
 * clicking an item brings the matching Fill-docked import panel to the front. Every open path
 * hands a template file to the host-supplied ApplyTemplateEvent and continues only if it returns
 * true. On success it writes shared state on FrmMainControl.Manager and the Consts flags, then
 * raises SelCacheConfirmEvent so the host can move on. The host must assign ApplyTemplateEvent
 * before either Open button is clicked, because both handlers invoke it directly.
 */
using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.Res;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.TenderStructure.Model;
using WELRITEC.BaseLibrary;
using TemplateInfo = WELRITEC.ProjectManage.Model.TemplateInfo;

namespace WELRITEC.BiddingFileMaker.Views.Template
{
    public partial class CtrlFileSystem : UserControl
    {
        #region 委托
        /// <summary>
        /// Receives the path of a template file and returns true when the host applied it; on false
        /// the handlers below change no state and raise no event.
        /// </summary>
        public delegate bool ApplyTemplate(string currentTemplateFilePath);

        #endregion

        #region 公开成员
        /// <summary>
        /// Raised with a null sender and null args after a file or template has been applied and
        /// the shared state updated; subscribers must not rely on either argument.
        /// </summary>
        public EventHandler SelCacheConfirmEvent;
        #endregion

        #region 私有成员
        /// <summary>
        /// 标识是否双击模板操作（如果是则可以直接进入下一步）
        /// </summary>
        private bool _isDoubleClick = false;
        /// <summary>
        /// 模板文件目录
        /// </summary>
        private string _currentTemplateDirectory = Consts.TemplatePath;
        /// <summary>
        /// 当前模板信息实体
        /// </summary>
        private TemplateInfo _currentTemplateInfo;
        #endregion

        #region 公开成员
        /// <summary>
        /// Holds the first navigation item created on Load, which is also the one shown as selected
        /// when the control appears.
        /// </summary>
        public NavigationUserControl currentFileSystemNavItem { get; set; }

        #endregion


        public CtrlFileSystem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Host callback that applies a template; both Open handlers call it without a null check.
        /// </summary>
        public ApplyTemplate ApplyTemplateEvent;
        /// <summary>
        /// isAddNavigation
        /// 用于快捷操作是否需要设置左侧导航
        /// </summary>
        public bool _isAddNavigation = true;

        /// <summary>
        /// Builds the two menu items and selects the first. Item "01" later brings the Word panel
        /// forward and item "02" brings the .ezb panel forward; ChapterType is the only link
        /// between an item and its panel.
        /// </summary>
        private void CtrlFileSystem_Load(object sender, EventArgs e)
        {
            this.btnBrowse.BackColor = GlobalColors.NaviActiveBackColor;
            // The id is a fresh GUID so SetNavigationBackColor can tell the two items apart by Id
            // even if their titles match.
            ChapterItem planimport = new ChapterItem
            {
                ChapterType = "01",
                Name = "Empty",
                fileName = "",
                Title = "导入本地文件",
                id = System.Guid.NewGuid().ToString("N")
            };
            // Index 0 places this item at y = 0; the second item at index 1 goes directly below it
            // at y = nav.Height.
            currentFileSystemNavItem = SetNavigationControl(pnlExFileSystemMenu, planimport, 0, new MouseEventHandler(NavigationFileSystemMouseClick));

            ChapterItem importDoc = new ChapterItem
            {
                ChapterType = "02",
                Name = "FileSystem",
                fileName = "",
                Title = "导入招标文件",
                id = System.Guid.NewGuid().ToString("N")
            };

            // A non-empty ExportBidFileTitle from the project info replaces the default title,
            // which also changes which .png icon files are looked up for this item.
            if (!string.IsNullOrEmpty(Factory.Manager.CreateProjectBasicInfo().ExportBidFileTitle))
            {
                importDoc.Title = Factory.Manager.CreateProjectBasicInfo().ExportBidFileTitle;
            }
            SetNavigationControl(pnlExFileSystemMenu, importDoc, 1, new MouseEventHandler(NavigationFileSystemMouseClick));
            // Passing isValid = true is required; with the default false, SetNavigationBackColor
            // returns without styling anything.
            SetNavigationBackColor(pnlExFileSystemMenu, currentFileSystemNavItem, true, true);
        }

        /// <summary>
        /// Restyles the clicked item and swaps the visible import panel. The restyle happens after
        /// the hide animation and before the show animation, so the item slides back in already
        /// showing its new colours. When the hide call returns false, the item is only restyled.
        /// </summary>
        public void NavigationFileSystemMouseClick(object sender, MouseEventArgs e)
        {
            NavigationUserControl nav = sender as NavigationUserControl;
            //AW_SLIDE | AW_HIDE | AW_VER_POSITIVE
            if (WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper.Win32.AnimateWindow(nav.Handle, 100, 0x00040000 | 0x00010000 | 0x00000004))
            {
                SetNavigationBackColor(pnlExFileSystemMenu, nav, true, true);
                //AW_SLIDE | AW_ACTIVATE | AW_VER_POSITIVE
                Win32.AnimateWindow(nav.Handle, 300, 0x00040000 | 0x00020000 | 0x00000004);
            }
            else
            {
                SetNavigationBackColor(pnlExFileSystemMenu, nav, true, true);
            }
            nav.Refresh();
            // Both import panels are docked Fill inside panelEx1, so BringToFront decides which
            // one is visible; a ChapterType other than "01" or "02" leaves the current panel in
            // place.
            if (nav.ChapterInfo.ChapterType == "01")
            {
                pnlExDocImport.BringToFront();
            }
            if (nav.ChapterInfo.ChapterType == "02")
            {
                pnlExImport.BringToFront();
            }
        }

        /// <summary>
        /// 设置导航菜单的选中状态与背景色
        /// </summary>
        /// <param name="pnlNavigationMenu">当前菜单区域</param>
        /// <param name="navigationUserControl">当前点击的菜单</param>
        /// <param name="isSelected">是否选中</param>
        /// <param name="isValid">为 false 时不做任何处理</param>
        public void SetNavigationBackColor(PanelEx pnlNavigationMenu, NavigationUserControl navigationUserControl, bool isSelected, bool isValid = false)
        {
            // Any exception, including a failed cast or a bad image file, is logged and stops the
            // loop, so later items keep their previous colours.
            try
            {
                if (!isValid)
                {
                    return;
                }

                // Every item is first reset to the unselected grey (240,240,240) with its normal
                // icon, so at most one item ends up highlighted after the loop.
                foreach (Control item in pnlNavigationMenu.Controls)
                {
                    // Expects the menu panel to contain only NavigationUserControl children; any
                    // other control throws here.
                    NavigationUserControl item2 = (NavigationUserControl)item;
                    item2.isSelected = false;
                    item2.LabelForeColor = Color.Black;
                    item2.LabelBackColor = Color.FromArgb(240, 240, 240);
                    item2.PanelBackColor = Color.FromArgb(240, 240, 240);
                    item2.PanelLeftColor = Color.FromArgb(240, 240, 240);
                    item2.picChapter.BackColor = Color.FromArgb(240, 240, 240);
                    // Icons are looked up by title: for the title "导入招标文件" the normal icon is
                    // PlatformResPath\导入招标文件.png. A missing file keeps the current image.
                    string normalImagePath = Path.Combine(Consts.PlatformResPath, item2.Title + ".png");
                    if (File.Exists(normalImagePath))
                    {
                        ReplaceItemImage(item2, normalImagePath);
                    }

                    if (item2.Id == navigationUserControl.Id)
                    {

                        if (isSelected)
                        {
                            item2.isSelected = isSelected;
                            item2.LabelForeColor = Color.White;
                            item2.LabelBackColor = GlobalColors.NaviActiveBackColor;
                            item2.PanelBackColor = GlobalColors.NaviActiveBackColor;
                            item2.PanelLeftColor = GlobalColors.NaviActiveBackColor;
                            item2.picChapter.BackColor = GlobalColors.NaviActiveBackColor;
                            // The selected variant appends "白" to the title, for example
                            // 导入招标文件白.png, to match the white label text on the active background.
                            normalImagePath = Path.Combine(Consts.PlatformResPath, item2.Title + "白" + ".png");
                            if (File.Exists(normalImagePath))
                            {
                                ReplaceItemImage(item2, normalImagePath);
                            }
                        }
                        else
                        {
                            item2.isSelected = false;
                            item2.LabelForeColor = Color.Black;
                            item2.LabelBackColor = Color.FromArgb(240, 240, 240);
                            item2.PanelBackColor = Color.FromArgb(240, 240, 240);
                            item2.PanelLeftColor = Color.FromArgb(240, 240, 240);
                            item2.picChapter.BackColor = Color.FromArgb(240, 240, 240);
                            normalImagePath = Path.Combine(Consts.PlatformResPath, item2.Title + ".png");
                            if (File.Exists(normalImagePath))
                            {
                                ReplaceItemImage(item2, normalImagePath);
                            }
                        }

                    }
                }
                pnlNavigationMenu.Refresh();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// Loads the image through a temporary Bitmap and copies it, so the file is released when
        /// the using block ends. The previous image is disposed only after the new one is assigned,
        /// and only if it is a different object.
        /// </summary>
        private static void ReplaceItemImage(NavigationUserControl item, string imagePath)
        {
            Image old = item.Image;
            using (Bitmap source = new Bitmap(imagePath))
            {
                item.Image = new Bitmap(source);
            }
            if (old != null && !ReferenceEquals(old, item.Image))
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// The dialog accepts both .ezb and .efl files. Enabling Open triggers
        /// btnOpenFile_EnabledChanged, which turns the button green.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //设置对话框首个显示的路径为桌面
            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.Filter = "选择文件(*.ezb或*.efl)|*.ezb;*.efl";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                this.txtFileName.Text = filePath;
                this.btnOpenFile.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by both Open buttons. The grey used when disabled matches the BackColor set in
        /// the designer, so a button looks the same before and after being disabled.
        /// </summary>
        private void btnOpenFile_EnabledChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Enabled)
            {
                btn.BackColor = Color.FromArgb(0, 192, 0);
                btn.ForeColor = Color.White;
            }
            else
            {
                btn.BackColor = Color.FromArgb(204, 204, 204);
                btn.ForeColor = Color.White;
            }
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The text box is read-only and Open stays disabled until Browse succeeds, so this
            // normally holds a path chosen in the dialog rather than the placeholder text.
            string currentTemplateFilePath = this.txtFileName.Text;
            bool res = false;

            res = ApplyTemplateEvent(currentTemplateFilePath);

            if (res)
            {
                // These values are written only after the host accepted the file; on a false
                // result the previous template file and flags stay as they were.
                FrmMainControl.Manager.CurrentTemplateFile = currentTemplateFilePath;
                Consts.IsTemplateDocument = true;
                Consts.IsImprotEzbFile = true;
                if (SelCacheConfirmEvent != null)
                {
                    SelCacheConfirmEvent(null, null);
                }
            }

        }

        /// <summary>
        /// 《导航项》
        /// </summary>
        /// <param name="pnlNavigationMenu">菜单区域</param>
        /// <param name="chapterItem">导航项信息</param>
        /// <param name="idx">导航项序号</param>
        /// <param name="navigationMenuClickHandler">导航项点击事件</param>
        /// <returns>创建的导航项，失败时为 null</returns>
        private NavigationUserControl SetNavigationControl(PanelEx pnlNavigationMenu, ChapterItem chapterItem, int idx, MouseEventHandler navigationMenuClickHandler)
        {
            try
            {

                // The item is placed by index times its own height, so items only stack without
                // overlap if each NavigationUserControl has the same height.
                NavigationUserControl nav = new NavigationUserControl(chapterItem);
                nav.Location = new Point(0, nav.Height * idx);
                // Removing the handler before adding it guarantees it is attached exactly once to
                // this item.
                nav.MouseClick -= navigationMenuClickHandler;
                nav.MouseClick += navigationMenuClickHandler;

                string normalImagePath = Path.Combine(Consts.PlatformResPath, nav.Title + ".png");
                if (File.Exists(normalImagePath))
                {
                    nav.Image = new Bitmap(normalImagePath);
                }
                pnlNavigationMenu.Controls.Add(nav);
                return nav;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                // A null return is stored in currentFileSystemNavItem when the first item fails,
                // and the caller does not check for it.
                return null;
            }
        }

        /// <summary>
        /// 加载范本列表时的鼠标双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrLibraryTempItem_OpenTemp(object sender, MouseEventArgs e)
        {
            // Takes the template from the Tag of the clicked control; the local variable shadows
            // the field until it is copied over below.
            Control ctr = sender as Control;
            TemplateInfo _currentTemplateInfo = (TemplateInfo)ctr.Tag;

            if (e.Button == MouseButtons.Left)
            {
                // The flag is true only during the call to LibraryTemplateProcessBeforeLeave and
                // is reset immediately afterwards.
                _isDoubleClick = true;
                this._currentTemplateInfo = _currentTemplateInfo;
                LibraryTemplateProcessBeforeLeave();
                _isDoubleClick = false;
                // Raised only when the selected template is now the current template.
                if (_currentTemplateInfo != null && FrmMainControl.Manager.CurrentTemplate != null
                    && _currentTemplateInfo.TemplatePath.Equals(FrmMainControl.Manager.CurrentTemplate.TemplatePath)
                    && SelCacheConfirmEvent != null)
                {
                    SelCacheConfirmEvent(null, null);
                }
            }
        }

        /// <summary>
        /// 点击下一步时将选择的范本拷贝至编辑路径
        /// </summary>
        public void LibraryTemplateProcessBeforeLeave()
        {
            // Copies the selected template directory into the edit path and makes it the current
            // template. Several early exits leave everything unchanged, and a failed copy is only
            // logged.
            bool isSuccess = false;//标识导入的模板是否成功
            // When a template is already loaded, this returns early in two cases: nothing is
            // selected, or the selection's TemplatePath equals the loaded template's
            // TemplatePath. In both cases nothing is copied again.
            if (FrmMainControl.Manager.CurrentTemplate != null)
            {
                string path = FrmMainControl.Manager.CurrentTemplate.TemplatePath;
                if (_currentTemplateInfo != null)
                {
                    if (_currentTemplateInfo.TemplatePath.Equals(path))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            // Because && binds tighter than ||, this warns when nothing is selected, or when the
            // type is "sort" or "netSort" and no template file has been set. For example, Type
            // "sort" with an empty CurrentTemplateFile shows the warning, while Type "sort" with a
            // file set continues.
            if (_currentTemplateInfo == null || (_currentTemplateInfo.Type == "sort" || _currentTemplateInfo.Type == "netSort") && string.IsNullOrEmpty(FrmMainControl.Manager.CurrentTemplateFile))
            {
                string prompstr = string.Format("无法进入下一步{0}您需要选中模板然后再进入下一步", Environment.NewLine);
                MessageBox.Show(prompstr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // If TemplatePath is not an existing directory, the method returns silently without
            // copying or warning.
            if (Directory.Exists(_currentTemplateInfo.TemplatePath))
            {
                if (_currentTemplateInfo == null)
                {
                    MessageBox.Show("您需要选择模板才能继续操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    string templatePath = _currentTemplateInfo.TemplatePath;

                    try
                    {
                        // Copies the whole template directory into Consts.EditPath;
                        // CurrentTemplate is switched only when this call does not throw.
                        Factory.Manager.CreateFileAndPathHelper().CopyDirectory(templatePath, Consts.EditPath);
                        isSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog(ex.Message);
                        isSuccess = false;
                    }

                    if (isSuccess)
                    {
                        FrmMainControl.Manager.CurrentTemplate = _currentTemplateInfo;
                        Consts.IsTemplateDocument = true;
                    }
                }
            }
        }

        private void btnBrowseDoc_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //设置对话框首个显示的路径为桌面
            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Only Word files can be picked here; the file itself is copied later, not when it is
            // chosen.
            openFileDialog.Filter = "本地文件|*.doc;*.docx";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                this.txtDocFileName.Text = filePath;
                this.btnOpenDoc.Enabled = true;
            }
        }

        /// <summary>
        /// Imports a Word file by first applying a blank .ezb template, then placing the Word file
        /// into the edit chapters folder as its bidding file. Exceptions at any step are shown to
        /// the user and logged, which can leave the blank template applied without the Word copy.
        /// </summary>
        private void btnOpenDoc_Click(object sender, EventArgs e)
        {
            try
            {
                string currentTemplateFilePath = this.txtDocFileName.Text;
                bool res = false;

                string ezbPath = Path.Combine(Consts.BlankTemplatePath, "空白模板.ezb");
                // Prequalification projects use a different blank template file from the same
                // folder.
                if (Consts.IsPrequalification())
                {
                    ezbPath = Path.Combine(Consts.BlankTemplatePath, "资审空白模板.ezb");
                }

                // If the chosen blank template file is missing, res stays false and the click does
                // nothing, with no message.
                if (File.Exists(ezbPath))
                {
                    res = ApplyTemplateEvent(ezbPath);
                }
                if (res)
                {

                    ChapterList tcList = FrmMainControl.Manager.GetChapterDataFromNavigationFile();
                    // The applied blank template must produce at least one chapter; otherwise the
                    // failure is only logged and no file is copied.
                    if (tcList != null && tcList.ChapterItems != null && tcList.ChapterItems.Count > 0)
                    {
                        // The target keeps the source extension: for "D:\bids\tender.doc" this
                        // gives EditPath\Chapters\BiddingFile.doc, while docPath is always
                        // BiddingFile.docx. Deleting both clears a leftover from an earlier import
                        // with the other extension.
                        string path = Path.Combine(Consts.EditPath + "\\Chapters", "BiddingFile" + Path.GetExtension(currentTemplateFilePath));
                        string docPath = Path.Combine(Consts.EditPath + "\\Chapters", "BiddingFile" + ".docx");

                        //删除原有的文件
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                        if (File.Exists(docPath))
                        {
                            File.Delete(docPath);
                        }

                        // If the source file has vanished since it was chosen, no copy is made,
                        // yet the state below is still updated and the bookmark step runs on a
                        // missing target.
                        if (File.Exists(currentTemplateFilePath))
                        {
                            File.Copy(currentTemplateFilePath, path, true);
                        }

                        FrmMainControl.Manager.CurrentTemplateFile = currentTemplateFilePath;
                        Consts.IsTemplateDocument = true;
                        Consts.IsImprotEzbFile = true;
                        //清除所有书签
                        string prompt = string.Empty;
                        // Removes all bookmarks from the copied file, not from the user's
                        // original; prompt receives any message the helper returns by reference.
                        AsposeWordEx.DeleteAllBookmarks(path, ref prompt);

                        // TemplateProperty is created on demand so its name can be set; for
                        // "D:\bids\tender.doc" the name becomes "tender.doc".
                        if (FrmMainControl.Manager.TemplateProperty == null)
                        {
                            FrmMainControl.Manager.InitSingleFileBaseInfo();
                        }
                        FrmMainControl.Manager.TemplateProperty.name = Path.GetFileName(this.txtDocFileName.Text);

                        if (SelCacheConfirmEvent != null)
                        {
                            SelCacheConfirmEvent(null, null);
                        }
                    }
                    else
                    {
                        Comm.Library.LogHelper.WriteLog(string.Format("获取该范本数据项失败，失败原因：获取章节信息失败"));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }
        }
    }
}
