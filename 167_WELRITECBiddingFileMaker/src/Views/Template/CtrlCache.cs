/*
 * Shows the user's cached draft folders in two paged lists, one for offline drafts and one for
 * online drafts, and lets the user open or delete them. A left-hand menu of two navigation items
 * decides which list panel sits in front. Each list is loaded from its temp folder into a private
 * field, and each page is cut from that field when the pager turns. Opening a draft points the
 * shared Consts.EditPath at it, sets the template flags and raises SelCacheConfirmEvent. Deleting
 * one draft updates the field, the pager and the saved project info; deleting all runs on a pool
 * thread behind an overlay.
 */
namespace WELRITEC.BiddingFileMaker.Views.Template
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Comm.Library;
    using Comm.Controls.Asynchronous;
    using Comm.Controls.VCL;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BiddingFileMaker.Common;
    using WELRITEC.BiddingFileMaker.Controls;
    using WELRITEC.BiddingFileMaker.Model;
    using WELRITEC.BiddingFileMaker.Properties;
    using WELRITEC.TenderStructure.Model;
    using ObjectListViewEx;
    using WELRITEC.Res;
    using WELRITEC.BiddingFileMaker.BusinessLogic;
    using CtrlPage = WELRITEC.MaterialsManager.Controls.CtrlPage;
    /// <summary>
    /// Keeps two parallel sets of controls, one per list. Each set has a list view, a pager, a
    /// page-size combo and a delete-all button, and each set has its own copy of the click, paging
    /// and delete handlers.
    /// </summary>
    public class CtrlCache : UserControl
    {
        /// <summary>
        /// Holds every online draft found for the current user, while the list view holds only the
        /// current page of it. It starts as an empty list, so a page turn before the first load
        /// shows no rows instead of failing.
        /// </summary>
        List<CacheProject> _onlinecacheProjectList = new List<CacheProject>();
        /// <summary>
        /// Holds every offline draft, in the same way as the online list. Delete-all replaces it
        /// from a pool thread, and single deletes remove rows from it in place.
        /// </summary>
        List<CacheProject> _offlinecacheProjectList = new List<CacheProject>();

        private IContainer components = null;
        private PanelEx pnlExCache;
        private Panel pnlCacheOffline;
        private Panel panel3;
        private CtrlPage ctrlPageOffline;
        private Button btnDelAllOff;
        private FastObjectListView olvOfflineCacheList;
        private OLVColumn olvOfflineFileName;
        private OLVColumn olvOfflineOperator;
        private OLVColumn olvOfflineIndex;
        private OLVColumn olvOfflineTenderName;
        private OLVColumn olvOfflineLastModifyTime;
        private Panel pnlCacheOnline;
        private Panel panel4;
        private CtrlPage ctrlPageOnLine;
        private Button btnDeleteEZBOnline;
        private FastObjectListView olvOnlineCacheList;
        private OLVColumn olvCacheFileName;
        private OLVColumn olvCacheOperate;
        private OLVColumn columnHeader2;
        private OLVColumn olvProjectName;
        private OLVColumn olvOnlineCacheLastTime;
        private PanelEx pnlExCacheMenu;
        /// <summary>
        /// One header style object is assigned to both list views, so a change to it restyles both
        /// headers.
        /// </summary>
        public HeaderFormatStyle headerFormatStyle;
        /// <summary>
        /// A semi-transparent overlay. It is made visible before a delete-all is queued, and the
        /// UI-thread callback hides it again.
        /// </summary>
        private AsynchLoader asynchDeleteData;
        /// <summary>
        /// A small spinner that is shown at the start of each page render and hidden at the end,
        /// also when the render fails.
        /// </summary>
        private PictureBox picDataLoading;
        private PanelEx panelEx1;
        private PanelEx panel14;
        private PanelEx panelEx2;
        private ComboBox cmbEveryOneOnline;
        private Label label6;
        private PanelEx panelEx3;
        private ComboBox cmbEveryOneOffline;
        private Label label1;

        /// <summary>
        /// Builds the two menu items and sets up the operation columns. The lists stay empty until
        /// the Load handler runs.
        /// </summary>
        public CtrlCache()
        {
            this.InitializeComponent();
            // The ChapterType "01" is what NavigationCacheFileSystemMouseClick later tests to
            // bring the offline panel forward. The new Guid gives each item a distinct id, which
            // SetNavigationBackColor uses to find the selected item.
            ChapterItem chapterItemCache_Offline = new ChapterItem { ChapterType = "01", Name = "OfflineCache", fileName = "", Title = "离线编制", id = System.Guid.NewGuid().ToString("N") };
            // The offline item is stored here, so the Load handler can select it and the offline
            // list shows first.
            currentCacheNavItem = this.SetNavigationControl(this.pnlExCacheMenu, chapterItemCache_Offline, 0, new MouseEventHandler(this.NavigationCacheFileSystemMouseClick));
            ChapterItem online = new ChapterItem { ChapterType = "02", Name = "OnlineCache", fileName = "", Title = "在线编制", id = System.Guid.NewGuid().ToString("N") };
            // Index 1 puts this item one item-height below the offline item. Its return value is
            // not kept.
            this.SetNavigationControl(this.pnlExCacheMenu, online, 1, new MouseEventHandler(this.NavigationCacheFileSystemMouseClick));
            this.olvOnlineCacheList.HighlightBackgroundColor = GlobalColors.NaviActiveBackColor;
            this.olvOfflineCacheList.HighlightBackgroundColor = GlobalColors.NaviActiveBackColor;
            this.olvCacheOperate.Width = 100;
            this.olvCacheOperate.MinimumWidth = 100;
            // A single renderer instance is shared by both operation columns, so both lists draw
            // the same Apply and Delete icons.
            FlagRendererEx flagRendererEx = new FlagRendererEx();
            flagRendererEx.Add(OperTypes.Apply, Resources.Apply, "应用");
            flagRendererEx.Add(OperTypes.Delete, Resources.Remove_Red, "删除");
            this.olvCacheOperate.Renderer = flagRendererEx;
            // Every row reports both flags, so every row shows both icons. The icon that was
            // actually clicked comes back through the hit test's UserData in the CellClick
            // handlers.
            this.olvCacheOperate.AspectGetter = x => OperTypes.Delete | OperTypes.Apply;

            this.olvOfflineOperator.Renderer = flagRendererEx;
            this.olvOfflineOperator.AspectGetter = x => OperTypes.Delete | OperTypes.Apply;
        }

        /// <summary>
        /// The menu item chosen at start-up. The Load handler passes it as the sender to the
        /// navigation click handler.
        /// </summary>
        public WELRITEC.BiddingFileMaker.Controls.NavigationUserControl currentCacheNavItem { get; set; }

        /// <summary>
        /// Raised with a null sender and null arguments after Consts.EditPath has been pointed at a
        /// chosen draft. It is a public field, so any owner can assign or replace it.
        /// </summary>
        public System.EventHandler SelCacheConfirmEvent;
        /// <summary>
        /// Styles both lists and fills both page-size combos. Then it loads both lists from disk
        /// and shows the offline panel. The list load must come before the navigation call, or the
        /// offline panel would first appear with no rows.
        /// </summary>
        private void ctrlCache_Load(object sender, EventArgs e)
        {
            FrmMainControl.Manager.SetOlvStyle(this.olvOfflineCacheList);
            FrmMainControl.Manager.SetOlvStyle(this.olvOnlineCacheList);
            // The combos hold boxed ints 10, 20 and 30. The SelectedIndexChanged handler parses
            // the combo text back into a page size.
            this.cmbEveryOneOnline.Items.Add(10);
            this.cmbEveryOneOnline.Items.Add(20);
            this.cmbEveryOneOnline.Items.Add(30);
            // An empty ContextMenu replaces the default one, so right-clicking the combo shows
            // nothing.
            ContextMenu m = new ContextMenu();
            this.cmbEveryOneOnline.ContextMenu = m;
            // Setting SelectedIndex raises SelectedIndexChanged. That handler sets the page size
            // and renders a page from the list as it stands at this point.
            this.cmbEveryOneOnline.SelectedIndex = 0;
            int size = 0;
            // Parses the first item, 10, so each pager starts with ten rows per page.
            int.TryParse(this.cmbEveryOneOnline.Items[0].ToString(), out size);
            this.ctrlPageOnLine.PageSize = size;

            this.cmbEveryOneOffline.Items.Add(10);
            this.cmbEveryOneOffline.Items.Add(20);
            this.cmbEveryOneOffline.Items.Add(30);
            ContextMenu m1 = new ContextMenu();
            this.cmbEveryOneOffline.ContextMenu = m1;
            this.cmbEveryOneOffline.SelectedIndex = 0;
            int.TryParse(this.cmbEveryOneOffline.Items[0].ToString(), out size);
            this.ctrlPageOffline.PageSize = size;
            // Reloads both lists and resets both pagers to page 1. The argument is not read by the
            // method.
            this.LoadCacheTemplatesByPageNo(1);
            // The handler only reads the sender, so a null MouseEventArgs is accepted here.
            this.NavigationCacheFileSystemMouseClick(this.currentCacheNavItem, null);
        }

        /// <summary>
        /// Creates one menu item, stacks it in the panel by its index and wires its click handler.
        /// It returns the new control, or returns null after logging if anything throws.
        /// </summary>
        private NavigationUserControl SetNavigationControl(PanelEx pnlNavigationMenu, ChapterItem chapterItem, int idx,
                                                         MouseEventHandler navigationMenuClickHandler)
        {
            try
            {
                var navigationControl = new NavigationUserControl(chapterItem);
                // The items are stacked vertically by index. For example, with an item height of
                // 40, index 0 sits at y = 0 and index 1 at y = 40.
                navigationControl.Location = new System.Drawing.Point(0, navigationControl.Height * idx);
                // Removing the handler before adding it keeps exactly one subscription, even if
                // the handler had already been attached.
                navigationControl.MouseClick -= navigationMenuClickHandler;
                navigationControl.MouseClick += navigationMenuClickHandler;
                // The icon file is looked up as the item's Title plus ".png" under
                // Consts.PlatformResPath. When no such file exists, the item keeps its default
                // image.
                var backImage = Path.Combine(Consts.PlatformResPath, navigationControl.Title + ".png");
                if (File.Exists(backImage))
                {
                    navigationControl.Image = new Bitmap(backImage);
                }

                pnlNavigationMenu.Controls.Add(navigationControl);
                return navigationControl;
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Highlights the clicked menu item and brings the matching list panel forward. The sender
        /// must be a NavigationUserControl; e is never read.
        /// </summary>
        public void NavigationCacheFileSystemMouseClick(object sender, MouseEventArgs e)
        {
            WELRITEC.BiddingFileMaker.Controls.NavigationUserControl item = sender as WELRITEC.BiddingFileMaker.Controls.NavigationUserControl;
            // The return value of the first AnimateWindow call chooses the path. If it succeeds,
            // the highlight is applied between two animations; otherwise the highlight is applied
            // with no animation.
            if (WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper.Win32.AnimateWindow(item.Handle, 100, 0x50004))
            {
                this.SetNavigationBackColor(this.pnlExCacheMenu, item, true, true);
                WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper.Win32.AnimateWindow(item.Handle, 300, 0x60004);
            }
            else
            {
                this.SetNavigationBackColor(this.pnlExCacheMenu, item, true, true);
            }
            // Forces the item to repaint at once, so the new colours show before the panel switch.
            item.Refresh();
            // Both list panels are docked to fill the same area, so the one brought to front is
            // the one the user sees. A ChapterType other than "01" or "02" leaves the panels as
            // they are.
            if (item.ChapterInfo.ChapterType == "01")//离线编制
            {
                this.pnlCacheOffline.BringToFront();
            }
            if (item.ChapterInfo.ChapterType == "02") //在线编制
            {
                this.pnlCacheOnline.BringToFront();
            }
        }

        /// <summary>
        /// Resets every item in the menu panel to the unselected look, then applies the selected
        /// look to the item whose Id matches. Exceptions are logged and swallowed.
        /// </summary>
        public void SetNavigationBackColor(PanelEx pnlNavigationMenu, NavigationUserControl navigationUserControl,
            bool isSelected, bool isValid = false)
        {
            try
            {
                // Nothing changes unless isValid is true. Both calls in this control pass true.
                if (!isValid)
                {
                    return;
                }

                // Every child of the panel must be a NavigationUserControl. Any other child makes
                // the foreach cast throw, and the catch below logs it.
                foreach (NavigationUserControl navigation in pnlNavigationMenu.Controls)
                {
                    navigation.isSelected = false;
                    navigation.LabelForeColor = Color.Black;
                    navigation.LabelBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    navigation.PanelBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    navigation.PanelLeftColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    navigation.picChapter.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    string backImage = Path.Combine(Consts.PlatformResPath, navigation.Title + ".png");
                    if (File.Exists(backImage))
                    {
                        this.ReplaceNavigationImage(navigation, backImage);
                    }
                    // Only the item with a matching Id is restyled after the reset. With
                    // isSelected false, it gets the same grey look that the reset already gave it.
                    if (navigation.Id == navigationUserControl.Id)
                    {
                        if (isSelected)
                        {
                            navigation.isSelected = isSelected;
                            navigation.LabelForeColor = Color.White;
                            navigation.LabelBackColor = GlobalColors.NaviActiveBackColor;
                            navigation.PanelBackColor = GlobalColors.NaviActiveBackColor;
                            navigation.PanelLeftColor = GlobalColors.NaviActiveBackColor;
                            navigation.picChapter.BackColor = GlobalColors.NaviActiveBackColor;
                            // The selected item uses a second icon file, whose name adds a suffix
                            // to the Title. If that file is missing, the plain icon set by the
                            // reset stays in place.
                            backImage = Path.Combine(Consts.PlatformResPath, navigation.Title + "白.png");
                            if (File.Exists(backImage))
                            {
                                this.ReplaceNavigationImage(navigation, backImage);
                            }
                        }
                        else
                        {
                            navigation.isSelected = false;
                            navigation.LabelForeColor = Color.Black;
                            navigation.LabelBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            navigation.PanelBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            navigation.PanelLeftColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            navigation.picChapter.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            backImage = Path.Combine(Consts.PlatformResPath, navigation.Title + ".png");
                            if (File.Exists(backImage))
                            {
                                this.ReplaceNavigationImage(navigation, backImage);
                            }
                        }
                    }
                }

                // Repaints the whole panel once, after all items have been restyled.
                pnlNavigationMenu.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Loads the new bitmap from the file before disposing the old one, so the control never
        /// holds an image that has already been disposed.
        /// </summary>
        private void ReplaceNavigationImage(NavigationUserControl navigation, string backImage)
        {
            Image oldImage = navigation.Image;
            navigation.Image = new Bitmap(backImage);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        /// <summary>
        /// Reports whether path names the folder of any listed offline or online draft. Trailing
        /// separators are trimmed from both sides, and the match ignores case. Drafts with a null
        /// FileFullPath never match.
        /// </summary>
        private bool IsCachedDraftFolder(string path)
        {
            // For example, "C:\drafts\p1\" and "c:\Drafts\p1" both trim to the same folder, so
            // they compare equal.
            string folder = path.TrimEnd(Path.DirectorySeparatorChar);
            Predicate<CacheProject> isFolder = project => project.FileFullPath != null
                && string.Equals(project.FileFullPath.TrimEnd(Path.DirectorySeparatorChar), folder, StringComparison.OrdinalIgnoreCase);
            return (_offlinecacheProjectList != null && _offlinecacheProjectList.Exists(isFolder))
                || (_onlinecacheProjectList != null && _onlinecacheProjectList.Exists(isFolder));
        }

        /// <summary>
        /// Reads both lists from their temp folders, sets each pager's record count, resets each
        /// pager to page 1, renders the first page of each list and sorts it by time, newest first.
        /// </summary>
        public void LoadCacheTemplatesByPageNo(int pageNo)
        {
            // A null result leaves the field null and sets the record count to 0.
            _onlinecacheProjectList = FrmMainControl.GetCurrUserProject(Consts.OnlineTempPath);
            if (null != _onlinecacheProjectList)
            {
                this.ctrlPageOnLine.RecordCount = _onlinecacheProjectList.Count;
            }
            else
            {
                this.ctrlPageOnLine.RecordCount = 0;
            }
            // Page 1 is forced on every reload, whatever page each pager showed before.
            this.ctrlPageOnLine.CurrentPageNumber = 1;
            _offlinecacheProjectList = FrmMainControl.GetCurrUserProject(Consts.OfflineTempPath);
            if (null != _offlinecacheProjectList)
            {
                this.ctrlPageOffline.RecordCount = _offlinecacheProjectList.Count;
            }
            else
            {
                this.ctrlPageOffline.RecordCount = 0;
            }
            this.ctrlPageOffline.CurrentPageNumber = 1;
            // The lists are rendered only after both record counts and page numbers are set.
            this.ctrlPageOffline_EventTurnPage();

            this.ctrlPageOnLine_EventTurnPage();
            // Only the rows of the current page are sorted. Time was already reformatted to
            // "yyyy-MM-dd HH:mm", which sorts in date order as plain text; for example,
            // "2021-03-05 09:10" comes after "2021-03-04 23:59".
            this.olvOnlineCacheList.Sort(olvOnlineCacheLastTime, System.Windows.Forms.SortOrder.Descending);
            this.olvOfflineCacheList.Sort(olvOfflineLastModifyTime, System.Windows.Forms.SortOrder.Descending);

        }

        /// <summary>
        /// Handles clicks on the operation column of the offline list: Apply opens the draft, and
        /// Delete removes it after the user confirms. Any exception is logged with its stack.
        /// </summary>
        private void olvOfflineCacheList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Clicks on empty space, and clicks whose hit test carries no UserData (that is,
                // not on a flag icon), are ignored.
                if (null == e.Item.RowObject)
                    return;
                if (null == e.HitTest || null == e.HitTest.UserData)
                    return;
                // The column is identified by its header text, which is also the Text set on the
                // operation column in the designer code.
                if (!string.IsNullOrEmpty(e.Column.Text) && e.Column.Text.Equals("操作"))
                {
                    // The renderer puts the OperTypes value of the clicked icon into UserData, so
                    // the cast gives a single flag: Apply or Delete.
                    OperTypes type = (OperTypes)e.HitTest.UserData;
                    CacheProject cacheProject = (CacheProject)e.Item.RowObject;
                    if (type == OperTypes.Apply)
                    {
                        if (null != cacheProject && !string.IsNullOrEmpty(cacheProject.FileFullPath))
                        {
                            try
                            {
                                // The folder EditPath names is removed before EditPath is
                                // pointed at the chosen draft, unless it is one of the listed
                                // drafts. Failures are swallowed so the switch still happens.
                                if (Directory.Exists(Consts.EditPath) && !IsCachedDraftFolder(Consts.EditPath))
                                {
                                    Directory.Delete(Consts.EditPath, true);
                                }
                            }
                            catch
                            {
                            }
                            // Consts.EditPath, IsTemplateDocument and IsImprotEzbFile are static
                            // settings shared with the rest of the program. They must be set
                            // before the event is raised, so its handler sees the chosen draft.
                            Consts.EditPath = cacheProject.FileFullPath;
                            Consts.IsTemplateDocument = true;
                            Consts.IsImprotEzbFile = true;
                            // The event is raised only when something has subscribed to it.
                            if (null != this.SelCacheConfirmEvent)
                            {
                                this.SelCacheConfirmEvent(null, null);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("当前选中的范本文件不能为空");
                        }
                    }
                    else if (type == OperTypes.Delete)
                    {
                        // Any answer other than Yes leaves the folder, the list and the pager
                        // unchanged.
                        DialogResult dialogResult = FrmMessage.Show("是否删除该缓存数据，请确认",
                                                        FrmMessageType.Option);
                        if (dialogResult != DialogResult.Yes)
                        {
                            return;
                        }
                        // A failure to delete the folder is swallowed, and the row is still
                        // removed below.
                        if (Directory.Exists(cacheProject.FileFullPath))
                        {
                            try
                            {
                                if (Directory.Exists(cacheProject.FileFullPath))
                                {
                                    Directory.Delete(cacheProject.FileFullPath, true);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The row is removed from the full list, not just from the visible page.
                        // The pager is then recomputed from the new count.
                        _offlinecacheProjectList.Remove(cacheProject);
                        // Page count is Count / PageSize rounded up. For example, 15 drafts left at 10
                        // per page gives 2. A current page past that count falls back to page 1,
                        // not to the last page.
                        this.ctrlPageOffline.PageCount = (_offlinecacheProjectList.Count + this.ctrlPageOffline.PageSize - 1) / this.ctrlPageOffline.PageSize;
                        // The record count is set after PageCount, from the same list count.
                        this.ctrlPageOffline.RecordCount = _offlinecacheProjectList.Count;
                        if (ctrlPageOffline.PageCount < this.ctrlPageOffline.CurrentPageNumber)
                        {
                            this.ctrlPageOffline.CurrentPageNumber = 1;
                        }
                        this.ctrlPageOffline_EventTurnPage();
                        // Saves the remaining list, so that the deleted draft is gone from the
                        // stored project info as well as from the screen.
                        Functions.SaveProjectCacheInfo(_offlinecacheProjectList);
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
            }
        }
        /// <summary>
        /// Runs on a pool thread while the overlay covers the screen. The surrounding try only
        /// covers showing the overlay and queuing the work; the work item logs its own failure
        /// and hides the overlay.
        /// </summary>
        private void btnDelOffAll_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogResult = FrmMessage.Show("是否删除所有缓存数据，请确认",
                                               FrmMessageType.Option);
                if (dialogResult != DialogResult.Yes)
                {
                    return;
                }
                // The overlay is shown and repainted at once, so it appears before the pool thread
                // starts deleting.
                this.asynchDeleteData.LoadingInfo = "正在删除请稍后...";
                this.asynchDeleteData.BringToFront();
                this.asynchDeleteData.Visible = true;
                this.asynchDeleteData.Refresh();
                // All deletion happens on a pool thread, so the UI stays responsive. Control
                // updates are marshalled back through Invoke.
                ThreadPool.QueueUserWorkItem(obj =>
                {
                    try
                    {
                    DirectoryInfo folder = new DirectoryInfo(Consts.OfflineTempPath);
                    var files = folder.GetDirectories();
                    // Walks the subfolders from last to first. Any folder whose full name equals
                    // Consts.EditPath, ignoring case, is skipped, so the draft that is open stays
                    // on disk.
                    for (var i = files.Length - 1; i >= 0; i--)
                    {
                        if (string.Equals(files[i].FullName, Consts.EditPath, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        files[i].Delete(true);
                    }
                    // The field is replaced with a new empty list, even though the folder
                    // Consts.EditPath names may have been kept.
                    this._offlinecacheProjectList = new List<CacheProject>();
                    // Deletes MyProject.xml in the offline temp folder as well as the draft
                    // folders.
                    string fileFullName = Path.Combine(Consts.OfflineTempPath, "MyProject.xml");
                    if (File.Exists(fileFullName))
                    {
                        File.Delete(fileFullName);
                    }
                    // Invoke is attempted only while the control still has a window handle.
                    if (this.IsHandleCreated)
                    {
                        base.Invoke(new MethodInvoker(() =>
                        {
                            this.asynchDeleteData.Visible = false;
                            // Pager state is reset on the UI thread. Then the success message is
                            // shown, and the empty page is rendered after the message is closed.
                            this.ctrlPageOffline.PageCount = 0;
                            this.ctrlPageOffline.CurrentPageNumber = 1;
                            this.ctrlPageOffline.RecordCount = 0;
                            FrmMessage.Show("删除成功");
                            this.ctrlPageOffline_EventTurnPage();
                        }));
                    }
                    }
                    catch (Exception workEx)
                    {
                        LogHelper.WriteLog(workEx.Message);
                        // On failure, the overlay is hidden but the pager and the list view keep
                        // their old state.
                        if (this.IsHandleCreated)
                        {
                            base.Invoke(new MethodInvoker(() =>
                            {
                                this.asynchDeleteData.Visible = false;
                            }));
                        }
                    }
                });

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Shows the page CurrentPageNumber of the offline list in the list view. It also reformats
        /// each shown row's Time in place, and the spinner is visible while it works.
        /// </summary>
        private void ctrlPageOffline_EventTurnPage()
        {
            try
            {
                this.picDataLoading.BringToFront();
                this.picDataLoading.Visible = true;
                this.picDataLoading.Refresh();
                // endIndex is one past the last row the current page could hold. For example, page
                // 2 at 10 rows per page gives 20.
                int endIndex = (this.ctrlPageOffline.CurrentPageNumber - 1) * this.ctrlPageOffline.PageSize + this.ctrlPageOffline.PageSize;
                if (endIndex > _offlinecacheProjectList.Count)
                {
                    // For a short last page only the rows that remain are taken. For example, 15
                    // drafts on page 2 at 10 per page gives GetRange(10, 5).
                    var templateInfos = _offlinecacheProjectList.GetRange(
                        (this.ctrlPageOffline.CurrentPageNumber - 1) * this.ctrlPageOffline.PageSize,
                        _offlinecacheProjectList.Count - (this.ctrlPageOffline.CurrentPageNumber - 1) * this.ctrlPageOffline.PageSize);
                    // The reformat changes the shared CacheProject objects. A value that is
                    // already "yyyy-MM-dd HH:mm" parses and formats to the same text, so turning
                    // back to a page leaves it unchanged, and unparsable values are left as they
                    // are.
                    foreach (CacheProject templateInfo in templateInfos)
                    {
                        DateTime dateTime;
                        bool boolOk = DateTime.TryParse(templateInfo.Time, out dateTime);
                        if (boolOk)
                        {
                            templateInfo.Time = dateTime.ToString("yyyy-MM-dd HH:mm");
                        }
                    }
                    this.olvOfflineCacheList.SetObjects(templateInfos);
                }
                else
                {
                    // For a full page, exactly PageSize rows are taken. For example, page 1 at 10
                    // per page with 25 drafts gives GetRange(0, 10).
                    var templateInfos = _offlinecacheProjectList.GetRange(
                        (this.ctrlPageOffline.CurrentPageNumber - 1) * this.ctrlPageOffline.PageSize,
                        this.ctrlPageOffline.PageSize);
                    foreach (CacheProject templateInfo in templateInfos)
                    {
                        DateTime dateTime;
                        bool boolOk = DateTime.TryParse(templateInfo.Time, out dateTime);
                        if (boolOk)
                        {
                            templateInfo.Time = dateTime.ToString("yyyy-MM-dd HH:mm");
                        }
                    }
                    this.olvOfflineCacheList.SetObjects(templateInfos);
                }

                this.picDataLoading.Visible = false;
            }
            catch (Exception ex)
            {
                this.picDataLoading.Visible = false;
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Shows a hand cursor when the pointer is over the cell at sub-item index 4 of any row,
        /// and the default cursor elsewhere. The cursor is set on this control.
        /// </summary>
        private void olvOfflineCacheList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                bool isMatch = false;
                Rectangle lastBounds = new Rectangle();
                for (int i = 0; i < this.olvOfflineCacheList.Items.Count; i++)
                {
                    // The first row's cell bounds give the horizontal span of that column. Later
                    // rows are tested against their own full bounds.
                    Rectangle currentBounds = olvOfflineCacheList.Items[i].SubItems[4].Bounds;
                    if (i == 0)
                    {
                        lastBounds = new Rectangle(currentBounds.X, currentBounds.Y, currentBounds.Width, currentBounds.Height);
                    }
                    // If the pointer's X is outside that column's span, no row can match, so the
                    // loop stops early.
                    if (e.Location.X < lastBounds.X || e.Location.X > lastBounds.X + lastBounds.Width)
                    {
                        break;
                    }

                    // The loop stops at the first row whose cell contains the pointer.
                    if (currentBounds.Contains(e.Location))
                    {
                        isMatch = true;
                        break;
                    }
                }
                if (isMatch)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                LogHelper.WriteLog(ex.Message ?? "", ex);
            }
        }

        /// <summary>
        /// Handles clicks on the operation column of the online list, with the same Apply and
        /// Delete steps as the offline handler, but it works on the online list and pager.
        /// </summary>
        private void olvOnlineCacheList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (null == e.Item.RowObject)
                    return;
                // As in the offline handler, the column is matched by its header text.
                if (!string.IsNullOrEmpty(e.Column.Text) && e.Column.Text.Equals("操作"))
                {
                    OperTypes type = (OperTypes)e.HitTest.UserData;
                    CacheProject cacheProject = (CacheProject)e.Item.RowObject;
                    if (type == OperTypes.Apply)
                    {
                        if (null != cacheProject && !string.IsNullOrEmpty(cacheProject.FileFullPath))
                        {
                            try
                            {
                                // Before Consts.EditPath moves, the folder it currently names is
                                // deleted unless that folder is one of the listed drafts. Any
                                // failure here is swallowed.
                                if (Directory.Exists(Consts.EditPath) && !IsCachedDraftFolder(Consts.EditPath))
                                {
                                    Directory.Delete(Consts.EditPath, true);
                                }
                            }
                            catch
                            {
                            }
                            Consts.EditPath = cacheProject.FileFullPath;
                            Consts.IsTemplateDocument = true;
                            Consts.IsImprotEzbFile = true;
                            if (null != this.SelCacheConfirmEvent)
                            {
                                this.SelCacheConfirmEvent(null, null);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("当前选中的范本文件不能为空");
                        }
                    }
                    else if (type == OperTypes.Delete)
                    {
                        DialogResult dialogResult = FrmMessage.Show("是否删除该缓存数据，请确认",
                                                        FrmMessageType.Option);
                        if (dialogResult != DialogResult.Yes)
                        {
                            return;
                        }
                        if (Directory.Exists(cacheProject.FileFullPath))
                        {
                            try
                            {
                                if (Directory.Exists(cacheProject.FileFullPath))
                                {
                                    Directory.Delete(cacheProject.FileFullPath, true);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The row is removed from the full online list, even if deleting its
                        // folder failed above.
                        _onlinecacheProjectList.Remove(cacheProject);
                        // Same formula as offline. For example, 7 drafts at 10 per page gives
                        // 1 page.
                        this.ctrlPageOnLine.PageCount = (_onlinecacheProjectList.Count + this.ctrlPageOnLine.PageSize - 1) / this.ctrlPageOnLine.PageSize;
                        this.ctrlPageOnLine.RecordCount = _onlinecacheProjectList.Count;
                        if (ctrlPageOnLine.PageCount < this.ctrlPageOnLine.CurrentPageNumber)
                        {
                            this.ctrlPageOnLine.CurrentPageNumber = 1;
                        }
                        this.ctrlPageOnLine_EventTurnPage();
                        // The remaining online list is saved, in the same way as after an offline
                        // delete.
                        Functions.SaveProjectCacheInfo(_onlinecacheProjectList);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// The same cursor logic as the offline list, applied to the online list's rows.
        /// </summary>
        private void olvOnlineCacheList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                bool isMatch = false;
                Rectangle lastBounds = new Rectangle();
                for (int i = 0; i < this.olvOnlineCacheList.Items.Count; i++)
                {
                    Rectangle currentBounds = olvOnlineCacheList.Items[i].SubItems[4].Bounds;
                    if (i == 0)
                    {
                        lastBounds = new Rectangle(currentBounds.X, currentBounds.Y, currentBounds.Width, currentBounds.Height);
                    }
                    if (e.Location.X < lastBounds.X || e.Location.X > lastBounds.X + lastBounds.Width)
                    {
                        break;
                    }

                    if (currentBounds.Contains(e.Location))
                    {
                        isMatch = true;
                        break;
                    }
                }
                if (isMatch)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                LogHelper.WriteLog(ex.Message ?? "", ex);
            }
        }

        /// <summary>
        /// Deletes every online draft folder and the online MyProject.xml on a pool thread, behind
        /// the overlay. It then resets the online pager on the UI thread.
        /// </summary>
        private void btnDeleteEZBOnline_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogResult = FrmMessage.Show("是否删除所有缓存数据，请确认",
                                               FrmMessageType.Option);
                if (dialogResult != DialogResult.Yes)
                {
                    return;
                }
                this.asynchDeleteData.LoadingInfo = "正在删除请稍后...";
                this.asynchDeleteData.BringToFront();
                this.asynchDeleteData.Visible = true;
                this.asynchDeleteData.Refresh();
                ThreadPool.QueueUserWorkItem(obj =>
                {
                    try
                    {
                    DirectoryInfo folder = new DirectoryInfo(Consts.OnlineTempPath);
                    var files = folder.GetDirectories();
                    // Unlike the offline delete-all, this loop skips no folder. Every subfolder of
                    // the online temp folder is deleted, from last to first.
                    for (var i = files.Length - 1; i >= 0; i--)
                    {
                        files[i].Delete(true);
                    }
                    // The field is replaced from the pool thread. Only after that does the
                    // UI-thread callback below render the now-empty page.
                    this._onlinecacheProjectList = new List<CacheProject>();
                    string fileFullName = Path.Combine(Consts.OnlineTempPath, "MyProject.xml");
                    if (File.Exists(fileFullName))
                    {
                        File.Delete(fileFullName);
                    }
                    // Without a handle, the deletion still happens but the overlay and the pager
                    // are not updated.
                    if (this.IsHandleCreated)
                    {
                        base.Invoke(new MethodInvoker(() =>
                        {
                            this.asynchDeleteData.Visible = false;
                            this.ctrlPageOnLine.PageCount = 0;
                            this.ctrlPageOnLine.RecordCount = 0;
                            this.ctrlPageOnLine.CurrentPageNumber = 1;
                            FrmMessage.Show("删除成功");
                            this.ctrlPageOnLine_EventTurnPage();
                        }));
                    }
                    }
                    catch (Exception workEx)
                    {
                        LogHelper.WriteLog(workEx.Message);
                        if (this.IsHandleCreated)
                        {
                            base.Invoke(new MethodInvoker(() =>
                            {
                                this.asynchDeleteData.Visible = false;
                            }));
                        }
                    }
                });

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Shows the current page of the online list. It uses the same range rules and the same
        /// in-place time reformatting as the offline version.
        /// </summary>
        private void ctrlPageOnLine_EventTurnPage()
        {
            try
            {
                this.picDataLoading.BringToFront();
                this.picDataLoading.Visible = true;
                this.picDataLoading.Refresh();
                // For example, 7 drafts on page 1 at 10 per page gives endIndex 10, which is
                // greater than 7, so GetRange(0, 7) is taken.
                int endIndex = (this.ctrlPageOnLine.CurrentPageNumber - 1) * this.ctrlPageOnLine.PageSize + this.ctrlPageOnLine.PageSize;
                if (endIndex > _onlinecacheProjectList.Count)
                {
                    var templateInfos = _onlinecacheProjectList.GetRange(
                        (this.ctrlPageOnLine.CurrentPageNumber - 1) * this.ctrlPageOnLine.PageSize,
                        _onlinecacheProjectList.Count - (this.ctrlPageOnLine.CurrentPageNumber - 1) * this.ctrlPageOnLine.PageSize);
                    foreach (CacheProject templateInfo in templateInfos)
                    {
                        DateTime dateTime;
                        bool boolOk = DateTime.TryParse(templateInfo.Time, out dateTime);
                        if (boolOk)
                        {
                            templateInfo.Time = dateTime.ToString("yyyy-MM-dd HH:mm");
                        }
                    }
                    this.olvOnlineCacheList.SetObjects(templateInfos);
                }
                else
                {
                    var templateInfos = _onlinecacheProjectList.GetRange(
                        (this.ctrlPageOnLine.CurrentPageNumber - 1) * this.ctrlPageOnLine.PageSize,
                        this.ctrlPageOnLine.PageSize);
                    foreach (CacheProject templateInfo in templateInfos)
                    {
                        DateTime dateTime;
                        bool boolOk = DateTime.TryParse(templateInfo.Time, out dateTime);
                        if (boolOk)
                        {
                            templateInfo.Time = dateTime.ToString("yyyy-MM-dd HH:mm");
                        }
                    }
                    this.olvOnlineCacheList.SetObjects(templateInfos);
                }

                this.picDataLoading.Visible = false;
            }
            catch (Exception ex)
            {
                this.picDataLoading.Visible = false;
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Takes the new page size from the combo text and renders again. CurrentPageNumber is kept
        /// as it is.
        /// </summary>
        private void cmbEveryOneOffline_SelectedIndexChanged(object sender, EventArgs e)
        {
            int size = 0;
            // The combo is a drop-down list, so its text is one of the items 10, 20 or 30.
            int.TryParse(this.cmbEveryOneOffline.Text, out size);
            this.ctrlPageOffline.PageSize = size;
            this.ctrlPageOffline_EventTurnPage();
        }

        /// <summary>
        /// The same as the offline handler, for the online pager and list.
        /// </summary>
        private void cmbEveryOneOnline_SelectedIndexChanged(object sender, EventArgs e)
        {
            int size = 0;
            int.TryParse(this.cmbEveryOneOnline.Text, out size);
            this.ctrlPageOnLine.PageSize = size;
            this.ctrlPageOnLine_EventTurnPage();
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// class release the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the menu is docked left, and the two list panels are docked to fill
        /// the same area behind the spinner and the delete overlay. Each pager's EventTurnPage,
        /// each list's CellClick and MouseMove, and each combo's SelectedIndexChanged are wired
        /// here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle cacheBorderStyle = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlCache));
            TBorderRenderStyle onlineListBorderStyle = new TBorderRenderStyle();
            HeaderStateStyle headerHotStyle = new HeaderStateStyle();
            HeaderStateStyle headerNormalStyle = new HeaderStateStyle();
            HeaderStateStyle headerPressedStyle = new HeaderStateStyle();
            TBorderRenderStyle onlinePageSizeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle offlineListBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle offlinePageSizeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle menuBorderStyle = new TBorderRenderStyle();
            this.pnlExCache = new PanelEx();
            this.picDataLoading = new PictureBox();
            this.asynchDeleteData = new AsynchLoader();
            this.pnlCacheOnline = new Panel();
            this.panel14 = new PanelEx();
            this.olvOnlineCacheList = new FastObjectListView();
            this.olvCacheFileName = new OLVColumn();
            this.olvCacheOperate = new OLVColumn();
            this.columnHeader2 = new OLVColumn();
            this.olvProjectName = new OLVColumn();
            this.olvOnlineCacheLastTime = new OLVColumn();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.panel4 = new Panel();
            this.panelEx2 = new PanelEx();
            this.cmbEveryOneOnline = new ComboBox();
            this.label6 = new Label();
            this.ctrlPageOnLine = new CtrlPage();
            this.btnDeleteEZBOnline = new Button();
            this.pnlCacheOffline = new Panel();
            this.panelEx1 = new PanelEx();
            this.olvOfflineCacheList = new FastObjectListView();
            this.olvOfflineFileName = new OLVColumn();
            this.olvOfflineOperator = new OLVColumn();
            this.olvOfflineIndex = new OLVColumn();
            this.olvOfflineTenderName = new OLVColumn();
            this.olvOfflineLastModifyTime = new OLVColumn();
            this.panel3 = new Panel();
            this.panelEx3 = new PanelEx();
            this.cmbEveryOneOffline = new ComboBox();
            this.label1 = new Label();
            this.ctrlPageOffline = new CtrlPage();
            this.btnDelAllOff = new Button();
            this.pnlExCacheMenu = new PanelEx();
            this.pnlExCache.SuspendLayout();
            ((ISupportInitialize)(this.picDataLoading)).BeginInit();
            this.pnlCacheOnline.SuspendLayout();
            this.panel14.SuspendLayout();
            ((ISupportInitialize)(this.olvOnlineCacheList)).BeginInit();
            this.panel4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlCacheOffline.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)(this.olvOfflineCacheList)).BeginInit();
            this.panel3.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExCache
            // 
            cacheBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            cacheBorderStyle.LineWidth = 1F;
            cacheBorderStyle.ShowBottomLine = false;
            cacheBorderStyle.ShowLeftLine = false;
            cacheBorderStyle.ShowRightLine = false;
            cacheBorderStyle.ShowTopLine = false;
            this.pnlExCache.BorderRenderStyle = cacheBorderStyle;
            this.pnlExCache.Controls.Add(this.picDataLoading);
            this.pnlExCache.Controls.Add(this.asynchDeleteData);
            this.pnlExCache.Controls.Add(this.pnlCacheOnline);
            this.pnlExCache.Controls.Add(this.pnlCacheOffline);
            this.pnlExCache.Controls.Add(this.pnlExCacheMenu);
            this.pnlExCache.Dock = DockStyle.Fill;
            this.pnlExCache.Location = new Point(0, 0);
            this.pnlExCache.Margin = new Padding(4, 5, 4, 5);
            this.pnlExCache.Name = "pnlExCache";
            this.pnlExCache.Size = new Size(1000, 513);
            this.pnlExCache.TabIndex = 3;
            // 
            // picDataLoading
            // 
            this.picDataLoading.Anchor = AnchorStyles.None;
            this.picDataLoading.BackColor = Color.White;
            this.picDataLoading.Image = ((Image)(resources.GetObject("picDataLoading.Image")));
            this.picDataLoading.Location = new Point(561, 217);
            this.picDataLoading.Name = "picDataLoading";
            this.picDataLoading.Size = new Size(32, 32);
            this.picDataLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picDataLoading.TabIndex = 92;
            this.picDataLoading.TabStop = false;
            this.picDataLoading.Visible = false;
            // 
            // asynchDeleteData
            // 
            this.asynchDeleteData.Anchor = AnchorStyles.None;
            this.asynchDeleteData.BackColor = Color.FromArgb(122, 0, 0, 0);
            this.asynchDeleteData.IsShowButton = false;
            this.asynchDeleteData.IsShowInCenter = false;
            this.asynchDeleteData.ISShowLodding = true;
            this.asynchDeleteData.IsShowWindow = true;
            this.asynchDeleteData.LoadingInfo = "正在删除请稍后...";
            this.asynchDeleteData.Location = new Point(432, 190);
            this.asynchDeleteData.Name = "asynchDeleteData";
            this.asynchDeleteData.Size = new Size(292, 94);
            this.asynchDeleteData.TabIndex = 23;
            // 
            // pnlCacheOnline
            // 
            this.pnlCacheOnline.AutoScroll = true;
            this.pnlCacheOnline.BackColor = Color.White;
            this.pnlCacheOnline.Controls.Add(this.panel14);
            this.pnlCacheOnline.Controls.Add(this.panel4);
            this.pnlCacheOnline.Dock = DockStyle.Fill;
            this.pnlCacheOnline.ImeMode = ImeMode.On;
            this.pnlCacheOnline.Location = new Point(185, 0);
            this.pnlCacheOnline.Margin = new Padding(4, 5, 4, 5);
            this.pnlCacheOnline.Name = "pnlCacheOnline";
            this.pnlCacheOnline.Padding = new Padding(10, 10, 10, 0);
            this.pnlCacheOnline.Size = new Size(815, 513);
            this.pnlCacheOnline.TabIndex = 24;
            // 
            // panel14
            // 
            this.panel14.BackColor = Color.White;
            onlineListBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            onlineListBorderStyle.LineWidth = 1F;
            this.panel14.BorderRenderStyle = onlineListBorderStyle;
            this.panel14.Controls.Add(this.olvOnlineCacheList);
            this.panel14.Dock = DockStyle.Fill;
            this.panel14.Location = new Point(10, 10);
            this.panel14.Name = "panel14";
            this.panel14.Padding = new Padding(1);
            this.panel14.Size = new Size(795, 458);
            this.panel14.TabIndex = 23;
            // 
            // olvOnlineCacheList
            // 
            this.olvOnlineCacheList.AllColumns.Add(this.olvCacheFileName);
            this.olvOnlineCacheList.AllColumns.Add(this.olvCacheOperate);
            this.olvOnlineCacheList.AllowSelectNullItem = false;
            this.olvOnlineCacheList.BorderStyle = BorderStyle.None;
            this.olvOnlineCacheList.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            this.olvOnlineCacheList.CellEditEnterChangesRows = true;
            this.olvOnlineCacheList.CellEditUseWholeCell = false;
            this.olvOnlineCacheList.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader2,
            this.olvCacheFileName,
            this.olvProjectName,
            this.olvOnlineCacheLastTime,
            this.olvCacheOperate});
            this.olvOnlineCacheList.CopySelectionOnControlC = false;
            this.olvOnlineCacheList.Cursor = Cursors.Default;
            this.olvOnlineCacheList.Dock = DockStyle.Fill;
            this.olvOnlineCacheList.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvOnlineCacheList.FullRowSelect = true;
            this.olvOnlineCacheList.GridLineStyle.LineColor = Color.LightGray;
            this.olvOnlineCacheList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvOnlineCacheList.Location = new Point(1, 1);
            this.olvOnlineCacheList.Margin = new Padding(3, 5, 3, 5);
            this.olvOnlineCacheList.Name = "olvOnlineCacheList";
            this.olvOnlineCacheList.RowHeight = 45;
            this.olvOnlineCacheList.ShowGroups = false;
            this.olvOnlineCacheList.ShowItemToolTips = true;
            this.olvOnlineCacheList.Size = new Size(793, 456);
            this.olvOnlineCacheList.TabIndex = 21;
            this.olvOnlineCacheList.UseCompatibleStateImageBehavior = false;
            this.olvOnlineCacheList.View = View.Details;
            this.olvOnlineCacheList.VirtualMode = true;
            this.olvOnlineCacheList.CellClick += new EventHandler<CellClickEventArgs>(this.olvOnlineCacheList_CellClick);
            this.olvOnlineCacheList.MouseMove += new MouseEventHandler(this.olvOnlineCacheList_MouseMove);
            // 
            // olvCacheFileName
            // 
            this.olvCacheFileName.AspectName = "TemplateFileName";
            this.olvCacheFileName.FillsFreeSpace = true;
            this.olvCacheFileName.ForeColor = Color.Empty;
            this.olvCacheFileName.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvCacheFileName.IsEditable = false;
            this.olvCacheFileName.Text = "文件名称";
            this.olvCacheFileName.Width = 265;
            // 
            // olvCacheOperate
            // 
            this.olvCacheOperate.AspectName = "";
            this.olvCacheOperate.ForeColor = Color.Empty;
            this.olvCacheOperate.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvCacheOperate.IsEditable = false;
            this.olvCacheOperate.Text = "操作";
            this.olvCacheOperate.TextAlign = HorizontalAlignment.Center;
            this.olvCacheOperate.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.ForeColor = Color.Empty;
            this.columnHeader2.Width = 0;
            // 
            // olvProjectName
            // 
            this.olvProjectName.AspectName = "TenderName";
            this.olvProjectName.ForeColor = Color.Empty;
            this.olvProjectName.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvProjectName.IsEditable = false;
            this.olvProjectName.IsVisible = false;
            this.olvProjectName.Text = "项目名称";
            this.olvProjectName.Width = 150;
            // 
            // olvOnlineCacheLastTime
            // 
            this.olvOnlineCacheLastTime.AspectName = "Time";
            this.olvOnlineCacheLastTime.ForeColor = Color.Empty;
            this.olvOnlineCacheLastTime.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOnlineCacheLastTime.IsEditable = false;
            this.olvOnlineCacheLastTime.IsVisible = false;
            this.olvOnlineCacheLastTime.Text = "最后编制时间";
            this.olvOnlineCacheLastTime.TextAlign = HorizontalAlignment.Center;
            this.olvOnlineCacheLastTime.Width = 150;
            // 
            // headerFormatStyle
            // 
            headerHotStyle.BackColor = Color.FromArgb(93, 128, 201);
            headerHotStyle.ForeColor = Color.White;
            this.headerFormatStyle.Hot = headerHotStyle;
            headerNormalStyle.BackColor = Color.FromArgb(93, 128, 201);
            headerNormalStyle.ForeColor = Color.White;
            headerNormalStyle.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerNormalStyle;
            this.headerFormatStyle.Pressed = headerPressedStyle;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.White;
            this.panel4.Controls.Add(this.panelEx2);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.ctrlPageOnLine);
            this.panel4.Controls.Add(this.btnDeleteEZBOnline);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panel4.Location = new Point(10, 468);
            this.panel4.Margin = new Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(795, 45);
            this.panel4.TabIndex = 22;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panelEx2.BackColor = Color.White;
            onlinePageSizeBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            onlinePageSizeBorderStyle.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = onlinePageSizeBorderStyle;
            this.panelEx2.Controls.Add(this.cmbEveryOneOnline);
            this.panelEx2.Location = new Point(681, 8);
            this.panelEx2.Margin = new Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(58, 27);
            this.panelEx2.TabIndex = 137;
            // 
            // cmbEveryOneOnline
            // 
            this.cmbEveryOneOnline.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEveryOneOnline.FlatStyle = FlatStyle.Flat;
            this.cmbEveryOneOnline.ForeColor = Color.FromArgb(51, 51, 51);
            this.cmbEveryOneOnline.FormattingEnabled = true;
            this.cmbEveryOneOnline.Location = new Point(1, 1);
            this.cmbEveryOneOnline.Name = "cmbEveryOneOnline";
            this.cmbEveryOneOnline.Size = new Size(56, 25);
            this.cmbEveryOneOnline.TabIndex = 21;
            this.cmbEveryOneOnline.SelectedIndexChanged += new EventHandler(this.cmbEveryOneOnline_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Cursor = Cursors.Hand;
            this.label6.ForeColor = Color.FromArgb(51, 51, 51);
            this.label6.Location = new Point(747, 13);
            this.label6.Margin = new Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(37, 17);
            this.label6.TabIndex = 132;
            this.label6.Text = "条/页";
            // 
            // ctrlPageOnLine
            // 
            this.ctrlPageOnLine.Anchor = AnchorStyles.None;
            this.ctrlPageOnLine.BackColor = Color.White;
            this.ctrlPageOnLine.CurrentPageNumber = 1;
            this.ctrlPageOnLine.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlPageOnLine.Location = new Point(188, 9);
            this.ctrlPageOnLine.Margin = new Padding(4, 7, 4, 7);
            this.ctrlPageOnLine.Name = "ctrlPageOnLine";
            this.ctrlPageOnLine.PageCount = 0;
            this.ctrlPageOnLine.PageSize = 10;
            this.ctrlPageOnLine.RecordCount = 0;
            this.ctrlPageOnLine.Size = new Size(419, 27);
            this.ctrlPageOnLine.TabIndex = 23;
            this.ctrlPageOnLine.EventTurnPage += new CtrlPage.TurnPage(this.ctrlPageOnLine_EventTurnPage);
            // 
            // btnDeleteEZBOnline
            // 
            this.btnDeleteEZBOnline.AccessibleDescription = "btnExport";
            this.btnDeleteEZBOnline.BackColor = Color.Transparent;
            this.btnDeleteEZBOnline.Cursor = Cursors.Hand;
            this.btnDeleteEZBOnline.FlatAppearance.BorderSize = 0;
            this.btnDeleteEZBOnline.FlatAppearance.MouseDownBackColor = Color.FromArgb(218, 218, 218);
            this.btnDeleteEZBOnline.FlatAppearance.MouseOverBackColor = Color.FromArgb(218, 218, 218);
            this.btnDeleteEZBOnline.FlatStyle = FlatStyle.Flat;
            this.btnDeleteEZBOnline.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDeleteEZBOnline.ForeColor = Color.FromArgb(51, 51, 51);
            this.btnDeleteEZBOnline.Image = Resources.Remove_Red;
            this.btnDeleteEZBOnline.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDeleteEZBOnline.Location = new Point(9, 7);
            this.btnDeleteEZBOnline.Margin = new Padding(4, 7, 4, 7);
            this.btnDeleteEZBOnline.Name = "btnDeleteEZBOnline";
            this.btnDeleteEZBOnline.Size = new Size(90, 30);
            this.btnDeleteEZBOnline.TabIndex = 22;
            this.btnDeleteEZBOnline.Text = "删除全部";
            this.btnDeleteEZBOnline.TextAlign = ContentAlignment.MiddleRight;
            this.btnDeleteEZBOnline.UseVisualStyleBackColor = false;
            this.btnDeleteEZBOnline.Click += new EventHandler(this.btnDeleteEZBOnline_Click);
            // 
            // pnlCacheOffline
            // 
            this.pnlCacheOffline.AutoScroll = true;
            this.pnlCacheOffline.BackColor = Color.White;
            this.pnlCacheOffline.Controls.Add(this.panelEx1);
            this.pnlCacheOffline.Controls.Add(this.panel3);
            this.pnlCacheOffline.Dock = DockStyle.Fill;
            this.pnlCacheOffline.ImeMode = ImeMode.On;
            this.pnlCacheOffline.Location = new Point(185, 0);
            this.pnlCacheOffline.Margin = new Padding(4, 5, 4, 5);
            this.pnlCacheOffline.Name = "pnlCacheOffline";
            this.pnlCacheOffline.Padding = new Padding(10, 10, 10, 0);
            this.pnlCacheOffline.Size = new Size(815, 513);
            this.pnlCacheOffline.TabIndex = 25;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.Transparent;
            offlineListBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            offlineListBorderStyle.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = offlineListBorderStyle;
            this.panelEx1.Controls.Add(this.olvOfflineCacheList);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(10, 10);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new Padding(1);
            this.panelEx1.Size = new Size(795, 458);
            this.panelEx1.TabIndex = 23;
            // 
            // olvOfflineCacheList
            // 
            this.olvOfflineCacheList.AllColumns.Add(this.olvOfflineFileName);
            this.olvOfflineCacheList.AllColumns.Add(this.olvOfflineOperator);
            this.olvOfflineCacheList.AllowSelectNullItem = false;
            this.olvOfflineCacheList.BorderStyle = BorderStyle.None;
            this.olvOfflineCacheList.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            this.olvOfflineCacheList.CellEditEnterChangesRows = true;
            this.olvOfflineCacheList.CellEditUseWholeCell = false;
            this.olvOfflineCacheList.Columns.AddRange(new ColumnHeader[] {
            this.olvOfflineIndex,
            this.olvOfflineFileName,
            this.olvOfflineTenderName,
            this.olvOfflineLastModifyTime,
            this.olvOfflineOperator});
            this.olvOfflineCacheList.CopySelectionOnControlC = false;
            this.olvOfflineCacheList.Cursor = Cursors.Default;
            this.olvOfflineCacheList.Dock = DockStyle.Fill;
            this.olvOfflineCacheList.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvOfflineCacheList.FullRowSelect = true;
            this.olvOfflineCacheList.GridLineStyle.LineColor = Color.LightGray;
            this.olvOfflineCacheList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvOfflineCacheList.Location = new Point(1, 1);
            this.olvOfflineCacheList.Margin = new Padding(0);
            this.olvOfflineCacheList.MultiSelect = false;
            this.olvOfflineCacheList.Name = "olvOfflineCacheList";
            this.olvOfflineCacheList.RowHeight = 30;
            this.olvOfflineCacheList.ShowGroups = false;
            this.olvOfflineCacheList.ShowItemToolTips = true;
            this.olvOfflineCacheList.Size = new Size(793, 456);
            this.olvOfflineCacheList.TabIndex = 21;
            this.olvOfflineCacheList.UseCompatibleStateImageBehavior = false;
            this.olvOfflineCacheList.View = View.Details;
            this.olvOfflineCacheList.VirtualMode = true;
            this.olvOfflineCacheList.CellClick += new EventHandler<CellClickEventArgs>(this.olvOfflineCacheList_CellClick);
            this.olvOfflineCacheList.MouseMove += new MouseEventHandler(this.olvOfflineCacheList_MouseMove);
            // 
            // olvOfflineFileName
            // 
            this.olvOfflineFileName.AspectName = "TemplateFileName";
            this.olvOfflineFileName.FillsFreeSpace = true;
            this.olvOfflineFileName.ForeColor = Color.Empty;
            this.olvOfflineFileName.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOfflineFileName.IsEditable = false;
            this.olvOfflineFileName.Text = "范本文件名称";
            this.olvOfflineFileName.Width = 265;
            // 
            // olvOfflineOperator
            // 
            this.olvOfflineOperator.AspectName = "";
            this.olvOfflineOperator.ForeColor = Color.Empty;
            this.olvOfflineOperator.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOfflineOperator.Hyperlink = true;
            this.olvOfflineOperator.IsEditable = false;
            this.olvOfflineOperator.Text = "操作";
            this.olvOfflineOperator.TextAlign = HorizontalAlignment.Center;
            this.olvOfflineOperator.Width = 100;
            // 
            // olvOfflineIndex
            // 
            this.olvOfflineIndex.ForeColor = Color.Empty;
            this.olvOfflineIndex.Width = 0;
            // 
            // olvOfflineTenderName
            // 
            this.olvOfflineTenderName.AspectName = "TenderName";
            this.olvOfflineTenderName.ForeColor = Color.Empty;
            this.olvOfflineTenderName.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOfflineTenderName.IsEditable = false;
            this.olvOfflineTenderName.IsVisible = false;
            this.olvOfflineTenderName.Text = "项目名称";
            this.olvOfflineTenderName.Width = 150;
            // 
            // olvOfflineLastModifyTime
            // 
            this.olvOfflineLastModifyTime.AspectName = "Time";
            this.olvOfflineLastModifyTime.ForeColor = Color.Empty;
            this.olvOfflineLastModifyTime.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOfflineLastModifyTime.IsEditable = false;
            this.olvOfflineLastModifyTime.IsVisible = false;
            this.olvOfflineLastModifyTime.Text = "最后编制时间";
            this.olvOfflineLastModifyTime.TextAlign = HorizontalAlignment.Center;
            this.olvOfflineLastModifyTime.Width = 150;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.panelEx3);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.ctrlPageOffline);
            this.panel3.Controls.Add(this.btnDelAllOff);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panel3.Location = new Point(10, 468);
            this.panel3.Margin = new Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(795, 45);
            this.panel3.TabIndex = 22;
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panelEx3.BackColor = Color.White;
            offlinePageSizeBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            offlinePageSizeBorderStyle.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = offlinePageSizeBorderStyle;
            this.panelEx3.Controls.Add(this.cmbEveryOneOffline);
            this.panelEx3.Location = new Point(681, 8);
            this.panelEx3.Margin = new Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(58, 27);
            this.panelEx3.TabIndex = 139;
            // 
            // cmbEveryOneOffline
            // 
            this.cmbEveryOneOffline.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEveryOneOffline.FlatStyle = FlatStyle.Flat;
            this.cmbEveryOneOffline.ForeColor = Color.FromArgb(51, 51, 51);
            this.cmbEveryOneOffline.FormattingEnabled = true;
            this.cmbEveryOneOffline.Location = new Point(1, 1);
            this.cmbEveryOneOffline.Name = "cmbEveryOneOffline";
            this.cmbEveryOneOffline.Size = new Size(56, 25);
            this.cmbEveryOneOffline.TabIndex = 21;
            this.cmbEveryOneOffline.SelectedIndexChanged += new EventHandler(this.cmbEveryOneOffline_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Cursor = Cursors.Hand;
            this.label1.ForeColor = Color.FromArgb(51, 51, 51);
            this.label1.Location = new Point(747, 13);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(37, 17);
            this.label1.TabIndex = 138;
            this.label1.Text = "条/页";
            // 
            // ctrlPageOffline
            // 
            this.ctrlPageOffline.Anchor = AnchorStyles.None;
            this.ctrlPageOffline.BackColor = Color.White;
            this.ctrlPageOffline.CurrentPageNumber = 1;
            this.ctrlPageOffline.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlPageOffline.Location = new Point(188, 9);
            this.ctrlPageOffline.Margin = new Padding(4, 7, 4, 7);
            this.ctrlPageOffline.Name = "ctrlPageOffline";
            this.ctrlPageOffline.PageCount = 0;
            this.ctrlPageOffline.PageSize = 10;
            this.ctrlPageOffline.RecordCount = 0;
            this.ctrlPageOffline.Size = new Size(419, 27);
            this.ctrlPageOffline.TabIndex = 23;
            this.ctrlPageOffline.EventTurnPage += new CtrlPage.TurnPage(this.ctrlPageOffline_EventTurnPage);
            // 
            // btnDelAllOff
            // 
            this.btnDelAllOff.AccessibleDescription = "btnExport";
            this.btnDelAllOff.BackColor = Color.Transparent;
            this.btnDelAllOff.Cursor = Cursors.Hand;
            this.btnDelAllOff.FlatAppearance.BorderSize = 0;
            this.btnDelAllOff.FlatAppearance.MouseDownBackColor = Color.FromArgb(218, 218, 218);
            this.btnDelAllOff.FlatAppearance.MouseOverBackColor = Color.FromArgb(218, 218, 218);
            this.btnDelAllOff.FlatStyle = FlatStyle.Flat;
            this.btnDelAllOff.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDelAllOff.ForeColor = Color.FromArgb(51, 51, 51);
            this.btnDelAllOff.Image = Resources.Remove_Red;
            this.btnDelAllOff.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDelAllOff.Location = new Point(9, 7);
            this.btnDelAllOff.Margin = new Padding(4, 7, 4, 7);
            this.btnDelAllOff.Name = "btnDelAllOff";
            this.btnDelAllOff.Size = new Size(90, 30);
            this.btnDelAllOff.TabIndex = 22;
            this.btnDelAllOff.Text = "删除全部";
            this.btnDelAllOff.TextAlign = ContentAlignment.MiddleRight;
            this.btnDelAllOff.UseVisualStyleBackColor = false;
            this.btnDelAllOff.Click += new EventHandler(this.btnDelOffAll_Click);
            // 
            // pnlExCacheMenu
            // 
            this.pnlExCacheMenu.BackColor = SystemColors.Control;
            menuBorderStyle.LineColor = Color.LightGray;
            menuBorderStyle.LineWidth = 1F;
            menuBorderStyle.ShowBottomLine = false;
            menuBorderStyle.ShowLeftLine = false;
            menuBorderStyle.ShowTopLine = false;
            this.pnlExCacheMenu.BorderRenderStyle = menuBorderStyle;
            this.pnlExCacheMenu.Dock = DockStyle.Left;
            this.pnlExCacheMenu.Location = new Point(0, 0);
            this.pnlExCacheMenu.Margin = new Padding(4, 5, 4, 5);
            this.pnlExCacheMenu.Name = "pnlExCacheMenu";
            this.pnlExCacheMenu.Size = new Size(185, 513);
            this.pnlExCacheMenu.TabIndex = 23;
            // 
            // CtrlCache
            // 
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlExCache);
            this.Font = new Font("Microsoft YaHei", 12F);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "CtrlCache";
            this.Size = new Size(1000, 513);
            this.Load += new EventHandler(this.ctrlCache_Load);
            this.pnlExCache.ResumeLayout(false);
            ((ISupportInitialize)(this.picDataLoading)).EndInit();
            this.pnlCacheOnline.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((ISupportInitialize)(this.olvOnlineCacheList)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.pnlCacheOffline.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((ISupportInitialize)(this.olvOfflineCacheList)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
