/*
 * Lets the user start a bidding document in one of three ways: from a paged list of online
 * templates fetched from the bidding service, from local files, or from cache files, the last two
 * through embedded CtrlFileSystem and CtrlCache controls. The constructor builds three category
 * items (A, B, C) in the left menu and derives the template type sent to the service from the
 * project settings. Category clicks, the query button, Enter in the name box, page turns and
 * page-size changes all go through StartAsyncPool. StartAsyncPool fetches one page into
 * projectTemplateCategoryList with GetNetTemplateList and then binds that list to the grid.
 * Clicking the operate cell of a row downloads the .ezb archive on a background thread, tracked
 * through NetDownRow and DownFileFullName. The transfer events marshal back to the UI thread, and
 * on completion ApplyTemplate copies the archive into EditPath and unzips it, after which the form
 * closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using WELRITEC.BiddingFileMaker;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingFileMaker.Properties;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.TenderStructure.Model;
using SkinForm.FormUI;
using WELRITEC.Res;
using ObjectListViewEx;
using Comm.Controls.VCL;
using WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper;
using WELRITEC.BiddingFileMaker.BusinessLogic.StartType;
using Comm.Library.Asynchronous;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingService;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Common.Enums;
using System.Threading;
using System.Drawing.Drawing2D;
using Comm.Controls;
using Factory = WELRITEC.BiddingFileMaker.Factory;


namespace WELRITEC.BiddingFileMaker.Views.Template
{
    ///	<summary>
    ///	类 名 ：FrmMaterialsTemplateNetLibrary
    ///	描 述 ：范本库管理
    /// </summary>
    public partial class FrmMaterialsTemplateNetLibrary : FrmSkin
    {
        public string projectTemplateFilePath;
        /// <summary>
        /// Template chosen by OpenNetFile; LibraryTemplateProcessBeforeLeave reads it to decide
        /// whether to copy a template directory into the edit path.
        /// </summary>
        private WELRITEC.ProjectManage.Model.TemplateInfo _currentTemplateInfo;
        private string _currentTemplateDirectory = Consts.TemplatePath;
        public List<TemplateCategory> listMaterialsType { get; set; }
        /// <summary>
        /// Built in the constructor as "template_" plus the project type code and sent as
        /// TemplateType in every list request, for example "template_003" for a purchase project.
        /// </summary>
        public string interFaceTemplateType = string.Empty;
        /// <summary>
        /// Category code of the selected menu item (A, B or C). It is copied into
        /// threadprofessionalType when a page is fetched and becomes the Type of a template opened
        /// through OpenNetFile.
        /// </summary>
        public string currentChapterType = "A";
        /// <summary>
        /// Page number and size of the current fetch. StartAsyncPool sets both before loading, and
        /// the list is queried only when both are positive.
        /// </summary>
        public int threadPageNo = 1;
        public int threadPageSize = 10;
        public string threadprofessionalType = string.Empty;
        /// <summary>
        /// One service instance per form, used for every page query.
        /// </summary>
        private IBiddingService _biddingMakerService = BiddingServiceFactory.GetBiddingService();
        /// <summary>
        /// Countdown for timer1_Tick; each tick decrements it and the timer is stopped on the tick
        /// that finds it at zero or below.
        /// </summary>
        private int times = 5;
        public NavigationUserControl currenitTemplateNavItem { get; set; }
        private Color btPageEnableColor = Color.FromArgb(1, 69, 149);
        private Color btPageUnenableColor = Color.FromArgb(32, 31, 53);
        /// <summary>
        /// Row whose archive is being downloaded. netDataDown sets it before the transfer starts so
        /// that DownFileOverOfBtDown can check it afterwards.
        /// </summary>
        public WELRITEC.BiddingService.Model.TemplateInfo NetDownRow = null;
        public afterDownHandle NetDownHandle = afterDownHandle.directDown;
        /// <summary>
        /// Full path of the archive being downloaded. The completion handler uses it to find the
        /// file and the exception handler uses it to delete a partial file.
        /// </summary>
        public string DownFileFullName = string.Empty;

        /// <summary>
        /// Reset to true at the start of every download. The transfer-exception handler shows its
        /// dialog only while this is true and then clears it, so further exception events for the
        /// same download log without showing more dialogs.
        /// </summary>
        private bool isShowException = true;
        /// <summary>
        /// 【范本库管理】初始化信息
        /// </summary>
        public FrmMaterialsTemplateNetLibrary()
        {
            // Must follow InitializeComponent because it adds the category items into
            // pnlExLibraryMenu, which the designer code creates. It also sets
            // currenitTemplateNavItem, which the Load handler clicks.
            InitializeComponent();
            InitializeMenuComponent();
            // The default code is "001". A purchase project gives "003"; otherwise a StageType of
            // "00" gives "002" and also retitles the window.
            string projectType = "001";
            if (Consts.TenderProjectType == TenderProjectTypeEnum.Purchase)
            {
                projectType = "003";
            }
            else if (Consts.StageType == "00")
            {
                this.Text = "资格预审文件制作工具";
                projectType = "002";
            }
            // A non-empty AppTitle overrides any title set above, including the retitle for
            // StageType "00".
            string reportTitleInForm = Factory.Manager.CreateProjectBasicInfo().AppTitle;
            if (!string.IsNullOrEmpty(reportTitleInForm))
            {
                this.Text = reportTitleInForm;
            }
            interFaceTemplateType = String.Format("template_{0}", projectType);
            // Each tooltip is set on both the label and its header panel, so hovering either part
            // of a tab shows the same text.
            toolTipPlatform.SetToolTip(lblTemplateLibrary, "获取平台范本开始编制招标文件");
            toolTipPlatform.SetToolTip(pnlExLibraryHeader, "获取平台范本开始编制招标文件");
            toolTipLocal.SetToolTip(lblFileSystem, "选择本地范本开始编制招标文件");
            toolTipLocal.SetToolTip(pnlExFileSystemHeader, "选择本地范本开始编制招标文件");
            toolTipCache.SetToolTip(lblCache, "选择缓存文件，继续编辑未完成的招标文件");
            toolTipCache.SetToolTip(pnlExCacheFileHeader, "选择缓存文件，继续编辑未完成的招标文件");
        }

        ///加载时填充相应的行，显示当前页的数据
        private void FrmMaterialsTemplateLibrary_Load(object sender, EventArgs e)
        {
            // Only the exact value "false", after trimming and lower-casing, hides the online
            // library. A missing, empty or different value keeps it visible.
            bool isVisible = true;
            string multiFileVisible = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("MultiFileVisible");
            if (!string.IsNullOrEmpty(multiFileVisible) && multiFileVisible.Trim().ToLower().Equals("false"))
            {
                isVisible = false;
            }
            if (isVisible)
            {
                // Styles the grid and its operate column before any rows can be loaded.
                InitializeComponentAndSubForm();
                // The page-size choices are 10, 20 and 30.
                this.cmbEveryOne.Items.Add(10);
                this.cmbEveryOne.Items.Add(20);
                this.cmbEveryOne.Items.Add(30);

                // An empty context menu replaces the default one, so right-clicking offers
                // nothing. Together with DropDownList and the KeyPress handler, this leaves
                // picking from the list as the only way to change the size.
                ContextMenu menu = new ContextMenu();
                this.cmbEveryOne.ContextMenu = menu;

                // Selecting index 0 raises cmbEveryOne_SelectedIndexChanged. Because
                // ctrlPage1.PageSize is 20 from the designer and the item is 10, that handler
                // resets to page 1, sets PageSize to 10 and runs a load.
                this.cmbEveryOne.SelectedIndex = 0;
                //设置每页数量
                int recPerPage = 0;
                // Parses the first item, 10, so the paging control's page size matches the combo
                // box.
                int.TryParse(this.cmbEveryOne.Items[0].ToString(), out recPerPage);
                ctrlPage1.PageSize = recPerPage;

                // Brings the library panel forward and simulates a click on the first category
                // item (type A). This highlights that item and loads page 1 of its templates.
                pnlExLibraryTemplate.BringToFront();
                this.NavigationLibraryMouseClick(currenitTemplateNavItem, null);
            }
            // The local-file control is embedded whatever the settings say. Its ApplyTemplate
            // event goes to this form's ApplyTemplate, and its cache-confirm event closes the form
            // with OK.
            CtrlFileSystem ctrlFileSystem = new CtrlFileSystem();
            ctrlFileSystem.ApplyTemplateEvent += new CtrlFileSystem.ApplyTemplate(ApplyTemplate);
            ctrlFileSystem.SelCacheConfirmEvent += new EventHandler(ctrlFileSystem_SelCacheConfirmEvent);
            FrmMainControl.Manager.EmbedControl(ctrlFileSystem, pnlExFileSystem);

            bool isVisibleFile = true;
            // Uses the same rule as MultiFileVisible: only "false" hides the cache tab.
            string cacheFileVisible = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("CacheFileVisible");
            if (!string.IsNullOrEmpty(cacheFileVisible) && cacheFileVisible.Trim().ToLower().Equals("false"))
            {
                isVisibleFile = false;
            }
            if (isVisibleFile)
            {
                // The cache control shares the confirm handler, so confirming a cache file also
                // closes the form with OK.
                CtrlCache ctrlFileCache = new CtrlCache();
                ctrlFileCache.SelCacheConfirmEvent += new EventHandler(ctrlFileSystem_SelCacheConfirmEvent);
                FrmMainControl.Manager.EmbedControl(ctrlFileCache, pnlExCache);
            }
            else
            {
                this.pnlExCacheFileHeader.Visible = false;
            }

            if (!isVisible)
            {
                // Without the online library, the file-system tab is moved so that its right edge
                // sits at the header's centre. With a 998-pixel header and a 137-pixel tab, its
                // left edge becomes 499 - 137 = 362, and the cache tab, if shown, then starts at
                // 499.
                pnlExLibraryHeader.Visible = false;

                int headerWidth = this.pnlExHeader.Width;
                int pnlExFileSystemHeaderLeft = headerWidth / 2 - pnlExFileSystemHeader.Width;
                this.pnlExFileSystemHeader.Location = new System.Drawing.Point(pnlExFileSystemHeaderLeft, this.pnlExFileSystemHeader.Location.Y);

                if (this.pnlExCacheFileHeader.Visible)
                {
                    this.pnlExCacheFileHeader.Location = new System.Drawing.Point(pnlExFileSystemHeader.Location.X + pnlExFileSystemHeader.Width, this.pnlExCacheFileHeader.Location.Y);
                }
                // Selects the file-system tab, since the library tab is hidden.
                this.lblFileSystem_Click(null, null);
            }
            // Closes the startup splash and forces this window to the foreground once loading is
            // done.
            FrmStartSplash.StopShow();
            FrmMainControl.SetForegroundWindow(this.Handle);

        }

        private void ctrlFileSystem_SelCacheConfirmEvent(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 初始化表格列的样式
        /// </summary>
        private void InitializeComponentAndSubForm()
        {
            try
            {
                // Applies the shared list style and marks the library tab as the active one.
                FrmMainControl.Manager.SetOlvStyle(olvNetFileLib);
                lblTemplateLibrary.ForeColor = GlobalColors.NaviActiveBackColor;
                pnlExBottomTemplateLibrary.BackColor = GlobalColors.NaviActiveBackColor;

                this.columnOperate.Width = 100;
                this.columnOperate.MinimumWidth = 100;

                // Maps OperTypes.Apply to an image and the caption " 应用". Because the AspectGetter
                // returns Apply for every row, each row's operate cell shows the same apply
                // button, whatever the row data.
                FlagRendererEx r = new FlagRendererEx();
                r.Add(OperTypes.Apply, Resources.Apply, " 应用");
                
                this.columnOperate.Renderer = r;
                this.columnOperate.AspectGetter = delegate(object x)
                {
                    return OperTypes.Apply;
                };
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here, so a styling failure leaves the designer defaults
                // in place.
                string err = ex.Message;
            }
        }

        /// <summary>
        /// Runs the fetch step and then the bind step in sequence on the calling thread. The page
        /// number and size are stored in fields first because AsynchLoaderProjectTemplateObject
        /// reads them from there. Any exception hides the progress panel and is logged.
        /// </summary>
        private void StartAsyncPool(LoaderObject loaderObject, int pageNo, int pageSize)
        {
            try
            {
                UpdateProgressBarInfo(true, 5, "范本信息查询中...");
                this.threadPageNo = pageNo;
                this.threadPageSize = pageSize;
                AsyncLoadData(ref loaderObject);
                AsynchLoadDataComplete(ref loaderObject);
            }
            catch (Exception ex)
            {
                UpdateProgressBarInfo(false, 5, "范本信息查询中...");
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 常规同步加载数据
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            try
            {
                var loaderPool = loaderObject.Pool;

                // Only the Common pool is handled; a loader object with any other pool leads to no
                // fetch.
                if (loaderPool != LoaderPool.Common) return;
                string tempFilePath = "";
                AsynchLoaderProjectTemplateObject(ref tempFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                UpdateProgressBarInfo(false, 5, "范本信息查询中...");
            }
        }

        /// <summary>
        /// 线程加载数据完成回调
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            var loaderPool = loaderObject.Pool;

            // Uses the same pool check as the fetch step, so binding happens only for Common
            // loads.
            if (loaderPool != LoaderPool.Common)
                return;
            AsynchLoaderProjectTemplateObjectComplete(ref loaderObject);
        }



        private void AsynchLoaderProjectTemplateObject(ref string tempFilePath)
        {
            try
            {
                UpdateProgressBarInfo(true, 10, "范本信息查询中...");
                // A non-positive page number or size skips the service call, and the list is then
                // treated as empty.
                if (threadPageNo > 0 && threadPageSize > 0)
                {
                    // The category is taken from the menu selection at fetch time, not at the time
                    // the click happened.
                    threadprofessionalType = currentChapterType;
                    projectTemplateCategoryList = GetNetTemplateList(threadPageNo, threadPageSize, threadprofessionalType);
                }
                else
                {
                    projectTemplateCategoryList = null;
                }
                UpdateProgressBarInfo(true, 40, "范本信息查询中...");
                // A null or empty result is replaced by an empty list and the panel is hidden. The
                // bind step then clears the grid instead of failing on null.
                if (projectTemplateCategoryList == null || projectTemplateCategoryList.Count <= 0)
                {
                    projectTemplateCategoryList = new List<BiddingService.Model.TemplateInfo>();
                    LogHelper.WriteLog("没有查询到范本");
                    UpdateProgressBarInfo(false, 40, "范本信息查询中...");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        public List<BiddingService.Model.TemplateInfo> GetNetTemplateList(int pageNo, int pageSize, string professionalType)
        {
            List<BiddingService.Model.TemplateInfo> myList = null;
            try
            {
                UpdateProgressBarInfo(true, 15, "范本信息查询中...");
                string totalCount = string.Empty;
                string errorRetMsg = string.Empty;
                string auditState = "0";
                // Request fields: the page and size, the template type from the constructor, the
                // category, the fixed AuditState "01" and the trimmed text of the name box as
                // TemplateName.
                getTemplateLibraryListDto myRequestDto = new getTemplateLibraryListDto { PageNo = pageNo, PageSize = pageSize, TemplateType = this.interFaceTemplateType, ProfessionalCode = professionalType, AuditState = "01", TemplateName = txtFileName.Text.Trim() };
                // The service returns the page of rows and reports the total record count as a
                // string through totalCount.
                myList = _biddingMakerService.GetTemplateListByTypeOrName(Consts.AccessToken, myRequestDto, out totalCount, ref errorRetMsg);
                UpdateProgressBarInfo(true, 25, "范本信息查询中...");
                // Paging controls belong to the UI thread, so they are updated through Invoke.
                this.Invoke(new MethodInvoker(delegate()
                {
                    try
                    {
                        int recordCount = 0;
                        // An unparsable total becomes 0. PageCount is the total divided by the
                        // page size, rounded up: 45 records at 20 per page gives 3 pages, and 0
                        // records gives 0 pages.
                        int.TryParse(totalCount.Trim(), out recordCount);
                        ctrlPage1.RecordCount = recordCount;
                        ctrlPage1.PageCount = (int)Math.Ceiling((double)recordCount / ctrlPage1.PageSize);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("界面上分页设置时异常，异常：" + ex.Message, ex);
                    }
                }));
                // Hides the panel after the fetch; the bind step shows it again at 55.
                UpdateProgressBarInfo(false, 5, "范本信息查询中...");
            }
            catch (Exception ex)
            {
                UpdateProgressBarInfo(false, 5, "范本信息查询中...");
                LogHelper.WriteLog("获取网络数据list时异常，异常:" + ex.Message, ex);
            }

            // Returns null when the call throws; the caller then treats the result as empty.
            return myList;
        }

        /// <summary>
        /// 范本结构数据加载完成，给视图付值
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoaderProjectTemplateObjectComplete(ref LoaderObject loaderObject)
        {
            try
            {
                UpdateProgressBarInfo(true, 55, "范本信息数据绑定中...");
                // A non-empty list replaces all rows and selects the first one; an empty list just
                // clears the grid.
                if (projectTemplateCategoryList != null && projectTemplateCategoryList.Count > 0)
                {
                    olvNetFileLib.ClearObjects();
                    olvNetFileLib.AddObjects(projectTemplateCategoryList);
                    if (projectTemplateCategoryList.Count > 0)
                    {
                        olvNetFileLib.SelectedIndex = 0;
                    }
                }
                else
                {
                    olvNetFileLib.ClearObjects();
                }
                UpdateProgressBarInfo(false, 5, "范本信息数据绑定中...");
            }
            catch (Exception ex)
            {
                UpdateProgressBarInfo(false, 5, "范本信息数据绑定中...");
                LogHelper.WriteLog("异常:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 初始化当前项目章节菜单信息
        /// </summary>
        public void InitializeMenuComponent()
        {
            try
            {
                // Three categories are stacked in menu order 0, 1 and 2: A (工程), B (货物) and C
                // (服务). Each gets a fresh GUID id, which SetNavigationBackColor uses to tell the
                // clicked item from the others.
                ChapterItem project = new ChapterItem
                {
                    ChapterType = "A",
                    Name = "Project",
                    fileName = "",
                    Title = "工程",
                    id = Guid.NewGuid().ToString("N")
                };
                // Only the first item is kept, as the default that the Load handler clicks.
                currenitTemplateNavItem = SetNavigationControl(pnlExLibraryMenu, project, 0, new MouseEventHandler(NavigationLibraryMouseClick));

                ChapterItem goods = new ChapterItem
                {
                    ChapterType = "B",
                    Name = "Goods",
                    fileName = "",
                    Title = "货物",
                    id = Guid.NewGuid().ToString("N")
                };
                SetNavigationControl(pnlExLibraryMenu, goods, 1, new MouseEventHandler(NavigationLibraryMouseClick));

                ChapterItem services = new ChapterItem
                {
                    ChapterType = "C",
                    Name = "Services",
                    fileName = "",
                    Title = "服务",
                    id = Guid.NewGuid().ToString("N")
                };
                SetNavigationControl(pnlExLibraryMenu, services, 2, new MouseEventHandler(NavigationLibraryMouseClick));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 菜单菜单项目的鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NavigationLibraryMouseClick(object sender, MouseEventArgs e)
        {
            // The sender must be a NavigationUserControl. When the first animation call succeeds,
            // the colours are switched between it and a second animation call; otherwise they are
            // switched directly.
            NavigationUserControl navigationUserControl = sender as NavigationUserControl;
            if (Win32.AnimateWindow(navigationUserControl.Handle, 100, 0x50004))
            {
                SetNavigationBackColor(pnlExLibraryMenu, navigationUserControl, true, true);
                Win32.AnimateWindow(navigationUserControl.Handle, 300, 0x60004);
            }
            else
            {
                SetNavigationBackColor(pnlExLibraryMenu, navigationUserControl, true, true);
            }
            navigationUserControl.Refresh();
            // Shows the online list panel above the other panels in the library area.
            PnlNetData.BringToFront();
            // The chapter type is compared in upper case, and any type other than A, B or C falls
            // back to A.
            if (navigationUserControl.ChapterInfo.ChapterType.ToUpper() == "A")
            {
                currentChapterType = "A";
            }
            else if (navigationUserControl.ChapterInfo.ChapterType.ToUpper() == "B")
            {
                currentChapterType = "B";
            }
            else if (navigationUserControl.ChapterInfo.ChapterType.ToUpper() == "C")
            {
                currentChapterType = "C";
            }
            else
            {
                currentChapterType = "A";
            }
            // Every category change reloads from page 1 with the size in the combo box.
            LoadNetTemplatesByPageNo(1);
        }



        /// <summary>
        /// 范本库文件列表方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTemplateLibrary_Click(object sender, EventArgs e)
        {
            // Highlights the library tab and resets the other two tabs to the common colour with
            // transparent underlines.
            lblTemplateLibrary.ForeColor = GlobalColors.NaviActiveBackColor;
            pnlExBottomTemplateLibrary.BackColor = GlobalColors.NaviActiveBackColor;

            lblCache.ForeColor = Consts.Const_ForeColor_Common;
            pnlExBottomCacheFile.BackColor = Color.Transparent;

            lblFileSystem.ForeColor = Consts.Const_ForeColor_Common;
            pnlExBottomFileSystem.BackColor = Color.Transparent;

            pnlExLibraryTemplate.BringToFront();
            // Clears the import flag and passes the library start type to the factory, as opposed
            // to the import start type used by the other two tabs.
            Consts.IsImprotEzbFile = false;

            LibraryTemplateFile libraryTemplateFile = new LibraryTemplateFile();
            Factory.Manager.GetStartTypeInfomation(libraryTemplateFile);
        }

        /// <summary>
        /// 范本文件的选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPack_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Only the column headed "操作" acts on a click. A row whose templateDownUrl is
                // empty shows a message instead of downloading.
                if (e.Item.RowObject == null) return;
                if (!string.IsNullOrEmpty(e.Column.Text) && e.Column.Text.Equals("操作"))
                {
                    BiddingService.Model.TemplateInfo currentRow = (BiddingService.Model.TemplateInfo)e.Item.RowObject;
                    if (currentRow != null && !string.IsNullOrEmpty(currentRow.templateDownUrl))
                    {
                        netDataDown(currentRow);
                    }
                    else
                    {
                        FrmMessage.Show("当前选中的范本文件不能为空");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 表格列版本号的鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPack_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hand cursor while the pointer is over the operate cell (sub-item 1) of any
            // row. The first row's bounds give the column's horizontal range, and the loop stops
            // early as soon as the pointer lies outside that range.
            try
            {
                bool isInHot = false;
                System.Drawing.Rectangle columnBounds = new System.Drawing.Rectangle();
                for (int i = 0; i < this.olvNetFileLib.Items.Count; i++)
                {
                    var nodeRec = this.olvNetFileLib.Items[i].SubItems[1].Bounds;
                    if (i == 0)
                    {
                        columnBounds = new System.Drawing.Rectangle(nodeRec.X, nodeRec.Y, nodeRec.Width, nodeRec.Height);
                    }
                    if (e.Location.X < columnBounds.X || e.Location.X > (columnBounds.X + columnBounds.Width))
                    {
                        break;
                    }
                    if (nodeRec.Contains(e.Location))
                    {
                        isInHot = true;
                        break;
                    }
                }
                if (isInHot)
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

        private void cmbEveryOne_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every key press so nothing can be typed into the page-size box.
            e.Handled = true;
        }

        /// <summary>
        /// 选择缓存文件
        /// </summary>
        private void lblCache_Click(object sender, EventArgs e)
        {
            // Highlights the cache tab and resets the other two tabs. Like the file-system tab, it
            // sets the import flag and passes the import start type to the factory.
            lblCache.ForeColor = GlobalColors.NaviActiveBackColor;
            pnlExBottomCacheFile.BackColor = GlobalColors.NaviActiveBackColor;

            lblFileSystem.ForeColor = Consts.Const_ForeColor_Common;
            pnlExBottomFileSystem.BackColor = Color.Transparent;

            lblTemplateLibrary.ForeColor = Consts.Const_ForeColor_Common;
            pnlExBottomTemplateLibrary.BackColor = Color.Transparent;

            pnlExCache.BringToFront();
            Consts.IsImprotEzbFile = true;

            ImportTemplateFile importTemplateFile = new ImportTemplateFile();
            Factory.Manager.GetStartTypeInfomation(importTemplateFile);
        }

        /// <summary>
        /// These six hover handlers are wired by the designer to the tab panels, labels and
        /// underline panels. Their bodies are empty, so hovering changes nothing.
        /// </summary>
        private void pnlExHeader_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnlExHeader_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pnlExFileHeader_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnlExFileHeader_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pnlExCacheFileHeader_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnlExCacheFileHeader_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 设置当前选择的节点背景色
        /// </summary>
        /// <param name="pnlNavigationMenu"></param>
        /// <param name="navigationUserControl"></param>
        /// <param name="isSelected"></param>
        /// <param name="isValid"></param>
        public void SetNavigationBackColor(PanelEx pnlNavigationMenu, NavigationUserControl navigationUserControl, bool isSelected, bool isValid = false)
        {
            try
            {
                // Does nothing unless isValid is true; the menu click always passes true.
                if (!isValid) return;
                foreach (Control control in pnlNavigationMenu.Controls)
                {
                    // Each child of the menu panel is cast to NavigationUserControl, so the panel
                    // must hold only such controls.
                    NavigationUserControl navUserControl = (NavigationUserControl)control;
                    navUserControl.isSelected = false;
                    navUserControl.LabelForeColor = Color.Black;
                    navUserControl.LabelBackColor = Color.FromArgb(240, 240, 240);
                    navUserControl.PanelBackColor = Color.FromArgb(240, 240, 240);
                    navUserControl.PanelLeftColor = Color.FromArgb(240, 240, 240);
                    navUserControl.picChapter.BackColor = Color.FromArgb(240, 240, 240);
                    // Every item is first reset to the unselected gray look, with the image
                    // "<Title>.png" from PlatformResPath when that file exists.
                    string tempImagePath = System.IO.Path.Combine(Consts.PlatformResPath, navUserControl.Title + ".png");
                    if (File.Exists(tempImagePath))
                    {
                        ReplaceNavigationImage(navUserControl, tempImagePath);
                    }
                    // Items are matched by Id. The matching item gets the active colours and
                    // "<Title>白.png" when isSelected is true, or the gray look again otherwise.
                    if (navUserControl.Id == navigationUserControl.Id)
                    {
                        if (isSelected)
                        {
                            navUserControl.isSelected = isSelected;
                            navUserControl.LabelForeColor = Color.White;
                            navUserControl.LabelBackColor = GlobalColors.NaviActiveBackColor;
                            navUserControl.PanelBackColor = GlobalColors.NaviActiveBackColor;
                            navUserControl.PanelLeftColor = GlobalColors.NaviActiveBackColor;
                            navUserControl.picChapter.BackColor = GlobalColors.NaviActiveBackColor;
                            tempImagePath = System.IO.Path.Combine(Consts.PlatformResPath, navUserControl.Title + "白.png");
                            if (File.Exists(tempImagePath))
                            {
                                ReplaceNavigationImage(navUserControl, tempImagePath);
                            }
                        }
                        else
                        {
                            navUserControl.isSelected = false;
                            navUserControl.LabelForeColor = Color.Black;
                            navUserControl.LabelBackColor = Color.FromArgb(240, 240, 240);
                            navUserControl.PanelBackColor = Color.FromArgb(240, 240, 240);
                            navUserControl.PanelLeftColor = Color.FromArgb(240, 240, 240);
                            navUserControl.picChapter.BackColor = Color.FromArgb(240, 240, 240);
                            tempImagePath = System.IO.Path.Combine(Consts.PlatformResPath, navUserControl.Title + ".png");
                            if (File.Exists(tempImagePath))
                            {
                                ReplaceNavigationImage(navUserControl, tempImagePath);
                            }
                        }
                    }
                }
                pnlNavigationMenu.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        private static void ReplaceNavigationImage(NavigationUserControl navigation, string imagePath)
        {
            // The new bitmap is assigned before the old image is disposed, so the control is never
            // left showing a disposed image.
            Image oldImage = navigation.Image;
            navigation.Image = new Bitmap(imagePath);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        /// <summary>
        /// 设置章节切换布局信息
        /// </summary>
        /// <param name="pnlNavigationMenu"></param>
        /// <param name="chapterItem"></param>
        /// <param name="idx"></param>
        /// <param name="navigationMenuClickHandler"></param>
        /// <returns></returns>
        private NavigationUserControl SetNavigationControl(PanelEx pnlNavigationMenu, WELRITEC.TenderStructure.Model.ChapterItem chapterItem, int idx, MouseEventHandler navigationMenuClickHandler)
        {
            try
            {
                NavigationUserControl navUserControl = new NavigationUserControl(chapterItem);
                // Items are stacked without gaps: with a 40-pixel item height, index 2 is placed
                // at y = 80.
                navUserControl.Location = new System.Drawing.Point(0, navUserControl.Height * idx);
                // Removing the handler before adding it keeps at most one subscription of this
                // handler on the item.
                navUserControl.MouseClick -= navigationMenuClickHandler;
                navUserControl.MouseClick += navigationMenuClickHandler;
                string tempImagePath = System.IO.Path.Combine(Consts.PlatformResPath, navUserControl.Title + ".png");
                if (File.Exists(tempImagePath))
                {
                    navUserControl.Image = new Bitmap(tempImagePath);
                }
                pnlNavigationMenu.Controls.Add(navUserControl);
                return navUserControl;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and null is returned, so the caller may receive
                // null.
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        private void lblFileSystem_Click(object sender, EventArgs e)
        {
            // Highlights the file-system tab and resets the other two tabs.
            lblFileSystem.ForeColor = GlobalColors.NaviActiveBackColor;
            pnlExBottomFileSystem.BackColor = GlobalColors.NaviActiveBackColor;

            lblCache.ForeColor = Consts.Const_ForeColor_Common;
            pnlExBottomCacheFile.BackColor = Color.Transparent;

            lblTemplateLibrary.ForeColor = Consts.Const_ForeColor_Common;
            pnlExBottomTemplateLibrary.BackColor = Color.Transparent;

            pnlExFileSystem.BringToFront();
            // Sets the import flag and passes the import start type to the factory, as the cache
            // tab does.
            Consts.IsImprotEzbFile = true;

            ImportTemplateFile importTemplateFile = new ImportTemplateFile();
            Factory.Manager.GetStartTypeInfomation(importTemplateFile);
        }

        /// <summary>
        /// 当前处理线程池
        /// </summary>
        public AsynchLoader _asynchLoader { get; set; }
        /// <summary>
        /// Holds the page fetched by AsynchLoaderProjectTemplateObject until
        /// AsynchLoaderProjectTemplateObjectComplete binds it to the grid.
        /// </summary>
        public List<BiddingService.Model.TemplateInfo> projectTemplateCategoryList { get; set; }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // With times starting at 5, the stop is requested on the tick that sees 0. That tick
            // still runs, so the window is raised on six ticks in all.
            if (times <= 0)
            {
                timer1.Stop();
            }
            times--;
            base.TopMost = true;
            base.BringToFront();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.LoadNetTemplatesByPageNo(1);
        }

        public void LoadNetTemplatesByPageNo(int pageNo)
        {
            // The page size comes from the combo box text, which holds one of 10, 20 or 30.
            int pageSize = Convert.ToInt32(cmbEveryOne.Text);
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Common;
            StartAsyncPool(loaderObject, pageNo, pageSize);
        }

        /// <summary>
        /// 验证点击事件是否为输入行
        /// 说明：排除右键点击
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool btClickIsLeft(EventArgs e)
        {
            // Returns false for a right click, and also when the event arguments are not mouse
            // arguments, because the failed cast is caught.
            bool isInRow = true;
            try
            {
                MouseEventArgs mouseEvent = (MouseEventArgs)e;
                if (mouseEvent.Button == MouseButtons.Right)
                {
                    isInRow = false;
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                LogHelper.WriteLog($"验证点击事件是否为左键 异常: ", ex);
                isInRow = false;
            }

            return isInRow;
        }

        /// <summary>
        /// 跳转到指定页并绑定数据
        /// </summary>
        /// <param name="currentPage"></param>
        private void ToPageBindGrid(int currentPage)
        {
            try
            {
                LoadNetTemplatesByPageNo(currentPage);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                LogHelper.WriteLog("获取当前页码的数据，并绑定：" + str, ex);
            }
        }

        /// <summary>
        /// 验证跳转页面的值是否为正整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPage_Now_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Accepts only digits and backspace (character 8); any other key is marked handled
                // and dropped.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
                {
                    e.Handled = false;
                }
                else
                {
                    //若输入的不是数字或退格,将事件强置
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("【范本库管理】控制跳转的页码输入验证错误,异常:" + ex.Message, ex);
            }
        }

        public void OpenNetFile(string fileName, string filePath)
        {
            // Wraps the chosen name and path with the current category, runs the hand-over step
            // and then closes the form with OK, whatever that step decided.
            WELRITEC.ProjectManage.Model.TemplateInfo currentTemplateInfo = new WELRITEC.ProjectManage.Model.TemplateInfo();
            currentTemplateInfo.Name = fileName;
            currentTemplateInfo.Type = currentChapterType;
            currentTemplateInfo.TemplatePath = filePath;
            this._currentTemplateInfo = currentTemplateInfo;
            LibraryTemplateProcessBeforeLeave();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 【范本库管理】下一步
        /// </summary>
        public void LibraryTemplateProcessBeforeLeave()
        {
            bool run = true;
            string currentWorkPath = string.Empty;
            // When a current template exists, nothing happens if no template was chosen. Nothing
            // happens either if the chosen path equals the directory of the current template's
            // path: a current path "X\T\a.ezb" gives "X\T", so choosing "X\T" is a no-op.
            if (FrmMainControl.Manager.CurrentTemplate != null)
            {
                currentWorkPath = Path.GetDirectoryName(FrmMainControl.Manager.CurrentTemplate.TemplatePath);
                if (_currentTemplateInfo != null)
                {
                    if (_currentTemplateInfo.TemplatePath.Equals(currentWorkPath))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            // Warns and stops when no template is chosen, or when its type is "sort" or "netSort"
            // and no current template file is set.
            if (_currentTemplateInfo == null || ((_currentTemplateInfo.Type == "sort" || _currentTemplateInfo.Type == "netSort") && String.IsNullOrEmpty(FrmMainControl.Manager.CurrentTemplateFile)))
            {
                string message = $"无法进入下一步{Environment.NewLine}您需要选中模板然后再进入下一步";
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only a chosen path that is an existing directory is copied; any other path leaves
            // the current template unchanged.
            if (Directory.Exists(_currentTemplateInfo.TemplatePath))
            {
                if (_currentTemplateInfo == null)
                {
                    MessageBox.Show("您需要选择模板才能继续操作。", "提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    return;
                }
                string sourceFile = _currentTemplateInfo.TemplatePath;
                try
                {
                    // Copies the whole template directory into the edit path. Only a successful
                    // copy makes it the current template and sets IsTemplateDocument.
                    Factory.Manager.CreateFileAndPathHelper().CopyDirectory(sourceFile, Consts.EditPath);
                    run = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                    run = false;
                }
                if (run)
                {
                    FrmMainControl.Manager.CurrentTemplate = _currentTemplateInfo;
                    Consts.IsTemplateDocument = true;
                }
            }
        }


        /// <summary>
        /// 下拉选择项发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbEveryOne_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Returns when the size is unchanged. Otherwise it resets to page 1 and loads with the
            // new size.
            if (this.ctrlPage1.PageSize == Convert.ToInt32(cmbEveryOne.Text)) return;

            ctrlPage1.CurrentPageNumber = 1;
            ctrlPage1.PageSize = Convert.ToInt32(cmbEveryOne.Text);


            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Common;
            StartAsyncPool(loaderObject, ctrlPage1.CurrentPageNumber, ctrlPage1.PageSize);

        }

        public void netDataDown(WELRITEC.BiddingService.Model.TemplateInfo item)
        {
            isShowException = true;
            string localFileTempPath = WELRITEC.BiddingFileMaker.Common.Consts.NetTemplatePath;//本地缓存文件路径
            // Builds "<NetTemplatePath>DownTemp\<templateId>_<yyyyMMdd_HHmmss>.ezb".
            // NetTemplatePath is joined without a separator, so it must already end with one.
            string savePath = localFileTempPath + "DownTemp" + System.IO.Path.DirectorySeparatorChar + string.Format("{0}_{1}.ezb", item.templateId, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            string saveDir = System.IO.Path.GetDirectoryName(savePath);
            // The DownTemp folder is deleted with its contents and recreated before each download,
            // which removes every earlier download. This runs before the try, so an I/O failure
            // here reaches olvPack_CellClick, which logs it.
            if (Directory.Exists(saveDir))
            {
                Directory.Delete(saveDir, true);
            }
            Directory.CreateDirectory(saveDir);
            try
            {
                // The row and the path are stored before the thread starts because the completion
                // and exception handlers read them.
                NetDownRow = item;
                DownFileFullName = savePath;
                lblUploadMessage.Text = "开始准备下载文件，请稍等...";
                progressBarDownLoad.Value = 10;
                panelUpload.Visible = true;
                panelUpload.BringToFront();
                Thread downTemplateFileTH = new Thread(delegate ()
                {
                    Comm.Library.LogHelper.WriteLog(string.Format("开始下载文件，url:{0};savePath:{1}", item.templateDownUrl, savePath));
                    // The token is appended with "&", so templateDownUrl is expected to already
                    // carry a query string.
                    string downLoadUrl = item.templateDownUrl + "&accessToken=" + WELRITEC.BiddingFileMaker.Common.Consts.AccessToken;
                    IDownloadFile FileDown = GetDownloadTemplateFileInf(downLoadUrl, savePath);
                    // When no downloader can be created, the panel is hidden and the thread ends
                    // without downloading.
                    if (FileDown == null)
                    {
                        UpdateProgressBarInfo(false, 5, "下载文件发生异常事件时...");
                        return;
                    }
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        lblUploadMessage.Text = "开始下载文件，请稍等...";
                    }));
                    // Detaching before attaching leaves exactly one subscription of each handler
                    // on this downloader.
                    FileDown.ProgressChanged -= fileDownload_FileProgress;
                    FileDown.FileTranOver -= fileDownload_FileTranOver;
                    FileDown.FileTransferException -= fileDownload_FileTransferException;
                    FileDown.OnTimeChanged -= fileDownload_OnTimeChanged;

                    FileDown.ProgressChanged += fileDownload_FileProgress;
                    FileDown.FileTranOver += fileDownload_FileTranOver;
                    FileDown.FileTransferException += fileDownload_FileTransferException;
                    FileDown.OnTimeChanged += fileDownload_OnTimeChanged;
                    // Starts the transfer. The progress and completion handlers update the UI
                    // through Invoke, so they can run off the UI thread.
                    FileDown.DownFile();
                });
                downTemplateFileTH.Start();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：下载文件失败，详细信息:{0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// 获取下载的文件后存的路径信息，并可根据发送的进度绑定相应的UI
        /// </summary>
        /// <param name="downLoadUrl">  请求地址</param>
        /// <param name="savePath">保存的文件路径</param>
        /// <returns></returns>
        public IDownloadFile GetDownloadTemplateFileInf(string downLoadUrl, String savePath)
        {
            IDownloadFile FileDownload = null;
            try
            {
                // The configured thread count and retry count are passed to the downloader
                // factory.
                int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
                int fileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
                FileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downLoadUrl, maxFileTransferThreadCount, fileTransferExceptionRetryTimes);

                // Any file already at the save path is deleted, so the transfer starts from
                // nothing. Null is returned if any step throws.
                if (File.Exists(savePath)) File.Delete(savePath);
                return FileDownload;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载文件失败,原因:", ex);
                return null;
            }
        }

        /// <summary>
        /// 文件进度处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // The percentage is truncated to an int. UpdateProgressBarInfo shows values above 100
            // as 99.
            UpdateProgressBarInfo(true, (int)progressPercentage, "正在下载文件...");
        }

        /// <summary>
        /// 文件传输完成处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // All completion work runs on the UI thread: it logs, shows 100 percent and then
            // unpacks and applies the download.
            this.Invoke((new MethodInvoker(delegate
            {
                try
                {
                    LogHelper.WriteLog("文件下载成功后,并开始进行相关处理【DateTime：" + DateTime.Now.ToString("yyyyMMdd HHmmss") + "】【fileName" + DownFileFullName + "】");
                    UpdateProgressBarInfo(true, 100, "下载文件完成...");
                    //Create 对应文件夹并解压数据
                    DownFileOverOfBtDown();

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:" + ex.Message, ex);
                    FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                }
                finally
                {
                    // Whether or not applying succeeded, the panel is hidden and the grid enabled.
                    // CellClick is detached and reattached so exactly one subscription remains.
                    UpdateProgressBarInfo(false, 100, "下载文件完成...");
                    olvNetFileLib.CellClick -= new EventHandler<CellClickEventArgs>(olvPack_CellClick);
                    olvNetFileLib.CellClick += new EventHandler<CellClickEventArgs>(olvPack_CellClick);
                    olvNetFileLib.Enabled = true;
                }
            })));

        }

        /// <summary>
        /// 【范本库管理】下载范本文件完成	a) 	下载范本文件----》EditPath
        /// 【范本库管理】下载文件成功后执行相应的操作
        /// </summary>
        public void DownFileOverOfBtDown()
        {
            Comm.Library.LogHelper.WriteLog("【范本库管理】>>>当前进度：下载范本文件完成，开始解压范本文件");
            // Checks in order that a row was recorded, that a path was recorded and that the file
            // exists, and shows a message on the first check that fails.
            if (NetDownRow == null)
            {
                FrmMessage.Show("文件配置信息获取异常");
                Comm.Library.LogHelper.WriteLog("【范本库管理】>>>当前进度：下载范本文件完成，NetDownRow 对象获取失败 ");
            }
            else if (string.IsNullOrEmpty(DownFileFullName))
            {
                FrmMessage.Show("下载文件查找失败");
                Comm.Library.LogHelper.WriteLog("【范本库管理】下载范本文件完成，下载文件文件查找失败【DownFileFullName为空】");
            }
            else if (!File.Exists(DownFileFullName))
            {
                FrmMessage.Show("下载文件查找失败");
                Comm.Library.LogHelper.WriteLog("【范本库管理】>>>当前进度：下载范本文件完成，下载文件文件查找失败【DownFileFullName:" + DownFileFullName + "】");
            }
            else
            {
                // Only a successful apply deletes the downloaded archive and closes the form with
                // OK. On failure the file is kept and the form stays open.
                bool applyResult = this.ApplyTemplate(DownFileFullName);
                if (applyResult)
                {
                    File.Delete(DownFileFullName);
                    this.DialogResult = DialogResult.OK;
                }

            }
        }

        private bool ApplyTemplate(string fileFullName)
        {
            try
            {
                bool isApply = false;
                // A missing file returns false without any other effect.
                if (File.Exists(fileFullName))
                {
                    //复制下载文件到编辑临时文件夹中
                    string fileName = Path.GetFileName(fileFullName);
                    string editAppPath = Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.EditPath, fileName);
                    // Any file of the same name in the edit path is replaced by a fresh copy.
                    if (File.Exists(editAppPath))
                    {
                        File.Delete(editAppPath);
                    }
                    File.Copy(fileFullName, editAppPath);
                    //解压缩下载文件
                    UnZipFile unZipFile = new UnZipFile();
                    string toPath = WELRITEC.BiddingFileMaker.Common.Consts.EditPath + "\\";
                    // UnZip takes an array holding the archive path and the target directory; the
                    // directory is given with a trailing backslash.
                    unZipFile.UnZip(new string[] { editAppPath, toPath });
                    bool isExists = System.IO.File.Exists(editAppPath);
                    // Records the file name as the current template file and its extension, for
                    // example ".ezb", as the bidding file extension. This method is also called by
                    // CtrlFileSystem through its ApplyTemplate event.
                    string nTenderEndKey = Path.GetExtension(fileFullName);
                    FrmMainControl.Manager.CurrentTemplateFile = fileName;
                    WELRITEC.BiddingFileMaker.Common.Consts.BiddingFileNameExt = nTenderEndKey;
                    isApply = true;
                }
                return isApply;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Any exception is logged and reported as false, so the caller keeps the form
                // open.
                return false;
            }
        }

        /// <summary>
        /// 文件下载传输时异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                // Setting abort through the ref parameter tells the downloader to stop this
                // transfer.
                abort = true;
                // Deletes any partial file so that a later completion check cannot pick it up.
                if (!string.IsNullOrEmpty(DownFileFullName) && File.Exists(DownFileFullName))
                {
                    File.Delete(DownFileFullName);
                }
                this.Invoke((new MethodInvoker(delegate
                {
                    LogHelper.WriteLog("文件传输发生异常:" + exception.Message);
                    UpdateProgressBarInfo(false, 5, "下载文件发生异常事件时...");
                    // Shows the failure dialog only for the first exception event of a download.
                    if (isShowException)
                    {
                        FrmMessage.ShowModal("文件下载失败，请选择其他范本文件！");
                    }
                    isShowException = false;
                })));

            }
            catch (Exception ex)
            {
                UpdateProgressBarInfo(false, 5, "下载文件发生异常事件时...");
                LogHelper.WriteLog("下载文件发生异常事件时,处理失败,原因:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Subscribed with the other transfer events but does nothing with timing updates.
        /// </summary>
        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {

        }

        /// <summary>
        /// 更新处理界面信息
        /// </summary>
        /// <param name="isVisible"></param>
        /// <param name="progbarValue"></param>
        /// <param name="Msg"></param>
        public void UpdateProgressBarInfo(bool isVisible, int progbarValue, string Msg)
        {
            try
            {
                // The body runs through Invoke, so it can be called from the download thread.
                // Invoke waits until the UI thread has run the body.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    // The panel is recentred only when it goes from hidden to visible.
                    if (!panelUpload.Visible & isVisible)
                    {
                        ResetPanelUploadLocation();
                    }
                    panelUpload.Visible = isVisible;
                    if (panelUpload.Visible)
                    {
                        // Values from 0 to 100 are shown as given, values above 100 show 99, and
                        // negative values leave the bar unchanged.
                        if (progbarValue >= 0 && progbarValue <= 100)
                        {
                            progressBarDownLoad.Value = progbarValue;
                        }
                        else if (progbarValue > 100)
                        {
                            progressBarDownLoad.Value = 99;
                        }
                        // The message is updated only while the panel is visible, so hiding calls
                        // leave the old text in place.
                        lblUploadMessage.Text = Msg;
                        lblUploadMessage.Refresh();
                        panelUpload.BringToFront();
                    }
                }));

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("【范本库管理】更新上传下载进度条信息异常，异常：" + ex.Message, ex);
            }
        }

        private void ResetPanelUploadLocation()
        {
            // Centres the panel over the list area, offset by the menu width. With a 185-pixel
            // menu, an 813-by-538 list area and a 460-by-137 panel, left = 185 + 176 = 361 and top
            // = 200.
            panelUpload.Left = pnlExLibraryMenu.Width + ((PnlNetData.Width - panelUpload.Width) / 2);
            panelUpload.Top = (PnlNetData.Height - panelUpload.Height) / 2;
        }

        private void NetSort_Shown(object sender, EventArgs e)
        {
            // Repaints the whole form once it is first shown.
            this.Refresh();
        }

        private void CtrlPage1_EventTurnPage()
        {
            // Loads the page that the paging control now shows, using its current page size.
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Common;
            StartAsyncPool(loaderObject, ctrlPage1.CurrentPageNumber, ctrlPage1.PageSize);

        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A query always starts at page 1, filtered by the name box.
            LoadNetTemplatesByPageNo(1);
        }

        private void txtFileName_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the name box runs the same query as the button.
            if (e.KeyCode == Keys.Return)
            {
                this.btnQuery_Click(sender, e);
            }
        }
    }
}
