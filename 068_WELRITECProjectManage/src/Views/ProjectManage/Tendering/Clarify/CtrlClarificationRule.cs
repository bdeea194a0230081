/*
 * Hosts the form for one tender clarification rule: the user picks bid packs, enters a title, says
 * whether the file or the times change, and saves through FrmMainControl.Manager. The isNew
 * constructor starts a background load, either of the next version number or of an existing rule,
 * and marshals the result back to the UI thread with Invoke. PackageInfosMaked is the shared
 * state: the pack chips, validation, the bid-time lookup, the pack-selection dialog and the saved
 * DTO all read it. Common.Constants.clarificationId is read when loading and building the DTO and
 * is rewritten after each successful save. A save with request source "00" hands off through
 * OnEnterEditClarificationForm, while "01" launches an external bidding-file editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManageService.Model;
using System.Threading;
using WELRITEC.ProjectManage.Common;
using Comm.Library;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    public class CtrlClarificationRule : UserControl
    {
        /// <summary>
        /// Selected packs, in the order they were added. InitializeClarificationInfo assigns this
        /// same list object to PackInfoVoList, so the DTO is not a snapshot of the list.
        /// </summary>
        private List<ClarificationPackInfoVo> PackageInfosMaked = new List<ClarificationPackInfoVo>();

        /// <summary>
        /// Holds the DTO from the latest SaveOrModifyBidFile call, which the worker thread then
        /// sends to the server.
        /// </summary>
        private SaveClarificationInfoDto _clarificationInfo;
        /// <summary>
        /// A public delegate field rather than an event. It is invoked on the UI thread with null
        /// sender and args, and only after a successful save whose request source is "00".
        /// </summary>
        public EventHandler OnEnterEditClarificationForm;

        /// <summary>
        /// Builds only the layout, then replaces the button's designer colour with the shared
        /// constant. No data is loaded on this path.
        /// </summary>
        public CtrlClarificationRule()
        {
            InitializeComponent();
            btnModifyBiddingfile.BackColor = Common.Constants.Const_Color_Blue;
        }

        private bool _isNew;

        /// <summary>
        /// Chains to the parameterless constructor first, so every control exists before a loader
        /// thread touches it. A new rule fetches the tender's next version number; otherwise the
        /// rule identified by Common.Constants.clarificationId is loaded.
        /// </summary>
        public CtrlClarificationRule(bool isNew)
            : this()
        {
            _isNew = isNew;

            if (isNew)
            {
                GetClarificationVesionNumber();
            }
            else
            {
                GetClarificationInfo();
            }
        }

        /// <summary>
        /// 字段验证
        /// </summary>
        /// <returns></returns>
        private bool IsValid()
        {
            // The checks run in order and stop at the first failure, each showing its own message:
            // packs chosen, then a non-blank trimmed title, then the date gap, which applies only
            // when a time change is selected.
            if (PackageInfosMaked.Count == 0)
            {
                FrmMessage.Show("请选择标段");
                return false;
            }
            else if (string.IsNullOrEmpty(txtTitle.Text.Trim()))
            {
                txtTitle.Focus();
                txtTitle.SelectAll();
                FrmMessage.Show("请录入公告标题");
                return false;
            }
            else if (rdbTimeYes.Checked && (dtSubmitEndTime.Value - dtClarificationEndTime.Value).TotalDays < 10)
            {
                FrmMessage.Show("【澄清时间】应在【投标截止时间】10日前提出");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存编辑
        /// </summary>
        public void SaveOrModifyBidFile(string requestSource = "00")
        {
            // If validation fails, nothing is built or sent.
            if (!IsValid()) return;
            _clarificationInfo = InitializeClarificationInfo();
            // InitializeClarificationInfo always writes "00", so the caller's source has to be
            // applied after it.
            _clarificationInfo.RequestSource = requestSource;

            string lInfo = string.Empty;
            string clarificationId = string.Empty;
            string openUrl = string.Empty;
            // The loading image is shown before the worker starts; the success branches below hide
            // it.
            picLoading.Visible = true;
            new Thread(() =>
            {
                // clarificationId and openUrl are out values captured by this lambda; lInfo
                // receives the server's message text.
                var result = FrmMainControl.Manager.SaveClarificationInfo(_clarificationInfo, out clarificationId, out openUrl, ref lInfo);
                if (!result)
                {
                    LogHelper.WriteLog("保存澄清规则信息异常，" + lInfo);
                    FrmMessage.Show("保存澄清规则信息异常，" + lInfo);
                }
                else
                {
                    System.Diagnostics.Process process = null;
                    // Invoke is synchronous, so process has been assigned by the time the
                    // WaitForExit check below runs.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Stores the id the server returned, so later calls to
                        // InitializeClarificationInfo send this id instead of the earlier one.
                        Common.Constants.clarificationId = clarificationId;
                        // "00" is the plain save path. Any other source, such as the "01" sent by
                        // the modify button, expects openUrl and starts the editor.
                        if (requestSource == "00")
                        {
                            picLoading.Visible = false;
                            if (OnEnterEditClarificationForm != null)
                            {
                                OnEnterEditClarificationForm(null, null);
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(openUrl))
                            {
                                LogHelper.WriteLog("获取启动参数为空" + lInfo);
                                FrmMessage.Show("获取的启动参数为空" + lInfo);
                                picLoading.Visible = false;
                            }
                            else
                            {
                                // The editor path is built from the application's startup root,
                                // and openUrl is passed as its command-line argument.
                                var path = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath() + @"\utils\welritec_zbwjzz\WELRITEC.BiddingFileMaker.exe";
                                process = System.Diagnostics.Process.Start(path, openUrl);
                                picLoading.Visible = false;
                            }
                        }
                    }));
                    // The editor is waited for on this worker thread, so the window stays responsive.
                    if (process != null)
                        process.WaitForExit();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Maps the controls to the DTO. The type is fixed at "01", and each yes/no choice becomes
        /// "01" or "00". The two times are set only when a time change is chosen; otherwise those
        /// properties keep the DTO's defaults.
        /// </summary>
        private SaveClarificationInfoDto InitializeClarificationInfo()
        {
            SaveClarificationInfoDto clarificationInfo = new SaveClarificationInfoDto();
            clarificationInfo.ClarificationId = Common.Constants.clarificationId;
            clarificationInfo.ClarificationTitle = txtTitle.Text.Trim();
            clarificationInfo.ClarificationType = "01";
            clarificationInfo.IsChangeDoc = rdbFileYes.Checked ? "01" : "00";
            clarificationInfo.IsChangeTime = rdbTimeYes.Checked ? "01" : "00";
            if (rdbTimeYes.Checked)
            {
                // DateTime.ToString() formats with the current culture, not with the pickers'
                // "yyyy-MM-dd HH:mm" display format.
                clarificationInfo.ClarificationEndTime = dtClarificationEndTime.Value.ToString();
                clarificationInfo.SubmitEndTime = dtSubmitEndTime.Value.ToString();
            }
            clarificationInfo.RequestSource = "00";
            clarificationInfo.TenderId = Common.Constants.tenderProjectInfo.Id;
            // The version label must hold integer text, because Convert.ToInt32 throws on anything
            // else. If the version load returned nothing, the label still shows its designer text.
            clarificationInfo.VersionNumber = Convert.ToInt32(lblVersion.Text);
            clarificationInfo.PackInfoVoList = PackageInfosMaked;
            return clarificationInfo;
        }

        /// <summary>
        /// 显示澄清规则信息
        /// </summary>
        private void GetClarificationInfo()
        {
            // Fetches the rule stored under Common.Constants.clarificationId on a worker thread. A
            // null result is shown and logged; otherwise the controls are filled in. The loading
            // image is hidden in both cases.
            string lInfo = string.Empty;
            picLoading.Visible = true;
            new Thread(() =>
            {
                var clarificationInfo = FrmMainControl.Manager.GetEditClarificationInfo(Common.Constants.clarificationId, ref lInfo);

                var u = new MethodInvoker(() =>
                {
                    if (clarificationInfo == null)
                    {
                        FrmMessage.Show("获取澄清版本号异常，" + lInfo);
                        LogHelper.WriteLog("获取澄清版本号异常，" + lInfo);
                    }
                    else
                    {
                        InitializeControlValue(clarificationInfo);
                    }
                    picLoading.Visible = false;
                });
                // Repeats the check until the control has a window handle and the caller is off
                // the UI thread, then marshals the update exactly once.
                while (true)
                {
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        this.Invoke(u);
                        break;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 给控件赋值
        /// </summary>
        /// <param name="clarificationInfo"></param>
        private void InitializeControlValue(ClarificationInfo clarificationInfo)
        {
            // Any exception during filling is logged, and whatever was assigned before it stays on
            // screen.
            try
            {
                // Packs are added before the radio buttons are set, because checking rdbTimeYes
                // runs its handler, which needs a non-empty pack list to fetch bid times.
                PackageInfosMaked.AddRange(clarificationInfo.PackInfoVoList);
                RefreshPackItems();
                txtTitle.Text = clarificationInfo.ClarificationTitle;
                lblVersion.Text = clarificationInfo.VersionNumber.ToString();
                // Setting Checked raises the CheckedChanged handlers. For example, true here shows
                // the modify-button panel, while false leaves rdbFileNo at its designer default.
                rdbFileYes.Checked = clarificationInfo.IsChangeDocDesc;
                rdbTimeYes.Checked = clarificationInfo.IsChangeTimeDesc;
                // The saved times are applied only for a time change, and a null string leaves
                // that picker's current value unchanged.
                if (rdbTimeYes.Checked)
                {
                    if (clarificationInfo.ClarificationEndTime != null)
                        dtClarificationEndTime.Value = Convert.ToDateTime(clarificationInfo.ClarificationEndTime);
                    if (clarificationInfo.SubmitEndTime != null)
                        dtSubmitEndTime.Value = Convert.ToDateTime(clarificationInfo.SubmitEndTime);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("编辑状态下，为澄清规则信息窗体控件赋值异常，", ex);
            }
        }

        /// <summary>
        /// 获取澄清版本号
        /// </summary>
        private void GetClarificationVesionNumber()
        {
            // Fetches the next version number for the current tender. A null result is only
            // logged, with no message box, and the version label keeps its text.
            string lInfo = string.Empty;
            picLoading.Visible = true;
            new Thread(() =>
            {
                string version = FrmMainControl.Manager.GetClarificationVesionNumber(Common.Constants.tenderProjectInfo.Id, ref lInfo);

                var u = new MethodInvoker(() =>
                {
                    if (version == null)
                    {
                        LogHelper.WriteLog("获取澄清版本号异常，" + lInfo);
                    }
                    else
                    {
                        lblVersion.Text = version;
                    }
                    picLoading.Visible = false;
                });
                while (true)
                {
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        this.Invoke(u);
                        break;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Choosing "change file" reveals the panel with the modify-bidding-file button.
        /// </summary>
        private void rdbFileYes_CheckedChanged(object sender, EventArgs e)
        {
            pnlStartBiddingTool.Visible = true;
        }

        private void rdbFileNo_CheckedChanged(object sender, EventArgs e)
        {
            pnlStartBiddingTool.Visible = false;
        }

        /// <summary>
        /// Acts only when the button becomes checked. Without packs, the button stays checked but
        /// the time panels remain hidden; with packs, the bid-document times are fetched and both
        /// panels are shown.
        /// </summary>
        private void rdbTimeYes_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbTimeYes.Checked)
            {
                if (PackageInfosMaked == null || PackageInfosMaked.Count == 0)
                {
                    FrmMessage.Show("请选择标段（包）");
                }
                else
                {
                    AsyncGetBidDocumentTime();
                    pnlEndTimeContainer.Visible = true;
                    pnlGetBidTime.Visible = true;
                }
            }
        }

        /// <summary>
        /// Hides both time rows when "no time change" is chosen. The picker values stay as they
        /// are, but they are not sent.
        /// </summary>
        private void rdbTimeNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbTimeNo.Checked)
            {
                pnlEndTimeContainer.Visible = false;
                pnlGetBidTime.Visible = false;
            }
        }

        /// <summary>
        /// Collects the PackIds already chosen and sends them with the tender id. This call runs
        /// synchronously on the UI thread.
        /// </summary>
        private void btnAddPacks_Click(object sender, EventArgs e)
        {
            List<string> lstStageId = new List<string>();
            foreach (var item in PackageInfosMaked)
            {
                lstStageId.Add(item.PackId);
            }
            string lInfo = "";
            List<ClarificationPackInfoVo> lst = FrmMainControl.Manager.GetClarificationPackInfo(Common.Constants.tenderProjectInfo.Id, lstStageId, ref lInfo);
            if (lst == null)
            {
                FrmMessage.Show("查询未制作澄清的标段失败，" + lInfo);
                LogHelper.WriteLog("查询未制作澄清的标段失败，" + lInfo);
                return;
            }
            // Only the items checked in the dialog are appended, and only when it closes with OK;
            // then the chips are rebuilt.
            var frm = new frmSelectPacks(lst);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                PackageInfosMaked.AddRange(frm.CheckedItems);
                RefreshPackItems();
            }
        }

        /// <summary>
        /// Recreates every chip from PackageInfosMaked, labelled "[PackNo]PackName". Each chip's
        /// Tag holds its pack object, which DeletePack receives back through the chip's DeletePack
        /// callback.
        /// </summary>
        private void RefreshPackItems()
        {
            pnlPackContainer.Controls.Clear();
            foreach (var item in PackageInfosMaked)
            {
                string name = "[" + item.PackNo + "]" + item.PackName;
                var newCtrl = new UserControls.CtrlPackItem(name, 15);
                newCtrl.Tag = item;
                newCtrl.DeletePack += DeletePack;
                pnlPackContainer.Controls.Add(newCtrl);
            }
        }

        /// <summary>
        /// 回调删除包
        /// </summary>
        /// <param name="pack"></param>
        private void DeletePack(object pack)
        {
            // Removes the pack the chip passed back and redraws the chips. A value that is not a
            // ClarificationPackInfoVo becomes null through the cast, and nothing is removed.
            try
            {
                PackageInfosMaked.Remove(pack as ClarificationPackInfoVo);
                RefreshPackItems();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 异步获取标书获取开始时间和截止时间
        /// </summary>
        private void AsyncGetBidDocumentTime()
        {
            // Blanks both labels before the lookup, so stale times are not shown while the request
            // runs.
            picLoading.Visible = true;
            lblStartTime.Text = "";
            lblEndTime.Text = "";
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(obj =>
            {
                if (PackageInfosMaked == null || PackageInfosMaked.Count == 0)
                {
                    return;
                }
                string lInfo = "";
                List<string> lstStageId = new List<string>();
                // The lookup is keyed by each pack's StageId, not by PackId.
                foreach (var pack in PackageInfosMaked)
                {
                    lstStageId.Add(pack.StageId);
                }
                List<SelectStageTimeRuleInfoByStageIdVo> tempInfo = FrmMainControl.Manager.GetSelectStageTimeRuleInfoByStageIdList(lstStageId, ref lInfo);
                var m = new MethodInvoker(() =>
                {
                    picLoading.Visible = false;
                    if (tempInfo == null || tempInfo.Count == 0)
                    {
                        LogHelper.WriteLog("标书获取开始时间和截止时间获取失败：" + lInfo);
                        FrmMessage.ShowModal("标书获取开始时间和截止时间获取失败：" + lInfo);
                    }
                    else
                    {
                        // Only the first returned entry is shown, even when several packs are
                        // selected.
                        lblStartTime.Text = tempInfo[0].TenderDocumentReceiveStartTime;
                        lblEndTime.Text = tempInfo[0].TenderDocumentReceiveEndTime;
                    }
                });
                while (true)
                {
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        this.Invoke(m);
                        break;
                    }
                }
            }));
        }

        /// <summary>
        /// The modify button saves with source "01", so a successful save then opens the external
        /// editor with the returned launch argument.
        /// </summary>
        private void btnModifyBiddingfile_Click_Event(object sender, MouseEventArgs e)
        {
            SaveOrModifyBidFile("01");
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle borderPnlBody = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPnlStartBiddingTool = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPnlEndTimeContainer = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPnlGetBidTime = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPanelEx8 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlClarificationRule));
            this.pnlBody = new Comm.Controls.VCL.PanelEx();
            this.pnlStartBiddingTool = new Comm.Controls.VCL.PanelEx();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.btnModifyBiddingfile = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlEndTimeContainer = new Comm.Controls.VCL.PanelEx();
            this.panelEx20 = new Comm.Controls.VCL.PanelEx();
            this.dtSubmitEndTime = new System.Windows.Forms.DateTimePicker();
            this.panelEx21 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.dtClarificationEndTime = new System.Windows.Forms.DateTimePicker();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlGetBidTime = new Comm.Controls.VCL.PanelEx();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.panelEx25 = new Comm.Controls.VCL.PanelEx();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.panelEx26 = new Comm.Controls.VCL.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx23 = new Comm.Controls.VCL.PanelEx();
            this.rdbTimeNo = new System.Windows.Forms.RadioButton();
            this.rdbTimeYes = new System.Windows.Forms.RadioButton();
            this.panelEx24 = new Comm.Controls.VCL.PanelEx();
            this.label9 = new System.Windows.Forms.Label();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.rdbFileNo = new System.Windows.Forms.RadioButton();
            this.rdbFileYes = new System.Windows.Forms.RadioButton();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx22 = new Comm.Controls.VCL.PanelEx();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.pnlPackContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddPacks = new System.Windows.Forms.Button();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlBody.SuspendLayout();
            this.pnlStartBiddingTool.SuspendLayout();
            this.panelEx15.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.pnlEndTimeContainer.SuspendLayout();
            this.panelEx20.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.pnlGetBidTime.SuspendLayout();
            this.panelEx18.SuspendLayout();
            this.panelEx19.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.panelEx26.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx23.SuspendLayout();
            this.panelEx24.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx22.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            borderPnlBody.LineColor = System.Drawing.Color.Gainsboro;
            borderPnlBody.LineWidth = 1F;
            borderPnlBody.ShowBottomLine = false;
            borderPnlBody.ShowLeftLine = false;
            borderPnlBody.ShowRightLine = false;
            borderPnlBody.ShowTopLine = false;
            this.pnlBody.BorderRenderStyle = borderPnlBody;
            this.pnlBody.Controls.Add(this.pnlStartBiddingTool);
            this.pnlBody.Controls.Add(this.pnlEndTimeContainer);
            this.pnlBody.Controls.Add(this.pnlGetBidTime);
            this.pnlBody.Controls.Add(this.panelEx5);
            this.pnlBody.Controls.Add(this.panelEx1);
            this.pnlBody.Controls.Add(this.panelEx2);
            this.pnlBody.Controls.Add(this.panelEx7);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlBody.Size = new System.Drawing.Size(848, 484);
            this.pnlBody.TabIndex = 61;
            // 
            // pnlStartBiddingTool
            // 
            borderPnlStartBiddingTool.LineColor = System.Drawing.Color.Gainsboro;
            borderPnlStartBiddingTool.LineWidth = 1F;
            borderPnlStartBiddingTool.ShowLeftLine = false;
            borderPnlStartBiddingTool.ShowRightLine = false;
            borderPnlStartBiddingTool.ShowTopLine = false;
            this.pnlStartBiddingTool.BorderRenderStyle = borderPnlStartBiddingTool;
            this.pnlStartBiddingTool.Controls.Add(this.panelEx15);
            this.pnlStartBiddingTool.Controls.Add(this.panelEx16);
            this.pnlStartBiddingTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStartBiddingTool.Location = new System.Drawing.Point(0, 252);
            this.pnlStartBiddingTool.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStartBiddingTool.Name = "pnlStartBiddingTool";
            this.pnlStartBiddingTool.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlStartBiddingTool.Size = new System.Drawing.Size(848, 42);
            this.pnlStartBiddingTool.TabIndex = 57;
            this.pnlStartBiddingTool.Visible = false;
            // 
            // panelEx15
            // 
            borderPanelEx15.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx15.LineWidth = 1F;
            borderPanelEx15.ShowBottomLine = false;
            borderPanelEx15.ShowLeftLine = false;
            borderPanelEx15.ShowRightLine = false;
            borderPanelEx15.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = borderPanelEx15;
            this.panelEx15.Controls.Add(this.btnModifyBiddingfile);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx15.Location = new System.Drawing.Point(180, 0);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx15.Size = new System.Drawing.Size(668, 41);
            this.panelEx15.TabIndex = 53;
            this.panelEx15.Tag = "col2";
            // 
            // btnModifyBiddingfile
            // 
            this.btnModifyBiddingfile._ForeColor = System.Drawing.Color.White;
            this.btnModifyBiddingfile._Radius = 12;
            this.btnModifyBiddingfile._Title = "修改招标文件";
            this.btnModifyBiddingfile.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnModifyBiddingfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModifyBiddingfile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnModifyBiddingfile.Location = new System.Drawing.Point(12, 3);
            this.btnModifyBiddingfile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnModifyBiddingfile.Name = "btnModifyBiddingfile";
            this.btnModifyBiddingfile.Size = new System.Drawing.Size(120, 34);
            this.btnModifyBiddingfile.TabIndex = 9;
            this.btnModifyBiddingfile.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnModifyBiddingfile_Click_Event);
            // 
            // panelEx16
            // 
            this.panelEx16.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx16.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx16.LineWidth = 1F;
            borderPanelEx16.ShowBottomLine = false;
            borderPanelEx16.ShowLeftLine = false;
            borderPanelEx16.ShowTopLine = false;
            this.panelEx16.BorderRenderStyle = borderPanelEx16;
            this.panelEx16.Controls.Add(this.label8);
            this.panelEx16.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx16.Location = new System.Drawing.Point(0, 0);
            this.panelEx16.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(180, 41);
            this.panelEx16.TabIndex = 45;
            this.panelEx16.Tag = "col1";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(73, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "修改招标文件";
            // 
            // pnlEndTimeContainer
            // 
            borderPnlEndTimeContainer.LineColor = System.Drawing.Color.Gainsboro;
            borderPnlEndTimeContainer.LineWidth = 1F;
            borderPnlEndTimeContainer.ShowLeftLine = false;
            borderPnlEndTimeContainer.ShowRightLine = false;
            borderPnlEndTimeContainer.ShowTopLine = false;
            this.pnlEndTimeContainer.BorderRenderStyle = borderPnlEndTimeContainer;
            this.pnlEndTimeContainer.Controls.Add(this.panelEx20);
            this.pnlEndTimeContainer.Controls.Add(this.panelEx21);
            this.pnlEndTimeContainer.Controls.Add(this.panelEx12);
            this.pnlEndTimeContainer.Controls.Add(this.panelEx13);
            this.pnlEndTimeContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEndTimeContainer.Location = new System.Drawing.Point(0, 210);
            this.pnlEndTimeContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEndTimeContainer.Name = "pnlEndTimeContainer";
            this.pnlEndTimeContainer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlEndTimeContainer.Size = new System.Drawing.Size(848, 42);
            this.pnlEndTimeContainer.TabIndex = 56;
            this.pnlEndTimeContainer.Visible = false;
            // 
            // panelEx20
            // 
            borderPanelEx20.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx20.LineWidth = 1F;
            borderPanelEx20.ShowBottomLine = false;
            borderPanelEx20.ShowLeftLine = false;
            borderPanelEx20.ShowRightLine = false;
            borderPanelEx20.ShowTopLine = false;
            this.panelEx20.BorderRenderStyle = borderPanelEx20;
            this.panelEx20.Controls.Add(this.dtSubmitEndTime);
            this.panelEx20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx20.Location = new System.Drawing.Point(612, 0);
            this.panelEx20.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx20.Size = new System.Drawing.Size(236, 41);
            this.panelEx20.TabIndex = 55;
            this.panelEx20.Tag = "col2";
            // 
            // dtSubmitEndTime
            // 
            this.dtSubmitEndTime.CalendarForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtSubmitEndTime.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtSubmitEndTime.CalendarTitleBackColor = System.Drawing.Color.Transparent;
            this.dtSubmitEndTime.CalendarTitleForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtSubmitEndTime.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtSubmitEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtSubmitEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSubmitEndTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtSubmitEndTime.Location = new System.Drawing.Point(12, 8);
            this.dtSubmitEndTime.MaxDate = new System.DateTime(2038, 12, 31, 0, 0, 0, 0);
            this.dtSubmitEndTime.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtSubmitEndTime.Name = "dtSubmitEndTime";
            this.dtSubmitEndTime.Size = new System.Drawing.Size(180, 26);
            this.dtSubmitEndTime.TabIndex = 6;
            // 
            // panelEx21
            // 
            this.panelEx21.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx21.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx21.LineWidth = 1F;
            borderPanelEx21.ShowBottomLine = false;
            borderPanelEx21.ShowTopLine = false;
            this.panelEx21.BorderRenderStyle = borderPanelEx21;
            this.panelEx21.Controls.Add(this.label2);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx21.Location = new System.Drawing.Point(432, 0);
            this.panelEx21.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Size = new System.Drawing.Size(180, 41);
            this.panelEx21.TabIndex = 54;
            this.panelEx21.Tag = "col1";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(9, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "投标截止时间及开标时间";
            // 
            // panelEx12
            // 
            borderPanelEx12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx12.LineWidth = 1F;
            borderPanelEx12.ShowBottomLine = false;
            borderPanelEx12.ShowLeftLine = false;
            borderPanelEx12.ShowRightLine = false;
            borderPanelEx12.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = borderPanelEx12;
            this.panelEx12.Controls.Add(this.dtClarificationEndTime);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(180, 0);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx12.Size = new System.Drawing.Size(252, 41);
            this.panelEx12.TabIndex = 53;
            this.panelEx12.Tag = "col2";
            // 
            // dtClarificationEndTime
            // 
            this.dtClarificationEndTime.CalendarForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtClarificationEndTime.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtClarificationEndTime.CalendarTitleBackColor = System.Drawing.Color.Transparent;
            this.dtClarificationEndTime.CalendarTitleForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtClarificationEndTime.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtClarificationEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtClarificationEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtClarificationEndTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtClarificationEndTime.Location = new System.Drawing.Point(11, 8);
            this.dtClarificationEndTime.MaxDate = new System.DateTime(2038, 12, 31, 0, 0, 0, 0);
            this.dtClarificationEndTime.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtClarificationEndTime.Name = "dtClarificationEndTime";
            this.dtClarificationEndTime.Size = new System.Drawing.Size(180, 26);
            this.dtClarificationEndTime.TabIndex = 7;
            // 
            // panelEx13
            // 
            this.panelEx13.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx13.LineWidth = 1F;
            borderPanelEx13.ShowBottomLine = false;
            borderPanelEx13.ShowLeftLine = false;
            borderPanelEx13.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = borderPanelEx13;
            this.panelEx13.Controls.Add(this.label6);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx13.Location = new System.Drawing.Point(0, 0);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(180, 41);
            this.panelEx13.TabIndex = 45;
            this.panelEx13.Tag = "col1";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(73, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "澄清截止时间";
            // 
            // pnlGetBidTime
            // 
            borderPnlGetBidTime.LineColor = System.Drawing.Color.Gainsboro;
            borderPnlGetBidTime.LineWidth = 1F;
            borderPnlGetBidTime.ShowLeftLine = false;
            borderPnlGetBidTime.ShowRightLine = false;
            borderPnlGetBidTime.ShowTopLine = false;
            this.pnlGetBidTime.BorderRenderStyle = borderPnlGetBidTime;
            this.pnlGetBidTime.Controls.Add(this.panelEx18);
            this.pnlGetBidTime.Controls.Add(this.panelEx19);
            this.pnlGetBidTime.Controls.Add(this.panelEx25);
            this.pnlGetBidTime.Controls.Add(this.panelEx26);
            this.pnlGetBidTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGetBidTime.Location = new System.Drawing.Point(0, 168);
            this.pnlGetBidTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGetBidTime.Name = "pnlGetBidTime";
            this.pnlGetBidTime.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlGetBidTime.Size = new System.Drawing.Size(848, 42);
            this.pnlGetBidTime.TabIndex = 60;
            this.pnlGetBidTime.Visible = false;
            // 
            // panelEx18
            // 
            borderPanelEx18.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx18.LineWidth = 1F;
            borderPanelEx18.ShowBottomLine = false;
            borderPanelEx18.ShowLeftLine = false;
            borderPanelEx18.ShowRightLine = false;
            borderPanelEx18.ShowTopLine = false;
            this.panelEx18.BorderRenderStyle = borderPanelEx18;
            this.panelEx18.Controls.Add(this.lblEndTime);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx18.Location = new System.Drawing.Point(612, 0);
            this.panelEx18.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx18.Size = new System.Drawing.Size(236, 41);
            this.panelEx18.TabIndex = 55;
            this.panelEx18.Tag = "col2";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEndTime.Location = new System.Drawing.Point(12, 11);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(137, 20);
            this.lblEndTime.TabIndex = 1;
            this.lblEndTime.Text = "0000-00-00 00:00";
            // 
            // panelEx19
            // 
            this.panelEx19.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx19.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx19.LineWidth = 1F;
            borderPanelEx19.ShowBottomLine = false;
            borderPanelEx19.ShowTopLine = false;
            this.panelEx19.BorderRenderStyle = borderPanelEx19;
            this.panelEx19.Controls.Add(this.label7);
            this.panelEx19.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx19.Location = new System.Drawing.Point(432, 0);
            this.panelEx19.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(180, 41);
            this.panelEx19.TabIndex = 54;
            this.panelEx19.Tag = "col1";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(49, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "标书获取截止时间";
            // 
            // panelEx25
            // 
            borderPanelEx25.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx25.LineWidth = 1F;
            borderPanelEx25.ShowBottomLine = false;
            borderPanelEx25.ShowLeftLine = false;
            borderPanelEx25.ShowRightLine = false;
            borderPanelEx25.ShowTopLine = false;
            this.panelEx25.BorderRenderStyle = borderPanelEx25;
            this.panelEx25.Controls.Add(this.lblStartTime);
            this.panelEx25.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx25.Location = new System.Drawing.Point(180, 0);
            this.panelEx25.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx25.Size = new System.Drawing.Size(252, 41);
            this.panelEx25.TabIndex = 53;
            this.panelEx25.Tag = "col2";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblStartTime.Location = new System.Drawing.Point(11, 11);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(137, 20);
            this.lblStartTime.TabIndex = 1;
            this.lblStartTime.Text = "0000-00-00 00:00";
            // 
            // panelEx26
            // 
            this.panelEx26.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx26.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx26.LineWidth = 1F;
            borderPanelEx26.ShowBottomLine = false;
            borderPanelEx26.ShowLeftLine = false;
            borderPanelEx26.ShowTopLine = false;
            this.panelEx26.BorderRenderStyle = borderPanelEx26;
            this.panelEx26.Controls.Add(this.label10);
            this.panelEx26.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx26.Location = new System.Drawing.Point(0, 0);
            this.panelEx26.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx26.Name = "panelEx26";
            this.panelEx26.Size = new System.Drawing.Size(180, 41);
            this.panelEx26.TabIndex = 45;
            this.panelEx26.Tag = "col1";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(43, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 20);
            this.label10.TabIndex = 0;
            this.label10.Text = "标书获取开始时间";
            // 
            // panelEx5
            // 
            borderPanelEx5.LineColor = System.Drawing.Color.Gainsboro;
            borderPanelEx5.LineWidth = 1F;
            borderPanelEx5.ShowLeftLine = false;
            borderPanelEx5.ShowRightLine = false;
            borderPanelEx5.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = borderPanelEx5;
            this.panelEx5.Controls.Add(this.panelEx23);
            this.panelEx5.Controls.Add(this.panelEx24);
            this.panelEx5.Controls.Add(this.panelEx6);
            this.panelEx5.Controls.Add(this.panelEx9);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 126);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx5.Size = new System.Drawing.Size(848, 42);
            this.panelEx5.TabIndex = 55;
            // 
            // panelEx23
            // 
            borderPanelEx23.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx23.LineWidth = 1F;
            borderPanelEx23.ShowBottomLine = false;
            borderPanelEx23.ShowLeftLine = false;
            borderPanelEx23.ShowRightLine = false;
            borderPanelEx23.ShowTopLine = false;
            this.panelEx23.BorderRenderStyle = borderPanelEx23;
            this.panelEx23.Controls.Add(this.rdbTimeNo);
            this.panelEx23.Controls.Add(this.rdbTimeYes);
            this.panelEx23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx23.Location = new System.Drawing.Point(612, 0);
            this.panelEx23.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx23.Name = "panelEx23";
            this.panelEx23.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx23.Size = new System.Drawing.Size(236, 41);
            this.panelEx23.TabIndex = 56;
            this.panelEx23.Tag = "col2";
            // 
            // rdbTimeNo
            // 
            this.rdbTimeNo.AutoSize = true;
            this.rdbTimeNo.Checked = true;
            this.rdbTimeNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdbTimeNo.Location = new System.Drawing.Point(93, 10);
            this.rdbTimeNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdbTimeNo.Name = "rdbTimeNo";
            this.rdbTimeNo.Size = new System.Drawing.Size(45, 24);
            this.rdbTimeNo.TabIndex = 30;
            this.rdbTimeNo.TabStop = true;
            this.rdbTimeNo.Text = "否";
            this.rdbTimeNo.UseVisualStyleBackColor = true;
            this.rdbTimeNo.CheckedChanged += new System.EventHandler(this.rdbTimeNo_CheckedChanged);
            // 
            // rdbTimeYes
            // 
            this.rdbTimeYes.AutoSize = true;
            this.rdbTimeYes.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdbTimeYes.Location = new System.Drawing.Point(12, 9);
            this.rdbTimeYes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdbTimeYes.Name = "rdbTimeYes";
            this.rdbTimeYes.Size = new System.Drawing.Size(45, 24);
            this.rdbTimeYes.TabIndex = 29;
            this.rdbTimeYes.Text = "是";
            this.rdbTimeYes.UseVisualStyleBackColor = true;
            this.rdbTimeYes.CheckedChanged += new System.EventHandler(this.rdbTimeYes_CheckedChanged);
            // 
            // panelEx24
            // 
            this.panelEx24.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx24.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx24.LineWidth = 1F;
            borderPanelEx24.ShowBottomLine = false;
            borderPanelEx24.ShowTopLine = false;
            this.panelEx24.BorderRenderStyle = borderPanelEx24;
            this.panelEx24.Controls.Add(this.label9);
            this.panelEx24.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx24.Location = new System.Drawing.Point(432, 0);
            this.panelEx24.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx24.Name = "panelEx24";
            this.panelEx24.Size = new System.Drawing.Size(180, 41);
            this.panelEx24.TabIndex = 57;
            this.panelEx24.Tag = "col1";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(79, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "是否变更时间";
            // 
            // panelEx6
            // 
            borderPanelEx6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx6.LineWidth = 1F;
            borderPanelEx6.ShowBottomLine = false;
            borderPanelEx6.ShowLeftLine = false;
            borderPanelEx6.ShowRightLine = false;
            borderPanelEx6.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = borderPanelEx6;
            this.panelEx6.Controls.Add(this.rdbFileNo);
            this.panelEx6.Controls.Add(this.rdbFileYes);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx6.Location = new System.Drawing.Point(180, 0);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx6.Size = new System.Drawing.Size(252, 41);
            this.panelEx6.TabIndex = 53;
            this.panelEx6.Tag = "col2";
            // 
            // rdbFileNo
            // 
            this.rdbFileNo.AutoSize = true;
            this.rdbFileNo.Checked = true;
            this.rdbFileNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdbFileNo.Location = new System.Drawing.Point(93, 10);
            this.rdbFileNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdbFileNo.Name = "rdbFileNo";
            this.rdbFileNo.Size = new System.Drawing.Size(45, 24);
            this.rdbFileNo.TabIndex = 28;
            this.rdbFileNo.TabStop = true;
            this.rdbFileNo.Text = "否";
            this.rdbFileNo.UseVisualStyleBackColor = true;
            this.rdbFileNo.CheckedChanged += new System.EventHandler(this.rdbFileNo_CheckedChanged);
            // 
            // rdbFileYes
            // 
            this.rdbFileYes.AutoSize = true;
            this.rdbFileYes.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdbFileYes.Location = new System.Drawing.Point(12, 9);
            this.rdbFileYes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdbFileYes.Name = "rdbFileYes";
            this.rdbFileYes.Size = new System.Drawing.Size(45, 24);
            this.rdbFileYes.TabIndex = 27;
            this.rdbFileYes.Text = "是";
            this.rdbFileYes.UseVisualStyleBackColor = true;
            this.rdbFileYes.CheckedChanged += new System.EventHandler(this.rdbFileYes_CheckedChanged);
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx9.LineWidth = 1F;
            borderPanelEx9.ShowBottomLine = false;
            borderPanelEx9.ShowLeftLine = false;
            borderPanelEx9.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = borderPanelEx9;
            this.panelEx9.Controls.Add(this.label5);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx9.Location = new System.Drawing.Point(0, 0);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(180, 41);
            this.panelEx9.TabIndex = 45;
            this.panelEx9.Tag = "col1";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(73, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "是否变更文件";
            // 
            // panelEx1
            // 
            borderPanelEx1.LineColor = System.Drawing.Color.Gainsboro;
            borderPanelEx1.LineWidth = 1F;
            borderPanelEx1.ShowLeftLine = false;
            borderPanelEx1.ShowRightLine = false;
            borderPanelEx1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = borderPanelEx1;
            this.panelEx1.Controls.Add(this.panelEx10);
            this.panelEx1.Controls.Add(this.panelEx14);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 84);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(848, 42);
            this.panelEx1.TabIndex = 59;
            // 
            // panelEx10
            // 
            borderPanelEx10.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx10.LineWidth = 1F;
            borderPanelEx10.ShowBottomLine = false;
            borderPanelEx10.ShowLeftLine = false;
            borderPanelEx10.ShowRightLine = false;
            borderPanelEx10.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = borderPanelEx10;
            this.panelEx10.Controls.Add(this.lblVersion);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx10.Location = new System.Drawing.Point(180, 0);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx10.Size = new System.Drawing.Size(668, 41);
            this.panelEx10.TabIndex = 53;
            this.panelEx10.Tag = "col2";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblVersion.Location = new System.Drawing.Point(11, 11);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(18, 20);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "3";
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx14.LineWidth = 1F;
            borderPanelEx14.ShowBottomLine = false;
            borderPanelEx14.ShowLeftLine = false;
            borderPanelEx14.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = borderPanelEx14;
            this.panelEx14.Controls.Add(this.label4);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx14.Location = new System.Drawing.Point(0, 0);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(180, 41);
            this.panelEx14.TabIndex = 45;
            this.panelEx14.Tag = "col1";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(87, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "澄清版本号";
            // 
            // panelEx2
            // 
            borderPanelEx2.LineColor = System.Drawing.Color.Gainsboro;
            borderPanelEx2.LineWidth = 1F;
            borderPanelEx2.ShowLeftLine = false;
            borderPanelEx2.ShowRightLine = false;
            borderPanelEx2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = borderPanelEx2;
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 42);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(848, 42);
            this.panelEx2.TabIndex = 54;
            // 
            // panelEx3
            // 
            borderPanelEx3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx3.LineWidth = 1F;
            borderPanelEx3.ShowBottomLine = false;
            borderPanelEx3.ShowLeftLine = false;
            borderPanelEx3.ShowRightLine = false;
            borderPanelEx3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = borderPanelEx3;
            this.panelEx3.Controls.Add(this.panelEx22);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(180, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx3.Size = new System.Drawing.Size(668, 41);
            this.panelEx3.TabIndex = 53;
            this.panelEx3.Tag = "col2";
            // 
            // panelEx22
            // 
            this.panelEx22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx22.BackColor = System.Drawing.Color.White;
            borderPanelEx22.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx22.LineWidth = 0.5F;
            this.panelEx22.BorderRenderStyle = borderPanelEx22;
            this.panelEx22.Controls.Add(this.txtTitle);
            this.panelEx22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx22.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx22.Location = new System.Drawing.Point(11, 5);
            this.panelEx22.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Size = new System.Drawing.Size(653, 32);
            this.panelEx22.TabIndex = 116;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.BackColor = System.Drawing.Color.White;
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtTitle.Location = new System.Drawing.Point(4, 7);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(646, 18);
            this.txtTitle.TabIndex = 7;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx4.LineWidth = 1F;
            borderPanelEx4.ShowBottomLine = false;
            borderPanelEx4.ShowLeftLine = false;
            borderPanelEx4.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = borderPanelEx4;
            this.panelEx4.Controls.Add(this.label3);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(180, 41);
            this.panelEx4.TabIndex = 45;
            this.panelEx4.Tag = "col1";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(101, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "公告标题";
            // 
            // panelEx7
            // 
            borderPanelEx7.LineColor = System.Drawing.Color.Gainsboro;
            borderPanelEx7.LineWidth = 1F;
            borderPanelEx7.ShowLeftLine = false;
            borderPanelEx7.ShowRightLine = false;
            borderPanelEx7.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = borderPanelEx7;
            this.panelEx7.Controls.Add(this.panelEx11);
            this.panelEx7.Controls.Add(this.panelEx8);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx7.Size = new System.Drawing.Size(848, 42);
            this.panelEx7.TabIndex = 53;
            // 
            // panelEx11
            // 
            borderPanelEx11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx11.LineWidth = 1F;
            borderPanelEx11.ShowBottomLine = false;
            borderPanelEx11.ShowLeftLine = false;
            borderPanelEx11.ShowRightLine = false;
            borderPanelEx11.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = borderPanelEx11;
            this.panelEx11.Controls.Add(this.pnlPackContainer);
            this.panelEx11.Controls.Add(this.btnAddPacks);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(180, 0);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx11.Size = new System.Drawing.Size(668, 41);
            this.panelEx11.TabIndex = 53;
            this.panelEx11.Tag = "col2";
            // 
            // pnlPackContainer
            // 
            this.pnlPackContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPackContainer.AutoScroll = true;
            this.pnlPackContainer.Location = new System.Drawing.Point(129, 0);
            this.pnlPackContainer.Name = "pnlPackContainer";
            this.pnlPackContainer.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnlPackContainer.Size = new System.Drawing.Size(539, 40);
            this.pnlPackContainer.TabIndex = 51;
            // 
            // btnAddPacks
            // 
            this.btnAddPacks.BackColor = System.Drawing.Color.White;
            this.btnAddPacks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddPacks.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnAddPacks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPacks.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddPacks.ForeColor = System.Drawing.Color.Red;
            this.btnAddPacks.Location = new System.Drawing.Point(11, 8);
            this.btnAddPacks.Margin = new System.Windows.Forms.Padding(1);
            this.btnAddPacks.Name = "btnAddPacks";
            this.btnAddPacks.Size = new System.Drawing.Size(109, 27);
            this.btnAddPacks.TabIndex = 31;
            this.btnAddPacks.Text = "+添加标包";
            this.btnAddPacks.UseVisualStyleBackColor = false;
            this.btnAddPacks.Click += new System.EventHandler(this.btnAddPacks_Click);
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            borderPanelEx8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderPanelEx8.LineWidth = 1F;
            borderPanelEx8.ShowBottomLine = false;
            borderPanelEx8.ShowLeftLine = false;
            borderPanelEx8.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = borderPanelEx8;
            this.panelEx8.Controls.Add(this.label1);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx8.Location = new System.Drawing.Point(0, 0);
            this.panelEx8.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(180, 41);
            this.panelEx8.TabIndex = 45;
            this.panelEx8.Tag = "col1";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(87, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "标段（包）";
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(408, 226);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 155;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // CtrlClarificationRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlBody);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlClarificationRule";
            this.Size = new System.Drawing.Size(848, 484);
            this.pnlBody.ResumeLayout(false);
            this.pnlStartBiddingTool.ResumeLayout(false);
            this.panelEx15.ResumeLayout(false);
            this.panelEx16.ResumeLayout(false);
            this.panelEx16.PerformLayout();
            this.pnlEndTimeContainer.ResumeLayout(false);
            this.panelEx20.ResumeLayout(false);
            this.panelEx21.ResumeLayout(false);
            this.panelEx21.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.pnlGetBidTime.ResumeLayout(false);
            this.panelEx18.ResumeLayout(false);
            this.panelEx18.PerformLayout();
            this.panelEx19.ResumeLayout(false);
            this.panelEx19.PerformLayout();
            this.panelEx25.ResumeLayout(false);
            this.panelEx25.PerformLayout();
            this.panelEx26.ResumeLayout(false);
            this.panelEx26.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx23.ResumeLayout(false);
            this.panelEx23.PerformLayout();
            this.panelEx24.ResumeLayout(false);
            this.panelEx24.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx14.ResumeLayout(false);
            this.panelEx14.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx22.ResumeLayout(false);
            this.panelEx22.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls. The rows stack top-down inside pnlBody, each with a shaded
        /// label column and a value column.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlBody;
        public Comm.Controls.VCL.PanelEx pnlStartBiddingTool;
        public Comm.Controls.VCL.PanelEx panelEx15;
        public Comm.Controls.VCL.PanelEx panelEx16;
        private System.Windows.Forms.Label label8;
        public Comm.Controls.VCL.PanelEx pnlEndTimeContainer;
        public Comm.Controls.VCL.PanelEx panelEx20;
        private System.Windows.Forms.DateTimePicker dtSubmitEndTime;
        public Comm.Controls.VCL.PanelEx panelEx21;
        private System.Windows.Forms.Label label2;
        public Comm.Controls.VCL.PanelEx panelEx12;
        private System.Windows.Forms.DateTimePicker dtClarificationEndTime;
        public Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.Label label6;
        public Comm.Controls.VCL.PanelEx panelEx5;
        public Comm.Controls.VCL.PanelEx panelEx6;
        public Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.Label label5;
        public Comm.Controls.VCL.PanelEx panelEx2;
        public Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx22;
        /// <summary>
        /// The title box accepts at most 100 characters, and the text is trimmed before it is
        /// checked and saved.
        /// </summary>
        private System.Windows.Forms.TextBox txtTitle;
        public Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label label3;
        public Comm.Controls.VCL.PanelEx panelEx7;
        public Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.FlowLayoutPanel pnlPackContainer;
        private System.Windows.Forms.Button btnAddPacks;
        public Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdbFileNo;
        private System.Windows.Forms.RadioButton rdbFileYes;
        public Comm.Controls.VCL.PanelEx panelEx1;
        public Comm.Controls.VCL.PanelEx panelEx10;
        /// <summary>
        /// Its designer text is "3", which stays until a loader replaces it, and the save path
        /// parses it as an integer.
        /// </summary>
        private System.Windows.Forms.Label lblVersion;
        public Comm.Controls.VCL.PanelEx panelEx14;
        private System.Windows.Forms.Label label4;
        public Comm.Controls.VCL.PanelEx panelEx23;
        public Comm.Controls.VCL.PanelEx panelEx24;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdbTimeNo;
        private System.Windows.Forms.RadioButton rdbTimeYes;
        /// <summary>
        /// A rounded panel used as a button; it raises Click_Event rather than Click.
        /// </summary>
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnModifyBiddingfile;
        /// <summary>
        /// A centred loading image placed above pnlBody and toggled around each background call.
        /// </summary>
        private System.Windows.Forms.PictureBox picLoading;
        /// <summary>
        /// Hidden by default; shown together with pnlEndTimeContainer only when a time change is
        /// chosen and packs exist.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlGetBidTime;
        public Comm.Controls.VCL.PanelEx panelEx18;
        public Comm.Controls.VCL.PanelEx panelEx19;
        private System.Windows.Forms.Label label7;
        public Comm.Controls.VCL.PanelEx panelEx25;
        public Comm.Controls.VCL.PanelEx panelEx26;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Both time labels show bid-document receive times as text returned by the server, without
        /// parsing.
        /// </summary>
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblStartTime;
    }
}
