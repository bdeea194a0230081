/*
 * Shows a supplier the bulletins of one tender project and acts as the host's "BiddingDetail"
 * plugin. Init stores the project packs. Once the form has been shown, a fetch run by the loading
 * box fills bulletinList and bulletinInfo, and a pool thread waiting on autoResetEventBulletin
 * builds the title strip and opens the first bulletin. Opening a bulletin fetches its detail the
 * same way and then fills each block: the PDF body (cached by id or downloaded), the document and
 * question sub-plugins, attachments, the pack picker, countdown rows, content-change notes and the
 * signup panel. Signup state is fetched on its own event pair and drawn by SetApplyFinishStyle
 * from the code held in applyStatus. A bulletin switch must call ResetListForm before
 * ShowBiddingInfo, so old countdowns are stopped and old rows cleared.
 */
using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.FileTransferV3;
using Comm.Library.Graphics;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.ApplyModels;
using WELRITEC.AttachmentModels;
using AttachmentFile = WELRITEC.AttachmentModels.AttachmentFile;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using static WELRITEC.BaseModel.BiddingInfo;
using WELRITEC.BiddingInfo.Common;
using WELRITEC.BiddingInfo.Controller;
using BiddingInfoController = WELRITEC.BiddingInfo.Controller.BiddingInfoController;
using WELRITEC.Attachment;
using WELRITEC.BiddingInfo.Properties;
using WELRITEC.BiddingInfo.View.Controls;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.CountdownTime;
using WELRITEC.FormBase.Controls;
using WELRITEC.Membership;
using WELRITEC.PDFAndSign;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.UnityIOC.Main.Common;
using WELRITEC.UnityIOC.Main.Controller;
using WELRITEC.UserService;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BiddingInfo
{
    /// <summary>
    /// Implements the host's plugin contract (PluginName, Init, SendMessage, RefreshData, NaviInfo,
    /// ReceviceMessage). The constructor registers it as an IMessageFilter, so it sees mouse moves
    /// across the whole application and can open the attachment list on hover.
    /// </summary>
    public class FrmMain : Form, IProjectDetails, IMessageFilter
    {
        /// <summary>
        /// Result holder passed by ref to the controller calls. Its MessageDesc becomes the text of
        /// the retry warning. Each fetch replaces it with a new instance, so an earlier message is
        /// not shown for a later failure.
        /// </summary>
        private MessageInfo messageInfo;
        /// <summary>
        /// Full detail of the bulletin on screen, as returned by GetBulletinInfo or
        /// GetChangeBulletinInfo. Most display code reads this field, and the code takes null after
        /// a fetch to mean that the fetch failed.
        /// </summary>
        private BulletinInfo bulletinInfo = null;
        /// <summary>
        /// The list entry the user picked, set from the title control in SetTitleStyle. Its
        /// BulletinType decides which detail call OnGetBulletinInfo makes. Its BulletinId keys the
        /// document, question and signup calls.
        /// </summary>
        private BulletinInfo currentBulletinInfo = null;
        /// <summary>
        /// Popup that lists the change bulletins for one countdown row. ShowChangeItem replaces it
        /// with a new panel each time. WndProc removes it by its name "changeList" when a click
        /// lands outside it.
        /// </summary>
        private FlowLayoutPanel pnlChangeList = new FlowLayoutPanel();
        /// <summary>
        /// Dropdown of content-change rows, opened by picToggle under pnlHasChange. When shown, it
        /// is reparented into pnlBiddingDetailLeft.
        /// </summary>
        private PanelEx pnlContentChangeList = new PanelEx();
        /// <summary>
        /// False until LoadData has run once. Init only resets and reloads when this is true, so
        /// the first load belongs to the Shown handler.
        /// </summary>
        private bool hasInit = false;
        /// <summary>
        /// Checked by lblRefresh_Click before it starts a reload.
        /// </summary>
        private bool isBusy = false;
        /// <summary>
        /// Localised stage name shown on the documents tab and in the receive-deadline countdown
        /// text. It is chosen once, in the constructor.
        /// </summary>
        private string stageTypeText = "";
        private List<BulletinInfo> bulletinList = null;
        private List<ChangeInfo> contentChangeList = null;
        /// <summary>
        /// Content-change row controls built by GetChangeItem. They are added to
        /// pnlContentChangeList only when the dropdown opens.
        /// </summary>
        private List<CtrlContentChangeItem> contentChangeItemList = new List<CtrlContentChangeItem>();
        /// <summary>
        /// Index in flpBiddingList of the highlighted bulletin title. SetTitleStyle sets it, and
        /// pnlShow_SizeChanged clamps that title's width.
        /// </summary>
        private int conIndex = 0;
        /// <summary>
        /// PDF viewer created once in InitPdf and reused for every bulletin. It is disposed in
        /// FrmMain_FormClosed.
        /// </summary>
        private CtrlPDFPreview PDFShow = null;
        /// <summary>
        /// Every countdown row created by AddNormalTimeToCountDown. They are kept so ResetListForm
        /// and the "Exit" message can stop their timers.
        /// </summary>
        private List<CountdownTime.CtrlTimeItem> ctrlTimeItems = null;
        /// <summary>
        /// Hand-off between a bulletin fetch and its follow-up. OnGetData or OnGetBulletinInfo sets
        /// it in a finally block, and the worker queued by OnDataReady or OnBulletinInfoReady waits
        /// on it before reading bulletinInfo. Each cycle calls Reset first, so a leftover signal
        /// cannot release the worker early.
        /// </summary>
        private AutoResetEvent autoResetEventBulletin = new AutoResetEvent(false);
        private PageInfo pageInfo = null;
        /// <summary>
        /// Cached ask-question view. lblBack_Click stores the side panel's first control here, so
        /// InitSubmitQuestion can put it back instead of loading the plugin again. A finished
        /// submission clears it.
        /// </summary>
        private Control _submitControl = null;
        /// <summary>
        /// True while an export download is running, so FileTransOver copies the downloaded file to
        /// saveAsFilePath instead of opening it. It is reset after either outcome.
        /// </summary>
        private bool isSaveAs = false;
        private string saveAsFilePath = "";
        /// <summary>
        /// Set by CalculatedCapacity when the attachments do not fit the strip. Only then does
        /// PreFilterMessage swap in the full list view on hover.
        /// </summary>
        private bool olvStatus = false;
        /// <summary>
        /// Signup state code read by SetApplyFinishStyle: "01" signed up, "04" signup closed, "00"
        /// not signed up, "05" signup not yet open. Any other value (the code sets "06") shows both
        /// the apply and the view buttons.
        /// </summary>
        private string applyStatus;
        /// <summary>
        /// Pack the signup actions act on in the "01" apply mode. ShowBiddingInfoBlocks sets it to
        /// the first bulletin pack, and the pack picker changes it.
        /// </summary>
        private PackInfo PackInfoSelected = null;
        private ApplyModel applyModelselect = null;
        /// <summary>
        /// Signup records for the current bulletin from the last OnGetApplyStatus call.
        /// </summary>
        private List<ApplyModel> applyModels;
        /// <summary>
        /// Same hand-off as autoResetEventBulletin, but for the signup fetch. OnGetApplyStatus sets
        /// it in finally, and the worker queued by OnGetApplyStatusReady waits on it.
        /// </summary>
        private AutoResetEvent autoResetEventApply = new AutoResetEvent(false);
        /// <summary>
        /// Shared lock for InitTime, so two bulletin loads cannot interleave clearing and adding
        /// countdown rows.
        /// </summary>
        private static readonly object objTime = new object();

        /// <summary>
        /// Creates the PDF viewer before registering the message filter. It then reads the default
        /// bulletin title width and picks stageTypeText: the qualification label in the
        /// qualification stage, the tender-document label otherwise. The information-service-fee
        /// label replaces either when that setting is on. Data loading does not start here; it
        /// waits for the Shown event.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            InitPdf();
            // Registers this form so PreFilterMessage sees messages. FrmMain_FormClosed removes it
            // again.
            Application.AddMessageFilter(this);

            // Collapses the attachment area to the strip height, so the full list view starts
            // hidden.
            pnlShowAttachments.Height = pnlAttachments.Height;
            try
            {
                ctrlTimeItems = new List<CtrlTimeItem>();
                pnlContentChangeList.Visible = false;
                CtrlBiddingName ctrlBiddingName = new CtrlBiddingName();
                // A title control is built only to read its designed width into
                // Consts.BiddingInfoTitleDefaultWidth. If anything in this block throws, the
                // failure is logged and stageTypeText keeps its empty default.
                Consts.BiddingInfoTitleDefaultWidth = ctrlBiddingName.Width;
                if (ProjectContext.StageType == StageTypeExplain.Qualifition)
                {
                    stageTypeText = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocumentsItem_StagePreTrial", "资格预审文件");
                }
                else
                {
                    stageTypeText = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocumentsItem_NotPreTrial", "招标文件");
                }

                // Checked after the stage choice, so the information-service-fee label wins in any
                // stage whenever that setting is on.
                if (SettingConfig.SystemConfigManager().GetAppSettingIsInformationServiceFee())
                {
                    stageTypeText = Consts.GetLangHelperInstance().GetValueByKey("xinxifuwufei", "信息服务费");
                }
            }
            catch (Exception exx)
            {
                LogHelper.WriteLog("招标公告-获取标题默认宽度失败", exx);
            }
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitBiddingDataList()
        {
            autoResetEventBulletin.Reset();
           
            CtrlLoading.NewInstance(this).ShowMsssage(OnGetData, Consts.GetLangHelperInstance().GetValueByKey("chushihuagonggaozhong", "初始化公告中..."));
           
            OnDataReady();
        }

        /// <summary>
        /// Fetches the bulletin list for the project's tender number and, when the list is not
        /// empty, the detail of its first entry. The finally block signals the waiting worker even
        /// when a call throws.
        /// </summary>
        private void OnGetData()
        {
            try
            {
                pageInfo = new PageInfo();
                messageInfo = new MessageInfo();
                // Passes "10" and "1" along with the tender number. pageInfo and messageInfo come
                // back by ref.
                bulletinList = BiddingInfoController.Instance.GetSupplierBulletinListByTenderNoNumber(Consts.tenderProjectPacks.TenderNoNumber, "10", "1", ref pageInfo, ref messageInfo);
                if (bulletinList != null && bulletinList.Count > 0)
                {
                    // Entries of BulletinType "11" go through GetChangeBulletinInfo; all others go
                    // through GetBulletinInfo. OnGetBulletinInfo uses the same split.
                    if (bulletinList[0].BulletinType == "11")
                    {
                        bulletinInfo = BiddingInfoController.Instance.GetChangeBulletinInfo(bulletinList[0].BulletinId, ref messageInfo);
                    }
                    else
                    {
                        bulletinInfo = BiddingInfoController.Instance.GetBulletinInfo(bulletinList[0].BulletinId, ref messageInfo);
                    }
                }
                // A blank MessageDesc gets a generic failure text, so the retry warning always has
                // something to show.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("huoqugonggaoxinxishibai", "获取公告信息失败!");
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-获取公告信息失败", ex);
            }
            finally
            {
                autoResetEventBulletin.Set();
            }
        }

        /// <summary>
        /// Queues a pool thread that blocks until OnGetData has signalled and then builds the list.
        /// The calling thread is not held while the fetch runs.
        /// </summary>
        private void OnDataReady()
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                autoResetEventBulletin.WaitOne();
                InitBiddingList();
            });
        }

        /// <summary>
        /// 展示公告列表
        /// </summary>
        private void InitBiddingList()
        {
            try
            {
                // Clears any warning left by an earlier failed attempt before deciding what to
                // show.
                CtrlNetWarn.Clear(this);
                if (bulletinInfo == null)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        CtrlNetWarn.NewInstance(this, messageInfo, this.Refresh);
                    });
                    return;
                }
                // The first bulletin starts as the current one. SetTitleStyle later replaces it
                // with the list entry that has the same id.
                currentBulletinInfo = bulletinInfo;
                int controlIndex = 0;
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    try
                    {
                        foreach (BulletinInfo item in bulletinList)
                        {
                            ToolStripMenuItem cmsName = new ToolStripMenuItem();
                            // Detaching before attaching keeps a single ItemClicked handler, even
                            // though this line runs once per bulletin and again on each reload.
                            this.cmsBiddingListMore.ItemClicked -= cmsBiddingListMore_ItemClicked;
                            this.cmsBiddingListMore.ItemClicked += cmsBiddingListMore_ItemClicked;

                            cmsName.Text = item.Title;
                            cmsName.Name = item.BulletinId;
                            cmsBiddingListMore.Items.Add(cmsName);

                            CtrlBiddingName cbn = new CtrlBiddingName();
                            cbn.Name = item.BulletinId;
                            // A click on a title reports its bulletin id to
                            // RefreshBiddingNameStyle, which ignores the bulletin already shown.
                            cbn.ReturnName += this.RefreshBiddingNameStyle;
                            // ControlIndex matches the control's position in flpBiddingList.
                            // SetTitleStyle relies on this when it indexes the strip by conIndex.
                            cbn.ControlIndex = controlIndex;
                            cbn.BulletinInfo = item;
                            cbn.Init(item.Title);

                            ttBidInfoName.SetToolTip(cbn, item.Title);
                            // Titles are placed by hand in one row: the first at x 0, each next
                            // one 6 pixels after the previous one's right edge. For example, a
                            // first title 120 wide puts the second at x 126. The previous control
                            // is found at controlIndex - 1, which needs the strip to be empty
                            // before the loop, as ResetForm leaves it before each full load.
                            if (flpBiddingList.Controls == null || flpBiddingList.Controls.Count <= 0)
                            {
                                cbn.Location = new System.Drawing.Point(0, 0);
                            }
                            else
                            {
                                cbn.Location = new System.Drawing.Point(flpBiddingList.Controls[controlIndex - 1].Location.X + flpBiddingList.Controls[controlIndex - 1].Width + 6, 0);
                            }
                            cbn.SizeChanged += this.Cbn_SizeChanged;
                            flpBiddingList.Controls.Add(cbn);
                            controlIndex++;
                        }
                    }
                    catch (Exception exx)
                    {
                        LogHelper.WriteLog("公告-初始化公告名称列表失败", exx);
                    }


                }));

                // Opens the first bulletin. SetTitleStyle, called inside, looks up the title
                // controls added above by their ids.
                ShowBiddingInfo(bulletinInfo.BulletinId);
            }
            catch (Exception ex)
            {
                // Any failure hides the whole content panel rather than showing a half-built one.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlMain.Visible = false;
                });
                LogHelper.WriteLog("初始化公告列表失败！", ex);
            }
        }

        private void Cbn_SizeChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Fills the attachment strip, the overflow menu and the full list view from
        /// bulletinInfo.AttachmentList. Each attachment becomes a CtrlAttachmentItem named by its
        /// id, so cmsAttachmentList_ItemClicked can find the strip item for a menu entry by name.
        /// With no attachments, only the list view is hidden.
        /// </summary>
        private void ShowAttachments()
        {
            // Always starts collapsed. PreFilterMessage reopens the list view on hover when the
            // attachments overflow.
            pnlAttachmentList.Visible = false;
            pnlShowAttachments.Height = pnlAttachments.Height;
            if (bulletinInfo.AttachmentList != null && bulletinInfo.AttachmentList.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("招标公告-展示附件1");
                    try
                    {
                        pnlShowAttachments.Visible = true;
                        pnlAttachments.Visible = true;
                        // With more than nine attachments, the title label width is set to 90
                        // pixels before it is re-centred. With nine or fewer, it keeps its current
                        // width.
                        if (bulletinInfo.AttachmentList.Count > 9)
                        {
                            lblAttachmentTitle.Size = new System.Drawing.Size(90, lblAttachmentTitle.Height);
                        }
                        // Centres the label in its panel. With the designed 136 by 60 panel and a
                        // 90 by 25 label, it lands at (23, 17).
                        lblAttachmentTitle.Location = new System.Drawing.Point((pnlAttachmentTitle.Width - lblAttachmentTitle.Width) / 2, (pnlAttachmentTitle.Height - lblAttachmentTitle.Height) / 2);
                        lblAttachmentTitle.Text = string.Format("附件({0}个)", bulletinInfo.AttachmentList.Count.ToString());
                        flpAttachments.Controls.Clear();
                        cmsAttachmentList.Items.Clear();
                        foreach (AttachmentFile item in bulletinInfo.AttachmentList)
                        {
                            CtrlAttachmentItem ci = new CtrlAttachmentItem();
                            ci.Name = item.Id;
                            ci.Init(item);
                            ci.Margin = new Padding(0, 10, 0, 10);
                            flpAttachments.Controls.Add(ci);

                            ToolStripMenuItem cmsItem = new ToolStripMenuItem();
                            cmsItem.Image = FileIconUtil.GetIconForFileExtension(item.Ext, false, false).ToBitmap();
                            cmsItem.Text = item.Name;
                            cmsItem.Name = item.Id;
                            cmsItem.Tag = item;
                            cmsAttachmentList.Items.Add(cmsItem);
                        }
                        // Runs after the strip rebuild, so olvStatus matches the new attachment
                        // count before the next mouse move is filtered.
                        CalculatedCapacity();
                        olvInit(bulletinInfo.AttachmentList);
                    }
                    catch (Exception exx)
                    {
                        LogHelper.WriteLog("招标公告-附件链表失败", exx);
                    }
                    finally
                    { }

                }));
                LogHelper.WriteLog("招标公告-展示附件2");
            }
            else
            {
                LogHelper.WriteLog("招标公告-展示附件3");
            }


        }

        #region olv列表
        /// <summary>
        /// Binds the four list-view columns to AttachmentFile rows: an icon for the file extension,
        /// the file name, and fixed "立即查看" and "导出" link cells. olvAttachmentList_CellClick uses
        /// the column indexes of those link cells to choose between opening and exporting.
        /// </summary>
        private void olvInit(List<AttachmentFile> attachmentLists)
        {
            olvPicture.ImageGetter = delegate (object model)
            {
                AttachmentFile attachment = (AttachmentFile)model;
                return this.GetSystemIcon(attachment.Ext);
            };
            //设置显示文件名称
            olvName.AspectGetter = delegate (object model)
            {
                AttachmentFile attachment = (AttachmentFile)model;
                return attachment.Name;
            };

            olvLook.ImageGetter = delegate (object model)
            {
                return Resources.look;
            };
            olvLook.AspectGetter = delegate (object model)
            {
                return "立即查看";
            };

            olvExport.ImageGetter = delegate (object model)
            {
                return Resources.export;
            };
            olvExport.AspectGetter = delegate (object model)
            {
                return "导出";
            };

            this.olvAttachmentList.SetObjects(attachmentLists);
        }

        /// <summary>
        /// 根据文件获取系统默认的图标
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        private Image GetSystemIcon(string ext)
        {
            Icon icon = FileIconUtil.GetIconForFileExtension(ext, false, false);
            return icon.ToBitmap();
        }
        #endregion


        /// <summary>
        /// Returns the form to its empty state before a full load. The documents-tab underline is
        /// shown and the question one hidden; the attachment, title and countdown areas are
        /// emptied; the main panel stays hidden until HideLoading shows it. Unlike ResetListForm,
        /// it also clears the bulletin titles and their menu, so InitBiddingList can rebuild them
        /// from scratch.
        /// </summary>
        private void ResetForm()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlOLine.Visible = false;
                pnlBDLine.Visible = true;
                pnlAttachmentsMore.Visible = false;
                pnlAttachments.Visible = false;
                pnlShowAttachments.Visible = false;
                pnlMain.Visible = false;
                flpAttachments.Controls.Clear();
                flpBiddingList.Controls.Clear();
                pnlTimeItem.Controls.Clear();
                cmsAttachmentList.Items.Clear();
                cmsBiddingListMore.Items.Clear();
                pnlBiddingListMore.Visible = false;
                pnlContentChange.Controls.Clear();
                pnlContentChangeList.Controls.Clear();
            }));
        }

        /// <summary>
        /// Loads the detail of currentBulletinInfo with the same reset, fetch and wait pattern as
        /// the list load. It is also the retry action of the warning shown by OnBulletinInfoReady.
        /// </summary>
        private void RefreshBiddingInfo()
        {
            autoResetEventBulletin.Reset();
            CtrlLoading.NewInstance(this).ShowMsssage(OnGetBulletinInfo, Consts.GetLangHelperInstance().GetValueByKey("jiazaigonggaoxinxizhong", "加载公告信息中..."));
            OnBulletinInfoReady();
        }

        /// <summary>
        /// Fetches detail for the selected list entry, choosing the change-bulletin call for type
        /// "11". The finally block fills a fallback message and signals the waiting worker in every
        /// case.
        /// </summary>
        private void OnGetBulletinInfo()
        {
            try
            {
                messageInfo = new MessageInfo();
                if (currentBulletinInfo.BulletinType == "11")
                {
                    bulletinInfo = BiddingInfoController.Instance.GetChangeBulletinInfo(currentBulletinInfo.BulletinId, ref messageInfo);
                }
                else
                {
                    bulletinInfo = BiddingInfoController.Instance.GetBulletinInfo(currentBulletinInfo.BulletinId, ref messageInfo);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取公告详情失败", ex);
            }
            finally
            {
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("huoqugonggaoxiangqingshibai", "获取公告详情失败!");
                }
                autoResetEventBulletin?.Set();
            }
        }

        #region 展示公告
        /// <summary>
        /// 展示公告详情
        /// </summary>
        private void OnBulletinInfoReady()
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                try
                {
                    autoResetEventBulletin.WaitOne();

                    CtrlNetWarn.Clear(pnlBiddingDetailMain);
                    if (bulletinInfo == null)
                    {   
                        messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("zhanshigonggaoshibai", "展示公告失败!") + "(" + messageInfo.MessageDesc + ")";
                        HideLoading();
                        FormController.Instance.ControlInvoke(pnlBiddingDetailLeft, () =>
                        {
                            pnlBiddingDetailLeft.Visible = false;
                        });
                        FormController.Instance.ControlInvoke(pnlBiddingDetailMain, () =>
                        {
                            CtrlNetWarn.NewInstance(pnlBiddingDetailMain, messageInfo, this.RefreshBiddingInfo);
                        });

                        return;
                    }
                    ShowBiddingInfoBlocks();
                }
                catch (Exception exx)
                {
                    LogHelper.WriteLog("招标公告-刷新公告内容失败", exx);
                }
            });
        }

        /// <summary>
        /// Builds the detail view in a fixed order: PDF body, documents tab, attachments, pack
        /// list, signup panel, countdown and change rows, then the side panel and HideLoading. The
        /// body, documents and countdown steps each have their own try, so a failure in one of them
        /// still lets the later steps run.
        /// </summary>
        private void ShowBiddingInfoBlocks()
        {
            if (bulletinInfo != null)
            {
                try
                {
                    LogHelper.WriteLog("招标公告-展示公告开始");
                    ShowBiddingContext();
                    LogHelper.WriteLog("招标公告-展示公告结束");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("招标公告-展示公告正文失败", ex);
                }


                try
                {
                    LogHelper.WriteLog("招标公告-展示招标文件开始");
                    // Queued, so the documents tab loads apart from this method. The log line
                    // after it marks the queueing, not the end of loading.
                    ThreadPool.QueueUserWorkItem(ds => { InitBiddingDocuments(); });
                    LogHelper.WriteLog("招标公告-展示招标文件结束");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("招标公告-展示文件列表失败", ex);
                }

                ShowAttachments();
                // Copies the signup fields of each bulletin pack onto the project pack with the
                // same StageId, and lists only those matched packs in the picker.
                // HasOverSignupTime is computed for every bulletin pack, matched or not, because
                // the signup status logic reads it from the bulletin's packs.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    cmbPack.Items.Clear();
                    foreach (PackInfo pi in bulletinInfo.PackList)
                    {
                        PackInfo p = Consts.tenderProjectPacks.PackInfoList.Find(x => x.StageId == pi.StageId);
                        if (p != null)
                        {
                            cmbPack.Items.Add(pi.PackName);
                            p.IsNeedSignup = pi.IsNeedSignup;
                            p.SignId = pi.SignId;
                            p.SignupEndTime = pi.SignupEndTime;
                            p.SignupStartTime = pi.SignupStartTime;
                            p.SignupStatus = pi.SignupStatus;
                            p.HasOverSignupTime = ApplyController.Instance.IsOverEndTime(p.SignupEndTime);
                        }
                        pi.HasOverSignupTime = ApplyController.Instance.IsOverEndTime(pi.SignupEndTime);
                    }
                });
                // In the "01" apply mode, the first bulletin pack is preselected, and the picker
                // is hidden when exactly one pack matched. Setting SelectedIndex fires
                // CmbPack_TextChanged, which returns at once whenever the picker is hidden.
                if (ApplyController.Instance.GetWithoutInfoApplyFunction() == "01")
                {

                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        if (cmbPack.Items.Count > 0)
                        {
                            PackInfoSelected = bulletinInfo.PackList[0];
                            cmbPack.SelectedIndex = 0;
                        }
                        cmbPack.Visible = cmbPack.Items.Count == 1 ? false : cmbPack.Items == null ? false : true;
                    });

                }
                // The signup panel appears only when some pack has IsNeedSignup "01". Its state is
                // then fetched through the loading box and drawn by the worker queued in
                // OnGetApplyStatusReady.
                if (bulletinInfo.PackList.Find(x => x.IsNeedSignup == "01") != null)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlApplyInfo.Visible = true;
                    });
                    CtrlLoading.NewInstance(this).ShowMsssage(OnGetApplyStatus, "初始化报名信息中...");
                    OnGetApplyStatusReady();
                }
                else
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlApplyInfo.Visible = false;
                    });

                }
                try
                {
                    LogHelper.WriteLog("招标公告-展示时间开始");
                    GetChangeItem();
                    LogHelper.WriteLog("招标公告-展示时间结束");
                }
                catch (Exception exx)
                {
                    LogHelper.WriteLog("招标公告-展示时间失败", exx);
                }

                FormController.Instance.ControlInvoke(pnlBiddingDetailLeft, () =>
                {
                    pnlBiddingDetailLeft.Visible = true;
                });
            }
            // Runs even when bulletinInfo is null, so the loading state always ends.
            FormController.Instance.ControlInvoke(this, this.HideLoading);
        }



        /// <summary>
        /// Closes both change popups and shows the detail and main panels. This is how the form
        /// leaves its hidden start state. It is called from InitPdf, after each bulletin is drawn,
        /// and after a failed detail fetch.
        /// </summary>
        private void HideLoading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (pnlChangeList != null)
                {
                    pnlChangeList.Visible = false;
                }
                pnlContentChangeList.Visible = false;
                pnlBiddingDetailMain.Visible = true;


                LogHelper.WriteLog("招标公告-pnlmain显示前");
                pnlMain.Visible = true;
                LogHelper.WriteLog("招标公告-pnlmain显示后1");
                pnlMain.BringToFront();

                LogHelper.WriteLog("招标公告-pnlmain显示后2");

            });
        }

        /// <summary>
        /// 展示公告
        /// </summary>
        private void ShowBiddingContext()
        {
            string localFilePath = Path.Combine(ApplicationConsts.GetBulletinPdfFilePath(), bulletinInfo.BulletinId + ".pdf");
            if (!IsInsideFolder(ApplicationConsts.GetBulletinPdfFilePath(), localFilePath))
            {
                LogHelper.WriteLog("招标公告-公告文件路径无效：" + localFilePath);
                return;
            }

            LogHelper.WriteLog("招标公告-展示公告开始1");
            if (File.Exists(localFilePath))
            {
                ShowFile(localFilePath);
            }
            else
            {
                LogHelper.WriteLog("招标公告-展示公告开始2");
                if (!string.IsNullOrEmpty(bulletinInfo.BulletinFileUrl))
                {
                    DownloadBiddingFile();
                }
                else
                {
                    LogHelper.WriteLog("没有获取到公告的下载地址");
                }
            }

        }
        #endregion



        #region 变更公告加载
        /// <summary>
        /// 获取时间列表
        /// </summary>
        private void GetChangeItem()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlTime.Visible = true;
            });
            contentChangeList = new List<ChangeInfo>();
            InitTime();

            // Each row loses its side and top borders and keeps a bottom border, except the last.
            // Rows are therefore separated by single lines.
            for (int i = 0; i < pnlTimeItem.Controls.Count; i++)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    PanelEx p = pnlTimeItem.Controls[i] as PanelEx;
                    p.BorderRenderStyle.ShowLeftLine = false;
                    p.BorderRenderStyle.ShowRightLine = false;
                    p.BorderRenderStyle.ShowTopLine = false;
                    if (i == (pnlTimeItem.Controls.Count - 1))
                    {
                        p.BorderRenderStyle.ShowBottomLine = false;
                    }
                    else
                    {
                        p.BorderRenderStyle.ShowBottomLine = true;
                    }

                });

            }
            // pnlTime is sized to its rows: three rows of 80 pixels give 240. With no rows, the
            // block is hidden.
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

            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlHasChange.Visible = false;
                });

                // When content changes exist, the note bar's height is added on top. The same
                // three rows give 240 + 33 = 273 with the designed bar height.
                if (bulletinInfo.ChangeInfoList != null && bulletinInfo.ChangeInfoList.Count > 0)
                {
                    contentChangeList.AddRange(bulletinInfo.ChangeInfoList.FindAll(x => x.HasContentChange == "01"));
                    if (contentChangeList != null && contentChangeList.Count > 0)
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            pnlTime.Visible = true;
                            pnlHasChange.Visible = true;
                            if (pnlTimeItem.Controls.Count > 0)
                            {
                                pnlTime.Height = pnlTimeItem.Controls.Count * pnlTimeItem.Controls[0].Height + pnlHasChange.Height;
                            }
                            else
                            {
                                pnlTime.Height = pnlHasChange.Height;
                            }
                            contentChangeItemList = new List<CtrlContentChangeItem>();
                            for (int i = 0; i < contentChangeList.Count; i++)
                            {
                                CtrlContentChangeItem ccil = new CtrlContentChangeItem();
                                // The last row gets false and all others true, the same last-row
                                // distinction as the countdown borders.
                                if (i != (contentChangeList.Count - 1))
                                {
                                    ccil.Init(contentChangeList[i], true);
                                }
                                else
                                {
                                    ccil.Init(contentChangeList[i], false);
                                }
                                ccil.ReceviceMessage += Ccil_ReceviceMessage;
                                ccil.Dock = DockStyle.Top;
                                ccil.ShowContentChangeInfo += this.SwitchToBidding;
                                contentChangeItemList.Add(ccil);


                            }


                            // The bar shows the title of the last content-change record.
                            lblChangeTitle.Text = contentChangeList[contentChangeList.Count - 1].Title;

                        });
                    }
                }
            }
            catch (Exception exx)
            {
                LogHelper.WriteLog("招标公告-查询内容变更列表失败", exx);
            }
        }

        /// <summary>
        /// Adds one countdown row to pnlTimeItem: a CtrlTimeItem inside a bottom-docked panel one
        /// pixel taller than the row, leaving room for the border line. The row is named by its
        /// label so ShowChangeItem can find it, and tagged with its change type. It is tracked in
        /// ctrlTimeItems so it can be stopped later, and its change marker calls ShowChangeItem.
        /// </summary>
        private void AddNormalTimeToCountDown(ChangeBulletinType changeBulletinType, string name, string descName, string time, bool showLine = true, bool hasChange = false)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                try
                {
                    PanelEx p = new PanelEx();
                    p.Padding = new Padding(0, 0, 0, 1);
                    p.BorderRenderStyle.LineColor = System.Drawing.Color.FromArgb(228, 234, 241);
                    p.Dock = DockStyle.Bottom;
                    CountdownTime.CtrlTimeItem ctrTime = new CountdownTime.CtrlTimeItem();
                    CountdownTimeItem c = new CountdownTimeItem();
                    ctrTime.ShowChangeList += ShowChangeItem;
                    ctrTime.Tag = changeBulletinType;
                    ctrTime.Width = pnlTimeItem.Width;
                    ctrTime.Name = name;
                    c.Name = name;
                    c.DeadTime = time;
                    c.Desc = descName;
                    p.Height = ctrTime.Height + 1;
                    ctrTime.Init(c, hasChange);
                    ctrlTimeItems.Add(ctrTime);
                    p.Controls.Add(ctrTime);
                    p.Name = name;
                    pnlTimeItem.Controls.Add(p);
                }
                catch (Exception ex)
                {

                    LogHelper.WriteLog("投标响应-添加倒计时失败", ex);
                }
            });
        }

        /// <summary>
        /// Opens the change-bulletin popup under the clicked countdown row. Each change record gets
        /// a CtrlChangeInfoList, kept only when its Init returns true for this change type. The
        /// popup sits just below the row, and below the note bar too when that is visible. It is
        /// 412 pixels tall for five or more entries; fewer entries get first height + 20 each, so
        /// three entries of 60 give 240.
        /// </summary>
        private void ShowChangeItem(string name, ChangeBulletinType e)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (bulletinInfo.HasChange == "01" && bulletinInfo.ChangeInfoList != null && bulletinInfo.ChangeInfoList.Count > 0)
                {
                    pnlChangeList = new FlowLayoutPanel();
                    pnlChangeList.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
                    pnlChangeList.BorderStyle = BorderStyle.FixedSingle;

                    pnlChangeList.Name = "changeList";

                    foreach (ChangeInfo item in bulletinInfo.ChangeInfoList)
                    {
                        CtrlChangeInfoList ccil = new CtrlChangeInfoList();
                        ccil.ReceviceMessage += Ccil_ReceviceMessage;
                        ccil.Name = item.ChangedBulletinId;
                        // Picking an entry switches to that change bulletin through the title
                        // menu.
                        ccil.SwitchBiddingById += this.SwitchToBidding;
                        bool isAdd = ccil.Init(item, e, bulletinInfo);
                        if (isAdd)
                        {
                            pnlChangeList.Controls.Add(ccil);
                        }
                    }

                    foreach (Control item in pnlTimeItem.Controls)
                    {
                        if (item.Name == name)
                        {
                            pnlChangeList.Location = new System.Drawing.Point(item.Location.X, item.Location.Y + item.Height);
                            if (pnlHasChange.Visible)
                            {
                                pnlChangeList.Location = new System.Drawing.Point(item.Location.X, item.Location.Y + item.Height + pnlHasChange.Height);

                            }
                            break;
                        }
                    }

                    // An older popup with the same name is removed first, so only one is open at a
                    // time.
                    if (pnlBiddingDetailLeft.Controls.ContainsKey(pnlChangeList.Name))
                    {
                        pnlBiddingDetailLeft.Controls.RemoveByKey(pnlChangeList.Name);
                    }
                    pnlChangeList.AutoScroll = true;
                    pnlChangeList.Width = pnlBiddingDetailLeft.Width - 2;
                    if (pnlChangeList.Controls.Count >= 5)
                    {
                        pnlChangeList.Height = 412;
                    }
                    else
                    {
                        pnlChangeList.Height = pnlChangeList.Controls.Count == 0 ? 0 : (pnlChangeList.Controls[0].Height + 20) * pnlChangeList.Controls.Count;
                    }

                    pnlChangeList.Parent = pnlBiddingDetailLeft;
                    pnlChangeList.Visible = true;
                    pnlChangeList.BringToFront();

                }
            });
        }

        /// <summary>
        /// 消息转发
        /// </summary>
        /// <param name="msg"></param>
        private void Ccil_ReceviceMessage(BroadcastMsgForPM msg)
        {
            // Passes messages from change rows on to the host through this plugin's
            // ReceviceMessage event. With no subscriber, they are dropped.
            this.ReceviceMessage?.Invoke(msg);
        }

        /// <summary>
        /// 切换公告
        /// </summary>
        /// <param name="id"></param>
        private void SwitchToBidding(string id)
        {
            // Switches bulletins by id through the same handler as a menu click, so the reset and
            // reload stay in one place. The id must belong to the loaded list; otherwise a "not
            // found" box is shown and nothing changes.
            bool isFind = false;

            foreach (ToolStripItem item in cmsBiddingListMore.Items)
            {
                if (item.Name == id)
                {
                    this.cmsBiddingListMore_ItemClicked(item, new ToolStripItemClickedEventArgs(item));
                    isFind = true;
                    break;
                }
            }

            if (!isFind)
            {
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("weizhaodaoduiyingdebiangenggonggao", "未找到对应的变更公告!"));
            }
        }
        #endregion


        /// <summary>
        /// 下载公告正文
        /// </summary>
        private void DownloadPdfFile(object obj)
        {
            // Shows the loading overlay centred in pnlShow and downloads the bulletin PDF to its
            // cache path with the login access token. Handlers are detached before they are
            // attached, so a reused download object carries one copy of each. Completion hides the
            // overlay and shows the file; failure hides it, shows a message and aborts.
            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlLoading.Visible = true;
                    pnlLoading.BringToFront();
                    pnlLoading.Location = new System.Drawing.Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
                });
                string filePath = Path.Combine(ApplicationConsts.GetBulletinPdfFilePath(), bulletinInfo.BulletinId + ".pdf");
                if (!IsInsideFolder(ApplicationConsts.GetBulletinPdfFilePath(), filePath))
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlLoading.Visible = false;
                    });
                    LogHelper.WriteLog("招标公告-公告文件路径无效：" + filePath);
                    return;
                }
                IDownloadFile df = ProjectManagerCommonInfo.Controller.DownloadFileController.Instance.GetDownloadFileInf(bulletinInfo.BulletinFileUrl, filePath, Consts.MeberShip.LoginAccount.AccessToken);
                df.FileTranOver -= this.BiddingInfoFileTranOver;
                df.FileTransferException -= this.BiddingInfoFileTransferException;
                df.FileTranOver += this.BiddingInfoFileTranOver;
                df.FileTransferException += this.BiddingInfoFileTransferException;
                df.DownFile();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载招标公告的时候发生错误", ex);
            }
        }

        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Calls this.Invoke directly to hide the overlay and show the failure box. It then
            // sets abort, which the download object receives back by ref.
            MethodInvoker mi = new MethodInvoker(() =>
            {
                pnlLoading.Visible = false;
                MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("xiazaipdfshibai", "下载公告PDF失败!"), Consts.GetLangHelperInstance().GetValueByKey("xiaoxi", "消息"));
            });
            this.Invoke(mi);
            LogHelper.WriteLog("下载公告PDF失败", exception);
            abort = true;
        }

        private void BiddingInfoFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Shows the file at the path the download reports. ShowFile checks that the file
            // exists first.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlLoading.Visible = false;
            });
            ShowFile(fileName);
        }

        private void DownloadBiddingFile()
        {
            // A no-argument entry point to DownloadPdfFile, used by ShowBiddingContext.
            DownloadPdfFile(null);
        }
        #region 点击标段切换
        /// <summary>
        /// 切换公告业主名字的样式
        /// </summary>
        /// <param name="bulletinId"></param>
        private void RefreshBiddingNameStyle(string bulletinId)
        {
            // Handles a title click. A click on the bulletin already shown is only logged; any
            // other id resets the per-bulletin panels and opens that bulletin.
            if (currentBulletinInfo != null && currentBulletinInfo.BulletinId == bulletinId)
            {
                LogHelper.WriteLog("招标公告-点击的同一个公告，无需刷新" + bulletinId + currentBulletinInfo.BulletinId);

            }
            else
            {
                ResetListForm();
                ShowBiddingInfo(bulletinId);
            }
        }

        private void ShowBiddingInfo(string bulletinId)
        {
            // Highlights the title first, which sets currentBulletinInfo from the title control,
            // and only then loads. The detail fetch reads that field, so the order matters.
            SetTitleStyle(bulletinId);
            RefreshBiddingInfo();
        }

        private void SetTitleStyle(string bulletinId)
        {
            // Clears the highlight on every title and records the index and list entry of the
            // title whose name equals bulletinId. conIndex stays 0 when none matches.
            conIndex = 0;
            FormController.Instance.ControlInvoke(this, () =>
            {
                try
                {
                    foreach (Control item in flpBiddingList.Controls)
                    {
                        CtrlBiddingName ctrName = (item as CtrlBiddingName);
                        if (ctrName != null)
                        {
                            if (ctrName.Name == bulletinId)
                            {
                                conIndex = ctrName.ControlIndex;
                                currentBulletinInfo = ctrName.BulletinInfo;
                            }
                            ctrName.SetStyle(false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("切换公告失败", ex);
                }
            });
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Re-running the size handler clamps the new selected title's width to the PDF
                // area.
                pnlShow_SizeChanged(pnlShow, new EventArgs());

                // Scrolls the strip to the last title and then to the selected one before
                // highlighting it.
                flpBiddingList.ScrollControlIntoView(flpBiddingList.Controls[flpBiddingList.Controls.Count - 1]);
                flpBiddingList.ScrollControlIntoView(flpBiddingList.Controls[conIndex]);
                ((CtrlBiddingName)flpBiddingList.Controls[conIndex]).SetStyle(true);
            });
        }

        /// <summary>
        /// 重设切换公告之前的数据
        /// </summary>
        private void ResetListForm()
        {
            // Clears what belongs to a single bulletin before another is opened: documents panel,
            // attachments, countdown rows, attachment menu and content-change dropdown. pnlTime
            // goes back to its designed 335 pixels, the toggle arrow shows closed, and the signup
            // panel is hidden.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlBidMain.Controls.Clear();
                flpAttachments.Controls.Clear();
                pnlTimeItem.Controls.Clear();
                pnlTime.Height = 335;
                cmsAttachmentList.Items.Clear();
                pnlContentChangeList.Controls.Clear();
                picToggle.Image = Resources.arrow_down_1_;
                pnlApplyInfo.Visible = false;

                try
                {
                    if (ctrlTimeItems != null)
                    {
                        // Countdown controls are stopped before they are disposed, and the list is
                        // emptied, so the next InitTime starts with no timers from the previous
                        // bulletin.
                        foreach (CountdownTime.CtrlTimeItem ctrlTimeItem in ctrlTimeItems)
                        {
                            ctrlTimeItem.StopCountDown();
                            ctrlTimeItem.Dispose();
                        }
                        ctrlTimeItems.Clear();
                    }
                    GC.Collect();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("邀请-切换邀请函时停止倒计时失败", ex);
                }

            });

        }

        #endregion

        #region 校验标段是否已经截止报名

        private void InitTime()
        {
            // Under objTime, clears pnlTimeItem and adds a row for each time that is present, in
            // this order: document receive deadline, submit deadline, then opening times. When the
            // first pack has IsTwoBidOpening "01", technical and price opening get separate rows;
            // otherwise a single opening row uses OpenBidStartTime. Each row's change flag comes
            // from HasChange for its type.
            lock (objTime)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlTimeItem.Controls.Clear();
                });
                bool hasChange = false;

                //获取
                if (!string.IsNullOrEmpty(bulletinInfo.TenderDocumentReceiveEndTime))
                {
                    hasChange = false;
                    hasChange = HasChange(ChangeBulletinType.GetDocument, hasChange);
                    string typeText = null;
                    // The receive row's remaining-time text uses the fee wording when the
                    // information-service-fee setting is on, and the obtain wording otherwise. The
                    // text is prefixed with "距" and stageTypeText.
                    if (SettingConfig.SystemConfigManager().GetAppSettingIsInformationServiceFee())            //是否存在信息服务费配置
                    {
                        typeText = Consts.GetLangHelperInstance().GetValueByKey("jiaonashengyu", "缴纳剩余：");
                    }
                    else
                    {
                        typeText = Consts.GetLangHelperInstance().GetValueByKey("huoqushengyu", "获取剩余：");
                    }
                    AddNormalTimeToCountDown(ChangeBulletinType.GetDocument, Consts.GetLangHelperInstance().GetValueByKey("huoqujiezhishijian", "获取截止时间："), Consts.GetLangHelperInstance().GetValueByKey("ju", "距") + stageTypeText + typeText, bulletinInfo.TenderDocumentReceiveEndTime, true, hasChange);
                }
                //投标
                if (!string.IsNullOrEmpty(bulletinInfo.SubmitEndTime))
                {
                    hasChange = false;
                    hasChange = HasChange(ChangeBulletinType.Submit, hasChange);
                    AddNormalTimeToCountDown(ChangeBulletinType.Submit, Consts.GetLangHelperInstance().GetValueByKey("toubiaojiezhishijian", "投标截止时间："), Consts.GetLangHelperInstance().GetValueByKey("jutoubiaojiezhishengyu", "距投标截止剩余："), bulletinInfo.SubmitEndTime, true, hasChange);

                }
                //开标
                if (bulletinInfo.PackList != null && bulletinInfo.PackList.Count > 0 && bulletinInfo.PackList[0].IsTwoBidOpening == "01")
                {
                    if (!string.IsNullOrEmpty(bulletinInfo.OpenBidStartTime))
                    {
                        //两阶段开标
                        bool isTwoOpenBid = false;
                        if (!string.IsNullOrEmpty(bulletinInfo.OpenBidStartTime))
                        {
                            isTwoOpenBid = true;
                        }
                        hasChange = false;
                        hasChange = HasChange(ChangeBulletinType.TeachOpenBid, hasChange);
                        AddNormalTimeToCountDown(ChangeBulletinType.TeachOpenBid, Consts.GetLangHelperInstance().GetValueByKey("shangwujishukaibiaoshijian", "商务技术标开标时间："), Consts.GetLangHelperInstance().GetValueByKey("jushangwujishukaibiaoshengyu", "距商务技术开标剩余："), bulletinInfo.OpenBidStartTime, isTwoOpenBid, hasChange);

                    }
                    if (!string.IsNullOrEmpty(bulletinInfo.PriceBidOpeningTime))
                    {
                        hasChange = false;
                        hasChange = HasChange(ChangeBulletinType.PriceOpenBid, hasChange);
                        AddNormalTimeToCountDown(ChangeBulletinType.PriceOpenBid, Consts.GetLangHelperInstance().GetValueByKey("jingjikaibiaoshijian", "经济标开标时间："), Consts.GetLangHelperInstance().GetValueByKey("jujingjikaibiaoshengyu", "距经济开标剩余："), bulletinInfo.PriceBidOpeningTime, false, hasChange);

                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(bulletinInfo.OpenBidStartTime))
                    {
                        hasChange = false;
                        hasChange = HasChange(ChangeBulletinType.TeachOpenBid, hasChange);
                        AddNormalTimeToCountDown(ChangeBulletinType.TeachOpenBid, Consts.GetLangHelperInstance().GetValueByKey("kaibiaoshijian", "开标时间："), Consts.GetLangHelperInstance().GetValueByKey("jukaibiaoshengyu", "距开标剩余："), bulletinInfo.OpenBidStartTime, false, hasChange);
                    }

                }



            }


        }

        /// <summary>
        /// 判断变更公告的时间是否比原公告的时间提前
        /// </summary>
        /// <param name="type"></param>
        /// <param name="hasChange"></param>
        /// <returns></returns>
        private bool HasChange(ChangeBulletinType type, bool hasChange)
        {
            // Returns true for a type when the bulletin has HasChange "01" and some change record
            // carries a non-empty time of that type that differs from the bulletin's own. For
            // example, a record whose SubmitEndTime holds another value makes the submit row true.
            // Times are compared as text. SignUp, unknown types and a bulletin without change
            // records return the hasChange passed in.
            if (bulletinInfo.HasChange == "01")
            {
                if (bulletinInfo.ChangeInfoList != null)
                {
                    switch (type)
                    {
                        case ChangeBulletinType.SignUp:
                            break;
                        case ChangeBulletinType.GetDocument:
                            hasChange = bulletinInfo.ChangeInfoList.Find(x => !string.IsNullOrEmpty(x.TenderDocumentReceiveEndTime) && x.TenderDocumentReceiveEndTime != bulletinInfo.TenderDocumentReceiveEndTime) != null ? true : false;
                            break;
                        case ChangeBulletinType.Submit:
                            hasChange = bulletinInfo.ChangeInfoList.Find(x => !string.IsNullOrEmpty(x.SubmitEndTime) && x.SubmitEndTime != bulletinInfo.SubmitEndTime) != null ? true : false;
                            break;
                        case ChangeBulletinType.TeachOpenBid:
                            hasChange = bulletinInfo.ChangeInfoList.Find(x => !string.IsNullOrEmpty(x.OpenBidStartTime) && x.OpenBidStartTime != bulletinInfo.OpenBidStartTime) != null ? true : false;
                            break;
                        case ChangeBulletinType.PriceOpenBid:
                            hasChange = bulletinInfo.ChangeInfoList.Find(x => !string.IsNullOrEmpty(x.PriceBidOpeningTime) && x.PriceBidOpeningTime != bulletinInfo.PriceBidOpeningTime) != null ? true : false;
                            break;
                        default:
                            break;
                    }
                }
            }
            return hasChange;
        }
        #endregion

        #region 插件类
        /// <summary>
        /// Raised with messages for the host. Change rows forward theirs through
        /// Ccil_ReceviceMessage.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        /// <summary>
        /// Fixed name by which the host addresses this plugin.
        /// </summary>
        public string PluginName
        {
            get
            {
                return "BiddingDetail";
            }
        }

        public void Init(TenderProjectPacks tenderProjectPacks)
        {

            // Entry point from the host. A null argument shows a message and hides the content.
            // Otherwise the packs go into Consts.tenderProjectPacks, which the rest of this form
            // reads, and the question tab is hidden when the clarification setting returns "00".
            if (tenderProjectPacks == null)
            {
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("chushihuashibaimeiyouhuoqudaoxiangmuxinxi", "初始化失败，没有获取到项目信息"));
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlMain.Visible = false;
                });
                return;
            }
            Consts.tenderProjectPacks = tenderProjectPacks;
            string bulletinWithoutContent = SettingConfig.SystemConfigManager().GetClarificationForBulletinUrl();
            if (bulletinWithoutContent == "00")
            {
                pnlO.Visible = false;
                lblBiddingDocuments.Width = 160;
                pnlBD.Location = new System.Drawing.Point((pnlBD.Parent.Width - pnlBD.Width) / 2, pnlBD.Location.Y);

            }
            // Re-centres the documents tab in its header after any width change above.
            pnlBD.Location = new System.Drawing.Point((pnlBD.Parent.Width - pnlBD.Width) / 2, pnlBD.Location.Y);
            // Reloads only after the first load has run. Before that, the Shown handler loads with
            // the packs just stored.
            if (hasInit)
            {
                ResetForm();
                LoadData();
            }




        }

        /// <summary>
        /// Runs a full list load. The form is marked as initialised even if starting the load
        /// throws, so later Init calls reload.
        /// </summary>
        private void LoadData()
        {
            try
            {

                this.InitBiddingDataList();
            }
            catch (Exception exx)
            {
                LogHelper.WriteLog("招标公告-加载数据失败", exx);
            }
            hasInit = true;
        }


        /// <summary>
        /// 初始化招标文件
        /// </summary>
        private void InitBiddingDocuments()
        {
            // Shows the documents tab. It clears pnlBidMain back to its no-data panel, sizes the
            // tab 160 wide in the qualification stage and 104 otherwise, centres the tab and its
            // label, then loads the document plugin through the loading box. It also runs when a
            // sub-plugin sends "RefData".
            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlBidMain.Controls.Clear();
                    pnlBidMain.Controls.Add(pnlBiddingNoData);
                    if (ProjectContext.StageType == StageTypeExplain.Qualifition)
                    {
                        pnlBD.Size = new System.Drawing.Size(160, 40);

                    }
                    else
                    {
                        pnlBD.Size = new System.Drawing.Size(104, 40);
                    }
                    pnlBD.Location = new System.Drawing.Point((pnlBD.Parent.Width - pnlBD.Width) / 2, pnlBD.Location.Y);
                    lblBiddingDocuments.Text = stageTypeText;
                    lblBiddingDocuments.Location = new System.Drawing.Point((pnlBD.Width - lblBiddingDocuments.Width) / 2, lblBiddingDocuments.Location.Y);

                });
                CtrlLoading.NewInstance(this).ShowMsssage(InitDocument, Consts.GetLangHelperInstance().GetValueByKey("jiazaizhaobiaowenjianzhong", "加载招标文件中..."));
            }
            catch (Exception exx)
            {
                LogHelper.WriteLog("招标文件加载失败", exx);
            }
        }

        private void InitDocument()
        {
            // Loads the "BiddingDocument" plugin and calls its Init with the project packs. It
            // then sends a message whose Data is "bulletinId" and whose Extras is the current
            // bulletin's id, and fills pnlBidMain with the plugin. The plugin's messages go to
            // ipd_SubmitReceviceMessage.
            FormController.Instance.ControlInvoke(this, () =>
            {
                ProjectDetailInfoNavi projectDetailInfoNavi = PluginsController.Instance.GetPlugin(@"BiddingDocument");
                // otherPlugins.xml names the module's path from the program folder (as the module host reads it).
                string path = Path.Combine(Application.StartupPath, projectDetailInfoNavi.Path);
                IProjectDetails ipd = QuestionsController.CreateOperation(path, projectDetailInfoNavi.ClassType);
                // If CreateOperation returns null, the tab keeps its no-data panel.
                if (ipd != null)
                {
                    ipd.ReceviceMessage -= this.ipd_SubmitReceviceMessage;
                    ipd.ReceviceMessage += this.ipd_SubmitReceviceMessage;
                    BroadcastMsgForPM msg = new BroadcastMsgForPM();
                    ipd.Init(Consts.tenderProjectPacks);
                    msg.Data = "bulletinId";
                    msg.Extras = currentBulletinInfo.BulletinId;
                    ipd.SendMessage(msg);
                    var body = ipd as Control;
                    body.Dock = DockStyle.Fill;
                    body.Parent = this.pnlBidMain;
                    body.Visible = true;
                    body.BringToFront();
                    pnlBidMain.BringToFront();
                }
            });
        }

        /// <summary>
        /// 是否正在忙
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return false;
            }
        }

        public void RefreshData()
        {
            // Full reload triggered by the host. It clears everything, including the title strip,
            // then reloads the list.
            ResetForm();
            InitBiddingDataList();
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                // Only "Exit" is handled: it stops the loading box and every countdown timer.
                // Other messages are ignored.
                switch (msg.Data)
                {
                    case "Exit":
                        CtrlLoading.NewInstance(this).Stop();
                        if (ctrlTimeItems != null)
                        {
                            foreach (var item in ctrlTimeItems)
                            {

                                item.StopCountDown();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// 菜单数据
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                return null;
            }
            set
            {
                // Only the setter has an effect: a non-null value puts its name in the title
                // label. The getter returns null.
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

        #region 窗体内部功能
        /// <summary>
        /// 下拉更多,弹出列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsAttachmentList);
        }

        /// <summary>
        /// 下拉更多，弹出列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBiddingListMore_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsBiddingListMore);
        }

        private void cmsBiddingListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Shared by menu clicks and SwitchToBidding; the item name is a bulletin id. Unlike
            // RefreshBiddingNameStyle, it reloads even when that bulletin is already shown.
            if (!(e.ClickedItem is ToolStripMenuItem item))
            {
                return;
            }
            ResetListForm();
            ShowBiddingInfo(item.Name);
        }

        private void pnlBiddingDetailLeft_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the show/hide tab one pixel left of the side panel and vertically centred on
            // it.
            pnlShowHide.Location = new System.Drawing.Point(pnlBiddingDetailLeft.Location.X - pnlShowHide.Width - 1, (pnlBiddingDetailLeft.Height - pnlShowHide.Height) / 2);
        }

        /// <summary>
        /// 页面显示附件列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsAttachmentList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Brings the chosen attachment to the front of the non-wrapping strip and opens it.
            // The last control is first moved to index 0 and then the chosen one, so the chosen
            // one ends up first.
            ToolStripItem item = e.ClickedItem;
            if (item == null)
            {
                return;
            }
            try
            {
                foreach (CtrlAttachmentItem item2 in flpAttachments.Controls)
                {
                    if (item2.Name == item.Name)
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            flpAttachments.Controls.SetChildIndex(flpAttachments.Controls[flpAttachments.Controls.Count - 1], 0);
                            flpAttachments.Controls.SetChildIndex(item2, 0);
                        });
                        item2.ShowFile();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-附件cms点击失败", ex);
            }


        }

        #endregion

        #region 公告pdf
        /// <summary>
        /// 初始化PDF
        /// </summary>
        public void InitPdf()
        {
            // Creates the shared viewer to fill pnlShow. A failure leaves PDFShow null, which
            // ShowFile checks. HideLoading runs either way, so the main panels are visible at
            // construction until ResetForm hides them.
            try
            {
                PDFShow = new CtrlPDFPreview();
                PDFShow.Dock = DockStyle.Fill;
                pnlShow.Controls.Add(PDFShow);
            }
            catch (Exception exx)
            {
                LogHelper.WriteLog("招标公告-初始化PDF控件失败", exx);
            }
            HideLoading();
        }

        public bool LoadFile(string fPath)
        {
            // Returns the viewer's own success flag. ShowFile only logs a false result.
            return PDFShow.LoadPDFFile(fPath);
        }

        private void ShowFile(string fPath)
        {
            // Shows a local PDF in the shared viewer. A missing file gives a message naming the
            // path. Otherwise the viewer is re-added to pnlShow if it was removed, or made
            // visible, and brought to the front before loading.
            if (!File.Exists(fPath))
            {
                FormController.Instance.ControlInvoke(this, () =>
                 {
                     MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("wenjiandakaishibaiqingchakan", "文件打开失败，请查看") + fPath + Consts.GetLangHelperInstance().GetValueByKey("wenjianshifoucunzai", "文件是否存在!"));
                 });

                LogHelper.WriteLog("招标公告-打开文件失败!文件路径：" + fPath);
                return;
            }
            FormController.Instance.ControlInvoke(this, () =>
             {
                 if (PDFShow != null)
                 {
                     LogHelper.WriteLog("开始展示PDF控件");
                     if (!pnlShow.Controls.Contains(PDFShow))
                     {
                         PDFShow.Dock = DockStyle.Fill;
                         PDFShow.BringToFront();
                         pnlShow.Controls.Add(PDFShow);
                     }
                     else
                     {
                         PDFShow.Visible = true;
                         PDFShow.BringToFront();
                     }

                     if (!this.LoadFile(fPath))
                     {
                         LogHelper.WriteLog("招标公告-加载PDF文件失败");

                     }
                     LogHelper.WriteLog("结束展示PDF控件");
                 }
                 else
                 {
                     LogHelper.WriteLog("招标公告-下载完PDF后展示失败");
                 }
             });

        }
        #endregion




        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            // Re-centres the download overlay and keeps the selected bulletin title no wider than
            // the PDF area. A width of 0 is skipped, and the count check covers an empty strip.
            FormController.Instance.ControlInvoke(this, () =>
             {
                 pnlLoading.Location = new System.Drawing.Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
             });

            try
            {
                if (flpBiddingList.Controls.Count > conIndex)
                {
                    if (pnlShow.Width != 0 && flpBiddingList.Controls[conIndex].Width > (pnlShow.Width))
                    {
                        flpBiddingList.Controls[conIndex].Width = pnlShow.Width;
                    }
                }
            }
            catch (Exception exx)
            {
                LogHelper.WriteLog("招标公告-pnlMain改变大小失败", exx);
            }

        }

        private void lblGotoChangeBidding_Click(object sender, EventArgs e)
        {
            // The bulletin id to open is carried in the label's Tag. An empty tag does nothing.
            string id = (string)lblGotoChangeBidding.Tag;
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            this.SwitchToBidding(id);
        }

        /// <summary>
        /// Standard Win32 message ids. WndProc checks WM_PARENTNOTIFY and PreFilterMessage checks
        /// WM_MOUSEMOVE.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x0210;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_RBUTTONUP = 0x0205;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_MOUSEHOVER = 0x02A1;
        public const int WM_NOTIFY = 0x004E;

        protected override void WndProc(ref Message m)
        {
            // Closes the change popup when a click lands elsewhere. Windows sends WM_PARENTNOTIFY
            // to the form when, among other things, a mouse button goes down over a child window;
            // if the cursor is then outside the popup, the popup is removed by name. The message
            // is always passed on to the base.
            if (m.HWnd == this.Handle)
            {
                if (m.Msg == WM_PARENTNOTIFY)
                {
                    if (pnlChangeList != null && !pnlChangeList.RectangleToScreen(pnlChangeList.DisplayRectangle).Contains(MousePosition) && pnlBiddingDetailLeft.Controls.ContainsKey("changeList"))
                    {
                        pnlBiddingDetailLeft.Controls.RemoveByKey("changeList");
                    }
                }
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// 初始化提出问题界面
        /// </summary>
        private void InitQuestions()
        {
            // Loads the "ClarifyForBiddingDoc" plugin into pnlObjectionMain. It tells the plugin
            // the bulletin with SenderName "bulletin" and Data set to the id, a different message
            // shape from the documents plugin. The plugin's messages go to
            // ipd_SubmitReceviceMessage.
            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    ProjectDetailInfoNavi projectDetailInfoNavi = PluginsController.Instance.GetPlugin(@"ClarifyForBiddingDoc");
                    string path = Path.Combine(Application.StartupPath, projectDetailInfoNavi.Path);
                    IProjectDetails ipd = QuestionsController.CreateOperation(path, projectDetailInfoNavi.ClassType);
                    if (ipd != null)
                    {
                        ipd.ReceviceMessage += this.ipd_SubmitReceviceMessage;
                        ipd.Init(Consts.tenderProjectPacks);
                        BroadcastMsgForPM msg = new BroadcastMsgForPM();

                        msg.SenderName = "bulletin";
                        msg.Data = currentBulletinInfo.BulletinId;
                        ipd.SendMessage(msg);
                        var body = ipd as Control;
                        body.Dock = DockStyle.Fill;
                        body.Parent = this.pnlObjectionMain;
                        body.Visible = true;
                        body.BringToFront();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-问题初始化失败", ex);
            }
        }

        private void ipd_SubmitReceviceMessage(BroadcastMsgForPM msg)
        {
            // Shared handler for the document and question plugins. Extras "RefData" reloads the
            // documents tab; any other message, null included, opens the ask-question view.
            if (msg != null)
            {
                if (!string.IsNullOrEmpty(msg.Extras) && msg.Extras.Equals("RefData"))
                {
                    InitBiddingDocuments();
                }
                else
                {
                    InitSubmitQuestion();
                }
            }
            else
            {
                InitSubmitQuestion();
            }



        }


        private void InitSubmitQuestion()
        {
            // Replaces the side panel's content with the ask-question view. The first time, it
            // reads otherPlugins.xml from Config\TenderMethods two folders above this assembly's
            // folder and loads the "AskQuestionForBiddingDoc" entry relative to that same folder.
            // Later calls re-add the view cached by lblBack_Click.
            try
            {
                panelSubmitQuestion.Visible = true;
                pnlBiddingDetailLeft.Controls.Clear();
                if (_submitControl == null)
                {
                    string configPath = Path.Combine(Directory.GetParent(Directory.GetParent(Path.GetDirectoryName(this.GetType().Assembly.Location)).FullName)?.ToString() + "\\Config\\TenderMethods\\", "otherPlugins.xml");
                    var list = QuestionsController.Instance.GetObjectionConfigList(configPath);
                    if (list != null && list.Count > 0)
                    {
                        string path = Path.GetDirectoryName(this.GetType().Assembly.Location);
                        path = Directory.GetParent(Directory.GetParent(path).FullName).FullName;
                        string filePath = "";
                        IProjectDetails ipd = null;
                        foreach (var item in list)
                        {
                            if (item.PluginName == "AskQuestionForBiddingDoc")
                            {
                                filePath = Path.Combine(path, item.Path);
                                ipd = QuestionsController.CreateOperation(filePath, item.ClassType);
                                if (ipd != null)
                                {
                                    ipd.ReceviceMessage += this.ipd_SubmitOverReceviceMessage;
                                    ipd.Init(Consts.tenderProjectPacks);
                                    Form body = ipd as Form;
                                    // A Form must stop being top-level before it can be placed
                                    // inside a panel.
                                    body.TopLevel = false;
                                    body.Dock = DockStyle.Fill;
                                    body.Parent = this.pnlBiddingDetailLeft;
                                    body.Visible = true;
                                    body.BringToFront();
                                }
                            }
                        }
                    }
                }
                else
                {
                    this.pnlBiddingDetailLeft.Controls.Add(_submitControl);

                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-提出问题初始化失败", ex);
            }
        }

        private void ipd_SubmitOverReceviceMessage(BroadcastMsgForPM msg)
        {
            // A finished submission returns to the normal side panel and drops the cached view, so
            // the next question starts from a new plugin instance.
            lblBack_Click(lblBack, new EventArgs());
            _submitControl = null;
        }



        private void lblBack_Click(object sender, EventArgs e)
        {
            // Leaves the ask-question view. It caches the side panel's first control in
            // _submitControl, restores the documents and countdown blocks, and reloads the
            // question plugin.
            panelSubmitQuestion.Visible = false;
            _submitControl = this.pnlBiddingDetailLeft.Controls[0];
            this.pnlBiddingDetailLeft.Controls.Clear();
            this.pnlBiddingDetailLeft.Controls.Add(this.pnlBiddingDocument);
            this.pnlBiddingDetailLeft.Controls.Add(this.pnlTime);
            this.InitQuestions();
        }

        private void lblQuestion_Click(object sender, EventArgs e)
        {
            // Switches to the question tab. It moves the underline, shows pnlObjectionMain, and
            // shows the no-data panel only while that panel has no children, then loads the
            // question plugin into it.
            pnlBDLine.Visible = false;
            pnlOLine.Visible = true;
            pnlObjectionMain.Visible = true;
            pnlObjectionMain.BringToFront();
            if (pnlObjectionMain.Controls.Count > 0)
            {
                pnlBiddingNoData.Visible = false;
            }
            else
            {
                pnlBiddingNoData.Visible = true;

            }
            this.InitQuestions();
        }

        private void lblBiddingDocuments_Click(object sender, EventArgs e)
        {
            // Switches back to the documents tab, reloading it, and moves the underline.
            this.InitBiddingDocuments();

            pnlObjectionMain.Visible = false;
            pnlBDLine.Visible = true;
            pnlOLine.Visible = false;

            pnlBidMain.Visible = true;
            pnlBidMain.BringToFront();
        }

        private void flpBiddingList_ControlAdded(object sender, ControlEventArgs e)
        {


            // Shows the "more" button as soon as the titles' preferred width exceeds the strip. It
            // is never hidden here; pnlBiddingList_SizeChanged handles both directions.
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (flpBiddingList.PreferredSize.Width > flpBiddingList.Width)
                {
                    pnlBiddingListMore.Visible = true;
                }
            });
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Reloads through Init with the stored packs, so it resets and reloads the way a host
            // call would. The Refresh override also lands here.
            if (!isBusy)
            {
                Init(Consts.tenderProjectPacks);
            }
            else
            {
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("dangqianzhengzaixiazaigonggaozhengwenqingshaohou", "当前正在下载公告正文，请稍后！"));
            }
        }


        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The first load happens here, once the form is on screen. LoadData then sets hasInit
            // for later Init calls.
            ResetForm();
            LoadData();
        }

        private void flpAttachments_ControlAdded(object sender, ControlEventArgs e)
        {

            // Turns on the "more" button once the summed widths of the strip's controls plus the
            // new control exceed the strip width. It is not turned off here.
            int conWidth = 0;

            foreach (Control con in flpAttachments.Controls)
            {
                conWidth = conWidth + con.Width;
            }
            if ((e.Control.Width + conWidth) > flpAttachments.Width)
            {
                pnlAttachmentsMore.Visible = true;
            }
        }
        /// <summary>
        /// 点击箭头图片展示总数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picToggle_Click(object sender, EventArgs e)
        {
            // Toggles the content-change dropdown, and the arrow image shows its state. Opening
            // adds the prepared rows and sizes the dropdown to at most twenty rows; four rows of
            // 30 give 4 × 30 + 6 = 126. It places the dropdown 6 pixels under the note bar and
            // parents it to the side panel.
            if (pnlContentChangeList.Visible)
            {
                pnlContentChangeList.Visible = false;
                picToggle.Image = Resources.arrow_down_1_;
            }
            else
            {
                try
                {
                    if (contentChangeItemList != null && contentChangeItemList.Count >= 0)
                    {
                        pnlContentChangeList.Padding = new Padding(1, 1, 1, 1);

                        pnlContentChangeList.Controls.AddRange(contentChangeItemList.ToArray());
                        pnlContentChangeList.AutoScroll = true;
                        pnlContentChangeList.Width = pnlBiddingDetailLeft.Width - 2;
                        if (contentChangeItemList.Count > 20)
                        {
                            pnlContentChangeList.Height = 20 * contentChangeItemList[0].Height;
                        }
                        else
                        {
                            pnlContentChangeList.Height = contentChangeItemList[0].Height * contentChangeItemList.Count + 6;
                        }

                        pnlContentChangeList.Location = new System.Drawing.Point(1, pnlHasChange.Location.Y + pnlHasChange.Height + 6);

                        pnlContentChangeList.Parent = pnlBiddingDetailLeft;
                        pnlContentChangeList.Visible = true;
                        pnlContentChangeList.BringToFront();
                    }
                }
                catch (Exception exx)
                {
                    LogHelper.WriteLog("展示更多内容变更失败", exx);
                }
                picToggle.Image = Resources.arrow_down;
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Frees the PDF viewer, unregisters the message filter added in the constructor, and
            // disposes the form.
            try
            {
                PDFShow.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-释放PDF失败", ex);
            }

            Application.RemoveMessageFilter(this);
            Dispose();
        }

        private void pnlBiddingList_SizeChanged(object sender, EventArgs e)
        {
            // Shows the "more" button while the titles overflow the strip and hides it otherwise.
            if (flpBiddingList.PreferredSize.Width > flpBiddingList.Width)
            {
                pnlBiddingListMore.Visible = true;
            }
            else
            {
                pnlBiddingListMore.Visible = false;
            }
        }

        private void lblName_Click(object sender, EventArgs e)
        {

        }

        private void pnlAttachmentTitle_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this form overrides to
        /// reset and reload: while the enabled state changes (a modal box such as the loading box
        /// opens or closes) Refresh only repaints, as .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            enabledChanging = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }

        public override void Refresh()
        {
            // Outside that window, a call reloads the whole form through lblRefresh_Click.
            // InitBiddingList passes this method as the network warning's retry action.
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            this.lblRefresh_Click(lblRefresh, new EventArgs());
        }

        private void pnlShowHide_SizeChanged(object sender, EventArgs e)
        {
            pnlShowHide.Location = new System.Drawing.Point(pnlBiddingDetailLeft.Location.X - pnlShowHide.Width - 1, (pnlBiddingDetailLeft.Height - pnlShowHide.Height) / 2);
        }

        /// <summary>
        /// 展开、收起右侧的窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblShowHide_Click(object sender, EventArgs e)
        {
            // Collapses the side panel to 1 pixel or restores it to 340, swaps the image, and
            // moves the tab to the panel's new left edge.
            if (pnlBiddingDetailLeft.Width > 1)
            {
                pnlBiddingDetailLeft.Width = 1;
                lblShowHide.Image = Resources.backsecond2;
            }
            else
            {
                pnlBiddingDetailLeft.Width = 340;
                lblShowHide.Image = Resources.zhedie;
            }
            pnlShowHide.Location = new System.Drawing.Point(pnlBiddingDetailLeft.Location.X - pnlShowHide.Width - 1, (pnlBiddingDetailLeft.Height - pnlShowHide.Height) / 2);
        }

        private void lblShowHide_MouseEnter(object sender, EventArgs e)
        {
            // On hover the tab widens from 27 to 57 pixels and shows a "收起" or "展开" caption
            // matching the panel state. MouseLeave narrows it again.
            if (pnlBiddingDetailLeft.Width > 1)
            {
                lblShowHide.Image = Resources.zhedie;
                lblShowHide.Text = Consts.GetLangHelperInstance().GetValueByKey("shouqi", "收起 ");
            }
            else
            {
                lblShowHide.Image = Resources.backsecond2;
                lblShowHide.Text = Consts.GetLangHelperInstance().GetValueByKey("zhankai", "展开 ");
            }

            pnlShowHide.Width = 57;
        }

        private void lblShowHide_MouseLeave(object sender, EventArgs e)
        {
            lblShowHide.Text = "";
            pnlShowHide.Width = 27;
        }

        /// <summary>
        /// 换肤：报名按钮用宿主的主色
        /// </summary>
        public void SkinChange(Color primaryColor)
        {
            btnApply.BackColor = primaryColor;
        }

        /// <summary>
        /// 登录完成后继续报名（插件收到 loginFinsh/apply）
        /// </summary>
        public void ShowApplyForm()
        {
            // Reuses the apply button's click path, so the same mode checks run.
            btnApply_Click(btnApply, EventArgs.Empty);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // There are two apply modes, chosen by GetWithoutInfoApplyFunction. In "01" mode it
            // calls ApplyWithoutInfo for the selected pack and, on success, refetches the signup
            // state. Otherwise it opens the "Apply" plugin as a dialog with a project copy that
            // carries the current bulletin's packs, and refetches only when the dialog returns OK.
            // Any exception shows a retry message.
            try
            {
                if (ApplyController.Instance.GetWithoutInfoApplyFunction() == "01")
                {
                    messageInfo = new MessageInfo();
                    if (ApplyController.Instance.ApplyWithoutInfo(Consts.tenderProjectPacks.TenderId, PackInfoSelected.PackId, PackInfoSelected.StageId, ref messageInfo))
                    {
                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("canyuchenggong", "参与成功！"));
                        CtrlLoading.NewInstance(this).ShowMsssage(OnGetApplyStatus, Consts.GetLangHelperInstance().GetValueByKey("请求数据中", "请求参与数据中..."));
                        OnGetApplyStatusReady();
                    }
                    else
                    {
                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("canyushibai", "参与失败：" + messageInfo.MessageDesc));
                        LogHelper.WriteLog("招标公告-参与失败：" + messageInfo.MessageDesc);
                    }
                }
                else
                {
                    IProjectDetailsT ipd = PluginsContainer.Resolve<IProjectDetailsT>("Apply", IOCConsts.LifeType.Singleton);
                    if (ipd != null)
                    {

                        TenderProjectPacks tpp = new TenderProjectPacks();
                        tpp.PackInfoList = new List<PackInfo>();
                        tpp.TenderNo = Consts.tenderProjectPacks.TenderNo;
                        tpp.TenderNoNumber = Consts.tenderProjectPacks.TenderNoNumber;
                        tpp.TenderName = Consts.tenderProjectPacks.TenderName;
                        tpp.PackInfoList = currentBulletinInfo.PackList;
                        ipd.Init<TenderProjectPacks>(tpp);
                        DialogResult dr = ipd.MainForm.ShowDialog(this);
                        if (dr == DialogResult.OK)
                        {
                            CtrlLoading.NewInstance(this).ShowMsssage(OnGetApplyStatus, Consts.GetLangHelperInstance().GetValueByKey("jiazaibaomingxinxizhong", "加载报名信息中..."));
                            OnGetApplyStatusReady();
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("dakaibaomingchuangtishibaiqingchongshi", "打开报名窗体失败,请重试!"));
                        LogHelper.WriteLog("招标公告-实例化报名插件失败");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("qidongbaomingshibaiqingchongshi", "启动报名失败,请重试!"));
                LogHelper.WriteLog("招标公告-启动报名失败", ex);
            }
        }

        private void OnGetApplyStatus()
        {
            // Fetches the signup records for the current bulletin into applyModels, clearing
            // applyStatus first. The finally block sets a fallback message and signals the worker
            // queued in OnGetApplyStatusReady.
            try
            {
                autoResetEventApply.Reset();
                applyStatus = "";
                messageInfo = new MessageInfo();
                applyModels = ApplyController.Instance.GetApplyStatus(currentBulletinInfo.BulletinId, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-获取报名状态失败", ex);
            }
            finally
            {
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("huoqubaomingzhuangtaishibai", "获取报名状态失败");
                }
                autoResetEventApply.Set();
            }
        }

        private void OnGetApplyStatusReady()
        {
            // Queues a worker that waits for the fetch and turns the result into applyStatus. In
            // "01" mode only the selected pack counts. Without a record, the code is "05" before
            // signup opens, "04" after it closes, and "00" otherwise. With a record, it is "01"
            // when the record says so, and otherwise "00" or "04" by HasOverSignupTime. Every
            // return passes through finally, so SetApplyFinishStyle always runs.
            ThreadPool.QueueUserWorkItem(x =>
            {
                autoResetEventApply.WaitOne();
                try
                {
                    if (ApplyController.Instance.GetWithoutInfoApplyFunction() == "01")
                    {
                        applyModelselect = applyModels?.Find(y => y.StageId == PackInfoSelected.StageId);
                        if (applyModelselect == null)
                        {
                            if (!ApplyController.Instance.IsStartApply(PackInfoSelected.SignupStartTime))
                            {
                                applyStatus = "05";
                            }
                            else if (ApplyController.Instance.IsOverEndTimeBySinglePackInfo(PackInfoSelected))
                            {
                                applyStatus = "04";

                            }
                            else
                            {
                                applyStatus = "00";
                            }
                            return;
                        }
                        PackInfoSelected.SignupStatus = applyModelselect.ApplyStatus;
                        if (!PackInfoSelected.HasOverSignupTime)
                        {
                            applyStatus = "00";
                        }
                        else
                        {
                            applyStatus = "04";
                        }
                        if (applyModelselect.ApplyStatus == "01")
                        {
                            applyStatus = "01";
                        }
                    }
                    else
                    {
                        // Other mode with no records: "05" when no pack has opened signup, "04"
                        // when the bulletin's signup has ended, "00" otherwise.
                        if (applyModels == null || applyModels.Count <= 0)
                        {
                            if (currentBulletinInfo.PackList.Find(xx => ApplyController.Instance.IsStartApply(xx.SignupStartTime)) == null)
                            {
                                applyStatus = "05";
                            }
                            else if (ApplyController.Instance.IsOverEndTime(currentBulletinInfo))
                            {
                                applyStatus = "04";
                            }
                            else
                            {
                                applyStatus = "00";
                            }
                            return;
                        }
                        // Copies each record's ApplyStatus onto the bulletin pack with the same
                        // StageId, so the pack filter below sees current states.
                        foreach (var item in applyModels)
                        {
                            PackInfo packInfo = currentBulletinInfo.PackList.Find(xs => xs.StageId == item.StageId);
                            if (packInfo != null)
                            {
                                packInfo.SignupStatus = item.ApplyStatus;
                            }
                        }
                        // No bulletin pack has a record: "00" while any pack is still open,
                        // otherwise "04".
                        if (currentBulletinInfo.PackList.Find(xx => applyModels.Find(xxx => xxx.StageId == xx.StageId) != null) == null)
                        {
                            if (currentBulletinInfo.PackList.Find(xx => !xx.HasOverSignupTime) != null)
                            {
                                applyStatus = "00";
                            }
                            else if (currentBulletinInfo.PackList.Find(xx => !xx.HasOverSignupTime) == null)
                            {
                                applyStatus = "04";
                            }
                        }
                        else if (currentBulletinInfo.PackList.Count == applyModels.Count && applyModels.Find(xs => (string.IsNullOrEmpty(xs.ApplyStatus) || xs.ApplyStatus == "00")) == null)
                        {
                            // Every pack has a record and none of them is empty or "00": signed up
                            // for all.
                            applyStatus = "01";
                        }
                        else
                        {
                            // Mixed case. Packs that can still sign up are those that need signup
                            // and have no status, or those with status "00", provided their window
                            // is open now. None left gives "01"; some left gives "06", which shows
                            // both buttons. For example, three packs, two records of "01" and a
                            // third pack needing signup and still open gives "06".
                            List<PackInfo> packList = currentBulletinInfo.PackList.FindAll(xs => ((xs.IsNeedSignup == "01" && string.IsNullOrEmpty(xs.SignupStatus)) || xs.SignupStatus == "00") && !ApplyController.Instance.IsOverEndTime(xs.SignupEndTime) && ApplyController.Instance.IsStartApply(xs.SignupStartTime));
                            if (packList == null || packList.Count <= 0)
                            {
                                applyStatus = "01";
                            }
                            else
                            {
                                applyStatus = "06";
                            }
                        }


                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("招标公告-设置报名失败", ex);
                }
                finally
                {
                    SetApplyFinishStyle();
                }
            });
        }

        private void SetApplyFinishStyle()
        {
            // Lays out the signup panel for applyStatus. "01" shows only the view button, disabled
            // as "已参与" in "01" mode. "04" shows the closed label. "00" shows the apply button, 147
            // wide with the participate caption in "01" mode or 120 wide as "报名" otherwise. "05"
            // shows the not-yet-open panel with its refresh button. Any other value puts apply at
            // x 46 with the view button 6 pixels to its right.
            FormController.Instance.ControlInvoke(this, () =>
           {
               switch (applyStatus)
               {
                   case "01":                                                                              //已报名
                       pnlNotStartApply.Visible = false;
                       btnApply.Visible = false;
                       lblIsOverApplyTime.Visible = false;
                       btnWatchApplyInfo.Visible = true;

                       if (ApplyController.Instance.GetWithoutInfoApplyFunction() == "01")
                       {
                           btnWatchApplyInfo.Enabled = false;
                           btnWatchApplyInfo.Text = "已参与";
                           // When the picker is visible, the button is pushed down by the picker's
                           // height and centred in the space below it.
                           btnWatchApplyInfo.Location = new System.Drawing.Point((pnlNotStartApply.Width - btnWatchApplyInfo.Width) / 2, cmbPack.Visible ? cmbPack.Height + (pnlNotStartApply.Height - btnWatchApplyInfo.Height) / 2 : (pnlApplyInfo.Height - btnWatchApplyInfo.Height) / 2);
                       }
                       else
                       {
                           btnWatchApplyInfo.Enabled = true;
                           btnWatchApplyInfo.Text = "查看报名情况";
                           // Centred across the designed panel width: (338 − 120) / 2 = 109.
                           btnWatchApplyInfo.Location = new System.Drawing.Point((pnlApplyInfo.Width - btnWatchApplyInfo.Width) / 2, (pnlApplyInfo.Height - btnWatchApplyInfo.Height) / 2);
                       }
                       break;
                   case "04":                                                                              //已截止报名
                       pnlNotStartApply.Visible = false;
                       btnApply.Visible = false;
                       lblIsOverApplyTime.Visible = true;
                       btnWatchApplyInfo.Visible = false;
                       lblIsOverApplyTime.Location = new System.Drawing.Point((pnlApplyInfo.Width - lblIsOverApplyTime.Width) / 2, lblIsOverApplyTime.Location.Y);
                       break;
                   case "00":                                                                              //没报名
                       pnlNotStartApply.Visible = false;
                       btnApply.Visible = true;
                       lblIsOverApplyTime.Visible = false;
                       btnWatchApplyInfo.Visible = false;
                       if (ApplyController.Instance.GetWithoutInfoApplyFunction() == "01")
                       {
                           btnApply.Text = "是否参与此项目投标";
                           btnApply.Width = 147;
                           btnApply.Location = new System.Drawing.Point((pnlNotStartApply.Width - btnApply.Width) / 2, cmbPack.Visible ? cmbPack.Height + (pnlNotStartApply.Height - btnApply.Height) / 2 : (pnlApplyInfo.Height - btnApply.Height) / 2);
                       }
                       else
                       {
                           btnApply.Width = 120;
                           btnApply.Text = "报名";
                           btnApply.Location = new System.Drawing.Point((pnlApplyInfo.Width - btnApply.Width) / 2, (pnlApplyInfo.Height - btnApply.Height) / 2);
                       }
                       break;
                   case "05":                                                                               //未到报名时间
                       pnlNotStartApply.Visible = true;
                       btnApply.Visible = false;
                       lblIsOverApplyTime.Visible = false;
                       btnWatchApplyInfo.Visible = false;
                       break;
                   default:
                       pnlNotStartApply.Visible = false;
                       btnApply.Visible = true;
                       lblIsOverApplyTime.Visible = false;
                       btnWatchApplyInfo.Visible = true;
                       if (ApplyController.Instance.GetWithoutInfoApplyFunction() == "01")
                       {
                           btnWatchApplyInfo.Enabled = false;
                           btnWatchApplyInfo.Text = "已报名";
                           btnWatchApplyInfo.Location = new System.Drawing.Point(btnApply.Location.X + btnApply.Width + 6, cmbPack.Visible ? (pnlNotStartApply.Height - btnWatchApplyInfo.Height) / 2 : btnWatchApplyInfo.Location.Y);
                       }
                       else
                       {
                           btnWatchApplyInfo.Enabled = true;
                           btnWatchApplyInfo.Text = "查看报名情况";
                           btnWatchApplyInfo.Location = new System.Drawing.Point(btnApply.Location.X + btnApply.Width + 6, btnWatchApplyInfo.Location.Y);
                       }
                       btnApply.Location = new System.Drawing.Point(46, btnApply.Location.Y);
                       break;
               }

           });
        }

        private void btnWatchApplyInfo_Click(object sender, EventArgs e)
        {
            // Opens the "WatchApplyInfo" plugin as a dialog for the current bulletin and project.
            // An OK result refetches the signup state.
            try
            {
                IProjectDetailsT ipd = PluginsContainer.Resolve<IProjectDetailsT>("WatchApplyInfo", IOCConsts.LifeType.Singleton);
                if (ipd != null)
                {
                    ApplyModel am = new ApplyModel();
                    am.BulletinId = currentBulletinInfo.BulletinId;
                    am.TenderProjectPacks = Consts.tenderProjectPacks;
                    ipd.Init<ApplyModel>(am);
                    DialogResult dr = ipd.MainForm.ShowDialog(this);
                    if (dr == DialogResult.OK)
                    {
                        CtrlLoading.NewInstance(this).ShowMsssage(OnGetApplyStatus, Consts.GetLangHelperInstance().GetValueByKey("jiazaibaomingxinxizhong", "加载报名信息中..."));
                        OnGetApplyStatusReady();
                    }
                }
                else
                {
                    MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("dakaichakanbaomingchuangtishibaiqingchongshi", "打开查看报名窗体失败,请重试!"));
                    LogHelper.WriteLog("招标公告-实例化查看报名插件失败");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("dakaichakanbaomingchuangtishibaiqingchongshi", "打开查看报名窗体失败,请重试!"));
                LogHelper.WriteLog("招标公告-查看报名失败", ex);
            }
        }

        private void btnRefreshApply_Click(object sender, EventArgs e)
        {
            // Manual refetch, triggered from the not-yet-open panel.
            CtrlLoading.NewInstance(this).ShowMsssage(OnGetApplyStatus, Consts.GetLangHelperInstance().GetValueByKey("jiazaibaomingxinxizhong", "加载报名信息中..."));
            OnGetApplyStatusReady();
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Watches mouse moves across the application. Only while olvStatus is set and the
            // cursor is over the attachment strip does it grow the area to 260 pixels and swap the
            // strip for the list view, sending the show/hide tab behind. Every branch returns
            // false, so no message is swallowed, and a list view already visible is left alone.
            if (olvStatus)
            {
                if (m.Msg == WM_MOUSEMOVE)
                {
                    if (flpAttachments.RectangleToScreen(flpAttachments.DisplayRectangle).Contains(MousePosition))
                    {
                        if (pnlAttachmentList.Visible)
                        {
                            return false;
                        }

                        pnlShowAttachments.Height = 260;
                        pnlAttachmentList.Visible = true;
                        pnlAttachments.Visible = false;
                        pnlShowHide.SendToBack();
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        private void btnOlvClose_Click(object sender, EventArgs e)
        {
            // Reverses the hover swap: hides the list view, shrinks the area back to the strip
            // height, and brings the show/hide tab forward.
            pnlAttachmentList.Visible = false;
            pnlShowAttachments.Height = pnlAttachments.Height;
            pnlAttachments.Visible = true;
            pnlShowHide.BringToFront();
        }

        private void olvAttachmentList_CellClick(object sender, CellClickEventArgs e)
        {
            // Dispatches by column. The look column opens the attachment and the export column
            // saves a copy; other cells and rows that are not attachments do nothing.
            if (!(e.Item.RowObject is AttachmentFile attachmentFile))
            {

            }
            else
            {
                if (e.ColumnIndex == olvLook.Index)
                {
                    this.LookAttachmentFile(attachmentFile);
                }
                if (e.ColumnIndex == olvExport.Index)
                {
                    this.ExportAttachmentFile(attachmentFile);
                }
            }

        }

        private static bool IsInsideFolder(string baseFolder, string filePath)
        {
            // Tells whether filePath resolves to a location under baseFolder. Both are made
            // absolute and the base gets a trailing separator, so a base of C:\cache does not
            // match C:\cache2\x; the prefix test ignores case. An empty base means the current
            // directory, and any path error returns false. Example: base C:\cache with a file name
            // of ..\x.pdf resolves to C:\x.pdf and fails.
            try
            {
                string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                return Path.GetFullPath(filePath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void LookAttachmentFile(AttachmentFile attachmentFile)
        {
            // Opens an attachment from the cache at Id.Ext under the attachment folder. A missing
            // file is downloaded, and FileTransOver opens it. A cached PDF opens modally in
            // FrmShowPDF; other types open through the shell. A path that resolves outside the
            // folder is refused with a message.
            string filePath = Path.Combine(Consts.BiddingInfoAttachmentFilePath, attachmentFile.Id + "." + attachmentFile.Ext);
            if (!IsInsideFolder(Consts.BiddingInfoAttachmentFilePath, filePath))
            {
                MessageBox.Show(this, "打开附件失败!");
                LogHelper.WriteLog("招标公告-附件路径无效：" + filePath);
                return;
            }
            if (!File.Exists(filePath))
            {
                try
                {
                    IDownloadFile df = ProjectManagerCommonInfo.Controller.DownloadFileController.Instance.GetDownloadFileInf(attachmentFile.DownloadUrl, filePath, Consts.MeberShip.LoginAccount.AccessToken);
                    df.FileTranOver -= FileTransOver;
                    df.FileTransferException -= this.FileTransException;
                    df.FileTranOver += FileTransOver;
                    df.FileTransferException += this.FileTransException;
                    df.DownFile();
                }
                catch
                {
                    // If starting the download throws, any partly written file is deleted, so the
                    // next attempt does not take it for a cached copy.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
            }
            else
            {
                if (Path.GetExtension(filePath).ToLower() == ".pdf")
                {
                    using (FrmShowPDF frmShowPDF = new FrmShowPDF(filePath, attachmentFile.Name))
                    {
                        frmShowPDF.ShowDialog(this);
                    }
                }
                else
                {
                    try
                    {
                        Process.Start(filePath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "打开附件失败!");
                        LogHelper.WriteLog("招标公告-下载附件后打开失败", ex);
                    }
                }
            }

        }
        /// <summary>
        /// 另存为下载成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            // Shared completion handler for view and export downloads, told apart by isSaveAs. An
            // export copies the downloaded cache file over saveAsFilePath, offers to open its
            // folder, and clears the flag. A view opens non-PDF files through the shell.
            if (!isSaveAs)
            {
                if (Path.GetExtension(fileName).ToLower() == ".pdf")
                {
                    FormController.Instance.ControlInvoke(this, () =>
                        {
                        });

                }
                else
                {
                    Process.Start(fileName);
                }
            }
            else
            {
                try
                {
                    File.Copy(fileName, saveAsFilePath, true);
                    if (DialogResult.OK == MessageBox.Show(this, "保存完成，是否打开所在目录?", "提示", MessageBoxButtons.OKCancel))
                    {
                        Process.Start(Path.GetDirectoryName(saveAsFilePath));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "文件保存失败！");
                    LogHelper.WriteLog("文件另存为失败", ex);
                }
                isSaveAs = false;
            }
        }
        /// <summary>
        /// 另存为下载失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            // Clears the export flag first, so a later view download is not handled as an export,
            // then aborts the transfer.
            isSaveAs = false;
            MessageBox.Show(this, "文件下载失败，请重试！");
            LogHelper.WriteLog("公告附件下载失败", exception);
            abort = true;
        }
        private void ExportAttachmentFile(AttachmentFile attachmentFile)
        {
            // Asks for a target path filtered to the attachment's extension, then copies from the
            // cache. When the cache file is missing, it is downloaded first with the form disabled
            // and isSaveAs set, and FileTransOver finishes the copy.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = attachmentFile.Name;
            saveFileDialog.Filter = "文件|*." + attachmentFile.Ext;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FilterIndex = 1;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string filePath;
                saveAsFilePath = saveFileDialog.FileName;
                filePath = Path.Combine(Consts.BiddingInfoAttachmentFilePath, attachmentFile.Id + "." + attachmentFile.Ext);
                if (!IsInsideFolder(Consts.BiddingInfoAttachmentFilePath, filePath))
                {
                    MessageBox.Show(this, "文件保存失败！");
                    LogHelper.WriteLog("招标公告-附件路径无效：" + filePath);
                    return;
                }
                if (!File.Exists(filePath))
                {
                    // Disabling the form passes through OnEnabledChanged, where the
                    // enabledChanging guard keeps Refresh from starting a reload.
                    this.Enabled = false;
                    try
                    {
                        isSaveAs = true;
                        IDownloadFile df = ProjectManagerCommonInfo.Controller.DownloadFileController.Instance.GetDownloadFileInf(attachmentFile.DownloadUrl, filePath, Consts.MeberShip.LoginAccount.AccessToken);
                        df.FileTranOver -= FileTransOver;
                        df.FileTransferException -= this.FileTransException;
                        df.FileTranOver += FileTransOver;
                        df.FileTransferException += this.FileTransException;
                        df.DownFile();
                    }
                    catch
                    {
                        isSaveAs = false;
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                    }
                }
                else
                {
                    try
                    {

                        File.Copy(filePath, saveAsFilePath, true);
                        if (DialogResult.OK == MessageBox.Show(this, "保存完成，是否打开所在目录?", "提示", MessageBoxButtons.OKCancel))
                        {
                            Process.Start(Path.GetDirectoryName(saveAsFilePath));
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "文件保存失败！");
                        LogHelper.WriteLog("文件另存为失败", ex);
                    }



                }
            }
        }

        private void olvAttachmentList_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Link columns use a 12-pixel regular font instead of the list's 18-pixel bold one.
            if (e.ColumnIndex == olvLook.Index)
            {
                e.SubItem.Font = new System.Drawing.Font(olvAttachmentList.Font.FontFamily, 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            }
            if (e.ColumnIndex == olvExport.Index)
            {
                e.SubItem.Font = new System.Drawing.Font(olvAttachmentList.Font.FontFamily, 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }

        private void olvAttachmentList_CellOver(object sender, CellOverEventArgs e)
        {
            // Hand cursor over the two link columns, default cursor elsewhere.
            if (e.Column == olvExport)
            {
                if (olvAttachmentList.Cursor != Cursors.Hand)
                {
                    olvAttachmentList.Cursor = Cursors.Hand;
                }
            }
            else if (e.Column == olvLook)
            {
                if (olvAttachmentList.Cursor != Cursors.Hand)
                {
                    olvAttachmentList.Cursor = Cursors.Hand;
                }
            }
            else
            {
                olvAttachmentList.Cursor = Cursors.Default;
            }
        }

        private void flpAttachments_SizeChanged(object sender, EventArgs e)
        {
            CalculatedCapacity();
        }
        private void CalculatedCapacity()
        {
            // Sets olvStatus when the attachments outnumber the 200-pixel slots that fit across
            // the strip. A 599-pixel strip holds 599 / 200 = 2 slots, so three attachments turn it
            // on. With no attachments or no bulletin, the flag keeps its previous value.
            if (bulletinInfo != null)
            {
                if (bulletinInfo.AttachmentList != null && bulletinInfo.AttachmentList.Count > 0)
                {
                    int sum = flpAttachments.Width / 200;
                    if (bulletinInfo.AttachmentList.Count > sum)
                    {
                        olvStatus = true;
                    }
                    else
                    {
                        olvStatus = false;
                    }
                }
            }

        }

        private void CmbPack_SelectedIndexChanged(object sender, EventArgs e)
        {
            // .NET raises TextChanged (handled below) when the drop-down list's choice changes;
            // Mono's ComboBox raises only SelectedIndexChanged, so there the chosen pack is taken here.
            if (Type.GetType("Mono.Runtime") != null)
                CmbPack_TextChanged(sender, e);
        }

        private void CmbPack_TextChanged(object sender, EventArgs e)
        {
            // Switches the signup panel to the picked pack. It finds the bulletin pack with the
            // shown name, takes its signup record, and recomputes applyStatus by the same rules as
            // the "01" branch of OnGetApplyStatusReady, without a new fetch. Nothing happens while
            // the picker is hidden.
            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (!cmbPack.Visible)
                    {
                        return;
                    }
                    foreach (PackInfo pi in bulletinInfo.PackList)
                    {
                        if (pi.PackName == cmbPack.SelectedItem.ToString())
                        {
                            PackInfoSelected = pi;
                            applyModelselect = applyModels?.Find(x => x.StageId == pi.StageId);
                            break;
                        }
                    }
                    if (bulletinInfo.PackList.Find(x => x.IsNeedSignup == "01") != null)
                    {

                        pnlApplyInfo.Visible = true;

                    }
                    else
                    {
                        pnlApplyInfo.Visible = false;
                    }
                    if (applyModelselect == null)
                    {
                        if (!ApplyController.Instance.IsStartApply(PackInfoSelected.SignupStartTime))
                        {
                            applyStatus = "05";
                        }
                        else if (ApplyController.Instance.IsOverEndTimeBySinglePackInfo(PackInfoSelected))
                        {
                            applyStatus = "04";

                        }
                        else
                        {
                            applyStatus = "00";
                        }
                    }
                    else
                    {
                        PackInfoSelected.SignupStatus = applyModelselect.ApplyStatus;
                        if (!PackInfoSelected.HasOverSignupTime)
                        {
                            applyStatus = "00";
                        }
                        else
                        {
                            applyStatus = "04";
                        }
                        if (applyModelselect.ApplyStatus == "01")
                        {
                            applyStatus = "01";
                        }
                    }
                    SetApplyFinishStyle();

                });
            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("qiehuanbaomingbiaoduanshibai", "切换报名的标段失败,请重试!"));
                });
                LogHelper.WriteLog("切换报名的标段失败", ex);
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Designer dispose pattern: disposes the container that owns the menus and tooltips,
            // then the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout. pnlMain and the title bar start hidden. The side panel docks right at
        /// 340 pixels and stacks the signup, countdown and document blocks; the right side holds
        /// the PDF area above a 60-pixel attachment strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle11 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle12 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle13 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle14 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle15 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle16 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle17 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle18 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle19 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle20 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle21 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle22 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle23 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle24 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle25 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle26 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle27 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle28 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle29 = new TBorderRenderStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBiddingDetailMain = new PanelEx();
            this.pnlShowHide = new PanelEx();
            this.lblShowHide = new LabelRound();
            this.pnlBiddingInfoRight = new PanelEx();
            this.pnlShow = new System.Windows.Forms.Panel();
            this.pnlLoading = new PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlShowAttachments = new System.Windows.Forms.Panel();
            this.pnlAttachmentList = new System.Windows.Forms.Panel();
            this.olvAttachmentList = new ObjectListViewEx.ObjectListView();
            this.olvPicture = new ObjectListViewEx.OLVColumn();
            this.olvName = new ObjectListViewEx.OLVColumn();
            this.olvLook = new ObjectListViewEx.OLVColumn();
            this.olvExport = new ObjectListViewEx.OLVColumn();
            this.pnlTip = new PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.pnlAttachments = new PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentTitle = new PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlAttachmentsMore = new PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlBiddingDetailLeft = new PanelEx();
            this.pnlBiddingDocument = new PanelEx();
            this.pnlBidMain = new PanelEx();
            this.pnlBiddingNoData = new PanelEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlObjectionMain = new PanelEx();
            this.panelEx1 = new PanelEx();
            this.pnlO = new PanelEx();
            this.pnlOLine = new PanelEx();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.pnlBD = new PanelEx();
            this.pnlBDLine = new PanelEx();
            this.lblBiddingDocuments = new System.Windows.Forms.Label();
            this.pnlTime = new PanelEx();
            this.pnlTimeItem = new PanelEx();
            this.pnlHasChange = new PanelEx();
            this.picToggle = new System.Windows.Forms.PictureBox();
            this.lblGotoChangeBidding = new System.Windows.Forms.Label();
            this.lblChangeTitle = new System.Windows.Forms.Label();
            this.lblChangeType = new System.Windows.Forms.Label();
            this.pnlContentChange = new PanelScroll();
            this.pnlApplyInfo = new PanelEx();
            this.pnlNotStartApply = new PanelEx();
            this.btnRefreshApply = new System.Windows.Forms.Button();
            this.lblNotApply = new System.Windows.Forms.Label();
            this.cmbPack = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblIsOverApplyTime = new System.Windows.Forms.Label();
            this.btnWatchApplyInfo = new System.Windows.Forms.Button();
            this.pnlBiddingList = new PanelEx();
            this.flpBiddingList = new PanelScroll();
            this.pnlBiddingListMore = new PanelEx();
            this.lblBiddingListMore = new System.Windows.Forms.Label();
            this.panelSubmitQuestion = new PanelEx();
            this.labelRound1 = new LabelRound();
            this.lblBack = new LabelRound();
            this.cmsBiddingListMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAttachmentList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttBidInfoName = new System.Windows.Forms.ToolTip(this.components);
            this.ttMore = new System.Windows.Forms.ToolTip(this.components);
            this.pnlFormLoading = new PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pbLoadingData = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlTitle = new PanelEx();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.ttAttachmentDownload = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlBiddingDetailMain.SuspendLayout();
            this.pnlShowHide.SuspendLayout();
            this.pnlBiddingInfoRight.SuspendLayout();
            this.pnlShow.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlShowAttachments.SuspendLayout();
            this.pnlAttachmentList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvAttachmentList)).BeginInit();
            this.pnlTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlBiddingDetailLeft.SuspendLayout();
            this.pnlBiddingDocument.SuspendLayout();
            this.pnlBidMain.SuspendLayout();
            this.pnlBiddingNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlO.SuspendLayout();
            this.pnlBD.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlHasChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).BeginInit();
            this.pnlApplyInfo.SuspendLayout();
            this.pnlNotStartApply.SuspendLayout();
            this.pnlBiddingList.SuspendLayout();
            this.pnlBiddingListMore.SuspendLayout();
            this.panelSubmitQuestion.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBiddingDetailMain);
            this.pnlMain.Controls.Add(this.pnlBiddingList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1131, 620);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.Visible = false;
            // 
            // pnlBiddingDetailMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBiddingDetailMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBiddingDetailMain.Controls.Add(this.pnlShowHide);
            this.pnlBiddingDetailMain.Controls.Add(this.pnlBiddingInfoRight);
            this.pnlBiddingDetailMain.Controls.Add(this.pnlBiddingDetailLeft);
            this.pnlBiddingDetailMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDetailMain.Location = new System.Drawing.Point(0, 36);
            this.pnlBiddingDetailMain.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBiddingDetailMain.Name = "pnlBiddingDetailMain";
            this.pnlBiddingDetailMain.Size = new System.Drawing.Size(1131, 584);
            this.pnlBiddingDetailMain.TabIndex = 0;
            // 
            // pnlShowHide
            // 
            this.pnlShowHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShowHide.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlShowHide.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlShowHide.Controls.Add(this.lblShowHide);
            this.pnlShowHide.Location = new System.Drawing.Point(763, 330);
            this.pnlShowHide.Name = "pnlShowHide";
            this.pnlShowHide.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShowHide.Size = new System.Drawing.Size(27, 50);
            this.pnlShowHide.TabIndex = 6;
            this.pnlShowHide.SizeChanged += new System.EventHandler(this.pnlShowHide_SizeChanged);
            // 
            // lblShowHide
            // 
            this.lblShowHide.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblShowHide.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblShowHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowHide.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowHide.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblShowHide.Image = Resources.zhedie;
            this.lblShowHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowHide.Location = new System.Drawing.Point(1, 1);
            this.lblShowHide.Name = "lblShowHide";
            this.lblShowHide.Radius = 0;
            this.lblShowHide.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblShowHide.Size = new System.Drawing.Size(25, 48);
            this.lblShowHide.TabIndex = 23;
            this.lblShowHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowHide.Click += new System.EventHandler(this.lblShowHide_Click);
            this.lblShowHide.MouseEnter += new System.EventHandler(this.lblShowHide_MouseEnter);
            this.lblShowHide.MouseLeave += new System.EventHandler(this.lblShowHide_MouseLeave);
            // 
            // pnlBiddingInfoRight
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlBiddingInfoRight.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlBiddingInfoRight.Controls.Add(this.pnlShow);
            this.pnlBiddingInfoRight.Controls.Add(this.pnlShowAttachments);
            this.pnlBiddingInfoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingInfoRight.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingInfoRight.Name = "pnlBiddingInfoRight";
            this.pnlBiddingInfoRight.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlBiddingInfoRight.Size = new System.Drawing.Size(791, 584);
            this.pnlBiddingInfoRight.TabIndex = 5;
            // 
            // pnlShow
            // 
            this.pnlShow.Controls.Add(this.pnlLoading);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(1, 0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShow.Size = new System.Drawing.Size(789, 386);
            this.pnlShow.TabIndex = 5;
            this.pnlShow.SizeChanged += new System.EventHandler(this.pnlShow_SizeChanged);
            // 
            // pnlLoading
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(129, 161);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 0;
            this.pnlLoading.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(14, 36);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 77;
            this.picLoading.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(52, 44);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(125, 17);
            this.lblLoading.TabIndex = 1;
            this.lblLoading.Text = "文件下载中，请稍后...";
            // 
            // pnlShowAttachments
            // 
            this.pnlShowAttachments.Controls.Add(this.pnlAttachmentList);
            this.pnlShowAttachments.Controls.Add(this.pnlAttachments);
            this.pnlShowAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlShowAttachments.Location = new System.Drawing.Point(1, 386);
            this.pnlShowAttachments.Name = "pnlShowAttachments";
            this.pnlShowAttachments.Size = new System.Drawing.Size(789, 197);
            this.pnlShowAttachments.TabIndex = 6;
            // 
            // pnlAttachmentList
            // 
            this.pnlAttachmentList.Controls.Add(this.olvAttachmentList);
            this.pnlAttachmentList.Controls.Add(this.pnlTip);
            this.pnlAttachmentList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAttachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachmentList.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentList.Name = "pnlAttachmentList";
            this.pnlAttachmentList.Size = new System.Drawing.Size(789, 137);
            this.pnlAttachmentList.TabIndex = 5;
            this.pnlAttachmentList.Visible = false;
            // 
            // olvAttachmentList
            // 
            this.olvAttachmentList.AllColumns.Add(this.olvPicture);
            this.olvAttachmentList.AllColumns.Add(this.olvName);
            this.olvAttachmentList.AllColumns.Add(this.olvLook);
            this.olvAttachmentList.AllColumns.Add(this.olvExport);
            this.olvAttachmentList.AllowSelectNullItem = false;
            this.olvAttachmentList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvAttachmentList.CellEditUseWholeCell = false;
            this.olvAttachmentList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvPicture,
            this.olvName,
            this.olvLook,
            this.olvExport});
            this.olvAttachmentList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvAttachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvAttachmentList.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvAttachmentList.GridLineStyle.HasLeftLine = false;
            this.olvAttachmentList.GridLineStyle.HasRightLine = false;
            this.olvAttachmentList.GridLineStyle.HasTopLine = false;
            this.olvAttachmentList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvAttachmentList.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.olvAttachmentList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvAttachmentList.HideSelection = false;
            this.olvAttachmentList.Location = new System.Drawing.Point(0, 27);
            this.olvAttachmentList.Margin = new System.Windows.Forms.Padding(0);
            this.olvAttachmentList.Name = "olvAttachmentList";
            this.olvAttachmentList.RowHeight = 45;
            this.olvAttachmentList.ShowGroups = false;
            this.olvAttachmentList.Size = new System.Drawing.Size(789, 110);
            this.olvAttachmentList.TabIndex = 5;
            this.olvAttachmentList.UseCellFormatEvents = true;
            this.olvAttachmentList.UseCompatibleStateImageBehavior = false;
            this.olvAttachmentList.View = System.Windows.Forms.View.Details;
            this.olvAttachmentList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvAttachmentList_CellClick);
            this.olvAttachmentList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvAttachmentList_CellOver);
            this.olvAttachmentList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.olvAttachmentList_FormatCell);
            // 
            // olvPicture
            // 
            this.olvPicture.AspectName = "";
            this.olvPicture.ForeColor = System.Drawing.Color.Empty;
            this.olvPicture.Width = 20;
            // 
            // olvName
            // 
            this.olvName.AspectName = "Name";
            this.olvName.FillsFreeSpace = true;
            this.olvName.ForeColor = System.Drawing.Color.Empty;
            this.olvName.Width = 450;
            // 
            // olvLook
            // 
            this.olvLook.ForeColor = System.Drawing.Color.Empty;
            this.olvLook.Width = 150;
            // 
            // olvExport
            // 
            this.olvExport.ForeColor = System.Drawing.Color.Empty;
            this.olvExport.Width = 100;
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTip.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTip.Controls.Add(this.picClose);
            this.pnlTip.Controls.Add(this.lblTip);
            this.pnlTip.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(789, 27);
            this.pnlTip.TabIndex = 4;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = ((System.Drawing.Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new System.Drawing.Point(765, 1);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 7;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.btnOlvClose_Click);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.White;
            this.lblTip.Location = new System.Drawing.Point(1, 5);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(68, 17);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "附件列表：";
            // 
            // pnlAttachments
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle6.LineWidth = 1F;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsMore);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(0, 137);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(789, 60);
            this.pnlAttachments.TabIndex = 1;
            // 
            // flpAttachments
            // 
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(136, 0);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flpAttachments.Size = new System.Drawing.Size(599, 60);
            this.flpAttachments.TabIndex = 3;
            this.flpAttachments.WrapContents = false;
            this.flpAttachments.SizeChanged += new System.EventHandler(this.flpAttachments_SizeChanged);
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(226, 236, 245);
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(136, 60);
            this.pnlAttachmentTitle.TabIndex = 1;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAttachmentTitle.Image = Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(3, 19);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(115, 25);
            this.lblAttachmentTitle.TabIndex = 0;
            this.lblAttachmentTitle.Text = "附件(9个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAttachmentsMore
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlAttachmentsMore.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlAttachmentsMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentsMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(735, 0);
            this.pnlAttachmentsMore.Name = "pnlAttachmentsMore";
            this.pnlAttachmentsMore.Size = new System.Drawing.Size(54, 60);
            this.pnlAttachmentsMore.TabIndex = 0;
            // 
            // lblAttachmentMore
            // 
            this.lblAttachmentMore.AutoSize = true;
            this.lblAttachmentMore.Location = new System.Drawing.Point(19, 21);
            this.lblAttachmentMore.Name = "lblAttachmentMore";
            this.lblAttachmentMore.Size = new System.Drawing.Size(17, 17);
            this.lblAttachmentMore.TabIndex = 0;
            this.lblAttachmentMore.Text = "...";
            // 
            // pnlBiddingDetailLeft
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlBiddingDetailLeft.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlBiddingDetailLeft.Controls.Add(this.pnlBiddingDocument);
            this.pnlBiddingDetailLeft.Controls.Add(this.pnlTime);
            this.pnlBiddingDetailLeft.Controls.Add(this.pnlApplyInfo);
            this.pnlBiddingDetailLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBiddingDetailLeft.Location = new System.Drawing.Point(791, 0);
            this.pnlBiddingDetailLeft.Name = "pnlBiddingDetailLeft";
            this.pnlBiddingDetailLeft.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBiddingDetailLeft.Size = new System.Drawing.Size(340, 584);
            this.pnlBiddingDetailLeft.TabIndex = 2;
            this.pnlBiddingDetailLeft.SizeChanged += new System.EventHandler(this.pnlBiddingDetailLeft_SizeChanged);
            // 
            // pnlBiddingDocument
            // 
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlBiddingDocument.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlBiddingDocument.Controls.Add(this.pnlBidMain);
            this.pnlBiddingDocument.Controls.Add(this.pnlObjectionMain);
            this.pnlBiddingDocument.Controls.Add(this.panelEx1);
            this.pnlBiddingDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDocument.Location = new System.Drawing.Point(1, 430);
            this.pnlBiddingDocument.Name = "pnlBiddingDocument";
            this.pnlBiddingDocument.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBiddingDocument.Size = new System.Drawing.Size(338, 153);
            this.pnlBiddingDocument.TabIndex = 1;
            // 
            // pnlBidMain
            // 
            this.pnlBidMain.AutoScroll = true;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlBidMain.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlBidMain.Controls.Add(this.pnlBiddingNoData);
            this.pnlBidMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidMain.Location = new System.Drawing.Point(1, 41);
            this.pnlBidMain.Name = "pnlBidMain";
            this.pnlBidMain.Size = new System.Drawing.Size(336, 111);
            this.pnlBidMain.TabIndex = 2;
            // 
            // pnlBiddingNoData
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlBiddingNoData.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlBiddingNoData.Controls.Add(this.pictureBox2);
            this.pnlBiddingNoData.Controls.Add(this.label2);
            this.pnlBiddingNoData.Location = new System.Drawing.Point(68, 15);
            this.pnlBiddingNoData.Name = "pnlBiddingNoData";
            this.pnlBiddingNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlBiddingNoData.TabIndex = 105;
            this.pnlBiddingNoData.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Resources.nodata;
            this.pictureBox2.Location = new System.Drawing.Point(66, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(68, 68);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(72, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "没有数据!";
            // 
            // pnlObjectionMain
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlObjectionMain.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlObjectionMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlObjectionMain.Location = new System.Drawing.Point(1, 41);
            this.pnlObjectionMain.Name = "pnlObjectionMain";
            this.pnlObjectionMain.Size = new System.Drawing.Size(336, 111);
            this.pnlObjectionMain.TabIndex = 3;
            this.pnlObjectionMain.Visible = false;
            // 
            // panelEx1
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx1.Controls.Add(this.pnlO);
            this.panelEx1.Controls.Add(this.pnlBD);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(336, 40);
            this.panelEx1.TabIndex = 0;
            // 
            // pnlO
            // 
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlO.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlO.Controls.Add(this.pnlOLine);
            this.pnlO.Controls.Add(this.lblQuestion);
            this.pnlO.Location = new System.Drawing.Point(186, -1);
            this.pnlO.Name = "pnlO";
            this.pnlO.Size = new System.Drawing.Size(75, 40);
            this.pnlO.TabIndex = 3;
            this.pnlO.Visible = false;
            // 
            // pnlOLine
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            this.pnlOLine.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlOLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOLine.Location = new System.Drawing.Point(0, 38);
            this.pnlOLine.Name = "pnlOLine";
            this.pnlOLine.Size = new System.Drawing.Size(75, 2);
            this.pnlOLine.TabIndex = 1;
            this.pnlOLine.Visible = false;
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuestion.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblQuestion.Location = new System.Drawing.Point(20, 11);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(37, 19);
            this.lblQuestion.TabIndex = 1;
            this.lblQuestion.Text = "问题";
            this.lblQuestion.Click += new System.EventHandler(this.lblQuestion_Click);
            // 
            // pnlBD
            // 
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlBD.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlBD.Controls.Add(this.pnlBDLine);
            this.pnlBD.Controls.Add(this.lblBiddingDocuments);
            this.pnlBD.Location = new System.Drawing.Point(98, -1);
            this.pnlBD.Name = "pnlBD";
            this.pnlBD.Size = new System.Drawing.Size(75, 40);
            this.pnlBD.TabIndex = 2;
            // 
            // pnlBDLine
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            this.pnlBDLine.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlBDLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBDLine.Location = new System.Drawing.Point(0, 38);
            this.pnlBDLine.Name = "pnlBDLine";
            this.pnlBDLine.Size = new System.Drawing.Size(75, 2);
            this.pnlBDLine.TabIndex = 1;
            // 
            // lblBiddingDocuments
            // 
            this.lblBiddingDocuments.AutoSize = true;
            this.lblBiddingDocuments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBiddingDocuments.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBiddingDocuments.Location = new System.Drawing.Point(5, 10);
            this.lblBiddingDocuments.Name = "lblBiddingDocuments";
            this.lblBiddingDocuments.Size = new System.Drawing.Size(65, 19);
            this.lblBiddingDocuments.TabIndex = 1;
            this.lblBiddingDocuments.Text = "招标文件";
            this.lblBiddingDocuments.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBiddingDocuments.Click += new System.EventHandler(this.lblBiddingDocuments_Click);
            // 
            // pnlTime
            // 
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            this.pnlTime.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlTime.Controls.Add(this.pnlTimeItem);
            this.pnlTime.Controls.Add(this.pnlHasChange);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTime.Location = new System.Drawing.Point(1, 95);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTime.Size = new System.Drawing.Size(338, 335);
            this.pnlTime.TabIndex = 1;
            // 
            // pnlTimeItem
            // 
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.pnlTimeItem.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlTimeItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimeItem.Location = new System.Drawing.Point(1, 34);
            this.pnlTimeItem.Name = "pnlTimeItem";
            this.pnlTimeItem.Size = new System.Drawing.Size(336, 300);
            this.pnlTimeItem.TabIndex = 2;
            // 
            // pnlHasChange
            // 
            this.pnlHasChange.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            tBorderRenderStyle21.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.pnlHasChange.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlHasChange.Controls.Add(this.picToggle);
            this.pnlHasChange.Controls.Add(this.lblGotoChangeBidding);
            this.pnlHasChange.Controls.Add(this.lblChangeTitle);
            this.pnlHasChange.Controls.Add(this.lblChangeType);
            this.pnlHasChange.Controls.Add(this.pnlContentChange);
            this.pnlHasChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHasChange.Location = new System.Drawing.Point(1, 1);
            this.pnlHasChange.Name = "pnlHasChange";
            this.pnlHasChange.Size = new System.Drawing.Size(336, 33);
            this.pnlHasChange.TabIndex = 1;
            this.pnlHasChange.Visible = false;
            // 
            // picToggle
            // 
            this.picToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picToggle.BackColor = System.Drawing.Color.Transparent;
            this.picToggle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picToggle.Image = Resources.arrow_down_1_;
            this.picToggle.Location = new System.Drawing.Point(317, 10);
            this.picToggle.Name = "picToggle";
            this.picToggle.Size = new System.Drawing.Size(16, 16);
            this.picToggle.TabIndex = 4;
            this.picToggle.TabStop = false;
            this.picToggle.Click += new System.EventHandler(this.picToggle_Click);
            // 
            // lblGotoChangeBidding
            // 
            this.lblGotoChangeBidding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGotoChangeBidding.AutoSize = true;
            this.lblGotoChangeBidding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGotoChangeBidding.ForeColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.lblGotoChangeBidding.Location = new System.Drawing.Point(270, 9);
            this.lblGotoChangeBidding.Name = "lblGotoChangeBidding";
            this.lblGotoChangeBidding.Size = new System.Drawing.Size(56, 17);
            this.lblGotoChangeBidding.TabIndex = 2;
            this.lblGotoChangeBidding.Text = "立即查看";
            this.lblGotoChangeBidding.Visible = false;
            this.lblGotoChangeBidding.Click += new System.EventHandler(this.lblGotoChangeBidding_Click);
            // 
            // lblChangeTitle
            // 
            this.lblChangeTitle.AutoEllipsis = true;
            this.lblChangeTitle.Location = new System.Drawing.Point(74, 8);
            this.lblChangeTitle.Name = "lblChangeTitle";
            this.lblChangeTitle.Size = new System.Drawing.Size(237, 17);
            this.lblChangeTitle.TabIndex = 1;
            this.lblChangeTitle.Text = "【示例项目】变更公告1";
            // 
            // lblChangeType
            // 
            this.lblChangeType.AutoSize = true;
            this.lblChangeType.Location = new System.Drawing.Point(2, 8);
            this.lblChangeType.Name = "lblChangeType";
            this.lblChangeType.Size = new System.Drawing.Size(80, 17);
            this.lblChangeType.TabIndex = 0;
            this.lblChangeType.Text = "【内容变更】";
            // 
            // pnlContentChange
            // 
            this.pnlContentChange.AutoScroll = true;
            tBorderRenderStyle22.LineWidth = 1F;
            this.pnlContentChange.BorderRenderStyle = tBorderRenderStyle22;
            this.pnlContentChange.Location = new System.Drawing.Point(77, 6);
            this.pnlContentChange.Name = "pnlContentChange";
            this.pnlContentChange.Size = new System.Drawing.Size(230, 25);
            this.pnlContentChange.TabIndex = 3;
            this.pnlContentChange.Visible = false;
            // 
            // pnlApplyInfo
            // 
            this.pnlApplyInfo.BackColor = System.Drawing.Color.FromArgb(230, 241, 249);
            tBorderRenderStyle23.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowBottomLine = false;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.pnlApplyInfo.BorderRenderStyle = tBorderRenderStyle23;
            this.pnlApplyInfo.Controls.Add(this.pnlNotStartApply);
            this.pnlApplyInfo.Controls.Add(this.cmbPack);
            this.pnlApplyInfo.Controls.Add(this.btnApply);
            this.pnlApplyInfo.Controls.Add(this.lblIsOverApplyTime);
            this.pnlApplyInfo.Controls.Add(this.btnWatchApplyInfo);
            this.pnlApplyInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlApplyInfo.Location = new System.Drawing.Point(1, 1);
            this.pnlApplyInfo.Name = "pnlApplyInfo";
            this.pnlApplyInfo.Size = new System.Drawing.Size(338, 94);
            this.pnlApplyInfo.TabIndex = 3;
            this.pnlApplyInfo.Visible = false;
            // 
            // pnlNotStartApply
            // 
            tBorderRenderStyle24.LineWidth = 1F;
            tBorderRenderStyle24.ShowBottomLine = false;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowRightLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.pnlNotStartApply.BorderRenderStyle = tBorderRenderStyle24;
            this.pnlNotStartApply.Controls.Add(this.btnRefreshApply);
            this.pnlNotStartApply.Controls.Add(this.lblNotApply);
            this.pnlNotStartApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNotStartApply.Location = new System.Drawing.Point(0, 25);
            this.pnlNotStartApply.Name = "pnlNotStartApply";
            this.pnlNotStartApply.Size = new System.Drawing.Size(338, 69);
            this.pnlNotStartApply.TabIndex = 3;
            this.pnlNotStartApply.Visible = false;
            // 
            // btnRefreshApply
            // 
            this.btnRefreshApply.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnRefreshApply.FlatAppearance.BorderSize = 0;
            this.btnRefreshApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshApply.ForeColor = System.Drawing.Color.White;
            this.btnRefreshApply.Location = new System.Drawing.Point(252, 23);
            this.btnRefreshApply.Name = "btnRefreshApply";
            this.btnRefreshApply.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshApply.TabIndex = 1;
            this.btnRefreshApply.Text = "刷新";
            this.btnRefreshApply.UseVisualStyleBackColor = false;
            this.btnRefreshApply.Click += new System.EventHandler(this.btnRefreshApply_Click);
            // 
            // lblNotApply
            // 
            this.lblNotApply.AutoEllipsis = true;
            this.lblNotApply.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNotApply.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNotApply.Location = new System.Drawing.Point(36, 25);
            this.lblNotApply.Name = "lblNotApply";
            this.lblNotApply.Size = new System.Drawing.Size(210, 19);
            this.lblNotApply.TabIndex = 0;
            this.lblNotApply.Text = "未到报名时间";
            this.lblNotApply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbPack
            // 
            this.cmbPack.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbPack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPack.FormattingEnabled = true;
            this.cmbPack.Location = new System.Drawing.Point(0, 0);
            this.cmbPack.Name = "cmbPack";
            this.cmbPack.Size = new System.Drawing.Size(338, 25);
            this.cmbPack.TabIndex = 4;
            this.cmbPack.Visible = false;
            this.cmbPack.SelectedIndexChanged += new System.EventHandler(this.CmbPack_SelectedIndexChanged);
            this.cmbPack.TextChanged += new System.EventHandler(this.CmbPack_TextChanged);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Location = new System.Drawing.Point(46, 40);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(120, 40);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "报名";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblIsOverApplyTime
            // 
            this.lblIsOverApplyTime.AutoSize = true;
            this.lblIsOverApplyTime.BackColor = System.Drawing.Color.Transparent;
            this.lblIsOverApplyTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblIsOverApplyTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblIsOverApplyTime.Location = new System.Drawing.Point(78, 51);
            this.lblIsOverApplyTime.Name = "lblIsOverApplyTime";
            this.lblIsOverApplyTime.Size = new System.Drawing.Size(93, 19);
            this.lblIsOverApplyTime.TabIndex = 2;
            this.lblIsOverApplyTime.Text = "已过报名时间";
            this.lblIsOverApplyTime.Visible = false;
            // 
            // btnWatchApplyInfo
            // 
            this.btnWatchApplyInfo.BackColor = System.Drawing.Color.White;
            this.btnWatchApplyInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWatchApplyInfo.FlatAppearance.BorderSize = 0;
            this.btnWatchApplyInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWatchApplyInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWatchApplyInfo.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnWatchApplyInfo.Location = new System.Drawing.Point(172, 40);
            this.btnWatchApplyInfo.Name = "btnWatchApplyInfo";
            this.btnWatchApplyInfo.Size = new System.Drawing.Size(120, 40);
            this.btnWatchApplyInfo.TabIndex = 1;
            this.btnWatchApplyInfo.Text = "查看报名情况";
            this.btnWatchApplyInfo.UseVisualStyleBackColor = false;
            this.btnWatchApplyInfo.Click += new System.EventHandler(this.btnWatchApplyInfo_Click);
            // 
            // pnlBiddingList
            // 
            this.pnlBiddingList.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle25.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle25.LineWidth = 1F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowRightLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.pnlBiddingList.BorderRenderStyle = tBorderRenderStyle25;
            this.pnlBiddingList.Controls.Add(this.flpBiddingList);
            this.pnlBiddingList.Controls.Add(this.pnlBiddingListMore);
            this.pnlBiddingList.Controls.Add(this.panelSubmitQuestion);
            this.pnlBiddingList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBiddingList.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingList.Name = "pnlBiddingList";
            this.pnlBiddingList.Size = new System.Drawing.Size(1131, 36);
            this.pnlBiddingList.TabIndex = 2;
            this.pnlBiddingList.SizeChanged += new System.EventHandler(this.pnlBiddingList_SizeChanged);
            // 
            // flpBiddingList
            // 
            this.flpBiddingList.AutoScroll = true;
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.flpBiddingList.BorderRenderStyle = tBorderRenderStyle26;
            this.flpBiddingList.Cursor = System.Windows.Forms.Cursors.Default;
            this.flpBiddingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBiddingList.Location = new System.Drawing.Point(0, 0);
            this.flpBiddingList.Name = "flpBiddingList";
            this.flpBiddingList.Size = new System.Drawing.Size(737, 36);
            this.flpBiddingList.TabIndex = 3;
            this.flpBiddingList.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flpBiddingList_ControlAdded);
            // 
            // pnlBiddingListMore
            // 
            tBorderRenderStyle27.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            tBorderRenderStyle27.ShowRightLine = false;
            tBorderRenderStyle27.ShowTopLine = false;
            this.pnlBiddingListMore.BorderRenderStyle = tBorderRenderStyle27;
            this.pnlBiddingListMore.Controls.Add(this.lblBiddingListMore);
            this.pnlBiddingListMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBiddingListMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBiddingListMore.Location = new System.Drawing.Point(737, 0);
            this.pnlBiddingListMore.Name = "pnlBiddingListMore";
            this.pnlBiddingListMore.Size = new System.Drawing.Size(54, 36);
            this.pnlBiddingListMore.TabIndex = 0;
            this.pnlBiddingListMore.Click += new System.EventHandler(this.lblBiddingListMore_Click);
            // 
            // lblBiddingListMore
            // 
            this.lblBiddingListMore.AutoSize = true;
            this.lblBiddingListMore.Location = new System.Drawing.Point(19, 10);
            this.lblBiddingListMore.Name = "lblBiddingListMore";
            this.lblBiddingListMore.Size = new System.Drawing.Size(17, 17);
            this.lblBiddingListMore.TabIndex = 0;
            this.lblBiddingListMore.Text = "...";
            this.ttMore.SetToolTip(this.lblBiddingListMore, "更多");
            this.lblBiddingListMore.Click += new System.EventHandler(this.lblBiddingListMore_Click);
            // 
            // panelSubmitQuestion
            // 
            this.panelSubmitQuestion.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle28.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle28.LineWidth = 1F;
            tBorderRenderStyle28.ShowBottomLine = false;
            tBorderRenderStyle28.ShowRightLine = false;
            tBorderRenderStyle28.ShowTopLine = false;
            this.panelSubmitQuestion.BorderRenderStyle = tBorderRenderStyle28;
            this.panelSubmitQuestion.Controls.Add(this.labelRound1);
            this.panelSubmitQuestion.Controls.Add(this.lblBack);
            this.panelSubmitQuestion.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSubmitQuestion.Location = new System.Drawing.Point(791, 0);
            this.panelSubmitQuestion.Name = "panelSubmitQuestion";
            this.panelSubmitQuestion.Size = new System.Drawing.Size(340, 36);
            this.panelSubmitQuestion.TabIndex = 8;
            this.panelSubmitQuestion.Visible = false;
            // 
            // labelRound1
            // 
            this.labelRound1.AutoSize = true;
            this.labelRound1.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.labelRound1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRound1.Location = new System.Drawing.Point(126, 9);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(65, 19);
            this.labelRound1.TabIndex = 23;
            this.labelRound1.Text = "提出问题";
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBack
            // 
            this.lblBack.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBack.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBack.Image = Resources.backsecond;
            this.lblBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBack.Location = new System.Drawing.Point(3, 6);
            this.lblBack.Name = "lblBack";
            this.lblBack.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblBack.Size = new System.Drawing.Size(62, 25);
            this.lblBack.TabIndex = 22;
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // 
            // cmsBiddingListMore
            // 
            this.cmsBiddingListMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsBiddingListMore.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsBiddingListMore.Name = "cmsBiddingListMore";
            this.cmsBiddingListMore.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsAttachmentList
            // 
            this.cmsAttachmentList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsAttachmentList.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsAttachmentList.Name = "cmsBiddingListMore";
            this.cmsAttachmentList.Size = new System.Drawing.Size(61, 4);
            this.cmsAttachmentList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsAttachmentList_ItemClicked);
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pbLoadingData);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(463, 306);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 102;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // pbLoadingData
            // 
            this.pbLoadingData.BackColor = System.Drawing.Color.Transparent;
            this.pbLoadingData.Image = Resources.loading;
            this.pbLoadingData.Location = new System.Drawing.Point(11, 9);
            this.pbLoadingData.Name = "pbLoadingData";
            this.pbLoadingData.Size = new System.Drawing.Size(32, 32);
            this.pbLoadingData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLoadingData.TabIndex = 24;
            this.pbLoadingData.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle29.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle29.LineWidth = 1F;
            tBorderRenderStyle29.ShowLeftLine = false;
            tBorderRenderStyle29.ShowRightLine = false;
            tBorderRenderStyle29.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle29;
            this.pnlTitle.Controls.Add(this.lblRefresh);
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1131, 40);
            this.pnlTitle.TabIndex = 15;
            this.pnlTitle.Visible = false;
            // 
            // lblRefresh
            // 
            this.lblRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(1087, 13);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(32, 17);
            this.lblRefresh.TabIndex = 14;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(12, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "招标公告";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1131, 660);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlFormLoading);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.pnlMain.ResumeLayout(false);
            this.pnlBiddingDetailMain.ResumeLayout(false);
            this.pnlShowHide.ResumeLayout(false);
            this.pnlBiddingInfoRight.ResumeLayout(false);
            this.pnlShow.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlShowAttachments.ResumeLayout(false);
            this.pnlAttachmentList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvAttachmentList)).EndInit();
            this.pnlTip.ResumeLayout(false);
            this.pnlTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlBiddingDetailLeft.ResumeLayout(false);
            this.pnlBiddingDocument.ResumeLayout(false);
            this.pnlBidMain.ResumeLayout(false);
            this.pnlBiddingNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.pnlO.ResumeLayout(false);
            this.pnlO.PerformLayout();
            this.pnlBD.ResumeLayout(false);
            this.pnlBD.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlHasChange.ResumeLayout(false);
            this.pnlHasChange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).EndInit();
            this.pnlApplyInfo.ResumeLayout(false);
            this.pnlApplyInfo.PerformLayout();
            this.pnlNotStartApply.ResumeLayout(false);
            this.pnlBiddingList.ResumeLayout(false);
            this.pnlBiddingListMore.ResumeLayout(false);
            this.pnlBiddingListMore.PerformLayout();
            this.panelSubmitQuestion.ResumeLayout(false);
            this.panelSubmitQuestion.PerformLayout();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private PanelEx pnlBiddingList;
        /// <summary>
        /// Holds the bulletin title controls. InitBiddingList places them by hand, and conIndex
        /// indexes them.
        /// </summary>
        private PanelScroll flpBiddingList;
        private PanelEx pnlBiddingListMore;
        private System.Windows.Forms.Label lblBiddingListMore;
        private System.Windows.Forms.ContextMenuStrip cmsBiddingListMore;
        private System.Windows.Forms.ContextMenuStrip cmsAttachmentList;
        private System.Windows.Forms.ToolTip ttBidInfoName;
        private System.Windows.Forms.ToolTip ttMore;
        private PanelEx pnlTitle;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Label lblName;
        private PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pbLoadingData;
        private System.Windows.Forms.Label lblLoadingText;
        private PanelEx panelSubmitQuestion;
        private LabelRound labelRound1;
        private LabelRound lblBack;
        private System.Windows.Forms.ToolTip ttAttachmentDownload;
        private PanelEx pnlBiddingDetailMain;
        private PanelEx pnlShowHide;
        private LabelRound lblShowHide;
        private PanelEx pnlBiddingInfoRight;
        private PanelEx pnlBiddingDetailLeft;
        private PanelEx pnlBiddingDocument;
        private PanelEx pnlBidMain;
        private PanelEx pnlBiddingNoData;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label2;
        private PanelEx pnlObjectionMain;
        private PanelEx panelEx1;
        private PanelEx pnlO;
        private PanelEx pnlOLine;
        private System.Windows.Forms.Label lblQuestion;
        private PanelEx pnlBD;
        private PanelEx pnlBDLine;
        private System.Windows.Forms.Label lblBiddingDocuments;
        private PanelEx pnlTime;
        private PanelEx pnlTimeItem;
        private PanelEx pnlHasChange;
        private System.Windows.Forms.PictureBox picToggle;
        private System.Windows.Forms.Label lblGotoChangeBidding;
        private System.Windows.Forms.Label lblChangeTitle;
        private System.Windows.Forms.Label lblChangeType;
        private PanelScroll pnlContentChange;
        private PanelEx pnlApplyInfo;
        private PanelEx pnlNotStartApply;
        private System.Windows.Forms.Button btnRefreshApply;
        private System.Windows.Forms.Label lblNotApply;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblIsOverApplyTime;
        private System.Windows.Forms.Button btnWatchApplyInfo;
        private System.Windows.Forms.Panel pnlShowAttachments;
        private PanelEx pnlAttachments;
        private PanelEx pnlAttachmentTitle;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private PanelEx pnlAttachmentsMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private System.Windows.Forms.Panel pnlAttachmentList;
        private System.Windows.Forms.Panel pnlShow;
        private PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoading;
        /// <summary>
        /// Non-wrapping attachment strip; its width sets olvStatus through CalculatedCapacity.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private PanelEx pnlTip;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.PictureBox picClose;
        public ObjectListViewEx.ObjectListView olvAttachmentList;
        private ObjectListViewEx.OLVColumn olvPicture;
        private ObjectListViewEx.OLVColumn olvName;
        private ObjectListViewEx.OLVColumn olvLook;
        private ObjectListViewEx.OLVColumn olvExport;
        /// <summary>
        /// Pack picker for the "01" apply mode. It is hidden when exactly one pack matched.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPack;
    }
}
