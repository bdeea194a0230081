/*
 * Displays the invitations for one tender project inside a host that talks to it through
 * IProjectDetails. A strip of invitation titles runs across the top, the selected invitation's PDF
 * text fills the centre, the right column holds countdown rows, confirm/refuse actions and an
 * embedded bidding-documents plugin, and attachments sit along the bottom. Init stores the project
 * pack, and the Shown event then calls ResetForm and LoadData. LoadData chains three thread-pool
 * steps through two AutoResetEvents: fetch the list, build the title strip and fetch the first
 * invitation's detail, then fill every detail block. Choosing another title or menu entry reruns
 * only the detail part through SetTitleStyle and RefreshInventInfo, and Refresh is overridden to
 * reload the whole form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.CommonMessage;
using WELRITEC.InventInfo.Common;
using WELRITEC.CountdownTime;
using WELRITEC.InventInfo.Controller;
using WELRITEC.InventService.Model;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.AttachmentModels;
using Comm.Library.Log;
using Comm.Library.Graphics;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.FormBase.Controller;
using WELRITEC.InventInfo.View.Controls;
using WELRITEC.InventInfo.View.Controls.InventControl;
using WELRITEC.FormBase.Controls;
using WELRITEC.BaseLibrary;
using System.Threading;
using WELRITEC.BaseModel;
using System.Reflection;
using System.IO;
using Comm.Library.FileTransferV3;
using WELRITEC.Attachment;

namespace WELRITEC.InventInfo.View
{
    public partial class FrmMain : Form, IProjectDetails
    {
        /// <summary>
        /// Win32 message identifiers; WndProc compares WM_PARENTNOTIFY against messages addressed
        /// to this form's own window handle.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x0210;   // 子窗口已弹出
        public const int WM_LBUTTONDOWN = 0x0201;    // 按鼠标左键
        public const int WM_LBUTTONUP = 0x0202;      // 鼠标左键释放
        public const int WM_RBUTTONDOWN = 0x0204;    // 按鼠标右键
        public const int WM_RBUTTONUP = 0x0205;      // 鼠标右键释放
        public const int WM_MOUSEMOVE = 0x0200;      // 鼠标移动
        public const int WM_MOUSEHOVER = 0x02A1;
        public const int WM_NOTIFY = 0x004E;
        #region 字段

        /// <summary>
        /// 项目简要信息
        /// </summary>
        private TenderProjectPacks tenderProjectPacks = null;
        /// <summary>
        /// Full detail of the invitation being shown, as returned by GetInventsInfo; null after an
        /// empty or failed load, which SetDetailInfoToForm treats as the no-data case.
        /// </summary>
        private InventsInfo inventsInfo = null;
        /// <summary>
        /// The invitation whose title is selected. SetTitleStyle points it at the chosen title's
        /// InventInfo, RefreshInventInfo fetches detail by its Id, and RefreshInventNameStyle
        /// compares against it to ignore clicks on the current title.
        /// </summary>
        private InventsInfo currentInventsInfo = null;
        bool isShowCheck = false;//是否显示可控件
        /// <summary>
        /// Checked by lblRefresh_Click; while true a refresh is refused with a message instead of
        /// resetting the form.
        /// </summary>
        bool isBusy = false;
        /// <summary>
        /// 标题文字
        /// </summary>
        private string stageTypeText = "";
        #endregion

        #region 属性

        #endregion

        /// <summary>
        /// Position of the selected title inside flpInventList, matching that title's ControlIndex;
        /// SetTitleStyle sets it and pnlShow_SizeChanged uses it to resize that title.
        /// </summary>
        private int conIndex = 0;
        //PDF控件
        public CtrlPDFPreview _pdfEditorForFinish = null;

        #region 变量

        /// <summary>
        /// Hands the list result from InitInventList's worker to the worker in SetDataToForm. An
        /// AutoResetEvent stays signalled until one waiter passes, so either worker may start
        /// first.
        /// </summary>
        AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Second handoff: SetDataToForm sets it on every path, including failures, so the
        /// SetDetailInfoToForm worker blocked on it always wakes.
        /// </summary>
        AutoResetEvent autoResetEventGetDetailInfo = new AutoResetEvent(false);
        /// <summary>
        /// Locks taken by the two layout branches of SetTitleStyle, so two queued restyles of the
        /// same kind run one after the other.
        /// </summary>
        private static readonly object obj = new object();
        private static readonly object objOth = new object();
        private static readonly object objTime = new object();
        /// <summary>
        /// Service status from the latest list or detail call; its MessageDesc is prefixed and
        /// shown by the no-data warnings. Written on a worker thread and read later on the UI
        /// thread.
        /// </summary>
        MessageInfo messageInfo = null;
        /// <summary>
        /// Invitations from the last list fetch, in service order; index 0 is the one shown after a
        /// full load.
        /// </summary>
        List<InventsInfo> inventsList = null;
        /// <summary>
        /// Set once the confirmation deadline has passed; lblInventDocuments_Click reads it to keep
        /// the documents view and attachments disabled after they are reloaded.
        /// </summary>
        bool isOverTime = false;
        #endregion

        public FrmMain()
        {
            InitializeComponent();
            try
            {
                // A fresh, unselected title control is built only to measure its default width,
                // which SetTitleStyle uses to reserve room for the other titles when sizing the
                // selected one.
                CtrlInventName ctrlInventName = new CtrlInventName();
                Consts.InventInfoTitleDefaultWidth = ctrlInventName.Width;
                // The pre-qualification stage uses the pre-qualification document wording in the
                // countdown labels; every other stage uses the tender document wording. The second
                // argument is the fallback text when the language key is missing.
                if (ProjectContext.StageType == StageTypeExplain.Qualifition)
                {
                    stageTypeText = Consts.GetLangHelperInstance().GetValueByKey("CtrlInventDocumentsItem_StagePreTrial", "资格预审文件");
                }
                else
                {
                    stageTypeText = Consts.GetLangHelperInstance().GetValueByKey("CtrlInventDocumentsItem_NotPreTrial", "招标文件");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-获取标题默认宽度失败", ex);
            }
            // Runs outside the try, so a failure to create the PDF viewer is handled only inside
            // InitPdf, which logs it and leaves _pdfEditorForFinish null.
            InitPdf();
        }

        #region IProjectDetails 成员

        public event ReceviceMessageHandle ReceviceMessage;

        public string PluginName
        {
            // Name by which the host identifies this plugin.
            get { return "InventDetail"; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public void RefreshData()
        {
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get { return null; }
            // Only the setter does work: it copies the navigation name into the title label on the
            // UI thread; the getter always returns null.
            set
            {
                if (null != value)
                {
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        lblName.Text = value.ProjectDetailInfoNaviName;
                    });
                }
            }
        }

        /// <summary>
        /// 项目简要信息
        /// </summary>
        /// <param name="packInfo"></param>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Without a project pack nothing can be fetched, so the loading box and main panel are
            // hidden and the no-data panel is shown over the content area.
            if (null == tenderProjectPacks)
            {
                MessageBox.Show(this, "初始化失败，没有获取到项目信息");
                WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, delegate
                {
                    ((System.Windows.Forms.Control)this.pnlFormLoading).Visible = false;
                    ((System.Windows.Forms.Control)this.pnlMain).Visible = false;
                });
                ShowNoData();
            }
            else
            {
                // The pack is stored both in the shared Consts slot and in this form, where the
                // list fetch reads its TenderNoNumber and the plugin and dialogs receive it.
                Consts.tenderProjectPacks = tenderProjectPacks;
                this.tenderProjectPacks = tenderProjectPacks;

                string clctBltin = SettingConfig.SystemConfigManager().GetClarificationForBulletinUrl();
                // When the configured value is "00" the single documents tab is centred in its
                // header; InitInventDocuments repeats the centring after resizing the tab.
                // Example: header 336 wide, tab 75 wide gives X = (336 - 75) / 2 = 130.
                if (clctBltin == "00")
                {
                    pnlBD.Location = new Point((this.pnlBD.Parent.Width - this.pnlBD.Width) / 2, this.pnlBD.Location.Y);
                }
            }
        }

        /// <summary>
        /// Starts the three chained steps and returns at once; each queues its own thread-pool
        /// work, so this try catches only what fails while queueing, not errors inside the queued
        /// work.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Order matters: the list fetch signals autoResetEvent, SetDataToForm waits for it
                // and signals autoResetEventGetDetailInfo, and SetDetailInfoToForm waits for that.
                InitInventList();
                SetDataToForm();
                SetDetailInfoToForm();
            }
            catch (Exception ex)
            {
                ShowNoData();
                LogHelper.WriteLog("邀请-加载数据失败", ex);
            }
        }

        /// <summary>
        /// Used when the invitation text cannot be shown. Hides the form-wide loading box and the
        /// PDF viewer and centres the no-data panel over pnlShow; with pnlShow at 789 x 547 and the
        /// panel at 200 x 117 it lands at (294, 215).
        /// </summary>
        private void ShowNoData()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                ((System.Windows.Forms.Control)this.pnlFormLoading).Visible = false;

                if (_pdfEditorForFinish != null && pnlShow.Controls.Contains(_pdfEditorForFinish))
                {
                    _pdfEditorForFinish.Visible = false;
                }
                this.pnlNoData.Visible = true;
                this.pnlNoData.Refresh();
                pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2, (pnlShow.Height - pnlNoData.Height) / 2);
                pnlNoData.BringToFront();
            });
        }

        /// <summary>
        /// Loads the bidding-documents view into pnlInventMain as a separate plugin. Needs
        /// inventsInfo set, since its Id is sent to the plugin. Called on the UI thread from
        /// SetDetailInfoToForm and the tab click, and from a thread-pool worker in
        /// ShowInventInfoBlocks.
        /// </summary>
        private void InitInventDocuments()
        {
            try
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    // Drops the plugin control from a previous load before a new one is created.
                    this.pnlInventMain.Controls.Clear();
                    // The pre-qualification tab label is longer, so the tab gets 104 pixels
                    // instead of 75 and is then centred again in its header.
                    if (ProjectContext.StageType == StageTypeExplain.Qualifition)
                    {
                        pnlBD.Size = new Size(104, 40);
                    }
                    else
                    {
                        pnlBD.Size = new Size(75, 40);
                    }
                    pnlBD.Location = new Point((this.pnlBD.Parent.Width - this.pnlBD.Width) / 2, this.pnlBD.Location.Y);
                });

                // The plugin path goes two folders above this assembly's folder. For example, an
                // assembly in C:\App\Plugins\InventInfo resolves to
                // C:\App\Plugins\zbwj\WELRITEC.BiddingDocumentInfoV2.exe.
                string appPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                appPath = Directory.GetParent(Directory.GetParent(appPath).FullName).FullName;
                string pluginPath = Path.Combine(appPath, "Plugins\\zbwj\\WELRITEC.BiddingDocumentInfoV2.exe");
                FormController.Instance.ControlInvoke(this, delegate
                {
                    // The plugin is created from the executable path and a fully qualified type
                    // name; a null result means it could not be created, and the right column
                    // shows its own no-data panel instead.
                    IProjectDetails bidDocumentPlugin = BiddingDocumentController.CreateOperation(pluginPath, "WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForAnnouncement.CtrlBidForAnnouncement");
                    if (null != bidDocumentPlugin)
                    {
                        // Removing before adding leaves one subscription on this instance, so one
                        // plugin message triggers one reload.
                        bidDocumentPlugin.ReceviceMessage -= new ReceviceMessageHandle(BidDocumentPlugin_ReceviceMessage);
                        bidDocumentPlugin.ReceviceMessage += new ReceviceMessageHandle(BidDocumentPlugin_ReceviceMessage);
                        // Init comes before SendMessage so the plugin has the project before it
                        // receives the invitation Id under the "inventId" key.
                        bidDocumentPlugin.Init(tenderProjectPacks);

                        BroadcastMsgForPM msg = new BroadcastMsgForPM();
                        msg.Data = "inventId";
                        msg.Extras = inventsInfo.Id;
                        msg.SenderName = "WELRITEC.InventInfo";
                        msg.AccepterName = "";
                        bidDocumentPlugin.SendMessage(msg);

                        // The plugin is used as a control, docked to fill pnlInventMain and
                        // brought in front of the documents no-data panel.
                        Control pluginControl = bidDocumentPlugin as Control;
                        pluginControl.Dock = DockStyle.Fill;
                        pluginControl.Parent = pnlInventMain;
                        pluginControl.Visible = true;
                        pluginControl.BringToFront();
                        pnlInventMain.BringToFront();
                    }
                    else
                    {
                        pnlInventNoData.Visible = true;
                        pnlInventNoData.BringToFront();
                    }
                });
            }
            catch (Exception ex)
            {
                // Failures in the path lookup or plugin setup fall back to the documents no-data
                // panel and are logged.
                pnlInventNoData.Visible = true;
                pnlInventNoData.BringToFront();
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Starts only the list fetch; its result is taken by whichever SetDataToForm worker next
        /// waits on autoResetEvent.
        /// </summary>
        private void RefData(object sender, EventArgs args)
        {
            InitInventList();
        }

        /// <summary>
        /// Listens to the documents plugin. A message with Data "CtrlBidForAnnouncement" and Extras
        /// "RefData" reloads the whole form through the overridden Refresh; other messages are
        /// ignored.
        /// </summary>
        private void BidDocumentPlugin_ReceviceMessage(BroadcastMsgForPM msg)
        {
            if (null != msg)
            {
                switch (msg.Data)
                {
                    case "CtrlBidForAnnouncement":
                        if (msg.Extras == "RefData")
                        {
                            Refresh();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// First step of LoadData. Shows the loading box and clears CtrlNetWarn from the form, then
        /// fetches the list on a worker thread and signals autoResetEvent; a null list is signalled
        /// the same way and treated as empty by SetDataToForm.
        /// </summary>
        private void InitInventList()
        {
            ShowLoading("加载数据中...");
            CtrlNetWarn.Clear(this);
            ThreadPool.QueueUserWorkItem(o =>
            {
                messageInfo = new MessageInfo();
                // messageInfo is passed by ref so the service can fill in the status text used
                // later in the no-data warning.
                inventsList = InventInfoController.Instance.GetInventListByTenderNoNumber(tenderProjectPacks.TenderNoNumber, ref  messageInfo);
                autoResetEvent.Set();
            });
        }

        /// <summary>
        /// Second step. A worker blocks on autoResetEvent, then on the UI thread builds the title
        /// strip and the overflow menu and fetches detail for the first invitation.
        /// </summary>
        private void SetDataToForm()
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                autoResetEvent.WaitOne();
                //增加错误判断
                FormController.Instance.ControlInvoke(this, delegate
                {
                    try
                    {
                        // With no invitations, the no-data warning shows the service's message
                        // after the fixed prefix. The detail stage is released with no invitation.
                        if (null == inventsList || inventsList.Count <= 0)
                        {
                            messageInfo.MessageDesc = "没有邀请函信息！" + messageInfo.MessageDesc;
                            ShowFormNoData(pnlMain, messageInfo);
                            inventsInfo = null;
                            autoResetEventGetDetailInfo.Set();
                            return;
                        }

                        // Position counter; it becomes each title's ControlIndex and indexes the
                        // title added in the previous pass.
                        int i = 0;
                        try
                        {
                            foreach (InventsInfo item in inventsList)
                            {
                                ToolStripMenuItem tsmi = new ToolStripMenuItem();
                                // Removing before adding keeps a single ItemClicked subscription
                                // however many items are added.
                                cmsInventListMore.ItemClicked -= new ToolStripItemClickedEventHandler(cmsInventListMore_ItemClicked);
                                cmsInventListMore.ItemClicked += new ToolStripItemClickedEventHandler(cmsInventListMore_ItemClicked);
                                tsmi.Text = item.Title;
                                // The menu item and the title are both named by the invitation Id;
                                // cmsInventListMore_ItemClicked, RefreshInventNameStyle and
                                // SetTitleStyle find the invitation by that name.
                                tsmi.Name = item.Id;
                                cmsInventListMore.Items.Add(tsmi);
                                CtrlInventName title = new CtrlInventName();
                                title.Name = item.Id;
                                // Clicking a title raises ReturnName with its Id, which switches
                                // the displayed invitation.
                                title.ReturnName += new CtrlInventName.ReturnNameHandle(RefreshInventNameStyle);
                                title.ControlIndex = i;
                                title.InventInfo = item;
                                title.Init(item.Title);
                                ttBidInfoName.SetToolTip(title, item.Title);
                                // Places each title after the previous one with a 6-pixel gap,
                                // using the previous title's RealWidth. Example: a first title at
                                // X 0 with RealWidth 120 puts the second at 126. Relies on
                                // ResetForm having emptied the strip, so Controls[i - 1] is the
                                // title from the previous pass.
                                if (flpInventList != null && flpInventList.Controls != null && flpInventList.Controls.Count > 0)
                                {
                                    title.Location = new System.Drawing.Point(flpInventList.Controls[i - 1].Location.X + ((CtrlInventName)flpInventList.Controls[i - 1]).RealWidth + 6, 0);
                                }
                                else
                                {
                                    title.Location = new System.Drawing.Point(0, 0);
                                }

                                flpInventList.Controls.Add(title);
                                i++;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("邀请-初始化邀请名称列表失败", ex);
                        }

                        // Runs on the UI thread inside ControlInvoke, so the detail request for
                        // the first invitation is made from there; a tab-building failure caught
                        // above does not stop it.
                        messageInfo = new MessageInfo();
                        inventsInfo = InventInfoController.Instance.GetInventsInfo(inventsList[0].Id, ref  messageInfo);
                        autoResetEventGetDetailInfo.Set();
                    }
                    catch (Exception ex)
                    {
                        // Any failure here hides the main panel, shows a generic failure warning,
                        // clears inventsInfo and still sets the second event, so the detail worker
                        // is not left waiting.
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            pnlMain.Visible = false;
                        });
                        ShowFormNoData(pnlMain, new MessageInfo() { MessageDesc = "初始化邀请函失败!" });
                        LogHelper.WriteLog("初始化邀请列表失败！", ex);
                        inventsInfo = null;
                        autoResetEventGetDetailInfo.Set();
                    }
                });
            });
        }

        /// <summary>
        /// Third step. Its worker waits for the detail fetched by SetDataToForm and, on the UI
        /// thread, fills every block of the right column and then hides loading.
        /// </summary>
        private void SetDetailInfoToForm()
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                autoResetEventGetDetailInfo.WaitOne();
                //增加错误判断
                FormController.Instance.ControlInvoke(this, delegate
                {
                    try
                    {
                        // A null detail with a non-empty list means the detail call failed, so a
                        // warning with the service message is shown; with an empty list
                        // SetDataToForm already warned, so this returns without a second warning.
                        if (null == inventsInfo)
                        {
                            if (null != inventsList && inventsList.Count > 0)
                            {
                                messageInfo.MessageDesc = "没有邀请函信息！" + messageInfo.MessageDesc;
                                ShowFormNoData(pnlInventDetailMain, messageInfo);
                            }
                            return;
                        }

                        // The first invitation becomes the current one before SetTitleStyle
                        // highlights its title by Id.
                        currentInventsInfo = inventsInfo;

                        SetTitleStyle(inventsInfo.Id);

                        // Order: action buttons, countdown rows, PDF text, documents plugin,
                        // attachments; HideLoading then reveals pnlMain. An exception in any of
                        // them skips the rest and shows the failure warning.
                        InitInvent();
                        GetChangeItem();
                        ShowInventContext();
                        InitInventDocuments();
                        ShowAttachments();

                        HideLoading();
                    }
                    catch (Exception ex)
                    {
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            pnlMain.Visible = false;
                        });
                        ShowFormNoData(pnlMain, new MessageInfo() { MessageDesc = "初始化邀请函失败!" });
                        LogHelper.WriteLog("初始化邀请列表失败！", ex);
                    }
                });
            });
        }

        /// <summary>
        /// Needs a non-null inventsInfo; both callers check it first. With no attachments the
        /// bottom strip keeps the hidden state set by ResetForm or ResetListForm.
        /// </summary>
        private void ShowAttachments()
        {
            if (null != inventsInfo.AttachmentList && inventsInfo.AttachmentList.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    LogHelper.WriteLog("邀请-展示附件1");
                    try
                    {
                        pnlAttachments.Visible = true;
                        // The title shows the count, e.g. three files give 邀请附件(3个).
                        lblAttachmentTitle.Text = string.Format("邀请附件({0}个)", inventsInfo.AttachmentList.Count.ToString());
                        foreach (AttachmentFile item in inventsInfo.AttachmentList)
                        {
                            CtrlAttachmentItem ctrlAttachment = new CtrlAttachmentItem();
                            // Each strip item and menu item is named by the attachment Id;
                            // cmsAttachmentList_ItemClicked uses that name to pair a menu choice
                            // with its strip item.
                            ctrlAttachment.Name = item.Id;
                            ctrlAttachment.Init(item);
                            ctrlAttachment.Location = new Point(ctrlAttachment.Location.X, (pnlAttachments.Height - ctrlAttachment.Height) / 2);
                            this.flpAttachments.Controls.Add(ctrlAttachment);

                            ToolStripMenuItem tsmi = new ToolStripMenuItem();
                            // The menu icon is the system icon for the file extension, and Tag
                            // carries the attachment record.
                            tsmi.Image = GetSystemIcon(item.Ext);
                            tsmi.Text = item.Name;
                            tsmi.Name = item.Id;
                            tsmi.Tag = item;
                            this.cmsAttachmentList.Items.Add(tsmi);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("邀请-附件链表失败", ex);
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
        /// 显示内容无数据信息
        /// </summary>
        /// <param name="c"></param>
        /// <param name="messageInfo"></param>
        private void ShowFormNoData(System.Windows.Forms.Control c, MessageInfo messageInfo)
        {
            // Shows the network warning with Refresh as its retry action, so a retry reloads the
            // whole form, then hides the loading box.
            FormController.Instance.ControlInvoke(this, delegate
            {
                CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
            });
            FormController.Instance.ControlInvoke(this, delegate
            {
                this.pnlFormLoading.Visible = false;
            });
        }

        /// <summary>
        /// Puts the form back into its loading state before a full load: hides the content panels
        /// and both no-data panels, shows the loading box, and clears the titles, attachments,
        /// countdown rows, plugin view and both menus. SetDataToForm relies on the empty title
        /// strip to lay out new titles.
        /// </summary>
        private void ResetForm()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                this.pnlAttachmentsMore.Visible = false;
                this.pnlAttachments.Visible = false;
                this.pnlFormNoData.Visible = false;
                this.pnlNoData.Visible = false;
                this.pnlMain.Visible = false;
                this.pnlFormLoading.Visible = true;
                flpAttachments.Controls.Clear();
                flpInventList.Controls.Clear();
                this.pnlInventMain.Controls.Clear();
                this.pnlTimeItem.Controls.Clear();
                cmsAttachmentList.Items.Clear();
                cmsInventListMore.Items.Clear();

                pnlInventListMore.Visible = false;
            });
        }

        /// <summary>
        /// Detail reload for a newly selected title. Runs on a thread-pool worker from
        /// ShowInventInfo and fetches by currentInventsInfo.Id. A null result places the warning
        /// inside pnlMain and hides the detail area; otherwise every block is refilled.
        /// </summary>
        private void RefreshInventInfo()
        {
            try
            {
                CtrlNetWarn.Clear(this.pnlMain);
                MessageInfo messageInfo = new MessageInfo();
                inventsInfo = InventInfoController.Instance.GetInventsInfo(currentInventsInfo.Id, ref  messageInfo);
                if (null == inventsInfo)
                {
                    CtrlNetWarn.NewInstance(this.pnlMain, messageInfo, Refresh);
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        this.pnlLoading.Visible = false;
                        this.pnlInventDetailMain.Visible = false;
                    });
                    return;
                }

                ShowInventInfoBlocks();
            }
            catch (Exception e)
            {
                MessageInfo messageInfo = new MessageInfo();
                messageInfo.MessageCode = MessageCodeStatus.NoData;
                messageInfo.MessageDesc = "没有邀请函信息！" + messageInfo.MessageDesc;
                ShowFormNoData(pnlInventDetailMain, messageInfo);
                LogHelper.WriteLog("邀请-刷新邀请内容失败", e);
            }
        }

        /// <summary>
        /// Same blocks as SetDetailInfoToForm, but each is wrapped separately so one failing does
        /// not stop the rest, and the documents plugin is loaded from its own worker. HideLoading
        /// runs even when inventsInfo is null.
        /// </summary>
        private void ShowInventInfoBlocks()
        {
            if (null != inventsInfo)
            {
                //显示按钮
                InitInvent();

                //显示时间
                try
                {
                    LogHelper.WriteLog("邀请-展示时间开始");
                    GetChangeItem();
                    LogHelper.WriteLog("邀请-展示时间结束");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("邀请-展示时间失败", ex);
                }

                //显示项目信息
                try
                {
                    LogHelper.WriteLog("邀请-展示邀请开始");
                    ShowInventContext();
                    LogHelper.WriteLog("邀请-展示邀请结束");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("邀请-展示邀请正文失败", ex);
                }

                try
                {
                    //显示文件列表
                    LogHelper.WriteLog("邀请-展示招标文件开始");
                    ThreadPool.QueueUserWorkItem(sd =>
                    {
                        InitInventDocuments();
                    });
                    LogHelper.WriteLog("邀请-展示招标文件结束");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("邀请-展示文件列表失败", ex);
                }

                //显示附件
                ShowAttachments();
            }

            HideLoading();
        }

        /// <summary>
        /// Picks one of three states for the action row. No packs: the confirm button and its menu
        /// are hidden and the status button is centred, (338 - 120) / 2 = 109. Deadline passed:
        /// SetEnabledAfterOverTime. Otherwise both buttons show side by side and the menu is
        /// rebuilt.
        /// </summary>
        private void InitInvent()
        {
            if (null == inventsInfo || inventsInfo.PackList == null || inventsInfo.PackList.Count <= 0)
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    btnOperate.Visible = false;
                    cmsInvent.Visible = false;
                    btnWatchInventInfo.Location = new Point((pnlInvent.Width - btnWatchInventInfo.Width) / 2, btnWatchInventInfo.Location.Y);
                });
            }
            else if (Convert.ToDateTime(inventsInfo.ConfirmEndTime).CompareTo(WELRITEC.GlobalTimer.GlobalTimer._ServerTime) <= 0)
            {
                // Reached when ConfirmEndTime is at or before the server clock. Convert.ToDateTime
                // turns a null string into DateTime.MinValue, so a missing deadline also counts as
                // passed.
                SetEnabledAfterOverTime();
            }
            else
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    btnOperate.Visible = true;
                    // The status button sits 6 pixels to the right of the confirm button: 46 + 120
                    // + 6 = 172.
                    btnWatchInventInfo.Location = new Point(btnOperate.Location.X + btnOperate.Width + 6, btnWatchInventInfo.Location.Y);
                });
                // Items are cleared before being re-added, so repeated calls, including the one
                // after the dialog closes, leave one confirm and one refuse entry.
                cmsInvent.Items.Clear();
                FormController.Instance.ControlInvoke(this, delegate
                {
                    ToolStripMenuItem tsmiConfirm = new ToolStripMenuItem();
                    tsmiConfirm.Name = "Confirm";
                    tsmiConfirm.Text = "填写确认邀请";
                    tsmiConfirm.Click += new EventHandler(ConfirmInvent);
                    cmsInvent.Items.Add(tsmiConfirm);

                    ToolStripMenuItem tsmiRefuse = new ToolStripMenuItem();
                    tsmiRefuse.Name = "Refuse";
                    tsmiRefuse.Text = "填写拒绝邀请";
                    tsmiRefuse.Click += new EventHandler(RefuseInvent);
                    cmsInvent.Items.Add(tsmiRefuse);
                });
            }
        }

        /// <summary>
        /// Makes the invitation read-only once the deadline passes: both buttons hide, the
        /// over-time label is centred in the action row, and the documents view, attachments and
        /// refresh link are disabled.
        /// </summary>
        private void SetEnabledAfterOverTime()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                btnOperate.Visible = false;
                btnWatchInventInfo.Visible = false;
                this.lblIsOverConfirmTime.Visible = true;
                this.lblIsOverConfirmTime.BringToFront();
                // Centring example: a row of 338 x 60 and a label of 135 x 20 give (101, 20).
                this.lblIsOverConfirmTime.Location = new Point((pnlInvent.Width - this.lblIsOverConfirmTime.Width) / 2, (pnlInvent.Height - this.lblIsOverConfirmTime.Height) / 2);
                isOverTime = true;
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
        /// Opens the modal confirm/refuse dialog for the current invitation; true fills it in as an
        /// acceptance, false as a refusal. Only an OK result rebuilds the action row, and
        /// InitInvent reruns its deadline check then.
        /// </summary>
        private void ShowInventEdit(bool isAccept)
        {
            FrmConfirmInvent frm = new FrmConfirmInvent();
            frm.Init(isAccept, tenderProjectPacks, inventsInfo);
            if (DialogResult.OK == frm.ShowDialog(this))
            {
                cmsInvent.Items.Clear();
                InitInvent();
            }
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            frm.Dispose();
        }

        /// <summary>
        /// Ends any load: hides the loading box and brings the detail area and pnlMain to the
        /// front. Application.DoEvents lets pending window messages run before pnlMain becomes
        /// visible.
        /// </summary>
        private void HideLoading()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlFormLoading.Visible = false;
                pnlInventDetailMain.Visible = true;
                LogHelper.WriteLog("邀请-pnlmain显示前");
                Application.DoEvents();
                pnlMain.Visible = true;
                LogHelper.WriteLog("邀请-pnlmain显示后1");
                pnlMain.BringToFront();
                LogHelper.WriteLog("邀请-pnlmain显示后2");
            });
        }

        /// <summary>
        /// Invitation PDFs are cached as &lt;Id&gt;.pdf under Consts.InventPdfFilePath; a cached
        /// file is shown directly, otherwise it is downloaded from FileUrl, and without a URL the
        /// no-data panel is centred over pnlShow.
        /// </summary>
        private void ShowInventContext()
        {
            string fPPath = Path.Combine(Consts.InventPdfFilePath, inventsInfo.Id + ".pdf");
            LogHelper.WriteLog("邀请-展示邀请开始1");
            if (File.Exists(fPPath))
            {
                ShowFile(fPPath);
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
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        pnlNoData.Visible = true;
                        pnlNoData.BringToFront();
                        pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2, (pnlShow.Height - pnlNoData.Height) / 2);
                    });
                    LogHelper.WriteLog("没有获取到邀请的下载地址");
                }
            }
        }

        /// <summary>
        /// 根据系统获取系统图标
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private Image GetSystemIcon(string p)
        {
            // The returned icon is converted to a bitmap because a menu item's Image property
            // takes an Image, not an Icon.
            Icon ic = FileIconUtil.GetIconForFileExtension(p, false, false);
            return ic.ToBitmap();
        }

        /// <summary>
        /// Rebuilds the countdown rows through InitTime, then styles them and sizes their
        /// container. Each row keeps only a bottom divider, and the last row none.
        /// </summary>
        private void GetChangeItem()
        { 
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlTime.Visible = true;
            });

            InitTime();

            for (int i = 0; i < pnlTimeItem.Controls.Count; i++)
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    PanelEx pnlTime = pnlTimeItem.Controls[i] as PanelEx;
                    pnlTime.BorderRenderStyle.ShowLeftLine = false;
                    pnlTime.BorderRenderStyle.ShowRightLine = false;
                    pnlTime.BorderRenderStyle.ShowTopLine = false;
                    if (i == pnlTimeItem.Controls.Count - 1)
                    {
                        pnlTime.BorderRenderStyle.ShowBottomLine = false;
                    }
                    else
                    {
                        pnlTime.BorderRenderStyle.ShowBottomLine = true;
                    }
                });
            }
            // The container height is the row count times the first row's height; e.g. three rows
            // 41 pixels high give 123. With no rows the section is hidden.
            if (pnlTimeItem.Controls.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    pnlTime.Height = pnlTimeItem.Controls.Count * pnlTimeItem.Controls[0].Height;
                });
                
            }
            else
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    pnlTime.Visible = false;
                });
            }
        }


        /// <summary>
        /// Adds one countdown row: a padded panel docked to the bottom of pnlTimeItem, holding a
        /// CtrlTimeItem set to the given label, description and deadline. The panel is one pixel
        /// taller than the control, matching its one-pixel bottom padding, which leaves room for
        /// the divider GetChangeItem turns on.
        /// </summary>
        private void AddNormalTimeToCountDown(string name, string descName, string time, bool showLine = true)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                try
                {
                    PanelEx pnl = new PanelEx();
                    pnl.Padding = new Padding(0, 0, 0, 1);
                    pnl.BorderRenderStyle.LineColor = Color.FromArgb(228, 234, 241);
                    pnl.Dock = DockStyle.Bottom;
                    CtrlTimeItem ctrl = new CtrlTimeItem();
                    // The width is taken from pnlTimeItem at creation time so the row spans the
                    // column.
                    ctrl.Width = pnlTimeItem.Width;
                    CountdownTimeItem cti = new CountdownTimeItem();
                    cti.Name = name;
                    cti.DeadTime = time;
                    cti.Desc = descName;
                    pnl.Height = ctrl.Height + 1;
                    ctrl.Init(cti, false);
                    pnl.Controls.Add(ctrl);
                    pnlTimeItem.Controls.Add(pnl);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("邀请-添加倒计时失败", ex);
                }
            });
        }

        /// <summary>
        /// 下载pdf文件
        /// </summary>
        /// <param name="obj"></param>
        private void DownloadPdfFile(object obj)
        {
            //开始下载
            FormController.Instance.ControlInvoke(this, delegate
            {
                // Centres the download indicator over pnlShow: (789 - 200) / 2 = 294 and (547 -
                // 100) / 2 = 223.
                pnlLoading.Visible = true;
                pnlLoading.BringToFront();
                pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
            });

            // Downloads to the same <Id>.pdf path that ShowInventContext checks, so the next
            // display of this invitation loads the local copy without downloading.
            string sFilePath = Path.Combine(Consts.InventPdfFilePath, inventsInfo.Id + ".pdf");
            // The login access token from Consts.MeberShip is passed along with the request.
            IDownloadFile downloadFile = DownloadFileController.Instance.GetDownloadFileInf(inventsInfo.FileUrl,
                sFilePath, Consts.MeberShip.LoginAccount.AccessToken);
            // Removing before adding leaves one subscription of each handler on this download
            // object.
            downloadFile.FileTranOver -= new FileTranOver(InventInfoFileTranOver);
            downloadFile.FileTransferException -= new FileTransferException(InventInfoFileTransferException);
            downloadFile.FileTranOver += new FileTranOver(InventInfoFileTranOver);
            downloadFile.FileTransferException += new FileTransferException(InventInfoFileTransferException);
            downloadFile.DownFile();
        }

        /// <summary>
        /// Download failure callback. It marshals to the UI thread with Invoke to hide the
        /// indicator and show no-data, logs the exception and sets abort to true for the
        /// downloader.
        /// </summary>
        private void InventInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = new MethodInvoker(delegate
            {
                pnlLoading.Visible = false;
                ShowNoData();
            });
            this.Invoke(mi);
            LogHelper.WriteLog("下载邀请PDF失败", exception);
            abort = true;
        }

        /// <summary>
        /// Download completion callback; it marshals to the UI thread and opens the file at the
        /// path the downloader reports.
        /// </summary>
        private void InventInfoFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker mi = new MethodInvoker(delegate
            {
                pnlLoading.Visible = false;
                ShowFile(fileName);
            });
            this.Invoke(mi);
        }

        private void DownloadInventFile()
        {
            DownloadPdfFile(null);
        }

        /// <summary>
        /// Raised by a title click with that title's Id. Clicking the current title does nothing;
        /// another title clears the detail blocks, shows loading and loads that invitation.
        /// </summary>
        private void RefreshInventNameStyle(string inventsId)
        {
            if (currentInventsInfo.Id == inventsId)
            {
            }
            else //设置新的值
            {
                ShowLoading("");
                ResetListForm();
                ShowInventInfo(inventsId);
            }
        }

        /// <summary>
        /// 根据选中的邀请编号显示内容
        /// </summary>
        /// <param name="name"></param>
        private void ShowInventInfo(string name)
        {
            // SetTitleStyle points currentInventsInfo at the chosen title, and RefreshInventInfo
            // then fetches by that Id on a worker.
            SetTitleStyle(name);
            ThreadPool.QueueUserWorkItem(x => RefreshInventInfo());
        }

        /// <summary>
        /// Finds the title named by the invitation Id and records its index and invitation, then
        /// lays the strip out again: the selected title is highlighted and sized to fit, the others
        /// are drawn unselected at a fixed width of 243 and packed left to right.
        /// </summary>
        private void SetTitleStyle(string name)
        {            
            conIndex = 0;
            FormController.Instance.ControlInvoke(this, delegate
            {
                try
                {
                    foreach (Control item in flpInventList.Controls)
                    {
                        CtrlInventName title = item as CtrlInventName;
                        if (null != title)
                        {
                            if (title.Name == name)
                            {
                                conIndex = title.ControlIndex;
                                currentInventsInfo = title.InventInfo;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        this.pnlFormLoading.Visible = false;
                    });
                    LogHelper.WriteLog("切换邀请失败", ex);
                }
            });

            // conIndex still 0 here means the first title was chosen or no title has that name;
            // this branch styles each title by comparing names rather than by index.
            if (conIndex == 0)
            {
                ThreadPool.QueueUserWorkItem(xm =>
                {

                    Monitor.Enter(obj);
                    try
                    {
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            foreach (Control item in flpInventList.Controls)
                            {
                                CtrlInventName title = item as CtrlInventName;
                                if (null != title)
                                {
                                    if (title.Name == name)
                                    {
                                        title.SetStyle(true);
                                        conIndex = title.ControlIndex;
                                        int realWidth = title.RealWidth;
                                        // The selected title gets its RealWidth, capped so the
                                        // other titles keep their default width plus a 20-pixel
                                        // margin. Example: strip 739 wide, three titles, default
                                        // 243: 739 - 2 * 243 - 20 = 233, so a title needing 300 is
                                        // cut to 233 and one needing 200 keeps 200. If that
                                        // remainder is not positive, RealWidth is used.
                                        if (flpInventList.Width - (flpInventList.Controls.Count - 1) * Consts.InventInfoTitleDefaultWidth - 20 > 0 && realWidth > flpInventList.Width - (flpInventList.Controls.Count - 1) * Consts.InventInfoTitleDefaultWidth - 20)
                                        {
                                            flpInventList.Controls[conIndex].Width = flpInventList.Width - (flpInventList.Controls.Count - 1) * Consts.InventInfoTitleDefaultWidth - 20;
                                        }
                                        else
                                        {
                                            flpInventList.Controls[conIndex].Width = realWidth;
                                        }
                                        // Scrolling to the last title and then back to the
                                        // selected one leaves the selected title in view after the
                                        // strip is rebuilt.
                                        flpInventList.ScrollControlIntoView(flpInventList.Controls[flpInventList.Controls.Count - 1]);
                                        flpInventList.ScrollControlIntoView(flpInventList.Controls[title.ControlIndex]);
                                    }
                                    else
                                    {
                                        title.Width = 243;
                                        // Each unselected title follows the previous one with no
                                        // gap; e.g. a selected first title 233 wide puts the
                                        // second at 233 and the third at 476.
                                        title.Location = new System.Drawing.Point(flpInventList.Controls[title.ControlIndex - 1].Location.X + flpInventList.Controls[title.ControlIndex - 1].Width, title.Location.Y);
                                        title.SetStyle(false);
                                    }
                                }
                            }
                        });                        
                    }
                    finally
                    {
                        Monitor.Exit(obj);
                    }
                });
            }
            else
            {
                // The selected title is not the first: titles before it are packed at 243 pixels,
                // then it is placed after them, highlighted and sized through pnlShow_SizeChanged,
                // then the rest follow.
                ThreadPool.QueueUserWorkItem(xm => 
                {
                    Monitor.Enter(objOth);
                    try
                    {
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            for (int i = 0; i < conIndex; i++)
                            {
                                CtrlInventName title = flpInventList.Controls[i] as CtrlInventName;
                                if (null != title)
                                {
                                    title.Width = 243;
                                    // Example with conIndex 2: title 0 at X 0, title 1 at 243, the
                                    // selected title at 486.
                                    if (i == 0)
                                    {
                                        title.Location = new System.Drawing.Point(0, title.Location.Y);
                                    }
                                    else
                                    {
                                        title.Location = new System.Drawing.Point(flpInventList.Controls[i - 1].Location.X + flpInventList.Controls[i - 1].Width, title.Location.Y);
                                    }
                                    title.SetStyle(false);
                                }
                            }
                            flpInventList.Controls[conIndex].Location = new System.Drawing.Point(flpInventList.Controls[conIndex - 1].Location.X + flpInventList.Controls[conIndex - 1].Width, flpInventList.Controls[conIndex].Location.Y);
                            ((CtrlInventName)flpInventList.Controls[conIndex]).SetStyle(true);

                            conIndex = ((CtrlInventName)flpInventList.Controls[conIndex]).ControlIndex;
                            // Called directly to reuse its width rule for the selected title,
                            // capping it at pnlShow's width.
                            pnlShow_SizeChanged(pnlShow, new EventArgs());                           
                            flpInventList.ScrollControlIntoView(flpInventList.Controls[flpInventList.Controls.Count - 1]);
                            flpInventList.ScrollControlIntoView(flpInventList.Controls[((CtrlInventName)flpInventList.Controls[conIndex]).ControlIndex]);
                            for (int i = conIndex + 1; i < flpInventList.Controls.Count; i++)
                            {
                                CtrlInventName title1 = flpInventList.Controls[i] as CtrlInventName;
                                if (null != title1)
                                {
                                    title1.Width = 243;
                                    title1.Location = new System.Drawing.Point(flpInventList.Controls[i - 1].Location.X + flpInventList.Controls[i - 1].Width, title1.Location.Y);
                                    title1.SetStyle(false);
                                }
                            }
                        });                        
                    }
                    finally
                    {
                        Monitor.Exit(objOth);
                    }
                });
            }
        }

        /// <summary>
        /// Clears the detail blocks before switching to another invitation, leaving the title strip
        /// and its menu in place. The countdown container gets a fixed height here, which
        /// GetChangeItem replaces after the rows are rebuilt.
        /// </summary>
        private void ResetListForm()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                this.pnlInventMain.Controls.Clear();
                this.flpAttachments.Controls.Clear();
                this.pnlInventMain.Controls.Clear();
                this.pnlTimeItem.Controls.Clear();
                this.pnlTime.Height = 335;
                this.pnlAttachments.Visible = false;
                cmsAttachmentList.Items.Clear();
            });
        }

        /// <summary>
        /// 显示倒计时信息
        /// </summary>
        private void InitTime()
        {
            // Rows are added only for deadlines that are set, in this order: document receipt end,
            // bid submission end, then opening time.
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlTimeItem.Controls.Clear();
            });
            if (!string.IsNullOrEmpty(inventsInfo.TenderDocumentReceiveEndTime))
            {
                AddNormalTimeToCountDown("获取截止时间：", "距" + stageTypeText + "获取剩余：", inventsInfo.TenderDocumentReceiveEndTime, true);
            }
            if (!string.IsNullOrEmpty(inventsInfo.SubmitEndTime))
            {
                AddNormalTimeToCountDown("投标截止时间：", "距投标截止剩余：", inventsInfo.SubmitEndTime, true);
            }
            // When the first pack uses two-stage opening ("01"), the business/technical and price
            // openings get separate rows; otherwise there is one opening row. isLine is true for
            // the first opening row only when a price row follows it.
            if (inventsInfo.PackList != null && inventsInfo.PackList.Count > 0 && inventsInfo.PackList[0].IsTwoBidOpening == "01")
            {
                //两阶段开标时间不一样而已
                if (!string.IsNullOrEmpty(inventsInfo.OpenBidStartTime))
                {
                    bool isLine = false;
                    if (!string.IsNullOrEmpty(inventsInfo.PriceBidOpeningTime))
                    {
                        isLine = true;
                    }
                    AddNormalTimeToCountDown("商务技术标开标时间：", "距商务技术开标剩余：", inventsInfo.OpenBidStartTime, isLine);

                }
                if (!string.IsNullOrEmpty(inventsInfo.PriceBidOpeningTime))
                {
                    AddNormalTimeToCountDown("经济标开标时间：", "距经济开标剩余：", inventsInfo.PriceBidOpeningTime, false);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(inventsInfo.OpenBidStartTime))
                {
                    AddNormalTimeToCountDown("开标时间：", "距开标剩余：", inventsInfo.OpenBidStartTime, false);
                }
            }
        }
        #endregion

        #region 子菜单

        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            // Pops the attachment menu anchored at the clicked "..." label.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsAttachmentList);
        }

        private void lblInventListMore_Click(object sender, EventArgs e)
        {
            // Both the "..." label and its panel use this handler, so sender is whichever was
            // clicked and anchors the menu.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsInventListMore);
        }

        /// <summary>
        /// Overflow menu choice: items are named by invitation Id, so this loads the same
        /// invitation a title click would. Unlike RefreshInventNameStyle it does not skip the
        /// current invitation.
        /// </summary>
        private void cmsInventListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem tsi = e.ClickedItem as ToolStripMenuItem;
            if (null == tsi)
                return;
            ResetListForm();
            ShowLoading("");
            ShowInventInfo(tsi.Name);
        }

        /// <summary>
        /// Shows the loading box in front, centred on the form, optionally replacing its text; an
        /// empty mes keeps the previous text. Example: form 1131 x 660 and box 205 x 48 give (463,
        /// 306).
        /// </summary>
        private void ShowLoading(string mes = "")
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                if (!string.IsNullOrEmpty(mes))
                {
                    lblLoadingText.Text = mes;
                }
                pnlFormLoading.Visible = true;
                pnlFormLoading.BringToFront();
                pnlFormLoading.Refresh();
                this.pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
            });

        }

        /// <summary>
        /// Opens the attachment whose strip item has the clicked entry's name. Moving the last item
        /// to the front and then the chosen one puts the chosen file first in flow order, so it is
        /// visible in the single-row strip; then the file is opened.
        /// </summary>
        private void cmsAttachmentList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem tsi = e.ClickedItem as ToolStripItem;
            if (null == tsi)
                return;

            try
            {
                // The foreach cast expects every child to be a CtrlAttachmentItem, which holds
                // because ShowAttachments adds only those.
                foreach (CtrlAttachmentItem item in flpAttachments.Controls)
                {
                    if (item.Name == tsi.Name)
                    {
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            flpAttachments.Controls.SetChildIndex(flpAttachments.Controls[flpAttachments.Controls.Count - 1], 0);
                            flpAttachments.Controls.SetChildIndex(item, 0);
                        });
                        item.ShowFile();
                        break;
                    }
                }
            }             
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-附件cms点击失败", ex);
            }
        }

        #endregion

        #region 初始化PDF控件

        /// <summary>
        /// Creates the PDF viewer once and adds it to pnlShow undocked; ShowFile and
        /// pnlShow_SizeChanged later dock it to fill. A failure to create it is logged and leaves
        /// the field null, which LoadFile and ShowFile check. The two ShowLoading calls only change
        /// the loading box text.
        /// </summary>
        public void InitPdf()
        {
            ShowLoading("初始化PDF控件中...");
            if (this._pdfEditorForFinish == null)
            {
                try
                {
                    this._pdfEditorForFinish = new CtrlPDFPreview();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取PDF控件失败", ex);
                }
            }

            if (this._pdfEditorForFinish != null)
            {
                FormController.Instance.ControlInvoke(this.pnlShow, delegate
                {
                    if (!this.pnlShow.Controls.Contains(_pdfEditorForFinish))
                    {
                        this.pnlShow.Controls.Add(_pdfEditorForFinish);
                        _pdfEditorForFinish.Dock = DockStyle.None;
                    }
                });
            }
            ShowLoading("初始化PDF控件结束...");
        }

        /// <summary>
        /// Returns true only when the viewer exists and LoadPDFFile did not throw; failures are
        /// logged, not rethrown.
        /// </summary>
        public bool LoadFile(string fPath)
        {
            if (this._pdfEditorForFinish != null)
            {
                try
                {
                    LogHelper.WriteLog("加载PDF文件开始");
                    _pdfEditorForFinish.LoadPDFFile(fPath);
                    LogHelper.WriteLog("加载PDF文件结束");
                    return true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("加载pdf失败：", ex);
                }
            }
            else
            {
                LogHelper.WriteLog("打开PDF文件错误-PDF控件还未进行初始化或初始化失败");
            }
            return false;
        }

        /// <summary>
        /// Shows a local PDF in pnlShow. A missing file gives a message box and the no-data panel.
        /// Otherwise the viewer is added or made visible and brought to the front, then the file is
        /// loaded; a load failure is only logged.
        /// </summary>
        private void ShowFile(string fPath)
        {
            if (!File.Exists(fPath))
            {
                MessageBox.Show(this, "文件打开失败，请查看" + fPath + "文件是否存在!");
                LogHelper.WriteLog("邀请-打开文件失败!文件路径：" + fPath);
                ShowNoData();
                return;
            }

            FormController.Instance.ControlInvoke(this, delegate
            {
                LogHelper.WriteLog("开始获取PDF控件");
                LogHelper.WriteLog("获取PDF控件结束");
                if (this._pdfEditorForFinish != null)
                {
                    LogHelper.WriteLog("开始展示PDF控件");
                    if (!pnlShow.Controls.Contains(this._pdfEditorForFinish))
                    {
                        this._pdfEditorForFinish.Dock = DockStyle.Fill;
                        this._pdfEditorForFinish.BringToFront();
                        pnlShow.Controls.Add(this._pdfEditorForFinish);
                    }
                    else
                    {
                        this._pdfEditorForFinish.Visible = true;
                        this._pdfEditorForFinish.BringToFront();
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

        #region 页面Size发生变化控件也改变

        /// <summary>
        /// 内容发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {            
            // Keeps the viewer filling pnlShow and re-centres the download indicator and the
            // no-data panel after a resize.
            FormController.Instance.ControlInvoke(this, delegate
            {                
                if (null != _pdfEditorForFinish)
                {
                    _pdfEditorForFinish.Dock = DockStyle.Fill;                    
                }
            });

            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLoading.Location = new System.Drawing.Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
                pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2, (pnlShow.Height - pnlNoData.Height) / 2);
            });
            
            try
            {
                // Keeps the selected title no wider than pnlShow: a title wider than it is cut to
                // that width; otherwise it gets its RealWidth, capped the same way. Example:
                // pnlShow 789 wide, a title 900 wide becomes 789; one with RealWidth 300 becomes
                // 300.
                if (null != flpInventList && flpInventList.Controls.Count > conIndex)
                {
                    if (flpInventList.Controls[conIndex].Width > this.pnlShow.Width)
                    {
                        flpInventList.Controls[conIndex].Width = this.pnlShow.Width;
                        return;
                    }
                    else
                    {
                        CtrlInventName title = flpInventList.Controls[conIndex] as CtrlInventName;
                        if (null != title)
                        {
                            if (title.RealWidth > pnlShow.Width)
                            {
                                title.Width = pnlShow.Width;
                            }
                            else
                            {
                                title.Width = title.RealWidth;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-pnlMain改变大小失败", ex);
            }
        }

        #endregion

        protected override void WndProc(ref Message m)
        {
            // Every message is passed on to the default handler; those sent to this form's own
            // handle are first checked for WM_PARENTNOTIFY.
            if (m.HWnd == this.Handle)
            {
                if (m.Msg == WM_PARENTNOTIFY)
                {
                }
            }
            base.WndProc(ref  m);
        }

        #region 提出问题

        /// <summary>
        /// 返回倒计时界面
        /// </summary>
        private void lblBack_Click(object sender, EventArgs e)
        {
            // Hides the question header and refills the left column with the documents panel and
            // then the countdown panel.
            this.panelSubmitQuestion.Visible = false;
            this.pnlInventDetailLeft.Controls.Clear();
            this.pnlInventDetailLeft.Controls.Add(pnlInventDocument);
            this.pnlInventDetailLeft.Controls.Add(pnlTime);
        }

        private void lblInventDocuments_Click(object sender, EventArgs e)
        {            
            // A tab click reloads the documents plugin from scratch; the deadline's disabled state
            // is applied again, then the underline and the documents view are shown in front.
            InitInventDocuments();
            if (isOverTime)//超过时间后，不允许操作招标文件
            {
                pnlInventMain.Enabled = false;
                pnlAttachments.Enabled = false;
            }
            this.pnlBDLine.Visible = true;
            this.pnlInventMain.Visible = true;
            this.pnlInventMain.BringToFront();
        }

        #endregion

        #region FrmMain

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                // Re-centres the loading box after a resize; e.g. a 1000 x 600 form gives (397,
                // 276).
                this.pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
            });
        }

        private void flpInventList_ControlAdded(object sender, ControlEventArgs e)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                // Shows the "..." title menu once the titles need more width than the strip;
                // pnlInventList_SizeChanged also hides it again when they fit.
                if (this.flpInventList.PreferredSize.Width > this.flpInventList.Width)
                {
                    this.pnlInventListMore.Visible = true;
                }
            });
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // A refresh runs a full reset and reload unless isBusy is set.
            if (!isBusy)
            {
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
            // The first display starts the full load; Init must have stored the project pack
            // before this, because the list fetch reads its TenderNoNumber.
            ResetForm();
            LoadData();
        }

        private void flpAttachments_ControlAdded(object sender, ControlEventArgs e)
        {
            // Sums the widths of all strip items, which at this point include the new one, then
            // adds the new item's width once more; the "..." menu shows when that exceeds the
            // strip. Example: strip 606, items 200 and 200 (new): 400 + 200 = 600, stays hidden; a
            // third 200 gives 600 + 200 = 800, shown.
            int i = 0;
            foreach (Control item in flpAttachments.Controls)
            {
                i += item.Width;
            }
            if (e.Control.Width + i > flpAttachments.Width)
            {
                this.pnlAttachmentsMore.Visible = true;
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the form once it has closed.
            this.Dispose();
        }

        private void pnlInventList_SizeChanged(object sender, EventArgs e)
        {
            // Shows or hides the "..." title menu after a resize, depending on whether the titles'
            // preferred width exceeds the strip.
            if (flpInventList.PreferredSize.Width > flpInventList.Width)
            {
                this.pnlInventListMore.Visible = true;
            }
            else
            {
                this.pnlInventListMore.Visible = false;
            }
        }

        private void btnOperate_MouseEnter(object sender, EventArgs e)
        {
            if (null == inventsInfo.PackList && !(inventsInfo.PackList.Count > 0))
            {
                MessageBox.Show(this, "没有需要填写确认的邀请！");
            }
            // Opens the confirm/refuse menu that InitInvent filled, anchored at the button;
            // hovering and clicking both open it.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(btnOperate, cmsInvent);
        }

        private void btnOperate_Click(object sender, EventArgs e)
        {
            if (null == inventsInfo.PackList && !(inventsInfo.PackList.Count > 0))
            {
                MessageBox.Show(this, "没有需要填写确认的邀请！");
            }
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(btnOperate, cmsInvent);
        }

        private void btnWatchInventInfo_Click(object sender, EventArgs e)
        {
            // Opens the modal confirmation-status dialog for the current invitation and disposes
            // it on return.
            FrmWatchInventStatus frm = new FrmWatchInventStatus();
            frm.Init(tenderProjectPacks, inventsInfo);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void panelEx2_SizeChanged(object sender, EventArgs e)
        {
            if (!this.pnlInventMain.VerticalScroll.Visible)
            {
                this.pnlInventMain.Width = pnlInventMain.Width;
            }
            else
            {
                // Narrows pnlInventMain by 20 pixels while its vertical scroll bar is showing.
                this.pnlInventMain.Width = pnlInventMain.Width - 20;
            }
        }
        private void pnlBiddingDocument_SizeChanged(object sender, EventArgs e)
        {
            // Centres the documents no-data panel in its column: (338 - 200) / 2 = 69 and (520 -
            // 117) / 2 = 201.
            this.pnlInventNoData.Location = new Point((pnlInventDocument.Width - pnlInventNoData.Width) / 2, (pnlInventDocument.Height - pnlInventNoData.Height) / 2);
        }
        #endregion

        public override void Refresh()
        {
            // Replaces the repaint normally done by Control.Refresh with a full reload. The
            // network warning's retry action and the documents plugin's "RefData" message both
            // call it.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }
    }
}
