/*
 * Lets the user pick a template that replaces the one currently being edited, from three sources:
 * a paged list of platform templates, a local file chooser and a cached-template list. A click on
 * a category item, the query button, the pager or the page-size box stores the page number and
 * size in threadPageNo/threadPageSize and runs StartAsyncPool. That query fills
 * projectTemplateCategoryList, and the completion step binds it to the list view. Clicking a row's
 * apply cell downloads its .ezb file on a worker thread. The file is unpacked into the edit area
 * and the form's DialogResult becomes OK. Every progress message goes through
 * UpdateProgressBarInfo, which marshals to the UI thread with Invoke.
 */
#region 命名空间

using System.Windows.Forms;
using ObjectListViewEx;
using SkinForm.FormUI;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Common.Enums;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.Res;

using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Reflection;

using System.Collections.Generic;

using WELRITEC.BiddingService;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using Comm.Library;

using System.Drawing.Drawing2D;
using WELRITEC.TenderStructure.Model;
using Comm.Library.Asynchronous;
using Comm.Library.Zip;
using Comm.Library.FileTransfer;

using WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper;
using WELRITEC.BiddingFileMaker.BusinessLogic;
using WELRITEC.BiddingFileMaker.BusinessLogic.StartType;
using WELRITEC.BiddingFileMaker.Properties;
using WELRITEC.MaterialsManager.Models;
using Factory=WELRITEC.BiddingFileMaker.Factory;
using TemplateInfo = WELRITEC.ProjectManage.Model.TemplateInfo;
#endregion


namespace WELRITEC.BiddingFileMaker.Views.Template
{
    /// <summary>
    /// 重新选择范本 --重构原范本库界面，仅选择范本文件，用于替换当前已下载的范本文件
    /// </summary>
    public partial class FrmReSelTemplateLibrary : FrmSkin
    {
        // 当前的范本分类目录
        private string _currentTemplateDirectory = Consts.TemplatePath;
        
        /// <summary>
        /// 初始项目工程的分类列表。
        /// </summary>
        public List<WELRITEC.MaterialsManager.Models.TemplateCategory> listMaterialsType { get; set; }

        #region 私有属性
        /// <summary>
        /// 异步接口
        /// </summary>
        public AsynchLoader _asynchLoader { get; set; }
        /// <summary>
        /// 网络模板导航上一次点击的实体,
        /// 用于切换另一个章节导航时，选中状态不变一化
        /// </summary>
        public NavigationUserControl currenitTemplateNavItem { get; set; }
        /// <summary>
        /// 项目列表
        /// </summary>
        public List<WELRITEC.BiddingService.Model.TemplateInfo> projectTemplateCategoryList { get; set; }

        /// <summary>
        /// 当前项目模板文件路径
        /// </summary>
        public string projectTemplateFilePath;
        /// <summary>
        /// 记录当前项目模板文件信息
        /// </summary>
        private TemplateInfo _currentTemplateInfo;

        /// <summary>
        /// Set by StartDownLoadFile to the row whose file is being downloaded; nothing in this form
        /// reads it back.
        /// </summary>
        public WELRITEC.BiddingService.Model.TemplateInfo NetDownRow = null;
        /// <summary>
        /// 标记下载文件成功后怎么处理,直接使用，还是放入缓存
        /// </summary>
        public WELRITEC.BiddingFileMaker.Common.Enums.afterDownHandle NetDownHandle = WELRITEC.BiddingFileMaker.Common.Enums.afterDownHandle.directDown;
        /// <summary>
        /// Full path of the file being downloaded, set before the worker thread starts. The
        /// transfer-exception handler deletes whatever partial file exists at this path.
        /// </summary>
        public string DownFileFullName = string.Empty;

        int times = 5;

        /// <summary>
        /// 是否提示下载异常信息(保证只提示一次)
        /// </summary>
        private bool isShowException = true;

        /// <summary>
        /// 招标服务接口
        /// </summary>
        private IBiddingService _biddingMakerService = BiddingServiceFactory.GetBiddingService();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmReSelTemplateLibrary()
        {
            // The designer controls must exist before InitializeMenuComponent adds the category
            // items to pnlExLibraryMenu, so this call comes first.
            InitializeComponent();
            // Builds the three category items and remembers the first one in
            // currenitTemplateNavItem, which Load later clicks programmatically to run the first
            // query.
            InitializeMenuComponent();

            // Stage code that ends up inside interFaceTemplateType. It stays "001" unless one of
            // the branches below replaces it.
            string stageType = "001";

            // Purchase projects always use "003", whatever Consts.StageType holds.
            if (Consts.TenderProjectType == TenderProjectTypeEnum.Purchase)
            {
                stageType = "003";
            }
            else
            {
                // For other project types, stage type "00" retitles the window and switches to
                // code "002". Any other stage type keeps "001".
                if (Consts.StageType == "00")
                {
                    this.Text = "资格预审文件制作工具";
                    stageType = "002";
                }
            }
            // For example, a purchase project gives "template_003". GetNetTemplateList sends this
            // value as the TemplateType filter.
            interFaceTemplateType = string.Format("template_{0}", stageType);

            // Both the label and its header panel get the same tooltip, so hovering anywhere on
            // the tab shows it. The local-file tab below follows the same pattern.
            toolTipPlatform.SetToolTip(lblTemplateLibrary, "获取平台范本开始编制招标文件");
            toolTipPlatform.SetToolTip(pnlExLibraryHeader, "获取平台范本开始编制招标文件");

            toolTipLocal.SetToolTip(lblFileSystem, "选择本地范本开始编制招标文件");
            toolTipLocal.SetToolTip(pnlExFileSystemHeader, "选择本地范本开始编制招标文件");

        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmMaterialsTemplateLibrary_Load(object sender, EventArgs e)
        {
            //是否显示平台范本库
            bool isShowLibrary = true;
            // Reads the MultiFileVisible app setting. Only the text "false", ignoring case and
            // surrounding spaces, hides the platform library; a missing or empty value keeps it
            // shown.
            string multiFileVisible = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("MultiFileVisible");
            if (!string.IsNullOrEmpty(multiFileVisible) && multiFileVisible.Trim().ToLower().Equals("false"))
            {
                isShowLibrary = false;
            }

            #region 2、平台范本库
            // The whole platform-library setup is skipped when the library is hidden, so no
            // platform query runs in that case.
            if (isShowLibrary)
            {
                // Must run before the first query, because it installs the renderer and aspect
                // getter that draw the apply button in the operate column.
                InitializeComponentAndSubForm();
                // The page-size choices are 10, 20 and 30, and the first one becomes the default.
                cmbEveryOne.Items.Add(10);
                cmbEveryOne.Items.Add(20);
                cmbEveryOne.Items.Add(30);
                //屏蔽每页行数下拉框的右键菜单
                ContextMenu emptyMenu = new ContextMenu();
                // An empty context menu replaces the default one, so the combo box has no
                // right-click menu.
                cmbEveryOne.ContextMenu = emptyMenu;
                // Setting the index raises cmbEveryOne_SelectedIndexChanged. At this point the
                // pager's designed PageSize is still 20 and the text is "10", so that handler
                // already resets to page 1 with 10 rows and runs a query.
                cmbEveryOne.SelectedIndex = 0;
                int pageSize = 0;
                // Parses the first item, 10, and copies it to the pager so the pager and the combo
                // box agree before the programmatic click below.
                int.TryParse(cmbEveryOne.Items[0].ToString(), out pageSize);
                ctrlPage1.PageSize = pageSize;
                // Brings the platform-library panel above the file-system and cache panels that
                // share the same fill area.
                pnlExLibraryTemplate.BringToFront();
                // Simulates a click on the first category item (工程, type "A"). This highlights it
                // and loads page 1 of that category.
                NavigationLibraryMouseClick(currenitTemplateNavItem, null);
            }
            #endregion

            #region 1、本地获取范本文件
            // The local-file control reports its choice in two ways. ApplyTemplate unpacks a
            // picked file into the edit area, and SelCacheConfirmEvent closes this dialog with OK.
            CtrlFileSystem ctrlFileSystem = new CtrlFileSystem();
            ctrlFileSystem.ApplyTemplateEvent += new CtrlFileSystem.ApplyTemplate(ApplyTemplate);

            //选中缓存文件,赋值DialogResult为OK
            ctrlFileSystem.SelCacheConfirmEvent += new EventHandler(SelCacheConfirmEventHandle);

            // Places the local-file control inside pnlExFileSystem, where lblFileSystem_Click
            // brings it to the front.
            FrmMainControl.Manager.EmbedControl(ctrlFileSystem, pnlExFileSystem);
            #endregion

            #region 3、缓存范本
            // The cache control only needs the confirm event. Picking a cached template just ends
            // the dialog with OK.
            CtrlCache ctrlCache = new CtrlCache();

            //选中缓存文件,赋值DialogResult为OK
            ctrlCache.SelCacheConfirmEvent += new EventHandler(SelCacheConfirmEventHandle);

            //将缓存范本列表加载到容器pnlExCache 中。
            FrmMainControl.Manager.EmbedControl(ctrlCache, pnlExCache);
            #endregion

            //不显示平台范本库时，仅保留本地文件选项并居中显示
            if (!isShowLibrary)
            {
                // With the library hidden, only the local-file tab remains, and it is moved to the
                // middle of the header.
                pnlExLibraryHeader.Visible = false;
                int headerWidth = pnlExHeader.Width;
                // With the designed sizes, 998 / 2 − 137 = 362. That is the left edge the hidden
                // library tab had, so the remaining tab takes its place.
                int left = headerWidth / 2 - pnlExFileSystemHeader.Width;
                pnlExFileSystemHeader.Location = new Point(left, pnlExFileSystemHeader.Location.Y);
                // Passing nulls is enough because the click handler ignores sender and e. This
                // switches the body to the local-file panel.
                lblFileSystem_Click(null, null);
            }

            // Closes the startup splash and brings this form to the foreground once its content is
            // ready.
            FrmStartSplash.StopShow();
            FrmMainControl.SetForegroundWindow(Handle);
        }

        /// <summary>
        /// 选中缓存文件后的事件处理
        /// </summary>
        private void SelCacheConfirmEventHandle(object sender, EventArgs e)
        {
            // Setting DialogResult ends the dialog when it was opened with ShowDialog, returning
            // OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponentAndSubForm()
        {
            // Any failure while styling the list is caught and dropped. The list then keeps its
            // designer settings and no apply buttons are drawn.
            try
            {
                FrmMainControl.Manager.SetOlvStyle(olvNetFileLib);
                // Marks the platform tab as the active one when the form opens: blue label text
                // plus a coloured underline bar.
                lblTemplateLibrary.ForeColor = GlobalColors.NaviActiveBackColor;
                pnlExBottomTemplateLibrary.BackColor = GlobalColors.NaviActiveBackColor;

                // The minimum width stops the user from shrinking the operate column until the
                // apply button becomes unclickable.
                columnOperate.Width = 100;
                columnOperate.MinimumWidth = 100;
                //操作列下载图标
                FlagRendererEx faceRenderer = new FlagRendererEx();
                // Maps the OperTypes.Apply value to the apply icon and the caption " 应用". The
                // renderer draws whatever flag the aspect getter returns.
                faceRenderer.Add(OperTypes.Apply, Resources.Apply, " 应用");
                columnOperate.Renderer = faceRenderer;

                // Every row returns Apply, so every row shows the same button. olvPack_CellClick
                // tells the operate column apart by its header text, not by this value.
                columnOperate.AspectGetter = delegate(object x)
                {
                    return OperTypes.Apply;
                };

            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }

        }

        #region 通用事件
        /// <summary>
        /// 启动线程下载文件,并处理其他信息
        /// </summary>
        /// <param name="loaderObject"> </param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        private void StartAsyncPool(LoaderObject loaderObject, int pageNo, int pageSize)
        {
            try
            {
                #region 文件加载中
                // Shows the progress panel at 5% before the query starts. Each later step moves
                // the bar or hides the panel.
                UpdateProgressBarInfo(true, 5, "范本信息查询中...");
                #endregion
                // Copied into fields because AsynchLoaderProjectTemplateObject takes no page
                // arguments and reads them from here.
                threadPageNo = pageNo;
                threadPageSize = pageSize;
                // The load step and the binding step run one after the other on the calling
                // thread. Binding therefore always sees the list left by the query just made.
                AsyncLoadData(ref loaderObject);
                AsynchLoadDataComplete(ref loaderObject);
            }
            catch (Exception ex)
            {
                // On failure the progress panel is hidden and the error is logged; the list view
                // keeps its previous rows.
                UpdateProgressBarInfo(false, 5, "范本信息查询中...");
                LogHelper.WriteLog(ex.Message, ex);
            }

        }
        /// <summary>
        /// Template-type filter sent with each platform query, for example "template_001". The
        /// constructor fills it from the project and stage type.
        /// </summary>
        public string interFaceTemplateType = string.Empty;

        /// <summary>
        /// 异步加载范并处理本数据
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            try
            {
                // Only the project-template pool is handled; any other pool value does nothing
                // here.
                var t = loaderObject.Pool;
                switch (t)
                {
                    // 项目范本数据加载
                    case LoaderPool.AsynchProjectTemplatePool:
                        string tempFilePath = string.Empty;
                        // tempFilePath is passed by reference, but the called method only queries
                        // the list and never writes a path.
                        AsynchLoaderProjectTemplateObject(ref tempFilePath);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only exceptions thrown by the switch itself end up here. The query method
                // catches and logs its own failures.
                LogHelper.WriteLog(ex.Message);
                UpdateProgressBarInfo(false, 5, "范本信息查询中...");
            }
        }
        /// <summary>
        /// 异步引擎加载完成
        /// </summary>
        /// <param name="loaderObject">加载完成对象</param>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            // Mirrors AsyncLoadData: only the project-template pool has a completion step.
            var t = loaderObject.Pool;
            switch (t)
            {
                // 项目范本加载完成
                case LoaderPool.AsynchProjectTemplatePool:
                    // Binds whatever projectTemplateCategoryList now holds, which may be an empty
                    // list.
                    AsynchLoaderProjectTemplateObjectComplete(ref loaderObject);
                    break;
                default:
                    break;
            }
        }

        // 缓存类别，页码、列表数
        public string currentChapterType = "A";
        /// <summary>
        /// Written by StartAsyncPool and read by the query. A value of 0 or less makes the query
        /// skip the service call and yield an empty list.
        /// </summary>
        public int threadPageNo = 1;
        /// <summary>
        /// Same rule as threadPageNo: the service is only called when both page number and page
        /// size are above zero.
        /// </summary>
        public int threadPageSize = 10;
        /// <summary>
        /// Set to the current category just before each query and sent as ProfessionalCode.
        /// </summary>
        public string threadprofessionalType = string.Empty;

        /// <summary>
        /// 查询平台范本列表
        /// </summary>
        /// <param name="tempFilePath"></param>
        private void AsynchLoaderProjectTemplateObject(ref string tempFilePath)
        {
               // All failures are logged here, so the caller always goes on to the binding step
               // with whatever list is present.
               try
                {
                    // The bar moves through 10, 15, 25 and 40 during one query. GetNetTemplateList
                    // hides the panel in the middle, and the next call to this method shows it
                    // again.
                    UpdateProgressBarInfo(true, 10, "范本信息查询中...");
                    // Example: page 1 with size 10 queries the service, while page 0 leaves the
                    // list null.
                    if (threadPageNo > 0 && threadPageSize > 0)
                    {
                        //根据专业类型以及章节类型查询范本库
                        threadprofessionalType = currentChapterType;
                        // The current category (A, B or C) becomes the professional-type filter,
                        // so switching category changes the result set.
                        projectTemplateCategoryList = GetNetTemplateList(threadPageNo, threadPageSize, threadprofessionalType);
                    }
                    else
                    {
                        // Non-positive paging gives a null list, which the check below turns into
                        // an empty list.
                        projectTemplateCategoryList = null;
                    }

                    UpdateProgressBarInfo(true, 40, "范本信息查询中...");

                    // Null and empty are treated alike. Both become an empty list, so the binding
                    // step never has to deal with null after a successful run.
                    if (projectTemplateCategoryList == null || (projectTemplateCategoryList != null && projectTemplateCategoryList.Count <= 0))
                    {
                        projectTemplateCategoryList = new List<WELRITEC.BiddingService.Model.TemplateInfo>();
                        // An empty result is logged and the progress panel is hidden. The binding
                        // step will then clear the list view.
                        LogHelper.WriteLog("没有查询到范本");
                        #region 文件加载完毕
                        UpdateProgressBarInfo(false, 40, "范本信息查询中...");
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
        }
        /// <summary>
        /// 获取范本库里的文件列表
        /// </summary>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="professionalType">专业代码</param>
        /// <returns>文件列表</returns>
        public List<WELRITEC.BiddingService.Model.TemplateInfo> GetNetTemplateList(int pageNo, int pageSize, string professionalType)
        {
            // Stays null if the service call throws, and callers treat null the same as an empty
            // list.
            List<WELRITEC.BiddingService.Model.TemplateInfo> list = null;
            string totalCount = string.Empty;
            try
            {
                UpdateProgressBarInfo(true, 15, "范本信息查询中...");

                string message = string.Empty;
                string success = "0";
                // The query combines paging, template type, category, a fixed audit-state value
                // and the trimmed text of the name box. A blank name is sent as an empty string.
                WELRITEC.BiddingService.getTemplateLibraryListDto queryModel = new WELRITEC.BiddingService.getTemplateLibraryListDto
                {
                    PageNo = pageNo,
                    PageSize = pageSize,
                    TemplateType = interFaceTemplateType,
                    ProfessionalCode = professionalType,
                    AuditState = "01",
                    TemplateName=txtFileName.Text.Trim()
                };

                // Returns the rows for one page. The total record count comes back as text in
                // totalCount and drives the pager below.
                list = _biddingMakerService.GetTemplateListByTypeOrName(Consts.AccessToken,queryModel, out totalCount, ref message);

                UpdateProgressBarInfo(true, 25, "范本信息查询中...");

                //设置分页信息
                this.Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        int total = 0;
                        // Text that does not parse leaves total at 0, which yields 0 pages.
                        int.TryParse(totalCount.Trim(), out total);
                        ctrlPage1.RecordCount = total;
                        // Rounds up so that a partial last page counts. Example: 45 records with
                        // page size 20 gives ceil(2.25) = 3 pages.
                        ctrlPage1.PageCount = (int)Math.Ceiling((double)total / (double)ctrlPage1.PageSize);
                    }
                    catch (System.Exception ex)
                    {
                        LogHelper.WriteLog("界面上分页设置时异常，异常：" + ex.Message, ex);
                    }


                }));
                // Hides the progress panel once the service has answered.
                // AsynchLoaderProjectTemplateObject shows it again at 40% right after.
                UpdateProgressBarInfo(false, 5, "范本信息查询中...");
            }
            catch (Exception ex)
            {
                UpdateProgressBarInfo(false, 5, "范本信息查询中...");
                LogHelper.WriteLog("获取网络数据list时异常，异常:" + ex.Message, ex);
            }
            // Null after an exception, otherwise whatever the service returned.
            return list;
        }

        /// <summary>
        /// 异步下载完项目的范本文件，更新页面数据
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoaderProjectTemplateObjectComplete(ref LoaderObject loaderObject)
        {
            try
            {
                // Shows the binding stage at 55%. The panel is hidden again whether binding
                // succeeds or fails.
                UpdateProgressBarInfo(true, 55, "范本信息数据绑定中...");
                if (projectTemplateCategoryList!=null&&projectTemplateCategoryList.Count > 0)
                {
                    // The previous page's rows are removed before the new page is added, so pages
                    // never accumulate.
                    olvNetFileLib.ClearObjects();
                    //范本库列表
                    olvNetFileLib.AddObjects(projectTemplateCategoryList);
                    if (projectTemplateCategoryList.Count > 0)
                    {
                        // Selects the first row so the list always has a highlighted entry after a
                        // load.
                        olvNetFileLib.SelectedIndex = 0;
                    }
                }
                else
                {
                    // An empty or null result leaves the list view empty rather than still showing
                    // the previous page.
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
        #endregion

        #region 菜单导航相关操作
        /// <summary>
        /// 初始化菜单组件
        /// </summary>
        public void InitializeMenuComponent()
        {
            try
            {
                //1、添加工程类别导航
                ChapterItem engineeringCategory = new ChapterItem
                {
                    ChapterType = "A",
                    Name = "Project",
                    fileName = "",
                    Title = "工程",
                    id = Guid.NewGuid().ToString("N")
                };
                //初始值，追踪之前的状态
                this.currenitTemplateNavItem = this.SetNavigationControl(pnlExLibraryMenu, engineeringCategory, 0, this.NavigationLibraryMouseClick);

                //2、添加货物类别导航
                ChapterItem goodsCategory = new ChapterItem
                {
                    ChapterType = "B",
                    Name = "Goods",
                    fileName = "",
                    Title = "货物",
                    id = Guid.NewGuid().ToString("N")
                };
                // The third argument is the slot index. Slots 0, 1 and 2 stack the items
                // vertically, as computed in SetNavigationControl.
                this.SetNavigationControl(pnlExLibraryMenu, goodsCategory, 1, this.NavigationLibraryMouseClick);

                //3、添加服务类别导航
                ChapterItem servicesCategory = new ChapterItem
                {
                    ChapterType = "C",
                    Name = "Services",
                    fileName = "",
                    Title = "服务",
                    id = Guid.NewGuid().ToString("N")
                };
                // Each item gets a new GUID id, which SetNavigationBackColor uses to find the
                // selected item.
                this.SetNavigationControl(pnlExLibraryMenu, servicesCategory, 2, this.NavigationLibraryMouseClick);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 导航章节事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NavigationLibraryMouseClick(object sender, MouseEventArgs e)
        {
            // Both real mouse clicks and the call from Load pass a NavigationUserControl as
            // sender; e is never read.
            NavigationUserControl ctrl = sender as NavigationUserControl;
            // When the first animation call succeeds, highlighting happens between the two
            // animation calls. Otherwise the item is just recoloured with no animation.
            if (Win32.AnimateWindow(ctrl.Handle, 100, 327684))
            {
                this.SetNavigationBackColor(pnlExLibraryMenu, ctrl, true, true);
                Win32.AnimateWindow(ctrl.Handle, 300, 393220);
            }
            else
            {
                this.SetNavigationBackColor(pnlExLibraryMenu, ctrl, true, true);
            }
            // Repaints the item right away so the new colours show before the query below blocks
            // the UI thread.
            ctrl.Refresh();
            
            // Brings the list area to the front inside the library panel.
            PnlNetData.BringToFront();
            
            // The type is compared ignoring case. Anything other than A, B or C falls back to "A".
            if (ctrl.ChapterInfo.ChapterType.ToUpper() == "A")
            {
                currentChapterType = "A"; //工程类
            }
            else if (ctrl.ChapterInfo.ChapterType.ToUpper() == "B")
            {
                currentChapterType = "B";//货物类
            }
            else if (ctrl.ChapterInfo.ChapterType.ToUpper() == "C")
            {
                currentChapterType = "C";//服务类
            }
            else
            {
                currentChapterType = "A";//默认为工程类
            }
            // Each category switch starts again at page 1, using the page size in the combo box.
            this.LoadNetTemplatesByPageNo(1);

        
        }
        #endregion

        #region 顶部切换按钮（范本库，本地文件）
        private void lblTemplateLibrary_Click(object sender, EventArgs e)
        {

            lblTemplateLibrary.ForeColor = GlobalColors.NaviActiveBackColor;
            this.pnlExBottomTemplateLibrary.BackColor = GlobalColors.NaviActiveBackColor;

            // The local-file tab returns to the normal text colour, and its underline bar becomes
            // transparent.
            this.lblFileSystem.ForeColor = Consts.Const_ForeColor_Common;
            this.pnlExBottomFileSystem.BackColor = System.Drawing.Color.Transparent;
            this.pnlExLibraryTemplate.BringToFront();
            // Marks that the template will come from the platform library rather than from an
            // imported .ezb file; lblFileSystem_Click sets the opposite value.
            Consts.IsImprotEzbFile = false;

            // Hands a library start-type object to the factory manager. lblFileSystem_Click passes
            // the import counterpart instead.
            LibraryTemplateFile EditTemplateFile = new LibraryTemplateFile();
            Factory.Manager.GetStartTypeInfomation(EditTemplateFile);
        }

        #endregion
        /// <summary>
        /// 获取网络范本列表时单机列表里的操作列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPack_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Clicks that land outside any row are ignored.
                if (e.Item.RowObject == null)
                {
                    return;
                }
                // The operate column is recognised by its header text "操作", so clicks on the name
                // column do nothing.
                if (!string.IsNullOrEmpty(e.Column.Text) && e.Column.Text.Equals("操作"))
                {
                    WELRITEC.BiddingService.Model.TemplateInfo templateInfo = (WELRITEC.BiddingService.Model.TemplateInfo)e.Item.RowObject;
                    // A row without a download URL cannot be fetched, so the user gets a message
                    // instead of a download.
                    if (templateInfo != null && !string.IsNullOrEmpty(templateInfo.templateDownUrl))
                    {
                        // Starts the download. Success leads to ApplyTemplate and ends the dialog
                        // with OK.
                        StartDownLoadFile(templateInfo);
                    }
                    else
                    {
                        // Shown both for a missing row object and for a row with an empty download
                        // URL.
                        FrmMessage.Show("当前选中的范本文件不能为空");
                    }
                }
            }
            catch (Exception ex)
            {
                // This also catches errors thrown by StartDownLoadFile while it recreates the
                // temporary folder; those are logged and nothing is downloaded.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void olvPack_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Decides whether the pointer is over an operate-column cell, so the cursor can
                // turn into a hand there.
                bool isOn = false;
                Rectangle first = new Rectangle();
                for (int i = 0; i < olvNetFileLib.Items.Count; i++)
                {
                    // SubItems[1] is the operate column, the second column added in the designer.
                    Rectangle r = olvNetFileLib.Items[i].SubItems[1].Bounds;
                    if (i == 0)
                    {
                        // The first row's cell gives the operate column's horizontal range, which
                        // every row shares.
                        first = new Rectangle(r.X, r.Y, r.Width, r.Height);
                    }
                    // If the pointer's X lies outside that range, no cell can contain it, so the
                    // loop stops at once instead of testing each row.
                    if (e.Location.X < first.X || e.Location.X > (first.X + first.Width))
                    {
                        break;
                    }
                    // With X inside the column, a row's cell is a hit only if it also contains the
                    // pointer's Y.
                    if (r.Contains(e.Location))
                    {
                        isOn = true;
                        break;
                    }
                }
                if (isOn)
                {
                    // The cursor is set on the form, so it applies over all of it until the next
                    // mouse move over the list.
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Any error falls back to the normal arrow cursor.
                this.Cursor = Cursors.Default;
                LogHelper.WriteLog(ex.Message ?? "", ex);
            }
        }

        /// <summary>
        /// 每页行数下拉框按键
        /// 不允许手动输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbEveryOne_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key as handled, so typing never changes the selection. The page size
            // comes only from the drop-down.
            e.Handled = true;
        }

        #region 样式相关的公共方法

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

        /// <summary>
        /// Recolours all items in the menu panel, highlighting the one whose Id matches
        /// navigationUserControl. With isValid false it returns without changing anything.
        /// </summary>
        public void SetNavigationBackColor(PanelEx pnlNavigationMenu, NavigationUserControl navigationUserControl, bool isSelected, bool isValid = false)
        {
            try
            {
                if (!isValid)
                {
                    return;
                }
                // Every child of the menu panel must be a NavigationUserControl. Any other child
                // makes the cast throw, the catch logs it, and the loop stops.
                foreach (Control ctrl in pnlNavigationMenu.Controls)
                {
                    NavigationUserControl navCtrl = (NavigationUserControl)ctrl;
                    // First each item is reset to the grey, unselected look. This keeps exactly
                    // one item highlighted afterwards.
                    navCtrl.isSelected = false;
                    navCtrl.LabelForeColor = System.Drawing.Color.Black;
                    navCtrl.LabelBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    navCtrl.PanelBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    navCtrl.PanelLeftColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    navCtrl.picChapter.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    // The normal icon is <Title>.png in the platform resource folder. If it is
                    // missing, the current image is left in place.
                    string imagePath = Path.Combine(Consts.PlatformResPath, navCtrl.Title + ".png");
                    if (File.Exists(imagePath))
                    {

                        ReplaceNavigationImage(navCtrl, imagePath);
                    }
                    // Items are matched by Id, a GUID made when the item was created, not by
                    // title.
                    if (navCtrl.Id == navigationUserControl.Id)
                    {
                        // isSelected true gives white text, the active colour and the <Title>白.png
                        // icon. False repeats the grey reset.
                        if (isSelected)
                        {
                            navCtrl.isSelected = isSelected;
                            navCtrl.LabelForeColor = System.Drawing.Color.White;
                            navCtrl.LabelBackColor = GlobalColors.NaviActiveBackColor;
                            navCtrl.PanelBackColor = GlobalColors.NaviActiveBackColor;
                            navCtrl.PanelLeftColor = GlobalColors.NaviActiveBackColor;
                            navCtrl.picChapter.BackColor = GlobalColors.NaviActiveBackColor;
                            imagePath = Path.Combine(Consts.PlatformResPath, navCtrl.Title + "白.png");
                            if (File.Exists(imagePath))
                            {
                                ReplaceNavigationImage(navCtrl, imagePath);
                            }
                        }
                        else
                        {
                            navCtrl.isSelected = false;
                            navCtrl.LabelForeColor = System.Drawing.Color.Black;
                            navCtrl.LabelBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            navCtrl.PanelBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            navCtrl.PanelLeftColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            navCtrl.picChapter.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            imagePath = Path.Combine(Consts.PlatformResPath, navCtrl.Title + ".png");
                            if (File.Exists(imagePath))
                            {
                                ReplaceNavigationImage(navCtrl, imagePath);
                            }
                        }
                    }
                }
                // One refresh of the panel repaints all the recoloured items together.
                pnlNavigationMenu.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private static void ReplaceNavigationImage(NavigationUserControl navigation, string imagePath)
        {
            // The old image is disposed only after the new one is assigned, so the control never
            // shows a disposed bitmap.
            Image oldImage = navigation.Image;
            // The Bitmap loads from the file path, and a missing file throws. Callers check
            // File.Exists first.
            navigation.Image = new Bitmap(imagePath);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        private NavigationUserControl SetNavigationControl(PanelEx pnlNavigationMenu, ChapterItem chapterItem, int idx, MouseEventHandler navigationMenuClickHandler)
        {
            try
            {
                NavigationUserControl navigationControl = new NavigationUserControl(chapterItem);
                // Items are stacked by slot. If an item is h pixels tall, slot 2 sits at y = 2h.
                navigationControl.Location = new Point(0, navigationControl.Height * idx);
                // Removing the handler before adding it keeps exactly one subscription, even if
                // the same control were passed through twice.
                navigationControl.MouseClick -= navigationMenuClickHandler;
                navigationControl.MouseClick += navigationMenuClickHandler;
                // The item starts with the unselected icon <Title>.png. If the file is missing, it
                // keeps the icon from its constructor.
                string imagePath = Path.Combine(Consts.PlatformResPath, navigationControl.Title + ".png");
                if (File.Exists(imagePath))
                {
                    navigationControl.Image = new Bitmap(imagePath);
                }
                pnlNavigationMenu.Controls.Add(navigationControl);
                return navigationControl;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // A failed item is logged and returns null. For the first item, that null is
                // stored in currenitTemplateNavItem.
                return null;
            }

        }


        #endregion

        #region 本地文件相关操作
        /// <summary>
        /// 切换到本地文件系统操作
        /// </summary>
        private void lblFileSystem_Click(object sender, EventArgs e)
        {
            // Mirrors lblTemplateLibrary_Click: this highlights the local-file tab and shows the
            // embedded CtrlFileSystem.
            this.lblFileSystem.ForeColor = GlobalColors.NaviActiveBackColor;
            this.pnlExBottomFileSystem.BackColor = GlobalColors.NaviActiveBackColor;

            this.lblTemplateLibrary.ForeColor = Consts.Const_ForeColor_Common;
            this.pnlExBottomTemplateLibrary.BackColor = System.Drawing.Color.Transparent;

            this.pnlExFileSystem.BringToFront();
            // Marks the template source as an imported .ezb file. The platform tab sets this flag
            // back to false.
            Consts.IsImprotEzbFile = true;

            ImportTemplateFile EditTemplateFile = new ImportTemplateFile();
            Factory.Manager.GetStartTypeInfomation(EditTemplateFile);
        }
        #endregion

        #region 范本库操作

        /// <summary>
        /// 根据页码重新加载范本列表信息
        /// </summary>
        /// <param name="pageNo"></param>
        public void LoadNetTemplatesByPageNo(int pageNo)
        {


            // The page size is read from the combo box text, for example "10". Empty text would
            // make Convert.ToInt32 throw.
            int pageSize = Convert.ToInt32(cmbEveryOne.Text);
            LoaderObject loaderObject = new LoaderObject()
            {
                Pool = LoaderPool.AsynchProjectTemplatePool,
            };
            // Runs the query and the binding at once on the calling thread.
            this.StartAsyncPool(loaderObject, pageNo, pageSize);
        }


        #endregion

        #region 范本文件下载
        /// <summary>
        /// 开始下载文件
        /// </summary>
        /// <param name="item">范本信息</param>
        public void StartDownLoadFile(WELRITEC.BiddingService.Model.TemplateInfo item)
        {
            // Re-enables the one-time error message for this new download, so a failure shows one
            // dialog.
            isShowException = true;

            string currentProjectPath = Consts.NetTemplatePath;//获取范本保存目录(现已修改为MyData\BLL\NetTemplate)

            // Builds <NetTemplatePath>DownTemp\<templateId>\. NetTemplatePath is joined directly,
            // so the folder sits inside it only when that path ends with a separator.
            string downFileDir = string.Concat(currentProjectPath, "DownTemp", Path.DirectorySeparatorChar.ToString(), string.Format("{0}", item.templateId), Path.DirectorySeparatorChar.ToString());//临时文件保存地址,以范本编号命名的文件夹

            // Dropping the trailing separator gives the folder itself, for example …\DownTemp\42,
            // and the file is saved as BiddingFile.ezb inside it.
            string downFileDirPath = Path.GetDirectoryName(downFileDir);
            string savePath = downFileDirPath + Path.DirectorySeparatorChar + "BiddingFile.ezb";//下载文件默认名称为BiddingFile ,并统一命名为ezb

            // Any earlier download of the same template is deleted with its whole folder, so
            // unpacking starts from an empty directory.
            if (Directory.Exists(downFileDirPath))
            {
                // Runs before the try block, so a failure here goes to the caller;
                // olvPack_CellClick logs it.
                Directory.Delete(downFileDirPath, true);
            }
            Directory.CreateDirectory(downFileDirPath);

            try
            {
                NetDownRow = item;
                DownFileFullName = savePath;

                lblUploadMessage.Text = "开始准备下载文件，请稍等...";
                progressBarDownLoad.Value = 0;
                // The progress panel is shown on the UI thread before the worker starts, which
                // gives immediate feedback.
                panelUpload.Visible = true;
                panelUpload.BringToFront();

                // The download runs on a separate thread. Every UI change inside it goes through
                // Invoke or UpdateProgressBarInfo.
                Thread thd = new Thread(new ThreadStart(() =>
                {
                    LogHelper.WriteLog(string.Format("开始下载文件，url:{0};savePath:{1}", item.templateDownUrl, savePath));
                    // Adds the access token to the URL stored on the row object itself, so the
                    // changed URL stays on that row.
                    item.templateDownUrl = item.templateDownUrl + "&accessToken=" + Consts.AccessToken; //为url添加当前系统token信息

                    // Null means the transfer object could not be created;
                    // GetDownloadTemplateFileInf has already logged why.
                    IDownloadFile downFileIntf = GetDownloadTemplateFileInf(item.templateDownUrl, savePath);
                    // No download object (the reason is already logged): the failure is shown as
                    // for a transfer exception and nothing is downloaded.
                    if (downFileIntf == null)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            UpdateProgressBarInfo(false, 5, "下载文件发生异常事件时...");
                            FrmMessage.ShowModal("文件下载失败，请选择其他范本文件！");
                        }));
                        return;
                    }
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lblUploadMessage.Text = string.Format("开始下载文件，请稍等...");
                    }));

                    //之前注册了事件先移除，在重新注册事件，确保只注册了一次事件
                    downFileIntf.ProgressChanged -= fileDownload_FileProgress;
                    downFileIntf.FileTranOver -= fileDownload_FileTranOver;
                    downFileIntf.FileTransferException -= fileDownload_FileTransferException;
                    downFileIntf.OnTimeChanged -= fileDownload_OnTimeChanged;

                    downFileIntf.ProgressChanged += fileDownload_FileProgress;
                    downFileIntf.FileTranOver += fileDownload_FileTranOver;
                    downFileIntf.FileTransferException += fileDownload_FileTransferException;
                    downFileIntf.OnTimeChanged += fileDownload_OnTimeChanged;
                    // Starts the transfer. Progress, completion and errors arrive through the four
                    // handlers registered above.
                    downFileIntf.DownFile();
                }));
                thd.Start();
            }
            catch (Exception ex)
            {
                // Only errors from setting up the progress UI or starting the thread reach here.
                // Errors inside the thread are handled by the transfer events.
                string msg = ex.Message;
                LogHelper.WriteLog(string.Format("异常错误：下载文件失败，详细信息:{0}", ex.Message), ex);
            }
        }
        /// <summary>
        /// 根据文件下载地址获取文件下载对象
        /// 如果下载失败，返回Null
        /// </summary>
        /// <param name="downLoadUrl">下载地址</param>
        /// <param name="savePath">文件保存地址</param>
        /// <returns></returns>
        public IDownloadFile GetDownloadTemplateFileInf(string downLoadUrl, string savePath)
        {
            IDownloadFile fileDownloadInf = null;
            try
            {
                // The number of transfer threads and the retry count both come from the system
                // configuration.
                int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
                int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
                fileDownloadInf = FileTransferFactory.GetDownloadFileIntf(savePath, downLoadUrl, maxFileTransferThreadCount, exceptionRetryTimes);
                // A file left at the save path is deleted so the transfer writes a fresh copy.
                // StartDownLoadFile has usually already removed the whole folder.
                if (File.Exists(savePath))
                    File.Delete(savePath);//如若文件夹中已有此次下载文件 则删除重新下载
                return fileDownloadInf;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载文件失败,原因:", ex);
                // Null tells the caller to report failure and skip the download.
                return null;
            }
        }
        /// <summary>
        /// 文件下载定时更新进度 
        /// </summary>
        /// <param name="sender">数据来源</param>
        /// <param name="totalBytes">文件总字节数</param>
        /// <param name="transBytes">已传输字节数</param>
        /// <param name="progressPercentage"> 进度百分比</param>
        /// <param name="speed">传输速度(如： 50KB/秒)</param>
        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // The percentage is truncated: 42.9 becomes 42. Values above 100 are shown as 99 by
            // UpdateProgressBarInfo.
            UpdateProgressBarInfo(true, (int)progressPercentage, "正在下载文件...");
        }
        /// <summary>
        /// 文件传输完成
        /// </summary>
        /// <param name="fileName">文件传输成功后，文件保存的完整路径</param>
        /// <param name="url">文件下载的URL</param>
        /// <param name="responseData">文件传输结果处理后的返回值</param>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Stays false if ApplyTemplate fails or throws. The dialog then stays open so the user
            // can pick another template.
            bool isSuccess = false;
            try
            {
                LogHelper.WriteLog("文件下载成功后,并开始进行相关处理");
                UpdateProgressBarInfo(true, 100, "下载文件完成...");

                // Unpacks the downloaded file into the edit area. The result decides whether the
                // dialog closes.
                isSuccess= ApplyTemplate(fileName);

                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:" + ex.Message, ex);
                FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
            }
            finally
            {
                // Always runs: it hides the progress panel and makes the list clickable again,
                // whatever happened before.
                UpdateProgressBarInfo(false, 0, "下载文件完成...");

                //恢复点击范本执行操作按钮响应事件，先移除再注册，避免重复注册相同的事件
                olvNetFileLib.CellClick -= new EventHandler<CellClickEventArgs>(olvPack_CellClick);
                // Removing before adding keeps exactly one CellClick subscription.
                olvNetFileLib.CellClick += new EventHandler<CellClickEventArgs>(olvPack_CellClick);
                olvNetFileLib.Enabled = true;
            }

            if (isSuccess)
            {
                // Only a successful apply closes the dialog with OK.
                DialogResult = DialogResult.OK;
            }


        }
        /// <summary>
        /// 解压范本文件，并用其内容覆盖暂存区目录下的章节文件
        /// </summary>
        /// <param name="fileFullName">范本文件完整路径</param>
        /// <returns></returns>

        private bool ApplyTemplate(string fileFullName)
        {

            try
            {
                // False is returned when the file does not exist; no folder is touched in that
                // case.
                bool isSuccess = false;
                List<string> tempDirectory;
                // Only the file name is kept, for example BiddingFile.ezb for platform downloads.
                // It becomes the current template file name.
                var projectTemplateFileName = Path.GetFileName(fileFullName); //文件名称如：招标文件示例.ezb
                var tempSavePath = Path.Combine(Consts.EditPath, projectTemplateFileName);//样例文件暂存地址

                //判断ezb文件是否存在
                if (File.Exists(fileFullName))
                {
                    var dir = Directory.GetParent(fileFullName);
                    UnZipFile unFile = new UnZipFile();
                    // The archive is unpacked into its own folder, for example …\DownTemp\42\,
                    // next to the .ezb file.
                    unFile.UnZip(new[] { fileFullName, dir.FullName + @"\" });

                    string extension = Path.GetExtension(fileFullName);
                    FrmMainControl.Manager.CurrentTemplateFile = projectTemplateFileName;
                    // The file's extension, such as ".ezb", is stored for later naming of the
                    // bidding file.
                    Consts.BiddingFileNameExt = extension;
                    var needRemoveFiles = new List<string>();
                    //获取目录list
                    needRemoveFiles.Add(Path.Combine(dir.FullName, Consts.FileNavigation_XmlFileName));//目录章节导航
                    needRemoveFiles.Add(Path.Combine((dir.FullName), "Chapters"));//目录章节及其子目录章节

                    //覆盖暂存区目录下和templateFile相同的文件(暂存区文件直接编辑文件,而范本文件比如：招标文件示例.ezb在 范本列表中编辑时会用到)
                    var tempPath = Path.Combine(Consts.EditPath, "Chapters");
                    // The old Chapters folder in the edit area is removed first, so no chapter
                    // files from the previous template remain mixed in.
                    if (Directory.Exists(tempPath))
                    {
                        Directory.Delete(tempPath, true);
                    }

                    // The target is the edit area root with a trailing backslash, where both
                    // entries are copied.
                    var target = Consts.EditPath + @"\";
                    //复制文件并删除被复制的文件
                    tempDirectory = Factory.Manager.CreateFileAndPathHelper().CopyFiles(needRemoveFiles, target);

                    // Success is reported once the copy call returns without throwing; the list of
                    // directories it returns is not checked.
                    isSuccess = true;
                }

                return isSuccess;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 文件传输异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception">异常信息</param>
        /// <param name="abort">ture表示终止下载(默认false不终止下载)</param>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                // Every transfer error stops the download; no retry is requested from this
                // handler.
                abort = true;
                // The partial file is removed so that a broken .ezb is never left at the save
                // path.
                if (!string.IsNullOrEmpty(DownFileFullName) && File.Exists(DownFileFullName))
                {
                    File.Delete(DownFileFullName);
                }

                // Invoke is used because the transfer raises this event off the UI thread, and the
                // message box has to be shown on the UI thread.
                this.Invoke(new MethodInvoker(() => {
                    LogHelper.WriteLog("文件传输发生异常:" + exception.Message);
                    UpdateProgressBarInfo(false, 5, "下载文件发生异常事件时...");

                    //提示框改用ShowModal，防止弹框位置不居于视图中间
                    if (isShowException)
                    {
                        FrmMessage.ShowModal("文件下载失败，请选择其他范本文件！");
                    }

                    //这里判断可以保证只弹窗一次，提示信息显示一次
                    isShowException = false;
                }));
            }
            catch (Exception ex)
            {
                UpdateProgressBarInfo(false, 5, "下载文件发生异常事件时...");
                LogHelper.WriteLog("下载文件发生异常事件时,处理失败,原因:" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 文件下载定时更新进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes">文件总字节数</param>
        /// <param name="transBytes">已传输字节数</param>
        /// <param name="speed">传输速度(如： 50KB/秒)</param>
        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }
        /// <summary>
        /// 更新上传下载组件进度条信息
        /// </summary>
        /// <param name="isVisible">是否显示或隐藏进度条组件</param>
        /// <param name="progbarValue">进度值 0-100</param>
        /// <param name="Msg">总信息</param>
        public void UpdateProgressBarInfo(bool isVisible, int progbarValue, string Msg)
        {
            try
            {
                // All changes run on the UI thread through Invoke, so this is safe to call from
                // the worker thread and from UI handlers alike.
                this.Invoke(new MethodInvoker(() =>
                {
                    // The panel is re-centred only when it changes from hidden to shown, not on
                    // every progress update.
                    if (!panelUpload.Visible & (isVisible && true))
                    {
                        ResetPanelUploadLocation();
                    }
                    panelUpload.Visible = isVisible;
                    if (panelUpload.Visible)
                    {
                        // Values from 0 to 100 are shown as they are. Above 100 the bar shows 99,
                        // for example 150 gives 99. Negative values leave the bar unchanged.
                        if (progbarValue >= 0 && progbarValue <= 100)
                        {
                            progressBarDownLoad.Value = progbarValue;
                        }
                        else if (progbarValue > 100)
                        {
                            progressBarDownLoad.Value = 99;
                        }
                        // The message and bar are updated only while the panel is visible. Hiding
                        // calls change nothing but visibility.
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

        /// <summary>
        /// 重置 上传\下载框 Panel位置
        /// </summary>
        private void ResetPanelUploadLocation()
        {
            //更新上传下载组件进度条信息时重新设置panelUpload的位置，使panelUpload位于PnlNetData的中间    
            panelUpload.Left = (this.pnlExLibraryMenu.Width) + (this.PnlNetData.Width - panelUpload.Width) / 2;
            // With the designed sizes this gives left = 185 + (813 − 460) / 2 = 361 and top = (538
            // − 137) / 2 = 200, using integer division.
            panelUpload.Top = (this.PnlNetData.Height - panelUpload.Height) / 2;
        }
        #endregion

        #region 调整部分
        private void FrmMaterialsTemplateNetLibrary_Shown(object sender, EventArgs e)
        {
            // Repaints the whole form once it is first displayed.
            this.Refresh();
        }
        #endregion

        #region 分页
        private void CtrlPage1_EventTurnPage()
        {
            LoaderObject loaderObject = new LoaderObject()
            {
                Pool = LoaderPool.AsynchProjectTemplatePool,
            };
            // Uses the page the pager moved to and the pager's current page size.
            this.StartAsyncPool(loaderObject, ctrlPage1.CurrentPageNumber, ctrlPage1.PageSize);
        }

        private void cmbEveryOne_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens if the chosen size equals the pager's current size. This stops a
            // second reload when the size is set in code.
            if (ctrlPage1.PageSize == Convert.ToInt32(cmbEveryOne.Text))
            {
                return;
            }
            // A new page size changes how the records split into pages, so loading starts again at
            // page 1.
            ctrlPage1.CurrentPageNumber = 1;
            ctrlPage1.PageSize = Convert.ToInt32(cmbEveryOne.Text);
            LoaderObject loaderObject = new LoaderObject()
            {
                Pool = LoaderPool.AsynchProjectTemplatePool,
            };
            this.StartAsyncPool(loaderObject, ctrlPage1.CurrentPageNumber, ctrlPage1.PageSize);
        }
        #endregion

        #region 范本名称搜索框
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A new name filter changes the result set, so the search always starts at page 1 of
            // the current category.
            this.LoadNetTemplatesByPageNo(1);
        }

        private void txtFileName_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the name box runs the same query as the button.
            if (e.KeyCode == Keys.Return)
            {
                btnQuery_Click(sender, e);
            }
        }


        #endregion
    }
}
