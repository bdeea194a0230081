/*
 * Runs the main window of the bid-file making tool, a skinned, maximized form reached only through
 * the static Instance property. The constructor sets up price data and the title, and Load builds
 * the step navigation bar. Each step button carries an editor form that is docked into panelMain
 * when its step is chosen. The save, import and export handlers all work on the current step's
 * editor and on the edit folder in Consts.BidEditPath. Messages from another process (WM_COPYDATA)
 * can close the tool without the usual exit prompt by setting IsBidToolCloseForm first.
 */
using Comm.Library.Log;
using WELRITEC.BaseHelper;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.BidFileMakingTool.View.Controls;
using WELRITEC.BaseLibrary;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.BidFileBaseData;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using SkinForm.FormUI;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using WELRITEC.FormBase.Common;
using Comm.Library.AsposeHelper.Common;
using Comm.Library.AsposeHelper.View;
using Comm.Library.AsposeHelper.Model;
using Comm.Library.XML;
using System.Threading;
using WELRITEC.EvaluationFactorsModels;
using Consts = WELRITEC.BidFileBaseData.Consts;
using Application = System.Windows.Forms.Application;


namespace WELRITEC.BidFileMakingTool {
    public partial class FrmMain : FrmSkin {
        private string currentForm = string.Empty;
        private string lagValue = "";
        public FrmMain.ReceiveBidInfoHandle receiveBidInfo;

        private static readonly object _obj = new object();
        /// <summary>
        /// Lazily created single window. The constructor is private, so Instance is the only way to
        /// get a FrmMain.
        /// </summary>
        private static FrmMain instance = null;
        public static FrmMain Instance {
            get {
                if (instance == null) {
                    lock (_obj) {
                        // Creating the form also registers it with LoadHelper and
                        // BidFileMakerHelper. Later handlers pass
                        // BidFileMakerHelper.BidFileMakerMainForm to ControlInvoke as their
                        // target, so it must be set before they run.
                        instance = new FrmMain();
                        //创建时设置参数
                        LoadHelper.ParentForm = instance;
                        BidFileMakerHelper.BidFileMakerMainForm = instance;
                    }
                }
                return instance;
            }
        }
        #region 初始化窗体
        public static bool isInitPriceInfoSuccess = false;
        /// <summary>
        /// Builds the designer controls first, so ShowTitle (reached through HidePrepareForm) can
        /// measure with labTenderNameAndCode's font and size.
        /// </summary>
        private FrmMain() {
            InitializeComponent();
            LogHelper.WriteLog("进入窗口构造函数");
            LoadHelper.ParentForm = this;
            // Any exception in this block is only logged, and the steps after it are skipped. A
            // locked BidLibrary.dll that cannot be deleted is only logged, and the price init and
            // the title setup still run.
            try {
                string libPath = Path.Combine(Application.StartupPath, "WELRITEC.BidLibrary.dll");
                if (File.Exists(libPath)) {
                    try {
                        File.Delete(libPath);// As we may use BidLibrary.dll, it will  be released after used.
                    }
                    catch (Exception delEx) {
                        LogHelper.WriteLog("删除BidLibrary.dll失败", delEx);
                    }
                }

                // Hands CtrlOpenOtherFileTip a callback that places its tip controls inside
                // pnlOtherMes (see SetTipParent).
                WELRITEC.BidFileBaseData.View.Control.CtrlOpenOtherFileTip.SetParentC = SetTipParent;

                #region 开发模式在界面中间显示
                // Centers the window on the primary screen's working area when either coordinate
                // is still 0.
                if (Location.X == 0 || Location.Y == 0) {
                    Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2);
                }
                #endregion
                // Runs on the constructor's thread, so the price tables are loaded, or the process
                // has exited, before the form is shown.
                InitPriceInfoThread();

                HidePrepareForm();

            }
            catch (Exception ex) {
                LogHelper.WriteLog("主窗体初始化失败！", ex);
            }
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// Runs once the window is created. It stops the preparation progress display and brings
        /// the form forward. Images in the application image folder replace the built-in icon and
        /// logo only when those files exist.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e) {

            //停止进度条
            FrmDataPrepare.StopShow();
            //准备界面关闭后启动文档 
            BaseCommonHelper.ControlInvoke(this, () => this.BringToFront(), false);
            if (File.Exists(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.ico"))) {
                this.Icon = new Icon(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.ico"));
            }
            if (File.Exists(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.png"))) {
                pbLogo.BackgroundImage = System.Drawing.Image.FromFile(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.png"));
            }
            // The step list must be built before StepIndex is set and before the bar is centered,
            // because centering uses ucNaviStep.Width.
            ucNaviStep.CreateNaviList();
            ucNaviStep.Location = new Point((this.Width - ucNaviStep.Width) / 2, ucNaviStep.Location.Y);

            // Selects the step with index 1 as the starting page.
            ucNaviStep.StepIndex = 1;

            // Shows or hides the FAQ link according to whether the PDF exists.
            HintFileIsExists(filePath);
        }

        /// <summary>
        /// TopMost is true in the designer so the window comes up in front at startup. It is
        /// cleared on first show so the window does not stay above other applications.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e) {
            this.TopMost = false;
        }

        /// <summary>
        /// Every resize recomputes the title labels, because ShowTitle sizes and truncates them
        /// from the current width. It also re-centers the step bar.
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e) {
            ShowTitle(Consts.TenderNo, Consts.TenderName, Consts.PackCode, Consts.PackName);
            ucNaviStep.Location = new Point((this.Width - ucNaviStep.Width) / 2, ucNaviStep.Location.Y);//重绘位置
        }

        /// <summary>
        /// When IsBidToolCloseForm was set by the message handler, nothing here runs and the close
        /// goes ahead without a prompt. Otherwise the user must confirm. Confirming runs the exit
        /// sequence and then ends the process, so the normal close never finishes.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e) {
            //1、退出系统确认
            if (!IsBidToolCloseForm)
            {
                if (MessageBox.Show(this, "您确定要关闭投标文件制作工具吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The close is cancelled first, so the form stays alive while editors are
                    // asked to save and the index tree is written.
                    e.Cancel = true;//不能退出，后再退
                    // Marks the global operation as exiting before the editors' FormCloseBefore
                    // runs, so they can tell an exit apart from a normal step change.
                    WELRITEC.BidFileBaseData.Consts.CurrentOperType = MainOperType.Exiting;
                    //2、询问当前章节是否保存
                    foreach (Control ctrl in ucNaviStep.Controls)
                    {
                        if (ctrl != null && ctrl is UCStepButton)
                        {
                            UCStepButton currentStep = ctrl as UCStepButton;
                            if (currentStep != null && currentStep.Editor != null)
                            {
                                // Every step button that has an editor is asked, not just the
                                // selected one.
                                currentStep.Editor.FormCloseBefore();//询问结束
                            }
                        }
                    }

                    //保存索引化的数据信息
                    BidFileIndexHelper.SaveBidFileIndexItemTreeList();
                    //4、释放窗口资源
                    this.Dispose();
                    //5、强制结束进程
                    Environment.Exit(0);
                    System.Diagnostics.Process.GetCurrentProcess().Kill();

                    e.Cancel = false;//退出
                }
                else
                {
                    e.Cancel = true;//不能退
                }

            }
            
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e) {
            //窗口关闭后停止进度条        
            BaseCommonHelper.ControlInvoke(this, FrmDataPrepare.StopShow, false);
        }

        /// <summary>
        /// The skin raises ToolsClick with a boxed Rectangle as sender, not a control. The menu is
        /// placed in screen coordinates by adding the form's Left and Top, 2 px below the
        /// rectangle's bottom.
        /// </summary>
        private void FrmMain_ToolsClick(object sender, EventArgs e) {
            int menuTool_Y = 2;
            Rectangle r = (Rectangle)sender;
            menuTool.Show(Left + r.Left, r.Y + Top + r.Height + menuTool_Y);
        }

        /// <summary>
        /// Opens the bid file style settings. The dialog's data and PDF control are prepared inside
        /// a ShowMsg progress callback before ShowDialog.
        /// </summary>
        private void tsmbBidFileSet_Click(object sender, EventArgs e)
        {
            //菜单样式设置
            Comm.Library.AsposeHelper.View.FrmBidFileStyle frm = new Comm.Library.AsposeHelper.View.FrmBidFileStyle();
            LoadHelper.ShowMsg(showMsg =>
            {
                showMsg.Message = "正在加载配置";
                frm.Init();
                BaseCommonHelper.ControlInvoke(this, frm.InitPdfControl, false);
            });

            // After the user accepts, generated PDFs are dropped so they will be rebuilt with the
            // new style.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only roots that have child items are considered. Because of the break, only the
                // first such root is reset.
                foreach (var item in BidFileIndexHelper.BidFileIndexItemList.Where(c => c.BidFileIndexItemList != null && c.BidFileIndexItemList.Count > 0))
                {
                    item.IsGeneratePDF = false;
                    //关掉整个文档集的时候，把pdf相关的信息都删除
                    BidFileIndexHelper.DeleteRootNodePDF(item);
                    //修改章节的时候进行一次保存
                    Consts.IsFactorDeleRespItem = true;
                    break;//随便挑一个给值，让程序知道已经修改过菜单，需要打开的的时候判断是否生成过PDF，如果生成过，需要重新生成PDF，如果没有生成过，直接打开PDF即可
                }
            }
        }

        /// <summary>
        /// Imports an .etb package over the current edit folder. It unzips into a new sibling
        /// folder and checks the package. Only then does it move the old edit folder aside, move
        /// the new one in, and reload the bindings, start arguments, price data and current step.
        /// Any failed check shows a message and leaves the existing edit folder in place.
        /// </summary>
        private void lblImportFile_Click(object sender, EventArgs e) {
            #region 1、检查当前文件的导入是否是正确的。
            FileInfo fInfo;
            string title;
            // Returns false when the user cancels or the chosen file cannot be imported; fInfo and
            // title are only used after this check.
            if (!FileOperateHelper.IsOpenFileCanImport(this, "导入投标文件", "*.etb", out title, out fInfo))//文件解压缩操作取消
            {
                return;
            }
            #endregion

            // All UI work inside this callback goes through ControlInvoke on the form, including
            // the dialogs and the editor reload.
            LoadHelper.ShowMsg((WELRITEC.FormBase.Common.MsgStatus showMsg) => {

                #region 2、解压文件到当前目录下

                try {
                    string zipFilePath = fInfo.FullName;//压缩文件全路径
                    // Unzip target is a sibling of the edit folder, named with a timestamp down to
                    // ten-thousandths of a second. Being in the same parent keeps the later
                    // Directory.Move on one volume.
                    string unZipFilePath = Path.Combine(Path.GetDirectoryName(Consts.BidEditPath), DateTime.Now.ToString("yyyyMMddHHmmssffff")) + Path.DirectorySeparatorChar;//新生成的编辑路径地址 

                    showMsg.Message = "正在打开文件，请稍后...";
                    //2.1 解压文件到当前临时目录中
                    if (!this.UnZipFiles(fInfo.FullName, unZipFilePath)) {
                        BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("投标文件打开失败，请确保导入的是正确的投标文件。"), false);
                        return;
                    }
                    // Copies the ALLDataItemInfo XML from the current edit folder up into its
                    // parent, so a copy stays outside the folder that is about to be replaced.
                    string edefaultPath = Directory.GetParent(Consts.BidEditPath).FullName;
                    string ImpInputXMLPath = Path.Combine(edefaultPath, Consts.ALLDataItemInfoXMLName);
                    string enterpDataPath = Path.Combine(Consts.BidEditPath, Consts.ALLDataItemInfoXMLName);
                    if (File.Exists(enterpDataPath))
                    {
                        File.Copy(enterpDataPath, ImpInputXMLPath, true);
                    }
                    showMsg.Message = "解压文件成功";
                    #endregion

                    #region 3、检查文件的正确性
                    // Failures in validation or replacement are caught by the inner catch below.
                    // The PathTooLongException handler only sees errors from the unzip and copy
                    // steps above.
                    try {
                        //2.2.1 检查是否包含索引文件
                        string docpropsFileName = Path.Combine(unZipFilePath, "DocProps.xml");
                        if (File.Exists(docpropsFileName)) {
                            showMsg.Message = "校验文件中...";
                            //2.2.3 校验投标文件所对应的项目信息是否与界面中所匹配
                            string impBaseFilePath = Path.Combine(unZipFilePath, "BidFileBaseInfo.xml");
                            // BidFileBaseInfo.xml must exist both in the package and in the
                            // current edit folder, because the two are compared field by field.
                            string edefaultImpFilePath = Path.Combine(Consts.BidEditPath, "BidFileBaseInfo.xml"); //查看是否存再有对应项目的报价信息文件
                            if (!File.Exists(impBaseFilePath) || !File.Exists(edefaultImpFilePath)) {
                                BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导入失败！" + Environment.NewLine + "原因：用于校验文件信息的文件缺失，无法判断您导入的文件与本项目（包件）的信息相符！"), false);//提示文件不正确
                                return;
                            }
                            BidFileBaseInfo impInfo = XmlSerializerHelper.DeserializerFromFile<BidFileBaseInfo>(impBaseFilePath);//被用来导入的BidFileBaseInfo
                            BidFileBaseInfo localInfo = XmlSerializerHelper.DeserializerFromFile<BidFileBaseInfo>(edefaultImpFilePath);//当前制作的BidFileBaseInfo
                            // A version mismatch blocks the import only when both files
                            // deserialized. If either is null, the check below fails instead and
                            // the generic mismatch message is shown.
                            if (impInfo != null && localInfo != null && impInfo.Version != localInfo.Version) {
                                BaseCommonHelper.ControlInvoke(this, () =>
                                {
                                    FrmMessage.ShowModal("导入失败！原因：用于制作导入文件的软件版本与当前的软件版本不一致。");
                                }, false);//提示文件不正确
                                return;
                            }
                            //检查文件的索引是否正确
                            if (!IsBidFileRight(docpropsFileName, unZipFilePath))
                            {
                                // Reached when IsBidFileRight rejects the package's DocProps or,
                                // for the "01" collection method, its index tree.
                                BaseCommonHelper.ControlInvoke(this, () =>
                                {
                                    FrmMessage.ShowModal("导入失败！原因：投标文件索引信息有缺失。");
                                }, false);
                                return;
                            }


                            //判断导入文件与当前项目是否一致 
                            if (impInfo != null && localInfo != null
                                && impInfo.TenderNoNumber == localInfo.TenderNoNumber
                                && impInfo.PackId == localInfo.PackId
                                && impInfo.IsPack == localInfo.IsPack
                                && impInfo.BidFileMakeType == localInfo.BidFileMakeType
                                && impInfo.StageId == localInfo.StageId) {
                                // Tender number, pack id, IsPack, make type and stage all match,
                                // so the user is asked to confirm the overwrite.
                                showMsg.Message = "校验文件成功";
                                // dr is assigned inside the invoked lambda and read afterwards. It
                                // starts as No, so anything but an explicit Yes stops the import.
                                DialogResult dr = System.Windows.Forms.DialogResult.No;
                                BaseCommonHelper.ControlInvoke(this, () => {
                                    dr = FrmMessage.Show("请注意！导入的文件将会覆盖现有文件，是否继续？", "提示", FrmMessageType.YesNo);
                                }, false);
                                if (System.Windows.Forms.DialogResult.Yes != dr) {
                                    return;
                                }
                                showMsg.Message = "关闭界面引用中...";
                                // PDFs of every step are closed before the edit folder is moved.
                                BaseCommonHelper.ControlInvoke(this, () => this.CloseMainFormPDF(), false);//关闭掉pdf格式的文件
                                showMsg.Message = "关闭界面引用成功";

                                showMsg.Message = "拷贝文件到编辑目录中...";
                                // The current edit folder is kept as a backup sibling named with a
                                // timestamp to the second, then the unzipped folder takes its
                                // name.
                                Directory.Move(Consts.BidEditPath, Path.Combine(Path.GetDirectoryName(Consts.BidEditPath), DateTime.Now.ToString("yyyyMMddHHmmss")));//备份

                                Directory.Move(unZipFilePath, Consts.BidEditPath);
                                showMsg.Message = "拷贝文件到编辑目录成功";
                                #region 2.3 重置章节绑定信息
                                showMsg.Message = "重新设置章节绑定中...";
                                // Chapter bindings are rebuilt after the move so they refer to the
                                // newly placed files.
                                WELRITEC.BidFileBaseData.BidFileIndexHelper.ReBindList();
                                showMsg.Message = "重新设置章节绑定成功";
                                #endregion

                                #region//2.3.1、重置启动参数信息 

                                //2.3.1、重置启动参数信息 
                                //重置操作
                                ResetStartArgs();

                                #endregion

                                #region 2.4 重置报价信息

                                showMsg.Message = "导入报价信息中...";

                                string msgStr, msgType;
                                // If the imported price index fails to load, ShowErrorMsg shows
                                // the error and exits the process.
                                if (!StartUpController.InitializePriceInfo(Consts.BidEditPath + "\\BidPriceTableIndex.xml", out msgStr, out msgType))
                                {
                                    ShowErrorMsg(msgStr, msgType);
                                }
                                #endregion
                                //导入完成之后要把当前类型从修改改为导入
                                WELRITEC.BidFileBaseData.Consts.CurrentOperType = MainOperType.Import;
                                // Set to false inside the invoked lambda when the editor fails to
                                // reinitialize, so the outer callback can stop.
                                bool b = true;
                                BaseCommonHelper.ControlInvoke(this, () => {
                                    if (ucNaviStep.currentSelectedStep != null && ucNaviStep.currentSelectedStep != null) {
                                        UCStepButton currentStep = ucNaviStep.currentSelectedStep;
                                        if (currentStep != null && currentStep.Editor != null)
                                        {
                                            // The editor is told that the bid file data was
                                            // re-initialized before the cached module data in
                                            // EditorsDic is cleared and InitData(true) reloads it.
                                            currentStep.Editor.PluginSendMessageEvent(new StepNaviBroadMsg { Action=StepOperationType.bidFileDataInit});

                                            // Clears every cached editor module, so steps other
                                            // than the current one reload their data when next
                                            // used.
                                            Consts.EditorsDic.Clear();//删除所有模块资料

                                            // The PDF is reopened only after a successful
                                            // InitData. On failure the user is told which step
                                            // failed, and its PDF stays closed.
                                            if (!currentStep.Editor.InitData(true))//添加还原逻辑
                                            {
                                                FrmMessage.ShowModal(string.Format("{0}初始化失败，请重试！", currentStep.naviModel.NaviName));
                                                b = false;
                                            }
                                            else
                                            {
                                                //OpenPdfDoc功能很简单，就是打开文档资源让其可以显示出来
                                                currentStep.Editor.OpenPdfDoc();
                                            }
                                        }
                                    }

                                }, false);
                                // Stops after the rest of the import has already been done; only
                                // the step reload failed.
                                if (!b)
                                {
                                    return;
                                }
                            }
                            else {
                                // Explains the mismatch. Identity fields are checked before the
                                // make type, so a different project is reported even when the type
                                // also differs.
                                BaseCommonHelper.ControlInvoke(this, () => {
                                    // If either base info file failed to deserialize, only the
                                    // generic "must match this project" message is shown.
                                    if (impInfo != null && localInfo != null) {
                                        //检查招标编号、标段编号是否相同
                                        if (impInfo.TenderNoNumber != localInfo.TenderNoNumber
                                            || impInfo.PackId != localInfo.PackId
                                            || impInfo.IsPack != localInfo.IsPack
                                            || impInfo.StageId != localInfo.StageId) {
                                            FrmMessage.ShowModal("导入失败！" + Environment.NewLine + "只能导入与本项目（包件）信息相符的文件,请检查项目编号、标段编号等信息是否相符！");
                                        }
                                        //检查与当前类型相同
                                        else if (impInfo.BidFileMakeType != localInfo.BidFileMakeType) {
                                            // GetBidTypeName turns both make-type codes into
                                            // readable names for the message.
                                            FrmMessage.ShowModal("导入失败！" + Environment.NewLine + "【" + this.GetBidTypeName(localInfo.BidFileMakeType) + "】中不能导入【" + this.GetBidTypeName(impInfo.BidFileMakeType) + "】文件，请核对后再试！");
                                        }
                                    }
                                    else {
                                        FrmMessage.ShowModal("导入失败！" + Environment.NewLine + "只能导入与本项目（包件）信息相符的文件！");
                                    }
                                }, false);
                            }
                        }
                        else {
                            // A package without DocProps.xml is rejected before any other check.
                            BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("未找到系统文件，请重试或选择其他文件"), false);
                        }
                    }
                    catch (Exception ex) {
                        // Exceptions from validation or replacement are logged and shown as a
                        // generic failure. A Directory.Move that already succeeded is not undone
                        // here.
                        LogHelper.WriteLog("校验投标文件失败", ex);
                        BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导入投标文件失败，请关闭软件后再试。"), false);
                    }
                    #endregion

                }
                catch (PathTooLongException pathEx)
                {
                    // Raised when the unzip path built from the edit folder and timestamp is too
                    // long.
                    LogHelper.WriteLog("解压时出错：", pathEx);
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("您当前的工作路径太长，导致您无法导入，请重新设置工作路径后再试。"), false);//提示文件不正确
                }
                catch (Exception ex) {
                    LogHelper.WriteLog("解压时出错：", ex);
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导入投标文件失败，请关闭软件后再试。"), false);//提示文件不正确
                }
            });
        }

        /// <summary>
        /// Export runs in two phases. The first, inside a ShowMsg callback, checks the service fee
        /// and free disk space and saves the current step; it returns false on any failure. Only
        /// after it succeeds does the user pick a target file, and then
        /// BidFileIndexHelper.ExportFiles writes the .etb.
        /// </summary>
        private void lblExportBidFile_Click(object sender, EventArgs e) {

            //投标服务费校验
            bool result = LoadHelper.ShowMsg<bool>(showMsg => {
                // Inside this callback every return value feeds result; a false stops the export
                // before the save dialog appears.
                showMsg.Message = "准备中...";

                try
                {
                    // The fee gate applies only when IsNeedBidServiceFee is "01". Then only the
                    // statuses "01" and "02" let the export continue.
                    if (Consts.IsNeedBidServiceFee == "01")
                    {
                        if (Consts.BidServiceFeeStatus != "01" && Consts.BidServiceFeeStatus != "02")
                        {
                            BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("投标服务费未缴纳，请关闭此窗口程序，到 ‘我的项目’ 完成支付后再执行导出！"), false);

                            return false;
                        }
                    }

                    //执行导出投标文件任务时，工作磁盘区剩余空间不足时，提示【您的磁盘剩余空间已不足2GB，无法正常制作！】
                    if (!IsHaveEnoughSize())
                    {
                        // The root of the edit folder's path is named in the message so the user
                        // knows which drive is short of space.
                        string disName = Directory.GetDirectoryRoot(Consts.BidEditPath);
                        BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("您的工作磁盘区" +
                            "“" + disName + "”剩余空间已不足2GB，无法正常导出！"), false);
                        return false;
                    }

                    // Treated as a single-part save, so the current editor's SaveData behaves as
                    // it does for the Save button.
                    WELRITEC.BidFileBaseData.Consts.CurrentOperType = MainOperType.SaveSinglePart;
                    bool bSave = true;
                    // bSave is written inside the invoked lambda. With no selected step or no
                    // editor it stays true and the export goes on.
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => {
                        if (ucNaviStep.currentSelectedStep != null && ucNaviStep.currentSelectedStep != null) {
                            UCStepButton currentStep = ucNaviStep.currentSelectedStep;
                            if (currentStep != null && currentStep.Editor != null)
                            {
                                if (!currentStep.Editor.SaveData()) {
                                    bSave = false;
                                }
                            }
                        }

                    }, false);
                    if (!bSave) return bSave;
                    return true;
                }
                catch (Exception ex) {
                    LogHelper.WriteLog("主界面导出失败！", ex);
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导出失败!"), false);
                    return false;
                }


            });

            // PreExport shows the save dialog outside any ShowMsg callback, and stores the chosen
            // path in fileDirectory for the export below.
            if (result) {
                //获取用户导出路径
                if (PreExport()) {
                    LoadHelper.ShowMsg(showMsg => {
                        showMsg.Message = "执行导出中...";

                        // The chosen file path is passed on, and its true or false result picks
                        // the success or failure message.
                        Boolean t = BidFileIndexHelper.ExportFiles(fileDirectory, true);
                        showMsg.Message = "导出完成...";
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => FrmMessage.ShowModal(t ? "导出成功!" : "导出失败！"), false);
                    });
                }
            }
        }

        /// <summary>
        /// Saves only the selected step's editor. The Save label and the "save current chapter"
        /// menu item both use this handler.
        /// </summary>
        private void lblSave_Click(object sender, EventArgs e) {
            LoadHelper.ShowMsg(showMsg => {
                //重设重置类型为保存单个模块
                WELRITEC.BidFileBaseData.Consts.CurrentOperType = MainOperType.SaveSinglePart;
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => {
                    if (ucNaviStep.currentSelectedStep != null && ucNaviStep.currentSelectedStep != null) {
                        UCStepButton currentStep = ucNaviStep.currentSelectedStep;
                        if (currentStep != null && currentStep.Editor != null)
                        {
                            if (!currentStep.Editor.SaveData()) {
                                return;
                            }
                        }
                    }

                }, false);
            });
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Sizes, truncates and places the project label and the pack label in the caption area.
        /// Layout uses maxWidth - 300 as the usable width and 200 px as the minimum left position.
        /// When text does not fit, a middle run of the name is replaced with "...". The number of
        /// characters cut is the overflow in pixels divided by the width of one CJK character.
        /// </summary>
        private void ShowTitle(string prjcode, string prjname, string packcode, string packname) {
            // The form may be narrower than its minimum size during layout, so the minimum width
            // is used as the floor.
            int maxWidth = this.Width < this.MinimumSize.Width ? this.MinimumSize.Width : this.Width;
            string allPrjName = "[" + prjcode + "]" + prjname;

            Graphics gs = labTenderNameAndCode.CreateGraphics(); //创建当前控件的绘图面
            // Width of one CJK character in the label's font. It is the unit for turning pixel
            // overflow into a count of characters to remove.
            SizeF grapMar = gs.MeasureString("文", labTenderNameAndCode.Font);  //SizeF获取字符的高度和宽度，以像素为单位
            SizeF allPrjNaSize = gs.MeasureString(allPrjName, labTenderNameAndCode.Font);//获取所有队名的像素
            // "00" means there is no pack. Only the project label is shown, centered across
            // maxWidth - 300 starting at x = 200, and the pack label is hidden.
            if (Consts.IsPack == "00")//只有一个项目名称
            {
                // Example: a form 1188 px wide gives the project label 888 px.
                labTenderNameAndCode.Width = maxWidth - 300;//label1width,对外屏幕最小时的真实像素
                labTenderNameAndCode.Left = 200;
                lblPrjAndPackName.Visible = false;//包名称
                labTenderNameAndCode.TextAlign = ContentAlignment.MiddleCenter;
                // Truncates once the text comes within 10 px of the label width.
                if (allPrjNaSize.Width >= labTenderNameAndCode.Width - 10) {
                    int prjnameLength = prjcode.Length + 2;//计算多少个字符替换的起始位置
                    float iscolPamWidth = allPrjNaSize.Width - labTenderNameAndCode.Width; //label1.Width全名长字符和实际label1控件的宽度的距离
                    // Example: text 1000 px wide in an 888 px label with 12 px characters gives
                    // 112 / 12 ≈ 9.3, which Convert.ToInt32 rounds to 9. The count is clamped to
                    // between 0 and the name's length.
                    int pjrnameModify = Math.Max(0, Math.Min(Convert.ToInt32(iscolPamWidth / grapMar.Width), prjname.Length));//定义是否需要截取z字符长度
                    // Takes the middle run: for a 40-character name and 9 cut, it starts at (40 -
                    // 9) / 2 = 15. Replace then swaps every occurrence of that run in the full
                    // "[code]name" text for "...".
                    string ReplaceString = prjname.Substring((prjname.Length - pjrnameModify) / 2, pjrnameModify);

                    //------以下是此控件label1.Text的所有内容------------                  
                    labTenderNameAndCode.Text = pjrnameModify > 0 ? allPrjName.Replace(ReplaceString, "...") : allPrjName;
                }
                else {
                    labTenderNameAndCode.Text = allPrjName;
                }
            }
            else {
                // With a pack, the pack title is measured in the project label's font. It is
                // checked against the combined width of both titles.
                string onlyPackName = "[" + packcode + "]" + packname;
                SizeF packSizeTitle = gs.MeasureString(onlyPackName, labTenderNameAndCode.Font);
                // Overflow case. The pack label first gets two thirds of the usable width, and the
                // project label gets whatever remains after the pack label is shrunk to its final
                // text.
                if (packSizeTitle.Width + allPrjNaSize.Width > maxWidth - 300)//小于最小值时，调整字片段显示
                {
                    // Integer arithmetic: (1188 - 300) / 3 * 2 = 296 * 2 = 592 px.
                    lblPrjAndPackName.Width = (maxWidth - 300) / 3 * 2;//2/3*label1Width
                    float takeLeaveWidth = packSizeTitle.Width - lblPrjAndPackName.Width;
                    int package_WidNum = Convert.ToInt32(takeLeaveWidth / grapMar.Width);
                    // The cut is the overflow character count plus 3, centered in packname. It is
                    // applied only when that run fits inside the name; otherwise the full pack
                    // title is kept.
                    if (package_WidNum > 0 && packname.Length - package_WidNum - 3 > 0 && packname.Length - (packname.Length - package_WidNum - 3) / 2 - package_WidNum - 3 > 0) {
                        string strPackSubstring = packname.Substring((packname.Length - package_WidNum - 3) / 2, package_WidNum + 3);
                        lblPrjAndPackName.Text = onlyPackName.Replace(strPackSubstring, "...");
                    }
                    else { lblPrjAndPackName.Text = onlyPackName; }
                    SizeF rPackSizeTitle = gs.MeasureString(lblPrjAndPackName.Text, lblPrjAndPackName.Font);
                    // The pack label is shrunk to its real text width, so the project label can
                    // use the rest.
                    lblPrjAndPackName.Width = Convert.ToInt32(rPackSizeTitle.Width);

                    //tenderName
                    labTenderNameAndCode.Width = maxWidth - 300 - lblPrjAndPackName.Width;
                    // Same centered cut as for the pack name, now measured against the project
                    // label's leftover width.
                    float takepTenderWidth = allPrjNaSize.Width - labTenderNameAndCode.Width;
                    int pjrnameModify = Convert.ToInt32(takepTenderWidth / grapMar.Width);
                    if (pjrnameModify > 0 && prjname.Length - pjrnameModify - 3 > 0 && prjname.Length - (prjname.Length - pjrnameModify - 3) / 2 - pjrnameModify - 3 > 0) {
                        string ReplaceString = prjname.Substring((prjname.Length - pjrnameModify - 3) / 2, pjrnameModify + 3);
                        labTenderNameAndCode.Text = allPrjName.Replace(ReplaceString, "...");
                        labTenderNameAndCode.Text = labTenderNameAndCode.Text.Substring(0, labTenderNameAndCode.Text.Length);
                    }
                    else {
                        labTenderNameAndCode.Text = allPrjName;
                    }
                }
                else if (packSizeTitle.Width + allPrjNaSize.Width < maxWidth - 300)//大于最小值时，正常显示
                {
                    // Both titles fit: each label takes its measured width, and the pack label
                    // gets 10 px extra. When the widths add up to exactly maxWidth - 300, neither
                    // branch runs and the previous widths and texts stay.
                    labTenderNameAndCode.Text = allPrjName;
                    labTenderNameAndCode.Width = Convert.ToInt32(allPrjNaSize.Width);
                    lblPrjAndPackName.Text = onlyPackName;
                    lblPrjAndPackName.Width = Convert.ToInt32(packSizeTitle.Width) + 10;
                }
                // Half the spare width is used as the left position only when it exceeds 200 px;
                // otherwise both labels start at x = 200. The pack label always follows directly
                // after the project label, 1 px higher.
                if ((maxWidth - 300 - labTenderNameAndCode.Width - lblPrjAndPackName.Width) / 2 > 200)
                {
                    labTenderNameAndCode.Location = new Point((maxWidth - 300 - labTenderNameAndCode.Width - lblPrjAndPackName.Width) / 2, labTenderNameAndCode.Location.Y);
                    lblPrjAndPackName.Location = new Point(labTenderNameAndCode.Location.X + labTenderNameAndCode.Width, labTenderNameAndCode.Location.Y - 1);
                    // If the pair plus a 21 px margin would pass the right edge, both labels go
                    // back to the x = 200 layout.
                    if (labTenderNameAndCode.Location.X + labTenderNameAndCode.Width + lblPrjAndPackName.Width + 21 > maxWidth)
                    {//解决少量像素不居中的问题
                        labTenderNameAndCode.Location = new Point(200, labTenderNameAndCode.Location.Y);
                        lblPrjAndPackName.Location = new Point(200 + labTenderNameAndCode.Width, labTenderNameAndCode.Location.Y);
                    }
                }
                else
                {
                    labTenderNameAndCode.Location = new Point(200, labTenderNameAndCode.Location.Y);
                    lblPrjAndPackName.Location = new Point(200 + labTenderNameAndCode.Width, labTenderNameAndCode.Location.Y);
                }
            }
            // The Graphics from CreateGraphics is disposed once all measuring is done.
            gs.Dispose();
        }

        /// <summary>
        /// 报错弹窗
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="type"></param>
        private void ShowErrorMsg(string msg, string type) {
            // Lowers the preparation window out of topmost so the error dialog is not hidden
            // behind it. It then shows the dialog for the given type and ends the process with
            // exit code 0. An unknown type shows nothing but still exits.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (FrmDataPrepare.Instance != null)
                {
                    FrmDataPrepare.Instance.TopMost = false;
                };
                switch (type)
                {
                    case "Remake":
                        FrmErrorMessage.ShowFileLoseErrorModal(msg);
                        break;
                    case "NotfindIndex":
                        FrmErrorMessage.ShowPriceErrorModal(msg);
                        break;
                    case "XMLDataCreate":
                        FrmErrorMessage.ShowXMLErrorModal(msg);
                        break;
                }
                Environment.Exit(0);
            }, false);
        }

        /// <summary>
        /// Loads the price tables from BidPriceTableIndex.xml in the edit folder. Any failure goes
        /// to ShowErrorMsg, which exits the process.
        /// </summary>
        private void InitPriceInfoThread()
        {
            // A substring test, so a combined value such as "01,02,03" also loads prices.
            if (!WELRITEC.BidFileBaseData.Consts.ParamMakeType.Contains("03"))
            {
                return;
            }

                string msgStr, msgType;
                if (!StartUpController.InitializePriceInfo(Consts.BidEditPath + "\\BidPriceTableIndex.xml", out msgStr, out msgType))
                {
                    ShowErrorMsg(msgStr, msgType);
                }
                LogHelper.WriteLog(" 初始化报价报表  ——   完成");
        }

        /// <summary>
        /// 隐藏准备界面
        /// </summary>
        private void HidePrepareForm()
        {
            // Runs ShowTitle through ControlInvoke with the tender and pack values in Consts.
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                #region 修改带封包参数
                ShowTitle(Consts.TenderNo, Consts.TenderName, Consts.PackCode, Consts.PackName);
                #endregion
            }, false);
        }

        /// <summary>
        /// 重置启动参数
        /// </summary>
        private static void ResetStartArgs()
        {
            // Re-applies the saved start arguments after an import. It is skipped when none are
            // stored.
            LoadHelper.ShowMsg((showMsg) =>
            {
                if (Consts.StartArgs != null && Consts.StartArgs.Length > 0)
                {
                    showMsg.Message = "初始化启动参数中...";
                    // Cleared first, so only keys parsed from the current StartArgs remain in
                    // UrlProtocolParams.
                    UrlProtocolParams.Params.Clear();
                    UrlProtocolParams.ParseUrlProtocolParams(Consts.StartArgs);
                    StartUpController.RecordStartupParameters();//记录启动文档参数对象(以后通过静态类访问：域名/MID/Key等数据)
                    StartUpController.GetCollectFileMethod();//方法中服务器交互获取收集方式
                    StartUpController.SetCollectFileMethod(WELRITEC.BidFileBaseData.Consts.CollectFileMethod);
                    showMsg.Message = "初始化启动参数成功";
                }
            });
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="zipPath">您选择的ZIP全路径</param>
        /// <param name="unZipPath">解压的位置</param>
        /// <returns></returns>
        private bool UnZipFiles(string zipPath, string unZipPath) {
            // Wraps the package unzip in a progress message and returns its success flag.
            return LoadHelper.ShowMsg<bool>(m => {
                m.Message = "开始解压文件...";
                return BidFileIndexHelper.UnZipFile(zipPath, unZipPath);
            });
        }

        /// <summary>
        /// 关闭主界面的PDF
        /// </summary>
        private void CloseMainFormPDF() {
            // Closes the PDF of every step's editor, not only the selected one.
            foreach (Control ctrl in ucNaviStep.Controls) {
                if (ctrl != null && ctrl is UCStepButton) {
                    UCStepButton currentStep = ctrl as UCStepButton;
                    if (currentStep != null && currentStep.Editor != null)
                    {
                        currentStep.Editor.ClosePdfDoc();
                    }
                }
            }
        }

        /// <summary>
        /// Maps a make-type code to a display name. Any other value, including null, falls through
        /// to the combined business, technical and price name.
        /// </summary>
        private string GetBidTypeName(string bidMakeType) {
            string str = "";
            switch (bidMakeType) {
                case "01": str = "商务标"; break;
                case "02": str = "技术标"; break;
                case "03": str = "价格标"; break;
                case "01,02": str = "商务技术标"; break;
                default: str = "商务技术价格标"; break;
            }
            return str;
        }

        /// <summary>
        /// 鼠标弹起关闭菜单方法
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m) {
            // Only messages sent to the form's own handle are checked here; all messages still
            // reach base.WndProc afterwards.
            if (m.HWnd == this.Handle)//点击的句柄是FrmMain窗体时才关闭右键菜单
            {
                // WM_PARENTNOTIFY reaches the form when a child window is clicked. The current
                // editor is then asked to hide its context menu, using the cursor's screen
                // position.
                if (m.Msg == WM_PARENTNOTIFY) {
                    if (ucNaviStep.currentSelectedStep != null && ucNaviStep.currentSelectedStep != null) {
                        UCStepButton currentStep = ucNaviStep.currentSelectedStep;
                        if (currentStep != null && currentStep.Editor != null)
                        {
                            currentStep.Editor.HiddenContextMenu(Control.MousePosition);//将鼠标坐标Left传过去
                        }
                    }
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// 判断指定的驱动器中是否有足够的磁盘空间
        /// </summary>
        /// <returns>是否有足够的磁盘空间</returns>
        private bool IsHaveEnoughSize()
        {
            // Free space is measured on the drive root of the edit folder.
            string disName = Directory.GetDirectoryRoot(Consts.BidEditPath);
            float freesize = GetHardDiskFreeSpace(disName);
            // Passes only when at least 1 whole gigabyte is free, since GetHardDiskFreeSpace
            // truncates to whole gigabytes.
            if (freesize < 1)
                return false;
            else
                return true;
        }
        /// <summary>
        /// 检测指定分区的可用空间
        /// </summary>
        /// <param name="str_HardDiskName">盘符名称</param>
        /// <returns></returns>
        private static float GetHardDiskFreeSpace(string str_HardDiskName)
        {
            // Stays 0 when no drive name matches, so an unknown drive counts as having no space.
            float HardDiskFreeSpace = 0;
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                // The drive name is compared case-insensitively with the root from
                // Directory.GetDirectoryRoot, such as "C:\".
                if (drive.Name.Equals(str_HardDiskName, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Integer division of the byte count: 2,684,354,560 / 1,048,576 = 2560 MB,
                    // then / 1024 = 2 GB. 1.9 GB becomes 1.
                    HardDiskFreeSpace = drive.TotalFreeSpace / 1048576 / 1024;//字节转化为G
                    break;
                }
            }
            return HardDiskFreeSpace;
        }
        #region 获取用户导出路径
        private string fileDirectory = "";
        /// <summary>
        /// Asks where to write the .etb file. It returns false on Cancel; otherwise it stores the
        /// chosen path in fileDirectory.
        /// </summary>
        private bool PreExport() {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "电子投标文件 (*.etb)|*.etb";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            sfd.Title = "请您选择电子投标文件的导出位置";
            // The suggested file name is the tender name, then "-pack name" and "-bid type name"
            // when those are not empty. It falls back to a fixed default when the result is empty.
            string tenderName = WELRITEC.BidFileBaseData.Consts.TenderName ?? string.Empty;
            if (!string.IsNullOrEmpty(WELRITEC.BidFileBaseData.Consts.PackName)) {
                tenderName = tenderName + "-" + WELRITEC.BidFileBaseData.Consts.PackName;
            }
            if (!string.IsNullOrEmpty(WELRITEC.BidFileBaseData.Consts.BidTypeName)) {
                tenderName = tenderName + "-" + WELRITEC.BidFileBaseData.Consts.BidTypeName;
            }
            sfd.FileName = string.IsNullOrEmpty(tenderName) ? "投标文件" : tenderName;
            if (sfd.ShowDialog() == DialogResult.Cancel) return false;
            fileDirectory = sfd.FileName;
            return true;
        }
        #endregion

        /// <summary>
        /// 检查导入文件的索引信息
        /// </summary>
        /// <param name="docpropsFileName">文档属性文件</param>
        /// <param name="unZipFilePath">解压目录</param>
        /// <returns></returns>
        public bool IsBidFileRight(string docpropsFileName, string unZipFilePath)
        {
            // Accepts the package unless DocProps fails to deserialize. For collection method
            // "01", it also requires a non-empty index tree in which every item has encryption
            // items.
            LogHelper.WriteLog("开始索引文件检查");
            // A null result, whether from a missing or unreadable DocProps, rejects the package.
            DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(docpropsFileName);
            if (docProps == null)
            {
                LogHelper.WriteLog("导入时加密文件收集方式读取异常！");
                return false;
            }
            //加密收集方式时需要检查加密信息
            if (!string.IsNullOrEmpty(docProps.CollectFileMethod) && docProps.CollectFileMethod == "01")
            {
                // The index tree is read from the unzipped folder, with Consts.BidFileRootName as
                // the root element.
                List<BidFileIndexItem> indexItemList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(Path.Combine(unZipFilePath, "BidFileIndexTree.xml"), Consts.BidFileRootName);
                if (indexItemList == null || indexItemList.Count <= 0)
                {
                    LogHelper.WriteLog("导入的文件缺少索引文件");
                    return false;
                }
                // This loop walks the index list read from the unzipped folder and reads encryption
                // items from that folder. Any item with none fails the check.
                foreach (BidFileIndexItem indexItem in indexItemList)
                {
                    if (indexItem.GetNeedEncryptItemList(unZipFilePath).Count <= 0)
                    {
                        LogHelper.WriteLog("缺少加密信息");
                        return false;
                    }
                }
            }
            LogHelper.WriteLog("索引文件检查完成");
            return true;
        }

        #endregion

        #region 导航切换

        /// <summary>
        /// Called by the navigation bar before it leaves a step. Returning true lets the change go
        /// ahead; a button without an editor, or an editor that refuses to leave, blocks it.
        /// </summary>
        private bool ucNaviStep_SelectedIndexChangedBefore(object sender)
        {
            UCStepButton currentStep = sender as UCStepButton;
            if (currentStep != null && currentStep.Editor != null)
            {
                //离开当前步骤
                if (currentStep.Editor.LeaveCurrentStep())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the chosen step's editor inside panelMain. The editor must be a Form; any other
        /// editor type is ignored here.
        /// </summary>
        private void ucNaviStep_SelectedIndexChanged(object sender)
        {
            UCStepButton currentStep = sender as UCStepButton;
            // Editors that are not Forms cannot be embedded, so nothing changes for them.
            if (currentStep != null && currentStep.Editor != null && currentStep.Editor is Form)
            {
                Form naviStepFrm = currentStep.Editor as Form;
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    // A Form can only be added to another control's Controls after TopLevel is
                    // turned off. Border removal and Fill docking make it cover panelMain.
                    naviStepFrm.TopLevel = false;
                    naviStepFrm.FormBorderStyle = FormBorderStyle.None;
                    naviStepFrm.Dock = DockStyle.Fill;
                }, false);
                ISetpNaviPluginInterfaceBase navControl = currentStep.Editor;
                // The first visit adds the editor to panelMain. Later visits keep the same
                // instance and reload its data with InitData(true).
                if (!panelMain.Controls.Contains(naviStepFrm))
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => panelMain.Controls.Add(naviStepFrm), false);
                }
                else
                {
                    navControl.InitData(true);
                }
                //根据步骤设置主功能按钮的显示
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    // The save, import and export buttons and their panel follow the editor's
                    // IsHaveMainFunctions flag.
                    lblSave.Visible = navControl.IsHaveMainFunctions;
                    lblExportBidFile.Visible = navControl.IsHaveMainFunctions;
                    lblImportFile.Visible = navControl.IsHaveMainFunctions;
                    pnlOverAllOper.Visible = navControl.IsHaveMainFunctions;
                    naviStepFrm.Visible = true;
                    naviStepFrm.BringToFront();
                }, false);
            }
        }

        #endregion

        /// <summary>
        /// Signature for receiveBidInfo, which takes a single message string.
        /// </summary>
        public delegate void ReceiveBidInfoHandle(string mes);


        #region 暴露API关闭工具

        /// <summary>
        /// Set by DefWndProc before calling Close, so FrmMain_FormClosing skips its confirmation
        /// and exit sequence.
        /// </summary>
        public bool IsBidToolCloseForm = false;

        #region 主窗体消息处理

        /// <summary>
        /// Windows message used to pass a data block from another process.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Only WM_COPYDATA messages with this wParam are parsed; other wParam values go to the
        /// base handler.
        /// </summary>
        private const int WParam_RUN = 0;
        /// <summary>
        /// Windows notification sent to a parent window when one of its child windows is clicked.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x0210;

        /// <summary>
        /// 监听主窗口消息
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // Handles WM_COPYDATA sent to the form by another process. The payload's lpData is
            // "v1|mes|code|type", optionally followed by "!" and a query part. The message type
            // and the command before "/" in mes decide whether the tool closes or shows a message.
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    try
                    {
                        //接收发送过来的消息并对消息进行处理,如果主界面的消息为关闭界主面，则本体界面关闭 Add at 2012-07-10
                        //<父窗体，标识，消息体，消息类型>
                        int WParam = m.WParam.ToInt32();
                        // A WM_COPYDATA with wParam 0 is handled here and not passed on to the
                        // base handler.
                        switch (WParam)
                        {
                            case WParam_RUN:
                                // lParam is marshalled into a WindowsMessageItem to read its
                                // lpData string.
                                WindowsMessageItem messageItem = (WindowsMessageItem)m.GetLParam(typeof(WindowsMessageItem));

                                string lpData = messageItem.lpData;

                                //解析MessageItem ,找出ParentHandle,Type and lpData 

                                string[] linarSplit = null;
                                string query = "";

                                //处理后台传递过来的附件标题
                                if (lpData.Contains("!"))
                                {
                                    // Only the text before the first "!" is split into fields; the
                                    // part after it goes to query.
                                    linarSplit = messageItem.lpData.Split('!')[0].Split('|');
                                    query = messageItem.lpData.Split('!')[1];
                                }
                                else
                                {
                                    linarSplit = messageItem.lpData.Split('|');
                                }

                                string v1 = "";
                                string mes = "";
                                string messageCode = "";
                                string messageType = "";
                                // Missing fields stay empty strings. For example, "a|b" gives v1
                                // "a", mes "b", and empty code and type.
                                if (linarSplit.Length >= 1) v1 = linarSplit[0];
                                if (linarSplit.Length >= 2) mes = linarSplit[1];
                                if (linarSplit.Length >= 3) messageCode = linarSplit[2];
                                if (linarSplit.Length >= 4) messageType = linarSplit[3];

                                // Closes only when type and mes are both "addtransferitemsuccess"
                                // and v1 is not blank.
                                if (messageType.Trim().Equals("addtransferitemsuccess"))
                                {
                                    if (!v1.Trim().Equals(string.Empty) && mes == "addtransferitemsuccess")
                                    {
                                        IsBidToolCloseForm = true;
                                        this.Close();
                                    }
                                }

                                // A failure report shows mes in a message box queued on the thread
                                // pool, so this handler does not wait for the box.
                                if (messageType.Trim().Equals("addItemToTransferCenterFail"))
                                {

                                    ShowMessage(mes);
                                }


                                string cmd = string.Empty;
                                // cmd is only the text before the first "/". A mes without "/"
                                // leaves cmd empty, so "BID_SUCCESS" alone does not close the
                                // tool, while "BID_SUCCESS/123" does.
                                if (mes.Trim().Contains('/'))
                                {
                                    cmd = mes.Trim().Split('/')[0];
                                }

                                if (cmd.Equals(BID_SUCCESS) || cmd.Equals("CLOSE_TBWJZZV2"))
                                {
                                    IsBidToolCloseForm = true;
                                    LogHelper.WriteLog(string.Format("关闭投标文件制作工具，IsBidToolCloseForm={0}", IsBidToolCloseForm));
                                    this.Close();
                                }
                                break;
                            default:
                                base.DefWndProc(ref m);
                                break;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Errors while parsing or closing are logged and swallowed, so a bad
                        // payload does not end the message loop.
                        LogHelper.WriteLog("异常", ex);
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Command prefix in mes that closes the tool without confirmation.
        /// </summary>
        public const string BID_SUCCESS = "BID_SUCCESS";
        #endregion 主窗体消息处理
        #region 主窗体发消息处理

        /// <summary>
        /// Releasing mouse capture before the SC_MOVE message lets the system take over the drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="wMsg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// SC_MOVE plus HTCAPTION is sent as one wParam, so the window moves as if its caption were
        /// dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        #endregion 主窗体发消息处理

        #region 释放资源
        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container (menus and tooltip) before the base form is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion

        #region 获取主界面对象

        /// <summary>
        /// Callback given to CtrlOpenOtherFileTip. It adds a non-null control to pnlOtherMes and
        /// always returns that panel, which the designer leaves hidden.
        /// </summary>
        private System.Windows.Forms.Control SetTipParent(System.Windows.Forms.Control cc)
        {
            if (cc != null)
            {
                this.pnlOtherMes.Controls.Add(cc);
            }

            return this.pnlOtherMes;
        }

        #endregion

        #region labTenderName MouseDown

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, FrmMain.WM_SYSCOMMAND, FrmMain.SC_MOVE + FrmMain.HTCAPTION, 0);
        }

        /// <summary>
        /// Wired to both title labels' MouseDown, so dragging a title moves the window.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, FrmMain.WM_SYSCOMMAND, FrmMain.SC_MOVE + FrmMain.HTCAPTION, 0);
        }

        #endregion

        #region 本地检测有弹窗

        /// <summary>
        /// Tooltip shared by both title labels.
        /// </summary>
        ToolTip tt = new ToolTip();
        System.Timers.Timer timerNetState = null;

        private void pbCloseTip_Click(object sender, EventArgs e)
        {
            timerNetState.Stop();
        }
        #endregion

        #region 设置菜单提示(tootip)
        private void lblPrjAndPackName_MouseHover(object sender, EventArgs e)
        {
            // Without a pack id, the tender number and name are shown; with one, the pack code and
            // name.
            string tiptext = string.IsNullOrEmpty(Consts.PackId) ? Consts.TenderNo + Consts.TenderName : Consts.PackCode + Consts.PackName;
            // Hides the current tip first, so each hover restarts a fresh 3-second tip.
            if (tt.Active)
                tt.Hide(lblPrjAndPackName);
            tt.Show(tiptext, lblPrjAndPackName, 3000);
        }

        private void label4_MouseHover(object sender, EventArgs e)
        {
            if (tt.Active)
                tt.Hide(labTenderNameAndCode);
            tt.Show(Consts.TenderNo + Consts.TenderName, labTenderNameAndCode, 3000);
        }
        #endregion

        #region 常见问题解决方案
        private void labHint_Click(object sender, EventArgs e) {
            // The file is checked again at click time. If it has gone since Load, the link is
            // hidden and nothing opens.
            if (HintFileIsExists(filePath)) {
                // Opens the FAQ PDF with whatever program Windows has for the file type.
                System.Diagnostics.Process.Start(filePath);
            }
        }

        //常见问题解决方案文档路径
        private string filePath = Path.Combine(Application.StartupPath, @"Template\BidMaker\常见问题解决方案.pdf");
        /// <summary>
        /// Shows the FAQ panel only when the file exists, and returns the same answer for callers.
        /// </summary>
        public bool HintFileIsExists(string filePath) {
            if (File.Exists(filePath)) {
                panHint.Visible = true;
                return true;
            }
            else {
                panHint.Visible = false;
                return false;
            }
        }
        #endregion

        #region 提示消息
        /// <summary>
        /// Queues the box on a pool thread, so the caller returns at once. The box itself is raised
        /// through ControlInvoke with this form as owner.
        /// </summary>
        public void ShowMessage(string msgData)
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    MessageBox.Show(this, msgData);
                    return;//预留可以添加按钮处理
                }, false);
            });
        }
        #endregion

    }
}
