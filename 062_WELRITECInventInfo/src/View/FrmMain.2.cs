/*
 * Loads the invitations of one tender project and shows one invitation at a time: a tab strip and
 * an overflow menu of invitations, accept and refuse buttons, countdown rows for key times, the
 * invitation PDF, the bidding-document plugin and the attachment strip. Loading runs in three
 * stages chained by two AutoResetEvents. InitInventList fetches the list on a pool thread and sets
 * autoResetEvent. SetDataToForm waits on that event, builds the tabs and menu items, and sets
 * autoResetEventGetDetailInfo. SetDetailInfoToForm waits on that second event and renders the
 * first invitation. Init must run before the form is shown, because FrmMain_Shown starts this
 * chain and InitInventList reads tenderProjectPacks; switching tabs goes through ResetListForm,
 * SetTitleStyle and RefreshInventInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.FileTransferV3;
using Comm.Library.Graphics;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.InventInfo.Common;
using WELRITEC.InventInfo.Controller;
using WELRITEC.InventInfo.View.Controls;
using WELRITEC.InventInfo.View.Controls.InventControl;
using WELRITEC.InventService.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.Attachment;
using WELRITEC.AttachmentModels;
using static WELRITEC.BaseModel.BiddingInfo;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.BaseLibrary;
using WELRITEC.CountdownTime;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.PDFSignatureLibrary;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;

namespace WELRITEC.InventInfo.View
{
    public partial class FrmMain : Form, IProjectDetails
    {
        #region 消息常量
        /// <summary>
        /// Win32 window message numbers written in decimal; for example, WM_PARENTNOTIFY is 0x210 =
        /// 528 and WM_NOTIFY is 0x4E = 78. WndProc matches messages against these values.
        /// </summary>
        public const int WM_PARENTNOTIFY = 528;
        public const int WM_LBUTTONDOWN = 513;
        public const int WM_LBUTTONUP = 514;
        public const int WM_RBUTTONDOWN = 516;
        public const int WM_RBUTTONUP = 517;
        public const int WM_MOUSEMOVE = 512;
        public const int WM_MOUSEHOVER = 673;
        public const int WM_NOTIFY = 78;
        #endregion

        #region 对外事件
        /// <summary>
        /// 提交日志事件
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        #endregion

        #region 私有变量
        /// <summary>
        /// 区分变量1
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// 区分变量2
        /// </summary>
        private static readonly object objOth = new object();

        /// <summary>
        /// 区分变量3 来自于倒计时
        /// </summary>
        private static readonly object objTime = new object();

        /// <summary>
        /// Set only by Init. InitInventList reads its TenderNoNumber, and the confirm dialog,
        /// status dialog and bidding-document plugin each receive it, so Init must run before any
        /// load.
        /// </summary>
        private TenderProjectPacks tenderProjectPacks = null; // 项目信息

        /// <summary>
        /// Detail record of the invitation being rendered. SetDataToForm fills it with the first
        /// item's detail, and RefreshInventInfo fills it when tabs switch. When it is null,
        /// SetDetailInfoToForm takes the no-data path.
        /// </summary>
        private InventsInfo inventsInfo = null; // 邀请函信息

        /// <summary>
        /// The selected invitation. SetTitleStyle copies it from the matching tab's InventInfo.
        /// HasChange, ShowChangeItem, RefreshInventInfo and RefreshInventNameStyle all read it, so
        /// it must be set before the time rows are built.
        /// </summary>
        private InventsInfo currentInventsInfo = null; // 当前邀请函信息

        /// <summary>
        /// Overlay holding change entries. ShowChangeItem replaces it with a new panel on each call
        /// and removes the previous one from pnlInventDetailLeft by its name "changeList".
        /// </summary>
        private FlowLayoutPanel pnlChangeList = new FlowLayoutPanel(); // 记录下当前展示的公告

        private bool isShowCheck = false; // 标记是否显示选择框

        /// <summary>
        /// lblRefresh_Click reloads only while this is false; otherwise it shows a wait message.
        /// </summary>
        private bool isBusy = false; // 标记是否正在作业

        /// <summary>
        /// Localized name of the document kind, chosen in the constructor from
        /// ProjectContext.StageType. InitTime inserts it into the description of the
        /// document-receive countdown.
        /// </summary>
        private string stageTypeText = ""; // 标记是否为预审阶段

        /// <summary>
        /// 邀请列表
        /// </summary>
        private List<InventsInfo> inventsList = null;

        /// <summary>
        /// 记录下当前显示的信息索引位置
        /// </summary>
        private int conIndex = 0;

        #endregion

        #region 公共变量
        /// <summary>
        /// pdfControl
        /// </summary>
        public CtrlPDFPreview _pdfEditorForFinish = null;

        /// <summary>
        /// 线程异步控制
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Second stage gate. SetDataToForm sets it on every exit path, including empty list and
        /// failure, so the worker waiting in SetDetailInfoToForm is always released once the list
        /// stage finishes.
        /// </summary>
        private AutoResetEvent autoResetEventGetDetailInfo = new AutoResetEvent(false);

        /// <summary>
        /// 消息结果
        /// </summary>
        private MessageInfo messageInfo = null;

        /// <summary>
        /// 倒计时集合
        /// </summary>
        private List<CtrlTimeItem> ctrlTimeItems = null;

        /// <summary>
        /// 是否已经过了邀请函确认时间
        /// </summary>
        private bool isOverTime = false;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMain()
        {
            // Must come first: InitPdf below adds the viewer to pnlShow, which InitializeComponent
            // creates.
            InitializeComponent();
            // 初始化各个项目标题显示时的宽度
            try
            {
                // Created here so AddNormalTimeToCountDown can register countdowns and
                // ResetListForm or an "Exit" message can stop them later.
                ctrlTimeItems = new List<CtrlTimeItem>();
                // A throwaway tab is built only to measure its default width. SetTitleStyle uses
                // that shared value to cap the width of a selected first tab.
                CtrlInventName c = new CtrlInventName();
                Consts.InventInfoTitleDefaultWidth = c.Width;
                // The qualification stage selects the pre-qualification wording; every other stage
                // selects the tender-document wording. Each GetValueByKey call falls back to the
                // given default text.
                if (ProjectContext.StageType == StageTypeExplain.Qualifition)
                {
                    stageTypeText = Consts.GetLangHelperInstance()
                        .GetValueByKey("CtrlInventDocumentsItem_StagePreTrial", "资格预审文件");
                }
                else
                {
                    stageTypeText = Consts.GetLangHelperInstance()
                        .GetValueByKey("CtrlInventDocumentsItem_NotPreTrial", "招标文件");
                }
            }
            catch (Exception exception)
            {
                // A failure here is only logged, and construction continues to InitPdf.
                // Consts.InventInfoTitleDefaultWidth then keeps whatever value it already had.
                LogHelper.WriteLog("邀请-获取标题默认宽度失败", exception);
            }

            // Builds the PDF viewer once, at construction, so ShowFile only has to show it and
            // load a file.
            InitPdf();
        }
        #endregion

        #region 私有函数

        #region 加载相关

        /// <summary>
        /// 初始化邀请函列表
        /// </summary>
        private void InitInventList()
        {
            // Shows the centered loading panel with the given text before the fetch starts.
            ShowLoading("加载数据中...");
            CtrlNetWarn.Clear(this);
            // The list fetch runs off the UI thread. Its result reaches SetDataToForm only through
            // inventsList, messageInfo and the autoResetEvent signal.
            ThreadPool.QueueUserWorkItem(o =>
            {
                // A fresh MessageInfo is passed by ref so the controller can write an error
                // description. SetDataToForm later prefixes that description when the list is
                // empty.
                messageInfo = new MessageInfo();
                // The result may be null or empty. SetDataToForm treats both cases as no
                // invitations.
                inventsList = InventInfoController.Instance.GetInventListByTenderNoNumber(tenderProjectPacks.TenderNoNumber, ref messageInfo);
                // AutoResetEvent releases exactly one waiter and then resets, so each fetch wakes
                // one SetDataToForm worker.
                autoResetEvent.Set();
            });
        }

        /// <summary>
        /// 将邀请函数据设置到邀请列表中
        /// </summary>
        private void SetDataToForm()
        {

            // Queued before the fetch finishes. The worker parks on autoResetEvent, then does all
            // form work through ControlInvoke.
            ThreadPool.QueueUserWorkItem(x =>
            {
                autoResetEvent.WaitOne();
                FormController.Instance.ControlInvoke(this, () =>
                {
                    try
                    {
                        // When there are no invitations, a network warning is shown and
                        // inventsInfo is cleared. The detail stage is still signalled, so it
                        // wakes, sees both the null inventsInfo and the empty list, and returns
                        // without a second message.
                        if (inventsList == null || inventsList.Count <= 0)
                        {
                            messageInfo.MessageDesc = "没有邀请函信息！" + messageInfo.MessageDesc;
                            ShowFormNoData(pnlMain, messageInfo);
                            inventsInfo = null;
                            autoResetEventGetDetailInfo.Set();
                            return;
                        }

                        // Position in inventsList, and therefore in flpInventList.Controls. Tab i
                        // is the i-th control only because ResetForm cleared the strip before this
                        // load.
                        int index = 0;
                        try
                        {
                            // 向项目列表添加数据
                            foreach (InventsInfo inventsinfo in inventsList)
                            {
                                // 获取邀请函列表
                                InventsInfo invent = InventInfoController.Instance.GetInventsInfo(inventsinfo.Id, ref messageInfo);
                                // Only the first invitation's detail becomes inventsInfo, so the
                                // form opens on tab 0.
                                if (index == 0)
                                {
                                    inventsInfo = invent;
                                }

                                // 向菜单中添加数据
                                ToolStripMenuItem tsmi = new ToolStripMenuItem();
                                // Detaching before attaching keeps exactly one handler on
                                // ItemClicked, even though this runs once per invitation.
                                cmsInventListMore.ItemClicked -= cmsInventListMore_ItemClicked;
                                cmsInventListMore.ItemClicked += cmsInventListMore_ItemClicked;
                                tsmi.Text = inventsinfo.Title;
                                // The item's Name holds the invitation Id.
                                // cmsInventListMore_ItemClicked passes it to ShowInventInfo, and
                                // SwitchToBidding matches change targets against it.
                                tsmi.Name = inventsinfo.Id;
                                cmsInventListMore.Items.Add(tsmi);

                                // 向页面中添加显示
                                CtrlInventName ctrl = new CtrlInventName();
                                // SetTitleStyle finds the selected tab by comparing this Name with
                                // the invitation Id.
                                ctrl.Name = inventsinfo.Id;
                                // The tab's ReturnName event goes to RefreshInventNameStyle with
                                // an Id, which switches invitations unless that Id is already
                                // current.
                                ctrl.ReturnName += RefreshInventNameStyle;
                                // SetTitleStyle and pnlShow_SizeChanged index
                                // flpInventList.Controls with this value, so it must equal the
                                // tab's position in the strip.
                                ctrl.ControlIndex = index;
                                // The tab keeps the full detail, so SetTitleStyle can restore
                                // currentInventsInfo without fetching again.
                                ctrl.InventInfo = invent;
                                ctrl.Init(inventsinfo.Title);
                                ttBidInfoName.SetToolTip(ctrl, inventsinfo.Title);
                                // The first tab sits at x 0. Each later tab starts 6 px after the
                                // previous tab's RealWidth. For example, a first tab with
                                // RealWidth 200 puts the second at x 206.
                                if (flpInventList == null || flpInventList.Controls == null ||
                                    flpInventList.Controls.Count <= 0)
                                {
                                    ctrl.Location = new Point(0, 0);
                                }
                                else
                                {
                                    ctrl.Location =
                                        new Point(
                                            flpInventList.Controls[index - 1].Location.X +
                                            ((CtrlInventName)flpInventList.Controls[index - 1]).RealWidth + 6,
                                            0);
                                }
                                // Adding the tab raises flpInventList_ControlAdded, which shows
                                // the "more" button once the tabs overflow.
                                flpInventList.Controls.Add(ctrl);
                                index++;
                            }
                        }
                        catch (Exception exception)
                        {
                            // An exception stops adding the remaining tabs but is only logged.
                            // Tabs already added stay, and the detail stage is still signalled
                            // below.
                            LogHelper.WriteLog("邀请-初始化邀请名称列表失败", exception);
                        }

                        // Cleared so list-phase errors are not prefixed to a later detail message.
                        messageInfo = new MessageInfo();
                        autoResetEventGetDetailInfo.Set();
                    }
                    catch (Exception exception)
                    {
                        // Failure anywhere in the stage hides the main panel, shows a generic
                        // failure warning and clears inventsInfo. The detail stage is then
                        // signalled so its worker does not stay parked.
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            pnlMain.Visible = false;
                        });
                        ShowFormNoData(pnlMain, new MessageInfo() { MessageDesc = "初始化邀请函失败!" });
                        LogHelper.WriteLog("初始化邀请列表失败！", exception);
                        inventsInfo = null;
                        autoResetEventGetDetailInfo.Set();
                    }
                });
            });
        }

        /// <summary>
        /// Third stage. It renders inventsInfo once SetDataToForm signals that the tabs are built.
        /// </summary>
        private void SetDetailInfoToForm()
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                // Waits for SetDataToForm's signal, which that method sends on its success,
                // empty-list and failure paths alike.
                autoResetEventGetDetailInfo.WaitOne();
                FormController.Instance.ControlInvoke(this, () =>
                {
                    try
                    {
                        // A null detail with a non-empty list means the first invitation's detail
                        // could not be fetched, so the warning goes on the detail area. With an
                        // empty list the message was already shown earlier.
                        if (inventsInfo == null)
                        {
                            if (inventsList != null && inventsList.Count > 0)
                            {
                                messageInfo.MessageDesc = "没有邀请函信息！" + messageInfo.MessageDesc;
                                ShowFormNoData(pnlInventDetailMain, messageInfo);
                            }
                            return;
                        }
                        // Set before GetChangeItem, because HasChange and ShowChangeItem read
                        // currentInventsInfo.
                        currentInventsInfo = inventsInfo;
                        // Order matters: tab highlight, action buttons, countdown rows, PDF body,
                        // plugin, attachments. HideLoading then reveals pnlMain last.
                        SetTitleStyle(inventsInfo.Id);
                        InitInvent();
                        GetChangeItem();
                        ShowInventContext();
                        InitInventDocuments();
                        ShowAttachments();
                        HideLoading();
                    }
                    catch (Exception exception)
                    {
                        // Any exception hides the main panel and replaces it with a generic
                        // failure warning. Its retry callback, Refresh, reloads everything.
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            pnlMain.Visible = false;
                        });
                        ShowFormNoData(pnlMain, new MessageInfo() { MessageDesc = "初始化邀请函失败!" });
                        LogHelper.WriteLog("初始化邀请列表失败！", exception);
                    }
                });
            });
        }

        /// <summary>
        /// Fills the attachment strip and the attachment overflow menu from
        /// inventsInfo.AttachmentList. The strip stays hidden when the list is null or empty.
        /// </summary>
        private void ShowAttachments()
        {
            // 设置附件信息
            if (inventsInfo.AttachmentList != null && inventsInfo.AttachmentList.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    LogHelper.WriteLog("邀请-展示附件1");
                    try
                    {
                        pnlAttachments.Visible = true;

                        // The title carries the count; with three files it reads "邀请附件(3个)".
                        lblAttachmentTitle.Text = string.Format("邀请附件({0}个)",
                            inventsInfo.AttachmentList.Count.ToString());

                        foreach (var file in inventsInfo.AttachmentList)
                        {
                            CtrlAttachmentItem attachmentItem = new CtrlAttachmentItem();
                            // The control's Name is the file Id. cmsAttachmentList_ItemClicked
                            // pairs menu items with strip controls by this Id.
                            attachmentItem.Name = file.Id;
                            attachmentItem.Init(file);
                            // Vertical centring in the 60 px strip: an item 40 px high gets y =
                            // (60 - 40) / 2 = 10.
                            attachmentItem.Location = new Point(attachmentItem.Location.X,
                                (pnlAttachments.Height - attachmentItem.Height) / 2);
                            // Adding the item raises flpAttachments_ControlAdded, which shows the
                            // "more" panel when the strip overflows.
                            flpAttachments.Controls.Add(attachmentItem);

                            // Every attachment also gets an overflow-menu entry. Its icon comes
                            // from the file extension, its Name is the file Id and its Tag is the
                            // file record.
                            ToolStripMenuItem tts = new ToolStripMenuItem();
                            tts.Image = GetSystemIcon(file.Ext);
                            tts.Text = file.Name;
                            tts.Name = file.Id;
                            tts.Tag = file;
                            cmsAttachmentList.Items.Add(tts);
                        }
                    }
                    catch (Exception exception)
                    {
                        LogHelper.WriteLog("邀请-附件链表失败", exception);
                    }
                    finally
                    {

                    }
                });
                LogHelper.WriteLog("邀请-展示附件2");
            }
            else
            {
                LogHelper.WriteLog("邀请-展示附件3");
            }
        }

        /// <summary>
        /// 展示错误消息
        /// </summary>
        /// <param name="c"></param>
        /// <param name="messageInfo"></param>
        private void ShowFormNoData(Control c, MessageInfo messageInfo)
        {
            // The warning's retry callback is this form's Refresh override, so pressing retry runs
            // a full ResetForm and LoadData.
            FormController.Instance.ControlInvoke(this, () =>
            {
                CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
            });

            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = false;
            });
        }

        /// <summary>
        /// 重置界面
        /// </summary>
        private void ResetForm()
        {
            // Returns the form to its pre-load state: every content panel hidden, the loading
            // panel shown, and the tabs, menus, attachments, plugin host and time rows emptied.
            // SetDataToForm relies on the empty tab strip so its index arithmetic matches
            // Controls.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlAttachmentsMore.Visible = false;
                pnlAttachments.Visible = false;
                pnlFormNoData.Visible = false;
                pnlNoData.Visible = false;
                pnlMain.Visible = false;
                pnlFormLoading.Visible = true;
                flpAttachments.Controls.Clear();
                flpInventList.Controls.Clear();
                pnlInventMain.Controls.Clear();
                pnlTimeItem.Controls.Clear();
                cmsAttachmentList.Items.Clear();
                cmsInventListMore.Items.Clear();
                pnlInventListMore.Visible = false;
            });
        }
        #endregion

        #region 邀请信息相关

        /// <summary>
        /// Runs on a pool thread, queued by ShowInventInfo. It fetches the selected tab's detail
        /// into inventsInfo and then redraws the detail blocks.
        /// </summary>
        private void RefreshInventInfo()
        {
            try
            {
                CtrlNetWarn.Clear(pnlMain);
                // 获取当前projectInfo的信息
                MessageInfo detailMessageInfo = new MessageInfo();
                // An invitation whose BulletinType is "11" is fetched through
                // GetChangeInventsInfo; every other type goes through GetInventsInfo. Both write
                // errors into detailMessageInfo.
                if (currentInventsInfo.BulletinType == "11")
                {
                    inventsInfo = InventInfoController.Instance.GetChangeInventsInfo(currentInventsInfo.Id, ref detailMessageInfo);
                }
                else
                {
                    inventsInfo = InventInfoController.Instance.GetInventsInfo(currentInventsInfo.Id, ref detailMessageInfo);
                }
                // On a failed fetch, a warning with a retry callback is placed on pnlMain and the
                // detail area is hidden. The loading overlay stays until retry or a successful
                // switch.
                if (inventsInfo == null)
                {
                    CtrlNetWarn.NewInstance(pnlMain, detailMessageInfo, Refresh);
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlLoading.Visible = false;
                        pnlInventDetailMain.Visible = false;
                    });
                    return;
                }

                ShowInventInfoBlocks();
            }
            catch (Exception exception)
            {
                // Exceptions are reported as a no-data message on the detail area and logged.
                MessageInfo detailMessageInfo = new MessageInfo();
                detailMessageInfo.MessageCode = MessageCodeStatus.NoData;
                detailMessageInfo.MessageDesc = "没有邀请函信息！" + detailMessageInfo.MessageDesc;
                ShowFormNoData(pnlInventDetailMain, detailMessageInfo);
                LogHelper.WriteLog("邀请-刷新邀请内容失败", exception);
            }
        }

        /// <summary>
        /// Redraws every detail block for the current inventsInfo. Each block has its own try, so
        /// one failing block does not keep the others from drawing.
        /// </summary>
        private void ShowInventInfoBlocks()
        {
            if (inventsInfo != null)
            {
                // Runs outside any try of this method. Its exceptions reach RefreshInventInfo's
                // catch, and the later blocks are skipped.
                InitInvent();

                try
                {
                    LogHelper.WriteLog("邀请-展示时间开始");
                    GetChangeItem();
                    LogHelper.WriteLog("邀请-展示时间结束");
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("邀请-展示时间失败", exception);
                }

                try
                {
                    LogHelper.WriteLog("邀请-展示邀请开始");
                    ShowInventContext();
                    LogHelper.WriteLog("邀请-展示邀请结束");
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("邀请-展示邀请正文失败", exception);
                }

                try
                {
                    LogHelper.WriteLog("邀请-展示招标文件开始");
                    // 这块代码执行的时间略久，开启线程第一时间加载
                    ThreadPool.QueueUserWorkItem(ds =>
                    {
                        InitInventDocuments();
                    });
                    LogHelper.WriteLog("邀请-展示招标文件结束");
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("邀请-展示文件列表失败", exception);
                }

                ShowAttachments();
            }

            // Runs even when inventsInfo is null, so the loading overlay is always taken down
            // here.
            HideLoading();

        }

        /// <summary>
        /// 邀请
        /// </summary>
        private void InitInvent()
        {
            //根据pack的个数考虑是否现实查看详情按钮
            if (inventsInfo == null || inventsInfo.PackList == null || inventsInfo.PackList.Count <= 0)
            {
                // With no packs there is nothing to confirm, so the action button is hidden and
                // the status button is centred. For example, (338 - 120) / 2 = 109.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    btnOperate.Visible = false;
                    cmsInvent.Visible = false;
                    btnWatchInventInfo.Location = new Point((pnlInvent.Width - btnWatchInventInfo.Width) / 2, btnWatchInventInfo.Location.Y);
                });
            }
            else if (Convert.ToDateTime(inventsInfo.ConfirmEndTime).CompareTo(GlobalTimer.GlobalTimer._ServerTime) <= 0)
            {
                SetEnabledAfterOverTime();
            }
            else
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    btnOperate.Visible = true;
                    // The status button is placed 6 px right of the action button: 46 + 120 + 6 =
                    // 172.
                    btnWatchInventInfo.Location = new Point(btnOperate.Location.X + btnOperate.Width + 6, btnWatchInventInfo.Location.Y);
                });

                // The menu is cleared before adding items, so a repeat call, such as after an
                // accepted dialog, does not duplicate the two entries.
                cmsInvent.Items.Clear();
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // The two entries differ only in the flag they pass: Confirm calls
                    // ShowInventEdit(true) and Refuse calls ShowInventEdit(false).
                    ToolStripMenuItem tsmiConfirm = new ToolStripMenuItem();
                    tsmiConfirm.Name = "Confirm";
                    tsmiConfirm.Text = "填写确认邀请";
                    tsmiConfirm.Click += ConfirmInvent;
                    cmsInvent.Items.Add(tsmiConfirm);

                    ToolStripMenuItem tsmiRefuse = new ToolStripMenuItem();
                    tsmiRefuse.Name = "Refuse";
                    tsmiRefuse.Text = "填写拒绝邀请";
                    tsmiRefuse.Click += RefuseInvent;
                    cmsInvent.Items.Add(tsmiRefuse);
                });
            }
        }

        /// <summary>
        /// 确认超时设置
        /// </summary>
        private void SetEnabledAfterOverTime()
        {
            // Locks the invitation after its confirmation deadline. Both buttons give way to a
            // centred notice, and the plugin area, attachments and refresh label are disabled.
            FormController.Instance.ControlInvoke(this, () =>
            {
                btnOperate.Visible = false;

                btnWatchInventInfo.Visible = false;

                lblIsOverConfirmTime.Visible = true;
                lblIsOverConfirmTime.BringToFront();
                // Centred in pnlInvent: ((338 - 135) / 2, (60 - 20) / 2) = (101, 20).
                lblIsOverConfirmTime.Location = new Point((pnlInvent.Width - lblIsOverConfirmTime.Width) / 2, (pnlInvent.Height - lblIsOverConfirmTime.Height) / 2);
                // lblInventDocuments_Click reads this flag to keep the plugin area and attachments
                // disabled after reloading them.
                isOverTime = true;
                //标签恢复原样
                pnlInventMain.Enabled = false;
                pnlAttachments.Enabled = false;
                lblRefresh.Enabled = false;
            });
        }

        private void RefuseInvent(object sender, EventArgs e)
        {
            ShowInventEdit(false);
        }

        private void ConfirmInvent(object sender, EventArgs e)
        {
            ShowInventEdit(true);
        }

        /// <summary>
        /// 填写确认邀请
        /// </summary>
        /// <param name="isAccept"></param>
        private void ShowInventEdit(bool isAccept)
        {
            // The dialog is modal and receives the project and the current invitation. It is
            // disposed right after it closes.
            FrmConfirmInvent frmConfirmInvent = new FrmConfirmInvent();
            frmConfirmInvent.Init(isAccept, tenderProjectPacks, inventsInfo);
            DialogResult answered = frmConfirmInvent.ShowDialog(this);
            frmConfirmInvent.Dispose();
            // Only an OK result rebuilds the menu. InitInvent then re-checks packs and the
            // deadline, so an expired invitation switches to the locked view.
            if (DialogResult.OK == answered)
            {
                cmsInvent.Items.Clear();
                InitInvent();
            }
        }

        /// <summary>
        /// Hides the loading panel and shows the detail area. DoEvents pumps pending window
        /// messages before pnlMain is made visible and brought to the front.
        /// </summary>
        private void HideLoading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = false;
                pnlInventDetailMain.Visible = true;
                LogHelper.WriteLog("邀请-pnlmain显示前");
                System.Windows.Forms.Application.DoEvents();
                pnlMain.Visible = true;
                LogHelper.WriteLog("邀请-pnlmain显示后1");
                pnlMain.BringToFront();
                LogHelper.WriteLog("邀请-pnlmain显示后2");
            });
        }

        private void ShowInventContext()
        {
            // Invitation PDFs are cached as <InventPdfFilePath>/<Id>.pdf. DownloadPdfFile writes
            // to the same path, so a later visit finds the file here and skips the download.
            string path = Path.Combine(Consts.InventPdfFilePath, inventsInfo.Id + ".pdf");
            LogHelper.WriteLog("邀请-展示邀请开始1");
            // The file is shown directly when already cached, downloaded when a FileUrl exists,
            // and replaced by the centred no-data panel otherwise.
            if (File.Exists(path))
            {
                ShowFile(path);
            }
            else
            {
                LogHelper.WriteLog("邀请-展示邀请开始2");
                if (!string.IsNullOrEmpty(inventsInfo.FileUrl))
                {
                    DownloadInventFile();
                }
                else
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlNoData.Visible = true;
                        pnlNoData.BringToFront();
                        // Centred in pnlShow; for a 789 x 523 pnlShow and a 200 x 117 panel this
                        // gives (294, 203).
                        pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2,
                            (pnlShow.Height - pnlNoData.Height) / 2);
                    });
                    LogHelper.WriteLog("没有获取到邀请的下载地址");
                }
            }
        }

        private Image GetSystemIcon(string suffix)
        {
            // Gets the shell icon for the extension and converts it to a bitmap, because
            // ToolStripMenuItem.Image takes an Image.
            return FileIconUtil.GetIconForFileExtension(suffix, false, false).ToBitmap();
        }

        #endregion

        #region 时间相关

        /// <summary>
        /// 项目相关的时间
        /// </summary>
        private void GetChangeItem()
        {
            //添加相关时间的连接
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Builds the countdown rows and then sizes pnlTime to them, hiding it when no time
                // is set.
                pnlTime.Visible = true;
            });
            // Rebuilds the rows from inventsInfo. Each row is a PanelEx wrapping one CtrlTimeItem.
            InitTime();
            // Rows keep only a bottom line, and the last row drops it, so lines appear only
            // between rows.
            for (int i = 0; i < pnlTimeItem.Controls.Count; i++)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    PanelEx pnl = pnlTimeItem.Controls[i] as PanelEx;
                    pnl.BorderRenderStyle.ShowLeftLine = false;
                    pnl.BorderRenderStyle.ShowRightLine = false;
                    pnl.BorderRenderStyle.ShowTopLine = false;
                    if (i == pnlTimeItem.Controls.Count - 1)
                    {
                        pnl.BorderRenderStyle.ShowBottomLine = false;
                    }
                    else
                    {
                        pnl.BorderRenderStyle.ShowBottomLine = true;
                    }
                });
            }

            // pnlTime height equals row count times the first row's height. For example, three
            // rows of 34 px give 102. An empty list hides the section.
            if (pnlTimeItem.Controls.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlTime.Height = pnlTimeItem.Controls.Count * pnlTimeItem.Controls[0].Height;
                });

            }
            else
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlTime.Visible = false;
                });
            }

        }

        /// <summary>
        /// 添加一个时间到倒计时中
        /// </summary>
        /// <param name="changeBulletinType"></param>
        /// <param name="name"></param>
        /// <param name="descName"></param>
        /// <param name="time"></param>
        /// <param name="showLine"></param>
        private void AddNormalTimeToCountDown(ChangeBulletinType changeBulletinType, string name, string descName, string time, bool showLine = true, bool hasChange = false)
        {
            // Wraps a CtrlTimeItem in a PanelEx with a 1 px bottom padding, docked to the bottom
            // of pnlTimeItem. The wrapper is 1 px taller than the item to leave room for its line.
            FormController.Instance.ControlInvoke(this, () =>
            {
                try
                {
                    PanelEx pnl = new PanelEx();
                    pnl.Padding = new Padding(0, 0, 0, 1);
                    pnl.BorderRenderStyle.LineColor = Color.FromArgb(228, 234, 241);
                    pnl.Dock = DockStyle.Bottom;
                    CtrlTimeItem c = new CtrlTimeItem();
                    CountdownTimeItem countdownTimeItem = new CountdownTimeItem();
                    // Clicking a row raises ShowChangeList, which ShowChangeItem answers with the
                    // row name and the time kind.
                    c.ShowChangeList += ShowChangeItem;
                    // The time kind is kept on the item, and the row name is the label text.
                    // ShowChangeItem finds the wrapper by that name to place the change overlay
                    // under it.
                    c.Tag = changeBulletinType;
                    c.Width = pnlTimeItem.Width;
                    c.Name = name;
                    // The countdown model gets the same name, the deadline string and the
                    // description shown beside the remaining time.
                    countdownTimeItem.Name = name;
                    countdownTimeItem.DeadTime = time;
                    countdownTimeItem.Desc = descName;
                    pnl.Height = c.Height + 1;
                    c.Init(countdownTimeItem, hasChange);
                    // Registered so ResetListForm and the "Exit" message can stop this countdown.
                    ctrlTimeItems.Add(c);
                    pnl.Controls.Add(c);
                    pnl.Name = name;
                    pnlTimeItem.Controls.Add(pnl);
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("邀请-添加倒计时失败", exception);
                }
            });
        }

        /// <summary>
        /// Shows an overlay listing the change entries that touch the clicked time kind. It does so
        /// only when currentInventsInfo has HasChange "01" and at least one change entry.
        /// </summary>
        private void ShowChangeItem(string name, ChangeBulletinType e)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {

                if (currentInventsInfo.HasChange == "01" && currentInventsInfo.ChangeInfoList != null && currentInventsInfo.ChangeInfoList.Count > 0)
                {
                    // 展示变更列表
                    pnlChangeList = new FlowLayoutPanel();
                    pnlChangeList.BackColor = Color.FromArgb(245, 245, 245);
                    pnlChangeList.BorderStyle = BorderStyle.FixedSingle;
                    pnlChangeList.Name = "changeList";
                    foreach (ChangeInfo changeInfo in currentInventsInfo.ChangeInfoList)
                    {
                        CtrlChangeInfoList ccil = new CtrlChangeInfoList();
                        ccil.ReceviceMessage += Ccil_ReceviceMessage;
                        ccil.Name = changeInfo.ChangedBulletinId;
                        ccil.SwitchBiddingById += SwitchToBidding;
                        // Init returns whether the change entry applies to time kind e. Only
                        // entries that apply are added.
                        bool hasThis = ccil.Init(changeInfo, e, currentInventsInfo);
                        if (hasThis)
                        {
                            pnlChangeList.Controls.Add(ccil);
                        }
                    }

                    // The overlay is placed just under the clicked row. It is moved down by a
                    // further pnlHasChange.Height when that banner is visible.
                    foreach (Control pnl in pnlTimeItem.Controls)
                    {
                        if (pnl.Name == name)
                        {
                            pnlChangeList.Location = new Point(pnl.Location.X, pnl.Location.Y + pnl.Height);
                            if (pnlHasChange.Visible)
                            {
                                pnlChangeList.Location = new Point(pnl.Location.X, pnl.Location.Y + pnl.Height + pnlHasChange.Height);
                            }
                            break;
                        }
                    }

                    // Any earlier overlay is removed by its name, so at most one overlay is open
                    // at a time.
                    if (pnlInventDetailLeft.Controls.ContainsKey(pnlChangeList.Name))
                    {
                        pnlInventDetailLeft.Controls.RemoveByKey(pnlChangeList.Name);
                    }

                    pnlChangeList.AutoScroll = true;

                    pnlChangeList.Width = pnlInventDetailLeft.Width - 2;

                    // Five or more entries get a fixed 412 px height and scroll. Fewer entries get
                    // (first height + 20) per entry; for example, three 60 px entries give 240 px,
                    // and zero entries give 0.
                    if (pnlChangeList.Controls.Count >= 5)
                    {
                        pnlChangeList.Height = 412;
                    }
                    else
                    {
                        pnlChangeList.Height = pnlChangeList.Controls.Count > 0 ? (pnlChangeList.Controls[0].Height + 20) * pnlChangeList.Controls.Count : 0;
                    }

                    // The overlay is parented to the left column and brought to the front, so it
                    // covers the rows below the clicked one.
                    pnlChangeList.Parent = pnlInventDetailLeft;
                    pnlChangeList.Visible = true;
                    pnlChangeList.BringToFront();
                }
            });
        }

        private void Ccil_ReceviceMessage(BroadcastMsgForPM msg)
        {
            // Relays a change list's message through this form's ReceviceMessage event. With no
            // subscribers nothing happens.
            ReceviceMessage?.Invoke(msg);
        }

        /// <summary>
        /// Opens the invitation a change entry points to. It finds the overflow-menu item whose
        /// Name equals the id and runs the same handler a menu click would.
        /// </summary>
        private void SwitchToBidding(string id)
        {
            bool hasId = false;
            foreach (ToolStripItem item in cmsInventListMore.Items)
            {
                if (item.Name == id)
                {
                    cmsInventListMore_ItemClicked(item, new ToolStripItemClickedEventArgs(item));
                    hasId = true;
                    break;
                }
            }
            if (!hasId)
            {
                // When no loaded invitation has that id, a localized not-found message box is
                // shown.
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("weizhaodaoduiyingdebiangenggonggao", "未找到对应的变更公告!"));
            }
        }

        private void DownloadPdfFile(object obj)
        {
            // The loading overlay is centred in pnlShow while the download runs.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlLoading.Visible = true;
                pnlLoading.BringToFront();
                pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
            });

            string localPath = Path.Combine(Consts.InventPdfFilePath, inventsInfo.Id + ".pdf");

            // The download targets the same cache path ShowInventContext checks and is authorised
            // with the logged-in account's access token.
            IDownloadFile iDownloadFile = DownloadFileController.Instance.GetDownloadFileInf(inventsInfo.FileUrl, localPath, Consts.MeberShip.LoginAccount.AccessToken);
            // Detaching before attaching keeps each handler attached once on the returned download
            // object.
            iDownloadFile.FileTranOver -= InventInfoFileTranOver;
            iDownloadFile.FileTransferException -= InventInfoFileTransferException;
            iDownloadFile.FileTranOver += InventInfoFileTranOver;
            iDownloadFile.FileTransferException += InventInfoFileTransferException;
            iDownloadFile.DownFile();
        }

        /// <summary>
        /// Download failure: through Invoke, which runs on the form's thread, the overlay is hidden
        /// and the no-data view shown. The abort flag passed by ref is then set to true.
        /// </summary>
        private void InventInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = () =>
            {
                pnlLoading.Visible = false;
                ShowNoData();
            };
            Invoke(mi);
            LogHelper.WriteLog("下载邀请PDF失败", exception);
            abort = true;
        }

        /// <summary>
        /// Download success: through Invoke the overlay is hidden and the file the downloader
        /// reports is opened in the viewer.
        /// </summary>
        private void InventInfoFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker mi = () =>
            {
                pnlLoading.Visible = false;
                ShowFile(fileName);
            };
            Invoke(mi);
        }

        /// <summary>
        /// 下载邀请文件
        /// </summary>
        private void DownloadInventFile()
        {
            DownloadPdfFile(null);
        }


        #endregion

        #region 邀请名称列表相关

        /// <summary>
        /// 刷新项目名称的显示样式
        /// </summary>
        /// <param name="inventsId"></param>
        private void RefreshInventNameStyle(string inventsId)
        {
            // Clicking the tab that is already current does nothing. Any other tab shows loading,
            // clears the detail blocks and switches.
            if (currentInventsInfo.Id == inventsId)
            {
            }
            else
            {
                ShowLoading("");
                ResetListForm();
                ShowInventInfo(inventsId);
            }
        }

        /// <summary>
        /// 切换当前招标
        /// </summary>
        /// <param name="name"></param>
        private void ShowInventInfo(string name)
        {
            // Highlights the tab and sets currentInventsInfo, then fetches and redraws the detail
            // on a pool thread.
            SetTitleStyle(name);
            ThreadPool.QueueUserWorkItem(x => RefreshInventInfo());
        }

        /// <summary>
        /// 设置标题样式
        /// </summary>
        /// <param name="name"></param>
        private void SetTitleStyle(string name)
        {
            // Reset before the lookup, so an id that matches no tab is treated as the first tab.
            conIndex = 0;
            // Finds the tab whose Name equals the id and copies its index into conIndex and its
            // invitation into currentInventsInfo.
            FormController.Instance.ControlInvoke(this, () =>
            {
                try
                {
                    foreach (Control c in flpInventList.Controls)
                    {
                        //项目
                        CtrlInventName ctrlInfo = c as CtrlInventName;
                        if (ctrlInfo != null)
                        {
                            if (ctrlInfo.Name == name)
                            {
                                conIndex = ctrlInfo.ControlIndex;
                                currentInventsInfo = ctrlInfo.InventInfo;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlFormLoading.Visible = false;
                    });
                    LogHelper.WriteLog("切换邀请失败", exception);
                }
            });

            // The branch uses conIndex as the lookup left it. Index 0 needs no left neighbour;
            // other indexes lay out the tabs before the selected one first.
            if (conIndex == 0)
            {
                ThreadPool.QueueUserWorkItem(xm =>
                {
                    // Restyles under lock obj. The other branch locks objOth, so each lock
                    // serialises only its own branch.
                    lock (obj)
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            foreach (Control c in flpInventList.Controls)
                            {
                                //项目
                                CtrlInventName ctrlInfo = c as CtrlInventName;
                                if (ctrlInfo != null)
                                {
                                    if (ctrlInfo.Name == name)
                                    {
                                        ctrlInfo.SetStyle(true);
                                        conIndex = ctrlInfo.ControlIndex;
                                        int width = ctrlInfo.RealWidth;
                                        // Caps the selected first tab. Available width is the list
                                        // width, minus the other tabs at default width, minus 20.
                                        // With width 1000, two tabs and default 243, available is
                                        // 737, so a RealWidth of 800 is cut to 1000 - 243 - 20
                                        // = 737.
                                        if ((flpInventList.Width - ((flpInventList.Controls.Count - 1) * Consts.InventInfoTitleDefaultWidth) - 20) > 0 && width > (flpInventList.Width - ((flpInventList.Controls.Count - 1) * Consts.InventInfoTitleDefaultWidth) - 20))
                                        {
                                            flpInventList.Controls[conIndex].Width = flpInventList.Width - ((flpInventList.Controls.Count - 1) * Consts.InventInfoTitleDefaultWidth) - 20;
                                        }
                                        else
                                        {
                                            flpInventList.Controls[conIndex].Width = width;
                                        }
                                        // Scrolls to the last tab and then to the selected one, so
                                        // the strip ends with the selected tab in view.
                                        flpInventList.ScrollControlIntoView(flpInventList.Controls[flpInventList.Controls.Count - 1]);
                                        flpInventList.ScrollControlIntoView(flpInventList.Controls[ctrlInfo.ControlIndex]);
                                    }
                                    else
                                    {
                                        // Each unselected tab gets width 243 and is placed right
                                        // after its left neighbour. Its index is at least 1 here
                                        // because the selected tab is index 0.
                                        ctrlInfo.Width = 243;
                                        ctrlInfo.Location = new Point(flpInventList.Controls[ctrlInfo.ControlIndex - 1].Location.X + flpInventList.Controls[ctrlInfo.ControlIndex - 1].Width, ctrlInfo.Location.Y);
                                        ctrlInfo.SetStyle(false);
                                    }
                                }
                            }
                        });
                    }
                });
            }
            else
            {
                ThreadPool.QueueUserWorkItem(xm =>
                {
                    lock (objOth)
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            // Tabs before the selection are 243 wide and chained from x 0. With
                            // conIndex 2, tabs 0 and 1 sit at 0 and 243, and the selected tab at
                            // 486.
                            for (int i = 0; i < conIndex; i++)
                            {
                                CtrlInventName ctrlInfo = flpInventList.Controls[i] as CtrlInventName;
                                if (ctrlInfo != null)
                                {
                                    ctrlInfo.Width = 243;
                                    if (i == 0)
                                    {
                                        ctrlInfo.Location = new Point(0, ctrlInfo.Location.Y);
                                    }
                                    else
                                    {
                                        ctrlInfo.Location = new Point(flpInventList.Controls[i - 1].Location.X + flpInventList.Controls[i - 1].Width, ctrlInfo.Location.Y);
                                    }
                                    ctrlInfo.SetStyle(false);
                                }
                            }

                            flpInventList.Controls[conIndex].Location = new Point(flpInventList.Controls[conIndex - 1].Location.X + flpInventList.Controls[conIndex - 1].Width, flpInventList.Controls[conIndex].Location.Y);
                            ((CtrlInventName)flpInventList.Controls[conIndex]).SetStyle(true);
                            conIndex = ((CtrlInventName)flpInventList.Controls[conIndex]).ControlIndex;
                            // Gives the selected tab its width: RealWidth, clamped to pnlShow's
                            // width by pnlShow_SizeChanged.
                            pnlShow_SizeChanged(pnlShow, new EventArgs());
                            flpInventList.ScrollControlIntoView(flpInventList.Controls[flpInventList.Controls.Count - 1]);
                            flpInventList.ScrollControlIntoView(
                                flpInventList.Controls[((CtrlInventName)flpInventList.Controls[conIndex]).ControlIndex]);
                            // Tabs after the selection are 243 wide, each starting where its left
                            // neighbour ends.
                            for (int i = conIndex + 1; i < flpInventList.Controls.Count; i++)
                            {
                                CtrlInventName ctrlInfo = flpInventList.Controls[i] as CtrlInventName;
                                if (ctrlInfo != null)
                                {
                                    ctrlInfo.Width = 243;
                                    ctrlInfo.Location =
                                        new Point(
                                            flpInventList.Controls[i - 1].Location.X +
                                            flpInventList.Controls[i - 1].Width, ctrlInfo.Location.Y);
                                    ctrlInfo.SetStyle(false);
                                }
                            }
                        });
                    }
                });
            }
        }


        /// <summary>
        /// Clears the detail blocks of the previous invitation before a switch, but keeps the tabs
        /// and the invitation menu.
        /// </summary>
        private void ResetListForm()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlInventMain.Controls.Clear();
                flpAttachments.Controls.Clear();
                pnlInventMain.Controls.Clear();
                pnlTimeItem.Controls.Clear();
                // A temporary height. GetChangeItem recomputes it from the new rows.
                pnlTime.Height = 335;
                pnlAttachments.Visible = false;
                cmsAttachmentList.Items.Clear();

                try
                {
                    if (ctrlTimeItems != null)
                    {
                        // Every registered countdown is stopped and disposed before the rows are
                        // rebuilt.
                        foreach (CtrlTimeItem ctrlTimeItem in ctrlTimeItems)
                        {
                            ctrlTimeItem.StopCountDown();
                            ctrlTimeItem.Dispose();
                        }
                    }
                    GC.Collect();
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("邀请-切换邀请函时停止倒计时失败", exception);
                }
            });
        }



        #endregion

        #region 时间初始化

        /// <summary>
        /// 初始化时间
        /// </summary>
        private void InitTime()
        {
            // Rebuilds the countdown rows. A row is added only for a non-empty time string, and
            // each row is flagged when a change entry alters that time.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlTimeItem.Controls.Clear();
            });

            if (!string.IsNullOrEmpty(inventsInfo.TenderDocumentReceiveEndTime))
            {
                AddNormalTimeToCountDown(ChangeBulletinType.TenderDocumentReceiveEndTime, "获取截止时间：", "距" + stageTypeText + "获取剩余：",
                    inventsInfo.TenderDocumentReceiveEndTime, true, HasChange(ChangeBulletinType.TenderDocumentReceiveEndTime));
            }

            if (!string.IsNullOrEmpty(inventsInfo.SubmitEndTime))
            {
                AddNormalTimeToCountDown(ChangeBulletinType.SubmitEndTime, "投标截止时间：", "距投标截止剩余：",
                    inventsInfo.SubmitEndTime, true, HasChange(ChangeBulletinType.SubmitEndTime));
            }

            // When the first pack's IsTwoBidOpening is "01", opening is split into two rows,
            // business-technical and price. Otherwise one opening row is used. Fully filled, the
            // split case yields four rows.
            if (inventsInfo.PackList != null && inventsInfo.PackList.Count > 0 && inventsInfo.PackList[0].IsTwoBidOpening == "01")
            {
                if (!string.IsNullOrEmpty(inventsInfo.OpenBidStartTime))
                {
                    bool showLine = false;
                    if (!string.IsNullOrEmpty(inventsInfo.PriceBidOpeningTime))
                    {
                        showLine = true;
                    }
                    AddNormalTimeToCountDown(ChangeBulletinType.OpenBidStartTime, "商务技术标开标时间：", "距商务技术开标剩余：",
                        inventsInfo.OpenBidStartTime, showLine, HasChange(ChangeBulletinType.OpenBidStartTime));
                }
                if (!string.IsNullOrEmpty(inventsInfo.PriceBidOpeningTime))
                {
                    AddNormalTimeToCountDown(ChangeBulletinType.PriceBidOpeningTime, "经济标开标时间：", "距经济开标剩余：",
                        inventsInfo.PriceBidOpeningTime, false, HasChange(ChangeBulletinType.PriceBidOpeningTime));
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(inventsInfo.OpenBidStartTime))
                {
                    AddNormalTimeToCountDown(ChangeBulletinType.OpenBidStartTime, "开标时间：", "距开标剩余：",
                        inventsInfo.OpenBidStartTime, false, HasChange(ChangeBulletinType.OpenBidStartTime));
                }
            }

        }

        /// <summary>
        /// 判断当前时间状态是否发生了变更
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool HasChange(ChangeBulletinType type)
        {
            // Tells whether a time kind was changed. It returns true when HasChange is "01" and
            // some change entry holds a non-empty value of that kind that differs, as a string,
            // from the current one.
            try
            {
                if (currentInventsInfo.HasChange == "01")
                {
                    if (currentInventsInfo.ChangeInfoList != null)
                    {
                        switch (type)
                        {
                            // NoNeedChange and any kind not listed fall through to false.
                            case ChangeBulletinType.NoNeedChange:
                                break;
                            case ChangeBulletinType.TenderDocumentReceiveEndTime:
                                return
                                    currentInventsInfo.ChangeInfoList.Find(
                                        x =>
                                        !string.IsNullOrEmpty(x.TenderDocumentReceiveEndTime) &&
                                        x.TenderDocumentReceiveEndTime != currentInventsInfo.TenderDocumentReceiveEndTime) != null;
                            case ChangeBulletinType.SubmitEndTime:
                                return
                                    currentInventsInfo.ChangeInfoList.Find(
                                        x =>
                                        !string.IsNullOrEmpty(x.SubmitEndTime) &&
                                        x.SubmitEndTime != currentInventsInfo.SubmitEndTime) != null;
                            case ChangeBulletinType.OpenBidStartTime:
                                return
                                    currentInventsInfo.ChangeInfoList.Find(
                                        x =>
                                        !string.IsNullOrEmpty(x.OpenBidStartTime) &&
                                        x.OpenBidStartTime != currentInventsInfo.OpenBidStartTime) != null;
                            case ChangeBulletinType.PriceBidOpeningTime:
                                return
                                    currentInventsInfo.ChangeInfoList.Find(
                                        x =>
                                        !string.IsNullOrEmpty(x.PriceBidOpeningTime) &&
                                        x.PriceBidOpeningTime != currentInventsInfo.PriceBidOpeningTime) != null;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and the method answers false, so the row is drawn unflagged.
                LogHelper.WriteLog("邀请判断是否有变更失败", exception);
            }
            return false;
        }

        #endregion

        #endregion

        #region 公共函数
        #region 插件接口相关函数
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            // Fixed name this form reports through IProjectDetails.
            get { return "InventDetail"; }
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // A null project shows a message box and the no-data view, and tenderProjectPacks
            // stays unset.
            if (tenderProjectPacks == null)
            {
                MessageBox.Show(this, "初始化失败，没有获取到项目信息");
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlFormLoading.Visible = false;
                    pnlMain.Visible = false;
                });
                ShowNoData();
            }
            else
            {
                // The project is also stored in the shared Consts, where other code can read it.
                Consts.tenderProjectPacks = tenderProjectPacks;
                this.tenderProjectPacks = tenderProjectPacks;
                string biddingFileSecondUrl = SettingConfig.SystemConfigManager().GetClarificationForBulletinUrl();
                // When the configured clarification URL value is "00", the document heading is
                // centred in its parent: (336 - 180) / 2 = 78.
                if (biddingFileSecondUrl == "00")
                {
                    pnlBD.Location = new Point((pnlBD.Parent.Width - pnlBD.Width) / 2, pnlBD.Location.Y);
                }
            }
        }

        /// <summary>
        /// 数据加载
        /// </summary>
        private void LoadData()
        {
            // Queues the three load stages in order and returns at once. The catch sees only
            // failures raised while queueing, not those inside the workers.
            try
            {
                // 初始化项目列表
                InitInventList();

                // 将数据设置到项目列表中
                SetDataToForm();

                // 获取详细数据
                SetDetailInfoToForm();

            }
            catch (Exception exception)
            {
                ShowNoData();
                LogHelper.WriteLog("邀请-加载数据失败", exception);
            }
        }

        private void ShowNoData()
        {
            // Hides the loading panel and, if the PDF viewer is hosted in pnlShow, hides it too.
            // Then the no-data panel is centred in pnlShow and brought to the front.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = false;
                if (_pdfEditorForFinish != null && pnlShow.Controls.Contains(_pdfEditorForFinish))
                {
                    _pdfEditorForFinish.Visible = false;
                }
                pnlNoData.Visible = true;
                pnlNoData.Refresh();

                pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2, (pnlShow.Height - pnlNoData.Height) / 2);
                pnlNoData.BringToFront();
            });
        }

        /// <summary>
        /// 招标文件
        /// </summary>
        private void InitInventDocuments()
        {
            // A system setting can hide the whole document section; then no plugin is created.
            try
            {
                if (SettingConfig.SystemConfigManager().GetIsHidePurchaseBiddingDocuments())
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlInventDocument.Visible = false;
                    });
                    return;
                }

                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlInventMain.Controls.Clear();

                    // The qualification stage narrows the heading to 104 px, while other stages
                    // use 180. The heading is then centred; for example, (336 - 104) / 2 = 116.
                    if (ProjectContext.StageType == StageTypeExplain.Qualifition)
                    {
                        pnlBD.Size = new Size(104, 40);
                    }
                    else
                    {
                        pnlBD.Size = new Size(180, 40);
                    }
                    pnlBD.Location = new Point((pnlBD.Parent.Width - pnlBD.Width) / 2, pnlBD.Location.Y);
                });

                // The bidding-document module is built into the program folder under its name (the modules of
                // this build lie beside the program, not under Plugins\<name>\).
                string pPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "WELRITEC.BiddingDocumentInfoV2.exe");
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Loads the announcement control from the module by type name. A null result
                    // shows the no-data panel in the document area.
                    IProjectDetails newT = BiddingDocumentController.CreateOperation(pPath, "WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForAnnouncement.CtrlBidForAnnouncement");
                    if (newT != null)
                    {
                        // Detach then attach keeps one handler on the plugin's messages.
                        newT.ReceviceMessage -= BidDocumentPlugin_ReceviceMessage;
                        newT.ReceviceMessage += BidDocumentPlugin_ReceviceMessage;
                        //加入参数集合
                        BroadcastMsgForPM broadcastMsgForPm = new BroadcastMsgForPM();
                        // After Init, the plugin is told which invitation to show: Data
                        // "inventId", with the id in Extras.
                        broadcastMsgForPm.Data = "inventId";
                        broadcastMsgForPm.Extras = inventsInfo.Id;
                        broadcastMsgForPm.SenderName = "WELRITEC.InventInfo";
                        broadcastMsgForPm.AccepterName = "";
                        newT.Init(tenderProjectPacks);
                        newT.SendMessage(broadcastMsgForPm);
                        // The plugin is hosted as a control filling pnlInventMain.
                        Control ctrl = newT as Control;
                        ctrl.Dock = DockStyle.Fill;
                        ctrl.Parent = pnlInventMain;
                        ctrl.Visible = true;
                        ctrl.BringToFront();
                        pnlInventMain.BringToFront();
                    }
                    else
                    {
                        pnlInventNoData.Visible = true;
                        pnlInventNoData.BringToFront();
                    }
                });
            }
            catch (Exception exception)
            {
                // Load failures show the document no-data panel and log the exception message.
                pnlInventNoData.Visible = true;
                pnlInventNoData.BringToFront();
                LogHelper.WriteLog(exception.Message, exception);
            }
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void RefData(object sender, EventArgs args)
        {
            InitInventList();
        }

        /// <summary>
        /// 拿到项目插件的相应。因为做了刷新。所以直接刷新，暂时没有详细去做判断
        /// </summary>
        /// <param name="msg"></param>
        private void BidDocumentPlugin_ReceviceMessage(BroadcastMsgForPM msg)
        {
            // The plugin asks for a reload with Data "CtrlBidForAnnouncement" and Extras
            // "RefData". That calls the Refresh override, which reloads the whole form. Every
            // other message is ignored.
            if (msg != null)
            {
                switch (msg.Data)
                {
                    case "CtrlBidForAnnouncement":
                        {
                            if (msg.Extras == "RefData")
                            {
                                Refresh();
                            }
                            break;
                        }
                }
            }
        }

        #endregion

        #region 视图相关
        /// <summary>
        /// 是否忙
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // Always returns false.
                return false;
            }
        }

        public void RefreshData()
        {
        }
        #endregion

        #region 接受相关

        /// <summary>
        /// 用于模块之间数据传递的信息
        /// </summary>
        /// <param name="msg">消息体</param>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            // On "Exit", the loading animation and every registered countdown are stopped. Empty
            // and unknown Data values do nothing.
            if (msg != null)
            {
                switch (msg.Data)
                {
                    case "Exit":
                        //可在此处写资源释放的一类代码
                        {
                            CtrlLoading.NewInstance(this).Stop();
                            if (ctrlTimeItems != null)
                            {
                                foreach (CtrlTimeItem countTimeCtrl in ctrlTimeItems)
                                {
                                    countTimeCtrl.StopCountDown();
                                }
                            }
                            break;
                        }
                    case "":
                        {
                            break;
                        }
                }
            }
        }
        #endregion

        #region 导航信息

        /// <summary>
        /// 导航信息
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            // The getter returns null. The setter copies the navigation name into the title label
            // and ignores null.
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        lblName.Text = value.ProjectDetailInfoNaviName;
                    });
                }
            }
        }

        #endregion

        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            // Pops the attachment overflow menu at the clicked control.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsAttachmentList);
        }



        /// <summary>
        /// Both the label and its panel use this handler, so sender is whichever one was clicked.
        /// </summary>
        private void lblInventListMore_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsInventListMore);
        }

        /// <summary>
        /// The item's Name is an invitation Id. Unlike a tab click, this reloads even when that
        /// invitation is already current. SwitchToBidding also calls it directly.
        /// </summary>
        private void cmsInventListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var clickedItem = e.ClickedItem as ToolStripMenuItem;
            if (clickedItem == null)
            {
            }
            else
            {
                ResetListForm();
                ShowLoading();
                ShowInventInfo(clickedItem.Name);
            }
        }

        /// <summary>
        /// An empty message keeps the current text. The panel is centred on the form: (1131 - 205)
        /// / 2 = 463 and (660 - 48) / 2 = 306.
        /// </summary>
        private void ShowLoading(string mes = "")
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (!string.IsNullOrEmpty(mes))
                {
                    lblLoadingText.Text = mes;
                }
                pnlFormLoading.Visible = true;
                pnlFormLoading.BringToFront();
                pnlFormLoading.Refresh();
                pnlFormLoading.Location = new Point((Width - pnlFormLoading.Width)/2, (Height - pnlFormLoading.Height)/2);
            });
        }

        /// <summary>
        /// 附件点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsAttachmentList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Brings the attachment chosen from the overflow menu to the front of the strip and
            // opens it. The strip control is matched by the file Id stored in both Names.
            var clickedItem = e.ClickedItem;
            if (clickedItem == null)
            {
            }
            else
            {
                try
                {
                    foreach (CtrlAttachmentItem item in flpAttachments.Controls)
                    {
                        if (item.Name == clickedItem.Name)
                        {
                            FormController.Instance.ControlInvoke(this, () =>
                            {
                                // The last control is moved to index 0 and then the chosen one, so
                                // the chosen attachment ends up first in the flow.
                                flpAttachments.Controls.SetChildIndex(flpAttachments.Controls[flpAttachments.Controls.Count - 1], 0);
                                flpAttachments.Controls.SetChildIndex(item, 0);
                            });
                            AttachmentFile attachment = clickedItem.Tag as AttachmentFile;
                            item.ShowFile();
                            break;
                        }
                    }
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("邀请-附件cms点击失败", exception);
                }
            }
        }

        /// <summary>
        /// 初始化pdf阅读器控件
        /// </summary>
        public void InitPdf()
        {
            // The viewer is created once. If creation fails, the field stays null and LoadFile and
            // ShowFile skip viewing.
            ShowLoading("初始化PDF控件中...");
            if (_pdfEditorForFinish == null)
            {
                try
                {
                    _pdfEditorForFinish = new CtrlPDFPreview();
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("获取PDF控件失败", exception);
                }
            }

            if (_pdfEditorForFinish != null)
            {
                // The viewer is hosted undocked at first. ShowFile and pnlShow_SizeChanged later
                // set it to Fill.
                FormController.Instance.ControlInvoke(pnlShow, () =>
                {
                    if (!pnlShow.Controls.Contains(_pdfEditorForFinish))
                    {
                        pnlShow.Controls.Add(_pdfEditorForFinish);
                        _pdfEditorForFinish.Dock = DockStyle.None;
                    }
                });
            }
            ShowLoading("初始化PDF控件结束...");
        }

        #region 加载并展示文件
        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="fPath">文件路径</param>
        /// <returns></returns>
        public bool LoadFile(string fPath)
        {
            // Returns true once LoadPDFFile returns without throwing. It returns false on an
            // exception or when there is no viewer.
            if (_pdfEditorForFinish != null)
            {
                try
                {
                    LogHelper.WriteLog("加载PDF文件开始");
                    bool value = _pdfEditorForFinish.LoadPDFFile(fPath);
                    LogHelper.WriteLog("加载PDF文件结束");
                    return true;
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("加载pdf失败：", exception);
                }
            }
            else
            {
                LogHelper.WriteLog("打开PDF文件错误-PDF控件还未进行初始化或初始化失败");
            }
            return false;
        }

        private void ShowFile(string fPath)
        {
            // A missing file gets a message box naming the path, a log entry and the no-data view.
            if (!File.Exists(fPath))
            {
                MessageBox.Show(this, "文件打开失败，请查看" + fPath + "文件是否存在!");
                LogHelper.WriteLog("邀请-打开文件失败!文件路径：" + fPath);
                ShowNoData();
                return;
            }

            FormController.Instance.ControlInvoke(this, () =>
            {
                LogHelper.WriteLog("开始获取PDF控件");
                LogHelper.WriteLog("获取PDF控件结束");
                if (_pdfEditorForFinish != null)
                {
                    LogHelper.WriteLog("开始展示PDF控件");
                    // The viewer is added to pnlShow when not already hosted; otherwise it is
                    // unhidden. Either way it is brought to the front before the file loads.
                    if (!pnlShow.Controls.Contains(_pdfEditorForFinish))
                    {
                        _pdfEditorForFinish.Dock = DockStyle.Fill;
                        _pdfEditorForFinish.BringToFront();
                        pnlShow.Controls.Add(_pdfEditorForFinish);
                    }
                    else
                    {
                        _pdfEditorForFinish.Visible = true;
                        _pdfEditorForFinish.BringToFront();
                    }

                    if (!LoadFile(fPath))
                    {
                        LogHelper.WriteLog("招标管家-加载PDF文件失败");
                    }
                    LogHelper.WriteLog("结束展示PDF控件");
                }

            });
        }
        #endregion

        #region 窗口变化
        /// <summary>
        /// Keeps the viewer filling pnlShow and re-centres the loading and no-data panels. It also
        /// clamps the selected tab's width; SetTitleStyle calls this directly for that purpose.
        /// </summary>
        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (_pdfEditorForFinish != null)
                {
                    _pdfEditorForFinish.Dock = DockStyle.Fill;
                }
            });

            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);

                pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2, (pnlShow.Height - pnlNoData.Height) / 2);
            });
            try
            {
                if (flpInventList != null && flpInventList.Controls.Count > conIndex)
                {
                    // A selected tab wider than pnlShow is cut to pnlShow's width. Otherwise it
                    // gets RealWidth, still capped. With pnlShow 789, a RealWidth of 900 gives 789
                    // and a RealWidth of 300 gives 300.
                    if (flpInventList.Controls[conIndex].Width > pnlShow.Width)
                    {
                        flpInventList.Controls[conIndex].Width = pnlShow.Width;
                    }
                    else
                    {
                        CtrlInventName cn = flpInventList.Controls[conIndex] as CtrlInventName;
                        if (cn != null)
                        {
                            if (cn.RealWidth > pnlShow.Width)
                            {
                                cn.Width = pnlShow.Width;
                            }
                            else
                            {
                                cn.Width = cn.RealWidth;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("邀请-pnlMain改变大小失败", exception);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Only messages addressed to this form's own handle are inspected. The WM_PARENTNOTIFY
            // case does nothing, and every message still reaches base.WndProc.
            if (m.HWnd == Handle)
            {
                switch (m.Msg)
                {
                    case WM_PARENTNOTIFY:
                        {
                            break;
                        }
                }
            }

            base.WndProc(ref m);
        }
        #endregion



        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBack_Click(object sender, EventArgs e)
        {
            // Hides the question bar and rebuilds the left column from the document and time
            // panels. Clearing the column also removes any change overlay there.
            panelSubmitQuestion.Visible = false;
            pnlInventDetailLeft.Controls.Clear();
            pnlInventDetailLeft.Controls.Add(pnlInventDocument);
            pnlInventDetailLeft.Controls.Add(pnlTime);
        }

        private void lblInventDocuments_Click(object sender, EventArgs e)
        {
            // Reloads the plugin, keeps the plugin area and attachments disabled once the deadline
            // has passed, and shows the heading underline.
            InitInventDocuments();
            if (isOverTime)
            {
                //标签恢复原样
                pnlInventMain.Enabled = false;
                pnlAttachments.Enabled = false;
            }
            pnlBDLine.Visible = true;
            pnlInventMain.Visible = true;
            pnlInventMain.BringToFront();
        }

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Keeps the loading panel centred on the form after a resize.
                pnlFormLoading.Location = new Point((Width - pnlFormLoading.Width) / 2, (Height - pnlFormLoading.Height) / 2);
            });
        }

        private void flpInventList_ControlAdded(object sender, ControlEventArgs e)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Shows the "more" button once the tabs' preferred width exceeds the visible
                // strip. This handler never hides it; pnlInventList_SizeChanged and ResetForm do.
                if (flpInventList.PreferredSize.Width > flpInventList.Width)
                {
                    pnlInventListMore.Visible = true;
                }
            });
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                // A full reload: ResetForm clears everything, then LoadData runs the three stages
                // again.
                ResetForm();
                LoadData();
            }
            else
            {
                MessageBox.Show(this, "当前正在下载邀请正文，请稍后！");

            }
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The first load starts when the form is shown, so Init must already have supplied the
            // project.
            ResetForm();
            LoadData();
        }

        private void flpAttachments_ControlAdded(object sender, ControlEventArgs e)
        {
            // Sums the widths of the strip's controls plus the added control. The "more" panel is
            // shown once that exceeds the strip width; ResetForm hides it again.
            int width = 0;
            foreach (Control c in flpAttachments.Controls)
            {
                width += c.Width;
            }
            if (e.Control.Width + width > flpAttachments.Width)
            {
                pnlAttachmentsMore.Visible = true;
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }

        private void pnlInventList_SizeChanged(object sender, EventArgs e)
        {
            // Shows the tab "more" button exactly while the tabs' preferred width exceeds the
            // visible strip.
            if (flpInventList.PreferredSize.Width > flpInventList.Width)
            {
                pnlInventListMore.Visible = true;
            }
            else
            {
                pnlInventListMore.Visible = false;
            }
        }

        private void btnOperate_MouseEnter(object sender, EventArgs e)
        {

            // Hovering opens the same menu as a click. With no packs, a message box appears first,
            // and the menu still pops afterwards.
            if (inventsInfo.PackList == null || inventsInfo.PackList.Count <= 0)
            {
                MessageBox.Show(this, "没有需要填写确认的邀请！");
            }
            ContextMenuDecorate.PopContextMenu(btnOperate, cmsInvent);
        }

        private void btnOperate_Click(object sender, EventArgs e)
        {
            if (inventsInfo.PackList == null || inventsInfo.PackList.Count <= 0)
            {
                MessageBox.Show(this, "没有需要填写确认的邀请！");
            }
            ContextMenuDecorate.PopContextMenu(btnOperate, cmsInvent);
        }

        private void btnWatchInventInfo_Click(object sender, EventArgs e)
        {
            // Modal status dialog for the current invitation, disposed when closed.
            FrmWatchInventStatus frmWatchInventStatus = new FrmWatchInventStatus();
            frmWatchInventStatus.Init(tenderProjectPacks, inventsInfo);
            frmWatchInventStatus.ShowDialog(this);
            frmWatchInventStatus.Dispose();
        }

        private void panelEx2_SizeChanged(object sender, EventArgs e)
        {
            // While the vertical scroll bar shows, the plugin area is narrowed by 20 px. Otherwise
            // its width is reassigned unchanged.
            if (!pnlInventMain.VerticalScroll.Visible)
            {
                pnlInventMain.Width = pnlInventMain.Width;
            }
            else
            {
                pnlInventMain.Width = pnlInventMain.Width - 20;
            }
        }

        private void pnlBiddingDocument_SizeChanged(object sender, EventArgs e)
        {
            // Re-centres the document no-data panel: ((338 - 200) / 2, (487 - 117) / 2) = (69,
            // 185).
            pnlInventNoData.Location = new Point((pnlInventDocument.Width - pnlInventNoData.Width) / 2, (pnlInventDocument.Height - pnlInventNoData.Height) / 2);
        }


        /// <summary>
        /// Control.Refresh is overridden to reload everything through lblRefresh_Click.
        /// Network-warning retries and plugin "RefData" messages rely on this, and it keeps the
        /// isBusy check.
        /// </summary>
        public override void Refresh()
        {
            lblRefresh_Click(lblRefresh, new EventArgs());
        }
        #endregion
    }
}
