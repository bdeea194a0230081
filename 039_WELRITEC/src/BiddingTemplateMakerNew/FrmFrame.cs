/*
 * Shows a template project's chapters as a clickable side list and saves, reorders and exports
 * them. The constructor stores the project folder, and Load then builds the list from
 * FileNavigation.xml, prepares the shared FrmMainControl data and the sub-frames, and starts a
 * watcher for changed .docx files. A chapter click passes the current and the target item to a
 * NavigationControl. Its state objects report back through RefreshDataHandle,
 * UpdateCurrentStateHandle and ShowMessageEventHandle, and _currentNavigationUserControl only
 * moves to the target when the target state asks for it. Add, move, modify and delete edit
 * _chapterLists and _navigationUserControls together, and SaveNavigationFile writes the list back.
 */
#region
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Controls.Asynchronous;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.BiddingTemplateMaker.BusinessLogic;
using WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMaker.Model;
using WELRITEC.BiddingTemplateMaker.Properties;
using WELRITEC.BiddingTemplateMaker.Views.EvaluationMethod;
using WELRITEC.BiddingTemplateMakerNew.Views.Constract;
using WELRITEC.BidOpeningList;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManagerForChoice;
using WELRITEC.Res;
using WELRITEC.StructuralIndicators;
using WELRITEC.StructuralIndicators.Model;
using WELRITEC.TenderStructure;
using ObjectListViewEx;
using SkinForm.FormUI;
#endregion

using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
namespace WELRITEC.BiddingTemplateMakerNew
{
    public partial class FrmFrame : FrmSkin
    {
        /// <summary>
        /// Static, so every instance shares the last folder given to a constructor. GetChapterData
        /// and SaveNavigationFile build the FileNavigation.xml path from it.
        /// </summary>
        public static string _startUpPath;
        /// <summary>
        /// Set once, when the type is first used: the application start-up folder joined with
        /// Res\NavigationImages.
        /// </summary>
        private static string _chapterImagePath = Path.Combine(BaseLibrary.Application.GetApplicationStarupPath(), @"Res\NavigationImages");
        public FrmBiddingFileFormatFrame FrmTenderStructureFrame;
        private FrmEvaluationMethodFrame _frmEvluationMethodInstance;
        private FrmContractFrame _frmContractFrame;
        private BiddingTemplateMaker.FrmMain _frmMain;

        /// <summary>
        /// Chapter order as written to FileNavigation.xml. SetNavigationControl replaces it, and
        /// the up/down handlers rebuild it from the order of the controls.
        /// </summary>
        private List<ChapterItem> _chapterLists = new List<ChapterItem>();

        private FrmForWordNewEdit _frmEdit;
        private FrmForWordNewEdit _frmPdf;
        /// <summary>
        /// Navigation controls in display order. A chapter skipped while building the list has no
        /// entry here, so its indexes can differ from those of _chapterLists.
        /// </summary>
        private List<NavigationUserControl> _navigationUserControls = new List<NavigationUserControl>();

        public bool _isPrequalification = false;
        /// <summary>
        /// Chapter whose content is shown. UpdateCurrentStateHandle moves it to the target, and
        /// SetNavigationControl, lblDown_Click and lblDelete_Click also set it directly.
        /// </summary>
        private NavigationUserControl _currentNavigationUserControl = null;
        public List<ChapterItem> NavchapterLists
        {
            get { return _chapterLists; }
        }

        public NavigationUserControl CurrentNavigationUserControl
        {
            get { return _currentNavigationUserControl; }
        }
        private NavigationUserControl _selectedNavigation;
        /// <summary>
        /// Last clicked item. It becomes current only when the target state raises
        /// UpdateCurrentState.
        /// </summary>
        private NavigationUserControl _targetNavigationUserControl = null;

        /// <summary>
        /// Only OnChanged sets this to true, and nothing here resets it. Once a watched .docx
        /// changes, every later close runs the full save.
        /// </summary>
        private bool isUpdate = false;

        public FrmEvaluationMethodFrame FrmEvluationMethodInstance
        {
            get
            {
                return _frmEvluationMethodInstance;
            }

            set
            {
                _frmEvluationMethodInstance = value;
            }
        }

        public FrmContractFrame FrmContractFrameInstance
        {
            get
            {
                return _frmContractFrame;
            }

            set
            {
                _frmContractFrame = value;
            }
        }
        public NavigationControl navigationControl { get; set; }

        public BiddingTemplateMaker.FrmMain FrmMain
        {
            get
            {
                return _frmMain;
            }

            set
            {
                _frmMain = value;
            }
        }

        public FrmForWordNewEdit FrmEditInstance
        {
            get
            {
                return _frmEdit;
            }

            set
            {
                _frmEdit = value;
            }
        }

        public FrmForWordNewEdit FrmPdfInstance
        {
            get
            {
                return _frmPdf;
            }

            set
            {
                _frmPdf = value;
            }
        }
        
        /// <summary>
        /// Hold the pair last passed to RefreshDataHandle. asynchSaveDatamethod reads them when the
        /// loader runs, so a second call made before the loader finishes replaces them.
        /// </summary>
        private IChpater.MethodDelegate CallBackMethod;
        //同步方法中任意一次
        private AsynchLoader.DelegateThread LastBeforeDelegate;

        public FrmFrame(string startUpPath)
        {
            InitializeComponent();
            //如果不设置，会报错：“线程间操作无效: 从不是创建控件“listView1”的线程访问它。”
            Control.CheckForIllegalCrossThreadCalls = false;

            // Both values get the same folder. The watcher and the sub-frames read
            // Consts.EditPath, while the navigation file is found through _startUpPath.
            _startUpPath = startUpPath;
            Consts.EditPath = _startUpPath;
        }

        private void FrmFrame_Load(object sender, EventArgs e)
        {
            try
            {
                // Compared in lower case, so any spelling of the prequalification type code
                // matches. If the code is null, ToLower throws and the catch below skips the rest
                // of Load.
                _isPrequalification = Consts.templateTypeCode.ToLower() == "prequalificationfile" ? true : false;
                Consts.IsPrequalification = _isPrequalification;
                pnlNewFile.BackColor = GlobalColors.NaviActiveBackColor;
                // Builds the list and fires a click on the chosen chapter. That click's Invoke
                // waits for the UI thread, so the chapter request normally runs after this handler
                // has returned.
                SetNavigationControl();
                FrmMainControl.FrmMainControlManager().InitSingleFileBaseInfo();
                FrmMainControl.FrmMainControlManager().InitEvaluationFactors();
                FrmMainControl.FrmMainControlManager().InitBidPriceTableIndex();
            
               
                FrmMainControl.FrmMainControlManager().InitBidPriceTableIndex();

                // Runs after the manager's Init calls, because the bid price manager takes
                // bidPriceTableInfoList as those calls left it.
                InitialSubForm();
                // Started last. Only .docx changes made after this point can set isUpdate.
                CreateDictoryChangedWatcher();
            }
            catch (Exception ex)
            {
                // Failures are only logged. The form still opens, possibly with an empty list or
                // without sub-frames.
                LogHelper.WriteLog(ex.Message);
            }
        }



        /// <summary>
        /// Copies files recursively, overwriting files of the same name, and returns 1 on success
        /// or -1 on any exception. Files copied before a failure stay in place. Example: a\x.txt
        /// and a\b\y.txt copied to d give d\x.txt and d\b\y.txt.
        /// </summary>
        public static int CopyFolder(string sourceFolder, string destFolder)
        {
            try
            {
                if (!System.IO.Directory.Exists(destFolder))
                {
                    System.IO.Directory.CreateDirectory(destFolder);
                }
                string[] files = System.IO.Directory.GetFiles(sourceFolder);
                foreach (string file in files)
                {
                    string name = System.IO.Path.GetFileName(file);
                    string dest = System.IO.Path.Combine(destFolder, name);
                    System.IO.File.Copy(file, dest, true);
                }
                string[] folders = System.IO.Directory.GetDirectories(sourceFolder);
                foreach (string folder in folders)
                {
                    string name = System.IO.Path.GetFileName(folder);
                    string dest = System.IO.Path.Combine(destFolder, name);
                    CopyFolder(folder, dest);
                }
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// The watcher covers every .docx under Consts.EditPath, including subfolders, and each
        /// change sets isUpdate. Each call creates a further watcher and ties its disposal to
        /// FormClosed.
        /// </summary>
        public void CreateDictoryChangedWatcher(string fileter = null)
        {

            // FileSystemWatcher throws ArgumentException when the folder does not exist. From Load
            // that exception is caught and logged.
            FileSystemWatcher watcher = new FileSystemWatcher(Consts.EditPath);

            //属性、大小、最新写入和创建时间的更改
            watcher.NotifyFilter = NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;

            //OnChanged事件消息
            watcher.Changed += OnChanged;

            //监控文件夹时崩溃:内部缓冲区溢出
            watcher.Error += new ErrorEventHandler(Watcher_Error);

            //只过滤docx后缀的文件
            watcher.Filter = "*.docx";

            //监控这个文件夹下的子文件夹
            watcher.IncludeSubdirectories = true;

            //启动  
            watcher.EnableRaisingEvents = true;
            // The lambda keeps the watcher alive until the form closes, and disposing it then
            // stops its events.
            this.FormClosed += (s, args) => watcher.Dispose();
        }

        /// <summary>
        /// Events lost in a buffer overflow are not replayed. After an error, isUpdate depends on
        /// changes that are reported later.
        /// </summary>
        private void Watcher_Error(object sender, ErrorEventArgs e)
        {
            LogHelper.WriteLog($@"异常==>监控文件夹时崩溃:内部缓冲区溢出");
        }

        /// <summary>
        /// 内部对象改变触发更改标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Called on a watcher thread. It only writes the flag, which
            // FrmBidTemplateMakerMain_FormClosing later reads.
            isUpdate = true;
        }

        /// <summary>
        /// Each sub-form is created only when its field is still null, so an instance assigned
        /// before Load is kept.
        /// </summary>
        private void InitialSubForm()
        {

            try
            {
                if (this.FrmEvluationMethodInstance == null)
                {
                    this.FrmEvluationMethodInstance = new FrmEvaluationMethodFrame(this, null);
                }

                // With "?." a missing setting gives false, and the comparison ignores case. The
                // value is passed to three of the sub-forms.
                var singleFileVisible = SettingConfig.SystemConfigManager().GetAppSettingsKeyNewValue("SingleFileVisible")?.ToLower() == "true";

                //不是从查看最终文本进来的，则实例化
                if (FrmEvluationMethodInstance._frmMain == null)
                {
                    var structuralVto = new StructuralIndicatorsVto()
                    {
                        factorTemplatePath = Consts.FactorTemplatesPath,
                        filePath = Consts.EditPath,
                        isPack = false,
                        isShowDefaultIndicatorsTemplate = false,
                        isPrequalification = _isPrequalification,
                        isShowEvlPoint = Consts.IsShowPoint,
                        packNameConstValue = Consts.PackNameConstValue,
                        isSingleFileImportVisisble = singleFileVisible
                    };
                    // Builds the evaluation view from the shared Consts values and the
                    // prequalification flag worked out in Load.
                    FrmEvluationMethodInstance._frmMain = new StructuralIndicators.FrmMain(structuralVto);
                }

                //不是从查看最终文本进来的，则实例化
                if (this.FrmTenderStructureFrame == null)
                {
                    this.FrmTenderStructureFrame = new FrmBiddingFileFormatFrame(this, null);
                }

                if (this.FrmTenderStructureFrame._frmTenderStruct == null)
                {
                    // Takes the edit folder, the prequalification flag and the professional type
                    // code, with empty strings in the remaining text arguments.
                    this.FrmTenderStructureFrame._frmTenderStruct = new FrmTenderStruct(Consts.EditPath, Consts.IsPrequalification, "", Consts.professionalTypeCode, "", singleFileVisible);
                }

                if (this.FrmTenderStructureFrame._frmBidPriceManager == null)
                {
                    var noComprehensiveAssessment = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
                    // Gets an empty DataItemList and the manager's bidPriceTableInfoList, filled
                    // or not by the Init calls in Load.
                    FrmTenderStructureFrame._frmBidPriceManager = new FrmBidPriceManager(Consts.EditPath, noComprehensiveAssessment, new DataItemList(), FrmMainControl.FrmMainControlManager().bidPriceTableInfoList, "", "", "", singleFileVisible);
                }
            }
            catch (Exception ex)
            {
                // One failure skips the creations after it, and the exception is only logged.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Row counter for placing the items. It is reset per rebuild and incremented per added
        /// item: with 50-pixel items, the third sits at y=100.
        /// </summary>
        public int idx = 0;
        /// <summary>
        /// 初始化文件章节
        /// </summary>
        public void SetNavigationControl()
        {
            try
            {
                // The old items are removed from the panel before new ones are created from the
                // file.
                pnlNavigationMenu.Controls.Clear();

                idx = 0;
                _navigationUserControls.Clear();
                // The Id is kept before clearing so that the rebuild, for example after a new
                // chapter is added, keeps the same chapter selected.
                string currentId = _currentNavigationUserControl == null ? null : _currentNavigationUserControl.Id;
                _currentNavigationUserControl = null;
                _targetNavigationUserControl = null;

                // A missing or unreadable file gives an empty list. Then no item is built and no
                // click is fired.
                ChapterList chapterLists = GetChapterData("FileNavigation.xml");
                // Replaces the whole list, so chapters skipped below stay in _chapterLists and are
                // written back by SaveNavigationFile.
                _chapterLists = FrmMainControl.FrmMainControlManager().ChapterDataListAdapater(chapterLists.ItemList);

                if (_chapterLists != null && _chapterLists.Count > 0)
                {
                    foreach (ChapterItem chapterItem in _chapterLists)
                    {
                        //资格预审文件不生成工程量清单，需要去掉工程量清单章节
                        if (Consts.IsPrequalification && chapterItem.Name.ToLower() == "EngineeringBill".ToLower())
                        {
                            continue;
                        }

                        NavigationUserControl uc = SetNavigationControl(chapterItem);
                        _navigationUserControls.Add(uc);

                        // Both fields are cleared before each rebuild: the new control of the
                        // chapter that was current becomes both the current and the target item,
                        // else the first new control.
                        if (_currentNavigationUserControl == null || (currentId != null && uc.Id == currentId))
                        {
                            _currentNavigationUserControl = uc;
                        }

                        if (_targetNavigationUserControl == null || (currentId != null && uc.Id == currentId))
                        {
                            _targetNavigationUserControl = uc;
                        }
                    }
                }

                // A new NavigationControl is made on every rebuild. It has to exist before
                // NavigationMouseClick reads it.
                navigationControl = new NavigationControl(this);
                if (_targetNavigationUserControl != null)
                {
                    // Simulates a click with null event arguments, which loads the selected
                    // chapter.
                    NavigationMouseClick(_targetNavigationUserControl, null);
                }

                // The window title shows Consts.FileName.
                this.Text = $"范本制作工具-{Consts.FileName}";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 返回新切换的 用户控件
        /// </summary>
        /// <returns></returns>
        public NavigationUserControl SetNavigationControl(ChapterItem chapterItem)
        {
            try
            {
                NavigationUserControl uc = new NavigationUserControl(chapterItem);

                // Uses the icon named after the chapter title when it exists, otherwise the shared
                // fallback icon. If neither file exists, the control keeps its own image.
                string iconFilePath = Path.Combine(Consts.PlatformResPath, uc.Title + ".png");
                if (File.Exists(iconFilePath))
                {
                    uc.Image = new Bitmap(iconFilePath);
                }
                else
                {
                    iconFilePath = Path.Combine(Consts.PlatformResPath, "招标公告.png");
                    if (File.Exists(iconFilePath))
                    {
                        uc.Image = new Bitmap(iconFilePath);
                    }
                }
                
                // Rows are stacked by height: with idx 3 and 40-pixel items, y=120.
                uc.Location = new Point(0, uc.Height * idx);
                // Removing the handler first keeps a single subscription.
                uc.MouseClick -= NavigationMouseClick;
                uc.MouseClick += NavigationMouseClick;

                pnlNavigationMenu.Controls.Add(uc);
                idx++;

                return uc;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 章节点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavigationMouseClick(object sender, MouseEventArgs e)
        {
            _targetNavigationUserControl = sender as NavigationUserControl;

            if (!navigationControl.IsCanLeave)
            {
                return;
            }

            navigationControl.CurrentNavigationItem = _currentNavigationUserControl;
            navigationControl.TargetNavigationItem = _targetNavigationUserControl;

            // GetCurrentInformationType returns the state objects. Removing each handler before
            // adding it stops repeated clicks on the same state from stacking handlers.
            navigationControl.CurrentState = navigationControl.GetCurrentInformationType(navigationControl.CurrentNavigationItem);
            navigationControl.TargetState = navigationControl.GetCurrentInformationType(navigationControl.TargetNavigationItem);

            navigationControl.CurrentState.RefreshDataEvent -= this.RefreshDataHandle;
            navigationControl.CurrentState.RefreshDataEvent += this.RefreshDataHandle;
            navigationControl.TargetState.RefreshDataEvent -= this.RefreshDataHandle;
            navigationControl.TargetState.RefreshDataEvent += this.RefreshDataHandle;

            // Only the target state reports UpdateCurrentState, so the current item moves only
            // when the target state has accepted the switch.
            navigationControl.TargetState.UpdateCurrentState -= UpdateCurrentStateHandle;
            navigationControl.TargetState.UpdateCurrentState += UpdateCurrentStateHandle;
            

            // Only the current state's messages reach the loading overlay.
            navigationControl.CurrentState.ShowMessageEvent -= ShowMessageEventHandle;
            navigationControl.CurrentState.ShowMessageEvent += ShowMessageEventHandle;

            // The clicked item is highlighted before its data is requested. Passing isValid true
            // is needed, or the method does nothing.
            SetNavigationBackColor(_targetNavigationUserControl, true, true);

            // The thread only calls Invoke, so Request runs on the UI thread once this click
            // handler has returned. Invoke blocks the helper thread until Request finishes.
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    navigationControl.Request("");
                }));
            }));
            thread.Start();
        }

        /// <summary>
        /// Raised by the target state once the switch is done. The clicked item then becomes the
        /// one that the up, down, modify and delete buttons act on.
        /// </summary>
        private void UpdateCurrentStateHandle()
        {

            _currentNavigationUserControl = _targetNavigationUserControl;

        }
        /// <summary>
        /// 显示统一的提示消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="visible"></param>
        public void ShowMessageEventHandle(string message, bool visible = true)
        {

            try
            {
                asynchSaveData.Visible = visible;
                asynchSaveData.BringToFront();
                asynchSaveData.LoadingInfo = message;
                asynchSaveData.Refresh();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// 设置导航项目的背景色
        /// </summary>
        /// <param name="navigationUserControl"></param>
        /// <param name="isSelected"></param>
        public void SetNavigationBackColor(NavigationUserControl navigationUserControl, bool isSelected, bool isValid = false)
        {
            try
            {
                if (!isValid)
                {
                    return;
                }

                foreach (var item in pnlNavigationMenu.Controls)
                {
                    // The cast assumes every child of the menu panel is a NavigationUserControl.
                    // All items are added either by the item-building overload or by
                    // lblDelete_Click.
                    NavigationUserControl nuc = (NavigationUserControl)item;

                    nuc.isSelected = false;
                    nuc.LabelForeColor = Color.Black;
                    nuc.LabelBackColor = Color.FromArgb(234, 240, 248);
                    nuc.PanelLeftColor = Color.FromArgb(234, 240, 248);
                    nuc.picChapter.BackColor = Color.FromArgb(234, 240, 248);

                    // The new bitmap is assigned before the old one is disposed, so the control
                    // never holds a disposed image.
                    var oldImage = nuc.Image;
                    string notSelectIconFilePath = Path.Combine(Consts.PlatformResPath, nuc.Title + ".png");
                    if (File.Exists(notSelectIconFilePath))
                    {
                        nuc.Image = new Bitmap(notSelectIconFilePath);
                    }
                    else
                    {

                        notSelectIconFilePath = Path.Combine(Consts.PlatformResPath, "招标公告.png");
                        nuc.Image = new Bitmap(notSelectIconFilePath);
                    }
                    oldImage?.Dispose();

                    // An item is marked only when Id, chapter type and title all match the passed
                    // control.
                    if (nuc.Id == navigationUserControl.Id && nuc.ChapterInfo.ChapterType == navigationUserControl.ChapterInfo.ChapterType && nuc.ChapterInfo.title == navigationUserControl.ChapterInfo.Title)
                    {
                        nuc.SetBackGroundColor(isSelected);
                    }
                }
                navigationUserControl.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        public bool IsThreadRun { get; set; }
        //再定义一个变量保存最优指标荐才中的回调方法
        public void RefreshDataHandle(AsynchLoader.DelegateThread delegateMethod, string message, IChpater.MethodDelegate callBackMethod,bool isThread)
        {
            try
            {
                this.CallBackMethod = callBackMethod;
                this.LastBeforeDelegate = delegateMethod;
                this.IsThreadRun = isThread;
                asynchSaveData.LoadingInfo = message;
                if (isThread)
                {
                    // Removing the handler first keeps the handler from firing twice when several
                    // states call this method.
                    asynchSaveData.OnThreadMethod -= asynchSaveDatamethod;
                    asynchSaveData.OnThreadMethod += asynchSaveDatamethod;

                    asynchSaveData.BringToFront();
                    asynchSaveData.Visible = true;
                    asynchSaveData.Start();
                }
                else
                {
                    if (LastBeforeDelegate != null)
                        LastBeforeDelegate.Invoke();

                    if (this.CallBackMethod != null)
                    {
                        CallBackMethod.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Both delegates run only if a work delegate was stored. The loader is hidden after the
        /// work, and pnlLoading after a callback. If an exception is thrown, it is logged and those
        /// panels are left as they were.
        /// </summary>
        private void asynchSaveDatamethod()
        {

            try
            {
                if (LastBeforeDelegate != null)
                {
                    LastBeforeDelegate.Invoke();
                    if (CallBackMethod != null)
                    {
                        CallBackMethod.Invoke();
                        pnlLoading.Visible = false;
                    }
                    asynchSaveData.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Whatever the arguments, hides the Word panel and shows pnlContent.
        /// </summary>
        public void SetPanelVisibility(bool _wordVisible, bool _formVisible)
        {
            this.pnlWord.Visible = false;

            this.pnlContent.Visible = true;
        }

        /// <summary>
        /// Reads the chapter list, root element chapterList, from the start-up folder and returns
        /// an empty list when the file is missing or reading fails. For any type except
        /// biddingfile, EngineeringBill items are dropped. Example: "PrequalificationFile" becomes
        /// "prequalificationfile", which is not "biddingfile", so EngineeringBill is removed.
        /// </summary>
        public ChapterList GetChapterData(string fileName)
        {
            try
            {
                string getStartupPath = FrmFrame._startUpPath;
                string fileNavigation = Path.Combine(getStartupPath, fileName);

                if (!File.Exists(fileNavigation))
                {
                    return new ChapterList();
                }

                ChapterList chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(fileNavigation, "chapterList");

                if (Consts.templateTypeCode.ToLower() != "biddingfile")
                {
                    // The exact-case name is used here, while SetNavigationControl also drops the
                    // same chapter case-insensitively for prequalification. A null ItemList throws
                    // and ends in the empty list.
                    chapterList.ItemList = chapterList.ItemList.FindAll(x => x.name != "EngineeringBill");
                }
                return chapterList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取导航文件出错", ex);
                return new ChapterList();
            }
        }

        /// <summary>
        /// A new chapter goes just after the current item, is saved, and the list is rebuilt with
        /// the selection kept. Example: current at index 2, new chapter at index 3. If the current
        /// Id is not found, FindIndex gives -1 and the chapter goes first.
        /// </summary>
        private void lblNewFile_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ChapterItem chapter = GetNewChapter();
                // The dialog leaves an empty id when no chapter was chosen.
                if (string.IsNullOrEmpty(chapter.id))
                {
                    return;
                }
                //检查章节中是否有相同的数据
                foreach (var item in _chapterLists)
                {
                    // Both the title and the chapter type must be new. The first clash found stops
                    // the add with a message.
                    if (item.Title == chapter.Title)
                    {
                        MessageBox.Show("范本已有相同章节名称，不可重复添加：" + item.Title);
                        return;
                    }
                    if (item.Name == chapter.Name)
                    {
                        MessageBox.Show("范本已包含相同章节类型，不可重复添加：" + item.Title);
                        return;
                    }
                }
                var index = _navigationUserControls.FindIndex(x => x.Id == _currentNavigationUserControl.Id);
                _chapterLists.Insert(index + 1, chapter);
                SaveNavigationFile();
                SetNavigationControl();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Writes the whole _chapterLists to FileNavigation.xml in the start-up folder, the file
        /// GetChapterData reads. Errors are logged and the user is not told.
        /// </summary>
        private void SaveNavigationFile()
        {
            try
            {
                string getStartupPath = FrmFrame._startUpPath;
                string fileNavigation = getStartupPath + Path.DirectorySeparatorChar + "FileNavigation.xml";
                XmlSerializerHelper.SerializerToFile(_chapterLists, "chapterList", fileNavigation);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Shows the add-chapter dialog modally and returns the chapter field it set. The field is
        /// read after Dispose.
        /// </summary>
        private ChapterItem GetNewChapter()
        {
            //进入新任务弹出窗口
            BiddingTemplateMaker.FrmAddNavigation frm = new BiddingTemplateMaker.FrmAddNavigation(_startUpPath, Consts.templateTypeCode, new ChapterItem());
            frm.ShowDialog();
            frm.Dispose();
            return frm.chapter;
        }

        /// <summary>
        /// Shows the loading overlay with the target's title in its text. A null target throws
        /// here. The overlay stays visible until other code hides it.
        /// </summary>
        public void LoadData()
        {
            this.asynchSaveData.LoadingInfo = string.Format("正在加载{0}相关数据...", _targetNavigationUserControl.Title);

            //获取主窗口的长和宽（解决无边窗体的最大化的长和宽）
            int width = SystemInformation.PrimaryMonitorSize.Width;
            int height = SystemInformation.PrimaryMonitorSize.Height;
            this.asynchSaveData.Visible = true;
            this.pnlLoading.BringToFront();
            this.pnlLoading.Visible = true;
        }

        /// <summary>
        /// 向上移动导航项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblUp_Click(object sender, EventArgs e)
        {
            try
            {
                //找到位置
                var index = _navigationUserControls.FindIndex(x => x.Title == _currentNavigationUserControl.Title);
                if (index > 0)
                {
                    NavigationUserControl oldNavigationUserControl = _navigationUserControls[index - 1];
                    //交换列表位置
                    _navigationUserControls[index] = oldNavigationUserControl;
                    _navigationUserControls[index - 1] = _currentNavigationUserControl;
                    //交换显示关系
                    Point oldPoint = new Point(_currentNavigationUserControl.Location.X, _currentNavigationUserControl.Location.Y);
                    _currentNavigationUserControl.Location = oldNavigationUserControl.Location;
                    oldNavigationUserControl.Location = oldPoint;
                }
                // _chapterLists is rebuilt from the control order on every click, even without a
                // swap, and only holds chapters that have controls. The file is written on close
                // or at the next save.
                _chapterLists = new List<ChapterItem>();
                foreach (var item in _navigationUserControls)
                {
                    NavigationUserControl navigationUserControl = item as NavigationUserControl;
                    if (navigationUserControl != null)
                        _chapterLists.Add(navigationUserControl.ChapterInfo);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 向下移动导航项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDown_Click(object sender, EventArgs e)
        {
            try
            {
                //找到位置
                var index = _navigationUserControls.FindIndex(x => x.Title == _currentNavigationUserControl.Title);
                // If no item matches, index -1 throws here and the exception is logged.
                _currentNavigationUserControl = _navigationUserControls[index];
                if (index < _chapterLists.Count - 1 && index + 1 < _navigationUserControls.Count)
                {
                    NavigationUserControl oldNavigationUserControl = _navigationUserControls[index + 1];
                    //交换列表位置
                    _navigationUserControls[index] = oldNavigationUserControl;
                    _navigationUserControls[index + 1] = _currentNavigationUserControl;
                    //交换显示关系
                    Point oldPoint = new Point(_currentNavigationUserControl.Location.X, _currentNavigationUserControl.Location.Y);
                    _currentNavigationUserControl.Location = oldNavigationUserControl.Location;
                    oldNavigationUserControl.Location = oldPoint;

                    _chapterLists = new List<ChapterItem>();
                    foreach (var item in _navigationUserControls)
                    {
                        NavigationUserControl navigationUserControl = item as NavigationUserControl;
                        if (navigationUserControl != null)
                            _chapterLists.Add(navigationUserControl.ChapterInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 点击修改按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblModify_Click(object sender, EventArgs e)
        {
            try
            {
                var chapterItem = _chapterLists.Find(x => x.id == _currentNavigationUserControl.Id);
                if (chapterItem == null)
                {
                    return;
                }
                if (chapterItem.CanEditor != "N")
                {

                    string oldTitle = chapterItem.title;

                    BiddingTemplateMaker.FrmAddNavigation frm = new BiddingTemplateMaker.FrmAddNavigation(_startUpPath, Consts.templateTypeCode, chapterItem);
                    frm.Text = "修改章节";
                    frm.ShowDialog();
                    if (!frm.isCancelFlag)
                    {
                        _currentNavigationUserControl.Title = frm.chapter.title;
                        _currentNavigationUserControl.Name = frm.chapter.Name;
                        // Writes the chapter name into the fully qualified
                        // Consts.templateTypeCode, a static value that other code reads.
                        WELRITEC.MaterialsManager.Common.Consts.templateTypeCode = frm.chapter.Name;
                        //处理显示
                        var _deleteNavigationIndex = _chapterLists.FindIndex(x => x.id == _currentNavigationUserControl.Id);
                        // The chapter is replaced at the index found by Id, so the list keeps its
                        // order.
                        _chapterLists[_deleteNavigationIndex] = frm.chapter;
                    }

                    frm.Dispose();
                }
                else
                {
                    FrmMessage.Show("当前章节为固定章节，不允许修改");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// “删除”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelete_Click(object sender, EventArgs e)
        {
            try
            {

                ChapterItem deleteChapter = _currentNavigationUserControl.ChapterInfo;
                ChapterItem secondChapter = new ChapterItem();
                ChapterItem firstChapter = new ChapterItem();

                if (deleteChapter == null)
                {
                    return;
                }

                if (deleteChapter.name == "BidEvaluation" || deleteChapter.name == "TenderDocument")
                {
                    MessageBox.Show("禁止删除此章节");
                    return;
                }

                if (deleteChapter.CanEditor != "N")
                {

                    //单文件招标文件删除导航
                    string msg = string.Format("是否删除【{0}】?", _currentNavigationUserControl.Title.Trim());
                    if (!(FrmMessage.Show(msg, "删除", FrmMessageType.Confirm) == DialogResult.Yes))
                        return;



                    //处理显示
                    var _deleteNavigationIndex = _chapterLists.FindIndex(x => x.title == deleteChapter.title);
                    // Removed by title from the chapter list and by Title from the controls. The
                    // two indexes are looked up separately because the lists can differ.
                    _chapterLists.RemoveAt(_deleteNavigationIndex);

                    //删除集合中的用户控件数据
                    _deleteNavigationIndex = _navigationUserControls.FindIndex(x => x.Title == _currentNavigationUserControl.Title);
                    _navigationUserControls.RemoveAt(_deleteNavigationIndex);

                    //先将导航栏的全部控件清空（主要是清空集合）
                    pnlNavigationMenu.Controls.Clear();

                    // With no chapters left, the empty-document text is set and nothing is
                    // selected.
                    if (_navigationUserControls.Count == 0)
                    {
                        SetPanelVisibility(true, false);
                        this.lblEmptyDocumentInfo.Text = "章节不存在，可通过上方的【新建章节】创建章节";
                        return;
                    }

                    //重新调整点击按钮的显示顺序
                    int h = _navigationUserControls[0].Height;
                    for (int i = 0; i < _navigationUserControls.Count; i++)
                    {
                        _navigationUserControls[i].Location = new Point(0, h * i);
                    }

                    pnlNavigationMenu.Controls.AddRange(_navigationUserControls.ToArray());

                    // The first item becomes current, its chapter is requested through a simulated
                    // click, and it is then painted as active.
                    _currentNavigationUserControl = (NavigationUserControl)pnlNavigationMenu.Controls[0];
                    NavigationMouseClick(_currentNavigationUserControl, null);
                    SetNavigationBackColor(_currentNavigationUserControl);
                    FrmMessage.Show("删除成功");
                }
                else
                {
                    FrmMessage.Show("当前章节为固定章节，不允许删除");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show("删除失败，原因：" + ex.Message);
            }
            finally
            {
                SaveNavigationFile();
            }
        }
        /// <summary>
        /// Paints one item in the active colours without touching the others.
        /// </summary>
        private void SetNavigationBackColor(NavigationUserControl control)
        {
            control.LabelBackColor = GlobalColors.NaviActiveBackColor;
            control.LabelForeColor = Color.White;
            control.Image = control.Image;//刷新控件ImGreen背景偏灰解决
        }
        //窗体关闭结束主进程
        private void FrmBidTemplateMakerMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                // Only 是 (Yes, as an Ask box answers) continues. Any other answer cancels the close.
                DialogResult closeWindow = FrmMessage.Show("确定要退出工具？", FrmMessageType.Ask);
                if (closeWindow != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }

                // The navigation file is written at exit once its chapters were shown, so reordered
                // or renamed chapters are kept. isUpdate is set only by the file watcher when a .docx
                // under EditPath changes. If no document changed, nothing below runs.
                if (_navigationUserControls.Count > 0)
                {
                    this.SaveNavigationFile();
                }
                if (isUpdate)
                {

                    // The overlay stays up through the steps below, and ShowMessageEventHandle
                    // repaints it for each step.
                    pnlLoading.BringToFront();
                    pnlLoading.Visible = true;
                    ShowMessageEventHandle("开始保存文件", true);

                    if (FrmMain != null)
                    {
                        // The order is: main document, tender structure variables, evaluation
                        // method data, bid price tables, and then the merged PDF built from the
                        // saved parts.
                        FrmMain.SaveDocument();
                    }

                    ShowMessageEventHandle("开始保存范本系统变量", true);
                    if (this.FrmTenderStructureFrame != null)
                    {
                        this.FrmTenderStructureFrame.SaveDataToXmlFile();
                    }
                    ShowMessageEventHandle("开始保存评审办法", true);
                    if (_frmEvluationMethodInstance != null)
                    {
                        if (_frmEvluationMethodInstance._frmMain != null)
                        {
                            _frmEvluationMethodInstance._frmMain.SaveData();
                        }
                    }
                    SaveBidPriceTableTemplate();
                    //保存时，将生成的招标文件放到编制文件夹
                    string wordFileName = string.Empty;
                    // GeneratePDFFile reports progress through UpdateMessageHandler and returns
                    // the PDF path. The Word path it fills in is not used on close.
                    string pdfFilePath = FrmMainControl.FrmMainControlManager().GeneratePDFFile(UpdateMessageHandler, ref wordFileName);


                    // Named after TemplateProperty.id when that is set, otherwise after
                    // Consts.Bidding_FileName. Example: id "abc" gives abc.pdf in EditPath.
                    string tenderFileName = Consts.Bidding_FileName + ".pdf";
                    if (!string.IsNullOrEmpty(FrmMainControl.FrmMainControlManager().TemplateProperty.id))
                    {
                        tenderFileName = FrmMainControl.FrmMainControlManager().TemplateProperty.id + ".pdf";
                    }
                    string targetTenderPath = Path.Combine(Consts.EditPath, tenderFileName);

                    // Overwrites any earlier PDF of the same name.
                    File.Copy(pdfFilePath, targetTenderPath, true);

                    ShowMessageEventHandle("保存文件完成", true);
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message);
                // Hides the overlay so the question is visible. Only Yes lets the form close.
                pnlLoading.Visible = false;
                if (FrmMessage.Show("保存失败，原因：" + exception.Message + "\r\n是否仍要退出？", FrmMessageType.Confirm) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Copies BidPriceTableIndex.xml and the BidOpeningList folder into the Chapters subfolder
        /// of EditPath. Nothing is copied if the index file is missing. The target folder is
        /// deleted and recreated, so files removed from the source do not linger. Errors are
        /// logged.
        /// </summary>
        private void SaveBidPriceTableTemplate()
        {

            try
            {
                string sourceFilepath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                string sourceBidPriceTableDic = Path.Combine(Consts.EditPath, "BidOpeningList");
                if (!File.Exists(sourceFilepath))
                {
                    return;
                }

                string targetFilePath = Path.Combine(Consts.EditPath, @"Chapters\BidPriceTableIndex.xml");
                if (File.Exists(targetFilePath))
                {
                    File.Delete(targetFilePath);
                }

                File.Copy(sourceFilepath, targetFilePath, true);

                string bidPriceTable = Path.Combine(Consts.EditPath, @"Chapters\BidOpeningList");
                if (Directory.Exists(bidPriceTable))
                {
                    Directory.Delete(bidPriceTable, true);
                }

                Directory.CreateDirectory(bidPriceTable);

                var helper = new FileAndPathHelper();
                helper.CopyDirectory(sourceBidPriceTableDic, bidPriceTable);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Progress callback for GeneratePDFFile: the sender carries the message text. A non-string
        /// sender or an empty text is ignored.
        /// </summary>
        public void UpdateMessageHandler(object sender, EventArgs e)
        {
            string message = sender as string;
            if (!string.IsNullOrEmpty(message))
            {
                ShowMessageEventHandle(message, true);
            }
        }

        /// <summary>
        /// 响应章节1切换2刷新主界面章节3为主界面提供数据
        /// </summary>
        /// <param name="templateTypeCode"></param>
        /// <param name="materialId"></param>
        public void UpdateCurrentChapterMaterialIDHandle(string templateTypeCode, string materialId)
        {
            try
            {
                if (NavchapterLists != null && NavchapterLists.Count > 0)
                {
                    var chapterItem1 = NavchapterLists.Find(x => x.name == templateTypeCode);
                    if (chapterItem1 != null)
                    {
                        chapterItem1.MaterialsFileID = materialId;
                    }
                    switch (templateTypeCode.ToLower())
                    {
                        // Contract parts live as sub-items of the contract chapter and are matched
                        // by exact name. A missing sub-item throws, which is logged, and then
                        // nothing is saved.
                        case "specialcontract":
                        case "additionalcontract":
                        case "attachmentcontract":
                            {
                                //获取格式
                                var chapterItem = NavchapterLists.Find(x => x.name.ToLower() == "contract");
                                if (chapterItem != null && chapterItem.SubItemList != null)
                                {
                                    var chapterItem2 = chapterItem.SubItemList.Find(x => x.name == templateTypeCode);
                                    chapterItem2.MaterialsFileID = materialId;
                                }

                                break;
                            }
                        case "tenderstructdocument":
                            {
                                //获取投标文件格式
                                var chapterItem = NavchapterLists.Find(x => x.name.ToLower() == "TenderDocument".ToLower());
                                // Assumes a TenderDocument chapter exists. A missing one throws,
                                // and the catch skips the save.
                                chapterItem.MaterialsFileID = materialId;
                                break;
                            }
                        case "bidopeninglist":
                            //获取开标一览表定义xml的id
                            {
                                var chapterItem = NavchapterLists.Find(x => x.name.ToLower() == "TenderDocument".ToLower());
                                chapterItem.BidOpeningListID = materialId;
                                break;
                            }
                        case "tenderdocumentxml":
                            {
                                var chapterItem = NavchapterLists.Find(x => x.name.ToLower() == "TenderDocument".ToLower());
                                chapterItem.TenderDocumentID = materialId;
                                break;
                            }
                        case "evaluationfile":
                            {
                                // The evaluation codes write to the BidEvaluation chapter, the
                                // document id and the index id going into separate fields.
                                var chapterItem = NavchapterLists.Find(x => x.name.ToLower() == "BidEvaluation".ToLower());
                                chapterItem.MaterialsFileID = materialId;
                                break;
                            }
                        case "evaluationindex":
                            {
                                var chapterItem = NavchapterLists.Find(x => x.name.ToLower() == "BidEvaluation".ToLower());
                                chapterItem.EvaluationIndexID = materialId;
                                break;
                            }

                    }
                    // The navigation file keeps the chapter's material, which 更新范本 looks for.
                    SaveNavigationFile();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Saves the evaluation method data to XML and uses neither argument. A null sub-frame
        /// throws and is only logged.
        /// </summary>
        public void LookEvalpointDetailsByChapterIDHandle(string templateTypeCode, string materialId)
        {
            try
            {
                //先保存所有数据
                _frmEvluationMethodInstance._frmMain.SaveDataToXmlFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Exports the merged PDF and Word files into a folder named after the template, or after
        /// the default name when the template has none. An existing folder of that name is deleted
        /// only after confirmation.
        /// </summary>
        private void roundPanelUserControl1_Click_Event(object sender, MouseEventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = @"选择目录";

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string selectedFolder = dialog.SelectedPath;
            string fileName = FrmMainControl.FrmMainControlManager().TemplateProperty.name;

            if (string.IsNullOrEmpty(fileName))
            {
                fileName = "招标文件";
            }

            string expectExportFolder = Path.Combine(selectedFolder, fileName);

            if (Directory.Exists(expectExportFolder))
            {
                DialogResult result = FrmMessage.Show($"选择的路径下包含'{fileName}'文件，是否覆盖？", FrmMessageType.Confirm);
                if (result == DialogResult.Yes)
                {
                    // Delete errors are swallowed. If the folder still exists afterwards, the
                    // check below asks the user to remove it.
                    try
                    {
                        string[] files = Directory.GetFiles(expectExportFolder);
                        foreach (var file in files)
                        {
                            if (File.Exists(file))
                            {
                                File.Delete(file);
                            }
                        }

                        Directory.Delete(expectExportFolder, true);
                    }
                    catch
                    {

                    }

                }
                else
                {
                    return;
                }
            }

            //重新生成路径
            if (!Directory.Exists(expectExportFolder))
            {
                Directory.CreateDirectory(expectExportFolder);
            }
            else
            {
                FrmMessage.Show($"请手动删除路径{expectExportFolder}");
                return;
            }
            try
            {
                pnlLoading.BringToFront();
                pnlLoading.Visible = true;

                LogHelper.WriteLog("开始导出pdf文件");
                ShowMessageEventHandle("开始保存文件", true);

                string exportedPdfPath = Path.Combine(expectExportFolder, $"{fileName}.pdf");
                string exportedwordPath = Path.Combine(expectExportFolder, $"{fileName}.docx");

                EmptyMemory.ClearMemory();
                #region//修改章节信息保存到变量中
                // Saves the chapter list first, so the merge reads the current order and titles.
                SaveNavigationFile();
                #endregion

                #region 保存投标文档结构表
                if (FrmTenderStructureFrame != null)
                {
                    LogHelper.WriteLog("合成投标文档结构内容到投标文档文本中");
                    FrmTenderStructureFrame.SaveDataToXmlFile();
                }
                #endregion

                //生成投标文档结构数据
                TenderStructure.FrmMainControl.Manager.SetEditPath(Consts.EditPath);
                ShowMessageEventHandle("开始保存投标文档结构文件", true);
                TenderStructure.FrmMainControl.Manager.GenerateTenderDoc();




                ShowMessageEventHandle("开始保存评审办法", true);
                if (_frmEvluationMethodInstance != null)
                {
                    if (_frmEvluationMethodInstance._frmMain != null)
                    {
                        LogHelper.WriteLog("开始生成评审办法文本");
                        _frmEvluationMethodInstance._frmMain.SaveData();
                    }
                }

                EmptyMemory.ClearMemory();
                //保存时，将生成的招标文件放到编制文件夹
                LogHelper.WriteLog("将所有招标章节内容合并到招标文件中");
                string wordFileName = string.Empty;
                // Merges the saved chapters into one PDF. The Word file is copied only when a Word
                // path came back.
                string pdfFilePath = FrmMainControl.FrmMainControlManager().GeneratePDFFile(UpdateMessageHandler, ref wordFileName);

                File.Copy(pdfFilePath, exportedPdfPath, true);

                if (!string.IsNullOrEmpty(wordFileName))
                {
                    File.Copy(wordFileName, exportedwordPath, true);
                }

                //文件该出以后进度条消失
                pnlLoading.Visible = false;

                // Offers to open the folder with the exported PDF selected.
                string message = $"成功导出文件 [ {fileName} ] 是否为您打开目录?";
                DialogResult dialogResult = FrmMessage.Show(message, FrmMessageType.Confirm);
                if (dialogResult == DialogResult.Yes)
                {
                    FrmMainControl.FrmMainControlManager().OpenFolderAndSelectFile(exportedPdfPath);
                }

                ShowMessageEventHandle("保存文件完成", false);
                pnlLoading.Visible = false;

            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message);
                pnlLoading.Visible = false;
            }
        }

        /// <summary>
        /// Has no body.
        /// </summary>
        private void roundPanelUserControl1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer wires this to the export button's Load event. It has no body.
        /// </summary>
        private void roundPanelUserControl1_Load_1(object sender, EventArgs e)
        {

        }
    }
}
