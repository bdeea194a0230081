/*
 * Shows the final bid-opening step for one pack as a small card with a title, a status label, two
 * icons and a results link. The constructor takes a PackBidOpeningStatusController, writes the
 * pack title and works out a FinishStatus from the pack's BidOpeningStatusInfo. The Status setter
 * then calls SetFinishStatus, which sets the label text, colours, icons and link for that status.
 * Timed refreshes arrive through StatusChange, which runs the same status rules on the UI thread.
 * Clicking the link loads the "OpeningResult" plugin by reflection, passes it the project and
 * pack, and shows it as a modal dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BatchPacksBidOpeningV4.View;
using Comm.Library.Log;
using Consts = WELRITEC.BatchPacksBidOpeningV4.Common.Consts;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    public class CtrlFinishBlock : UserControl, IStatusChangeHandler
    {

        /// <summary>
        /// Backing field for Status. It starts at default(FinishStatus), which is why
        /// GetAllStatusInit has to check for an unchanged value.
        /// </summary>
        private FinishStatus _finishStatus;

        /// <summary>
        /// 状态
        /// </summary>
        public FinishStatus Status
        {
            get { return _finishStatus; }
            set
            {
                // Setting the same value again does nothing: no repaint and no StatusChangedEvent.
                // Only a real change updates the UI and notifies listeners.
                if (Status != value)
                {
                    _finishStatus = value;
                    SetFinishStatus(value);
                    if (StatusChangedEvent != null)
                    {
                        StatusChangedEvent(this, value);
                    }
                }
            }
        }

        /// <summary>
        /// Set only by the constructor that takes a controller; the parameterless constructor
        /// leaves it null. llblView_LinkClicked reads PackInfo from it.
        /// </summary>
        private PackBidOpeningStatusController _packStatus;
        /// <summary>
        /// 状态记忆者
        /// </summary>
        public PackBidOpeningStatusController packBidOpeningStatusController
        {
            get
            {
                return _packStatus;
            }
        }

        /// <summary>
        /// UnOverColor is for states before decryption succeeds. OverColor is for the decrypted and
        /// finished states.
        /// </summary>
        private Color UnOverColor = Color.FromArgb(255, 153, 0);
        private Color OverColor = Color.FromArgb(24, 183, 84);
        private Color DecryptFinishColor = Color.FromArgb(0, 157, 217);

        /// <summary>
        /// Raised with the new status by the Status setter, and by GetAllStatusInit when the status
        /// did not change.
        /// </summary>
        public event StatusChangedDeldgate StatusChangedEvent;
        /// <summary>
        /// Raised on every timed refresh that finds supplier decryption succeeded, so listeners can
        /// receive it many times. The EventArgs is null.
        /// </summary>
        public event EventHandler FileFinishSuccess;  //文件解密成功

        /// <summary>
        /// The most recent status data. The Finished branch of SetFinishStatus reads IsPublicSing
        /// from it.
        /// </summary>
        private BidOpeningStatusInfo bidOpeningStatusInfo = null;

        /// <summary>
        /// Scratch text passed by ref to GetValueByKey. Each caller first stores the default text,
        /// and the lookup may replace it with the localized string. The constructor and
        /// SetFinishStatus share it, so each use must read it back right after its lookup.
        /// </summary>
        private string langVal = "";

        private void DoFileDecryptSuccess()
        {
            if (FileFinishSuccess != null) FileFinishSuccess(this, null);
        }
        /// <summary>
        /// Used by the designer. It leaves _packStatus null, so the link must not be clicked on an
        /// instance built this way.
        /// </summary>
        public CtrlFinishBlock()
        {
            InitializeComponent();
        }
        public CtrlFinishBlock(PackBidOpeningStatusController packStatus)
        {
            InitializeComponent();
            _packStatus = packStatus;
            // Title format is "[PackNo]PackName". For example, PackNo "P1" and PackName "Lot A"
            // give "[P1]Lot A".
            lblTenderName.Text = "[" + packStatus.PackInfo.PackNo + "]" + packStatus.PackInfo.PackName;
            // Runs before the link text is chosen. SetFinishStatus overwrites langVal here, and
            // the line after this call then resets it.
            GetAllStatusInit(packStatus.StatusInfo);

            // The link reads "confirm" by default. It switches to "view" when QualificationMethod
            // and StageType are both "00", or when the pack is a two-stage opening ("01") with
            // IsSubmitBidPrice "00". Neither rule switches it back, and the localized value for
            // the key replaces either text.
            langVal = "确认开标结果";
            if (Consts.QualificationMethod == "00")
            {
                if (Consts.StageType == "00")
                {
                    langVal = "查看开标结果";
                }
            }
             if (packStatus.PackInfo.IsTwoBidOpening == "01")
            {
                if (packStatus.PackInfo.IsSubmitBidPrice == "00")
                {
                    langVal = "查看开标结果";
                }
            }
           
            Consts.GetLangHelperInstance().GetValueByKey("CtrlFinishBlock_llblView", ref langVal);
            this.llblView.Text = langVal;
        }


        /// <summary>
        /// 初始化时调用
        /// </summary>
        /// <param name="statusInfo"></param>
        private void GetAllStatusInit(BidOpeningStatusInfo statusInfo)
        {
            // The status before this run is captured so the code can tell whether the Status
            // assignments below changed it.
            var oldStatus = _finishStatus;
            bidOpeningStatusInfo = statusInfo;
            // Decision order: opening not started or ended gives UnOpen; not signed in gives
            // UnSign; decryption not started gives DecryptUnStart; supplier not yet decrypted
            // gives UnDecrypt; decrypted and the host has ended the opening gives Finished;
            // otherwise WaitingFinish. UnConfirm is never produced here.
            if (statusInfo.IsOpenMeetingStart() || statusInfo.IsOpenMeetingEnd())  //如果开标开启或结束
            {
                if (!statusInfo.IsSignComplete())  //如果签到没有完成,状态为签到未完成.此状态下，所有的文件都不能解密，按键都不能点击，步骤状态也不能进行下以达到控制文件不能查看,并且按钮只显示签到
                {
                    Status = FinishStatus.UnSign;
                }
                else
                {
                    if (statusInfo.IsDecryptionStart())  //如果主持人开启了解密
                    {
                        if (statusInfo.IsSupplierDecryptSucceed())  //如果供应商已解密成功
                        {
                            if (statusInfo.BidOpeningIsOver())  //如果开标结束（主持人结束）
                            {
                                Status = FinishStatus.Finished;
                            }
                            else
                            {
                                Status = FinishStatus.WaitingFinish;
                            }
                        }
                        else
                        {
                            Status = FinishStatus.UnDecrypt;
                        }
                    }
                    else
                    {
                        Status = FinishStatus.DecryptUnStart;//主持人未开启解密
                    }
                }
            }
            else//如果主持人未开启开标
            {
                Status = FinishStatus.UnOpen;
            }
            // The setter skips equal values, so a first status equal to the starting value would
            // never be painted. This branch paints it and raises StatusChangedEvent by hand.
            // Example: a new control whose derived status equals default(FinishStatus).
            if (oldStatus == Status )
            {
                SetFinishStatus(Status);
                if (StatusChangedEvent != null)
                {
                    StatusChangedEvent(this, Status);
                }
            }
        }

        /// <summary>
        /// 定时刷新时调用
        /// </summary>
        /// <param name="statusInfo"></param>
        private void GetAllStatus(BidOpeningStatusInfo statusInfo)
        {
            // Uses the same decision tree as GetAllStatusInit but does not force a repaint. A
            // refresh that yields the same status causes no UI work and no StatusChangedEvent.
            var oldStatus = _finishStatus;
            bidOpeningStatusInfo = statusInfo;
            if (statusInfo.IsOpenMeetingStart() || statusInfo.IsOpenMeetingEnd())  //如果开标开启或结束
            {
                if (!statusInfo.IsSignComplete())  //如果签到没有完成,状态为签到未完成.此状态下，所有的文件都不能解密，按键都不能点击，步骤状态也不能进行下以达到控制文件不能查看,并且按钮只显示签到
                {
                    Status = FinishStatus.UnSign;
                }
                else
                {
                    if (statusInfo.IsDecryptionStart())  //如果主持人开启了解密
                    {
                        if (statusInfo.IsSupplierDecryptSucceed())  //如果供应商已解密成功
                        {
                            if (statusInfo.BidOpeningIsOver())  //如果开标结束（主持人结束）
                            {
                                Status = FinishStatus.Finished;
                            }
                            else
                            {
                                Status = FinishStatus.WaitingFinish;
                            }
                            // Runs on every refresh that reaches this branch, even when the status
                            // is unchanged.
                            DoFileDecryptSuccess();
                        }
                        else
                        {
                            Status = FinishStatus.UnDecrypt;
                        }
                    }
                    else
                    {
                        Status = FinishStatus.DecryptUnStart;//主持人未开启解密
                    }
                }
            }
            else//如果主持人未开启开标
            {
                Status = FinishStatus.UnOpen;
            }
        }

        /// <summary>
        /// 状态控制
        /// </summary>
        /// <param name="status"></param>
        private void SetFinishStatus(FinishStatus status)
        {
            // Each case sets the label text and the link visibility, then applies one of the three
            // block styles. UnConfirm and WaitingFinish look the same. The link can become visible
            // only in Finished.
            switch (status)
            {
                case FinishStatus.UnOpen:
                    // The status label is made visible on every path. Each Text change fires
                    // lblStatus_TextChanged, which resizes the label.
                    lblStatus.Visible = true;
                    lblStatus.Text = "未开启";
                    langVal = "未开启";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotOpened", ref langVal);
                    lblStatus.Text = langVal;
                    this.llblView.Visible = false;
                    SetBlockUnOverStyle();//还没有签到
                    break;
                case FinishStatus.UnSign:
                    lblStatus.Visible = true;
                    lblStatus.Text = "未签到";
                    langVal = "未签到";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                    lblStatus.Text = langVal;
                    this.llblView.Visible = false;
                    SetBlockUnOverStyle();//还没有签到
                    break;
                case FinishStatus.UnDecrypt:
                    lblStatus.Visible = true;
                    lblStatus.Text = "未解密";
                    langVal = "未解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblUnDecrypt", ref langVal);
                    lblStatus.Text = langVal;
                    this.llblView.Visible = false;
                    SetBlockUnOverStyle();//还没有签到
                    break;
                case FinishStatus.DecryptUnStart:
                    lblStatus.Visible = true;
                    // This case has no language-key lookup, so the text is never localized.
                    lblStatus.Text = "主持人未开启";
                    langVal = "主持人未开启";
                    lblStatus.Text = langVal;
                    this.llblView.Visible = false;
                    SetBlockUnOverStyle();//还没有签到
                    break;
                case FinishStatus.UnConfirm:
                    lblStatus.Visible = true;
                    lblStatus.Text = "已解密";
                    langVal = "已解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusWaitingOther", ref langVal);
                    lblStatus.Text = langVal;
                    this.llblView.Visible = false;
                    SetBlockDecryptFinishStyle();    //解密成功等待主持人操作
                    break;
                case FinishStatus.WaitingFinish:
                    lblStatus.Visible = true;
                    lblStatus.Text = "已解密";
                    langVal = "已解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusWaitingOther", ref langVal);
                    lblStatus.Text = langVal;
                    this.llblView.Visible = false;
                    SetBlockDecryptFinishStyle();    //解密成功等待主持人操作
                    break;
                case FinishStatus.Finished:
                    // In Finished the link is hidden first and shown only by
                    // SetWatchBidResultStyle. notShowTenderMethods is a string, so Contains is a
                    // substring test. For example, "01,03" with TenderMethod "03" hides the link.
                    // If the setting is null, ?.Contains yields null, which is not false, so the
                    // link stays hidden.
                    var notShowTenderMethods = SettingConfig.SystemConfigManager().GetAppSettingsNotShowBidOpeningInfoTenderMethods();
                    var preQualViewReslut = SettingConfig.SystemConfigManager().GetAppSettingsIsPreQualViewReslut();
                    this.llblView.Visible = false;
                    if (notShowTenderMethods?.Contains(Consts.TenderMethod) == false)
                    {
                        if(Consts.Instance.HasOpenSingFunction())
                        {
                            // When the open-sign function exists, the link is offered only if
                            // IsPublicSing is "01". That value is read from bidOpeningStatusInfo,
                            // which GetAllStatusInit assigns and each timed refresh replaces.
                            if(bidOpeningStatusInfo.IsPublicSing == "01")
                            {
                                SetWatchBidResultStyle(notShowTenderMethods,preQualViewReslut);
                            }
                        }
                        else
                        {
                            SetWatchBidResultStyle(notShowTenderMethods,preQualViewReslut);
                        }
                    }
                    // The status label is set after the link decision.
                    lblStatus.Visible = true;
                    lblStatus.Text = "已完成";
                    langVal = "已完成";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusFinish", ref langVal);
                    lblStatus.Text = langVal;
                    SetBlockOverStyle();  //状态：已开标
                    // Sends the "OpeningOver" message to the platform app each time this case
                    // runs. That happens at init and whenever Status changes to Finished; repeated
                    // Finished refreshes do not resend it.
                    var messageID = "OpeningOver";  //开标结束
                    var serverAppId = PlatFormInfo.PlatFormTypeAppId;
                    var serverControl = "项目管理";
                    var serverAction = "sendmessage";
                    ApplicationConsts.SendMessage(serverAppId, messageID, serverControl, serverAction);
                    break;
            }
        }

        /// <summary>
        /// Only ever makes the link visible; the caller has already hidden it. Stage "00" needs
        /// preQualViewReslut to be true. Stage "01" needs BidOpeningStageType other than "01" and a
        /// tender method that is not in the list.
        /// </summary>
        private void SetWatchBidResultStyle(string notShowTenderMethods, bool preQualViewReslut)
        {
            if (Consts.StageType == "00" & preQualViewReslut)
            {
                this.llblView.Visible = true;
            }
            else if (Consts.StageType == "01")
            {
                if (Consts.BidOpeningStageType != "01")
                {
                    // Repeats the caller's substring test, with the same result when the list is
                    // null.
                    if (notShowTenderMethods?.Contains(Consts.TenderMethod) == false)
                    {

                        this.llblView.Visible = true;
                    }
                }
            }
        }

        private void llblView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes this control as owner and the pack's info to the results dialog.
            ConfirmOpenResult(this, _packStatus.PackInfo);
        }

        private void ConfirmOpenResult(Control ctrl, PackInfo packInfo)
        {
            try
            {
                // The plugin path is resolved relative to the folder of the assembly that contains
                // this control.
                string path = System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location);
                // If no "OpeningResult" plugin is registered, or its file is missing, the user
                // gets a message, a log entry is written, and nothing opens.
                var item = PluginsController.Instance.GetPlugin("OpeningResult");
                if (item == null)
                {
                    MessageBox.Show(this, "未找到开标结果模块!", "提示");
                    LogHelper.WriteLog("未找到开标结果模块" + path);
                    return;
                }

                // Path.Combine returns item.Path unchanged when item.Path is absolute.
                path = Path.Combine(path, item.Path);
                if (!File.Exists(path))
                {
                    MessageBox.Show(this, "未找到开标结果模块文件!", "提示");
                    LogHelper.WriteLog("未找到开标结果模块文件" + path);
                    return;
                }
                // Loading, initializing and showing the plugin all run inside the delegate handed
                // to FormController's ControlInvoke for ctrl.
                FormController.Instance.ControlInvoke(ctrl, (MethodInvoker)delegate
                {
                     // Null means the type could not be created or does not implement
                     // IProjectDetails. In that case nothing is shown.
                     var obj = CreateOperation(path, item.ClassType);
                    if (obj != null)
                    {
                        // The module reads the account from the membership: the tool's own.
                        if (WELRITEC.Membership.Membership.MembershipProvider.LoginAccount == null)
                        {
                            // An account is filled in from Consts.UserInfo only when none is
                            // logged in; an existing account is kept.
                            WELRITEC.Membership.Membership.MembershipProvider.LoginAccount = Consts.UserInfo;
                            WELRITEC.Membership.Membership._userInfo = Consts.UserInfo;
                        }
                        // The project identity comes from the static values in Consts, not from
                        // the pack.
                        TenderProjectPacks projectEx = new TenderProjectPacks();
                        projectEx.TenderNo = Consts.TenderNo;
                        projectEx.TenderNoNumber = Consts.TenderNoNumber;
                        projectEx.TenderName = Consts.TenderName;
                        projectEx.TenderMethod = Consts.TenderMethod;
                        projectEx.QualificationMethod = Consts.QualificationMethod;
                        // Subscribed before Init and SendMessage, but MainReceviceMessage ignores
                        // every message.
                        obj.ReceviceMessage += MainReceviceMessage;
                        obj.Init(projectEx);
                        // The message tells the plugin to confirm the opening result. It carries
                        // the pack as ObjectData, BidOpeningStageType as Flags and StageType as
                        // Extras.
                        var msg = new BroadcastMsgForPM();
                        msg.Data = "confirmbidopenresult";
                        msg.ObjectData = packInfo;
                        msg.Flags = Consts.BidOpeningStageType;
                        msg.Extras = Consts.StageType;
                        obj.SendMessage(msg);
                        // A dialog is shown only if the plugin object is a Form. An OK result
                        // changes the link to the fixed "view" text without a language lookup, and
                        // the form is disposed after it closes.
                        var frm = obj as Form;
                        if (frm != null)
                        {
                            if (frm.ShowDialog(ctrl) == DialogResult.OK)
                            {
                                llblView.Text = "查看开标结果";
                            }
                            frm.Dispose();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Catches failures in the lookup and path checks around the plugin call.
                LogHelper.WriteLog("远程开标-初始化确认开标结果接口失败", ex);
            }
        }

        /// <summary>
        /// Receives plugin messages; it takes no action.
        /// </summary>
        void MainReceviceMessage(BroadcastMsgForPM msg)
        {

        }

        /// <summary>
        /// 对外提供方法实例
        /// </summary>
        /// <param name="path">dll文件路径</param>
        /// <param name="className">类名称(包含命名空间 如：类型=IDP.Seal.View.CertificateManager.dll)</param>
        /// <returns></returns>
        public IProjectDetails CreateOperation(string path, string className)
        {
            // Loads the file with Assembly.LoadFile and creates className from it. CreateInstance
            // returns null for an unknown type, and the as cast returns null for a type that is
            // not IProjectDetails. Load or construction exceptions are logged and also give null.
            IProjectDetails baseOperation = null;
            try
            {
                baseOperation = (System.Reflection.Assembly.LoadFile(path).CreateInstance(className) as IProjectDetails);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("远程开标-初始化确认开标结果接口失败", ex);
            }

            return baseOperation;
        }

        /// <summary>
        /// Entry point for timed refreshes. Updates that arrive before the handle exists are
        /// dropped. Invoke blocks the caller until GetAllStatus has run on the UI thread.
        /// </summary>
        public void StatusChange(BidOpeningStatusInfo statusInfo)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    GetAllStatus(statusInfo);
                });
            }
        }

        //== 标题

        private void lblTenderName_Click(object sender, EventArgs e)
        {

        }




        //状态控制
        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            // The label's width follows its text. Example: a measured width of 47.3 rounds up to
            // 48, plus 18 padding gives 66.
            var lbl = sender as Comm.Controls.VCL.LabelRound;
            SizeF sizeF;
            using (var grp = this.CreateGraphics())
            {
                sizeF = grp.MeasureString(lbl.Text, lbl.Font);
            }
            lbl.Width = (int)Math.Ceiling(sizeF.Width) + 18;
        }
        //还没有签到
        private void SetBlockUnOverStyle()
        {
            // Style for states before decryption succeeds: tip icon, disabled book and orange
            // text.
            picTip.Image = Properties.Resources.tip;
            picStatus.BackgroundImage = Properties.Resources.book_disabled;
            lblStatus.ForeColor = UnOverColor;
        }
        //解密成功但是还没有全部解密成功
        private void SetBlockDecryptFinishStyle()
        {
            // Used for decrypted states that are still waiting for the host; it looks the same as
            // SetBlockOverStyle.
            picTip.Image = Properties.Resources.right;
            picStatus.BackgroundImage = Properties.Resources.book;
            lblStatus.ForeColor = OverColor;
        }

        //状态：已开标
        private void SetBlockOverStyle()
        {
            // Finished style: check icon, active book and green text.
            picTip.Image = Properties.Resources.right;
            picStatus.BackgroundImage = Properties.Resources.book;
            lblStatus.ForeColor = OverColor;
        }






        #region 组件代码

        /// <summary>
        /// 状态改变代理
        /// </summary>
        /// <param name="block"></param>
        /// <param name="finishStatus"></param>
        public delegate void StatusChangedDeldgate(CtrlFinishBlock block, FinishStatus finishStatus);

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container; base.Dispose releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.llblView = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new Comm.Controls.VCL.LabelRound();
            this.picTip = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.panelRoundMoreColor1 = new WELRITEC.BatchPacksBidOpeningV4.View.control.PanelRoundMoreColor();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).BeginInit();
            this.panelRoundMoreColor1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.panel2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(322, 73);
            this.panelEx1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 20);
            this.panel1.TabIndex = 14;
            // 
            // picStatus
            // 
            this.picStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picStatus.BackColor = System.Drawing.Color.White;
            this.picStatus.BackgroundImage = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.book_disabled;
            this.picStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picStatus.Location = new System.Drawing.Point(13, 32);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(28, 34);
            this.picStatus.TabIndex = 5;
            this.picStatus.TabStop = false;
            // 
            // llblView
            // 
            this.llblView.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.llblView.AutoSize = true;
            this.llblView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.llblView.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llblView.LinkColor = System.Drawing.Color.RoyalBlue;
            this.llblView.Location = new System.Drawing.Point(232, 40);
            this.llblView.Name = "llblView";
            this.llblView.Size = new System.Drawing.Size(87, 19);
            this.llblView.TabIndex = 6;
            this.llblView.TabStop = true;
            this.llblView.Text = "查看开标结果";
            this.llblView.Visible = false;
            this.llblView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblView_LinkClicked);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.BorderColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.lblStatus.Location = new System.Drawing.Point(72, 41);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Radius = 8;
            this.lblStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.RightSquare;
            this.lblStatus.Size = new System.Drawing.Size(234, 16);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "解密失败";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Visible = false;
            this.lblStatus.TextChanged += new System.EventHandler(this.lblStatus_TextChanged);
            // 
            // picTip
            // 
            this.picTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picTip.Image = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.right;
            this.picTip.Location = new System.Drawing.Point(47, 41);
            this.picTip.Name = "picTip";
            this.picTip.Size = new System.Drawing.Size(16, 16);
            this.picTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTip.TabIndex = 7;
            this.picTip.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(320, 51);
            this.panel2.TabIndex = 15;
            // 
            // lblTenderName
            // 
            this.lblTenderName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTenderName.AutoEllipsis = true;
            this.lblTenderName.BackColor = System.Drawing.Color.Transparent;
            this.lblTenderName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderName.Location = new System.Drawing.Point(13, 8);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new System.Drawing.Size(304, 20);
            this.lblTenderName.TabIndex = 5;
            this.lblTenderName.Text = "[packCode001]示例公司多批量开标";
            this.lblTenderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTenderName.Click += new System.EventHandler(this.lblTenderName_Click);
            // 
            // panelRoundMoreColor1
            // 
            this.panelRoundMoreColor1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            this.panelRoundMoreColor1.BorderLineWidth = 1;
            this.panelRoundMoreColor1.Controls.Add(this.lblTenderName);
            this.panelRoundMoreColor1.Controls.Add(this.picStatus);
            this.panelRoundMoreColor1.Controls.Add(this.llblView);
            this.panelRoundMoreColor1.Controls.Add(this.lblStatus);
            this.panelRoundMoreColor1.Controls.Add(this.picTip);
            this.panelRoundMoreColor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRoundMoreColor1.Location = new System.Drawing.Point(1, 1);
            this.panelRoundMoreColor1.Name = "panelRoundMoreColor1";
            this.panelRoundMoreColor1.Radius = 15;
            this.panelRoundMoreColor1.RoundBackColor = System.Drawing.Color.Transparent;
            this.panelRoundMoreColor1.RoundeStyle = WELRITEC.BatchPacksBidOpeningV4.View.control.PanelRoundMoreColor.RoundStyle.All;
            this.panelRoundMoreColor1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRoundMoreColor1.Size = new System.Drawing.Size(322, 73);
            this.panelRoundMoreColor1.TabIndex = 14;
            this.panelRoundMoreColor1.TopBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panelRoundMoreColor1.TopHeight = 30;
            // 
            // CtrlFinishBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelRoundMoreColor1);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CtrlFinishBlock";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(324, 75);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).EndInit();
            this.panelRoundMoreColor1.ResumeLayout(false);
            this.panelRoundMoreColor1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblTenderName;
        /// <summary>
        /// Public, unlike the other child controls, so code outside the class can reach the status
        /// label directly.
        /// </summary>
        public Comm.Controls.VCL.LabelRound lblStatus;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.PictureBox picTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel llblView;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.PanelRoundMoreColor panelRoundMoreColor1;

        #endregion
    }
}
