/*
 * Lets the user pick the starting template for a bidding document through three header tabs: a
 * template library whose engineering, goods and services lists are filled by a background load
 * from the materials template controller; a file-system area for importing an .ezb file, browsing
 * template folders with a breadcrumb bar, or picking a blank template; and a cache tab that hosts
 * an embedded CtrlCache. The Load handler starts the background load, fills the folder-based lists
 * directly and clicks the default navigation items. Double-clicking an item either copies a
 * library template directory into Consts.EditPath or copies and unzips a template file there. It
 * then records the choice in FrmMainControl.Manager and closes the dialog with OK. Selection
 * highlighting is shared through _currentTemplateInfo and _isDoubleClick, while _isAddNavigation
 * and the label Names in flPnlPathNavi keep the breadcrumb in step with the folder on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Asynchronous;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper;
using WELRITEC.BiddingFileMaker.BusinessLogic.StartType;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingFileMaker.Properties;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.Res;
using WELRITEC.TenderStructure.Model;
using SkinForm.FormUI;
using Consts = WELRITEC.BiddingFileMaker.Common.Consts;
using TemplateInfo = WELRITEC.ProjectManage.Model.TemplateInfo;
using RecentFileInfo = WELRITEC.GeneralFileMaker.Model.RecentFileInfo;

namespace WELRITEC.BiddingFileMaker.Views.Template
{
    public partial class FrmMaterialsTemplateLibrary : FrmSkin
    {
        #region 属性

        /// <summary>
        /// Category list fetched from MaterialsTemplateController at most once while it is
        /// non-empty. The A, B and C calls of one load, and any later refresh, reuse it instead of
        /// fetching again.
        /// </summary>
        public List<TemplateCategory> listMaterialsType { get; set; }

        /// <summary>
        /// True only while an OpenTemp handler runs. The LosesFocus handlers check it so the item
        /// being opened keeps its gray background while focus moves during the open.
        /// </summary>
        private bool _isDoubleClick = false;
        /// <summary>
        /// True when the last library template copy threw.
        /// </summary>
        private bool _libraryCopyFailed = false;
        /// <summary>
        /// 当前选中的模板
        /// </summary>
        private TemplateInfo _currentTemplateInfo = null;

        /// <summary>
        /// Folder last chosen from the breadcrumb bar. navigateClick sets it from the clicked
        /// label's Tag and reloads flowLayoutPnlBlank from it.
        /// </summary>
        private string _currentTemplateDirectory = Consts.TemplatePath;

        /// <summary>
        /// A new loader replaces this one on every StartAsyncPool call, which happens from Load and
        /// from the refresh button.
        /// </summary>
        public AsynchLoader _asynchLoader { get; set; }

        /// <summary>
        /// Engineering items, i.e. professionalCode starting with "A". They are written by the
        /// background load and read in AsynchLoaderProjectTemplateObjectComplete to fill
        /// flowLayoutPnlEngineering.
        /// </summary>
        public List<TemplateCategoryItem> projectTemplateCategoryList { get; set; }

        /// <summary>
        /// Goods items whose professionalCode starts with "B", shown in flowLayoutPnlGoods.
        /// </summary>
        public List<TemplateCategoryItem> goodsTemplateCategoryList { get; set; }

        /// <summary>
        /// Services items whose professionalCode starts with "C", shown in flowLayoutPnlService.
        /// </summary>
        public List<TemplateCategoryItem> servicesTemplateCategoryList { get; set; }

        /// <summary>
        /// Root folder of the engineering templates, filled through the ref parameter of
        /// InitializeDataByType. GetTemplateList combines it with each item's filePath.
        /// </summary>
        public string projectTemplateFilePath = string.Empty;

        public string goodsTemplateFilePath = string.Empty;

        public string servicesTemplateFilePath = string.Empty;

        /// <summary>
        /// When true, the next folder-based LoadTemplates call appends a breadcrumb for that folder
        /// and then clears the flag. Double-clicking a folder item sets it to true. Breadcrumb
        /// trimming and ImportTemplate set it to false so that reloading a folder does not add a
        /// duplicate crumb.
        /// </summary>
        public bool _isAddNavigation = true;

        /// <summary>
        /// 在入口程序中名称导航栏树型菜单结构,菜单左边的导航栏点击后显示相应的范本区块
        /// </summary>
        public NavigationUserControl currenitTemplateNavItem { get; set; }
        /// <summary>
        /// First file-system item (type "02", import local file). Load clicks it so the import
        /// panel is the default file-system view.
        /// </summary>
        public NavigationUserControl currentFileSystemNavItem { get; set; }
        #endregion 属性

        /// <summary>
        /// Countdown for timer1_Tick. Starting from 5, ticks 1 to 5 decrement it to 0, and on the
        /// sixth tick the timer is stopped; that tick still raises the form to topmost.
        /// </summary>
        int times = 5;
        #region 构造器
        public FrmMaterialsTemplateLibrary()
        {
            // Must run first, because InitializeMenuComponent adds items to pnlExLibraryMenu and
            // pnlExFileSystemMenu, which are created here.
            InitializeComponent();
            InitializeMenuComponent();
            // Stage "00" switches the title to the prequalification tool. The same value makes
            // InitializeDataByType pick the PrequalificationFile category instead of BiddingFile.
            if (Consts.StageType == "00")
            {
                this.Text = "资格预审文件制作工具";
            }
        }
        #endregion 构造器

        /// <summary>
        /// Load order matters. The library lists arrive later through the async completion, while
        /// the two folder lists are built synchronously. The first folder load creates the root
        /// breadcrumb and clears _isAddNavigation, so the blank-template load adds no crumb. The
        /// default navigation items are then clicked to set their highlight and front panel.
        /// </summary>
        private void FrmMaterialsTemplateLibrary_Load(object sender, EventArgs e)
        {
            //异步读取模板
            LoaderObject loaderObject = new LoaderObject();
            // Only LoadProjectTemplates does work in AsyncLoadData; the pool value selects that
            // branch.
            loaderObject.Pool = LoaderPool.LoadProjectTemplates;
            StartAsyncPool(loaderObject);
            //加载软件自带模板
            LoadTemplates(flowLayoutPnlBlank, Consts.TemplatePath, false);
            // 加载空白模板
            LoadTemplates(flpEmptyTemplateContainer, Consts.BlankTemplatePath, false);

            //页面默认跳转模板库范本
            pnlExLibraryTemplate.BringToFront();
            // The stored navigation controls are passed as sender with null event args; the click
            // handlers read only the sender.
            NavigationFileSystemMouseClick(currentFileSystemNavItem, null);
            // Selects the engineering item, which brings flowLayoutPnlEngineering to the front
            // even if its templates are still loading.
            NavigationLibraryMouseClick(currenitTemplateNavItem, null);
            CtrlCache ctrlCache = new CtrlCache();
            // Confirming a cache entry closes this dialog with OK through
            // SelCacheConfirmEventHandle.
            ctrlCache.SelCacheConfirmEvent += SelCacheConfirmEventHandle;
            // The cache control is embedded into pnlExCache, which the cache tab brings to the
            // front.
            FrmMainControl.Manager.EmbedControl(ctrlCache, this.pnlExCache);

            // The splash is closed only after the form's panels and menus exist.
            FrmStartSplash.StopShow();
            //防止初次加载时，树型左侧菜单显示错误
            this.Refresh();
        }

        private void SelCacheConfirmEventHandle(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it. The caller then
            // reads the choice from FrmMainControl.Manager and the Consts flags.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 启动异步加载
        /// </summary>
        /// <param name="loaderObject"></param>
        private void StartAsyncPool(LoaderObject loaderObject)
        {
            // Any exception while creating or starting the loader is logged by message only,
            // leaving the lists as they were.
            try
            {
                // A fresh loader per call, so a refresh never shares handler lists with the one
                // started in Load.
                _asynchLoader = new AsynchLoader();
                // Removing before adding keeps each handler subscribed once; on the fresh loader
                // the removals have nothing to remove.
                _asynchLoader.InvokeParameterizedMethod -= AsyncLoadData;
                _asynchLoader.InvokeParameterizedMethodCompleted -= AsynchLoadDataComplete;
                _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
                _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;

                //异步线程加载完成后，刷新主窗体界面
                _asynchLoader.ParentControl = this;
                // The loader object carries the Pool value that AsyncLoadData and
                // AsynchLoadDataComplete switch on.
                _asynchLoader.Start(loaderObject);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 异步读取监听执行
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            try
            {
                // LoadWord975 is accepted but does nothing; any other pool value falls through
                // both cases silently.
                switch (loaderObject.Pool)
                {
                    case LoaderPool.LoadProjectTemplates:
                        // The local path is passed by ref only to satisfy the signature; the real
                        // root paths are written into the three public path fields.
                        string tempFilePath = string.Empty;
                        AsynchLoaderProjectTemplateObject(ref tempFilePath);
                        break;
                    case LoaderPool.LoadWord975:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logging here means a failed load can leave only some of the three category lists
                // assigned; the completion handler skips null or empty lists.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 异步读取监听执行完成
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            // Runs after AsyncLoadData finishes. This step fills the library panels from the lists
            // the background step stored.
            switch (loaderObject.Pool)
            {
                case LoaderPool.LoadProjectTemplates:
                    // The completion handler fills each panel only from its own non-empty list.
                    AsynchLoaderProjectTemplateObjectComplete(ref loaderObject);
                    break;
                case LoaderPool.LoadWord975:
                    break;
            }
        }

        /// <summary>
        /// 异步读取模板列表
        /// </summary>
        /// <param name="tempFilePath"></param>
        private void AsynchLoaderProjectTemplateObject(ref string tempFilePath)
        {
            // Reset first because InitializeDataByType writes the ref path only when it finds a
            // matching category. Without this, a refresh that finds none would keep the previous
            // path.
            projectTemplateFilePath = string.Empty;
            goodsTemplateFilePath = string.Empty;
            servicesTemplateFilePath = string.Empty;

            // The letter is matched case-insensitively against the first character of
            // professionalCode. For example, a code "B02" yields "b", so it lands in the goods
            // list.
            projectTemplateCategoryList = InitializeDataByType("A", ref this.projectTemplateFilePath);
            goodsTemplateCategoryList = InitializeDataByType("B", ref this.goodsTemplateFilePath);
            servicesTemplateCategoryList = InitializeDataByType("C", ref this.servicesTemplateFilePath);
        }


        /// <summary>
        /// 异步读取模板列表后执行事件
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoaderProjectTemplateObjectComplete(ref LoaderObject loaderObject)
        {
            try
            {
                // A null or empty list skips LoadTemplates, so that panel keeps whatever items it
                // already showed, because Controls.Clear is never reached.
                if (projectTemplateCategoryList != null && projectTemplateCategoryList.Count > 0)
                {
                    LoadTemplates(flowLayoutPnlEngineering, projectTemplateCategoryList, projectTemplateFilePath);

                }
                if (goodsTemplateCategoryList != null && goodsTemplateCategoryList.Count > 0)
                {
                    LoadTemplates(flowLayoutPnlGoods, goodsTemplateCategoryList, goodsTemplateFilePath);
                }


                if (servicesTemplateCategoryList != null && servicesTemplateCategoryList.Count > 0)
                {
                    LoadTemplates(flowLayoutPnlService, servicesTemplateCategoryList, servicesTemplateFilePath);
                }

            }
            catch (Exception ex)
            {
                // Any exception while building item controls is logged, and the panels filled
                // before it keep their items.
                LogHelper.WriteLog("异常", ex);
            }
        }


        /// <summary>
        /// 初始化菜单PanelEx
        /// </summary>
        public void InitializeMenuComponent()
        {
            // Builds both left menus. Each block creates a ChapterItem whose ChapterType is the
            // key the click handlers switch on, and whose new Guid id lets SetNavigationBackColor
            // find the selected item. The idx argument stacks items top to bottom.
            try
            {

                //模板库导航项初始化
                {
                    // Engineering, type "A", at idx 0. Its control is stored so Load can select it
                    // by default.
                    ChapterItem tenderingTreeItem = new ChapterItem()
                    {
                        ChapterType = "A",
                        Name = "Project",
                        fileName = "",
                        Title = "工程",
                        id = Guid.NewGuid().ToString("N"),
                    };
                    // A null return here, if SetNavigationControl failed, would be stored as the
                    // default item that Load passes to the click handler.
                    currenitTemplateNavItem = SetNavigationControl(pnlExLibraryMenu, tenderingTreeItem,
                         0, NavigationLibraryMouseClick);
                }

                {
                    // Goods, type "B", shown at idx 1 under the engineering item.
                    ChapterItem proceduresItem = new ChapterItem()
                    {
                        ChapterType = "B",
                        Name = "Goods",
                        fileName = "",
                        Title = "货物",
                        id = Guid.NewGuid().ToString("N"),
                    };
                    SetNavigationControl(pnlExLibraryMenu, proceduresItem,
                        1, NavigationLibraryMouseClick);
                }

                {
                    // Services, type "C", third in the library menu.
                    ChapterItem proceduresItem = new ChapterItem()
                    {
                        ChapterType = "C",
                        Name = "Services",
                        fileName = "",
                        Title = "服务",
                        id = Guid.NewGuid().ToString("N"),
                    };
                    SetNavigationControl(pnlExLibraryMenu, proceduresItem,
                        2, NavigationLibraryMouseClick);
                }


                //文件系统导航项初始化
                {
                    // File-system menu order is "02" (import panel), then "01" (template folder
                    // browser, pnlExBlank), then "03" (blank templates). The stored "02" item
                    // becomes the default.
                    ChapterItem tenderingTreeItem = new ChapterItem()
                    {
                        ChapterType = "02",
                        Name = "FileSystem",
                        fileName = "",
                        Title = "导入本地文件",
                        id = Guid.NewGuid().ToString("N"),
                    };
                    currentFileSystemNavItem = SetNavigationControl(pnlExFileSystemMenu, tenderingTreeItem,
                         0, NavigationFileSystemMouseClick);
                }

                {
                    // Type "01" brings pnlExBlank, the breadcrumb folder browser, to the front.
                    ChapterItem proceduresItem = new ChapterItem()
                    {
                        ChapterType = "01",
                        Name = "History",
                        fileName = "",
                        Title ="历史导入文件",
                        id = Guid.NewGuid().ToString("N"),
                    };
                    SetNavigationControl(pnlExFileSystemMenu, proceduresItem,
                        1, NavigationFileSystemMouseClick);
                }


                {
                    // Type "03" brings pnlEmptyTemplateContainer to the front, filled in Load from
                    // Consts.BlankTemplatePath.
                    ChapterItem proceduresItem = new ChapterItem()
                    {
                        ChapterType = "03",
                        Name = "Empty",
                        fileName = "",
                        Title = "空白模板文件",
                        id = Guid.NewGuid().ToString("N"),
                    };
                    SetNavigationControl(pnlExFileSystemMenu, proceduresItem,
                        2, NavigationFileSystemMouseClick);
                }
            }
            catch (Exception ex)
            {
                // An exception here stops adding the remaining menu items, and the stored default
                // items may stay null.
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// Returns the items of one library type and writes that type's root folder into
        /// templateFilePath. Stage "00" uses the PrequalificationFile category and stage "01" uses
        /// BiddingFile. Any other stage leaves the category list empty before asking the controller
        /// for items. Returns null when no categories exist or any step throws. An empty or null
        /// professionalCode makes Substring or ToLower throw, which ends in the catch and returns
        /// null.
        /// </summary>
        public List<TemplateCategoryItem> InitializeDataByType(string templateTypeStr, ref string templateFilePath)
        {
            try
            {
                //判断是否已经加载，避免重复读取
                if (listMaterialsType == null || listMaterialsType.Count <= 0)
                {
                    // Fetched only while the cached list is null or empty, so the first of the
                    // three calls pays for the fetch.
                    listMaterialsType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
                }
                if (listMaterialsType != null && listMaterialsType.Count > 0)
                {
                    List<TemplateCategory> templateCategoryList = new List<TemplateCategory>();
                    //根据传入的所属阶段找到对应模板
                    if (string.Equals(Consts.StageType, "00"))
                    {
                        // Category codes are compared with case-sensitive Equals; only an exact
                        // "PrequalificationFile" matches.
                        TemplateCategory templateCategory = listMaterialsType.Find(delegate(TemplateCategory c) { return c.code.Equals("PrequalificationFile"); });

                        if (templateCategory != null)
                        {
                            // Root folder of this category's templates. For example,
                            // TemplateManage_TemplatePath "D:\TM" and filepath "pre" give
                            // "D:\TM\pre".
                            templateFilePath = Path.Combine(Consts.TemplateManage_TemplatePath, templateCategory.filepath);
                            templateCategoryList.Add(templateCategory);
                        }
                    }
                    else if (string.Equals(Consts.StageType, "01"))
                    {
                        //标准范本
                        TemplateCategory categoryBiddingFile = listMaterialsType.Find(delegate(TemplateCategory c) { return c.code.Equals("BiddingFile"); });
                        // When no BiddingFile category exists, templateFilePath keeps its previous
                        // value and the controller receives an empty category list.
                        if (categoryBiddingFile != null)
                        {
                            templateFilePath = Path.Combine(Consts.TemplateManage_TemplatePath, categoryBiddingFile.filepath);
                            templateCategoryList.Add(categoryBiddingFile);
                        }
                    }
                    // Items for every selected category. The next step narrows them to the
                    // requested type.
                    List<TemplateCategoryItem> templateCategoryItemList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategoryList);

                    // Keeps items whose first code character, lowercased, contains the lowercased
                    // type letter. With a single-letter type, that means the two are equal.
                    List<TemplateCategoryItem> TempplateCategoryItemListByType = templateCategoryItemList.FindAll(c => c.professionalCode.ToLower().Substring(0, 1).Contains(templateTypeStr.ToLower()));

                    return TempplateCategoryItemListByType;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Every failure is logged with the same message text and turned into a null
                // result, which the completion handler treats as no items.
                LogHelper.WriteLog("创建模板文件，进行重名检测时异常:" + ex.Message, ex);
                return null;
            }
        }

        #region 模板库导航项鼠标点击事件

        /// <summary>
        /// 模板库导航项鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NavigationLibraryMouseClick(object sender, MouseEventArgs e)
        {
            // The sender is cast with as, so the code below assumes it is a NavigationUserControl.
            // If the first AnimateWindow call reports success, the highlight is applied between it
            // and a second animation call; otherwise the highlight is applied without animation.
            NavigationUserControl navigationUserControl = sender as NavigationUserControl;
            if (Win32.AnimateWindow((navigationUserControl).Handle, 100, 0x50004))
            {
                //设置选中项背景颜色
                SetNavigationBackColor(pnlExLibraryMenu, navigationUserControl, true, true);
                Win32.AnimateWindow((navigationUserControl).Handle, 300, 0x60004);
            }
            else
            {
                //设置选中项背景颜色
                SetNavigationBackColor(pnlExLibraryMenu, navigationUserControl, true, true);
            }
            // Repaints the clicked item so its new colors show at once.
            navigationUserControl.Refresh();

            //显示下一面板: 
            if (navigationUserControl.ChapterInfo.ChapterType == "B")
            {
                flowLayoutPnlGoods.BringToFront();
            }
            else if (navigationUserControl.ChapterInfo.ChapterType == "A")
            {
                flowLayoutPnlEngineering.BringToFront();
            }
            else if (navigationUserControl.ChapterInfo.ChapterType == "C")
            {
                flowLayoutPnlService.BringToFront();
            }
        }

        /// <summary>
        /// Header tab handler, also wired to the tab's panel and underline so a click anywhere on
        /// the tab works. It colors this tab active and resets the other two tabs.
        /// </summary>
        private void lblTemplateLibrary_Click(object sender, EventArgs e)
        {
            lblTemplateLibrary.ForeColor = GlobalColors.NaviActiveBackColor;
            pnlExBottomTemplateLibrary.BackColor = GlobalColors.NaviActiveBackColor;

            lblFileSystem.ForeColor = Color.Black;
            pnlExBottomFileSystem.BackColor = Color.Transparent;
            lblCache.ForeColor = Color.Black;
            pnlExBottomCacheFile.BackColor = Color.Transparent;
            //切换标签，开始流程
            pnlExLibraryTemplate.BringToFront();

            // Marks the flow as a library template start before the LibraryTemplateFile start type
            // is handed to the factory.
            Consts.IsImprotEzbFile = false;
            LibraryTemplateFile libraryTemplateFile = new LibraryTemplateFile();
            Factory.Manager.GetStartTypeInfomation(libraryTemplateFile);
        }

        #endregion 模板库导航项鼠标点击事件

        #region 模板库加载模板

        /// <summary>
        /// Maps each category item to a TemplateInfo. Name is the item name without extension, Type
        /// is the professionalCode, and TemplatePath is the root joined with the item's filePath.
        /// For example, "D:\TM\bid" and "eng\std1" give "D:\TM\bid\eng\std1". A rooted filePath
        /// replaces the root, as Path.Combine does.
        /// </summary>
        public List<TemplateInfo> GetTemplateList(List<TemplateCategoryItem> templateCategoryList, string templatesPath)
        {
            List<TemplateInfo> templateList = new List<TemplateInfo>();


            foreach (TemplateCategoryItem templateCategoryItem in templateCategoryList)
            {
                TemplateInfo templateInfo = new TemplateInfo();
                templateInfo.Name = Path.GetFileNameWithoutExtension(templateCategoryItem.name);
                templateInfo.Type = templateCategoryItem.professionalCode;
                templateInfo.TemplatePath = Path.Combine(templatesPath, templateCategoryItem.filePath);
                templateList.Add(templateInfo);
            }
            return templateList;
        }

        /// <summary>
        /// Rebuilds a library panel: clears existing items, then adds one control per template in
        /// list order. Each control's TabIndex is its position in the list.
        /// </summary>
        private void LoadTemplates(FlowLayoutPanel panel,
            List<TemplateCategoryItem> templateCategoryList, string templatesPath)
        {
            List<TemplateInfo> allTemplateInfoList = GetTemplateList(templateCategoryList, templatesPath);
            //清空已有模板
            panel.Controls.Clear();


            // A plain copy of the mapped list in the same order; the loop below creates one
            // control per copied entry.
            List<TemplateInfo> templateList = new List<TemplateInfo>();
            for (int i = 0; i < allTemplateInfoList.Count; i++)
            {

                templateList.Add(allTemplateInfoList[i]);
            }
            //加载模板
            for (int i = 0; i < templateList.Count; i++)
            {
                CreateLibraryTemplateControl(panel, templateList, i);
            }
            panel.AutoScroll = true;
        }

        #region 模板库新增控件显示同名模板

        /// <summary>
        /// Creates one library item. The gray background marks the template already in use.
        /// IsCurrentUsedTemplate also normalizes doubled backslashes in the TemplateInfo's path in
        /// place.
        /// </summary>
        private void CreateLibraryTemplateControl(FlowLayoutPanel panel, List<TemplateInfo> templateList, int i)
        {
            var turnFont = "未命名模板";

            TemplateInfo currentTemplateInfo = templateList[i];

            var folderIcon = Resources.templatenew;

            Bitmap backgroundImage = null;

            if (IsCurrentUsedTemplate(currentTemplateInfo))
            {
                backgroundImage = Resources.TemplateSelectedGray;
            }

            // turnFont ends up equal to the template Name in every case, including when the Name
            // is the default text, so the tooltip shows the Name.
            if (!turnFont.Equals(currentTemplateInfo.Name))
                turnFont = currentTemplateInfo.Name;


            // The handlers below cast the sender's Tag to TemplateInfo, so they rely on this item
            // carrying the TemplateInfo passed here as its Tag.
            CtrlTemplateItem ctrlIconLabel = new CtrlTemplateItem(backgroundImage, folderIcon, currentTemplateInfo);
            ctrlIconLabel.OpenTemp += ctrLibraryTempItem_OpenTemp;
            ctrlIconLabel.LosesFocus += ctrLibraryTempItem_LosesFocus;
            ctrlIconLabel.GetFocus += ctrLibraryTempItem_GetFocus;
            ctrlIconLabel.Selected += ctrLibraryTempItem_Selected;
            ctrlIconLabel.GetCurrentTempInfo += ctrLibraryTempItem_GetCurrentTempInfo;
            // TabIndex follows list order, so keyboard focus moves through items in the order they
            // were added.
            ctrlIconLabel.TabIndex = i;
            toolTip1.SetToolTip(ctrlIconLabel, turnFont);
            panel.Controls.Add(ctrlIconLabel);

        }

        #endregion

        void ctrLibraryTempItem_GetCurrentTempInfo(object sender, MouseEventArgs e)
        {
            Control ctrlIconLabel = sender as Control;
            // Tag is typed object, so this == compares references. Only the same TemplateInfo
            // instance matches, and a panel reload creates new instances that no longer match an
            // older selection.
            if (_currentTemplateInfo == ctrlIconLabel.Tag)
                ctrlIconLabel.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// 图标选中事件(选中背景颜色:灰色)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ctrLibraryTempItem_Selected(object sender, MouseEventArgs e)
        {
            // Stores the clicked template as the selection and clears the background of every
            // sibling in the sender's own parent panel. The sender alone is then shown gray.
            Control ctrlIconLabel = sender as Control;
            _currentTemplateInfo = (TemplateInfo)ctrlIconLabel.Tag;
            foreach (Control control in ctrlIconLabel.Parent.Controls)
            {
                control.BackgroundImage = null;
            }

            ctrlIconLabel.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// 获取Focus事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ctrLibraryTempItem_GetFocus(object sender, EventArgs e)
        {
            // Focus always shows the gray background; LosesFocus decides whether it stays.
            Control ctrlIconLabel = sender as Control;

            ctrlIconLabel.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// 失去focus事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ctrLibraryTempItem_LosesFocus(object sender, EventArgs e)
        {
            // On focus loss, a non-selected item is cleared unless a double-click is being
            // processed; the selected item is set gray again.
            Control ctrlIconLabel = sender as Control;

            if (((TemplateInfo)ctrlIconLabel.Tag) != _currentTemplateInfo)
            {
                if (!_isDoubleClick)
                    ctrlIconLabel.BackgroundImage = null;
            }
            else
                ctrlIconLabel.BackgroundImage = Resources.TemplateSelectedGray;
        }

        void ctrLibraryTempItem_OpenTemp(object sender, MouseEventArgs e)
        {
            Control ctrlIconLabel = sender as Control;
            TemplateInfo templateInfo = (TemplateInfo)ctrlIconLabel.Tag;
            // Only the left button opens; other buttons leave the selection and dialog untouched.
            if (e.Button == MouseButtons.Left)
            {
                // Held true during the copy so focus changes caused by it do not clear the opened
                // item's highlight.
                _isDoubleClick = true;

                _currentTemplateInfo = templateInfo;
                // Cleared before each attempt so only a failure from this copy can keep the dialog
                // open.
                _libraryCopyFailed = false;

                // May return early or only show a warning without setting the failure flag. In
                // those cases the dialog still closes with OK below.
                LibraryTemplateProcessBeforeLeave();

                _isDoubleClick = false;

                // Setting DialogResult closes a form shown with ShowDialog, unless the copy
                // above failed.
                if (!_libraryCopyFailed)
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        ///模板库离开当前页压的逻辑封装
        /// </summary>
        public void LibraryTemplateProcessBeforeLeave()
        {
            // Guard order: when a template is already current, a null selection returns at once,
            // and a selection whose path equals the current template's directory also returns. For
            // example, current "D:\TM\std1\a.ezb" and selection "D:\TM\std1" match. A null
            // selection, or a sort/netSort entry with no current file, gets a warning. Otherwise
            // an existing directory is copied into Consts.EditPath. A missing directory does
            // nothing.
            bool isSelected = false;

            if (FrmMainControl.Manager.CurrentTemplate != null)
            {
                string templatePath = Path.GetDirectoryName(FrmMainControl.Manager.CurrentTemplate.TemplatePath);

                if (_currentTemplateInfo != null)
                {

                    // Case-sensitive string comparison; a path that differs only in letter case or
                    // a trailing separator is treated as a different template.
                    if (_currentTemplateInfo.TemplatePath.Equals(templatePath))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }


            if ((_currentTemplateInfo == null || ((_currentTemplateInfo.Type == "sort" || _currentTemplateInfo.Type == "netSort") && string.IsNullOrEmpty(FrmMainControl.Manager.CurrentTemplateFile))))
            {
                string message = string.Format("无法进入下一步{0}您需要选中模板然后再进入下一步", Environment.NewLine);
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (Directory.Exists(_currentTemplateInfo.TemplatePath))
            {
                if (_currentTemplateInfo == null)
                {
                    MessageBox.Show("您需要选择模板才能继续操作。", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                string fileFullName = _currentTemplateInfo.TemplatePath;
                try
                {
                    // Copies the whole template directory into the editing folder; only a
                    // successful copy marks the template as chosen.
                    Factory.Manager.CreateFileAndPathHelper()
                        .CopyDirectory(fileFullName, Consts.EditPath);
                    isSelected = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                    isSelected = false;
                    // Read by ctrLibraryTempItem_OpenTemp to keep the form open after a failed
                    // copy.
                    _libraryCopyFailed = true;
                }
                if (isSelected)
                {
                    // Recorded only after the copy succeeded, so the manager never points at a
                    // template whose files were not copied.
                    FrmMainControl.Manager.CurrentTemplate = _currentTemplateInfo;
                    Consts.IsTemplateDocument = true;
                }
            }
        }
        #endregion 模板库加载模板

        #region 文件系统加载模板

        /// <summary>
        /// 获取最近打开的文件信息
        /// </summary>
        /// <returns></returns>

        public List<RecentFileInfo> GetRecentFileInfoList()
        {
            // Starts as an empty list, so a missing history file yields zero entries rather than
            // null.
            List<RecentFileInfo> recentFiles = new List<RecentFileInfo>();
            // History lives in the application's resource data folder under Consts.RecentFileName,
            // with XML root "RecentFiles".
            string dataPath = WELRITEC.BaseLibrary.Application.GetFullResDataPath("WELRITEC.BiddingFileMaker");
            string filePathAndName = Path.Combine(dataPath, Consts.RecentFileName);
            if (File.Exists(filePathAndName))
            {
                recentFiles = XmlSerializerHelper.DeserializerFromFile<List<RecentFileInfo>>(filePathAndName, "RecentFiles");
            }

            return recentFiles;
        }

        /// <summary>
        /// 设置新打开最近打开文件的文件信息
        /// </summary>
        /// <param name="fullFileName"></param>
        private void SetRecentFileInfo(string fullFileName)
        {
            // Builds a history entry from a full path; LastAccessTime is stored as text in
            // "yyyy-MM-dd HH:mm:ss" form.
            RecentFileInfo recentfile = new RecentFileInfo();
            string fileName = Path.GetFileName(fullFileName);
            recentfile.Name = fileName;
            recentfile.FullName = fullFileName;
            recentfile.LastAccessTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            SetRecentFileInfo(recentfile);
        }

        /// <summary>
        /// Loads the history, removes an existing entry with the same FullName, appends the new
        /// entry at the end and drops entries whose files no longer exist. The result is written
        /// back. The list therefore runs oldest to newest, and LoadTemplates relies on that order
        /// when it moves recent templates forward.
        /// </summary>
        private void SetRecentFileInfo(RecentFileInfo recentFileInfo)
        {
            List<RecentFileInfo> recentFiles = new List<RecentFileInfo>();


            string dataPath = WELRITEC.BaseLibrary.Application.GetFullResDataPath("WELRITEC.BiddingFileMaker");
            if (!Directory.Exists(dataPath))
            {
                // Created so the write at the end has a folder to go into on first use.
                Directory.CreateDirectory(dataPath);
            }

            string filePathAndName = Path.Combine(dataPath, Consts.RecentFileName);
            if (File.Exists(filePathAndName))
            {
                recentFiles = XmlSerializerHelper.DeserializerFromFile<List<RecentFileInfo>>(filePathAndName, "RecentFiles");
            }

            foreach (RecentFileInfo recentFile in recentFiles)
            {
                if (recentFile.FullName.Equals(recentFileInfo.FullName))
                {
                    // The break right after Remove is needed: continuing a foreach over a list it
                    // just changed would throw on the next step.
                    recentFiles.Remove(recentFile);
                    break;
                }
            }

            // Appending puts the newest entry last, which is what gives it priority in
            // LoadTemplates' reordering.
            recentFiles.Add(recentFileInfo);
            List<RecentFileInfo> recentFilesTemp = new List<RecentFileInfo>();
            foreach (RecentFileInfo recentFile in recentFiles)
            {
                try
                {
                    // Entries whose files were deleted or moved are pruned; a File.Exists failure
                    // for one entry is logged and that entry is dropped.
                    if (File.Exists(recentFile.FullName))
                    {
                        recentFilesTemp.Add(recentFile);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常：", ex);
                }
            }
  
            // Overwrites the whole history file with the pruned list.
            XmlSerializerHelper.SerializerToFile<List<RecentFileInfo>>(recentFilesTemp, "RecentFiles", filePathAndName);
        }

        /// <summary>
        /// 确定是否当前使用模板
        /// </summary>
        /// <param name="srcTemplateInfo"></param>
        /// <returns></returns>
        public bool IsCurrentUsedTemplate(TemplateInfo srcTemplateInfo)
        {
            // A template counts as in use when its path equals the folder of the current template
            // file. It also counts when its path ends with DocPropsInfo.Template and the current
            // file's name without extension equals that value. For example, Template "std1", path
            // "D:\T\std1" and current file "E:\x\std1.ezb" give true.
            bool isCurrentUsedTemplate = false;
            string path = string.Empty;

            // With no current template file, path stays empty and only the second rule can match.
            if (!string.IsNullOrEmpty(FrmMainControl.Manager.CurrentTemplateFile))
                path = Path.GetDirectoryName(FrmMainControl.Manager.CurrentTemplateFile);

            // @"\\" is two backslashes and "\\" is one, so doubled separators collapse. For
            // example, "D:\T\\std1" becomes "D:\T\std1". The change is written back into the
            // caller's TemplateInfo.
            srcTemplateInfo.TemplatePath = srcTemplateInfo.TemplatePath.Replace(@"\\", "\\");
            if (srcTemplateInfo.TemplatePath != null && srcTemplateInfo.TemplatePath.Equals(path))
            {
                isCurrentUsedTemplate = true;
            }
            else if (FrmMainControl.Manager.DocPropsInfo != null && !string.IsNullOrEmpty(FrmMainControl.Manager.DocPropsInfo.Template) && (srcTemplateInfo.TemplatePath.EndsWith(FrmMainControl.Manager.DocPropsInfo.Template)))
            {
                // GetFileNameWithoutExtension of a null or empty current file gives an empty name,
                // which a non-empty Template never equals.
                string fileName = Path.GetFileNameWithoutExtension(FrmMainControl.Manager.CurrentTemplateFile);

                if (fileName == FrmMainControl.Manager.DocPropsInfo.Template)
                    isCurrentUsedTemplate = true;
            }
            return isCurrentUsedTemplate;
        }

        /// <summary>
        /// 导航菜单鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NavigationFileSystemMouseClick(object sender, MouseEventArgs e)
        {
            // Same highlight flow as the library menu. "01" shows the folder browser, "02" the
            // import panel and "03" the blank templates; all three are docked Fill inside
            // pnlExFileSystem, so z-order picks the visible one.
            NavigationUserControl navigationUserControl = sender as NavigationUserControl;
            if (Win32.AnimateWindow((navigationUserControl).Handle, 100, 0x50004))
            {
                //设置选中项背景颜色
                SetNavigationBackColor(pnlExFileSystemMenu, navigationUserControl, true, true);
                Win32.AnimateWindow((navigationUserControl).Handle, 300, 0x60004);
            }
            else
            {
                //设置选中项背景颜色
                SetNavigationBackColor(pnlExFileSystemMenu, navigationUserControl, true, true);
            }
            navigationUserControl.Refresh();

            //显示下一面板:
            if (navigationUserControl.ChapterInfo.ChapterType == "01")
            {
                pnlExBlank.BringToFront();
            }
            else if (navigationUserControl.ChapterInfo.ChapterType == "02")
            {
                pnlExImport.BringToFront();
            }
            else if (navigationUserControl.ChapterInfo.ChapterType == "03")
            {
                pnlEmptyTemplateContainer.BringToFront();
            }
        }

        /// <summary>
        /// File-system tab handler, also wired to its panel and underline. It makes this tab active
        /// and the other two inactive.
        /// </summary>
        private void lblFileSystem_Click(object sender, EventArgs e)
        {

            lblFileSystem.ForeColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            pnlExBottomFileSystem.BackColor = GlobalColors.NaviActiveBackColor;

            lblTemplateLibrary.ForeColor = System.Drawing.Color.Black;
            pnlExBottomTemplateLibrary.BackColor = System.Drawing.Color.Transparent;
            lblCache.ForeColor = Color.Black;
            pnlExBottomCacheFile.BackColor = Color.Transparent;

            //切换标签，开始流程
            pnlExFileSystem.BringToFront();

            // Marks an ezb import flow before the ImportTemplateFile start type goes to the
            // factory.
            Consts.IsImprotEzbFile = true;
            ImportTemplateFile importTemplateFile = new ImportTemplateFile();
            Factory.Manager.GetStartTypeInfomation(importTemplateFile);
        }

        /// <summary>
        /// 加载模板列表
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="templatesPath"></param>
        /// <param name="isCreateType"></param>
        private void LoadTemplates(FlowLayoutPanel panel, string templatesPath, bool isCreateType)
        {
            // Lists the folder, clears the panel, adds a breadcrumb when _isAddNavigation is set,
            // moves recently used templates to the front and adopts a template matching
            // DocPropsInfo as current when none is set. It then adds folders first and files
            // after.
            List<TemplateInfo> allTemplateInfoList = GetTemplateList(templatesPath);
            //清空已有模板
            panel.Controls.Clear();

            if (_isAddNavigation)
            {
                CreateNavi(templatesPath, isCreateType);

                // Cleared so reloading the same folder does not append the same crumb again.
                _isAddNavigation = false;
            }

            List<RecentFileInfo> recentFileInfoList = GetRecentFileInfoList();

            // History runs oldest to newest, so each later entry moves its template in front of
            // earlier ones. For example, history [D:\T\a\x.ezb, D:\T\b\y.ezb] and templates [a, b,
            // c] give [b, a, c].
            for (int i = 0; i < recentFileInfoList.Count; i++)
            {
                RecentFileInfo recentFileInfo = recentFileInfoList[i];


                //检测当前文件是否与模版相同
                foreach (TemplateInfo templateInfo in allTemplateInfoList)
                {
                    //最近文件的路径在文件列表下
                    if (recentFileInfo.FullName.IndexOf(templateInfo.TemplatePath) == 0)
                    {
                        // The prefix test above is on characters, not path segments, so "D:\T\a"
                        // also matches a file under "D:\T\ab". A path with no backslash is
                        // skipped.
                        if (recentFileInfo.FullName.LastIndexOf('\\') == -1)
                        {
                            continue;
                        }
                        else
                        {
                            // A recent file deeper inside the template's folder moves it only if
                            // the file still exists; a file directly inside it moves it
                            // unconditionally.
                            if (!(recentFileInfo.FullName.Substring(0, recentFileInfo.FullName.LastIndexOf('\\')).Equals(templateInfo.TemplatePath)))
                            {
                                if (File.Exists(recentFileInfo.FullName))
                                {
                                    //将最近使用的文件前移
                                    allTemplateInfoList.Remove(templateInfo);

                                    allTemplateInfoList.Insert(0, templateInfo);
                                }
                            }
                            else//循环到当前目录下
                            {
                                //将最近使用的文件前移
                                allTemplateInfoList.Remove(templateInfo);
                                //将最近使用的文件前移
                                allTemplateInfoList.Insert(0, templateInfo);
                            }
                            // Leaving the foreach right after the Remove and Insert avoids
                            // iterating a list that was just changed, and stops at the first
                            // matching template.
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < allTemplateInfoList.Count; i++)
            {
                // Adopts the first entry whose contained .zip or .ezb file name matches
                // DocPropsInfo.Template, and only while no current template is set.
                if (FrmMainControl.Manager.DocPropsInfo != null && !string.IsNullOrEmpty(FrmMainControl.Manager.DocPropsInfo.Template))
                {
                    // For a file entry, GetTemplateFilePath returns the path plus a separator, so
                    // the name here is empty and never matches a non-empty Template.
                    string templateFilePath = Path.GetFileNameWithoutExtension(GetTemplateFilePath(allTemplateInfoList[i].TemplatePath));
                    string fullPath = GetTemplateFilePath(allTemplateInfoList[i].TemplatePath);
                    if (templateFilePath == FrmMainControl.Manager.DocPropsInfo.Template)
                    {
                        if (FrmMainControl.Manager.CurrentTemplate == null)
                        {
                            FrmMainControl.Manager.CurrentTemplate = allTemplateInfoList[i];
                            // CurrentTemplateFile becomes the .zip or .ezb found inside the
                            // adopted folder.
                            FrmMainControl.Manager.CurrentTemplateFile = GetTemplateFilePath(FrmMainControl.Manager.CurrentTemplate.TemplatePath);
                        }
                    }
                }
            }
            //加载模板
            List<TemplateInfo> dirList = new List<TemplateInfo>();

            List<TemplateInfo> fileList = new List<TemplateInfo>();

            for (int i = 0; i < allTemplateInfoList.Count; i++)
            {
                // Anything whose Type is not "dir" is added after all folders, keeping the
                // reordered sequence within each group.
                if (allTemplateInfoList[i].Type == "dir")
                    dirList.Add(allTemplateInfoList[i]);
                else
                    fileList.Add(allTemplateInfoList[i]);
            }

            for (int i = 0; i < dirList.Count; i++)
            {
                CreateTemplateControl(panel, dirList, i);
            }

            for (int i = 0; i < fileList.Count; i++)
            {
                CreateTemplateControl(panel, fileList, i);
            }
            // The panel's scroll setting is switched on after the controls are in place.
            panel.AutoScroll = true;
        }

        /// <summary>
        /// 根据当前路径创建一个导航
        /// </summary>
        /// <param name="templatesPath">ezs或ezb目录</param>
        /// <param name="isCreateType"></param>
        private void CreateNavi(string templatesPath, bool isCreateType)
        {
            // Breadcrumb labels are named so that each folder node's Name equals the control count
            // once it is added. The first call adds a home icon "rootItem" and node "2" (count 2).
            // Each later call adds a separator and a node, both named count+2. For example, from
            // count 2 both are named "4", giving count 4. navigateClick and LoadNavigation use
            // these Names as trim positions.
            if (isCreateType)//如果是创建文档页面，直接返回
                return;
            if (flPnlPathNavi.Controls.Count >= 1)//如果不是根目录，创建一个图标
            {
                Label lblBancketRightThin = new Label();
                lblBancketRightThin.Text = "";
                lblBancketRightThin.AutoSize = false;
                lblBancketRightThin.Image = Resources.BracketRightThin;
                lblBancketRightThin.Tag = templatesPath;
                // Named count+2, the same number the following node receives, so trimming from
                // that index removes this separator together with its node.
                lblBancketRightThin.Name = (flPnlPathNavi.Controls.Count + 2).ToString();
                lblBancketRightThin.Size = new Size(24, flPnlPathNavi.Height);
                lblBancketRightThin.BackgroundImageLayout = ImageLayout.Center;
                lblBancketRightThin.TabIndex = flPnlPathNavi.Controls.Count;
                flPnlPathNavi.Controls.Add(lblBancketRightThin);
                lblBancketRightThin.Show();
            }
            Label lblNavigateNode = new Label();
            lblNavigateNode.Padding = new Padding(0, 10, 0, 0);
            lblNavigateNode.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            lblNavigateNode.TextAlign = ContentAlignment.MiddleCenter;
            lblNavigateNode.ForeColor = Color.Black;
            lblNavigateNode.AutoSize = true;
            lblNavigateNode.Text = (Path.GetFileNameWithoutExtension(templatesPath));
            lblNavigateNode.BackgroundImageLayout = ImageLayout.Center;
            lblNavigateNode.Tag = (templatesPath);
            // The first node, added at count 0, is named "2" because the home label goes in before
            // it. Later nodes are named count+1 because the separator already raised the count by
            // one.
            lblNavigateNode.Name = flPnlPathNavi.Controls.Count < 2 ? (flPnlPathNavi.Controls.Count + 2).ToString() : (flPnlPathNavi.Controls.Count + 1).ToString();
            lblNavigateNode.Size = new Size(80, 30);
            lblNavigateNode.TabIndex = flPnlPathNavi.Controls.Count;

            // The root crumb is labelled as the user's templates and preceded by the home icon,
            // which has no Tag and no click handler.
            if (lblNavigateNode.Name == "2")
            {
                lblNavigateNode.Text = "我的模板";
                Label lblHome = new Label();
                lblHome.Text = "";
                lblHome.Name = "rootItem";
                lblHome.AutoSize = false;
                lblHome.Size = new Size(24, flPnlPathNavi.Height);
                lblHome.BackgroundImage = Resources.Home;
                lblHome.BackgroundImageLayout = ImageLayout.Center;
                flPnlPathNavi.Controls.Add(lblHome);
            }
            lblNavigateNode.Click += navigateClick;
            lblNavigateNode.Cursor = Cursors.Hand;
            lblNavigateNode.Show();
            flPnlPathNavi.Controls.Add(lblNavigateNode);
            // Recolors after the add so the new last node is the one shown in black.
            SetNaviForeColor();
            flPnlPathNavi.Refresh();
        }

        /// <summary>
        /// 设置选中的导航条的颜色
        /// </summary>
        private void SetNaviForeColor()
        {
            // With more than two controls, every label whose Name differs from the count is shown
            // RoyalBlue, marking crumbs that can be clicked. The last node and its separator share
            // that Name and stay black. For example, at count 4 the home icon and node "2" are
            // blue, and separator "4" and node "4" are black.
            if (flPnlPathNavi.Controls.Count > 2)
            {
                foreach (Control control in flPnlPathNavi.Controls)
                {
                    if (control.Name != flPnlPathNavi.Controls.Count.ToString())   //如果不是最后一项
                        control.ForeColor = Color.RoyalBlue;
                    else                                                           //如果是最后一项
                        control.ForeColor = Color.Black;
                }
            }
            else
            {
                // Only the root crumb exists, so nothing is clickable-looking and all labels are
                // black.
                foreach (Control control in flPnlPathNavi.Controls)
                {
                    control.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// 导航条点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navigateClick(object sender, EventArgs e)
        {
            // Clicking the last crumb, whose Name equals the count, does nothing. Clicking an
            // earlier node trims every control from its Name index onward and reloads that node's
            // folder without adding a crumb. For example, at count 6 clicking node "4" removes
            // indices 4 and 5, leaving count 4.
            Label lblNode = sender as Label;
            if (lblNode.Name == "2")
            {
                // The root crumb makes the folder list visible before it is reloaded.
                flowLayoutPnlBlank.Visible = true;
            }
            if (flPnlPathNavi.Controls.Count.ToString() == lblNode.Name)
            {
            }
            else
            {
                // Names are always numeric for folder nodes, so Parse succeeds for any label wired
                // to this handler.
                int idx = int.Parse(lblNode.Name);
                if (idx < flPnlPathNavi.Controls.Count)
                {
                    for (int i = idx; i < flPnlPathNavi.Controls.Count; i++)
                    {
                        // The count-2 check keeps the home icon and root node from being removed.
                        if (flPnlPathNavi.Controls.Count != 2)
                        {
                            flPnlPathNavi.Controls.RemoveAt(idx);
                            // RemoveAt shifts the later controls down to idx, so the counter is
                            // stepped back and idx is removed again until the count reaches idx.
                            i--;
                        }
                    }
                    // Cleared so the reload below shows the folder without appending a new crumb
                    // for it.
                    _isAddNavigation = false;
                }
                //设置当前导航路径
                SetNaviForeColor();
                // The node's Tag holds the folder path it was created for.
                _currentTemplateDirectory = lblNode.Tag.ToString();
                LoadTemplates(flowLayoutPnlBlank, _currentTemplateDirectory, false);
            }
        }

        #region 文件系统模板加载

        /// <summary>
        /// Lists one folder level. Visible subfolders become "dir" entries and visible files ending
        /// with Consts.BiddingFileNameExt become "file" entries; everything else is tagged "other"
        /// and left out. A folder that does not exist makes GetFileSystemEntries throw
        /// DirectoryNotFoundException out to the caller.
        /// </summary>
        public List<TemplateInfo> GetTemplateList(string templatesPath)
        {
            string type = "";

            List<TemplateInfo> templateList = new List<TemplateInfo>();

            string[] dirArray = Directory.GetFileSystemEntries(templatesPath);

            foreach (string fileOrDirectory in dirArray)
            {
                if (Directory.Exists(fileOrDirectory))
                //如果当前文件是文件夹
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(fileOrDirectory);
                    if ((dirInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        continue;
                    }
                    type = "dir";
                }
                else if (File.Exists(fileOrDirectory))
                //如果当前文件是文件
                {
                    // EndsWith here is case-sensitive. Consts.BiddingFileNameExt is reassigned by
                    // ApplyTemplate to the extension of the last file applied, so later listings
                    // filter by that extension.
                    if (fileOrDirectory.EndsWith(Consts.BiddingFileNameExt))
                    {
                        //过滤隐藏文件
                        FileInfo fileInfo = new FileInfo(fileOrDirectory);
                        if ((fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                        {
                            continue;
                        }
                        //不是隐藏文件
                        type = "file";
                    }
                    else
                    {
                        type = "other";
                    }
                }
                else
                {
                    type = "other";
                }

                TemplateInfo templateInfo = new TemplateInfo();
                templateInfo.Name = Path.GetFileNameWithoutExtension(fileOrDirectory);
                templateInfo.Type = type;
                templateInfo.TemplatePath = fileOrDirectory;
                // Entries typed "other" are dropped; folder and bidding-file entries are returned
                // in the order the file system listed them.
                if (type != "other")
                    templateList.Add(templateInfo);
            }
            return templateList;
        }
        /// <summary>
        /// 选择目录,如果目录中有zip或ezb文件，返回该文件，如果没有返回空字符；
        /// 目录不存在时返回传入的路径
        /// </summary>
        /// <param name="templatePath"></param>
        /// <returns></returns>
        private string GetTemplateFilePath(string templatePath)
        {
            // For an existing folder, returns the last .zip or .ezb file in GetFiles order, or an
            // empty string when there is none. For any other path it returns the path plus a
            // separator. For example, "D:\T\a.ezb" gives "D:\T\a.ezb\", whose file name part is
            // empty.
            string fileFullName = string.Empty;
            string filePath = templatePath + Path.DirectorySeparatorChar;

            if (Directory.Exists(filePath))
            {
                string[] allFiles = Directory.GetFiles(filePath);

                foreach (string file in allFiles)
                {
                    string ext = Path.GetExtension(file).ToLower();
                    // Extensions are lowercased first, so ".EZB" and ".Zip" also qualify. A later
                    // match overwrites an earlier one.
                    if (ext == ".zip" || ext == ".ezb")
                    {
                        fileFullName = file;
                    }
                }
            }
            else
                fileFullName = filePath;

            return fileFullName;
        }

        /// <summary>
        /// Creates one file-system item. Folders and netSort entries get the folder icon and never
        /// the gray background; other entries get the template icon, gray when
        /// IsCurrentUsedTemplate matches.
        /// </summary>
        private void CreateTemplateControl(FlowLayoutPanel panel, List<TemplateInfo> templateList, int i)
        {
            var turnFont = "未命名模板";

            TemplateInfo currentTemplateInfo = templateList[i];
            Bitmap folderIcon;
            Bitmap backgroundImage;
            if (currentTemplateInfo.Type == "dir" || currentTemplateInfo.Type == "netSort")
            {
                folderIcon = Resources.folderPic2;
                backgroundImage = null;
            }
            else
            {
                if (IsCurrentUsedTemplate(currentTemplateInfo))
                {
                    folderIcon = Resources.templatenew;
                    backgroundImage = Resources.TemplateSelectedGray;
                }
                else
                {
                    folderIcon = Resources.templatenew;
                    backgroundImage = null;
                }
            }

            // As in the library version, the tooltip ends up as the entry's Name in every case.
            if (!turnFont.Equals(currentTemplateInfo.Name))
                turnFont = currentTemplateInfo.Name;


            // The file-system handlers below also read the TemplateInfo back from this item's Tag.
            CtrlTemplateItem ctrlIconLabel = new CtrlTemplateItem(backgroundImage, folderIcon, currentTemplateInfo);
            ctrlIconLabel.OpenTemp += ctrTempItem_OpenTemp;
            ctrlIconLabel.LosesFocus += ctrTempItem_LosesFocus;
            ctrlIconLabel.GetFocus += ctrTempItem_GetFocus;
            ctrlIconLabel.Selected += ctrTempItem_Selected;
            ctrlIconLabel.GetCurrentTempInfo += ctrTempItem_GetCurrentTempInfo;
            ctrlIconLabel.TabIndex = i;
            toolTip1.SetToolTip(ctrlIconLabel, turnFont);

            panel.Controls.Add(ctrlIconLabel);

        }

        /// <summary>
        /// 打开文档
        /// </summary>
        /// <param name="templateInfo">TemplateInfo</param>
        /// <param name="isCreate">是否创建文档</param>
        private bool OpenTemplate(TemplateInfo templateInfo, bool isCreate)
        {
            // Returns true only when a bidding file was copied and unzipped. A null template shows
            // a message and returns false. A folder is loaded into flowLayoutPnlBlank when
            // isCreate is true and otherwise ignored, and in both cases the result is false.
            bool isSelected = false;

            if (templateInfo == null)
            {
                MessageBox.Show("您需要选择模板才能继续操作。", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return isSelected;
            }
            if (templateInfo.Type == "dir")
            //如果是一个目录，则加载目录
            {
                if (isCreate)
                {
                    // If _isAddNavigation was set by the double-click handler, this load appends a
                    // crumb for the opened folder.
                    LoadTemplates(flowLayoutPnlBlank, templateInfo.TemplatePath, false);
                }
            }
            else//如果是一个模板，就打开
            {
                string filePath = templateInfo.TemplatePath;
                // Paths containing "~" are never opened, whatever their extension.
                if (!filePath.Contains("~"))
                {
                    string ext = Path.GetExtension(filePath).ToLower();
                    // The extension is lowercased, but Consts.BiddingFileNameExt is compared as
                    // stored, so the match is exact against its current value.
                    if (ext == Consts.BiddingFileNameExt)
                    {
                        isSelected = ApplyTemplate(filePath);

                        if (isSelected)
                        {
                            // Overwrites the bare file name ApplyTemplate stored with the full
                            // source path.
                            FrmMainControl.Manager.CurrentTemplateFile = filePath;
                            FrmMainControl.Manager.CurrentTemplate = templateInfo;
                            Consts.IsTemplateDocument = true;
                        }
                    }
                }
            }
            return isSelected;
        }

        void ctrTempItem_GetCurrentTempInfo(object sender, MouseEventArgs e)
        {
            Control ctrlIconLabel = sender as Control;
            // Tag is typed object, so this is a reference comparison with the stored selection
            // instance.
            if (_currentTemplateInfo == ctrlIconLabel.Tag)
                ctrlIconLabel.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// 图标选中事件(选中背景颜色:灰色)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ctrTempItem_Selected(object sender, MouseEventArgs e)
        {
            // Records the selection and then clears the background of every item in
            // flowLayoutPnlBlank. Only items in that panel are reset, whichever panel the sender
            // sits in.
            Control ctrlIconLabel = sender as Control;
            _currentTemplateInfo = (TemplateInfo)ctrlIconLabel.Tag;
            foreach (Control control in flowLayoutPnlBlank.Controls)
            {
                control.BackgroundImage = null;
            }

            ctrlIconLabel.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// 获取Focus事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ctrTempItem_GetFocus(object sender, EventArgs e)
        {
            // Focus always shows gray; the LosesFocus handler decides afterwards whether it stays.
            Control ctrlIconLabel = sender as Control;

            ctrlIconLabel.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// 失去focus事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ctrTempItem_LosesFocus(object sender, EventArgs e)
        {
            // On focus loss, a non-selected item is cleared unless a double-click is being
            // processed; the selected item is set gray again.
            Control ctrlIconLabel = sender as Control;

            if (((TemplateInfo)ctrlIconLabel.Tag) != _currentTemplateInfo)
            {
                if (!_isDoubleClick)
                    ctrlIconLabel.BackgroundImage = null;
            }
            else
                ctrlIconLabel.BackgroundImage = Resources.TemplateSelectedGray;
        }

        void ctrTempItem_OpenTemp(object sender, MouseEventArgs e)
        {
            Control ctrlIconLabel = sender as Control;
            TemplateInfo templateInfo = (TemplateInfo)ctrlIconLabel.Tag;
            // Only the left button opens. A folder navigates into it and clears the selection,
            // while a file is applied and the dialog closes.
            if (e.Button == MouseButtons.Left)
            {
                _isDoubleClick = true;

                if (templateInfo.Type == "dir")
                {
                    // Makes the folder load inside OpenTemplate append a crumb for the folder
                    // being entered.
                    _isAddNavigation = true;

                    // Cleared because a folder is never a valid template to leave the page with.
                    _currentTemplateInfo = null;
                }
                OpenTemplate(templateInfo, true);

                if (templateInfo.Type != "dir")
                {
                    _currentTemplateInfo = templateInfo;

                    // Right after a successful file open, CurrentTemplate is this same entry. Its
                    // path differs from its own directory, so the guard passes, and
                    // Directory.Exists fails for a file path; in that trace BeforeLeave does
                    // nothing further.
                    BeforeLeave();

                    // Set to OK whatever OpenTemplate returned, so the dialog closes even if the
                    // copy or unzip failed.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                _isDoubleClick = false;

            }
        }

        /// <summary>
        ///文件系统离开当前页压的逻辑封装
        /// </summary>
        public void BeforeLeave()
        {
            // Same guards as LibraryTemplateProcessBeforeLeave. When the selection is an existing
            // directory it is passed to OpenTemplate with isCreate false, and for a "dir" entry
            // that call does nothing and returns false.
            bool isSelected = false;

            if (FrmMainControl.Manager.CurrentTemplate != null)
            {
                string templatePath = Path.GetDirectoryName(FrmMainControl.Manager.CurrentTemplate.TemplatePath);

                if (_currentTemplateInfo != null)
                {

                    if (_currentTemplateInfo.TemplatePath.Equals(templatePath))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }


            if ((_currentTemplateInfo == null || ((_currentTemplateInfo.Type == "sort" || _currentTemplateInfo.Type == "netSort") && string.IsNullOrEmpty(FrmMainControl.Manager.CurrentTemplateFile))))
            {
                string message = string.Format("无法进入下一步{0}您需要选中模板然后再进入下一步", Environment.NewLine);
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (Directory.Exists(_currentTemplateInfo.TemplatePath))
            {
                isSelected = OpenTemplate(_currentTemplateInfo, false);
            }
        }
        /// <summary>
        /// 复制模板文件到编辑目录并解压
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <returns></returns>
        private bool ApplyTemplate(string fileFullName)
        {
            // Copies the file into Consts.EditPath, replacing a same-named copy, unzips it there
            // and records the source path in the recent-file history. For example,
            // "D:\in\plan.ezb" becomes "EditPath\plan.ezb", which is unzipped into "EditPath\".
            // Returns false when the source file does not exist or any step throws; the exception
            // is logged.
            try
            {
                bool isDocument = false;
                if (File.Exists(fileFullName))
                {
                    string fileName = Path.GetFileName(fileFullName);
                    string otherFile = Path.Combine(Consts.EditPath, fileName);
                    if (File.Exists(otherFile))
                    {
                        // Deleted first because File.Copy without the overwrite flag throws when
                        // the target exists.
                        File.Delete(otherFile);
                    }
                    File.Copy(fileFullName, otherFile);

                    UnZipFile uzFile = new UnZipFile();
                    string unziPpath = Consts.EditPath + "\\";
                    uzFile.UnZip(otherFile, unziPpath);

                    bool isHere = File.Exists(otherFile);

                    // The history records the original location, not the copy, so LoadTemplates
                    // can match it against the template folders.
                    SetRecentFileInfo(fileFullName);

                    string ext = Path.GetExtension(fileFullName);

                    // Only the bare file name is stored here; the callers replace it with the full
                    // path after a true result.
                    FrmMainControl.Manager.CurrentTemplateFile = fileName;
                    // Later folder listings and extension checks compare against this value.
                    Consts.BiddingFileNameExt = ext;
                    isDocument = true;
                }
                return isDocument;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }
        #endregion 文件系统模板加载

        #endregion 文件系统加载模板

        #region 初始化菜单PanelEx
        /// <summary>
        /// 设置头部Header显示背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void pnlExHeader_MouseEnter(object sender, EventArgs e)
        {
            // The tab's label and underline use the same enter and leave handlers. Moving the
            // pointer from the panel onto them raises Leave and then Enter, so the hover color is
            // restored straight away.
            this.pnlExLibraryHeader.BackColor = Color.FromArgb(210, 215, 223);
        }

        /// <summary>
        /// 鼠标移开Header恢复背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlExHeader_MouseLeave(object sender, EventArgs e)
        {
            // Returns the tab to the transparent background it has in the designer.
            this.pnlExLibraryHeader.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 设置头部Header显示背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void pnlExFileHeader_MouseEnter(object sender, EventArgs e)
        {
            // Hover color for the file-system tab, shared by its label and underline in the same
            // way.
            this.pnlExFileSystemHeader.BackColor = Color.FromArgb(210, 215, 223);
        }

        /// <summary>
        /// 鼠标移开Header恢复背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlExFileHeader_MouseLeave(object sender, EventArgs e)
        {
            this.pnlExFileSystemHeader.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 设置导航控件背景
        /// </summary>
        /// <param name="pnlNavigationMenu"></param>
        /// <param name="navigationUserControl"></param>
        /// <param name="isSelected"></param>
        /// <param name="isValid"></param>
        public void SetNavigationBackColor(PanelEx pnlNavigationMenu, NavigationUserControl navigationUserControl, bool isSelected, bool isValid = false)
        {
            // Does nothing unless isValid is true. Every item is first reset to the unselected
            // colors and its normal icon "Title.png" from Consts.PlatformResPath. The item whose
            // Id matches then gets the active colors and the "Title白.png" icon when isSelected is
            // true.
            try
            {
                if (!isValid)
                {
                    return;
                }
                foreach (Control control in pnlNavigationMenu.Controls)
                {
                    // A direct cast, so every child of the menu panel must be a
                    // NavigationUserControl. Any other control throws, the exception is logged,
                    // and the remaining items are left unchanged.
                    NavigationUserControl navigationItem = (NavigationUserControl)control;
                    //初始化为未选中
                    navigationItem.isSelected = false;
                    navigationItem.LabelForeColor = Color.Black;
                    navigationItem.LabelBackColor = Color.FromArgb(234, 240, 248);
                    navigationItem.PanelBackColor = Color.FromArgb(234, 240, 248);
                    navigationItem.PanelLeftColor = Color.FromArgb(234, 240, 248);
                    navigationItem.picChapter.BackColor = Color.FromArgb(234, 240, 248);
                    // An icon is applied only when its file exists; otherwise the item keeps the
                    // image it already had.
                    string iconFileName = Path.Combine(Consts.PlatformResPath, navigationItem.Title + ".png");
                    if (File.Exists(iconFileName))
                    {
                        navigationItem.Image = GetNavigationIcon(iconFileName);
                    }
                    // Items are matched by the Guid id given in InitializeMenuComponent, not by
                    // reference.
                    if (navigationItem.Id == navigationUserControl.Id)
                    {
                        //判断是否选中
                        if (isSelected)
                        {
                            //选中状态背景
                            navigationItem.isSelected = isSelected;
                            navigationItem.LabelForeColor = Color.White;
                            navigationItem.LabelBackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
                            navigationItem.PanelBackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
                            navigationItem.PanelLeftColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
                            navigationItem.picChapter.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
                            iconFileName = Path.Combine(Consts.PlatformResPath, navigationItem.Title + "白.png");
                            if (File.Exists(iconFileName))
                            {
                                navigationItem.Image = GetNavigationIcon(iconFileName);
                            }
                        }
                        else
                        {
                            //解除选中状态背景
                            navigationItem.isSelected = false;
                            navigationItem.LabelForeColor = Color.Black;
                            navigationItem.LabelBackColor = Color.FromArgb(234, 240, 248);
                            navigationItem.PanelBackColor = Color.FromArgb(234, 240, 248);
                            navigationItem.PanelLeftColor = Color.FromArgb(234, 240, 248);
                            navigationItem.picChapter.BackColor = Color.FromArgb(234, 240, 248);
                            iconFileName = Path.Combine(Consts.PlatformResPath, navigationItem.Title + ".png");
                            if (File.Exists(iconFileName))
                            {
                                navigationItem.Image = GetNavigationIcon(iconFileName);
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

        /// <summary>
        /// Icons loaded from disk, keyed by full file path, so each file is read once for the life
        /// of the form.
        /// </summary>
        private readonly Dictionary<string, Bitmap> _navigationIcons = new Dictionary<string, Bitmap>();

        private Bitmap GetNavigationIcon(string iconFileName)
        {
            Bitmap icon;
            if (!_navigationIcons.TryGetValue(iconFileName, out icon))
            {
                // Copying into a new Bitmap and disposing the one built from the file releases the
                // file, which GDI+ keeps open for as long as a file-based Bitmap lives.
                using (Bitmap fileBitmap = new Bitmap(iconFileName))
                {
                    icon = new Bitmap(fileBitmap);
                }
                _navigationIcons[iconFileName] = icon;
            }
            return icon;
        }

        /// <summary>
        /// Adds one menu item at y = item height × idx, so idx 0, 1 and 2 stack directly under each
        /// other. Returns the item, or null after logging if construction fails.
        /// </summary>
        private NavigationUserControl SetNavigationControl(PanelEx pnlNavigationMenu, WELRITEC.TenderStructure.Model.ChapterItem chapterItem,
            int idx, MouseEventHandler navigationMenuClickHandler)
        {
            try
            {
                NavigationUserControl navigationUserControl = new NavigationUserControl(chapterItem);
                navigationUserControl.Location = new Point(0, navigationUserControl.Height * idx);
                // Removing before adding keeps the handler attached once.
                navigationUserControl.MouseClick -= navigationMenuClickHandler;
                navigationUserControl.MouseClick += navigationMenuClickHandler;
                pnlNavigationMenu.Controls.Add(navigationUserControl);

                return navigationUserControl;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 文件系统返回上一级导航条
        /// </summary>
        /// <param name="naviName"></param>
        public void LoadNavigation(string naviName)
        {
            // Trims the breadcrumb back to the node whose Name is given, using the same
            // Name-as-index scheme as navigateClick. A Name equal to the current count means that
            // node is already last, so nothing changes.
            if (flPnlPathNavi.Controls.Count.ToString() == naviName)
            {
                return;
            }
            //将目录定位到引用目录
            int idx = int.Parse(naviName);
            if (idx < flPnlPathNavi.Controls.Count)
            {
                for (int i = idx; i < flPnlPathNavi.Controls.Count; i++)
                {
                    // RemoveAt shifts later controls down to idx, so the loop steps back and
                    // removes at idx until the count reaches idx. Unlike navigateClick, nothing
                    // here protects the root crumb.
                    flPnlPathNavi.Controls.RemoveAt(idx);
                    i--;
                }
                // Cleared so the next folder load does not add a crumb for the folder the trim
                // returned to.
                _isAddNavigation = false;
            }
        }
        #endregion

        #region 文件系统菜单修改

        private void btnOpenFile_EnabledChanged(object sender, EventArgs e)
        {
            // The designer starts this button disabled with a gray back color; enabling it, which
            // btnBrowse does after a file is picked, turns it green.
            Button btnOpenFile = (Button)sender;
            if (btnOpenFile.Enabled)
            {
                btnOpenFile.BackColor = Color.FromArgb(0, 192, 0);
                btnOpenFile.ForeColor = Color.White;
            }
            else
            {
                btnOpenFile.BackColor = Color.FromArgb(204, 204, 204);
                btnOpenFile.ForeColor = Color.White;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Starts on the desktop and lists only .ezb files.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            ofd.Filter = "EZB文件(*.ezb)|*.ezb";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fileName = ofd.FileName;
                txtFileName.Text = fileName;
                // Copies the chosen file into the folder currently shown in the breadcrumb, then
                // enables the open button for the text box path.
                ImportTemplate(fileName);
                btnOpenFile.Enabled = true;
            }
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The text box still holds the chosen source path, not the imported copy.
            string fileFullName = txtFileName.Text;
            bool isDocument = false;
            string ext = Path.GetExtension(txtFileName.Text).ToLower();
            // Only a path whose lowercased extension equals Consts.BiddingFileNameExt is applied;
            // any other path leaves the dialog open with no message.
            if (ext == Consts.BiddingFileNameExt)
            {
                isDocument = ApplyTemplate(fileFullName);

                if (isDocument)
                {
                    // The full source path replaces the bare name ApplyTemplate stored.
                    FrmMainControl.Manager.CurrentTemplateFile = fileFullName;
                    Consts.IsTemplateDocument = true;
                    Consts.IsImprotEzbFile = true;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        public void ImportTemplate(string fileName)
        {
            // The last Label in the breadcrumb is always the current folder's node, because a node
            // is the last control added or kept after a trim. Its Tag is the folder the file is
            // imported into.
            Label lblLast = GetLastPanelExNaviPanel();
            string fileFullPath = "";
            // A trailing separator is ensured so the file name can be appended directly.
            if (lblLast.Tag.ToString().EndsWith("\\"))
            {
                fileFullPath = lblLast.Tag.ToString();
            }
            else
            {
                fileFullPath = lblLast.Tag.ToString() + Path.DirectorySeparatorChar;
            }

            string fileNameNoExt = Path.GetFileNameWithoutExtension(fileName);
            string fileNameAndExt = Path.GetFileName(fileName);

            string destFileName = fileFullPath + fileNameAndExt;

            string ext = Path.GetExtension(fileNameAndExt);
            // Compares full paths case-insensitively, so importing a file from the current folder
            // itself neither deletes nor copies anything.
            bool isSameFile = string.Equals(Path.GetFullPath(fileName), Path.GetFullPath(destFileName), StringComparison.OrdinalIgnoreCase);
            // Replace swaps every occurrence of the extension text in the whole path. For
            // "D:\T\plan.ezb" it checks "D:\T\plan.zip" and "D:\T\plan.ezb"; any existing file
            // with the same base name is deleted before the copy.
            if (!isSameFile && (File.Exists(destFileName.Replace(ext, ".zip")) || File.Exists(destFileName.Replace(ext, ".ezb"))))
            {
                if (File.Exists(destFileName.Replace(ext, ".zip")))
                {
                    File.Delete(destFileName.Replace(ext, ".zip"));
                }
                if (File.Exists(destFileName.Replace(ext, ".ezb")))
                {
                    File.Delete(destFileName.Replace(ext, ".ezb"));
                }
            }

            try
            {
                // Overwrites the destination if one still exists.
                if (!isSameFile)
                    File.Copy(fileName, destFileName, true);
                // Cleared so reloading the current folder does not append another crumb for it.
                this._isAddNavigation = false;
                LoadTemplates(this.flowLayoutPnlBlank, fileFullPath, false);
                // The success message appears only when the file is really present at the
                // destination; copy or reload failures are logged instead.
                if (File.Exists(destFileName))
                {
                    FrmMessage.Show("已为您成功导入模板：" + fileNameAndExt);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 获取导航控件的最后一个
        /// </summary>
        /// <returns></returns>
        public Label GetLastPanelExNaviPanel()
        {
            // Returns the last Label in control order, or null when the breadcrumb holds no
            // labels.
            Label navLabel = null;
            foreach (Control control in flPnlPathNavi.Controls)
            {
                if (control is Label)
                {
                    navLabel = (Label)control;
                }
            }
            return navLabel;
        }

        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The stop check runs before the decrement, so with times 5 the timer stops on the
            // sixth tick. That tick still sets TopMost and brings the form forward.
            if (times <= 0)
            {
                timer1.Stop();
            }
            times -= 1;
            base.TopMost = true;
            this.BringToFront();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reruns the background library load. Categories stay cached in listMaterialsType, so
            // only the item lists are fetched again. The button starts hidden in the designer.
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.LoadProjectTemplates;
            StartAsyncPool(loaderObject);
        }

        #region 模板库导航项鼠标点击事件

        /// <summary>
        /// 模板库设置页面头部Header显示背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void pnlExCacheFileHeader_MouseEnter(object sender, EventArgs e)
        {
            // The cache tab's label and underline share these handlers, so the hover color stays
            // while the pointer moves between them.
            this.pnlExCacheFileHeader.BackColor = Color.FromArgb(210, 215, 223);
        }

        /// <summary>
        /// 模板库设置页面鼠标移开Header恢复背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlExCacheFileHeader_MouseLeave(object sender, EventArgs e)
        {
            this.pnlExCacheFileHeader.BackColor = Color.Transparent;
        }

        private void lblCache_Click(object sender, EventArgs e)
        {

            // Cache tab handler, also wired to its panel. It makes this tab active and the other
            // two inactive before showing pnlExCache.
            lblCache.ForeColor = GlobalColors.NaviActiveBackColor;
            pnlExBottomCacheFile.BackColor = GlobalColors.NaviActiveBackColor;

            lblFileSystem.ForeColor = Color.Black;
            pnlExBottomFileSystem.BackColor = Color.Transparent;
            lblTemplateLibrary.ForeColor = Color.Black;
            pnlExBottomTemplateLibrary.BackColor = Color.Transparent;

            //切换标签，开始流程
            pnlExCache.BringToFront();

            // The cache tab starts the same ImportTemplateFile flow, with the same import flag, as
            // the file-system tab.
            Consts.IsImprotEzbFile = true;
            ImportTemplateFile importTemplateFile = new ImportTemplateFile();
            Factory.Manager.GetStartTypeInfomation(importTemplateFile);
        }
        #endregion
    }
}
