/*
 * Main window of the document-making tool. It hosts child forms (template selection, project info,
 * edit, finish) and swaps between them when a top-bar label is clicked; `currentLbl` records which
 * label is highlighted and which page is showing. In online startup it may download a zipped
 * bidding package, showing progress in an overlay panel, and then unpack it into the edit
 * directory. In non-edit mode only the finish page can be reached. A timer refreshes the access
 * token on a background thread.
 */
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Security;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using WELRITEC.GeneralFileMaker.BusinessLogic.FileType;
using static WELRITEC.GeneralFileMaker.FrmMainControl;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileMaker.Model;
using WELRITEC.GeneralFileMaker.Properties;
using WELRITEC.ProjectService;
using WELRITEC.UserService;
using SkinForm.FormUI;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.GeneralFileMaker
{
    public partial class FrmMain : FrmSkin
    {
        /// <summary>
        /// Template-selection form. `InitControls` creates it, and the other optional pages, only
        /// when `Consts.EditMode` is true. It is swapped with `panelMain` as the window's sole
        /// child.
        /// </summary>
        public FrmSelTemplate frmSelTemplate;
       
        /// <summary>
        /// Project-info page, hosted in `panelPrjInfo`.
        /// </summary>
        public FrmPrjInfo frmPrjInfo;
        
        /// <summary>
        /// Edit page, hosted in `panelEdit`. It is not created when `Consts.IsRemoveEditPage` is
        /// true.
        /// </summary>
        public FrmEdit frmEdit;
        
        /// <summary>
        /// Finish page, hosted in `panelFinish`. `InitControls` creates it in every mode, and its
        /// `CloseEvent` closes this window.
        /// </summary>
        public FrmFinish frmComplete;
        
        IUserService userService;

        /// <summary>
        /// Set true once a download has been started and false when it completes or fails.
        /// `FrmMain_Load` reads it to decide whether to dismiss the splash screen itself or leave
        /// that to the download-completion handler.
        /// </summary>
        private bool isDownLoading = false;

        private bool IsFirstLoadPrjInfo = true;

        /// <summary>
        /// Top-bar label whose page is currently shown. It starts as `lblPrjInfo` and is never set
        /// to `lblFile`, so returning from template selection can re-open the page the user left.
        /// </summary>
        private Label currentLbl = null;

        public FrmMain()
        {
            InitializeComponent();

            this.userService = UserService.UserServiceFactory.GetUserService();
            // Reports the user's activity, passing "01" for an online startup and "00" otherwise.
            this.userService.SetUserActivity(Consts.UserName, Consts.StartupType == "OnLine" ? "01" : "00");
            if (Consts.StageType == "00")
            {
                this.Text = "资审文件制作工具";
            }
            else
            {
                this.Text = "公告文件制作工具";
            }

            //创建编辑目录
            LogHelper.WriteLog("创建编辑目录");
            // Without a working edit directory nothing else can proceed. On failure a message is
            // shown, the process waits three seconds and then exits with code 0.
            var isSuccess = FrmMainControl.Manager.InitCurrentEditPath();

            if (!isSuccess)
            {
                FrmMessage.Show("编辑目录创建失败，无法正常启动！");
                System.Threading.Thread.Sleep(3000);
                System.Environment.Exit(0);
                return;
            }
            LogHelper.WriteLog("初始化主窗体控件");
            // Embeds the child forms and sets the label states before the file-type styling and
            // document-property setup that follow.
            InitControls();

            //根据文件类型控制界面操作类型
            FileTypeContext.Manager.InitControlStyleByFileType(this);


            //初始化文档属性文件
            FrmMainControl.Manager.InitDocPropsFile(true);

            // Online startup optionally resolves pack codes and stage ids from the timestamp, then
            // goes through `DownloadFile`. Offline startup loads local project info and
            // re-initialises the document properties with `false`.
            if (Consts.StartupType == "OnLine")
            {
                if (!string.IsNullOrEmpty(Consts.TimeStamp))
                {
                    LogHelper.WriteLog(">>>当前进度：利用时间戳获取PackCodes和StageIds");
                    Manager.GetPackCodesAndStageIds(); 
                    LogHelper.WriteLog(">>>当前进度：利用时间戳获取PackCodes[" + Consts.PackCodes + "]完成");
                }
                DownloadFile();
            }
            else if (Consts.StartupType == "OffLine")
            {
                Manager.GetProjectInfoOfOffLine();
                Manager.InitDocPropsFile(false);
            }
            //为解决范本编辑器界面启动顺序问题，将编辑界面启动的阻塞线程语句放在这里执行
            if (!Consts.EditMode)
            {
                // In edit mode the splash screen is instead dismissed by `FrmMain_Load` or by the
                // download-completion handler.
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.BringToFront();
                FrmStartSplash.StopShow();
            }
        }

        /// <summary>
        /// 下载招标文件
        /// </summary>
        private void DownloadFile()
        {
            
            // Any exception here, including one from fetching online project info, is logged by
            // message only, and startup continues.
            try
            {
                if (Consts.StartupType == "OnLine")
                {
                    var message = "";
                    var lFileDownLoadInfoUrl = string.Empty;
                    if (message == "无法连接到远程服务器")
                    {
                        FrmMessage.Show(message);
                        System.Threading.Thread.Sleep(3000);
                        System.Environment.Exit(0);
                        return;
                    }

                    if (!string.IsNullOrEmpty(lFileDownLoadInfoUrl))
                    {
                        lFileDownLoadInfoUrl = lFileDownLoadInfoUrl + "&accessType=00&accessToken=" + Consts.AccessToken;
                        var lFilePathAndName = Consts.EditPath + "\\" + StringCryptography.StringTo32MD5(Consts.TenderNo) + ".egg";
                        var fileDownload = FrmMainControl.Manager.GetDownloadBiddingFileInf(lFileDownLoadInfoUrl, lFilePathAndName);

                        fileDownload.ProgressChanged -= fileDownload_FileProgress;
                        fileDownload.FileTranOver -= fileDownload_FileTranOver;
                        fileDownload.FileTransferException -= fileDownload_FileTransferException;
                        fileDownload.OnTimeChanged -= fileDownload_OnTimeChanged;

                        fileDownload.ProgressChanged += fileDownload_FileProgress;
                        fileDownload.FileTranOver += fileDownload_FileTranOver;
                        fileDownload.FileTransferException += fileDownload_FileTransferException;
                        fileDownload.OnTimeChanged += fileDownload_OnTimeChanged;

                        fileDownload.DownFile();

                        Consts.IsHadDownloadBiddingFile = true;
                        isDownLoading = true;
                    }
                    else
                    {
                        //下载项目信息Json
                        FrmMainControl.Manager.GetProjectInfoOfOnLine();
                        //初始化文档属性文件
                        FrmMainControl.Manager.InitDocPropsFile(true);

                        //存储启动参数
                        Functions.SaveStartArgs(Consts.StartArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        #region 文件下载相关事件
        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }

        /// <summary>
        /// `progressPercentage` is truncated to int, and `speed` is divided by 1000 for display.
        /// For example, 250000 shows as "250 kb/s".
        /// </summary>
        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            //设置显示下载进度条的表现块
            UpdateProgressBarInfo(true, (int)progressPercentage, "正在下载文件,速度：" + (speed / 1000).ToString() + " kb/s");
        }

        /// <summary>
        /// A transfer failure is fatal. Setting `abort` through the ref parameter stops the
        /// transfer, then the window is hidden, the splash closed and the exception shown, and
        /// after three seconds the process exits.
        /// </summary>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            isDownLoading = false;
            abort = true;
            // Hiding the window goes through `Invoke` so it runs on the UI thread whichever thread
            // raises the transfer event.
            this.Invoke(new MethodInvoker(() =>
            {
                this.Visible = false;
            }));
            FrmStartSplash.StopShow();
            FrmMessage.Show(exception.ToString());
            System.Threading.Thread.Sleep(3000);
            System.Environment.Exit(0);
        }

        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The whole completion sequence runs on the UI thread. The steps are: unzip, save
            // start arguments, fetch project info, pick the document extension, refresh the target
            // page, then hide the progress overlay and splash.
            this.Invoke(new MethodInvoker(() =>
            {
                //文件解压
                UpdateProgressBarInfo(true, 100, "下载完成,正在解压缩招标文件...");
                // An unzip failure is logged and reported, but the rest of the sequence still
                // runs.
                try
                {
                    UnZipBiz();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    FrmMessage.Show("解压文件失败，请确认文件是否未损坏！");
                }

                //存储启动参数
                Functions.SaveStartArgs(Consts.StartArgs);

                //下载项目信息Json
                FrmMainControl.Manager.GetProjectInfoOfOnLine();
                // The extension is ".docx" only if the unpacked GeneralFile.docx exists; in every
                // other case ".doc" is assumed without checking for that file.
                if (File.Exists(Consts.EditPath + "\\GeneralFile.docx"))
                {
                    Consts.BiddingFileNameExt = ".docx";
                }
                else
                {
                    Consts.BiddingFileNameExt = ".doc";
                }
                // Outside edit mode the finish page is the only reachable page, so it is
                // refreshed. Otherwise the project-info page is refreshed.
                if (Consts.IsHadDownloadBiddingFile && !Consts.EditMode)
                {
                    frmComplete.RefreshData();
                }
                else

                {
                    frmPrjInfo.RefreshData();

                }
                isDownLoading = false;
                //隐藏进度条
                UpdateProgressBarInfo(false, 100, "完成");
                //关闭加载控制页面
                FrmStartSplash.StopShow();

            }));
        }

        /// <summary>
        /// 下载更新信息
        /// </summary>
        /// <param name="isVisible">是否可见</param>
        /// <param name="progbarValue">当前值</param>
        /// <param name="Msg">进度条Label信息</param>
        public void UpdateProgressBarInfo(bool isVisible, int progbarValue, string Msg)
        {
            try
            {
                // Wrapped in `Invoke` so download callbacks on other threads can call it. Any
                // exception, such as the window handle not yet existing, is only logged.
                this.Invoke(new MethodInvoker(() =>
                {
                    // The overlay is re-centred only when it goes from hidden to shown, so the
                    // window size at that moment fixes its position.
                    if (panelUpload.Visible == false && isVisible == true)
                    {
                        ResetPanelUploadLocation();
                    }
                    panelUpload.Visible = isVisible;
                    if (panelUpload.Visible)
                    {
                        // Values from 0 to 100 are used as given, and anything above 100 is
                        // clamped to 99. For example, 150 gives 99. A negative value leaves the
                        // bar's previous value unchanged.
                        if (progbarValue >= 0 && progbarValue <= 100)
                        {
                            progressBarDownLoad.Value = progbarValue;
                        }
                        else if (progbarValue > 100)
                        {
                            progressBarDownLoad.Value = 99;
                        }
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
            // Centres the overlay on the form. With the form at 900x644 and the panel at 425x137,
            // the panel lands at left 237 and top 253, because (644-137)/2 = 253.5 truncates to
            // 253.
            panelUpload.Left = (this.Width - panelUpload.Width) / 2;
            panelUpload.Top = (this.Height - panelUpload.Height) / 2;


        }
        /// <summary>
        /// 文件解压
        /// </summary>
        private void UnZipBiz()
        {
            LogHelper.WriteLog(">>>当前进度：开始解压文件");
            // The path is the same one the download writes to: the MD5 of `TenderNo` with the
            // ".egg" extension in the edit directory. If the file is missing, nothing is
            // extracted.
            var filePathAndName = Consts.EditPath + "\\" + StringCryptography.StringTo32MD5(Consts.TenderNo) + ".egg";
            if (File.Exists(filePathAndName))
            {
                UnZipFile unZipFile = new UnZipFile();
                var toPath = Path.GetDirectoryName(filePathAndName) + "\\";
                // The archive is extracted into its own directory, next to the ".egg" file.
                unZipFile.UnZip(new[] { filePathAndName, toPath });
            }
        }
        #endregion
        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        public void InitControls()
        {
            // Without the edit page, the finish label takes the edit label's slot. The edit label
            // and the divider `panel8` are hidden.
            if (Consts.IsRemoveEditPage)
            {
                //将原本完成按钮的位置移动到编辑按钮处
                this.lblFinish.Location = this.lblEdit.Location;
                this.lblEdit.Visible = false;
                this.panel8.Visible = false;
            }

            
                frmComplete = new FrmFinish();
                frmComplete.CloseEvent += UploadBidFile_FormClosing;
                PanelAddForm(panelFinish, frmComplete);

            // Defaults the current page to project info, which later clicks and
            // `ReSelTemplateBack` rely on being non-null.
            if (this.currentLbl == null)
            {
                this.currentLbl = this.lblPrjInfo;
            }

            // Edit mode builds all pages. `frmSelTemplate` is embedded first, so it, not
            // `panelMain`, is the window's first visible content.
            if (Consts.EditMode)
            {
                frmSelTemplate = new FrmSelTemplate();
                EmbedControl(frmSelTemplate, this);
                frmSelTemplate.ReturnEvent += ReSelTemplateBack;
                frmSelTemplate.OnApplyTemplate += ApplyTemplateInfo;

            
                frmPrjInfo = new FrmPrjInfo();
                this.PanelAddForm(panelPrjInfo, frmPrjInfo);


                if (!Consts.IsRemoveEditPage)
                {
                    frmEdit = new FrmEdit();
                    PanelAddForm(panelEdit, frmEdit);
                }

         

            }
            else
            {
                // In non-edit mode the finish label must not react to clicks or hover, because it
                // is the fixed, only page.
                lblFinish.MouseClick -= lblFile_MouseClick;
                lblFinish.MouseLeave -= lblFile_MouseLeave;
                lblFinish.MouseEnter -= lblFile_MouseEnter;

                lblFinish.BackColor = Color.Transparent;
                lblFinish.ForeColor = Color.White;
                lblFinish.Image = Resources.finishWhite;

                this.lblFile.BackColor = Color.Transparent;
                this.lblFile.ForeColor = Color.White;
                this.lblFile.Enabled = false;

                this.lblPrjInfo.BackColor = Color.Transparent;
                this.lblPrjInfo.ForeColor = Color.White;
                this.lblPrjInfo.Enabled = false;

                this.lblEdit.BackColor = Color.Transparent;
                this.lblEdit.ForeColor = Color.White;
                this.lblEdit.Enabled = false;

                // Makes `panelMain` the window's sole child, so that `panelFinish`, filled to its
                // container, is what the user sees.
                EmbedControl(panelMain, this);

                // Clearing this flag lets the finish page be shown without demanding that the edit
                // step be done first.
                FrmMainControl.Manager.IsNeedToEdited = false;

                panelEdit.Visible = false;
                panelPrjInfo.Visible = false;
                lblFinish.Image = Resources.finishBlue;
                lblFinish.BackColor = Color.FromArgb(241, 241, 241);
                lblFinish.ForeColor = Color.Black;
                panelFinish.Visible = true;
                panelFinish.Dock = DockStyle.Fill;
            }
        }


        /// <summary>
        /// Raised by the finish page. It closes the whole main window, and any exception during
        /// closing is logged.
        /// </summary>
        private void UploadBidFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("窗体关闭时失败,原因:", ex);
            }
        }
        /// <summary>
        /// panel添加窗体
        /// </summary>
        /// <param name="p">panel容器</param> 
        /// <param name="f">待添加的窗体</param>
        public void PanelAddForm(Panel p, Form f)
        {
            // A Form must stop being top-level before it can be added to another control's
            // `Controls`; WinForms rejects a top-level form there.
            f.TopLevel = false;
            f.Visible = true;
            f.Dock = DockStyle.Fill;
            f.FormBorderStyle = FormBorderStyle.None;
            // Each panel holds exactly one hosted form; anything added before is removed from it.
            p.Controls.Clear();
            p.Controls.Add(f);

        }


        #region 嵌入工具菜单操作

        /// <summary>
        /// 将Control嵌入到指定的父容器之中
        /// </summary>
        /// <param name="control"></param>
        /// <param name="parentControl"></param>
        public void EmbedControl(Control control, Control parentControl)
        {
            // Forms are made non-top-level and borderless so they can live inside another control.
            // They are kept hidden until re-parented to avoid drawing as a separate window.
            if (control is Form)
            {
                (control as Form).TopLevel = false;
                (control as Form).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            //清除控件
            parentControl.Controls.Clear();
            // Clearing first means the window holds only one of `panelMain` or `frmSelTemplate` at
            // a time, which is how the template-selection screen replaces the tabbed area.
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }
        #endregion

        /// <summary>
        /// Raised when the user leaves template selection without applying a template.
        /// </summary>
        private void ReSelTemplateBack(object sender, EventArgs e)
        {
            frmSelTemplate.Hide();
            EmbedControl(panelMain, this);
           // Re-runs the tab switch for the page that was active before template selection,
           // passing a null event argument that the handler does not use.
           lblFile_MouseClick(this.currentLbl, null);
        }

        /// <summary>
        /// 将当前编辑的模板应用到编辑图库
        /// </summary>
        /// <param name="templateInfo"></param>
        private void ApplyTemplateInfo(TemplateInfo templateInfo)
        {

            // Un-highlights the label of the page being left. The edit page also gets its
            // `BeforeLeave` hook before the view changes.
            if (currentLbl.Name == "lblEdit")
            {
                this.lblEdit.BackColor = Color.Transparent;
                this.lblEdit.ForeColor = Color.White;
                this.lblEdit.Image = Resources.editWhite;
                frmEdit.BeforeLeave();
            }
            else if (currentLbl.Name == "lblFinish")
            {
                this.lblFinish.BackColor = Color.Transparent;
                this.lblFinish.ForeColor = Color.White;
                this.lblFinish.Image = Resources.finishWhite;
            }
            // After `ToEditUI`, `currentLbl` is `lblPrjInfo`. The click that follows therefore
            // runs the normal switch logic with project info as both the old and the new page.
            ToEditUI();

            if (IsFirstLoadPrjInfo)
            {
                if (!Consts.IsImprotEzbFile && Consts.StartupType == "OffLine")
                {
                    IsFirstLoadPrjInfo = false;
                }

               
            }
            lblFile_MouseClick(this.lblPrjInfo, null);
            
        }



        /// <summary>
        /// 跳转到选择模板界面
        /// </summary>
        private void GoToSelTemplateUI()
        {
            // Hides the tab area and makes the template form the window's sole child.
            this.panelMain.Hide();
            EmbedControl(frmSelTemplate, this);
            frmSelTemplate.Show();
            frmSelTemplate.BringToFront();
            frmSelTemplate.Refresh();
        }


        /// <summary>
        /// 跳转到填写创建的界面
        /// </summary>
        private void ToEditUI()
        {
            // The reverse of `GoToSelTemplateUI`. It restores `panelMain` and forces the
            // project-info page and its highlight directly, without running the leave checks in
            // `lblFile_MouseClick`.
            frmSelTemplate.Hide();
            EmbedControl(panelMain, this);


            this.panelFinish.Visible = false;
            this.panelEdit.Visible = false;

            this.lblPrjInfo.Image = Resources.prjInfoBlue;
            this.lblPrjInfo.BackColor = Color.FromArgb(241, 241, 241);
            this.lblPrjInfo.ForeColor = Color.Black;
            this.panelPrjInfo.Visible = true;
            this.panelPrjInfo.Dock = DockStyle.Fill;






            currentLbl = this.lblPrjInfo;

            // The project-info data is reloaded only the first time, or when the manager flags
            // that edits are still needed.
            if (frmPrjInfo.IsFirstLoad || FrmMainControl.Manager.IsNeedToEdited)
            {
                frmPrjInfo.RefreshData();
            }
        }


        /// <summary>
        /// Starting a thread that immediately calls `Invoke` defers `ShowLoadingCtrl` onto the UI
        /// thread until after `Load` returns and the message loop runs.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {

            System.Threading.Thread th = null;
            th = new System.Threading.Thread(ShowLoadingCtrl);
            th.Start();
            // While a download is running, its completion handler dismisses the splash screen
            // instead.
            if (!isDownLoading)
            {
                FrmStartSplash.StopShow();
            }
        }

        private void ShowLoadingCtrl()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                //编辑模式并且在线下载文件时，直接进入文件编辑界面,否则进入模板选择界面
                if (Consts.EditMode == false)
                {
                    return;
                }
                // With a downloaded bidding file or an imported ezb file, the user goes straight
                // to project info. Otherwise the user starts at template selection.
                if (Consts.IsHadDownloadBiddingFile || Consts.IsImprotEzbFile)
                {
                    ToEditUI();
                    lblFile_MouseClick(this.lblPrjInfo, null);
                }
                else
                {
                    GoToSelTemplateUI();
                    frmSelTemplate.RefreshData();
                }
            }));
        }

        /// <summary>
        /// Ensures the splash screen does not outlive the main window.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmStartSplash.StopShow();
        }

        #region 左侧菜单相关事件
        /// <summary>
        /// The label of the current page keeps its highlight; only the other labels revert to
        /// transparent.
        /// </summary>
        private void lblFile_MouseLeave(object sender, EventArgs e)
        {
            var lbl = sender as Label;
            if (lbl != this.currentLbl)
            lbl.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Hover colour applies only to labels other than the current page.
        /// </summary>
        private void lblFile_MouseEnter(object sender, EventArgs e)
        {
            var lbl = sender as Label;
            if (lbl != currentLbl)
            lbl.BackColor = Color.FromArgb(0, 110, 182);
        }

        /// <summary>
        /// 点击左边菜单按钮切换界面
        /// </summary>
        /// <param name="sender"></param>
        private void lblFile_MouseClick(object sender, MouseEventArgs e)
        {
           
            // Order matters here. First, project info is saved when leaving it. Next, the edit or
            // finish page may veto leaving. Then the target view is shown, and only then is
            // `currentLbl` updated.
            var lbl = sender as Label;

            GC.Collect();//解决TextBox被设置只读后仍可编辑的问题


            //对基础信息界面的数据更新进行特殊处理
            if (currentLbl.Name == "lblPrjInfo" && lbl.Name != "lblPrjInfo")
            {
                //保存项目基本信息
                frmPrjInfo.FinishCellEdit();
                //添加标段数据
                if (!Consts.IsPack)
                {
                    // Pack rows are added from the project info only when `Consts.IsPack` is
                    // false.
                    frmPrjInfo.AddPrjPackDataItems();
                }
            }

            // The edit page is consulted only when it exists. The finish page always saves its
            // document before it is asked whether leaving is allowed.
            if (currentLbl.Name == "lblEdit" && (!Consts.IsRemoveEditPage))
            {
                if (!frmEdit.IsCanLeave)
                    return;
            }
            else if (currentLbl.Name == "lblFinish")
            {
                frmComplete.SaveDoc();
                if (!frmComplete.IsCanLeave)
                    return;
            }

                

            


            // Template selection replaces the whole tab area, and `currentLbl` is intentionally
            // not updated. `ReSelTemplateBack` can then return to the previous page.
            if (lbl.Name == "lblFile")
            {
                //图标

                frmSelTemplate.SetUIToReSelTemplate();
                GoToSelTemplateUI();


                if (Consts.IsHadDownloadBiddingFile || Consts.IsImprotEzbFile)
                {
                    frmSelTemplate.RefreshData();
                }
              
            }
            else
            {


                // Un-highlights the label of the page being left before the new one is
                // highlighted.
                if (currentLbl.Name == "lblEdit")
                {
                    frmEdit.BeforeLeave();
                    //图标
                    this.lblEdit.BackColor = Color.Transparent;
                    this.lblEdit.ForeColor = Color.White;
                    this.lblEdit.Image = Resources.editWhite;
                }
                else if (currentLbl.Name == "lblPrjInfo")
                {
                    //图标
                    this.lblPrjInfo.BackColor = Color.Transparent;
                    this.lblPrjInfo.ForeColor = Color.White;
                    this.lblPrjInfo.Image = Resources.prjInfoWhite;
                }
                else if (currentLbl.Name == "lblFinish")
                {
                    //图标
                    this.lblFinish.BackColor = Color.Transparent;
                    this.lblFinish.ForeColor = Color.White;
                    this.lblFinish.Image = Resources.finishWhite;
                }

                if (lbl.Name == "lblPrjInfo")
                {
                    this.panelFinish.Visible = false;
                    this.panelEdit.Visible = false;

                    //图标
                    this.lblPrjInfo.Image = Resources.prjInfoBlue;
                    this.lblPrjInfo.BackColor = Color.FromArgb(241, 241, 241);
                    this.lblPrjInfo.ForeColor = Color.Black;
                    this.panelPrjInfo.Visible = true;
                    this.panelPrjInfo.Dock = DockStyle.Fill;



                }

                if (lbl.Name == "lblEdit")
                {
                    this.panelFinish.Visible = false;
                    this.panelPrjInfo.Visible = false;

                    //图标
                    this.lblEdit.Image = Resources.editBlue;
                    this.lblEdit.BackColor = Color.FromArgb(241, 241, 241);
                    this.lblEdit.ForeColor = Color.Black;
                    this.panelEdit.Visible = true;
                    this.panelEdit.Dock = DockStyle.Fill;
                    // The edit page reloads its data every time it is opened.
                    frmEdit.RefreshData();
                }
                else if (lbl.Name == "lblFinish")
                {
                    //图标
                    this.lblFinish.Image = Resources.finishBlue;
                    this.lblFinish.BackColor = Color.FromArgb(241, 241, 241);
                    this.lblFinish.ForeColor = Color.Black;

                    // Reaching the finish page outside edit mode disables the other labels and
                    // pins the layout to `panelMain`. It clears the edit-needed flag so the finish
                    // page is always allowed.
                    if (Consts.EditMode == false)
                    {
                        //左边菜单按钮不可点击
                        this.lblFile.BackColor = Color.Transparent;
                        this.lblFile.ForeColor = Color.White;
                        this.lblFile.Enabled = false;

                        this.lblPrjInfo.BackColor = Color.Transparent;
                        this.lblPrjInfo.ForeColor = Color.White;
                        this.lblPrjInfo.Enabled = false;

                        this.lblEdit.BackColor = Color.Transparent;
                        this.lblEdit.ForeColor = Color.White;
                        this.lblEdit.Enabled = false;

                    
                        EmbedControl(panelMain, this);

                        FrmMainControl.Manager.IsNeedToEdited = false;
                    }
                    // Finish is shown only if there is no edit page or no editing is pending.
                    // Otherwise the user is told to complete editing first, and the method returns
                    // with `currentLbl` unchanged.
                    if (Consts.IsRemoveEditPage || (FrmMainControl.Manager.IsNeedToEdited == false))
                    {
                        this.panelEdit.Visible = false;
                        this.panelPrjInfo.Visible = false;

                        //图标
                        this.lblFinish.Image = Resources.finishBlue;
                        this.lblFinish.BackColor = Color.FromArgb(241, 241, 241);
                        this.lblFinish.ForeColor = Color.Black;
                        this.panelFinish.Visible = true;
                        this.panelFinish.Dock = DockStyle.Fill;
                        this.Refresh();
                        frmComplete.RefreshData();
                    }

                    else
                    {
                        //图标
                        this.lblPrjInfo.Image = Resources.prjInfoBlue;

                        this.lblPrjInfo.BackColor = Color.FromArgb(241, 241, 241);
                        this.lblPrjInfo.ForeColor = Color.Black;

                        FrmMessage.Show("请先进入编辑界面，完成文档编辑、数据项同步！");
                        return;

                    }
                } 
                // Reached only after a successful switch. Every early return above leaves the
                // previous page recorded as current.
                currentLbl = lbl;
            }
        }
        #endregion

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The designer starts the form as `TopMost`; clearing it once the form is first shown
            // lets other windows cover it afterwards.
            this.TopMost = false;
        }

        /// <summary>
        /// The timer is enabled in the designer with a 1800000 ms interval, so it ticks every 30
        /// minutes. The token refresh runs on a background thread so it cannot block the UI or keep
        /// the process alive at exit.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            var th = new System.Threading.Thread(RefreshTocken)
            {
                IsBackground = true
            };
            th.Start();

        }


        private void RefreshTocken()
        {
            string lInfo = string.Empty; 
            // A failed refresh is only logged, together with the detail text from
            // `RefreshAccessToken`, and the next tick tries again.
            var isUpTocken = FrmMainControl.Manager.RefreshAccessToken(out lInfo);
            if (!isUpTocken)
                LogHelper.WriteLog("获取系统时间异常，" + lInfo);
        }
    }
}
