/*
 * Each instance shows one bid pack's progress through sign-in, decryption and opening.
 * BidOpeningStatusInfo is reduced to a single FinishStatus, and that status sets the label text,
 * colour, icons and whether the result link shows. The status-taking constructor sets the first
 * state through GetAllStatusInit. Later updates arrive through StatusChange, which runs
 * GetAllStatus on the UI thread. Each change of Status raises StatusChangedEvent, and a successful
 * decryption also raises FileFinishSuccess. The result link loads the "OpeningResult" plugin from
 * disk and opens its form as a modal dialog for this pack.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BatchPacksBidOpeningV3.Model;
using WELRITEC.BatchPacksBidOpeningV3.Properties;
using WELRITEC.BidOpeningServiceV3.Model;

using WELRITEC.FormBase.Controller;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    /// <summary>
    /// 完成签到、解密、确认开标结果的容器
    /// </summary>
    public partial class CtrlFinishBlock : UserControl, IStatusChangeHandler
    {
        /// <summary>
        /// Receives the block that changed and the status it changed to, so one handler can serve
        /// many blocks.
        /// </summary>
        public delegate void StatusChangedDeldgate(CtrlFinishBlock block, FinishStatus finishStatus);
        /// <summary>
        /// Orange used for every state before decryption has succeeded; it matches the initial
        /// ForeColor of lblStatus.
        /// </summary>
        private Color UnOverColor = Color.FromArgb(255, 153, 0);
        /// <summary>
        /// Green used for both the decrypted and the finished states.
        /// </summary>
        private Color OverColor = Color.FromArgb(24, 183, 84);
        private Color DecryptFinishColor = Color.FromArgb(0, 157, 217);
        private FinishStatus _finishStatus;

        /// <summary>
        /// Set only by the status-taking constructor; it stays null when the designer constructor
        /// is used, and the link handler reads PackInfo from it.
        /// </summary>
        private PackBidOpeningStatusController _packStatus;

        /// <summary>
        /// Scratch value shared by the constructor and SetFinishStatus: it holds the Chinese
        /// default, and the language lookup then replaces it by ref.
        /// </summary>
        string langVal = "";

        public event StatusChangedDeldgate StatusChangedEvent;
        /// <summary>
        /// The setter does nothing when the value is unchanged, so assigning the current status
        /// neither redraws nor raises StatusChangedEvent.
        /// </summary>
        public FinishStatus Status
        {
            get { return this._finishStatus; }
            set
            {
                if (Status != value)
                {
                    _finishStatus = value;
                    this.SetFinishStatus(value);
                    if (StatusChangedEvent != null)
                    {
                        StatusChangedEvent(this, value);
                    }
                }
            }
        }

        public PackBidOpeningStatusController packBidOpeningStatusController
        {
            get
            {
                return _packStatus;
            }
        }

        // We need a constructor without any parameters, otherwise the designer will not work.
        public CtrlFinishBlock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the block for one pack: it shows the pack name, sets the status from the current
        /// status info, then picks the link caption.
        /// </summary>
        public CtrlFinishBlock(PackBidOpeningStatusController packStatus)
        {

            InitializeComponent();
            _packStatus = packStatus;
            // With PackNo "001" and PackName "Lot A", the label reads "[001]Lot A".
            lblTenderName.Text = "[" + packStatus.PackInfo.PackNo + "]" + packStatus.PackInfo.PackName;
            this.GetAllStatusInit(packStatus.StatusInfo);


            // The default caption asks the user to confirm the result. Either rule below switches
            // it to view-only: pre-qualification at stage "00", or a two-envelope opening where
            // the price has not been submitted.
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
            // The language lookup runs after the choice, so a translation under this one key
            // replaces whichever caption was picked.
            Consts.GetLangHelperInstance().GetValueByKey("CtrlFinishBlock_llblView", ref langVal);
            this.llblView.Text = langVal;

        }

        /// <summary>
        /// Decides the status from the same checks, in the same order, as GetAllStatus, but does
        /// not raise FileFinishSuccess.
        /// </summary>
        private void GetAllStatusInit(BidOpeningStatusInfo statusInfo)
        {
            // The prior value is kept so the code can tell whether the setter below actually
            // fired.
            FinishStatus tempStatus = this._finishStatus;
            // The checks are nested in order: meeting open or ended, sign-in complete, decryption
            // started, supplier decrypted, opening over. The first one that fails chooses the
            // status.
            if (statusInfo.IsOpenMeetingStart() || statusInfo.IsOpenMeetingEnd())
            {
                if (!statusInfo.IsSignComplete())
                    this.Status = FinishStatus.UnSign;
                else
                {
                    //开启解密
                    if (statusInfo.IsDecryptionStart())
                    {
                        //是否解密
                        if (statusInfo.IsSupplierDecryptSucceed())
                        {
                            if (statusInfo.BidOpeningIsOver())
                            {
                                this.Status = FinishStatus.Finished;
                            }
                            else
                                this.Status = FinishStatus.WaitingFinish;
                        }
                        else
                            this.Status = FinishStatus.UnDecrypt;
                    }
                    else
                        this.Status = FinishStatus.DecryptUnStart;
                }
            }
            else
                this.Status = FinishStatus.UnOpen;
            // If the computed status equals the field's initial value, the setter skipped it.
            // Calling SetFinishStatus here still styles the block and tells subscribers its first
            // state.
            if (tempStatus == Status)
            {
                this.SetFinishStatus(Status);
                if (StatusChangedEvent != null)
                {
                    StatusChangedEvent(this, Status);
                }
            }
        }

        /// <summary>
        /// Runs on every status push. It only goes through the Status setter, so an unchanged
        /// status causes no redraw.
        /// </summary>
        private void GetAllStatus(BidOpeningStatusInfo statusInfo)
        {
            FinishStatus tempStatus = this._finishStatus;
            if (statusInfo.IsOpenMeetingStart() || statusInfo.IsOpenMeetingEnd())
            {
                if (!statusInfo.IsSignComplete())
                    this.Status = FinishStatus.UnSign;
                else
                {
                    //开启解密
                    if (statusInfo.IsDecryptionStart())
                    {
                        //是否解密
                        if (statusInfo.IsSupplierDecryptSucceed())
                        {
                            if (statusInfo.BidOpeningIsOver())
                            {
                                this.Status = FinishStatus.Finished;
                            }
                            else
                                this.Status = FinishStatus.WaitingFinish;
                            // Raised on every push in which decryption has succeeded, whether the
                            // status changed or not, so subscribers can be called more than once
                            // for the same pack.
                            DoFileDecryptSuccess();
                        }
                        else
                            this.Status = FinishStatus.UnDecrypt;
                    }
                    else
                        this.Status = FinishStatus.DecryptUnStart;
                }
            }
            else
                this.Status = FinishStatus.UnOpen;
        }

        /// <summary>
        /// Turns one status into visible state. Each case writes a Chinese default to lblStatus,
        /// then overwrites it with the localized value. This fires lblStatus_TextChanged, which
        /// resizes the label each time.
        /// </summary>
        private void SetFinishStatus(FinishStatus status)
        {

            switch (status)
            {
                case FinishStatus.UnOpen:
                    this.lblStatus.Visible = true;
                    this.lblStatus.Text = "未开启";
                    langVal = "未开启";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotOpened", ref langVal);
                    this.lblStatus.Text = langVal;
                    this.pnlOP.Visible = false;
                    this.llblView.Visible = false;
                    this.SetBlockUnOverStyle();
                    break;
                case FinishStatus.UnSign:
                    this.lblStatus.Visible = true;
                    this.lblStatus.Text = "未签到";
                    langVal = "未签到";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                    this.lblStatus.Text = langVal;
                    this.pnlOP.Visible = false;
                    this.llblView.Visible = false;
                    this.SetBlockUnOverStyle();
                    break;
                case FinishStatus.UnDecrypt:
                    this.lblStatus.Visible = true;
                    this.lblStatus.Text = "未解密";
                    langVal = "未解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblUnDecrypt", ref langVal);
                    this.lblStatus.Text = langVal;
                    this.pnlOP.Visible = false;
                    this.llblView.Visible = false;
                    this.SetBlockUnOverStyle();
                    break;
                case FinishStatus.DecryptUnStart:
                    this.lblStatus.Visible = true;
                    this.lblStatus.Text = "主持人未开启";
                    langVal = "主持人未开启";
                    this.lblStatus.Text = langVal;

                    this.pnlOP.Visible = false;
                    this.llblView.Visible = false;
                    this.SetBlockUnOverStyle();
                    break;
                case FinishStatus.UnConfirm:
                    this.lblStatus.Visible = true;

                    this.lblStatus.Text = "已解密";

                    langVal = "已解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusWaitingOther", ref langVal);
                    this.lblStatus.Text = langVal;
                    this.pnlOP.Visible = false;
                    this.llblView.Visible = false;
                    this.SetBlockDecryptFinishStyle();
                    break;
                case FinishStatus.WaitingFinish:
                    this.lblStatus.Visible = true;
                    this.lblStatus.Text = "已解密";
                    langVal = "已解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusWaitingOther", ref langVal);
                    this.lblStatus.Text = langVal;
                    this.pnlOP.Visible = false;
                    this.llblView.Visible = false;
                    this.SetBlockDecryptFinishStyle();
                    break;
                // Only this case can show the result link. Two configuration values decide it,
                // read each time the case runs.
                case FinishStatus.Finished:
                    string tenderMethod = SettingConfig.SystemConfigManager().GetAppSettingsNotShowBidOpeningInfoTenderMethods();
                    bool canshow = SettingConfig.SystemConfigManager().GetAppSettingsIsPreQualViewReslut();

                    // At stage "00" the link also needs the setting that allows viewing
                    // pre-qualification results. In other stages only the tender-method exclusion
                    // applies.
                    if (Consts.StageType == "00")
                    {
                        // The exclusion is a substring test on one config string. A null setting
                        // excludes nothing, and if the setting contains the current tender
                        // method's code, the link is hidden.
                        if (canshow && (tenderMethod == null || !tenderMethod.Contains(Consts.TenderMethod)))
                        {
                            this.pnlOP.Visible = true;
                            this.llblView.Visible = true;
                        }
                        else
                        {
                            this.pnlOP.Visible = false;
                            this.llblView.Visible = false;
                        }
                    }
                    else
                    {
                        if (tenderMethod == null || !tenderMethod.Contains(Consts.TenderMethod))
                        {
                            this.pnlOP.Visible = true;
                            this.llblView.Visible = true;
                        }
                        else
                        {
                            this.pnlOP.Visible = false;
                            this.llblView.Visible = false;
                        }
                    }

                    this.lblStatus.Visible = true;
                    this.lblStatus.Text = "已完成";
                    langVal = "已完成";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusFinish", ref langVal);
                    this.lblStatus.Text = langVal;
                    SetBlockOverStyle();

                    //开标完成调用消息中心
                    string appId = "OpeningOver";//在消息中心已经定义好
                    string fromAppId = PlatFormInfo.PlatFormTypeAppId;//调用消息中心的方名称
                    string fromAppDesc = "项目管理";
                    string methodName = "sendmessage";
                    string[] inParamValue = { };//任务保留的相关数据，为一个数组
                    ApplicationConsts.SendMessage(fromAppId, appId, fromAppDesc, methodName, inParamValue);
                    break;

            }

        }

        private void llblView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // Passes this control as the owner, so the plugin form opens modally over this block.
            this.ConfirmOpenResult(this, this._packStatus.PackInfo);

        }

        /// <summary>
        /// Finds the result plugin, checks that its file exists next to this assembly, then creates
        /// and shows it on the control's thread.
        /// </summary>
        private void ConfirmOpenResult(Control ctrl, PackInfo packInfo)
        {
            try
            {
                // Plugin paths are taken as relative to the folder holding this assembly, not to
                // the working directory.
                string sPath = Path.GetDirectoryName(GetType().Assembly.Location);
                ProjectDetailInfoNavi projectDetailInfoNavi = PluginsController.Instance.GetPlugin("OpeningResult");

                // If no plugin is registered under this name, or its file is missing, the user
                // gets a message, the path is logged, and nothing opens.
                if (projectDetailInfoNavi == null)
                {
                    MessageBox.Show(this, "未找到开标结果模块!", "提示");
                    LogHelper.WriteLog("未找到开标结果模块" + sPath);
                    return;
                }
                sPath = Path.Combine(sPath, projectDetailInfoNavi.Path);
                if (!File.Exists(sPath))
                {
                    MessageBox.Show(this, "未找到开标结果模块文件!", "提示");
                    LogHelper.WriteLog("未找到开标结果模块文件" + sPath);
                    return;
                }
                FormController.Instance.ControlInvoke(ctrl, new MethodInvoker(() =>
                {
                    // Returns null when loading or creating the plugin fails; in that case nothing
                    // is shown.
                    IProjectDetails item = CreateOperation(sPath, projectDetailInfoNavi.ClassType);
                    if (item != null)
                    {
                        // The module reads the account from the membership: the tool's own (as the decryption by phone hands it on).
                        if (WELRITEC.Membership.Membership.MembershipProvider.LoginAccount == null)
                        {
                            WELRITEC.Membership.Membership.MembershipProvider.LoginAccount = Consts.UserInfo;
                            WELRITEC.Membership.Membership._userInfo = Consts.UserInfo;
                        }

                        // Fills the project from the shared Consts values, not from this block's
                        // pack; only the broadcast below carries the pack.
                        TenderProjectPacks project = new TenderProjectPacks();
                        project.TenderNo = WELRITEC.BatchPacksBidOpeningV3.Common.Consts.TenderNo;
                        project.TenderNoNumber = Consts.TenderNoNumber;
                        project.TenderName = Consts.TenderName;
                        project.TenderMethod = Consts.TenderMethod;
                        project.QualificationMethod = Consts.QualificationMethod;
                        // The handler is subscribed before Init, so messages sent during Init also
                        // reach MainReceviceMessage.
                        item.ReceviceMessage += new ReceviceMessageHandle(MainReceviceMessage);
                        item.Init(project);


                        // Init must come before this message. The message tells the plugin which
                        // pack to confirm and which stage it is in.
                        BroadcastMsgForPM bb = new BroadcastMsgForPM();
                        bb.Data = "confirmbidopenresult";
                        bb.ObjectData = packInfo;
                        bb.Flags = Consts.BidOpeningStageType;
                        bb.Extras = Consts.StageType;
                        item.SendMessage(bb);


                        Form loginForm = item as Form;
                        if (loginForm != null)
                        {
                            // An OK result only changes the link caption to the view wording. This
                            // literal skips the language lookup used in the constructor.
                            if (loginForm.ShowDialog(ctrl) == DialogResult.OK)
                            {
                                this.llblView.Text = "查看开标结果";
                            }
                            // The form is disposed here whatever the dialog returned; the plugin
                            // instance is not reused.
                            loginForm.Dispose();
                        }
                    }
                }));
            }
            catch (Exception er)
            {
                // Failures outside the invoked delegate, such as while looking up the plugin, are
                // only logged here, and the user sees nothing.
                LogHelper.WriteLog("远程开标-初始化确认开标结果接口失败", er);
            }
        }

        /// <summary>
        /// Subscribed to plugin messages; any message it receives is ignored.
        /// </summary>
        private void MainReceviceMessage(BroadcastMsgForPM msg)
        {
        }

        /// <summary>
        /// Gives null when the file cannot be loaded, when the type name is not found, or when the
        /// created object does not implement IProjectDetails.
        /// </summary>
        public IProjectDetails CreateOperation(string path, string className)
        {
            IProjectDetails item = null;
            try
            {
                // Assembly.LoadFile takes an absolute path, which is what Path.Combine gives when
                // the assembly folder is absolute.
                item = Assembly.LoadFile(path).CreateInstance(className) as IProjectDetails;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog("远程开标-初始化确认开标结果接口失败", er);
            }
            return item;
        }

        /// <summary>
        /// May be called from any thread. Invoke blocks the caller until GetAllStatus has finished
        /// on the UI thread.
        /// </summary>
        public void StatusChange(BidOpeningStatusInfo statusInfo)
        {

            // Updates that arrive before the handle exists are dropped, not queued, so the block
            // keeps its state from construction until the next push.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.GetAllStatus(statusInfo);
                }));
            }
        }

        /// <summary>
        /// Has no data of its own: the sender is the block and the arguments are null.
        /// </summary>
        public event EventHandler FileFinishSuccess;
        private void DoFileDecryptSuccess()
        {
            if (FileFinishSuccess != null)
                FileFinishSuccess(this, null);
        }

        private void lblTenderName_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the rounded label fitted to its text. If the measured text is 47.3 pixels wide,
        /// Ceiling gives 48, and adding 18 for padding and rounded ends makes 66.
        /// </summary>
        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            LabelRound currLblRound = sender as LabelRound;
            // A temporary Graphics from this control is used only to measure the text and is
            // disposed straight away.
            Graphics g = this.CreateGraphics();
            SizeF sf = g.MeasureString(currLblRound.Text, currLblRound.Font);
            g.Dispose();
            currLblRound.Width = (int)Math.Ceiling(sf.Width) + 18;
        }

        /// <summary>
        /// 设置未完成标段的样式
        /// </summary>
        private void SetBlockUnOverStyle()
        {
            // The tip icon marks a block that still needs action, paired with the orange text.
            this.picTip.Image = Resources.tip;
            this.picStatus.BackgroundImage = Resources.book;
            this.lblStatus.ForeColor = this.UnOverColor;
        }

        /// <summary>
        /// 设置解密完成样式
        /// </summary>
        private void SetBlockDecryptFinishStyle()
        {
            // Looks the same as SetBlockOverStyle, so decrypted-but-waiting and finished blocks
            // differ only in their label text.
            this.picTip.Image = Resources.right;
            this.picStatus.BackgroundImage = Resources.book;
            this.lblStatus.ForeColor = this.OverColor;
        }

        /// <summary>
        /// 设置标段已完成的样式
        /// </summary>
        private void SetBlockOverStyle()
        {
            // The finished style uses the same green and tick icon as the decrypted style.
            this.picTip.Image = Resources.right;
            this.picStatus.BackgroundImage = Resources.book;
            this.lblStatus.ForeColor = this.OverColor;
        }
    }
}
