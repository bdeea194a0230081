using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.Asynchronous;
using Comm.Library;
using WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Views.Constract;
using WELRITEC.BiddingFileMaker.Views.EngineeringBill;
using WELRITEC.BiddingFileMaker.Views.EvaluationMethod;
using WELRITEC.TenderStructure.Model;

namespace WELRITEC.BiddingFileMaker.Views.Shared
{
    /// <summary>
    /// 招标文件制作主界面：上方四步（编辑文件、数据检查、签章、上传），编辑文件时左侧为章节导航，右侧为章节页面
    /// </summary>
    public partial class FrmFrame : Form
    {
        #region 页面实例
        public FrmEdit FrmEditInstance { get; set; }
        public FrmPrjInfo FrmProjectInfomationInstance { get; set; }
        public FrmEvaluationMethodFrame FrmEvluationMethodInstance { get; set; }
        public FrmContractFrame FrmContractFrameInstance { get; set; }
        public FrmBiddingFileFormatFrame FrmBiddingFileFormatFrameInstance { get; set; }
        public FrmEngineeringBillFrame FrmEngineeringBillFrameInstance { get; set; }
        public WELRITEC.EngineeringBill.FrmBillHB FrmBillHBInstance { get; set; }
        public FrmCheckData frmCheckData;
        public FrmFinish frmFinish;
        public Views.Finish.FrmUploadFile frmUploadFile;
        #endregion

        /// <summary>
        /// 章节导航
        /// </summary>
        public NavigationControl navigationControl { get; set; }

        private IProjectControl _projectControl;
        private readonly List<NavigationUserControl> _navigationUserControls = new List<NavigationUserControl>();
        private NavigationUserControl _currentNavigationUserControl;
        private NavigationUserControl _targetNavigationUserControl;
        private IChpater.MethodDelegate CallBackMethod;
        private AsynchLoader.DelegateThread LastBeforeDelegate;

        public FrmFrame()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void FrmFrame_Load(object sender, EventArgs e)
        {
            try
            {
                InitialProjectControl();
                InitialSubForm();
                SetNavigationControl();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化招标文件主界面失败", ex);
            }
        }

        /// <summary>
        /// 四步的状态机
        /// </summary>
        private void InitialProjectControl()
        {
            _projectControl = Factory.Manager.CreateProjectControl();
            _projectControl._frmFrame = this;
            _projectControl.lblFileEdit = lblFileEdit;
            _projectControl.lblCheckData = lblCheckData;
            _projectControl.lblSignature = lblSignature;
            _projectControl.lblUpload = lblUpload;
            _projectControl.pnlFileEdit = pnlFileEdit;
            _projectControl.pnlCheckData = pnlCheckData;
            _projectControl.pnlSignature = pnlSignature;
            _projectControl.pnlUpload = pnlUpload;
            foreach (Label lbl in new Label[] { lblFileEdit, lblCheckData, lblSignature, lblUpload })
            {
                IState state = _projectControl.GetStateByName(lbl.Name);
                state.UpdateCurrentState -= UpdateCurrentStepHandle;
                state.UpdateCurrentState += UpdateCurrentStepHandle;
            }
            _projectControl._currentLbl = lblFileEdit;
            _projectControl.CurrentState = _projectControl.GetStateByName(lblFileEdit.Name);
            lblFileEditNum.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_FOREGROUND;
            pnlNavFile.RoundBackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
        }

        /// <summary>
        /// 章节页面及各步页面
        /// </summary>
        private void InitialSubForm()
        {
            FrmEditInstance = new FrmEdit();
            FrmMainControl.Manager.PanelAddForm(pnlExFileEdit, FrmEditInstance);
            FrmProjectInfomationInstance = new FrmPrjInfo();
            FrmMainControl.Manager.EmbedControl(FrmProjectInfomationInstance, pnlExPrjInfomation);
            FrmEvluationMethodInstance = new FrmEvaluationMethodFrame(this);
            FrmMainControl.Manager.EmbedControl(FrmEvluationMethodInstance, pnlExEvaluationMethodFrame);
            FrmContractFrameInstance = new FrmContractFrame(this);
            FrmMainControl.Manager.EmbedControl(FrmContractFrameInstance, pnlExContractFrame);
            // 项目信息's save reads its opening-list page before the format chapter is opened.
            FrmBiddingFileFormatFrameInstance = new FrmBiddingFileFormatFrame(this);
            frmCheckData = new FrmCheckData();
            FrmMainControl.Manager.EmbedControl(frmCheckData, pnlCheckData);
            frmFinish = new FrmFinish();
            FrmMainControl.Manager.EmbedControl(frmFinish, pnlSignature);
            frmUploadFile = new Views.Finish.FrmUploadFile();
            FrmMainControl.Manager.EmbedControl(frmUploadFile, pnlUpload);
        }

        /// <summary>
        /// 读取当前文件的章节导航，生成左侧菜单，并从默认章节（初始化文件）进入第一个章节
        /// </summary>
        public void SetNavigationControl()
        {
            pnlNavigation.Controls.Clear();
            _navigationUserControls.Clear();
            ChapterList chapterList = FrmMainControl.Manager.GetChapterDataFromNavigationFile();
            List<ChapterItem> chapterItems = FrmMainControl.Manager.ChapterDataListAdapater(chapterList.ChapterItems);
            if (chapterItems != null)
            {
                foreach (ChapterItem chapterItem in chapterItems)
                {
                    NavigationUserControl uc = new NavigationUserControl(chapterItem);
                    string iconFilePath = Path.Combine(Consts.PlatformResPath, uc.Title + ".png");
                    if (File.Exists(iconFilePath))
                    {
                        uc.Image = new Bitmap(iconFilePath);
                    }
                    uc.Location = new Point(0, uc.Height * _navigationUserControls.Count);
                    uc.Width = pnlNavigation.Width;
                    uc.MouseClick -= NavigationMouseClick;
                    uc.MouseClick += NavigationMouseClick;
                    pnlNavigation.Controls.Add(uc);
                    _navigationUserControls.Add(uc);
                }
            }
            navigationControl = new NavigationControl(this);
            _currentNavigationUserControl = new NavigationUserControl(new ChapterItem() { Name = "Default", Title = "Default" });
            this.Text = string.Format("招标文件制作工具-{0}", Consts.TenderName);
            if (_navigationUserControls.Count > 0)
            {
                NavigationMouseClick(_navigationUserControls[0], null);
            }
        }

        /// <summary>
        /// 章节点击：离开当前章节（保存），进入目标章节
        /// </summary>
        private void NavigationMouseClick(object sender, MouseEventArgs e)
        {
            _targetNavigationUserControl = sender as NavigationUserControl;
            if (_targetNavigationUserControl == null || !navigationControl.IsCanLeave)
            {
                return;
            }
            navigationControl.CurrentNavigationItem = _currentNavigationUserControl;
            navigationControl.TargetNavigationItem = _targetNavigationUserControl;
            navigationControl.CurrentState = navigationControl.GetCurrentInformationType(_currentNavigationUserControl);
            navigationControl.TargetState = navigationControl.GetCurrentInformationType(_targetNavigationUserControl);
            foreach (IChpater state in new IChpater[] { navigationControl.CurrentState, navigationControl.TargetState })
            {
                state.RefreshDataEvent -= RefreshDataHandle;
                state.RefreshDataEvent += RefreshDataHandle;
                state.UpdateCurrentState -= UpdateCurrentStateHandle;
                state.UpdateCurrentState += UpdateCurrentStateHandle;
                state.ShowMessageEvent -= ShowMessageEventHandle;
                state.ShowMessageEvent += ShowMessageEventHandle;
            }
            // The request runs once this handler has returned (as a posted call), so the click is over first.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Leaving 项目信息 saves it first: the save request keeps whether it may be left, which the move reads.
                if (_currentNavigationUserControl.name == "ProjectBasicInfo")
                    navigationControl.Request(Common.Enums.RequestTypeStatus.Save);
                navigationControl.Request();
            }));
        }

        /// <summary>
        /// 目标章节已显示，成为当前章节
        /// </summary>
        private void UpdateCurrentStateHandle()
        {
            foreach (NavigationUserControl uc in _navigationUserControls)
            {
                if (uc != _targetNavigationUserControl)
                {
                    uc.SetBackGroundColor(false);
                }
            }
            _currentNavigationUserControl = _targetNavigationUserControl;
        }

        /// <summary>
        /// 目标步骤已显示，成为当前步骤
        /// </summary>
        private void UpdateCurrentStepHandle()
        {
            _projectControl.CurrentState = _projectControl.TargetState;
            _projectControl._currentLbl = _projectControl.hitLbl;
        }

        private void lblStep_Click(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl == null || lbl == _projectControl._currentLbl)
            {
                return;
            }
            _projectControl.hitLbl = lbl;
            _projectControl.TargetState = _projectControl.GetStateByName(lbl.Name);
            _projectControl.Request();
        }

        /// <summary>
        /// 显示统一的提示消息
        /// </summary>
        public void ShowMessageEventHandle(string message)
        {
            asynchSaveData.LoadingInfo = message;
            pnlLoading.Visible = true;
            pnlLoading.BringToFront();
            pnlLoading.Refresh();
        }

        /// <summary>
        /// 章节的数据处理：在线程中或直接执行，之后回调
        /// </summary>
        public void RefreshDataHandle(AsynchLoader.DelegateThread delegateMethod, string message, IChpater.MethodDelegate callBackMethod, bool isThread)
        {
            this.CallBackMethod = callBackMethod;
            this.LastBeforeDelegate = delegateMethod;
            asynchSaveData.LoadingInfo = message;
            if (isThread)
            {
                asynchSaveData.OnThreadMethod -= asynchSaveDatamethod;
                asynchSaveData.OnThreadMethod += asynchSaveDatamethod;
                asynchSaveData.Visible = true;
                asynchSaveData.Start();
            }
            else
            {
                if (LastBeforeDelegate != null)
                {
                    LastBeforeDelegate.Invoke();
                }
                if (CallBackMethod != null)
                {
                    CallBackMethod.Invoke();
                }
            }
        }

        private void asynchSaveDatamethod()
        {
            try
            {
                if (LastBeforeDelegate != null)
                {
                    LastBeforeDelegate.Invoke();
                }
                if (CallBackMethod != null)
                {
                    CallBackMethod.Invoke();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 切换章节时显示加载提示
        /// </summary>
        public void LoadData()
        {
            LoadData(string.Format("正在加载{0}相关数据...", _targetNavigationUserControl == null ? "" : _targetNavigationUserControl.Title));
        }

        public void LoadData(string message)
        {
            asynchSaveData.LoadingInfo = message;
            asynchSaveData.Visible = true;
            pnlLoading.Visible = true;
            pnlLoading.BringToFront();
        }

        /// <summary>
        /// 选中名称为controlName的章节（回到编辑文件时）
        /// </summary>
        public void setButtonByControlName(string controlName, string tabName)
        {
            NavigationUserControl uc = _navigationUserControls.Find(x => x.name == controlName);
            if (uc == null || navigationControl == null)
            {
                return;
            }
            navigationControl.SeteTabName(tabName);
            if (uc == _currentNavigationUserControl)
            {
                uc.SetBackGroundColor(true);
                return;
            }
            NavigationMouseClick(uc, null);
        }

        /// <summary>
        /// 章节处理中不可离开
        /// </summary>
        public bool IsCanLeave
        {
            get { return navigationControl == null || navigationControl.IsCanLeave; }
        }

        /// <summary>
        /// 离开编辑文件前保存当前章节
        /// </summary>
        public bool BeforeLeave()
        {
            if (navigationControl == null || _currentNavigationUserControl == null)
            {
                return true;
            }
            IChpater current = navigationControl.GetCurrentInformationType(_currentNavigationUserControl);
            return current.MenuNavigationBeforeHandle(_currentNavigationUserControl);
        }
    }
}
